/*
 * A modal dialog for editing one analog sensor configuration (SensorConfigAdc) that belongs to a
 * GGTransport. The constructor copies the sensor's settings into controls on six tabs.
 * btnSave_Click checks the input, copies everything back into mAdc and stores mAdc in
 * mTransport.Config.SensorAdc at mAdc.Index. Filter and fueling-detector choices are held in
 * mFilter and mDetector until save. Calibration-point edits, loads and clones change
 * mAdc.Calibration as soon as they are made, not at save time. The CAN presets list must be filled
 * before BindCAN runs, because BindCAN selects items in it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GGExplorer.Common;
using GGExplorer.Client.Tools;
using GGExplorer.Client.Forms;
using System.IO;
using gartenix.Core;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Forms.Sensor
{
	internal partial class
		FSensorAdc: FBase
	{
		/// <summary>
		/// The sensor being edited. Most controls read from it in the constructor and write back to
		/// it in btnSave_Click, but calibration handlers mutate it immediately.
		/// </summary>
		SensorConfigAdc mAdc;
		/// <summary>
		/// Owner of the whole config; used to list sibling sensors, compile the virtual expression
		/// and set the NeedSend flags.
		/// </summary>
		GGTransport mTransport;
		/// <summary>
		/// Filter chosen in cmbFilterAlgo; assigned to mAdc.Filter only when saving.
		/// </summary>
		IAdcFilter mFilter;
		/// <summary>
		/// Fueling detector chosen in cmbFuelingAlgo; assigned to mAdc.FuelingDetector only when
		/// saving.
		/// </summary>
		IFuelingDetector mDetector;

		/// <summary>
		/// Fills every tab from pAdc; the helper calls at the end must run after the combo boxes
		/// and lists they depend on are populated.
		/// </summary>
		public FSensorAdc(SensorConfigAdc pAdc, GGTransport pTransport)
		{
			InitializeComponent();
			Icon = Properties.Resources.gg_tech;

			// Users without TrackerEdit permission can look but cannot save; Cancel still works.
			btnSave.Enabled = GGUser.Current.Can(DataLib.EGroupPermission.TrackerEdit);

            mTransport = pTransport;
            mAdc = pAdc;

            // Show settings
            ComboItem<EAdcSensorType>.FillComboEnum(cmbSensorType, null, null, pAdc.SensorType);

            txtName.Text = mAdc.Name;
            txtUnitName.Text = mAdc.UnitName;
            txtUnitNameShort.Text = mAdc.UnitShortName;
            chkActive.Checked = mAdc.Enabled;
            chkShowInLogBar.Checked = mAdc.ShowInLogBar;
            // Checking one of the Calibrate, Direct, VirtualSum or CAN radios fires
            // radCalibrate_CheckedChanged; an unknown type leaves the designer default (Linear)
            // selected.
            switch (mAdc.Type)
            {
                case EAdcType.Calibrate:
                    this.radCalibrate.Checked = true;
                    break;
                case EAdcType.Direct:
                    this.radDirectValue.Checked = true;
                    break;
                case EAdcType.Linear:
                    this.radLinear.Checked = true;
                    break;
                case EAdcType.VirtualSum:
                    this.radVirtualSum.Checked = true;
                    break;
                case EAdcType.CAN:
                    this.radCAN.Checked = true;
                    break;
            }
            txtComment.Text = mAdc.Comments;
            // The notes field is editable only with TransportAllCompanyEdit permission.
            txtComment.ReadOnly = !GGUser.Current.Can(DataLib.EGroupPermission.TransportAllCompanyEdit);

            // radLinear has no CheckedChanged handler and is already checked by the designer, so a
            // Linear sensor raises no event; this explicit call hides the other source groups,
            // which all start visible except grpCalibrate.
            this.radCalibrate_CheckedChanged(this, new EventArgs());

            // Linear settings
            numMinValue.Value = (decimal)mAdc.MinValue;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
            // stored values must fit the designer ranges (±9999999 for the parameter values,
            // -32768..32767 for ADC values).
            numMinAdcValue.Value = (decimal)mAdc.MinAdcValue;
            numMaxValue.Value = (decimal)mAdc.MaxValue;
            numMaxAdcValue.Value = (decimal)mAdc.MaxAdcValue;


            // Chart settings
            chkChartVisible.Checked = mAdc.ChartVisible;
            chkRangeScale.Checked = mAdc.UseScale;
            // CheckedChanged fires only when the value changes, and the designer default is
            // unchecked, so this call is needed to disable the scale controls when UseScale is
            // false.
            chkRangeScale_CheckedChanged(this, new EventArgs());
            numScaleMin.Value = (decimal)mAdc.ChartMinValue;
            numScaleMax.Value = (decimal)mAdc.ChartMaxValue;
            numIgnintionTink.Value = (decimal)mAdc.IgnitionTinkDots;
            numValueSearchAvgCount.Value = mAdc.ValueSearchAvgCount;
            txtVirtualExpression.Text = mAdc.VirtualSumExpression;
            numVirtMaxValue.Value = mAdc.VirtMaxValue;
            numVirtMinValue.Value = mAdc.VirtMinValue;
            numActionCode.Value = mAdc.ActionCode;
            numConsumptionStep.Value = mAdc.ConsumptionStep;
            numConsumptionWindow.Value = mAdc.ConsumptionWindow;
            // Maps 0 to unchecked, 1 to checked and any other number to indeterminate;
            // btnSave_Click maps indeterminate back to -1, so a stored 5 reloads and saves as -1.
            chkShowInClientKey.CheckState = mAdc.ShowInClientKey == 0 ? CheckState.Unchecked : mAdc.ShowInClientKey == 1 ? CheckState.Checked : CheckState.Indeterminate;


            // If a Direct value is outside -32768..32767 the exception is swallowed and the
            // designer default stays (-32767 and 1000); a failing max assignment also skips the
            // min assignment.
            try
            {
                numDirectMaxValue.Value = (decimal)mAdc.DirectMaxValue;
                numDirectMinValue.Value = (decimal)mAdc.DirectMinValue;
            }
            catch
            { }

            ComboItem<EChartType>.FillComboEnum(cmbChartType, null, null, mAdc.ChartType);
            chkPrefFilter.Checked = mAdc.PrefChartFiltered;

            // Line settings
            numMainLineWidth.Value = (decimal)mAdc.MainLine.Width;
            numSecondLineWidth.Value = (decimal)mAdc.SecondLine.Width;
            pnlMainLineColor.Color = mAdc.MainLine.Color;
            pnlSecondLineColor.Color = mAdc.SecondLine.Color;

            ComboItem<ELineType>.FillComboEnum(cmbMainLineType, "", "", mAdc.MainLine.Type);
            ComboItem<ELineType>.FillComboEnum(cmbSecondLineType, "", "", mAdc.SecondLine.Type);
            numSecondaryAlpha.Value = mAdc.SecondaryLineAlpha;

            txtFormatString.Text = this.mAdc.FormatString;

            // Calibration table
            FillCalibrateTable();


            ComboItem<IAdcFilter>.FillCombo(cmbFilterAlgo, AdcFilterFactory.AvailableFilters(), "Name", "", "", null);
            ComboItem<IFuelingDetector>.FillCombo(cmbFuelingAlgo, FuelingDetectorFactory.AvailableDetectors(), "Name", "", "", null);
            // Selects the first item whose text equals the stored filter's Name; if none matches,
            // nothing is selected. Selecting raises cmbFilterAlgo_SelectedIndexChanged, which
            // replaces mFilter with the combo's own instance.
            foreach (object o in cmbFilterAlgo.Items)
            {
                if (o.ToString() == mAdc.Filter.Name)
                {
                    cmbFilterAlgo.SelectedItem = o;
                    break;
                }
            }
            foreach (object o in cmbFuelingAlgo.Items)
            {
                if (o.ToString() == mAdc.FuelingDetector.Name)
                {
                    cmbFuelingAlgo.SelectedItem = o;
                    break;
                }
            }
            // Assigned after the combo selection so the sensor's existing filter and detector
            // objects, with their settings, are kept unless the user picks another algorithm
            // later.
            mFilter = mAdc.Filter;
            mDetector = mAdc.FuelingDetector;


            // Связь с датчиком мотогодин
            cmbMotohourAdc.Items.Add(new ComboItem<SensorConfigAdc>("Ні", null));
            // Index 0 is the "Ні" item carrying null, so with no match the dialog saves
            // RelatedMotohourAdcID as -1.
            int foundAt = 0;
            foreach (SensorConfigAdc c in mTransport.Config.SensorAdc)
            {
                if (c.Enabled && c.SensorType == EAdcSensorType.Motohour)
                {
                    // Items.Count before the Add is the index the new item will get; e.g. the
                    // first motohour sensor goes to index 1, so a match there sets foundAt = 1.
                    if (c.Index == mAdc.RelatedMotohourAdcID)
                        foundAt = cmbMotohourAdc.Items.Count;

                    cmbMotohourAdc.Items.Add(new ComboItem<SensorConfigAdc>(c.Name, c));
                }
            }
            cmbMotohourAdc.SelectedIndex = foundAt;


            // numIOEventID accepts -1..255; other stored values throw here.
            numIOEventID.Value = mAdc.IOEventID;
            chkDiffFlowmeter.Checked = mAdc.DifferentialFlowmeter;

            // LoadCANPresets must run before BindCAN, which selects preset items by PresetID; that
            // selection raises lstCAN_SelectedIndexChanged before BindCAN overwrites the fields
            // with mAdc.CAN values.
            this.BindOutline();
            this.BindStability();
            this.LoadCANPresets();
            this.BindCAN();
            this.BindStringValues();
        }

        /// <summary>
        /// Rebuilds dtRange, the grid's data source, from the sensor's string ranges. AcceptChanges
        /// marks the loaded rows unchanged, so only user edits appear as row changes.
        /// </summary>
        private void BindStringValues()
        {
            List<SensorStringRange> list = this.mAdc.GetStringRanges();
            dtRange.Clear();
            foreach (SensorStringRange r in list)
            {
                DataRow row = this.dtRange.NewRow();
                row["From"] = r.From;
                row["To"] = r.To;
                row["Value"] = r.Value;

                dtRange.Rows.Add(row);
            }
            dtRange.AcceptChanges();
        }

        /// <summary>
        /// The count boxes keep the NumericUpDown default range 0..100, so larger stored counts
        /// throw here.
        /// </summary>
        private void BindStability()
        {
            this.chkStability.Checked = this.mAdc.StabilityCheckEnabled;
            this.numStabilityFailCount.Value = this.mAdc.StabilityFailCount;
            this.numStabilityFailTime.Value = this.mAdc.StabilityFailTime;
            this.numStabilityRangeLow.Value = this.mAdc.StabilityRangeLow;
            this.numStabilityRangeHigh.Value = this.mAdc.StabilityRangeHigh;
            this.numStabilityRangeFailCount.Value = this.mAdc.StabilityRangeFailCount;
            this.numStabilityRangeFailTime.Value = this.mAdc.StabilityRangeFailTime;
        }

        /// <summary>
        /// The boxes have no decimal places, so the int casts drop nothing.
        /// </summary>
        private void SaveStability()
        {
            this.mAdc.StabilityCheckEnabled = chkStability.Checked;
            this.mAdc.StabilityFailCount = (int)numStabilityFailCount.Value;
            this.mAdc.StabilityFailTime = (int)numStabilityFailTime.Value;
            this.mAdc.StabilityRangeLow = (int)numStabilityRangeLow.Value;
            this.mAdc.StabilityRangeHigh = (int)numStabilityRangeHigh.Value;
            this.mAdc.StabilityRangeFailCount = (int)numStabilityRangeFailCount.Value;
            this.mAdc.StabilityRangeFailTime = (int)numStabilityRangeFailTime.Value;
        }

        /// <summary>
        /// TrackBar.Value throws outside its range (3..300 for width, 1..100 for minimum width).
        /// Assigning the numeric boxes afterwards also resyncs the trackbars through their
        /// ValueChanged handlers. An unknown OutlineMode leaves no radio selected.
        /// </summary>
        void BindOutline()
        {
            chkShowFuelingOnMap.Checked = mAdc.ShowFuelingOnMap;
            chkShowSinkOnMap.Checked = mAdc.ShowSinkOnMap;
            switch (mAdc.OutlineMode)
            {
                case EOutlineMode.Hidden: radOutlineDisabled.Checked = true; break;
                case EOutlineMode.Visible: radOutlineEnabled.Checked = true; break;
                case EOutlineMode.VisibleOnActiveReportTab: radOutlineOnActiveReportTab.Checked = true; break;
            }
            txtOutlineColorCode.Text = mAdc.OutlineColorExpression;
            trkOutlineMinWidth.Value = mAdc.OutlineMinWidth;
            trkOutlineWidth.Value = mAdc.OutlineWidth;
            numOutlineMinWidth.Value = mAdc.OutlineMinWidth;
            numOutlineWidth.Value = mAdc.OutlineWidth;
            chkUseValAsOutlineWidth.Checked = mAdc.UseValAsOutlineWidth;
        }

        /// <summary>
        /// Does nothing when there is no calibration, so the list and the designer's placeholder
        /// date text stay as they are.
        /// </summary>
        void FillCalibrateTable()
        {
            if (mAdc.Calibration == null) return;
            // Volume must be 0..10,000,000. A value different from the one shown raises
            // numCalibrateVolume_ValueChanged.
            this.numCalibrateVolume.Value = (decimal)mAdc.Calibration.Volume;
            this.txtCalibrateComment.Text = mAdc.Calibration.Comment;
            this.txtCalibrateID.Text = mAdc.Calibration.ID.ToString();
            lstCalibrationData.Items.Clear();
            lblLastCalibrateDate.Text = string.Format("Створив: {0} {1}, змінив: {2} {3}"
                , GGUser.GetDisplayName(mAdc.Calibration.CreatedBy)
                , mAdc.Calibration.CreatedAt.ToString("dd.MM.yyyy HH:mm:ss")
                , GGUser.GetDisplayName(mAdc.Calibration.UpdatedBy)
                , mAdc.Calibration.UpdatedAt.ToString("dd.MM.yyyy HH:mm:ss")
                );
            // Each row's Tag keeps its cell so GetSelectedCalibrationCell can map the selection
            // back to the object.
            foreach (AdcCalibrationCell c in mAdc.Calibration.Cells)
            {
                ListViewItem item = new ListViewItem();
                item.Text = c.Adc.ToString();
                // The unit is appended with no separator, e.g. value 25 and unit "л." shows
                // "25л.".
                item.SubItems.Add(c.Value.ToString() + mAdc.UnitShortName);
                item.Tag = c;
                lstCalibrationData.Items.Add(item);
            }
        }

        /// <summary>
        /// The scale range boxes and their unit labels are usable only while the range checkbox is
        /// ticked.
        /// </summary>
        private void chkRangeScale_CheckedChanged(object sender, EventArgs e)
        {
            numScaleMax.Enabled = chkRangeScale.Checked;
            numScaleMin.Enabled = chkRangeScale.Checked;
            lblUnitShort4.Enabled = chkRangeScale.Checked;
            lblUnitShort5.Enabled = chkRangeScale.Checked;
        }

        /// <summary>
        /// Mirrors the short unit into all six unit labels on the Linear, Direct and Chart areas.
        /// </summary>
        private void txtUnitNameShort_TextChanged(object sender, EventArgs e)
        {
            lblUnitShort1.Text = txtUnitNameShort.Text;
            lblUnitShort2.Text = txtUnitNameShort.Text;
            lblUnitShort4.Text = txtUnitNameShort.Text;
            lblUnitShort5.Text = txtUnitNameShort.Text;
            lblUnitShort6.Text = txtUnitNameShort.Text;
            lblUnitShort7.Text = txtUnitNameShort.Text;
        }

        /// <summary>
        /// Validation that can abort comes first, then all controls are copied into mAdc, then
        /// DialogResult is set to OK.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Runs before validation, so an empty colour expression becomes "0" in the text box
            // even if the save is aborted.
            if (txtOutlineColorCode.Text.Trim().Length == 0) txtOutlineColorCode.Text = "0";
            // A name is required only for an active sensor; a name of only spaces passes this
            // check.
            if (string.IsNullOrEmpty(this.txtName.Text) && this.chkActive.Checked)
            {
                GGMessageBox.Error("Вкажіть назву датчика або вимкніть його");
                return;
            }

            // String ranges are checked before any sensor field is written.
            if (!CheckStringValues())
                return;

            // Done before the duplicate-name check; the check skips mAdc by reference, so the
            // sensor never conflicts with itself.
            mTransport.Config.SensorAdc[mAdc.Index] = mAdc;

            // Names must be unique among enabled analog and enabled digital sensors, and only when
            // this sensor is active; the comparison is exact and case-sensitive.
            if (chkActive.Checked)
            {
                foreach (SensorConfigAdc la in mTransport.Config.SensorAdc)
                {
                    if (la.Enabled && la != mAdc)
                    {
                        if (la.Name == txtName.Text)
                        {
                            GGMessageBox.Error("Аналоговий датчик із такою назвою вже існує. Вкажіть інше ім'я");
                            return;
                        }
                    }
                }
                foreach (SensorConfigDigital d in mTransport.Config.SensorDigital)
                {
                    if (d.Enabled && d.Name == txtName.Text)
                    {
                        GGMessageBox.Error("Дискретний датчик із такою назвою вже існує. Вкажіть інше ім'я");
                        return;
                    }
                }
            }
            // These fields are written before compiling because CompileVirtualExpression works on
            // mAdc; if compiling fails, they stay changed while the rest of the form is not
            // applied.
            mAdc.VirtualSumExpression = txtVirtualExpression.Text;
            mAdc.VirtMaxValue = (short)numVirtMaxValue.Value;
            mAdc.VirtMinValue = (short)numVirtMinValue.Value;
            mAdc.CAN.Formula = txtCANFormula.Text;

            try
            {
                mAdc.CompileVirtualExpression(mTransport.Config);
            }
            catch (Exception ex)
            {
                GGMessageBox.Error(ex.Message);
                return;
            }

            // Outline
            this.SaveOutline();
			// Стабільність
			this.SaveStability();


            mAdc.ChartMaxValue = (float)numScaleMax.Value;
            mAdc.ChartMinValue = (float)numScaleMin.Value;
            mAdc.Enabled = this.chkActive.Checked;
            mAdc.MaxValue = (float)numMaxValue.Value;
            mAdc.MaxAdcValue = (short)numMaxAdcValue.Value;
            mAdc.MinValue = (float)numMinValue.Value;
            mAdc.MinAdcValue = (short)numMinAdcValue.Value;
            mAdc.ValueSearchAvgCount = (int)numValueSearchAvgCount.Value;
            mAdc.Name = txtName.Text;
            mAdc.Comments = txtComment.Text;
            mAdc.ActionCode = (byte)numActionCode.Value;
            mAdc.SensorType = ComboItem<EAdcSensorType>.GetSelected(cmbSensorType);
            // Inverse of the mapping in the constructor: checked 1, unchecked 0, indeterminate -1.
            mAdc.ShowInClientKey = chkShowInClientKey.CheckState == CheckState.Checked ? 1 : chkShowInClientKey.CheckState == CheckState.Unchecked ? 0 : -1;


            // Checked against the type before it is reassigned, so switching away from CAN also
            // sets the flag.
            if (mAdc.Type == EAdcType.CAN)
                mTransport.Config.Ext.NeedSendCAN = true;

            if (radLinear.Checked)
            {
                mAdc.Type = EAdcType.Linear;
            }
            else if (radCalibrate.Checked)
            {
                mAdc.Type = EAdcType.Calibrate;
            }
            else if (radDirectValue.Checked)
            {
                mAdc.Type = EAdcType.Direct;
            }
            else if (radVirtualSum.Checked)
            {
                mAdc.Type = EAdcType.VirtualSum;
            }
            else if (radCAN.Checked)
            {
                mAdc.Type = EAdcType.CAN;
                mAdc.CAN.ConditionEq = (byte)numCANConditionEq.Value;
                mAdc.CAN.ConditionIdx = (byte)numCANConditionIdx.Value;
                mAdc.CAN.ConditionMask = (byte)numCANConditionMask.Value;
                mAdc.CAN.Description = txtCANDescription.Text;
                mAdc.CAN.Formula = txtCANFormula.Text;
                mAdc.CAN.PGN = (int)numCANPGN.Value;
                mAdc.CAN.MinValue = (short)numCANMinValue.Value;
                mAdc.CAN.MaxValue = (short)numCANMaxValue.Value;

                // The selected preset row's ID is stored; the user item has a null Tag, so it and
                // an empty selection both store "".
                if (lstCAN.SelectedItems.Count > 0)
                {
                    DataRow dr = (DataRow)lstCAN.SelectedItems[0].Tag;
                    if (dr != null)
                        mAdc.CAN.PresetID = dr["ID"].ToString();
                    else mAdc.CAN.PresetID = "";
                }
                else mAdc.CAN.PresetID = "";
                
                mAdc.CAN.SensorIdx = (byte)numCANSPN.Value;
                mAdc.CAN.SensorLen = (byte)numCANSPNLen.Value;
            }

            // The second check covers a sensor that has just become CAN; together the two checks
            // set the flag if the sensor was CAN before or is CAN now.
            if (mAdc.Type == EAdcType.CAN)
                mTransport.Config.Ext.NeedSendCAN = true;

            mAdc.SecondLine.Color = pnlSecondLineColor.Color;
            mAdc.SecondLine.Type = ComboItem<ELineType>.GetSelected(cmbSecondLineType);
            mAdc.SecondLine.Width = (float)this.numSecondLineWidth.Value;

            mAdc.MainLine.Color = pnlMainLineColor.Color;
            mAdc.MainLine.Type = ComboItem<ELineType>.GetSelected(cmbMainLineType);
            mAdc.MainLine.Width = (float)this.numMainLineWidth.Value;

            mAdc.SecondaryLineAlpha = (int)numSecondaryAlpha.Value;

            mAdc.ShowInLogBar = chkShowInLogBar.Checked;

            mAdc.ConsumptionStep = (int)numConsumptionStep.Value;
            mAdc.ConsumptionWindow = (int)numConsumptionWindow.Value;

            mAdc.DirectMaxValue = (float)numDirectMaxValue.Value;
            mAdc.DirectMinValue = (float)numDirectMinValue.Value;

            mAdc.ChartType = ComboItem<EChartType>.GetSelected(cmbChartType);
            mAdc.PrefChartFiltered = chkPrefFilter.Checked;


			// Чек бокс в настройках датчика - Відображати графік
            mAdc.ChartVisible = chkChartVisible.Checked;

            mAdc.UnitName = txtUnitName.Text;
            mAdc.UnitShortName = txtUnitNameShort.Text;
            mAdc.UseScale = chkRangeScale.Checked;

            mAdc.FormatString = this.txtFormatString.Text;
            // The filter and detector chosen in the combos replace the sensor's own only here.
            mAdc.Filter = mFilter;
            mAdc.FuelingDetector = mDetector;

            mAdc.IgnitionTinkDots = (int) numIgnintionTink.Value;
            // Compared before IOEventID is overwritten on the next line; the flag is set only for
            // trackers that support harvester settings.
            if (numIOEventID.Value != mAdc.IOEventID && mTransport.Tracker.GGTrackerConfig.SupportSettingsHarvester)
                mTransport.Config.NeedSendHarvester = true;
            mAdc.IOEventID = (int) numIOEventID.Value;
            mAdc.DifferentialFlowmeter = chkDiffFlowmeter.Checked;
            mAdc.UseValAsOutlineWidth = chkUseValAsOutlineWidth.Checked;
            // Comment and volume go to the calibration object only if one exists.
            if (mAdc.Calibration != null)
            {
                mAdc.Calibration.Comment = this.txtCalibrateComment.Text;
                mAdc.Calibration.Volume = (float) this.numCalibrateVolume.Value;
            }
            
            // The "Ні" item carries null, which is stored as -1.
            SensorConfigAdc ma = ComboItem<SensorConfigAdc>.GetSelected(cmbMotohourAdc);
            if (ma == null) mAdc.RelatedMotohourAdcID = -1;
            else mAdc.RelatedMotohourAdcID = ma.Index;

            this.SaveStringValues();

            // The result is OK only when every check above passed.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Validates dtRange rows in order: all three fields filled, From &lt;= To, and each From
        /// not below the previous To. Equal bounds pass, so [0,10] followed by [10,20] is accepted,
        /// while [0,10] followed by [5,20] fails because 10 &gt; 5. An empty table returns true.
        /// </summary>
        private bool CheckStringValues()
        {
            // AcceptChanges drops rows marked deleted, which would otherwise throw when read.
            dtRange.AcceptChanges();
            // NaN marks "no previous row", so the first row skips the ordering test.
            float lastVal = float.NaN;

            foreach (DataRow dr in this.dtRange.Rows)
            {
                SensorStringRange r = new SensorStringRange();
                if (DBNull.Value.Equals(dr["From"]))
                {
                    GGMessageBox.Error(String.Format("Початкове значення має бути заповнено"));
                    return false;
                }
                else if (DBNull.Value.Equals(dr["To"]))
                {
                    GGMessageBox.Error(String.Format("Кінцеве значення має бути заповнено"));
                    return false;
                }
                else if (DBNull.Value.Equals(dr["Value"]))
                {
                    GGMessageBox.Error(String.Format("Поле 'Текст' має бути заповнено"));
                    return false;
                }

                // The unboxing casts rely on From and To being float columns and on the null
                // checks above.
                r.From = (float)dr["From"];
                r.To = (float)dr["To"];
                r.Value = (string)dr["Value"];

                if (r.From > r.To)
                {
                    GGMessageBox.Error(String.Format("Початкове значення ({0}) має бути менше кінцевого значення ({1})", r.From, r.To));
                    return false;
                }

                if (!float.IsNaN(lastVal) && lastVal > r.From)
                {
                    GGMessageBox.Error(String.Format("Початкове значення ({0}) має бути більше попереднього кінцевого значення ({1})", r.From, lastVal));
                    return false;
                }

                lastVal = r.To;
            }
            return true;
        }

        /// <summary>
        /// Writes the rows into the list that GetStringRanges returns, clearing it first; the list
        /// is not assigned back to mAdc. Call only after CheckStringValues has passed, because null
        /// cells would fail the casts.
        /// </summary>
        private void SaveStringValues()
        {
            List<SensorStringRange> l = this.mAdc.GetStringRanges();
            l.Clear();
            dtRange.AcceptChanges();
            foreach(DataRow dr in this.dtRange.Rows)
            {
                SensorStringRange r = new SensorStringRange();
                r.From = (float)dr["From"];
                r.To = (float)dr["To"];
                r.Value = (string)dr["Value"];
                l.Add(r);
            }
        }

        /// <summary>
        /// Reads widths from the trackbars, which the four sync handlers keep equal to the numeric
        /// boxes. If no radio is checked, OutlineMode is left unchanged.
        /// </summary>
        private void SaveOutline()
        {
            this.mAdc.ShowFuelingOnMap = this.chkShowFuelingOnMap.Checked;
            this.mAdc.ShowSinkOnMap = this.chkShowSinkOnMap.Checked;
            this.mAdc.OutlineColorExpression = this.txtOutlineColorCode.Text;
            this.mAdc.OutlineMinWidth = trkOutlineMinWidth.Value;
            this.mAdc.OutlineWidth = trkOutlineWidth.Value;
            if (this.radOutlineDisabled.Checked)
                this.mAdc.OutlineMode = EOutlineMode.Hidden;
            else if (this.radOutlineEnabled.Checked)
                this.mAdc.OutlineMode = EOutlineMode.Visible;
            else if (this.radOutlineOnActiveReportTab.Checked)
                this.mAdc.OutlineMode = EOutlineMode.VisibleOnActiveReportTab;

        }

        /// <summary>
        /// Shared by four source radios. All five groups are docked Fill in panel2, so only the
        /// group matching the checked radio is visible.
        /// </summary>
        private void radCalibrate_CheckedChanged(object sender, EventArgs e)
        {
            this.grpCalibrate.Visible = radCalibrate.Checked;
            this.grpLinear.Visible = radLinear.Checked;
            this.grpDirect.Visible = radDirectValue.Checked;
            this.grpVirtualSum.Visible = radVirtualSum.Checked;
            this.grpCAN.Visible = radCAN.Checked;
        }

        /// <summary>
        /// The table is refilled after the editor closes whatever it returns, since the dialog
        /// edits the cell object directly.
        /// </summary>
        private void lstCalibrationData_ItemActivate(object sender, EventArgs e)
        {
            AdcCalibrationCell cell = this.GetSelectedCalibrationCell();
            if (cell == null)
                return;

            FCalibrateCellEdit frm = new FCalibrateCellEdit(cell, mAdc);
            frm.ShowDialog();

            FillCalibrateTable();
        }

        /// <summary>
        /// MultiSelect is off, so at most one item is selected; returns null when none is.
        /// </summary>
        AdcCalibrationCell GetSelectedCalibrationCell()
        {
            if (lstCalibrationData.SelectedItems.Count == 0)
                return null;

            return (AdcCalibrationCell)lstCalibrationData.SelectedItems[0].Tag;
        }

        /// <summary>
        /// The calibration dialog works on mAdc directly; the table is refilled afterwards.
        /// </summary>
        private void btnCalibrate_Click(object sender, EventArgs e)
        {
            FCalibrateAdc frm = new FCalibrateAdc(mAdc, mTransport);
            frm.ShowDialog();

            FillCalibrateTable();
        }

        private void btnFilterSettings_Click(object sender, EventArgs e)
        {
            mFilter.ShowSettingsForm();
        }

        /// <summary>
        /// Uses the instance held by the combo and points it at this sensor so its settings form
        /// works on mAdc.
        /// </summary>
        private void cmbFilterAlgo_SelectedIndexChanged(object sender, EventArgs e)
        {
            mFilter = ComboItem<IAdcFilter>.GetSelected(cmbFilterAlgo);
            mFilter.Adc = mAdc;
        }

        private void cmbFuelingAlgo_SelectedIndexChanged(object sender, EventArgs e)
        {
            mDetector = ComboItem<IFuelingDetector>.GetSelected(cmbFuelingAlgo);
            mDetector.Adc = mAdc;
        }

        private void btnFuelingSettings_Click(object sender, EventArgs e)
        {
            mDetector.ShowSettingsForm();
        }

        /// <summary>
        /// The calibration is created before the dialog opens, but the cell is added only when the
        /// editor returns OK.
        /// </summary>
        private void btnAddCalibrPoint_Click(object sender, EventArgs e)
        {
            AdcCalibrationCell cell = new AdcCalibrationCell();
            FCalibrateCellEdit frm = new FCalibrateCellEdit(cell, mAdc);
            if (mAdc.Calibration == null) mAdc.Calibration = new AdcCalibration();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                mAdc.Calibration.Cells.Add(cell);
                mAdc.Calibration.Changed();
                FillCalibrateTable();
            }
        }

        /// <summary>
        /// Changed() is called after every structural edit to the cell list.
        /// </summary>
        private void btnDeleteCalibrPoint_Click(object sender, EventArgs e)
        {
            AdcCalibrationCell cell = this.GetSelectedCalibrationCell();
            if (cell == null)
                return;

            mAdc.Calibration.Cells.Remove(cell);
            mAdc.Calibration.Changed();
            FillCalibrateTable();
        }

        /// <summary>
        /// idx &lt;= 0 covers the first row and a cell not found (-1). E.g. idx 3: remove, insert
        /// at 2, refill, then reselect row 2, because FillCalibrateTable clears all items and their
        /// selection.
        /// </summary>
        private void btnCalibrPointUp_Click(object sender, EventArgs e)
        {
            AdcCalibrationCell cell = this.GetSelectedCalibrationCell();
            if (cell == null)
                return;
            int idx = mAdc.Calibration.Cells.IndexOf(cell);
            if (idx <= 0)
                return;
            mAdc.Calibration.Cells.Remove(cell);
            mAdc.Calibration.Cells.Insert(idx - 1, cell);
            mAdc.Calibration.Changed();
            FillCalibrateTable();
            lstCalibrationData.Items[idx - 1].Selected = true;
        }

        private void btnEditCalibrPoint_Click(object sender, EventArgs e)
        {
            AdcCalibrationCell cell = this.GetSelectedCalibrationCell();
            if (cell == null)
                return;
            FCalibrateCellEdit frm = new FCalibrateCellEdit(cell, mAdc);
            frm.ShowDialog();
            FillCalibrateTable();
        }

        /// <summary>
        /// Returns for the last row; e.g. idx 1 of 4 cells moves to 2 and row 2 is reselected after
        /// the refill.
        /// </summary>
        private void btnCalibrPointDown_Click(object sender, EventArgs e)
        {
            AdcCalibrationCell cell = this.GetSelectedCalibrationCell();
            if (cell == null)
                return;
            int idx = mAdc.Calibration.Cells.IndexOf(cell);
            if (idx >= mAdc.Calibration.Cells.Count - 1)
                return;
            mAdc.Calibration.Cells.Remove(cell);
            mAdc.Calibration.Cells.Insert(idx + 1, cell);
            mAdc.Calibration.Changed();
            FillCalibrateTable();
            lstCalibrationData.Items[idx + 1].Selected = true;
        }

        /// <summary>
        /// The differential flowmeter option applies only to the Flowmeter sensor type.
        /// </summary>
        private void cmbSensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            chkDiffFlowmeter.Enabled = ComboItem<EAdcSensorType>.GetSelected(cmbSensorType) == EAdcSensorType.Flowmeter;
        }

        /// <summary>
        /// The four handlers keep the boxes and trackbars in step. Ranges match pairwise (3..300
        /// and 1..100), so the casts cannot go out of range. Setting TrackBar.Value does not raise
        /// Scroll, so the pair does not loop.
        /// </summary>
        private void numOutlineWidth_ValueChanged(object sender, EventArgs e)
        {
            this.trkOutlineWidth.Value = (int)this.numOutlineWidth.Value;
        }

        private void numOutlineMinWidth_ValueChanged(object sender, EventArgs e)
        {
            this.trkOutlineMinWidth.Value = (int)this.numOutlineMinWidth.Value;
        }

        private void trkOutlineWidth_Scroll(object sender, EventArgs e)
        {
            this.numOutlineWidth.Value = this.trkOutlineWidth.Value;
        }

        private void trkOutlineMinWidth_Scroll(object sender, EventArgs e)
        {
            this.numOutlineMinWidth.Value = this.trkOutlineMinWidth.Value;
        }

        /// <summary>
        /// With no selection the parameters are disabled. The user item (null Tag) enables them and
        /// loads the values saved in mAdc.CAN. A preset row disables them and shows the preset's
        /// values. Min and max values are never touched here.
        /// </summary>
        private void lstCAN_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstCAN.SelectedItems.Count == 0)
            {
                this.grpCANParams.Enabled = false;
                return;
            }

            DataRow dr = (DataRow)lstCAN.SelectedItems[0].Tag;
            if (dr == null)
            {
                this.grpCANParams.Enabled = true;
                numCANConditionEq.Value = mAdc.CAN.ConditionEq;
                numCANConditionIdx.Value = mAdc.CAN.ConditionIdx;
                numCANConditionMask.Value = mAdc.CAN.ConditionMask;
                numCANPGN.Value = mAdc.CAN.PGN;
                numCANSPN.Value = mAdc.CAN.SensorIdx;
                numCANSPNLen.Value = mAdc.CAN.SensorLen;
                txtCANFormula.Text = mAdc.CAN.Formula;
                txtCANDescription.Text = mAdc.CAN.Description;
                // Reselects the user item by its text after loading its values.
                this.lstCAN.FindItemWithText("Налаштування користувача").Selected = true;
                return;
            }

            this.grpCANParams.Enabled = false;
            numCANConditionEq.Value = CConvert.GetInt(dr["ConditionEq"]);
            numCANConditionIdx.Value = CConvert.GetInt(dr["ConditionIdx"]);
            numCANConditionMask.Value = CConvert.GetInt(dr["ConditionMask"]);
            numCANPGN.Value = CConvert.GetInt(dr["PGN"]);
            numCANSPN.Value = CConvert.GetInt(dr["SensorIdx"]);
            numCANSPNLen.Value = CConvert.GetInt(dr["SensorLen"]);
            txtCANFormula.Text = dr["Formula"].ToString();
            txtCANDescription.Text = dr["Description"].ToString();
        }

        /// <summary>
        /// Selects every preset item whose row ID equals the stored PresetID, then loads all fields
        /// from mAdc.CAN so stored values win over what the selection handler showed.
        /// </summary>
        private void BindCAN()
        {
            if (!string.IsNullOrEmpty(mAdc.CAN.PresetID))
            {
                foreach (ListViewItem item in lstCAN.Items)
                {
                    DataRow tag = (DataRow)item.Tag;
                    if (tag != null && tag["ID"].Equals(mAdc.CAN.PresetID))
                        item.Selected = true;
                }
            }

            numCANConditionEq.Value = mAdc.CAN.ConditionEq;
            numCANConditionIdx.Value = mAdc.CAN.ConditionIdx;
            numCANConditionMask.Value = mAdc.CAN.ConditionMask;
            numCANPGN.Value = mAdc.CAN.PGN;
            numCANSPN.Value = mAdc.CAN.SensorIdx;
            numCANSPNLen.Value = mAdc.CAN.SensorLen;
            numCANMinValue.Value = mAdc.CAN.MinValue;
            numCANMaxValue.Value = mAdc.CAN.MaxValue;
            txtCANFormula.Text = mAdc.CAN.Formula;
            txtCANDescription.Text = mAdc.CAN.Description;
        }

        /// <summary>
        /// Reads presets from the "Preset" table of can.xml under the program path. Each item's Tag
        /// is its row, and the trailing user item has a null Tag, which the other CAN methods use
        /// to tell it apart.
        /// </summary>
        private void LoadCANPresets()
        {
            DataSet ds = new DataSet();
            ds.ReadXml(GGExplorerMain.GGExplorerPath + "/var/template/can.xml");
            DataTable dt = ds.Tables["Preset"];
            lstCAN.Items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                ListViewItem item = new ListViewItem(dr["Name"].ToString());
                item.Tag = dr;
                item.Group = GetCANGroup(dr);
                lstCAN.Items.Add(item);
            }
            ListViewItem custom = new ListViewItem("Налаштування користувача");
            custom.Group = lstCAN.Groups.Add("User", "Користувач");
            lstCAN.Items.Add(custom);
        }

        /// <summary>
        /// Rows with an empty Group stay ungrouped; otherwise the group with that key is reused or
        /// created, with the name as both key and header.
        /// </summary>
        private ListViewGroup GetCANGroup(DataRow pRow)
        {
            string gr = pRow["Group"].ToString();
            if (string.IsNullOrEmpty(gr))
                return null;
            ListViewGroup g = this.lstCAN.Groups[gr];
            if (g != null)
                return g;
            g = lstCAN.Groups.Add(gr, gr);
            return g;
        }

        /// <summary>
        /// Shows the type error and suppresses the exception so a bad number typed into the grid
        /// does not crash the dialog.
        /// </summary>
        private void grdStrings_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            GGMessageBox.Error("Введені дані не підходять за типом. Початкове та кінцеве значення мають бути числом.\r\n\r\nПодробиці: " + e.Exception.Message);
            e.ThrowException = false;
        }

        /// <summary>
        /// Asks for confirmation only when the table has rows. Files ending in .csv in any letter
        /// case go to LoadCSV; any other file is parsed as TAR. Both loaders create a calibration
        /// if missing, so Changed() is safe afterwards.
        /// </summary>
        private void btnLoadTAR_Click(object sender, EventArgs e)
        {
            if (lstCalibrationData.Items.Count == 0 || GGMessageBox.Confirm("Поточна таблиця буде стерта. Продовжити?"))
            {
                if (dlgOpenTAR.ShowDialog() == DialogResult.OK)
                {
                    using (StreamReader rd = new StreamReader(dlgOpenTAR.OpenFile()))
                    {
                        if (dlgOpenTAR.FileName.ToLower().EndsWith(".csv"))
                            this.LoadCSV(rd);
                        else LoadTAR(rd);
                    }
                    mAdc.Calibration.Changed();
                    this.FillCalibrateTable();
                }
            }
        }

        /// <summary>
        /// Skips the first six lines (ln 0..5), then reads space-separated lines as value first and
        /// ADC second, e.g. "120 3456" gives Value 120, Adc 3456. Lines with fewer than two fields
        /// are ignored.
        /// </summary>
        void LoadTAR(StreamReader rd)
        {
            int ln = 0;
            if (mAdc.Calibration == null) mAdc.Calibration = new AdcCalibration();
            mAdc.Calibration.Cells.Clear();
            while (true)
            {
                string s = rd.ReadLine();
                if (s == null) break;
                if (ln++ < 6)
                    continue;
                string[] a = s.Split(' ');
                if (a.Length >= 2)
                {
                    AdcCalibrationCell cell = new AdcCalibrationCell();
                    cell.Value = CConvert.GetInt(a[0]);
                    cell.Adc = CConvert.GetInt(a[1]);
                    mAdc.Calibration.Cells.Add(cell);
                }
            }
        }

        /// <summary>
        /// No header is skipped; each line is ADC first, then value, e.g. "3456, 120" gives Adc
        /// 3456, Value 120. This is the same order btnExportTAR_Click writes, so an exported file
        /// reloads unchanged.
        /// </summary>
        void LoadCSV(StreamReader rd)
        {
            if (mAdc.Calibration == null) mAdc.Calibration = new AdcCalibration();
            mAdc.Calibration.Cells.Clear();
            while (true)
            {
                string s = rd.ReadLine();
                if (s == null) break;
                string[] a = s.Split(',');
                if (a.Length >= 2)
                {
                    AdcCalibrationCell cell = new AdcCalibrationCell();
                    cell.Value = CConvert.GetInt(a[1].Trim());
                    cell.Adc = CConvert.GetInt(a[0].Trim());
                    mAdc.Calibration.Cells.Add(cell);
                }
            }
        }

        /// <summary>
        /// Replaces the whole calibration with a clone of the chosen one, so later edits here do
        /// not touch the source table.
        /// </summary>
        private void btnCloneCalibrate_Click(object sender, EventArgs e)
        {
            FSelectCalibration frm = new FSelectCalibration();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                mAdc.Calibration = frm.SelectedCalibration.Clone();
                FillCalibrateTable();
                this.txtCalibrateComment.Text = mAdc.Calibration.Comment;
                this.txtCalibrateID.Text = mAdc.Calibration.ID.ToString();
            }
        }

        /// <summary>
        /// Re-reads ID after Changed(), so the box shows whatever ID the calibration holds after
        /// the change.
        /// </summary>
        private void numCalibrateVolume_ValueChanged(object sender, EventArgs e)
        {
            if (mAdc.Calibration == null)
                return;
            mAdc.Calibration.Changed();
            this.txtCalibrateID.Text = mAdc.Calibration.ID.ToString();
        }

        /// <summary>
        /// Writes one "Adc,Value" line per cell. The file is already opened when a missing
        /// calibration is detected, so nothing is written to it in that case.
        /// </summary>
        private void btnExportTAR_Click(object sender, EventArgs e)
        {
            if (dlgSaveTAR.ShowDialog() == DialogResult.OK)
            {
                using (StreamWriter rd = new StreamWriter(dlgSaveTAR.OpenFile()))
                {
                    if (mAdc.Calibration == null)
                        return;
                    foreach (AdcCalibrationCell cell in mAdc.Calibration.Cells)
                    {
                        rd.WriteLine(string.Format("{0},{1}", cell.Adc, cell.Value));
                    }
                }
            }
        }
	}
}
