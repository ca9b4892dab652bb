/*
 * Draws a GSM signal-level chart for a report, with the horizontal axis switchable between event
 * time and distance. DataBind fills two series from the report's raw records, one keyed by time
 * and one by distance, and stores the time and distance ranges in inherited fields. Every view
 * change, whether from the menu items or the day/night button, goes through SetView. SetView
 * rebuilds the X axis and selection cursor and enables only the series for the current mode.
 * DataBind ends by clicking the by-date item, so the first SetView runs once the series exist.
 */
using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using System.Windows.Forms.DataVisualization.Charting;
using GGExplorer.Common;
using GGExplorer.Client.Report;
using System.Drawing.Printing;

namespace GGExplorer.Client.Controls.ReportPanel
{
    internal partial class WReportGsmChart : WReportChartBase
    {
        Series serDate;
        Series serDist;

        public WReportGsmChart( ReportResult pReport )
            : base( pReport )
        {
            InitializeComponent();

            txtScroll.SendToBack();
        }

        public override void DataBind()
        {
            base.DataBind();

            var lArea = CreateArea( "areaGsm", "", "{0:f0}dB", "" );

            serDist = CreateSeries( "serDist", lArea, SeriesChartType.FastLine, ChartValueType.Double, GGUser.Current.GuiSettings.ReportGSMChartColor );
            serDate = CreateSeries( "serDate", lArea, SeriesChartType.FastLine, ChartValueType.DateTime, GGUser.Current.GuiSettings.ReportGSMChartColor );


            int lPointLength = mReport.DataRaw.Count;

            serDate.Enabled = true;
            serDist.Enabled = false;

            // NaN means no earlier point, so the first operating record is always plotted.
            double lPreviousGsm = double.NaN;
            // Seeds the minimum from the first record even if it is not operating; DataRaw must be
            // non-empty or this index throws.
            mMinTime = mReport.DataRaw[ 0 ].DEventTime.ToOADate();
            for ( int i = 0; i < lPointLength; i++ )
            {
                var d = mReport.DataRaw[ i ];
                // Records without the Operate flag are skipped and do not affect the ranges.
                if ( !d.HasFlag( ETrackingDataFlags.Operate ) )
                    continue;

                var lTime = d.DEventTime.ToOADate();
                // Converts to kilometres for the axis label, e.g. 12500 becomes 12.5.
                double lDist = d.Distance / 1000.0f;
                double lGsm = d.GSMLevel;
                // Shifts the raw level down by 256, e.g. 180 becomes -76, shown with a dB suffix.
                lGsm -= 256.0;

                // Adds a point only when the level changes by more than 1e-6, so readings -76,
                // -76, -70 give two points; ranges below still take every operating record.
                if ( double.IsNaN( lPreviousGsm ) || Math.Abs( lGsm - lPreviousGsm ) > 0.000001 )
                {
                    serDate.Points.AddXY( lTime, lGsm );
                    serDist.Points.AddXY( lDist, lGsm );
                }

                lPreviousGsm = lGsm;

                if (lTime > mMaxTime) mMaxTime = lTime;
                if (lTime < mMinTime) mMinTime = lTime;
                if (lDist > mMaxDist) mMaxDist = lDist;
                if (lDist < mMinDist) mMinDist = lDist;
            }

            // If the maximum distance is still negative, it is placed one unit above the minimum,
            // making the distance width exactly 1.
            if ( mMaxDist < 0 )
                mMaxDist = mMinDist + 1;

            // Same idea for time: the end becomes one second after the first record.
            if ( mMaxTime < 0 )
                mMaxTime = mReport.DataRaw[ 0 ].DEventTime.AddSeconds( 1 ).ToOADate();

            mDateZoomWidth = mMaxTime - mMinTime;
            mDistZoomWidth = mMaxDist - mMinDist;

            // Raises mnuByDate_Click, which sets date mode and calls SetView.
            mnuByDate.PerformClick();
        }

        public override void Activate()
        {
            base.Activate();

            SetSelection( chtSensor.ChartAreas[ chtSensor.ChartAreas.Count - 1 ] );
            txtScroll.Focus();

            // These two lines align the CheckOnClick button with the saved setting; PerformClick
            // toggles it and runs its handler, which saves the setting and calls SetView.
            if (GGUser.Current.GuiSettings.ShowNightInReports && !btnShowDayNight.Checked) btnShowDayNight.PerformClick();
            if (!GGUser.Current.GuiSettings.ShowNightInReports && btnShowDayNight.Checked) btnShowDayNight.PerformClick();

            SetView();
		}

        private void SetView()
        {
            var lArea = chtSensor.ChartAreas[ 0 ];
			lArea.AxisX = CreateAxis( ViewByDate ? "{0:g}" : "{0:f2}км" );

            // Disables every series in the chart first, then enables just the one that matches the
            // mode.
            foreach (var lSeries in chtSensor.Series)
                lSeries.Enabled = false;

            serDate.Enabled = ViewByDate;
            serDist.Enabled = !ViewByDate;

            // A fresh cursor each call replaces any earlier cursor settings.
            lArea.CursorX = new System.Windows.Forms.DataVisualization.Charting.Cursor();
            lArea.CursorX.IsUserEnabled = true;
            lArea.CursorX.IsUserSelectionEnabled = true;
            lArea.CursorX.IntervalType = DateTimeIntervalType.Milliseconds;
            lArea.CursorX.SelectionColor = GGUser.Current.GuiSettings.ReportSelectionColor;

            if ( mReport != null )
            {
                SetSelection( lArea );
                if (btnShowDayNight.Checked) CreateDayNightStrip(lArea);
            }

            this.Zoom( 0 );
        }

        public override void Deactivate()
        {
        }

		/// <summary>
		/// Shared by both view items: unchecks the drop-down's items, copies the chosen caption
		/// onto the button, then stores the mode and redraws.
		/// </summary>
		void MenuViewClick(ToolStripMenuItem pMenuItem, EViewMode pViewMode, ToolStripDropDownButton pBtn)
		{
			UncheckAll(pBtn);
			btnView.Text = pMenuItem.Text;
			pMenuItem.Checked = true;
			mViewMode = pViewMode;

			SetView();
		}

        private void mnuByDist_Click( object sender, EventArgs e )
        {
            MenuViewClick((ToolStripMenuItem)sender, EViewMode.ByDist, btnView);
        }

        private void mnuByDate_Click( object sender, EventArgs e )
        {
            MenuViewClick((ToolStripMenuItem)sender, EViewMode.ByDate, btnView);
        }

        private void btnReportBySelection_Click( object sender, EventArgs e )
        {
            MakeReportBySelection();
        }

        private void btnZoomSelection_Click( object sender, EventArgs e )
        {
            ZoomSelection();
        }

        private void btnShowDayNight_Click( object sender, EventArgs e )
        {
            // Persists the toggle and schedules a settings update before redrawing.
            GGUser.Current.GuiSettings.ShowNightInReports = btnShowDayNight.Checked;
            GGUser.Current.ScheduleUpdate();
            SetView();
        }

		public override PrintDocument[] Print()
		{
            docPrint.DocumentName = string.Format( "Графік GSM з авто {0} с {1} по {2}", mReport.Request.TransportSingle.DisplayName, mReport.Request.DateFrom, mReport.Request.DateTo );
			return base.Print();
		}
    }
}
