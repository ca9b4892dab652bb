/*
 * Drives a report's status strip, which has a drop-down button for the first selected cell, a
 * stretching summary label and a right-aligned button for the last cell. SelectionChanged reads
 * the current report from ReportView.Instance. With a selection it fills both buttons and the
 * label with the period, distance, fuel consumption or treated area, and the level difference.
 * With no selection it shows only the cursor cell. FillButtonCell and FormatCellText turn a
 * TrackingDataCell into button text and a drop-down of details, while CursorChanged refreshes only
 * the first button's text. The fuel sensor last seen on a chart panel is kept in a field between
 * calls.
 */
using System;
using System.Windows.Forms;
using GGExplorer.Client.Report;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls.ReportPanel;
using GGExplorer.DataLib;
using GGExplorer.Common;
using GGExplorer.Client.Properties;
using GGExplorer.Client.Tools;
using GGExplorer.Client.Forms;

namespace GGExplorer.Client.Controls.Bar
{
    public class ReportStatusBarController
    {
        private StatusStrip mBar;
        private ToolStripDropDownButton btnFromCell;
        private ToolStripDropDownButton btnToCell;
        private ToolStripStatusLabel lblSelection;
        /// <summary>
        /// When true, button text shows only the cell time; otherwise fuel, speed and distance are
        /// appended to it.
        /// </summary>
        private bool mShortBtnInfo;
        /// <summary>
        /// Fuel sensor used for consumption and the level difference. It is only assigned in
        /// SelectionChanged and is kept across calls, so a sensor picked on an earlier chart still
        /// applies when another panel is active.
        /// </summary>
        private SensorConfigAdc mFuelAdc;

        public ReportStatusBarController(StatusStrip pBar, bool pShortBtnInfo)
        {
            mShortBtnInfo = pShortBtnInfo;
            mBar = pBar;
            // Clears any existing items so the strip holds just the three items, which are added
            // below in left-to-right order.
            mBar.Items.Clear();
            btnFromCell = new ToolStripDropDownButton();
            btnFromCell.Image = Resources.tostart;
            btnFromCell.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnFromCell.Name = "btnFromCell";
            btnFromCell.Size = new System.Drawing.Size(80, 20);
            btnFromCell.Text = "23.06.09";
            btnFromCell.ToolTipText = "Перша точка виділення";

            lblSelection = new ToolStripStatusLabel();
            lblSelection.Name = "lblSelection";
            // Spring makes the label take all the width left between the two buttons.
            lblSelection.Spring = true;
            lblSelection.Text = "Період: 1год. 20 хвилин.";
            lblSelection.BackColor = mBar.BackColor;

            btnToCell = new ToolStripDropDownButton();
            // Right alignment pins the last-point button to the strip's far end, with its image
            // drawn after the text.
            btnToCell.Alignment = ToolStripItemAlignment.Right;
            btnToCell.Image = Resources.toend;
            btnToCell.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnToCell.Name = "btnToCell";
            btnToCell.Size = new System.Drawing.Size(80, 20);
            btnToCell.Text = "23.06.09";
            btnToCell.TextImageRelation = TextImageRelation.TextBeforeImage;
            btnToCell.ToolTipText = "Остання точка виділення";

            mBar.Items.Add(btnFromCell);
            mBar.Items.Add(lblSelection);
            mBar.Items.Add(btnToCell);
        }

