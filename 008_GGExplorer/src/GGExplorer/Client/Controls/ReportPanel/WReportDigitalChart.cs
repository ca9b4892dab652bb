/*
 * Plots one digital (on/off) sensor from a report as a stepped area chart, against either time or
 * distance, on top of WReportChartBase. DataBind builds two parallel series from the raw tracking
 * points and then picks the sensor's preferred view through the view menu, which routes through
 * MenuViewClick into SetView. SetView shows only the series for the current mode and rebuilds the
 * X axis, the cursor, the selection and the optional day/night strip. DataBind must run before
 * SetView or Activate, because only DataBind creates serDate and serDist. The toolbar also gives
 * zooming, a report for the selected period, a day/night toggle stored in the user's settings, and
 * a permission-gated sensor settings dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GGExplorer.Client.Report;
using GGExplorer.Common;
using System.Drawing.Printing;
using System.Windows.Forms.DataVisualization.Charting;
using GGExplorer.DataLib;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms.Sensor;

namespace GGExplorer.Client.Controls.ReportPanel
{
    internal partial class WReportDigitalChart : WReportChartBase
    {
        public SensorConfigDigital Sensor
        {
            get { return mSensor; }
        }
        private SensorConfigDigital mSensor;
        /// <summary>
        /// Both series hold the same state changes: serDate is keyed by OLE Automation date and
        /// serDist by kilometres.
        /// </summary>
        private Series serDate;
        private Series serDist;

        public WReportDigitalChart(ReportResult pReport, SensorConfigDigital pSensor) : base(pReport)
        {
            this.InitializeComponent();
            mSensor = pSensor;
            // The toolbar button and the context menu entry share one permission check.
            btnSensorConfig.Enabled = mnuSensorConfig.Enabled = GGUser.Current.Can(EGroupPermission.TransportEdit);
            this.Text = pSensor.Name;
        }

        #region Public methods

        public override void Activate()
        {
            base.Activate();
            SetSelection(chtSensor.ChartAreas[chtSensor.ChartAreas.Count - 1]);
            txtScroll.Focus();

            // PerformClick toggles Checked and runs btnShowDayNight_Click, so the saved setting,
            // the toggle and the chart stay in agreement.
            if (GGUser.Current.GuiSettings.ShowNightInReports && !btnShowDayNight.Checked)
            {
                btnShowDayNight.PerformClick();
            }

            if (!GGUser.Current.GuiSettings.ShowNightInReports && btnShowDayNight.Checked)
            {
                btnShowDayNight.PerformClick();
            }

            SetView();
        }

        public override void Deactivate()
        {
        }

        #endregion

        #region Private methods

        private void SetView()
        {
            ChartArea     ca = chtSensor.ChartAreas[0];
            // The X axis is replaced on every call so that its label format follows the current
            // mode.
            ca.AxisX = CreateAxis(ViewByDate ? "{0:g}" : "{0:f2}км");
            
            foreach (Series s in chtSensor.Series)
            {
                s.Enabled = false;
            }

            serDate.Enabled = ViewByDate;
            serDist.Enabled = !ViewByDate;

            // A new cursor is assigned on every call, which drops any earlier selection state
            // before SetSelection restores one from the report.
            ca.CursorX = new System.Windows.Forms.DataVisualization.Charting.Cursor();
            ca.CursorX.IsUserEnabled = true;
            ca.CursorX.IsUserSelectionEnabled = true;
            ca.CursorX.IntervalType = DateTimeIntervalType.Milliseconds;
            ca.CursorX.SelectionColor = GGUser.Current.GuiSettings.ReportSelectionColor;

            if (mReport != null)
            {
                SetSelection(ca);
                if (btnShowDayNight.Checked) CreateDayNightStrip(ca);
            }

            Zoom(0);
        }

        #endregion 


        #region Public

        public override void DataBind()
        {
            base.DataBind();

            ChartArea ar = this.CreateArea("areaDigital", "", "", "");
            // The labels bracket 1 and 0, so the active state name sits at the top step and the
            // passive name at the bottom.
            ar.AxisY.CustomLabels.Add(0.9, 1.1, mSensor.ActiveShortStateName);
            ar.AxisY.CustomLabels.Add(-0.1, 0.1, mSensor.PassiveShortStateName);
            ar.AxisY.IntervalAutoMode = IntervalAutoMode.FixedCount;       
            ar.AxisY.Interval = 1;

            serDist = this.CreateSeries("serDigitalByDistance", ar, SeriesChartType.Area, ChartValueType.Double, Color.FromArgb(64, mSensor.Line.Color));
            serDate = this.CreateSeries("serDigitalByDate", ar, SeriesChartType.Area, ChartValueType.DateTime, Color.FromArgb(64, mSensor.Line.Color));

            serDate.Enabled = true;
            serDist.Enabled = false;

            int npoints = mReport.DataRaw.Count;

            // Seeding prevValue from the first raw point means that a first point that passes the
            // Operate filter and keeps that value draws no extra edge beyond the one forced at i
            // == 0.
            bool prevValue = npoints > 0 ? mSensor.GetValue(mReport.DataRaw[0]) : false;

            if (npoints > 0) mMinTime = mReport.DataRaw[0].DEventTime.ToOADate();

            for (int i = 0; i < npoints; i++)
            {
                TrackingDataCell point = mReport.DataRaw[i];
                if (!point.HasFlag(ETrackingDataFlags.Operate)) { continue; }

                bool value = mSensor.GetValue(point);

                double serDatax = point.DEventTime.ToOADate();
                // Divided by 1000 to match the kilometre labels that SetView puts on the distance
                // axis.
                double serDistx = point.Distance / 1000f;

                if (serDatax > mMaxTime) mMaxTime = serDatax;
                if (serDatax < mMinTime) mMinTime = serDatax;

                if (serDistx > mMaxDist) mMaxDist =  serDistx;
                if (serDistx < mMinDist) mMinDist = serDistx;

                // Each change adds two points at the same X, first the old state and then the new
                // one, to draw a vertical edge. Example: values false, false, true at t0, t1, t2
                // give (t0,true), (t0,false), then (t2,false), (t2,true).
                if (value != prevValue || i <= 0)
                {
                    serDate.Points.AddXY(serDatax, !value);
                    serDist.Points.AddXY(serDistx, !value);

                    serDate.Points.AddXY(serDatax, value);
                    serDist.Points.AddXY(serDistx, value);

                    prevValue = value;
                }
            }

            // A maximum still below zero is set to the minimum, so the zoom width computed next is
            // zero rather than negative.
            if (mMaxDist < 0) { mMaxDist = mMinDist; }
            if (mMaxTime < 0) { mMaxTime = mMinTime; }

            mDateZoomWidth = mMaxTime - mMinTime;
            mDistZoomWidth = mMaxDist - mMinDist;

            if (serDate.Points.Count > 0)
            {
                // The closing pair holds the last state until just before the maximum X and then
                // flips it, so the area ends with a vertical edge at the end of the range.
                serDate.Points.AddXY(mMaxTime - 1e-07, prevValue);
                serDate.Points.AddXY(mMaxTime, !prevValue);

                serDist.Points.AddXY(mMaxDist - 1e-07, prevValue);
                serDist.Points.AddXY(mMaxDist, !prevValue);
            }

            // PerformClick runs the menu handler, which sets the mode and calls SetView, instead
            // of setting mViewMode directly.
            if (mSensor.PrefChartByDate)
            {
                mnuByDate.PerformClick();
            }
            else
            {
                mnuByDist.PerformClick();
            }
        }

        #endregion

        #region Events

        private void MenuViewClick(ToolStripMenuItem pMenuItem, EViewMode pViewMode, ToolStripDropDownButton pBtn)
        {
            UncheckAll(pBtn);

            // The drop-down button shows the chosen item's caption, so the current mode is visible
            // without opening the menu.
            btnView.Text = pMenuItem.Text;
            pMenuItem.Checked = true;

            mViewMode = pViewMode;
            SetView();
        }

        private void mnuByDist_Click(object sender, EventArgs e)
        {
            MenuViewClick((ToolStripMenuItem)sender, EViewMode.ByDist, btnView);
        }

        private void mnuByDate_Click(object sender, EventArgs e)
        {
            MenuViewClick((ToolStripMenuItem)sender, EViewMode.ByDate, btnView);
        }

        #endregion

        private void btnReportBySelection_Click(object sender, EventArgs e)
        {
            MakeReportBySelection();
        }

        private void btnZoomSelection_Click(object sender, EventArgs e)
        {
            ZoomSelection();
        }

        private void btnShowDayNight_Click(object sender, EventArgs e)
        {
            GGUser.Current.GuiSettings.ShowNightInReports = btnShowDayNight.Checked;
            GGUser.Current.ScheduleUpdate();
            SetView();
        }

        private void mnuSensorConfig_Click(object sender, EventArgs e)
        {
            // Forwards to the toolbar button so that the permission check and the dialog are
            // handled in one place.
            btnSensorConfig.PerformClick();
        }

        private void btnSensorConfig_Click(object sender, EventArgs e)
        {
            if (!GGUser.Current.Can(EGroupPermission.TransportEdit)) return;

            FSensorDigital fsd = new FSensorDigital(this.mSensor, mReport.Request.TransportSingle);
            if (fsd.ShowDialog() == DialogResult.OK)
            {
                // The edited sensor settings are saved on the transport before the user is asked
                // whether to rebuild the report with them.
                mReport.Request.TransportSingle.Update();
                if (MessageBox.Show("Перестворити звіт із новими налаштуваннями?", "GG-Explorer", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ReportView.Instance.RebuildReport();
                }
            }
        }

        #region PRINT

        public override PrintDocument[] Print()
        {
            // The print job name combines the sensor name, the vehicle's display name and the
            // requested date range, and it is set before the base class builds the documents.
            docPrint.DocumentName = string.Format("Графік датчика \"{0}\" по авто {1} з {2} по {3}", mSensor.Name, mReport.Request.TransportSingle.DisplayName, mReport.Request.DateFrom, mReport.Request.DateTo);
            return base.Print();
        }

        #endregion
    }
}
