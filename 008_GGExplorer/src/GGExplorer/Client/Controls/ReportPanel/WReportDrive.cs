/*
 * Shows a driving report for one vehicle as two linked grids: one row per day with a 24-hour bar
 * of trips, and a list of individual trips below it. Activate binds both grids from the
 * ReportResult the first time the panel is shown. Selecting a day filters the trip list to that
 * day. Selecting a trip or clicking its bar highlights the bar pieces and the trip row together,
 * and sets the report's Selection range to that trip. The same grids are printed page by page and
 * exported to XLS.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls.Grid;
using GGExplorer.Client.Tools;
using GGExplorer.Common;
using GGExplorer.Client.Report;
using System.Drawing.Printing;
using System.ComponentModel;

namespace GGExplorer.Client.Controls.ReportPanel
{
    internal class WReportDrive : WReportPanelBase
    {
        /// <summary>
        /// Source of all data shown: per-day results, drive cells, fueling events and the request
        /// with its vehicle and date range.
        /// </summary>
        private ReportResult mReport;

        /// <summary>
        /// Set after the first BindData so that later Activate calls do not add columns and rows a
        /// second time.
        /// </summary>
        private bool mDataBound;

        /// <summary>
        /// Every bar currently flagged Selected, so UnselectAll can clear exactly those and nothing
        /// else.
        /// </summary>
        private List<DataGridViewPeriodBarValue> mPrevSelectedPeriod = new List<DataGridViewPeriodBarValue>();
        /// <summary>
        /// Rows of grdDriveByDay already sent to the printer; reset in BeginPrint and advanced on
        /// each page.
        /// </summary>
        private int mPrintedRows;
        /// <summary>
        /// Same counter as mPrintedRows, for the trip grid and docPrintDetails.
        /// </summary>
        private int mDetailPrintedRows;
        private IContainer components;
        private DataGridView grdDriveByDay;
        private DataGridView grdDetails;
        private Splitter splitter1;
        private DataGridViewTextBoxColumn colDate;
        private DataGridViewTextBoxColumn colBar;
        private DataGridViewTextBoxColumn colDistance;
        private DataGridViewTextBoxColumn colDepletion;
        private DataGridViewTextBoxColumn colDriveTime;
        private PrintDocument docPrint;
        private PrintDocument docPrintDetails;


        /// <summary>
        /// Only stores the report; grids stay empty until Activate calls BindData.
        /// </summary>
        public WReportDrive(ReportResult pReport)
        {
            InitializeComponent();
            mReport = pReport;
        }
        private void BindData()
        {
            // Removes the designer-made columns so the columns added by AddColumn in BindDayGrid
            // are the only ones bound.
            grdDriveByDay.Columns.Clear();
            BindDayGrid();
            BindDetailGrid();
            grdDriveByDay.ClearSelection();

            // Appends the vehicle name to the designer document titles; this runs once because
            // Activate guards BindData with mDataBound.
            docPrint.DocumentName += " по авто " + mReport.Request.TransportSingle.DisplayName;
            docPrintDetails.DocumentName += " по авто " + mReport.Request.TransportSingle.DisplayName;
        }
        private void BindDetailGrid()
        {
            // Builds one row per drive cell with its start, end, duration, distance in km and fuel
            // use per 100 km.
            DataTable vTable = GetDetailTable();
            foreach (ReportDriveCell cd in mReport.DriveReport)
            {
                DataRow vRow = vTable.NewRow();
                // Date-only copies of the start and end times; the day filter in
                // grdDriveByDay_SelectionChanged matches on these two columns.
                vRow["StartDate"] = cd.Start.DEventTime.Date;
                vRow["EndDate"] = cd.End.DEventTime.Date;
                vRow["StartTime"] = cd.Start.DEventTime;
                vRow["EndTime"] = cd.End.DEventTime;
                vRow["DriveTime"] = cd.MoveTime;

                // Distance comes from the odometer difference in metres; dividing by 1000 gives
                // km, so 12500 m is stored as 12.5.
                float vDist = cd.End.Distance - cd.Start.Distance;
                vRow["Distance"] = vDist / 1000f;

                float vDeplDay = CalcDepletion(vDist, cd.Start, cd.End);
                // NaN, infinite or negative rates become DBNull, which the grid shows as the
                // column's NullValue text and the formatting handlers skip.
                if (float.IsNaN(vDeplDay) || float.IsNegativeInfinity(vDeplDay) || float.IsPositiveInfinity(vDeplDay) || vDeplDay < 0)
                {
                    vRow["Depletion"] = DBNull.Value;
                }
                else
                {
                    vRow["Depletion"] = vDeplDay;
                }
                // Keeps the drive cell itself in a hidden column so a selected row can be matched
                // to its bar by reference.
                vRow["Cell"] = cd;
                vTable.Rows.Add(vRow);
            }

            AddColumn(grdDetails, "", "StartDate", "", DataGridViewAutoSizeColumnMode.None).Visible = false;
            AddColumn(grdDetails, "", "EndDate", "", DataGridViewAutoSizeColumnMode.None).Visible = false;

            AddColumn(grdDetails, "G", "StartTime", "початок", DataGridViewAutoSizeColumnMode.Fill);
            AddColumn(grdDetails, "G", "EndTime", "Кінець", DataGridViewAutoSizeColumnMode.Fill);
            AddColumn(grdDetails, "", "DriveTime", "Час руху", DataGridViewAutoSizeColumnMode.Fill);
            AddColumn(grdDetails, "N2", "Distance", "Пробіг, км", DataGridViewAutoSizeColumnMode.Fill);
            AddColumn(grdDetails, "N2", "Depletion", "Витрата, л/100", DataGridViewAutoSizeColumnMode.Fill);
            AddColumn(grdDetails, "", "Cell", "", DataGridViewAutoSizeColumnMode.None).Visible = false;

            // grdDriveByDay_SelectionChanged replaces this filter with a date filter once a day
            // row is selected.
            vTable.DefaultView.RowFilter = "Distance < 0";
            grdDetails.DataSource = vTable;
            grdDetails.Columns["StartDate"].Visible = false;
            grdDetails.Columns["EndDate"].Visible = false;
        }

        /// <summary>
        /// Computes litres per 100 km between two tracking points. Consumed fuel is the filtered
        /// fuel level drop from start to end, plus the amount of each refuel that lies strictly
        /// inside the interval, so refilling does not hide use. For example, 50 l at the start, 60
        /// l at the end and a 20 l refuel give 20 + (50 - 60) = 10 l. Over 40000 m that is 10 / 40
        /// * 100 = 25, which is then passed through the vehicle's GetDepletionCorrect for the start
        /// date.
        /// </summary>
        private float CalcDepletion(float pDist, TrackingDataCell pFrom, TrackingDataCell pTo)
        {
            // A distance of almost zero returns 0 rather than dividing by it.
            if (pDist < 0.00001f) { return 0; }
            float vDipltionLiters = 0; float vSinksInApperture = 0;
            foreach (FuelingSink f in mReport.Fueling)
            {
                // Only events that both start after pFrom and end before pTo count; events
                // overlapping either edge are ignored.
                if (f.CellFrom.EventTime > pFrom.EventTime && f.CellTo.EventTime < pTo.EventTime)
                {
                    if (f.IsSink)
                    {
                        // Sinks are summed apart from refuels and are subtracted only when the
                        // company setting asks for it.
                        vSinksInApperture += f.Value;
                    }
                    else
                    {
                        vDipltionLiters += f.FuelTo - f.FuelFrom;
                    }
                }
            }
            vDipltionLiters += pFrom.FuelTotalFiltered - pTo.FuelTotalFiltered;

            if (pDist > 0.00001f && vDipltionLiters >= 0 && pDist > 0)
            {
                // Subtracting the sinks is floored at 0, so a large sink can make the rate 0 but
                // never negative.
                if (mReport.Request.TransportSingle.Company.ExcludeSinkFromDepletion)
                {
                    vDipltionLiters = Math.Max(vDipltionLiters - vSinksInApperture, 0);
                }
                return mReport.Request.TransportSingle.GetDepletionCorrect(vDipltionLiters / (pDist / 1000) * 100, pFrom.DEventTime);
            }
            else
            {
                // A negative fuel total gives NaN, which BindDetailGrid stores as DBNull.
                return float.NaN;
            }
        }

        /// <summary>
        /// Adds one row for each day from DateFrom to DateTo inclusive that has an entry in
        /// DayResults; days without results are left out. Each row holds a list of period bars for
        /// the custom bar column.
        /// </summary>
        private void BindDayGrid()
        {
            DataTable vTable = GetByDayTable();
            for (DateTime vDay = mReport.Request.DateFrom.Date; vDay < mReport.Request.DateTo.Date.AddDays(1); vDay = vDay.AddDays(1))
            {
                if (mReport.DayResults.ContainsKey(vDay))
                {
                    DataRow vRow = vTable.NewRow();
                    vRow["Date"] = vDay;
                    ReportResultForDay dayResult = mReport.DayResults[vDay];
                    // The per-day rate is corrected for that day; invalid or negative results
                    // become DBNull, as in the trip grid.
                    float depldayFiltered = mReport.Request.TransportSingle.GetDepletionCorrect(dayResult.DepletionPerKm, vDay);
                    if (float.IsNaN(depldayFiltered) || float.IsNegativeInfinity(depldayFiltered) || float.IsPositiveInfinity(depldayFiltered) || depldayFiltered < 0)
                    {
                        vRow["Depletion"] = DBNull.Value;
                    }
                    else
                    {
                        vRow["Depletion"] = depldayFiltered;
                    }
                    vRow["DepletionTotal"] = dayResult.Depletion;
                    vRow["Distance"] = dayResult.Distance / 1000f;
                    vRow["DriveTime"] = dayResult.RunTime;

                    List<DataGridViewPeriodBarValue> bars = new List<DataGridViewPeriodBarValue>();
                    // Only drive cells that start or end on this day get a bar here. A trip
                    // crossing midnight gets one bar on each of its two days, clipped at the day
                    // boundary.
                    foreach (ReportDriveCell cd in mReport.DriveReport)
                    {
                        if (cd.Start.DEventTime.Date != vDay && cd.End.DEventTime.Date != vDay) { continue; }
                        DateTime vBarFrom = cd.Start.DEventTime.Date == vDay ? cd.Start.DEventTime : vDay;
                        // A trip that runs past the day is cut at 23:59:59.999 of this day.
                        DateTime vBarTo = cd.End.DEventTime.Date != vDay ? vDay.AddDays(1).AddMilliseconds(-1) : cd.End.DEventTime;
                        DataGridViewPeriodBarValue vPeriodBar = new DataGridViewPeriodBarValue();
                        // Bar ends are fractions of a day: a trip from 06:00 to 18:00 gives From =
                        // 21600 / 86400 = 0.25 and To = 0.75.
                        vPeriodBar.From = (float)((vBarFrom - vDay).TotalSeconds / 86400d);
                        vPeriodBar.To = (float)((vBarTo - vDay).TotalSeconds / 86400d);
                        vPeriodBar.Tag = cd;
                        bars.Add(vPeriodBar);
                    }
                    vRow["Bar"] = bars;

                    vTable.Rows.Add(vRow);
                }
            }

            AddColumn(grdDriveByDay, "d", "Date", "Дата", DataGridViewAutoSizeColumnMode.AllCells);
            // The bar column must be the second one added; grdDriveByDay_CellPainting draws the
            // hour ruler in the header of column index 1. DivideCellsCount of 24 matches the hour
            // ticks.
            AddColumn(grdDriveByDay, "G", "Bar", "Графік", DataGridViewAutoSizeColumnMode.Fill, new DataGridViewPeriodBarColumn() { DivideCellsCount = 24 });
            AddColumn(grdDriveByDay, "N2", "Depletion", "Витрата, л/100", DataGridViewAutoSizeColumnMode.AllCells);
            AddColumn(grdDriveByDay, "N2", "DepletionTotal", "Витрата, л", DataGridViewAutoSizeColumnMode.AllCells);
            AddColumn(grdDriveByDay, "N2", "Distance", "Пробіг, км", DataGridViewAutoSizeColumnMode.AllCells);
            AddColumn(grdDriveByDay, "", "DriveTime", "Час руху", DataGridViewAutoSizeColumnMode.AllCells);

            grdDriveByDay.DataSource = vTable;
        }

        private DataGridViewColumn AddColumn(DataGridView pGrid, string pFormat, string pDataName, string pTitle, DataGridViewAutoSizeColumnMode pAutoSize)
        {
            return AddColumn(pGrid, pFormat, pDataName, pTitle, pAutoSize, new DataGridViewTextBoxColumn());
        }
        /// <summary>
        /// The column name and data property are the same DataTable column name, so cells can be
        /// looked up by that name. DBNull cells show the NullValue text.
        /// </summary>
        private DataGridViewColumn AddColumn(DataGridView pGrid, string pFormat, string pDataName, string pTitle, DataGridViewAutoSizeColumnMode pAutoSize, DataGridViewColumn pColumn)
        {
            pColumn.Name = pDataName;
            pColumn.DataPropertyName = pDataName;
            pColumn.DefaultCellStyle.Format = pFormat;
            pColumn.DefaultCellStyle.NullValue = "Невідомо";
            pColumn.HeaderText = pTitle;
            pColumn.AutoSizeMode = pAutoSize;
            pGrid.Columns.Add(pColumn);
            return pColumn;
        }
        private DataTable GetByDayTable()
        {
            DataTable vTable = new DataTable()
            {
                Columns ={
                    {"Date", typeof (DateTime)},
                    {"Bar", typeof (object)},
                    {"Depletion", typeof (float)},
                    {"DepletionTotal", typeof (float)},
                    {"Distance", typeof (float)},
                    {"DriveTime", typeof (TimeSpan)}
                }
            };
            return vTable;
        }
        private DataTable GetDetailTable()
        {
            DataTable vTable = new DataTable()
            {
                Columns ={
                    {"StartDate", typeof (DateTime)},
                    {"EndDate", typeof (DateTime)},
                    {"StartTime", typeof (DateTime)},
                    {"EndTime", typeof (DateTime)},
                    {"DriveTime", typeof (TimeSpan)},
                    {"Distance", typeof (float)},
                    {"Depletion", typeof (float)},
	                {"Cell", typeof (object)}
                }
            };
            return vTable;
        }
        /// <summary>
        /// Reports support only for feature names that contain "xls", which matches ExportXls.
        /// </summary>
        public override bool SupportFeature(string pFeature)
        {
            return pFeature.Contains("xls");
        }

        /// <summary>
        /// Filters the trip list to trips that start or end on the selected day, then clears the
        /// trip selection and every highlighted bar. The DataSource check skips calls made while
        /// binding, before the trip grid has a table.
        /// </summary>
        private void grdDriveByDay_SelectionChanged(object sender, EventArgs e)
        {
            if (grdDriveByDay.SelectedRows.Count > 0 && grdDetails.DataSource != null)
            {
                string vDate = grdDriveByDay.SelectedRows[0].Cells["Date"].Value.ToString();
                ((DataTable)grdDetails.DataSource).DefaultView.RowFilter =
                    "StartDate='" + vDate + "' or EndDate='" + vDate + "'";
                grdDetails.ClearSelection();
                UnselectAll();
            }
        }

        /// <summary>
        /// Copies the selected trip into the report Selection (range and cursor at the trip start),
        /// then highlights the bar in the selected day row that carries the same drive cell. It
        /// stops after the first match, and does nothing if either grid has no selection or the
        /// report has no Selection.
        /// </summary>
        private void grdDetails_SelectionChanged(object sender, EventArgs e)
        {
            if (grdDetails.SelectedRows.Count > 0 && grdDriveByDay.SelectedRows.Count > 0)
            {
                ReportDriveCell cell = grdDetails.SelectedRows[0].Cells["Cell"].Value as ReportDriveCell;
                if (mReport.Selection == null || cell == null) { return; }
                mReport.Selection.From = cell.Start;
                mReport.Selection.To = cell.End;
                mReport.Selection.Cursor = cell.Start;
                List<DataGridViewPeriodBarValue> vPerods = grdDriveByDay.SelectedRows[0].Cells["Bar"].Value as List<DataGridViewPeriodBarValue>;
                foreach (DataGridViewPeriodBarValue period in vPerods)
                {
                    if (period.Tag == cell)
                    {
                        SelectPeriodValue(period);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Highlights one bar, and for a trip crossing midnight also its piece on the neighbouring
        /// day. A trip that started on an earlier day marks the last bar of that day's row; one
        /// that ends on a later day marks the first bar of that row. Every marked bar is recorded
        /// for UnselectAll. Afterwards the trip rows holding the same drive cell are selected and
        /// scrolled into view.
        /// </summary>
        private void SelectPeriodValue(DataGridViewPeriodBarValue pVal)
        {
            // Clears the previous highlight first so only one trip stays marked.
            UnselectAll();
            pVal.Selected = true;
            mPrevSelectedPeriod.Add(pVal);
            if (grdDriveByDay.SelectedRows.Count > 0)
            {
                ReportDriveCell cell = (ReportDriveCell)pVal.Tag;
                DateTime vSelectedDate = (DateTime)grdDriveByDay.SelectedRows[0].Cells["Date"].Value;
                if (cell.Start.DEventTime.Date < vSelectedDate.Date)
                {
                    DataRow[] vPDayRow = ((DataTable)grdDriveByDay.DataSource).Select("Date='" + cell.Start.DEventTime.Date + "'");
                    if (vPDayRow.Length > 0)
                    {
                        List<DataGridViewPeriodBarValue> vPerids = (List<DataGridViewPeriodBarValue>)vPDayRow[0]["Bar"];
                        if (vPerids.Count > 0)
                        {
                            mPrevSelectedPeriod.Add(vPerids[vPerids.Count - 1]);
                            vPerids[vPerids.Count - 1].Selected = true;
                        }
                    }
                }
                else if (cell.End.DEventTime.Date > vSelectedDate.Date)
                {
                    DataRow[] vPDayRow = ((DataTable)grdDriveByDay.DataSource).Select("Date='" + cell.End.DEventTime.Date + "'");
                    if (vPDayRow.Length > 0)
                    {
                        List<DataGridViewPeriodBarValue> vPerids = (List<DataGridViewPeriodBarValue>)vPDayRow[0]["Bar"];
                        if (vPerids.Count > 0)
                        {
                            mPrevSelectedPeriod.Add(vPerids[0]);
                            vPerids[0].Selected = true;
                        }
                    }
                }
            }
            // Repaints so the changed Selected flags on the bars show up at once.
            grdDriveByDay.Refresh();
            foreach (DataGridViewRow vRow in grdDetails.Rows)
            {
                if (vRow.Cells["Cell"].Value == pVal.Tag)
                {
                    vRow.Selected = true;
                    if (!vRow.Displayed)
                    {
                        grdDetails.FirstDisplayedScrollingRowIndex = vRow.Index;
                    }
                }
            }
        }

        /// <summary>
        /// Clearing only the tracked bars avoids walking every row; the list is emptied so the next
        /// selection starts fresh.
        /// </summary>
        private void UnselectAll()
        {
            foreach (DataGridViewPeriodBarValue value in mPrevSelectedPeriod)
            {
                value.Selected = false;
            }
            mPrevSelectedPeriod.Clear();
            Refresh();
        }

        /// <summary>
        /// Binds data lazily on the first activation, then gives the trip grid half of the panel
        /// height when a height is known.
        /// </summary>
        public override void Activate()
        {
            if (!mDataBound)
            {
                BindData();
                mDataBound = true;
            }
            base.Activate();
            if (Height > 0)
            {
                grdDetails.Height = Height / 2;
            }
        }

        public override void Deactivate()
        {
            base.Deactivate();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Stores the trip grid height as a fraction of the panel in the user's GUI settings, but
        /// only while it is below the full height, and schedules the settings to be saved.
        /// </summary>
        private void SaveHeight()
        {
            if (grdDetails.Height > 0)
            {
                float vPercHeight = (float)grdDetails.Height / (float)Height;
                if (vPercHeight < 1)
                {
                    GGUser.Current.GuiSettings.DriveReportDetailsHeightPerc = vPercHeight;
                    GGUser.Current.ScheduleUpdate();
                }
            }
        }

        /// <summary>
        /// On the bar column, turns the mouse position into a fraction of the cell width and
        /// selects the first bar that contains it. With a cell at X = 100 and width 400, a click at
        /// X = 300 gives 0.5, that is noon. If no bar was hit, or another column was clicked, the
        /// whole day, from 00:00 to 23:59:59.999, becomes the current report's Selection. The
        /// header row (index -1) is ignored.
        /// </summary>
        private void grdDriveByDay_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            bool vPerioodClicked = false;
            if (grdDriveByDay.Columns[e.ColumnIndex].Name == "Bar" && e.RowIndex >= 0 && e.RowIndex < grdDriveByDay.Rows.Count)
            {
                // The position is read from the cursor when the event is handled, because the
                // click event gives no coordinates.
                Point vClickPoint = grdDriveByDay.PointToClient(Cursor.Position);
                Rectangle cellRect = grdDriveByDay.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                float vClickPos = ((float)vClickPoint.X - cellRect.X) / (float)cellRect.Width;
                foreach (DataGridViewPeriodBarValue v in (List<DataGridViewPeriodBarValue>)grdDriveByDay.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
                {
                    if (v.IsInside(vClickPos))
                    {
                        SelectPeriodValue(v);
                        vPerioodClicked = true;
                        break;
                    }
                }
            }
            if (!vPerioodClicked && e.RowIndex >= 0 && e.RowIndex < grdDriveByDay.Rows.Count)
            {
                grdDetails.ClearSelection();
                UnselectAll();
                DateTime d = ((DateTime)grdDriveByDay.Rows[e.RowIndex].Cells["Date"].Value);
                ReportView.Instance.CurrentReport.Selection.From = mReport.GetCellByDateTime(d.Date);
                ReportView.Instance.CurrentReport.Selection.To =
                    mReport.GetCellByDateTime(d.Date.AddDays(1).AddMilliseconds(-1));
                ReportView.Instance.CurrentReport.Selection.Cursor = ReportView.Instance.CurrentReport.Selection.From;
            }
        }

        /// <summary>
        /// Replaces the header of the bar column with an hour ruler. There are 23 ticks at each
        /// hour boundary, spaced by width / 24, so a 480 px header gives a tick every 20 px. Each
        /// hour label is centred on its tick and drawn only if it fits left of the tick and starts
        /// past the end of the previous label, so narrow headers skip labels instead of
        /// overlapping. Handled stops the default header text from being drawn.
        /// </summary>
        private void grdDriveByDay_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == 1 && e.RowIndex == -1)
            {
                e.PaintBackground(e.ClipBounds, false);
                Rectangle vCellRect = grdDriveByDay.GetCellDisplayRectangle(1, -1, false);
                float vGrace = vCellRect.Width / 24f;
                float vPos = vGrace;
                float vLastTextX = vGrace;
                Pen vHorizPen = new Pen(Color.AliceBlue);
                Brush vHourBrush = new SolidBrush(grdDriveByDay.ForeColor);
                for (int h = 0; h < 23; h++)
                {
                    e.Graphics.DrawLine(vHorizPen, vCellRect.X + vPos, vCellRect.Bottom - 4, vCellRect.X + vPos, vCellRect.Bottom);
                    string vHourStrVal = (h + 1).ToString("D2");
                    SizeF vHourStrSize = e.Graphics.MeasureString(vHourStrVal, grdDriveByDay.Font);
                    float vHourStrX = vCellRect.X + vPos - vHourStrSize.Width / 2;
                    if (vPos > vHourStrSize.Width && vHourStrX > vLastTextX)
                    {
                        e.Graphics.DrawString(vHourStrVal, grdDriveByDay.Font, vHourBrush, vHourStrX, vCellRect.Bottom - 4 - vHourStrSize.Height);
                        vLastTextX = vHourStrX + vHourStrSize.Width;
                    }
                    vPos += vGrace;
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns both documents so the day table and the trip table print one after the other;
        /// only the day document gets the default margins here.
        /// </summary>
        public override PrintDocument[] Print()
        {
            docPrint.DefaultPageSettings.Margins = GGSettings.Instance.DefaultPrinterMargins;
            return new PrintDocument[] { docPrint, docPrintDetails };
        }

        /// <summary>
        /// Resets the row counter so a second print of the same document starts from the first row.
        /// </summary>
        private void docPrint_BeginPrint(object sender, PrintEventArgs e)
        {
            mPrintedRows = 0;
        }

        private void docPrint_PrintPage(object sender, PrintPageEventArgs e)
        {
            // PrinterTool.PrintDataGrid returns how many rows fit on this page starting from the
            // given offset; the sum tells whether another page is needed.
            mPrintedRows += PrinterTool.PrintDataGrid(docPrint.DocumentName, this.Font, grdDriveByDay, e, mPrintedRows);
            if (mPrintedRows < grdDriveByDay.Rows.Count)
            {
                e.HasMorePages = true;
            }
        }

        /// <summary>
        /// Exports both grids, each under its own heading built from the report request.
        /// </summary>
        public override void ExportXls()
        {
            Exporter.ExportXLS(Exporter.Head("Звіт з руху", mReport.Request), grdDriveByDay);
            Exporter.ExportXLS(Exporter.Head("Деталізація звіту щодо руху", mReport.Request), grdDetails);
        }

        private void docPrintDetails_BeginPrint(object sender, PrintEventArgs e)
        {
            mDetailPrintedRows = 0;
        }

        /// <summary>
        /// Pages through the trip grid the same way docPrint_PrintPage pages through the day grid.
        /// </summary>
        private void docPrintDetails_PrintPage(object sender, PrintPageEventArgs e)
        {
            mDetailPrintedRows += PrinterTool.PrintDataGrid(docPrintDetails.DocumentName, this.Font, grdDetails, e, mDetailPrintedRows);
            if (mDetailPrintedRows < grdDetails.Rows.Count)
            {
                e.HasMorePages = true;
            }
        }

        /// <summary>
        /// Shows a day's rate in red when it differs from the vehicle's norm for the report start
        /// date by more than the allowed deviation. For example, with a norm of 10 and a deviation
        /// of 2, a value of 12.5 is red and 11.5 is not. DBNull cells are skipped before the float
        /// cast.
        /// </summary>
        private void grdDriveByDay_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (grdDriveByDay.Columns[e.ColumnIndex].DataPropertyName == "Depletion")
            {
                DataGridViewRow vRow = grdDriveByDay.Rows[e.RowIndex];
                if (DBNull.Value.Equals(vRow.Cells[e.ColumnIndex].Value))
                {
                    return;
                }
                if (Math.Abs((float)vRow.Cells[e.ColumnIndex].Value - mReport.Request.TransportSingle.GetDepletionForDate(mReport.Request.DateFrom)) > mReport.Request.TransportSingle.DepletionDeviation)
                {
                    e.CellStyle.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Same red highlighting as the day grid, using the same norm and deviation, with extra
        /// guards on the row index and cell.
        /// </summary>
        private void grdDetails_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (grdDetails.Columns[e.ColumnIndex].DataPropertyName == "Depletion" && e.RowIndex >= 0 && e.RowIndex < grdDetails.Rows.Count)
            {
                DataGridViewRow vRow = grdDetails.Rows[e.RowIndex];
                if (vRow != null)
                {
                    if (vRow.Cells[e.ColumnIndex] != null && DBNull.Value.Equals(vRow.Cells[e.ColumnIndex].Value))
                    {
                        return;
                    }
                    if (Math.Abs((float)vRow.Cells[e.ColumnIndex].Value - mReport.Request.TransportSingle.GetDepletionForDate(mReport.Request.DateFrom)) > mReport.Request.TransportSingle.DepletionDeviation)
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the day grid fills the panel and the trip grid is docked to the bottom
        /// below a splitter. The columns built here are replaced in BindData, and the print
        /// documents get their titles and page handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdDriveByDay = new System.Windows.Forms.DataGridView();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDistance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDepletion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDriveTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grdDetails = new System.Windows.Forms.DataGridView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.docPrint = new System.Drawing.Printing.PrintDocument();
            this.docPrintDetails = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.grdDriveByDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // grdDriveByDay
            // 
            this.grdDriveByDay.AllowUserToAddRows = false;
            this.grdDriveByDay.AllowUserToDeleteRows = false;
            this.grdDriveByDay.AllowUserToResizeColumns = false;
            this.grdDriveByDay.AllowUserToResizeRows = false;
            this.grdDriveByDay.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdDriveByDay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDriveByDay.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDate,
            this.colBar,
            this.colDistance,
            this.colDepletion,
            this.colDriveTime});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdDriveByDay.DefaultCellStyle = dataGridViewCellStyle1;
            this.grdDriveByDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDriveByDay.GridColor = System.Drawing.SystemColors.Control;
            this.grdDriveByDay.Location = new System.Drawing.Point(0, 0);
            this.grdDriveByDay.MultiSelect = false;
            this.grdDriveByDay.Name = "grdDriveByDay";
            this.grdDriveByDay.ReadOnly = true;
            this.grdDriveByDay.RowHeadersVisible = false;
            this.grdDriveByDay.RowTemplate.Height = 32;
            this.grdDriveByDay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDriveByDay.Size = new System.Drawing.Size(624, 287);
            this.grdDriveByDay.TabIndex = 0;
            this.grdDriveByDay.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdDriveByDay_CellFormatting);
            this.grdDriveByDay.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grdDriveByDay_CellPainting);
            this.grdDriveByDay.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDriveByDay_CellClick);
            this.grdDriveByDay.SelectionChanged += new System.EventHandler(this.grdDriveByDay_SelectionChanged);
            // 
            // colDate
            // 
            this.colDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDate.DataPropertyName = "Date";
            this.colDate.HeaderText = "Дата";
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            this.colDate.Width = 58;
            // 
            // colBar
            // 
            this.colBar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBar.DataPropertyName = "Bar";
            this.colBar.HeaderText = "Графік";
            this.colBar.Name = "colBar";
            this.colBar.ReadOnly = true;
            // 
            // colDistance
            // 
            this.colDistance.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDistance.DataPropertyName = "Distance";
            this.colDistance.HeaderText = "Пробіг";
            this.colDistance.Name = "colDistance";
            this.colDistance.ReadOnly = true;
            this.colDistance.Width = 69;
            // 
            // colDepletion
            // 
            this.colDepletion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDepletion.DataPropertyName = "Depletion";
            this.colDepletion.HeaderText = "Витрата";
            this.colDepletion.Name = "colDepletion";
            this.colDepletion.ReadOnly = true;
            this.colDepletion.Width = 68;
            // 
            // colDriveTime
            // 
            this.colDriveTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDriveTime.DataPropertyName = "DriveTime";
            this.colDriveTime.HeaderText = "Час руху";
            this.colDriveTime.Name = "colDriveTime";
            this.colDriveTime.ReadOnly = true;
            this.colDriveTime.Width = 94;
            // 
            // grdDetails
            // 
            this.grdDetails.AllowUserToAddRows = false;
            this.grdDetails.AllowUserToDeleteRows = false;
            this.grdDetails.AllowUserToResizeColumns = false;
            this.grdDetails.AllowUserToResizeRows = false;
            this.grdDetails.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdDetails.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdDetails.GridColor = System.Drawing.SystemColors.Control;
            this.grdDetails.Location = new System.Drawing.Point(0, 290);
            this.grdDetails.MultiSelect = false;
            this.grdDetails.Name = "grdDetails";
            this.grdDetails.ReadOnly = true;
            this.grdDetails.RowHeadersVisible = false;
            this.grdDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDetails.Size = new System.Drawing.Size(624, 150);
            this.grdDetails.TabIndex = 1;
            this.grdDetails.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdDetails_CellFormatting);
            this.grdDetails.SelectionChanged += new System.EventHandler(this.grdDetails_SelectionChanged);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 287);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(624, 3);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // docPrint
            // 
            this.docPrint.DocumentName = "Звіт з руху";
            this.docPrint.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.docPrint_PrintPage);
            this.docPrint.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.docPrint_BeginPrint);
            // 
            // docPrintDetails
            // 
            this.docPrintDetails.DocumentName = "Звіт з руху за день";
            this.docPrintDetails.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.docPrintDetails_PrintPage);
            this.docPrintDetails.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.docPrintDetails_BeginPrint);
            // 
            // WReportDrive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdDriveByDay);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.grdDetails);
            this.Name = "WReportDrive";
            this.Size = new System.Drawing.Size(624, 440);
            ((System.ComponentModel.ISupportInitialize)(this.grdDriveByDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetails)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