        /// <summary>
        /// Called when the report selection changes; rebuilds the label and both buttons from the
        /// current report's Selection.
        /// </summary>
        public void SelectionChanged()
        {
            var r = ReportView.Instance.CurrentReport;
            var s = r.Selection;
            if (s.HasSelection)
            {
                float fuel = 0;
                float sink = 0;
                
                var w = r.TabView.CurrentPanel as WReportAdcChart;
                var i = r.Request.TransportSingle.IgnintionSensor;
                if (w != null)
                {
                    // Only a fuel-sensor chart updates mFuelAdc; any other panel leaves the
                    // earlier sensor in place.
                    if (w.Sensor.IsFuelSensor) mFuelAdc = w.Sensor;
                }
                foreach (var fs in r.Fueling)
                {
                    // Counts only enabled fuel events lying strictly inside the selection. It
                    // takes only the chosen sensor's events, or any sensor's events while none is
                    // chosen.
                    if (fs.Enabled && (fs.CellFrom.EventTime > s.From.EventTime) && (fs.CellTo.EventTime < s.To.EventTime))
                    {
                        if ((mFuelAdc == null) || (mFuelAdc == fs.Adc))
                        {
                            // Sinks are summed separately from Value, while other events add their
                            // level rise, FuelTo minus FuelFrom.
                            if (fs.IsSink) sink += fs.Value;
                            else fuel += fs.FuelTo - fs.FuelFrom;
                        }
                    }
                }

                // Adds the filtered level drop over the selection to the refuelled amount, giving
                // fuel used. For example, start 50, end 30 and a refuelling of 40 give 40 + 20 =
                // 60.
                if (mFuelAdc != null)
                    fuel += mFuelAdc.GetValueFiltered(s.From, i) - mFuelAdc.GetValueFiltered(s.To, i);

                string as1 = "";
                var p1 = ReportView.Instance.CurrentView.CurrentPanel;
                // Tech-processing sensor charts show treated area instead of consumption. This
                // panel is taken from CurrentView, not from the report's TabView used above.
                if ((p1 is WReportAdcChart) && (((WReportAdcChart)p1).Sensor.SensorType == EAdcSensorType.TechProcessing))
                {
                    int ind = ((WReportAdcChart)p1).Sensor.Index;
                    TrackingDataCell c1 = s.From, c2 = s.To;
                    // Moves the two ends toward each other until each reaches a cell that has area
                    // data. If they meet first without area, no area text is added.
                    while ((c1.Area == null) && c1.EventTime < c2.EventTime)
                        c1 = c1.Next;

                    while ((c2.Area == null) && c2.EventTime > c1.EventTime)
                        c2 = c2.Prev;

                    if ((c1.Area != null) && (c2.Area != null))
                    {
                        // The difference between the last and first area values at the sensor's
                        // index is shown as the selection's area.
                        var v = c1.Area[ind];
                        as1 = "; Площа: " + Client.Tools.Format.GetAreaHectare(c2.Area[ind] - v);
                    }

                }
                else if ((s.Distance > 0.00001f) && (fuel > 0) && (s.SelectionDistance > 0))
                {
                    // This branch is reached only when both distances and the fuel are positive,
                    // which also keeps the division below off zero. With ExcludeSinkFromDepletion,
                    // sinks are removed and the result is floored at zero, so 20 used with a 10
                    // sink gives 10.
                    if (r.Request.TransportSingle.Company.ExcludeSinkFromDepletion)
                        fuel = Math.Max(fuel - sink, 0);
                    // Gives the rate per 100 km, with SelectionDistance divided by 1000. For
                    // example, 12 over 150000 gives 12 / 150 * 100 = 8, which the transport then
                    // corrects for the selection's start time.
                    as1 = "; Витрата: " + Client.Tools.Format.GetFuelDepl(r.Request.TransportSingle.GetDepletionCorrect(fuel / ((float)s.SelectionDistance / 1000) * 100, s.From.DEventTime));
                    
                }
                lblSelection.Text = "Період: " + Format.GetTimeSpan(s.SelectionSpan) + "; Пробіг: " + Format.GetDistance(s.SelectionDistance);
                if (!string.IsNullOrEmpty(as1)) lblSelection.Text += as1;
                // NaN marks that there is no sensor, so the difference part is left out of the
                // label.
                float f = float.NaN;
                if (mFuelAdc != null)
                {
                    // The level difference is end minus start, the opposite sign to the fuel-used
                    // figure, and follows the report's filtered or raw view.
                    if (r.FilteredView)
                        f = mFuelAdc.GetValueFiltered(s.To, i) - mFuelAdc.GetValueFiltered(s.From, i);
                    else
                        f = mFuelAdc.GetValue(s.To) - mFuelAdc.GetValue(s.From);
                }
                if (!float.IsNaN(f)) lblSelection.Text += "; Різн.: " + Format.GetFuelVolume(f);

                FillButtonCell(btnFromCell, s.From);
                FillButtonCell(btnToCell, s.To);
                btnToCell.Visible = true;
            }
            else
            {
                // With no selection, only the cursor cell is shown and the last-point button stays
                // hidden until a selection exists.
                lblSelection.Text = "";
                FillButtonCell(btnFromCell, s.Cursor);
                btnToCell.Visible = false;
            }
        }

