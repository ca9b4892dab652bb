/*
 * Builds a stacked chart of vehicle speed plus each enabled analog and digital sensor from the
 * report's raw tracking data, with each area holding one series plotted by distance and one by
 * date. DataBind first counts the areas so layout can be sized, then creates the speed area, which
 * also sets the time and distance bounds the digital areas use, then the sensor areas, and finally
 * switches to the date view. SetView rebuilds axes and cursors and enables only the series
 * matching the current view mode; the toolbar handlers change the mode or the day/night setting
 * and call it again. Each area gets a menu item under the sensors button that shows or hides it.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using GGExplorer.Client.Report;
using GGExplorer.Client.BusinessLogic;
using System.Windows.Forms;
using System.Drawing.Printing;
using GGExplorer.Client.Forms;
using GGExplorer.Common;

namespace GGExplorer.Client.Controls.ReportPanel
{
    internal partial class WReportSensorsTotal : WReportChartBase
    {
        /// <summary>
        /// mY is the running top offset, in chart percent, for the next manually placed area; mX
        /// and mAreaWidth give every such area's left edge and width in percent.
        /// </summary>
        public float mY;
        public float mX = 3f;
        public float mAreaWidth = 94f;
        /// <summary>
        /// Set by DataBind before any area is created, because ApplyAreaSize reads it to divide the
        /// chart height.
        /// </summary>
        public int mAreaCount;

        public WReportSensorsTotal(ReportResult pReport)
            : base(pReport)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds every area's X axis, series visibility and cursor for the current view mode;
        /// called from both view menu items and the day/night button.
        /// </summary>
        private void SetView()
        {
            for (int i = 0; i < chtSensor.ChartAreas.Count; i++)
            {
                ChartArea area = chtSensor.ChartAreas[i];

                area.AxisX = CreateAxis(ViewByDate ? "{0:g}" : "{0:f2}км");

                // Areas are stacked, so only the last (bottom) area keeps its X labels; with three
                // areas, indexes 0 and 1 lose them and index 2 keeps them.
                if (i < chtSensor.ChartAreas.Count - 1)
                {
                    area.AxisX.LabelStyle.Enabled = false;
                }
            }

            // Visibility is chosen by name substring, so each series created below must have
            // "ByDate" or "ByDistance" in its name.
            foreach (Series serie in chtSensor.Series)
            {
                if (ViewByDate)
                {
                    serie.Enabled = serie.Name.Contains("ByDate");
                }
                else
                {
                    serie.Enabled = serie.Name.Contains("ByDistance");
                }
            }


            for (int i = 0; i < chtSensor.ChartAreas.Count; i++)
            {
                ChartArea area = chtSensor.ChartAreas[i];

                // A fresh cursor replaces the old one on every call, so the selection and
                // day/night strips are reapplied to it here.
                area.CursorX = new System.Windows.Forms.DataVisualization.Charting.Cursor();
                area.CursorX.IsUserEnabled = true;
                area.CursorX.IsUserSelectionEnabled = true;
                area.CursorX.IntervalType = DateTimeIntervalType.Milliseconds;
                area.CursorX.SelectionColor = GGUser.Current.GuiSettings.ReportSelectionColor;

                if (mReport != null)
                {
                    SetSelection(area);

                    if (btnShowDayNight.Checked)
                    {
                        CreateDayNightStrip(area);
                    }
                }
            }

            Zoom(0);
        }

        public override void DataBind()
        {
            base.DataBind();

            TransportConfig config = mReport.Request.TransportSingle.Config;

            // Starts at one for the speed area; the filters in the two counting loops must match
            // the creation loops below, or the area heights will not add up. Example: two
            // accessible enabled analog sensors and one enabled digital sensor give 4.
            mAreaCount = 1; //speed

            foreach (SensorConfigAdc adc in config.SensorAdc)
            {
                if (adc.Enabled && mReport.Request.TransportSingle.HaveServiceAccess(adc.ActionCode, mReport.Request.DateFrom, mReport.Request.DateTo))
                {
                    mAreaCount++;
                }
            }

            foreach (SensorConfigDigital di in config.SensorDigital)
            {
                if (di.Enabled)
                {
                    mAreaCount++;
                }
            }

            // With more than three areas the chart gets a fixed height per area and manual area
            // positions instead of automatic layout.
            if (mAreaCount > 3)
            {
                PrepareBigChart();
            }

            //make areas

            AddSensorMenuItem(CreateSpeedArea(), "Швидкість");

            foreach (SensorConfigAdc adc in config.SensorAdc)
            {
                if (adc.Enabled && mReport.Request.TransportSingle.HaveServiceAccess(adc.ActionCode, mReport.Request.DateFrom, mReport.Request.DateTo))
                {
                    AddSensorMenuItem(CreateAdcArea(adc), adc.Name);
                }
            }

            foreach (SensorConfigDigital di in config.SensorDigital)
            {
                if (di.Enabled)
                {
                    AddSensorMenuItem(CreateDigitalSensorArea(di), di.Name);
                }
            }

            // set align
            for (int i = 0; i < chtSensor.ChartAreas.Count; i++)
            {
                // Every area, the last included, is aligned on plot position, axis view and cursor
                // with the last area, which keeps the only visible X labels after SetView.
                ChartArea area = chtSensor.ChartAreas[i];

                area.AxisX.LabelStyle.Enabled = true;
                area.AlignmentStyle = AreaAlignmentStyles.PlotPosition | AreaAlignmentStyles.AxesView | AreaAlignmentStyles.Cursor;
                area.AlignWithChartArea = chtSensor.ChartAreas[chtSensor.ChartAreas.Count - 1].Name;
            }
            
            // Fires mnuByDate_Click, which sets date mode and runs SetView, so the control always
            // opens in the by-date view.
            mnuByDate.PerformClick();
        }

        private void AddSensorMenuItem(ChartArea pArea, string pText)
        {
            // The item starts checked because its area starts visible; Tag carries the area for
            // the CheckedChanged handler.
            ToolStripMenuItem mnu = new ToolStripMenuItem(pText);
            mnu.Tag = pArea;
            mnu.CheckOnClick = true;
            mnu.Checked = true;
            mnu.CheckedChanged += new EventHandler(mnuSensor_CheckedChanged);
            btnSensors.DropDownItems.Add(mnu);
        }

        void mnuSensor_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem mnu = (ToolStripMenuItem)sender;
            ((ChartArea)mnu.Tag).Visible = mnu.CheckState == CheckState.Checked;

        }


        /// <summary>
        /// Example: five areas make the chart 1000 px tall inside the panel; the width leaves room
        /// for the panel's vertical scroll bar, and the resize handler keeps that width in step
        /// with the panel.
        /// </summary>
        private void PrepareBigChart()
        {
            chtSensor.Height = mAreaCount * 200;
            chtSensor.Dock = DockStyle.None;
            chtSensor.Left = 0;
            chtSensor.Top = 0;
            chtSensor.Width = pnlChart.Width - System.Windows.Forms.SystemInformation.VerticalScrollBarWidth - 1;
            chtSensor.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            pnlChart.Resize += new EventHandler(pnlChart_Resize);
        }

        private void pnlChart_Resize(object sender, EventArgs e)
        {
            chtSensor.Width = pnlChart.Width - System.Windows.Forms.SystemInformation.VerticalScrollBarWidth - 1;

        }

        /// <summary>
        /// Draws the sensor as a step shape: each state change adds two points at the same X, first
        /// the old state (the negation of the new one) and then the new one, giving a vertical
        /// edge. Custom Y labels sit at 1 for the active state and 0 for the passive state.
        /// </summary>
        private ChartArea CreateDigitalSensorArea(SensorConfigDigital pDigi)
        {
            ChartArea area = CreateArea("areaDigital" + pDigi.Name, "", "", pDigi.Name);


            area.AxisY.CustomLabels.Add(0.9, 1.1, pDigi.ActiveShortStateName);
            area.AxisY.CustomLabels.Add(-0.1, 0.1, pDigi.PassiveShortStateName);
            area.AxisY.IntervalAutoMode = IntervalAutoMode.FixedCount;
            area.AxisY.Interval = 1;

            Series serie = CreateSeries("serDigitalByDistance" + pDigi.Name, area, SeriesChartType.Area, ChartValueType.Double, Color.FromArgb(64, pDigi.Line.Color));
            Series serieByDate = CreateSeries("areaDigitalByDate" + pDigi.Name, area, SeriesChartType.Area, ChartValueType.DateTime, Color.FromArgb(64, pDigi.Line.Color));

            ApplyAreaSize(area);

            int count = mReport.DataRaw.Count;

            // Takes the initial state from the first raw cell, or false for an empty list; the two
            // points below open the shape with a vertical edge just before the start bound.
            bool sensorValue = mReport.DataRaw.Count > 0 ? pDigi.GetValue(mReport.DataRaw[0]) : false;

            serieByDate.Points.AddXY(mMinTime - 0.0000001, !sensorValue);
            serieByDate.Points.AddXY(mMinTime - 0, sensorValue);

            serie.Points.AddXY(mMinDist - 0.0000001, !sensorValue);
            serie.Points.AddXY(mMinDist - 0, sensorValue);

            for (int i = 0; i < count; i++)
            {
                TrackingDataCell cell = mReport.DataRaw[i];

                if (cell.HasFlag(ETrackingDataFlags.Operate))
                {
                    bool value = pDigi.GetValue(cell);

                    // A change is recorded only for Operate cells; the i <= 0 test also forces an
                    // edge at the first cell when that cell is Operate, even without a change.
                    if (value != sensorValue || i <= 0)
                    {
                        serieByDate.Points.AddXY(cell.DEventTime.ToOADate(), !value);
                        serie.Points.AddXY(cell.Distance / 1000f, !value);

                        serieByDate.Points.AddXY(cell.DEventTime.ToOADate(), value);
                        serie.Points.AddXY(cell.Distance / 1000f, value);
                        sensorValue = value;
                    }

                }
            }

            // Closes the shape with a mirrored edge at the end bound, dropping from the last state
            // to its opposite.
            serieByDate.Points.AddXY(mMaxTime - 0.0000001, sensorValue);
            serieByDate.Points.AddXY(mMaxTime - 0, !sensorValue);

            serie.Points.AddXY(mMaxDist - 0.0000001, sensorValue);
            serie.Points.AddXY(mMaxDist - 0, !sensorValue);

            return area;
        }

        /// <summary>
        /// Keeps a point only when the filtered value differs from the previous Operate cell's
        /// value by more than 0.000001, with the first Operate cell always kept. Example: values 5,
        /// 5, 5, 6 keep cells one and four, and the line runs straight between them.
        /// </summary>
        private ChartArea CreateAdcArea(SensorConfigAdc pAdc)
        {
            ChartArea area = CreateArea("areaAdc" + pAdc.Name, "", pAdc.FormatString, pAdc.Name);

            Series serie = CreateSeries("serAdcByDistance" + pAdc.Name, area, SeriesChartType.FastLine, ChartValueType.Double, pAdc.MainLine.Color);
            Series serieByDate = CreateSeries("serAdcByDate" + pAdc.Name, area, SeriesChartType.FastLine, ChartValueType.DateTime, pAdc.MainLine.Color);

            ApplyAreaSize(area);

            int count = mReport.DataRaw.Count;

            double prev = double.NaN;

            for (int i = 0; i < count; i++)
            {
                TrackingDataCell cell = mReport.DataRaw[i];

                if (cell.HasFlag(ETrackingDataFlags.Operate))
                {
                    double val = pAdc.GetValueFiltered(cell, mReport.Request.TransportSingle.IgnintionSensor);

                    if (double.IsNaN(prev) || Math.Abs(val - prev) > 0.000001)
                    {
                        serieByDate.Points.AddXY(cell.DEventTime.ToOADate(), pAdc.GetValueFiltered(cell, mReport.Request.TransportSingle.IgnintionSensor));
                        // Distances are divided by 1000 to match the km axis label format used in
                        // SetView.
                        serie.Points.AddXY(cell.Distance / 1000f, pAdc.GetValueFiltered(cell, mReport.Request.TransportSingle.IgnintionSensor));
                    }

                    prev = val;
                }
            }

            return area;
        }

        /// <summary>
        /// Besides drawing speed, this sets the min and max time and distance that later areas and
        /// zooming depend on, so it must run before the other Create methods.
        /// </summary>
        private ChartArea CreateSpeedArea()
        {
            ChartArea speedArea = CreateArea("areaSpeed", "", "{0:f0}км/год", "Швидкість");

            Series serie = CreateSeries("serSpeedByDistance", speedArea, SeriesChartType.FastLine, ChartValueType.Double, GGUser.Current.GuiSettings.ReportSpeedChartColor);
            Series serieByDate = CreateSeries("serSpeedByDate", speedArea, SeriesChartType.FastLine, ChartValueType.DateTime, GGUser.Current.GuiSettings.ReportSpeedChartColor);

            ApplyAreaSize(speedArea);

            int count = mReport.DataRaw.Count;

            mMinTime = mReport.DataRaw[0].DEventTime.ToOADate();

            for (int i = 0; i < count; i++)
            {
                TrackingDataCell cell = mReport.DataRaw[i];

                if (cell.HasFlag(ETrackingDataFlags.Operate))
                {
                    double time = cell.DEventTime.ToOADate();
                    double dist = cell.Distance / 1000f;

                    serieByDate.Points.AddXY(time, (double)cell.Speed);
                    serie.Points.AddXY(dist, (double)cell.Speed);

                    if (time > mMaxTime)
                        mMaxTime = time;

                    if (time < mMinTime)
                        mMinTime = time;

                    if (dist > mMaxDist)
                        mMaxDist = dist;

                    if (dist < mMinDist)
                        mMinDist = dist;
                }
            }

            // A maximum still negative after the loop is set to the minimum so the zoom widths
            // below are not negative.
            if (mMaxDist < 0) mMaxDist = mMinDist;
            if (mMaxTime < 0) mMaxTime = mMinTime;

            mDateZoomWidth = mMaxTime - mMinTime;
            mDistZoomWidth = mMaxDist - mMinDist;


            // Shades a translucent red band from the vehicle's maximum speed 100 units upward on
            // the Y axis.
            StripLine sl = new StripLine();
            sl.IntervalOffset = mReport.Request.TransportSingle.MaxSpeed;
            sl.StripWidth = 100;
            sl.BackColor = Color.FromArgb(64, Color.Red);

            speedArea.AxisY.StripLines.Add(sl);

            return speedArea;
        }

        /// <summary>
        /// Places areas top to bottom in call order when manual layout is on. The height uses
        /// integer division: seven areas get 14 percent each, 98 in total, leaving a small gap at
        /// the bottom.
        /// </summary>
        private void ApplyAreaSize(ChartArea pArea)
        {
            if (mAreaCount > 3)
            {
                pArea.Position.Auto = false;
                pArea.Position.Y = mY;
                pArea.Position.X = mX;
                pArea.Position.Width = mAreaWidth;
                pArea.Position.Height = 100 / mAreaCount;
                mY += pArea.Position.Height;
            }
        }


        /// <summary>
        /// Both view handlers keep the two menu checks exclusive, show the chosen mode on the
        /// drop-down button, and rebuild through SetView.
        /// </summary>
        private void mnuByDistance_Click(object sender, EventArgs e)
        {
            mnuByDate.Checked = false;
            mnuByDistance.Checked = true;
            mViewMode = EViewMode.ByDist;
            btnView.Text = mnuByDistance.Text;
            SetView();
        }

        private void mnuByDate_Click(object sender, EventArgs e)
        {
            mnuByDate.Checked = true;
            mnuByDistance.Checked = false;
            mViewMode = EViewMode.ByDate;
            btnView.Text = mnuByDate.Text;
            SetView();
        }

        /// <summary>
        /// Stores the choice in the user settings, schedules them to be saved and rebuilds the view
        /// so the day/night strips are added or removed.
        /// </summary>
        private void btnShowDayNight_CheckedChanged(object sender, EventArgs e)
        {
            GGUser.Current.GuiSettings.ShowNightInReports = btnShowDayNight.Checked;
            GGUser.Current.ScheduleUpdate();
            SetView();
        }

        private void btnReportBySelection_Click(object sender, EventArgs e)
        {
            MakeReportBySelection();
        }

        private void btnZoomSelection_Click(object sender, EventArgs e)
        {
            ZoomSelection();
        }



        /// <summary>
        /// Reapplies the selection to the bottom area and puts focus on the scroll box.
        /// </summary>
        public override void Activate()
        {
            base.Activate();

            SetSelection(chtSensor.ChartAreas[chtSensor.ChartAreas.Count - 1]);
            txtScroll.Focus();

            // Brings the button in line with the saved setting; PerformClick toggles Checked
            // through CheckOnClick and so fires btnShowDayNight_CheckedChanged, and at most one of
            // the two tests can match.
            if (GGUser.Current.GuiSettings.ShowNightInReports && btnShowDayNight.Checked == false)
            {
                btnShowDayNight.PerformClick();

            }

            if (GGUser.Current.GuiSettings.ShowNightInReports == false && btnShowDayNight.Checked == true)
            {
                btnShowDayNight.PerformClick();
            }
        }

        public override PrintDocument[] Print()
        {
            // The document name is set before the base class builds the print documents.
            docPrint.DocumentName = string.Format("Графіки датчиків з авто {0} з {1} по {2}", mReport.Request.TransportSingle.DisplayName, mReport.Request.DateFrom, mReport.Request.DateTo);

            return base.Print();
        }
    }
}
