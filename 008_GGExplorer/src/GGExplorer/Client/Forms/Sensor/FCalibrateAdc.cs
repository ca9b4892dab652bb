/*
 * A three-step wizard that builds an ADC calibration table for a sensor on a transport. Step one
 * reads the minimum, maximum and step, checks them and creates one calibration cell per step
 * value. Step two walks the cells in order: while a measurement runs, live readings from tracker
 * updates are added to a history list, the checked readings are averaged, and the user fixes that
 * average as the cell's ADC value. Step three shows the finished table, and the Next button hands
 * it to the sensor config. mCurrCell and mStarted are shared between the data handler and the
 * button handlers, and each step is written to a per-session log file that is closed with the
 * form.
 */
using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Tools;
using GGExplorer.Common;
using gartenix.Core;
using gartenix.Core.LogListeners;

namespace GGExplorer.Client.Forms.Sensor
{
    internal partial class FCalibrateAdc : FBase
    {
        /// <summary>
        /// Built in step one and filled in step two; the whole object is assigned to the sensor on
        /// save.
        /// </summary>
        private AdcCalibration mCalibration = new AdcCalibration();
        private SensorConfigAdc mAdc;
        private GGTransport mTransport;
        private float mMinValue;
        private float mMaxValue;
        private float mStep;
        /// <summary>
        /// While true, each reading that arrives for this sensor is appended to the history;
        /// toggled only by btnStartMeasure_Click.
        /// </summary>
        private bool mStarted = false;
        /// <summary>
        /// Cell being measured in step two; it stays null until StartLevelConfigure first runs.
        /// Rows in lstCalibrationData are matched to it by Tag reference.
        /// </summary>
        private AdcCalibrationCell mCurrCell = null;
        private CLogBase mLog = new CLogBase();

        public FCalibrateAdc(SensorConfigAdc pAdc, GGTransport pTransport)
        {
            InitializeComponent();

            mTransport = pTransport;
            mAdc = pAdc;
            lblFuelTank1.Text = "Об'єм бака 1: " + Format.GetFuelVolume(mTransport.FuelTank1);
            lblFuelTank2.Text = "Об'єм бака 2: " + Format.GetFuelVolume(mTransport.FuelTank2);
            lblTransport.Text = "Транспорт: " + mTransport.DisplayName;

            lblUnit1.Text = mAdc.UnitShortName;

            pnlSecond.Visible = false;
            pnlThird.Visible = false;
            pnlFirst.Visible = true;
            pnlFirst.BringToFront();

            // Name combines the log path, transport id, sensor name and a timestamp, so each
            // session gets its own file.
            string lLogFile = GGExplorerMain.LogPath + @"/calibrate." + mTransport.CustomID + "." + pAdc.Name + "." + DateTime.Now.ToString("dd.MM.yyyy.HH.mm.ss") + ".log";

            foreach (char lInvalidChar in System.IO.Path.GetInvalidPathChars())
            {
                lLogFile = lLogFile.Replace(lInvalidChar, '_');
            }

            // OnFormClosing casts Listeners[0] to CTextLog, so this must remain the first listener
            // added.
            mLog.Listeners.Add(new CTextLog(lLogFile, true, false));
            mLog.AppendInfo("Start calibration");
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            CTextLog lTextLog = (CTextLog)mLog.Listeners[0];
            lTextLog.Close();
        }


        public override ECmd AcceptedCommands
        {
            get
            {
                // Only tracker data updates are requested, which is the one command Command
                // handles.
                return ECmd.TrackerDataUpdated;
            }
        }