        /// <summary>
        /// Sets the button text and rebuilds its drop-down from scratch; clearing first keeps items
        /// from piling up across calls.
        /// </summary>
        private void FillButtonCell(ToolStripDropDownButton pBtn, TrackingDataCell pCell)
        {
            pBtn.Text = FormatCellText(pCell);
            pBtn.DropDownItems.Clear();
            ToolStripMenuItem i;
            i = new ToolStripMenuItem("GSM Рівень: " + Format.GetGSMLevel(pCell.GSMLevel));
            pBtn.DropDownItems.Add(i);
            if (ReportView.Instance.CurrentReport.FilteredView)
                i = new ToolStripMenuItem("Паливо: " + Format.GetFuelVolume(pCell.FuelTotalFiltered));
            else
                i = new ToolStripMenuItem("Паливо: " + Format.GetFuelVolume(pCell.FuelTotal));
            pBtn.DropDownItems.Add(i);
            i = new ToolStripMenuItem("Пробіг: " + Format.GetDistance(pCell.Distance));
            pBtn.DropDownItems.Add(i);
            // The odometer reading is the cell's distance plus the report's OdometerStart.
            i = new ToolStripMenuItem("Одометр: " + Format.GetDistance(pCell.Distance + ReportView.Instance.CurrentReport.OdometerStart));
            pBtn.DropDownItems.Add(i);
            i = new ToolStripMenuItem("Район: " + FMain.Instance.GeoRegions.GetObjectByPoint(pCell.Position).Name);
            pBtn.DropDownItems.Add(i);
            // Satellite count and server name are listed only for users allowed to edit trackers.
            if (GGUser.Current.Can(EGroupPermission.TrackerEdit))
            {
                i = new ToolStripMenuItem("Спутники: " + pCell.SatelliteCount);
                pBtn.DropDownItems.Add(i);

                i = new ToolStripMenuItem("Сервер: " + GGServer.GetName(pCell.ServerID, "Невідомо"));
                pBtn.DropDownItems.Add(i);
            }

            i = new ToolStripMenuItem("Швидкість: " + Format.GetSpeed(pCell.Speed));
            pBtn.DropDownItems.Add(i);
        }

        /// <summary>
        /// Updates only the first button's text for the cursor; its drop-down and the label keep
        /// their earlier content.
        /// </summary>
        public void CursorChanged()
        {
            btnFromCell.Text = FormatCellText(ReportView.Instance.CurrentReport.Selection.Cursor);
        }

        private string FormatCellText(TrackingDataCell pCell)
        {
            float f = 0;
            // A halt-replacement cell is swapped for its halt's start cell. The walk then skips
            // forward past cells without the Operate flag and returns empty text if none remain.
            if (pCell.HasFlag(ETrackingDataFlags.HaltReplacement)) pCell = pCell.Halt.StartCell;
            while ((pCell != null) && (!pCell.HasFlag(ETrackingDataFlags.Operate))) pCell = pCell.Next;
            if (pCell == null) return "";
            if (ReportView.Instance.CurrentReport.FilteredView)
                f = pCell.FuelTotalFiltered;
            else
                f = pCell.FuelTotal;
            string s = pCell.DEventTime.ToString();
            if (!mShortBtnInfo) s += "; " + Format.GetFuelVolume(f) + "; " + Format.GetSpeed(pCell.Speed) + "; " + Format.GetDistance(pCell.Distance);
            return s;
        }
    }
}
