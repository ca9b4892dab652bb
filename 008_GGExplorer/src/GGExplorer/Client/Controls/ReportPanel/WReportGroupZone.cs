/*
 * Turns a group report into a table of visits to geo-zones. BindReport makes one grid row for each
 * zone track in each result whose zone is checked in the left list. Each row holds mileage, fuel
 * added and drained, stop time, odometer and fuel level, plus two hidden columns that keep the
 * track and result objects. Checking or unchecking zones rebuilds the table from the stored
 * report. Selecting or double-clicking a cell uses the hidden objects to move the map, and
 * printing pages through the grid with a shared row counter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;

using GGExplorer.Common;
using GGExplorer.Client.Report;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Controls.ReportPanel
{
	/// <summary>
	/// Description of WReportGroupZone
	/// </summary>
	internal partial class WReportGroupZone : WReportPanelBase
	{
        /// <summary>
        /// Last report given to BindReport, reused whenever zone checks change; while it is null,
        /// check events rebuild nothing.
        /// </summary>
        ReportGroup mReport;
        /// <summary>
        /// Count of grid rows already printed, carried from one PrintPage call to the next.
        /// </summary>
        int mPrintedRows;
		
        public WReportGroupZone()
        {
        	InitializeComponent();
            // Runs after InitializeComponent because it fills lstZones; at this point mReport is
            // still null, so no table is built yet.
            this.BindZones();
        }

        public void BindReport(ReportGroup pReport)
        {
            if (pReport == null)
                return;

            this.mReport = pReport;

            // Column names match the DataPropertyName of the grid columns, and the numeric and
            // date types let the column formats (f0, f1, f2, time pattern) apply.
            DataTable data = new DataTable();
            
            data.Columns.Add("ZoneName", typeof(string));
            data.Columns.Add("TransportName", typeof(string));
            data.Columns.Add("EnterTime", typeof(DateTime));
            data.Columns.Add("ExitTime", typeof(DateTime));
            data.Columns.Add("Mileage", typeof(float));
            data.Columns.Add("Fueled", typeof(float));
            data.Columns.Add("Sink", typeof(float));
            data.Columns.Add("StopTime", typeof(TimeSpan));
            data.Columns.Add("Odometer", typeof(float));
            data.Columns.Add("FuelEnter", typeof(float));
            data.Columns.Add("FuelEnd", typeof(float));

            // These are shown in hidden grid columns; the click and selection handlers read them
            // back to reach the source track and result.
            data.Columns.Add("ZoneTrack", typeof(object));
            data.Columns.Add("Report", typeof(object));

            // Checked zones are read once here, so a track is included only if its zone is among
            // the checked items' tags.
            List<GGZone> selectedZones = GetSelectedZones();

            foreach (ReportResult report in mReport.ReportList)
            {
                foreach (ReportResult.ZoneTrack track in report.ZoneTracks)
                {
                    if (selectedZones.Contains(track.Zone))
                    {
                        GGZone zone = track.Zone;

                        // Stop time in the zone is the sum of all halt durations recorded for this
                        // track.
                        TimeSpan noMoveInZone = new TimeSpan();
                        foreach (Halt halt in track.Halts)
                        {
                            noMoveInZone = noMoveInZone.Add(halt.TimeSpan);
                        }

                        float fueled = 0;
                        float sink = 0;

                        DataRow row = data.NewRow();

                        foreach (FuelingSink fueling in report.Fueling)
                        {
                            if (fueling.Enabled)
                            {
                                // An event counts if its start or its end falls inside the visit,
                                // bounds included. With a visit from 11:00 to 12:00, an event from
                                // 10:55 to 11:05 counts in full. An event running from 10:50 to
                                // 12:10 has neither end inside, so it is not counted.
                                if ((fueling.CellFrom.EventTime >= track.Enter.EventTime && fueling.CellFrom.EventTime <= track.Exit.EventTime) ||
                                    (fueling.CellTo.EventTime >= track.Enter.EventTime && fueling.CellTo.EventTime <= track.Exit.EventTime))
                                {
                                    if (fueling.IsSink)
                                        sink += fueling.Value;
                                    else
                                        fueled += fueling.Value;
                                }
                            }
                        }

                        row["ZoneName"] = zone.DisplayName;
                        row["TransportName"] = report.Request.TransportSingle.DisplayName;
                        row["EnterTime"] = track.Enter.DEventTime;
                        row["ExitTime"] = track.Exit.DEventTime;
                        // Distances are divided by 1000 to fit the km headers; enter 12000 and
                        // exit 15500 give 3.5.
                        row["Mileage"] = (track.Exit.Distance - track.Enter.Distance) / 1000f;
                        row["Fueled"] = fueled;
                        row["Sink"] = sink;
                        
                        row["StopTime"] = noMoveInZone;
                        // Odometer adds the distance at entry to the result's starting odometer,
                        // e.g. (100000 + 12000) / 1000 = 112.
                        row["Odometer"] = (report.OdometerStart + track.Enter.Distance) / 1000f;

                        // NaN fuel is stored as DBNull, so the grid shows the column's NullValue
                        // text instead of NaN.
                        row["FuelEnd"] = (float.IsNaN(track.Exit.FuelTotalFiltered)) ? DBNull.Value : (object)track.Exit.FuelTotalFiltered;
                        row["FuelEnter"] = (float.IsNaN(track.Enter.FuelTotalFiltered)) ? DBNull.Value : (object)track.Enter.FuelTotalFiltered;

                        row["ZoneTrack"] = track;
                        row["Report"] = report;

                        data.Rows.Add(row);
                    }
                }
            }

            // Marks all rows as unchanged before the table is bound.
            data.AcceptChanges();

            this.grdReport.DataSource = data;            
        }

        private List<GGZone> GetSelectedZones()
        {
            List<GGZone> result = new List<GGZone>();

            foreach (ListViewItem i in this.lstZones.CheckedItems)
            {
                // Tag holds the GGZone that BindZones stored on each item.
                result.Add(i.Tag as GGZone);
            }

            return result;
        }

        private void BindZones()
        {
            this.lstZones.Groups.Clear();
            this.lstZones.Items.Clear();

            foreach (GGZone zone in GGZone.GetAll())
            {
                ListViewItem i = new ListViewItem(zone.DisplayName);
                i.Checked = true;
                i.Tag = zone;

                // Items are grouped by their zone group; zones with no group share one fallback
                // header.
                i.Group = this.GetZoneGroup(zone);
                
                this.lstZones.Items.Add(i);
            }
        }
        
        private ListViewGroup GetZoneGroup(GGZone zone)
        {
            // Groups are found by header text, so zone groups with the same display name end up in
            // one list group.
            string name = (zone.Group == null) ? "Без групи" : zone.Group.DisplayName;

            foreach (ListViewGroup g in this.lstZones.Groups)
            {
                if (g.Header == name)
                    return g;
            }

            ListViewGroup result = new ListViewGroup(name);
            this.lstZones.Groups.Add(result);

            return result;
        }

        /// <summary>
        /// Each single check change rebuilds the whole table; CheckAll avoids doing this once per
        /// item.
        /// </summary>
        private void lstZones_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            this.BindReport(this.mReport);
        }
        
        
        private void SetPrintDocName()
        {
            this.docPrint.DocumentName = string.Format("Звіт з гео-об'єктів з {0} по {1}",
                                                mReport.Request.DateFrom, mReport.Request.DateTo);
        }


        /// <summary>
        /// Only prepares the document and returns it; the caller drives the printing, which raises
        /// BeginPrint and PrintPage.
        /// </summary>
        public override PrintDocument[] Print()
        {
            SetPrintDocName();

            this.mPrintedRows = 0;

            this.docPrint.DefaultPageSettings.Margins = Tools.GGSettings.Instance.DefaultPrinterMargins;
            
            return new PrintDocument[] { this.docPrint };
        }

        void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // PrintDataGrid returns how many rows it fit on this page, starting at mPrintedRows.
            // More pages are asked for until every row is printed, e.g. 120 rows at 50 per page
            // print 50, 100, 120 over three pages.
            mPrintedRows += Tools.PrinterTool.PrintDataGrid(this.docPrint.DocumentName,  this.Font, grdReport, e, mPrintedRows);
            if (mPrintedRows < grdReport.Rows.Count)
                e.HasMorePages = true;
        }

        void printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            // Resets the counter so a second run of the same document, such as print after
            // preview, starts again at the first row.
            mPrintedRows = 0;
        }
        
        public override void ExportXls()
        {
            Tools.Exporter.ExportXLS(Tools.Exporter.Head("Звіт з гео-об'єктів", this.mReport.Request), grdReport);
        }
        
        public override bool SupportFeature(string pFeature)
        {
            // Any feature name containing "xls" is reported as supported.
            return pFeature.Contains("xls");
        
        }

        public override ToolStripItem[] ToolbarItems()
        {
            ToolStripButton btnSelectAll = new ToolStripButton();
            btnSelectAll.Text = "Обрати все";
            btnSelectAll.Click += new EventHandler(selectall_Click);

            ToolStripButton btnSelectNone = new ToolStripButton();
            btnSelectNone.Text = "Прибрати виділення";
            btnSelectNone.Click += new EventHandler(selectnone_Click);

            return new ToolStripItem[] { btnSelectAll, btnSelectNone };
        }

        void selectnone_Click(object sender, EventArgs e)
        {
            CheckAll(false);
        }

        void selectall_Click(object sender, EventArgs e)
        {
            CheckAll(true);
        }

        void CheckAll(bool pVal)
        {
            // Clearing mReport makes every ItemChecked call to BindReport return at once, so the
            // table is rebuilt only once, by the final call, which also stores the report again.
            ReportGroup tmpReport = this.mReport;
            this.mReport = null;

            this.lstZones.SuspendLayout();

            foreach (ListViewItem i in this.lstZones.Items)
            {
                i.Checked = pVal;
            }

            this.lstZones.ResumeLayout();
            BindReport(tmpReport);
        }

        void grdReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Negative indices come from header clicks, which have no data row.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            // Grid rows are bound to DataRowViews of the table built in BindReport.
            DataRow row = ((DataRowView)this.grdReport.Rows[e.RowIndex].DataBoundItem).Row;

            ReportResult.ZoneTrack zoneTrack = row["ZoneTrack"] as ReportResult.ZoneTrack;
            if (zoneTrack == null)
                return;

            ReportResult report = row["Report"] as ReportResult;
            if (report == null)
                return;

            report.Visible = true;
            // The result is marked visible either way, but it is handed to ReportView only when it
            // has raw data.
            if (report.DataRaw.Count > 0)
            {
                ReportView.Instance.ShowReport(report);
            }

            zoneTrack.Zone.Visible = true;
            Forms.FMain.Instance.MapCursor.CenterOnMap();

        }

        void grdReport_SelectionChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so the first selected cell is the only one.
            if (this.grdReport.SelectedCells.Count <= 0)
                return;

            DataGridViewCell cell = this.grdReport.SelectedCells[0];
            DataRow row = ((DataRowView)this.grdReport.Rows[cell.RowIndex].DataBoundItem).Row;

            ReportResult.ZoneTrack zoneTrack = row["ZoneTrack"] as ReportResult.ZoneTrack;
            if (zoneTrack == null)
                return;

            ReportResult report = row["Report"] as ReportResult;
            if (report == null)
                return;

            // Entry-related columns move the cursor to the entry point, exit-related ones to the
            // exit point, and the zone name to the zone centre; other columns only make the zone
            // visible.
            switch (grdReport.Columns[cell.ColumnIndex].DataPropertyName)
            {
                    case "EnterTime":
                    case "Odometer":
                    case "FuelEnter":
                    Forms.FMain.Instance.MapCursor.Position = zoneTrack.Enter.Position;
                    Forms.FMain.Instance.MapCursor.CenterOnMap();
                    break;

                    case "ExitTime":
                    case "FuelEnd":
                    Forms.FMain.Instance.MapCursor.Position = zoneTrack.Exit.Position;
                    Forms.FMain.Instance.MapCursor.CenterOnMap();
                    break;

                    case "ZoneName":
                    Forms.FMain.Instance.MapCursor.Position = zoneTrack.Zone.CenterDot;
                    Forms.FMain.Instance.MapCursor.CenterOnMap();
                    break;

            }
            
            zoneTrack.Zone.Visible = true;
        }
    }
}