        public override void Command(Cmd pCmd)
        {
            base.Command(pCmd);
            switch (pCmd.Command)
            {
                case ECmd.TrackerDataUpdated:
                    // Cells from other trackers are ignored. The current-value label updates on
                    // every reading, but the history grows only while measuring. A new reading is
                    // added already checked so it counts toward the average at once.
                    foreach (TrackingDataCell lCell in pCmd.Cells)
                    {
                        if (lCell.TrackerID == mTransport.Tracker.ID)
                        {
                            int? lVal = mAdc.GetAdcValue(lCell);

                            if (lVal != null)
                            {
                                lblCurrLevelAdcValue.Text = lVal.ToString();
                                if (mStarted)
                                {
                                    mLog.AppendDebug("Append data from board: {0}", lVal);
                                    lstAdcHistory.Items.Add(lVal);
                                    lstAdcHistory.SetItemChecked(lstAdcHistory.Items.Count - 1, true);
                                    RecalcAvgAdcValue();
                                }
                            }
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// Acts on whichever panel is visible: from step one it validates and starts measuring,
        /// from step three it saves. It stays disabled throughout step two.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (pnlFirst.Visible)
            {
                //першим кроком, розраховуємо таблицю
                if (radFuelTank1.Checked) mMaxValue = mTransport.FuelTank1;
                else if (radFuelTank2.Checked) mMaxValue = mTransport.FuelTank2;
                else if (radCustom.Checked) mMaxValue = (float)numCustomMaxValue.Value;

                mMinValue = (float)numMinValue.Value;
                mStep = (float)numCalibrateStep.Value;



                // Example: min 0, max 60, step 20 passes all three checks, since 60 % 20 is 0 and
                // 60 / 20 is 3, giving cells for 0, 20, 40 and 60.
                if (mMinValue >= mMaxValue)
                {
                    GGMessageBox.Warning("Мінімальне значення має бути менше максимального");
                    return;
                }

                if ((mMaxValue - mMinValue) % mStep != 0)
                {
                    GGMessageBox.Warning("Крок повинен бути кратним до різниці максимального та мінімального значення!");
                    return;
                }

                if ((mMaxValue - mMinValue) / mStep < 2)
                {
                    GGMessageBox.Warning("Між мінімальним та максимальним значенням має бути мінімум 2 кроки. Спробуйте зменшити крок.");
                    return;
                }

                pnlSecond.Visible = true;
                pnlSecond.BringToFront();
                pnlFirst.Visible = false;
                // Re-enabled only in btnFixPanel_Click after the last cell is fixed.
                btnNext.Enabled = false;

                FillCalibrationTable();

                // Calibration starts from the first cell, the minimum value.
                StartLevelConfigure(mCalibration.Cells[0]);
            }
            else if (pnlThird.Visible)
            {
                // The new table replaces the sensor's calibration before Changed is called on it.
                mAdc.Calibration = mCalibration;
                mAdc.Calibration.Changed();
                Close();
            }
        }

        /// <summary>
        /// Prepares step two for one cell. It clears the history and resets the average to 0.
        /// Disabling Reset also disables the fix panel via btnReset_EnabledChanged, so the cell
        /// cannot be fixed until readings exist. The cell's row is marked orange. mStarted is left
        /// as it was.
        /// </summary>
        private void StartLevelConfigure(AdcCalibrationCell pCell)
        {
            mCurrCell = pCell;
            lblCurrLevelValue.Text = mCurrCell.Value.ToString("f3") + mAdc.UnitShortName;
            btnReset.Enabled = false;
            lstAdcHistory.Items.Clear();
            numCurrAdcValue.Value = 0;
            ListViewItem lLvItem = GetCurrentCalibrationListItem();
            lLvItem.ForeColor = System.Drawing.Color.Orange;
            lLvItem.Text = "Налаштовується...";
            lblCalibrateVal.Text = string.Format("Значення АЦП для {0}{1}:", mCurrCell.Value, mAdc.UnitShortName);
            mLog.AppendDebug("Start configure AdcCalibrationCell for value {0}{1}", mCurrCell.Value, mAdc.UnitShortName);
        }

        /// <summary>
        /// Returns the row whose Tag is the same object as mCurrCell, or null when no row matches.
        /// </summary>
        private ListViewItem GetCurrentCalibrationListItem()
        {
            foreach (ListViewItem lLvItem in lstCalibrationData.Items)
            {
                if (lLvItem.Tag == mCurrCell)
                    return lLvItem;
            }
            return null;
        }


        /// <summary>
        /// Rebuilds both the cell list and the visible rows from scratch. Values run from min to
        /// max inclusive in step increments. Each cell starts with ADC 0 and a red placeholder row
        /// tagged with that cell.
        /// </summary>
        private void FillCalibrationTable()
        {
            lstCalibrationData.Items.Clear();
            mCalibration.Cells.Clear();
            mCalibration.VolumeStep = mStep;
            for (float i = mMinValue; i <= mMaxValue; i += mStep)
            {
                AdcCalibrationCell lCell = new AdcCalibrationCell();
                lCell.Adc = 0;
                lCell.Value = i;
                mCalibration.Cells.Add(lCell);

                ListViewItem lLvItem = new ListViewItem("Не визначене...");
                lLvItem.SubItems.Add(i.ToString("f3") + mAdc.UnitShortName);
                lLvItem.ForeColor = System.Drawing.Color.Red;
                lLvItem.Tag = lCell;
                lstCalibrationData.Items.Add(lLvItem);
            }
        }

        /// <summary>
        /// Reset, and with it the fix panel, follows the history count only when this toggles.
        /// Readings that arrive during a measurement begun on an empty history enable fixing only
        /// at the next toggle.
        /// </summary>
        private void btnStartMeasure_Click(object sender, EventArgs e)
        {
            if (mStarted)
            {
                mStarted = false;
                btnStartMeasure.Text = "Почати вимір";
                btnReset.Enabled = lstAdcHistory.Items.Count > 0;
                RecalcAvgAdcValue();
                mLog.AppendDebug("Measurement for sensor value {0}{1} stopped", mCurrCell.Value, mAdc.UnitShortName);
            }
            else
            {
                mStarted = true;
                btnStartMeasure.Text = "Зупинити вимір";
                btnReset.Enabled = lstAdcHistory.Items.Count > 0;
                mLog.AppendDebug("Measurement for sensor value {0}{1} started", mCurrCell.Value, mAdc.UnitShortName);
            }

        }

        /// <summary>
        /// Integer division truncates. Example: checked 123, 122 and 110 sum to 355, and 355 / 3
        /// gives 118.
        /// </summary>
        private void RecalcAvgAdcValue()
        {
            numCurrAdcValue.Value = (lstAdcHistory.CheckedItems.Count == 0) ? 0 : (CalcSumValue() / lstAdcHistory.CheckedItems.Count);
        }

        /// <summary>
        /// The history holds boxed ints added by Command, which this loop unboxes.
        /// </summary>
        private int CalcSumValue()
        {
            int lSum = 0;

            foreach (int lVal in lstAdcHistory.CheckedItems)
            {
                lSum += lVal;
            }

            return lSum;
        }

        private void radCustom_CheckedChanged(object sender, EventArgs e)
        {
            lblUnit3.Visible
                = numCustomMaxValue.Visible
                = radCustom.Checked;
        }

        /// <summary>
        /// Keeps the fix panel enabled exactly when Reset is enabled.
        /// </summary>
        private void btnReset_EnabledChanged(object sender, EventArgs e)
        {
            pnlFixLevel.Enabled = btnReset.Enabled;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            lstAdcHistory.Items.Clear();
            btnReset.Enabled = false;
            RecalcAvgAdcValue();
            mLog.AppendDebug("Measurement table erased");
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so CheckedItems still shows the old
        /// state. The toggled item is added or removed by hand. Example: with 120 and 124 checked
        /// (average 122), unchecking 124 gives 120 / 1 = 120. The else branch also covers readings
        /// checked by Command.
        /// </summary>
        private void lstAdcHistory_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int lPreSum = CalcSumValue();
            int lPreCount = lstAdcHistory.CheckedItems.Count;

            if (e.CurrentValue == CheckState.Checked && e.NewValue == CheckState.Unchecked)
            {
                lPreSum -= (int)(lstAdcHistory.Items[e.Index]);
                lPreCount--;
            }
            else
            {
                lPreSum += (int)(lstAdcHistory.Items[e.Index]);
                lPreCount++;
            }

            numCurrAdcValue.Value = (lPreCount == 0) ? 0 : (lPreSum / lPreCount);
        }

        /// <summary>
        /// Each cell's ADC must be strictly greater than the previous cell's; the first cell is not
        /// compared. Example: with 78 fixed for the previous cell, 78 is rejected and 79 is
        /// accepted.
        /// </summary>
        private void btnFixPanel_Click(object sender, EventArgs e)
        {
            int lCurrIndex = mCalibration.Cells.IndexOf(mCurrCell);

            if (lCurrIndex > 0)
            {
                int lLastVol = mCalibration.Cells[lCurrIndex - 1].Adc;

                if (numCurrAdcValue.Value <= lLastVol)
                {
                    GGMessageBox.Warning("Значення АЦП на цьому рівні має бути більшим " + lLastVol);
                    return;
                }
            }

            ListViewItem lLvItem = GetCurrentCalibrationListItem();
            lLvItem.ForeColor = System.Drawing.Color.Green;
            lLvItem.Text = numCurrAdcValue.Value.ToString();
            mCurrCell.Adc = (int)numCurrAdcValue.Value;
            mLog.AppendInfo("Fixate {0}{2} = {1}", mCurrCell.Value, mCurrCell.Adc, mAdc.UnitShortName);

            // Moves to the next cell, or to step three once the last cell is fixed.
            lCurrIndex++;

            if (lCurrIndex >= mCalibration.Cells.Count)
            {
                GGMessageBox.Info("Калібрування виконане успішно. На наступному кроці уважно перевірте калібрувальну таблицю та підтвердіть зміни");
                FillResultTable();
                pnlThird.Visible = true;
                pnlSecond.Visible = false;
                btnNext.Text = "Записати";
                btnNext.Enabled = true;
                pnlThird.BringToFront();
            }
            else
            {
                StartLevelConfigure(mCalibration.Cells[lCurrIndex]);
                // Toggles measurement for the new cell: a stopped measurement restarts, and a
                // running one stops.
                btnStartMeasure.PerformClick();
            }


        }

        /// <summary>
        /// Rows are tagged with the same cell objects that are saved, so edits made from this table
        /// reach the sensor.
        /// </summary>
        private void FillResultTable()
        {
            lstResultTable.Items.Clear();
            foreach (AdcCalibrationCell lCell in mCalibration.Cells)
            {
                ListViewItem lLvItem = new ListViewItem();
                lLvItem.Text = lCell.Adc.ToString();
                lLvItem.SubItems.Add(lCell.Value + mAdc.UnitShortName);
                lLvItem.Tag = lCell;
                lstResultTable.Items.Add(lLvItem);
            }
        }

        /// <summary>
        /// Opens the cell editor for a step-two row and then refreshes only the ADC text from the
        /// edited cell. Cells with a negative ADC are not opened.
        /// </summary>
        private void lstCalibrationData_ItemActivate(object sender, EventArgs e)
        {
            if (lstCalibrationData.SelectedItems.Count == 0) return;

            ListViewItem lLvItem = lstCalibrationData.SelectedItems[0];
            AdcCalibrationCell lCell = (AdcCalibrationCell)lLvItem.Tag;

            if (lCell.Adc < 0) return;

            FCalibrateCellEdit lFCalibrateCellEdit = new FCalibrateCellEdit(lCell, mAdc);
            lFCalibrateCellEdit.ShowDialog();
            lLvItem.Text = lCell.Adc.ToString();
        }

        /// <summary>
        /// Same editor for a step-three row, here without the negative ADC check.
        /// </summary>
        private void lstResultTable_ItemActivate(object sender, EventArgs e)
        {
            if (lstResultTable.SelectedItems.Count == 0) return;

            ListViewItem lLvItem = lstResultTable.SelectedItems[0];
            AdcCalibrationCell lCell = (AdcCalibrationCell)lLvItem.Tag;

            FCalibrateCellEdit lFCalibrateCellEdit = new FCalibrateCellEdit(lCell, mAdc);
            lFCalibrateCellEdit.ShowDialog();
            lLvItem.Text = lCell.Adc.ToString();
        }
    }
}
