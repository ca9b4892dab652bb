/*
 * Shows a group trip report as a grid with one row per trip and a final totals row, and links the
 * grid to the map, a detail view, printing and spreadsheet export. BindReport fills the
 * designer-built DataTable from a ReportGroup, applies the user's saved column layout and builds a
 * header menu for showing and hiding columns. Cell events then format values, toggle which tracks
 * are visible on the map, centre the map on a clicked trip and open a trip's detailed report. The
 * column lookups by name ("Report", "ShowTrack", "DistanceNoIgnintion") depend on the constructor
 * renaming every grid column after its data column, so the constructor must run before any of
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Report;
using GGExplorer.Client.Tools;
using GGExplorer.Common;
using gartenix.Core;

namespace GGExplorer.Client.Controls.ReportPanel
{
    internal class WReportGroupTrip : WReportPanelBase
    {
        /// <summary>
        /// Report last passed to BindReport. Print, export and the "select all tracks" path read
        /// it, so those need BindReport to have run first. Close sets it back to null.
        /// </summary>
        private ReportGroup mReport = null;

        /// <summary>
        /// The grid is made writable as a whole, and then every column except ShowTrack is locked,
        /// so only the track checkbox can be edited. Each grid column's DataPropertyName must match
        /// a DataTable column; a missing one gives a null dc and throws. ShowTrack is hidden here
        /// and shown again in BindReport.
        /// </summary>
        public WReportGroupTrip()
        {
            InitializeComponent();
            grdGroupTripReport.ReadOnly = false;
            foreach (DataGridViewColumn col in grdGroupTripReport.Columns)
            {
                DataColumn dc = dtReport.Columns[col.DataPropertyName];
                col.HeaderText = dc.Caption;
                // Grid columns take the data column name, so Columns["ShowTrack"] and
                // Cells["Report"] work elsewhere. Two grid columns bind to Report, so both end up
                // named "Report".
                col.Name = dc.ColumnName;
                col.Visible = col.ReadOnly = (dc.ColumnName != "ShowTrack");
                if (dc.DataType == typeof(float))
                {
                    col.DefaultCellStyle.Format = "f2";
                }
                col.Tag = (dc.ColumnName != "ShowTrack") ? null : "hidden";
            }
            grdGroupTripReport.Columns["Report"].Visible = false;
        }

        /// <summary>
        /// Adds one row per trip plus a totals row to dtReport, which the grid shows through
        /// dsReport. It does not clear existing rows, so calling it twice without Close appends to
        /// them. Distances come in metres and are divided by 1000 for km.
        /// </summary>
        public void BindReport(ReportGroup pReport)
        {
            mReport = pReport;
            float fueled = 0, sinked = 0, depletion = 0, dist = 0, fuelStart = 0, fuelEnd = 0;
            double depletionRate = 0, consRateDiff = 0, consRateDiffPercent = 0, economySummary = 0;
            int excessCount = 0;
            foreach (ReportResult trip in pReport.ReportList)
            {
                DataRow dr = dtReport.NewRow();
                dr[dcAvgDepletionPerHour] = trip.FuelDepletionPerHour;
                dr[dcAvgDepletionPerKm] = trip.FuelDepletionPerKm;
                dr[dcAvgSpeed] = trip.SpeedAvg;
                dr[dcDepletion] = trip.FuelDepletion;
                dr[dcDistance] = trip.Distance / 1000;
                dr[dcDistanceNoIgnintion] = trip.DistanceNoIgnintion / 1000;
                dr[dcDriveTime] = trip.RunTime;
                dr[dcFueled] = trip.Fueled;
                dr[dcMaxSpeed] = trip.SpeedMax;
                // Shown as text, "start - end" in whole km.
                dr[dcOdometer] = (trip.OdometerStart / 1000).ToString("f0") + " - " + (trip.OdometerEnd / 1000).ToString("f0");
                dr[dcSinked] = trip.Sinked;
                dr[dcSpeedExcess] = trip.SpeedExcess.Count;
                dr[dcStayTime] = trip.TotalHaltTime;
                dr[dcTransport] = trip.Request.TransportSingle.DisplayName;
                dr[dcReport] = trip;
                dr[dcFuelAtStart] = trip.FuelAtStart;
                dr[dcFuelAtEnd] = trip.FuelAtEnd;
                dr[dcShowTrack] = false;
                // Norm in l/100 km, taken from the transport's depletion setting for the request's
                // start date.
                double consumptionRate = trip.Request.TransportSingle.GetDepletionForDate(trip.Request.DateFrom);
                dr[dcConsumptionRate] = consumptionRate;
                double consDiff = trip.FuelDepletionPerKm - consumptionRate;
                dr[dcConsumptionDiffVal] = consDiff;
                // A zero norm gives 0% rather than a division by zero. Example: actual 12, norm 10
                // gives a diff of 2 and a percentage of 100 × 2 / 10 = 20.
                double consDiffPerc = (consumptionRate == 0 ? 0 : (100.0 * (consDiff / consumptionRate)));
                dr[dcConsumptionDiffPercent] = consDiffPerc;
                // Litres used minus litres allowed by the norm over the same km. Example: 150000 m
                // is 150 km, and 150 × 0.12 − 150 × 0.10 = 3, so a positive value is overuse and
                // is later coloured red.
                double economy = ((trip.Distance / 1000f) * (trip.FuelDepletionPerKm / 100.0) - (trip.Distance / 1000f) * (consumptionRate / 100.0));
                dr[dcEconomy] = economy;
                // Only the first sensor's engine hours go into the column. The row keeps its
                // default when the dictionary is empty.
                foreach (KeyValuePair<SensorConfigAdc, float> pair in trip.Motohours)
                {
                    dr[dcMotohours] = pair.Value;
                    break;
                }

                // NaN values are skipped so that one trip without data does not make the sum NaN.
                if (!double.IsNaN(consumptionRate)) depletionRate += consumptionRate;
                if (!double.IsNaN(consDiff)) consRateDiff += consDiff;
                if (!double.IsNaN(consDiffPerc)) consRateDiffPercent += consDiffPerc;
                if (!double.IsNaN(economy)) economySummary += economy;

                depletion += trip.FuelDepletion;
                dist += trip.Distance;
                fueled += trip.Fueled;
                sinked += trip.Sinked;
                fuelStart += trip.FuelAtStart;
                fuelEnd += trip.FuelAtEnd;
                excessCount += trip.SpeedExcess.Count;
                dtReport.Rows.Add(dr);
            }
            // The totals row has no Report object, so its Report cell stays DBNull. The handlers
            // use that to tell it apart from trip rows, and averages and the norm columns are left
            // empty.
            DataRow sum = dtReport.NewRow();
            sum[dcDepletion] = depletion;
            sum[dcSinked] = sinked;
            sum[dcFueled] = fueled;
            sum[dcDistance] = dist / 1000;
            sum[dcSpeedExcess] = excessCount;
            sum[dcFuelAtEnd] = fuelEnd;
            sum[dcFuelAtStart] = fuelStart;
            sum[dcTransport] = "Сумарно:";
            sum[dcEconomy] = economySummary;
            dtReport.Rows.Add(sum);

            // The saved layout is applied first and then overridden for the Report, ShowTrack and
            // DistanceNoIgnintion columns, so saved settings cannot hide the checkbox or show the
            // internal column.
            GGUser.Current.GuiSettings.LoadDataGridView(grdGroupTripReport);
            Report.Visible = false;
            showTrackCheckBoxColumn.Visible = true;
            grdGroupTripReport.Columns.Remove("Report");
            grdGroupTripReport.Columns["DistanceNoIgnintion"].Visible = false;
            // The distance-with-ignition-off column is shown only if at least one transport in the
            // request has that option on its ignition sensor.
            foreach (var trn in mReport.Request.TransportList)
            {
                if (trn.IgnintionSensor != null && trn.IgnintionSensor.ShowDistanceNoIgnintion)
                {
                    grdGroupTripReport.Columns["DistanceNoIgnintion"].Visible = true;
                    break;
                }
            }
            // The menu is rebuilt on each bind. Each item's Tag holds its column name, and its
            // initial state comes from the saved per-column choice, defaulting to visible.
            mnuFields.Items.Clear();
            foreach (DataGridViewColumn col in grdGroupTripReport.Columns)
            {
                if (col.Name != "DistanceNoIgnintion" && col.Name != "Report" && col.Name != "ShowTrack")
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(col.HeaderText);
                    item.Checked = col.Visible = GGUser.Current.GuiSettings.GroupReportGridColumns.ContainsKey(col.Name) ? GGUser.Current.GuiSettings.GroupReportGridColumns[col.Name] : true;
                    item.CheckOnClick = true;
                    item.Tag = col.Name;
                    item.CheckedChanged += itmField_CheckedChanged;
                    mnuFields.Items.Add(item);
                }
            }

        }

        /// <summary>
        /// Saves the menu item's checked state under its column name and applies it to the grid at
        /// once.
        /// </summary>
        private void itmField_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            GGUser.Current.GuiSettings.GroupReportGridColumns[item.Tag.ToString()] = item.Checked;
            grdGroupTripReport.Columns[item.Tag.ToString()].Visible = item.Checked;
        }

        /// <summary>
        /// Runs for every painted cell. DBNull cells, such as the totals row's empty columns, are
        /// skipped before any cast.
        /// </summary>
        private void grdReport_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == DBNull.Value) return;
            // Only when shown: Mono's grid repaints on every set, which would format again.
            if (grdGroupTripReport.Columns["Report"].Visible)
                grdGroupTripReport.Columns["Report"].Visible = false;
            string colName = grdGroupTripReport.Columns[e.ColumnIndex].DataPropertyName;
            if (colName == "ConsumptionDiffPercent" || colName == "ConsumptionDiffVal" || colName == "Economy")
            {
                double val = CConvert.GetDouble(e.Value);
                // Values at or below 0.01 count as on or under the norm and are shown green. The
                // colour is also stored in the cell's Tag.
                e.CellStyle.ForeColor = (val <= 0.01) ? Color.Green : Color.Red;
                grdGroupTripReport.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag = e.CellStyle.ForeColor;
            }
            // Looks up the bound data column to choose a format by its type.
            foreach (DataColumn dc in dtReport.Columns)
            {
                if (dc.ColumnName == colName)
                {
                    if (dc.DataType == typeof(TimeSpan))
                    {
                        if (dc == dcStayTime)
                        {
                            // Stay time is shown as a share of the request period, so it needs the
                            // row's ReportResult.
                            ReportResult rep = (ReportResult)grdGroupTripReport.Rows[e.RowIndex].Cells["Report"].Value;
                            e.Value = Format.GetTimeSpanPercent(rep.TotalHaltTime, rep.Request.DateTo - rep.Request.DateFrom);
                        }
                        else
                        {
                            e.Value = Format.GetTimeSpan((TimeSpan)e.Value);
                        }
                    }
                    else if (dc.DataType == typeof(float))
                    {
                        // NaN readings are replaced by a placeholder text instead of being shown
                        // as a number.
                        if (float.IsNaN((float)e.Value)) e.Value = "н/д";
                    }
                    else if (dc.DataType == typeof(double))
                    {
                        if (double.IsNaN((double)e.Value)) e.Value = "н/д";
                    }
                    break;
                }
            }
        }

        private void grdReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index 0 is the checkbox column, so a double-click on it does not open the detail
            // view.
            if (e.RowIndex >= 0 && e.RowIndex < grdGroupTripReport.Rows.Count && e.ColumnIndex > 0)
            {
                object obj = grdGroupTripReport.Rows[e.RowIndex].Cells["Report"].Value;
                // The totals row holds DBNull here and is ignored.
                if (obj == null || obj == DBNull.Value) return;
                ReportResult result = (ReportResult)obj;
                // Only trips with raw data points open in the detail view.
                if (result.DataRaw.Count > 0)
                {
                    ReportView.Instance.ShowReport(result);
                }
            }
        }

        /// <summary>
        /// Saves the column layout and empties the table so the panel can be bound again.
        /// </summary>
        public void Close()
        {
            GGUser.Current.GuiSettings.SaveDataGridView(grdGroupTripReport);
            mReport = null;
            dtReport.Clear();
        }

        private void SetPrintDocName()
        {
            docPrint.DefaultPageSettings.Landscape = true;
            // Both dates are formatted with the default DateTime format.
            docPrint.DocumentName = string.Format("Груповий звіт з {0} по {1}", mReport.Request.DateFrom, mReport.Request.DateTo);
        }

        /// <summary>
        /// Number of grid rows already printed. It carries over across PrintPage calls and is reset
        /// when a print job starts.
        /// </summary>
        int mPrintedRows = 0;
        /// <summary>
        /// Returns the single document that prints this grid. Printing then runs through the
        /// BeginPrint and PrintPage handlers.
        /// </summary>
        public override PrintDocument[] Print()
        {
            SetPrintDocName();
            mPrintedRows = 0;
            docPrint.DefaultPageSettings.Margins = GGSettings.Instance.DefaultPrinterMargins;
            return new PrintDocument[] { docPrint };
        }

        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // PrinterTool returns how many rows fit on this page, starting at mPrintedRows. Pages
            // are requested until every grid row, the totals row included, has been printed.
            mPrintedRows += PrinterTool.PrintDataGrid(docPrint.DocumentName, Font, grdGroupTripReport, e, mPrintedRows);
            if (mPrintedRows < grdGroupTripReport.Rows.Count)
            {
                e.HasMorePages = true;
            }
        }

        private void printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            // Resets at the start of each job, so a preview followed by a real print starts again
            // from the first row.
            mPrintedRows = 0;
        }

        public override void ExportXls()
        {
            Exporter.ExportXLS(Exporter.Head("Груповий звіт", mReport.Request), grdGroupTripReport);
        }

        public override bool SupportFeature(string pFeature)
        {
            // Substring match, so any feature name containing "xls" is reported as supported.
            return pFeature.Contains("xls");
        }

        private void grdReport_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Commits the checkbox edit at once, so CellValueChanged fires on click rather than
            // when the cell loses focus.
            grdGroupTripReport.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Column 0 is the ShowTrack checkbox. A trip row toggles its own track on the map. The
        /// totals row, which has no ReportResult, sets every trip and every other checkbox to its
        /// own state.
        /// </summary>
        private void grdReport_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                ReportResult result = grdGroupTripReport.Rows[e.RowIndex].Cells["Report"].Value as ReportResult;
                if (result != null)
                {
                    result.Visible = true.Equals(grdGroupTripReport.Rows[e.RowIndex].Cells["ShowTrack"].Value);
                    FMain.Instance.CurrentMap.Refresh();
                    return;
                }
                bool showTrack = true.Equals(grdGroupTripReport.Rows[e.RowIndex].Cells["ShowTrack"].Value);
                foreach (ReportResult rslt in mReport.ReportList)
                {
                    rslt.Visible = showTrack;
                }
                foreach (DataGridViewRow row in grdGroupTripReport.Rows)
                {
                    if (row.Index != e.RowIndex)
                    {
                        // Each of these assignments raises this handler again for that row, which
                        // then sets that row's trip visibility to the same value.
                        row.Cells["ShowTrack"].Value = showTrack;
                    }
                }
                FMain.Instance.CurrentMap.Refresh();
            }
        }

        private void mnuFields_Opening(object sender, CancelEventArgs e)
        {
            // The menu opens only when the cursor is over the column header band.
            e.Cancel = grdGroupTripReport.PointToClient(Cursor.Position).Y > grdGroupTripReport.ColumnHeadersHeight;
        }

        private void grdGroupTripReport_SelectionChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clicking a data cell of a trip whose track is shown centres the map on that trip's first
        /// GPS position.
        /// </summary>
        private void grdGroupTripReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 1 && e.RowIndex >= 0)
            {
                ReportResult rslt = grdGroupTripReport.Rows[e.RowIndex].Cells["Report"].Value as ReportResult;
                if (rslt != null && rslt.Visible)
                {
                    if (rslt.FirstGPSCell != null)
                    {
                        FMain.Instance.CurrentMap.CenterMap(rslt.FirstGPSCell.Position);
                        FMain.Instance.CurrentMap.Refresh();
                    }
                }
            }
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns the context menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid column order set here puts the checkbox at index 0, and the ColumnIndex checks
        /// in the cell handlers rely on that.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.grdGroupTripReport = new DataGridView();
            this.mnuFields = new ContextMenuStrip(this.components);
            this.dsReport = new DataSet();
            this.dtReport = new DataTable();
            this.dcTransport = new DataColumn();
            this.dcDepletion = new DataColumn();
            this.dcAvgDepletionPerKm = new DataColumn();
            this.dcFueled = new DataColumn();
            this.dcSinked = new DataColumn();
            this.dcDistance = new DataColumn();
            this.dcOdometer = new DataColumn();
            this.dcAvgSpeed = new DataColumn();
            this.dcMaxSpeed = new DataColumn();
            this.dcSpeedExcess = new DataColumn();
            this.dcDriveTime = new DataColumn();
            this.dcStayTime = new DataColumn();
            this.dcAvgDepletionPerHour = new DataColumn();
            this.dcReport = new DataColumn();
            this.dcFuelAtStart = new DataColumn();
            this.dcFuelAtEnd = new DataColumn();
            this.dcShowTrack = new DataColumn();
            this.dcDistanceNoIgnintion = new DataColumn();
            this.dcMotohours = new DataColumn();
            this.dcConsumptionRate = new DataColumn();
            this.dcConsumptionDiffPercent = new DataColumn();
            this.dcConsumptionDiffVal = new DataColumn();
            this.dcEconomy = new DataColumn();
            this.docPrint = new PrintDocument();
            this.showTrackCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.Report = new DataGridViewTextBoxColumn();
            this.transportDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.depletionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.avgDepletionPerKmDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.ConsumptionRate = new DataGridViewTextBoxColumn();
            this.ConsumptionDiffPercent = new DataGridViewTextBoxColumn();
            this.ConsumptionDiffVal = new DataGridViewTextBoxColumn();
            this.Economy = new DataGridViewTextBoxColumn();
            this.fueledDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.sinkedDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.distanceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.DistanceNoIgnintion = new DataGridViewTextBoxColumn();
            this.odometerDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.avgSpeedDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.maxSpeedDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.speedExcessDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.driveTimeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.stayTimeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.avgDepletionPerHourDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.reportDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.fuelAtStartDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.fuelAtEndDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.Motohours = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.grdGroupTripReport)).BeginInit();
            ((ISupportInitialize)(this.dsReport)).BeginInit();
            ((ISupportInitialize)(this.dtReport)).BeginInit();
            this.SuspendLayout();
            // 
            // grdGroupTripReport
            // 
            this.grdGroupTripReport.AllowUserToAddRows = false;
            this.grdGroupTripReport.AllowUserToDeleteRows = false;
            this.grdGroupTripReport.AllowUserToOrderColumns = true;
            this.grdGroupTripReport.AllowUserToResizeRows = false;
            this.grdGroupTripReport.AutoGenerateColumns = false;
            this.grdGroupTripReport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdGroupTripReport.Columns.AddRange(new DataGridViewColumn[] {
            this.showTrackCheckBoxColumn,
            this.Report,
            this.transportDataGridViewTextBoxColumn,
            this.depletionDataGridViewTextBoxColumn,
            this.avgDepletionPerKmDataGridViewTextBoxColumn,
            this.ConsumptionRate,
            this.ConsumptionDiffPercent,
            this.ConsumptionDiffVal,
            this.Economy,
            this.fueledDataGridViewTextBoxColumn,
            this.sinkedDataGridViewTextBoxColumn,
            this.distanceDataGridViewTextBoxColumn,
            this.DistanceNoIgnintion,
            this.odometerDataGridViewTextBoxColumn,
            this.avgSpeedDataGridViewTextBoxColumn,
            this.maxSpeedDataGridViewTextBoxColumn,
            this.speedExcessDataGridViewTextBoxColumn,
            this.driveTimeDataGridViewTextBoxColumn,
            this.stayTimeDataGridViewTextBoxColumn,
            this.avgDepletionPerHourDataGridViewTextBoxColumn,
            this.reportDataGridViewTextBoxColumn,
            this.fuelAtStartDataGridViewTextBoxColumn,
            this.fuelAtEndDataGridViewTextBoxColumn,
            this.Motohours});
            this.grdGroupTripReport.ContextMenuStrip = this.mnuFields;
            this.grdGroupTripReport.DataMember = "TReport";
            this.grdGroupTripReport.DataSource = this.dsReport;
            this.grdGroupTripReport.Dock = DockStyle.Fill;
            this.grdGroupTripReport.Location = new Point(0, 0);
            this.grdGroupTripReport.MultiSelect = false;
            this.grdGroupTripReport.Name = "grdGroupTripReport";
            this.grdGroupTripReport.ReadOnly = true;
            this.grdGroupTripReport.RowHeadersVisible = false;
            this.grdGroupTripReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdGroupTripReport.Size = new Size(714, 510);
            this.grdGroupTripReport.TabIndex = 0;
            this.grdGroupTripReport.CellClick += new DataGridViewCellEventHandler(this.grdGroupTripReport_CellClick);
            this.grdGroupTripReport.CellContentClick += new DataGridViewCellEventHandler(this.grdReport_CellContentClick);
            this.grdGroupTripReport.CellDoubleClick += new DataGridViewCellEventHandler(this.grdReport_CellDoubleClick);
            this.grdGroupTripReport.CellFormatting += new DataGridViewCellFormattingEventHandler(this.grdReport_CellFormatting);
            this.grdGroupTripReport.CellValueChanged += new DataGridViewCellEventHandler(this.grdReport_CellValueChanged);
            this.grdGroupTripReport.SelectionChanged += new EventHandler(this.grdGroupTripReport_SelectionChanged);
            // 
            // mnuFields
            // 
            this.mnuFields.Name = "mnuFields";
            this.mnuFields.Size = new Size(61, 4);
            this.mnuFields.Opening += new CancelEventHandler(this.mnuFields_Opening);
            // 
            // dsReport
            // 
            this.dsReport.DataSetName = "Report";
            this.dsReport.Tables.AddRange(new DataTable[] {
            this.dtReport});
            // 
            // dtReport
            // 
            this.dtReport.Columns.AddRange(new DataColumn[] {
            this.dcTransport,
            this.dcDepletion,
            this.dcAvgDepletionPerKm,
            this.dcFueled,
            this.dcSinked,
            this.dcDistance,
            this.dcOdometer,
            this.dcAvgSpeed,
            this.dcMaxSpeed,
            this.dcSpeedExcess,
            this.dcDriveTime,
            this.dcStayTime,
            this.dcAvgDepletionPerHour,
            this.dcReport,
            this.dcFuelAtStart,
            this.dcFuelAtEnd,
            this.dcShowTrack,
            this.dcDistanceNoIgnintion,
            this.dcMotohours,
            this.dcConsumptionRate,
            this.dcConsumptionDiffPercent,
            this.dcConsumptionDiffVal,
            this.dcEconomy});
            this.dtReport.TableName = "TReport";
            // 
            // dcTransport
            // 
            this.dcTransport.Caption = "Транспорт";
            this.dcTransport.ColumnName = "Transport";
            // 
            // dcDepletion
            // 
            this.dcDepletion.Caption = "Витрата, л";
            this.dcDepletion.ColumnName = "Depletion";
            this.dcDepletion.DataType = typeof(float);
            // 
            // dcAvgDepletionPerKm
            // 
            this.dcAvgDepletionPerKm.Caption = "Середня витрата, л/100км";
            this.dcAvgDepletionPerKm.ColumnName = "AvgDepletionPerKm";
            this.dcAvgDepletionPerKm.DataType = typeof(float);
            // 
            // dcFueled
            // 
            this.dcFueled.Caption = "Заправлено, л";
            this.dcFueled.ColumnName = "Fueled";
            this.dcFueled.DataType = typeof(float);
            // 
            // dcSinked
            // 
            this.dcSinked.Caption = "Злито, л";
            this.dcSinked.ColumnName = "Sinked";
            this.dcSinked.DataType = typeof(float);
            // 
            // dcDistance
            // 
            this.dcDistance.Caption = "Пробіг, км";
            this.dcDistance.ColumnName = "Distance";
            this.dcDistance.DataType = typeof(float);
            // 
            // dcOdometer
            // 
            this.dcOdometer.Caption = "Одометр, км - км";
            this.dcOdometer.ColumnName = "Odometer";
            // 
            // dcAvgSpeed
            // 
            this.dcAvgSpeed.Caption = "Середня швидкість, км/ч";
            this.dcAvgSpeed.ColumnName = "AvgSpeed";
            this.dcAvgSpeed.DataType = typeof(float);
            // 
            // dcMaxSpeed
            // 
            this.dcMaxSpeed.Caption = "Макс. швидкість, км/ч";
            this.dcMaxSpeed.ColumnName = "MaxSpeed";
            this.dcMaxSpeed.DataType = typeof(byte);
            // 
            // dcSpeedExcess
            // 
            this.dcSpeedExcess.Caption = "Порушень швидкості";
            this.dcSpeedExcess.ColumnName = "SpeedExcess";
            this.dcSpeedExcess.DataType = typeof(int);
            // 
            // dcDriveTime
            // 
            this.dcDriveTime.Caption = "Час в дорозі";
            this.dcDriveTime.ColumnName = "DriveTime";
            this.dcDriveTime.DataType = typeof(TimeSpan);
            // 
            // dcStayTime
            // 
            this.dcStayTime.Caption = "Час стоянки";
            this.dcStayTime.ColumnName = "StayTime";
            this.dcStayTime.DataType = typeof(TimeSpan);
            // 
            // dcAvgDepletionPerHour
            // 
            this.dcAvgDepletionPerHour.Caption = "Середня витрата, л/час";
            this.dcAvgDepletionPerHour.ColumnName = "AvgDepletionPerHour";
            this.dcAvgDepletionPerHour.DataType = typeof(float);
            // 
            // dcReport
            // 
            this.dcReport.ColumnName = "Report";
            this.dcReport.DataType = typeof(object);
            // 
            // dcFuelAtStart
            // 
            this.dcFuelAtStart.Caption = "Паливо на початку";
            this.dcFuelAtStart.ColumnName = "FuelAtStart";
            this.dcFuelAtStart.DataType = typeof(float);
            // 
            // dcFuelAtEnd
            // 
            this.dcFuelAtEnd.Caption = "Паливо наприкінці";
            this.dcFuelAtEnd.ColumnName = "FuelAtEnd";
            this.dcFuelAtEnd.DataType = typeof(float);
            // 
            // dcShowTrack
            // 
            this.dcShowTrack.Caption = "Шлях";
            this.dcShowTrack.ColumnName = "ShowTrack";
            this.dcShowTrack.DataType = typeof(bool);
            this.dcShowTrack.DefaultValue = false;
            // 
            // dcDistanceNoIgnintion
            // 
            this.dcDistanceNoIgnintion.Caption = "Пробіг із вимк. запалюванням";
            this.dcDistanceNoIgnintion.ColumnName = "DistanceNoIgnintion";
            this.dcDistanceNoIgnintion.DataType = typeof(float);
            // 
            // dcMotohours
            // 
            this.dcMotohours.Caption = "Мотогодини";
            this.dcMotohours.ColumnName = "Motohours";
            this.dcMotohours.DataType = typeof(double);
            // 
            // dcConsumptionRate
            // 
            this.dcConsumptionRate.Caption = "Лінійна норма споживання";
            this.dcConsumptionRate.ColumnName = "ConsumptionRate";
            this.dcConsumptionRate.DataType = typeof(double);
            // 
            // dcConsumptionDiffPercent
            // 
            this.dcConsumptionDiffPercent.Caption = "Відхилення від норми, %";
            this.dcConsumptionDiffPercent.ColumnName = "ConsumptionDiffPercent";
            this.dcConsumptionDiffPercent.DataType = typeof(double);
            // 
            // dcConsumptionDiffVal
            // 
            this.dcConsumptionDiffVal.Caption = "Відхилення від норми, л/100км";
            this.dcConsumptionDiffVal.ColumnName = "ConsumptionDiffVal";
            this.dcConsumptionDiffVal.DataType = typeof(double);
            // 
            // dcEconomy
            // 
            this.dcEconomy.Caption = "Перевитрата / економія, л";
            this.dcEconomy.ColumnName = "Economy";
            this.dcEconomy.DataType = typeof(double);
            // 
            // docPrint
            // 
            this.docPrint.BeginPrint += new PrintEventHandler(this.printDoc_BeginPrint);
            this.docPrint.PrintPage += new PrintPageEventHandler(this.printDoc_PrintPage);
            // 
            // showTrackCheckBoxColumn
            // 
            this.showTrackCheckBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.showTrackCheckBoxColumn.DataPropertyName = "ShowTrack";
            this.showTrackCheckBoxColumn.HeaderText = "SHOW";
            this.showTrackCheckBoxColumn.Name = "showTrackCheckBoxColumn";
            this.showTrackCheckBoxColumn.ReadOnly = true;
            this.showTrackCheckBoxColumn.Width = 47;
            // 
            // Report
            // 
            this.Report.DataPropertyName = "Report";
            this.Report.HeaderText = "Report";
            this.Report.Name = "Report";
            this.Report.ReadOnly = true;
            this.Report.Visible = false;
            // 
            // transportDataGridViewTextBoxColumn
            // 
            this.transportDataGridViewTextBoxColumn.DataPropertyName = "Transport";
            this.transportDataGridViewTextBoxColumn.HeaderText = "Transport";
            this.transportDataGridViewTextBoxColumn.Name = "transportDataGridViewTextBoxColumn";
            this.transportDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // depletionDataGridViewTextBoxColumn
            // 
            this.depletionDataGridViewTextBoxColumn.DataPropertyName = "Depletion";
            this.depletionDataGridViewTextBoxColumn.HeaderText = "Depletion";
            this.depletionDataGridViewTextBoxColumn.Name = "depletionDataGridViewTextBoxColumn";
            this.depletionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // avgDepletionPerKmDataGridViewTextBoxColumn
            // 
            this.avgDepletionPerKmDataGridViewTextBoxColumn.DataPropertyName = "AvgDepletionPerKm";
            this.avgDepletionPerKmDataGridViewTextBoxColumn.HeaderText = "AvgDepletionPerKm";
            this.avgDepletionPerKmDataGridViewTextBoxColumn.Name = "avgDepletionPerKmDataGridViewTextBoxColumn";
            this.avgDepletionPerKmDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ConsumptionRate
            // 
            this.ConsumptionRate.DataPropertyName = "ConsumptionRate";
            dataGridViewCellStyle1.Format = "f2";
            this.ConsumptionRate.DefaultCellStyle = dataGridViewCellStyle1;
            this.ConsumptionRate.HeaderText = "ConsumptionRate";
            this.ConsumptionRate.Name = "ConsumptionRate";
            this.ConsumptionRate.ReadOnly = true;
            // 
            // ConsumptionDiffPercent
            // 
            this.ConsumptionDiffPercent.DataPropertyName = "ConsumptionDiffPercent";
            dataGridViewCellStyle2.Format = "f2";
            this.ConsumptionDiffPercent.DefaultCellStyle = dataGridViewCellStyle2;
            this.ConsumptionDiffPercent.HeaderText = "ConsumptionDiffPercent";
            this.ConsumptionDiffPercent.Name = "ConsumptionDiffPercent";
            this.ConsumptionDiffPercent.ReadOnly = true;
            // 
            // ConsumptionDiffVal
            // 
            this.ConsumptionDiffVal.DataPropertyName = "ConsumptionDiffVal";
            dataGridViewCellStyle3.Format = "f2";
            this.ConsumptionDiffVal.DefaultCellStyle = dataGridViewCellStyle3;
            this.ConsumptionDiffVal.HeaderText = "ConsumptionDiffVal";
            this.ConsumptionDiffVal.Name = "ConsumptionDiffVal";
            this.ConsumptionDiffVal.ReadOnly = true;
            // 
            // Economy
            // 
            this.Economy.DataPropertyName = "Economy";
            dataGridViewCellStyle4.Format = "f0";
            this.Economy.DefaultCellStyle = dataGridViewCellStyle4;
            this.Economy.HeaderText = "Economy";
            this.Economy.Name = "Economy";
            this.Economy.ReadOnly = true;
            // 
            // fueledDataGridViewTextBoxColumn
            // 
            this.fueledDataGridViewTextBoxColumn.DataPropertyName = "Fueled";
            this.fueledDataGridViewTextBoxColumn.HeaderText = "Fueled";
            this.fueledDataGridViewTextBoxColumn.Name = "fueledDataGridViewTextBoxColumn";
            this.fueledDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sinkedDataGridViewTextBoxColumn
            // 
            this.sinkedDataGridViewTextBoxColumn.DataPropertyName = "Sinked";
            this.sinkedDataGridViewTextBoxColumn.HeaderText = "Sinked";
            this.sinkedDataGridViewTextBoxColumn.Name = "sinkedDataGridViewTextBoxColumn";
            this.sinkedDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // distanceDataGridViewTextBoxColumn
            // 
            this.distanceDataGridViewTextBoxColumn.DataPropertyName = "Distance";
            this.distanceDataGridViewTextBoxColumn.HeaderText = "Distance";
            this.distanceDataGridViewTextBoxColumn.Name = "distanceDataGridViewTextBoxColumn";
            this.distanceDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // DistanceNoIgnintion
            // 
            this.DistanceNoIgnintion.DataPropertyName = "DistanceNoIgnintion";
            this.DistanceNoIgnintion.HeaderText = "DistanceNoIgnintion";
            this.DistanceNoIgnintion.Name = "DistanceNoIgnintion";
            this.DistanceNoIgnintion.ReadOnly = true;
            // 
            // odometerDataGridViewTextBoxColumn
            // 
            this.odometerDataGridViewTextBoxColumn.DataPropertyName = "Odometer";
            this.odometerDataGridViewTextBoxColumn.HeaderText = "Odometer";
            this.odometerDataGridViewTextBoxColumn.Name = "odometerDataGridViewTextBoxColumn";
            this.odometerDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // avgSpeedDataGridViewTextBoxColumn
            // 
            this.avgSpeedDataGridViewTextBoxColumn.DataPropertyName = "AvgSpeed";
            this.avgSpeedDataGridViewTextBoxColumn.HeaderText = "AvgSpeed";
            this.avgSpeedDataGridViewTextBoxColumn.Name = "avgSpeedDataGridViewTextBoxColumn";
            this.avgSpeedDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // maxSpeedDataGridViewTextBoxColumn
            // 
            this.maxSpeedDataGridViewTextBoxColumn.DataPropertyName = "MaxSpeed";
            this.maxSpeedDataGridViewTextBoxColumn.HeaderText = "MaxSpeed";
            this.maxSpeedDataGridViewTextBoxColumn.Name = "maxSpeedDataGridViewTextBoxColumn";
            this.maxSpeedDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // speedExcessDataGridViewTextBoxColumn
            // 
            this.speedExcessDataGridViewTextBoxColumn.DataPropertyName = "SpeedExcess";
            this.speedExcessDataGridViewTextBoxColumn.HeaderText = "SpeedExcess";
            this.speedExcessDataGridViewTextBoxColumn.Name = "speedExcessDataGridViewTextBoxColumn";
            this.speedExcessDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // driveTimeDataGridViewTextBoxColumn
            // 
            this.driveTimeDataGridViewTextBoxColumn.DataPropertyName = "DriveTime";
            this.driveTimeDataGridViewTextBoxColumn.HeaderText = "DriveTime";
            this.driveTimeDataGridViewTextBoxColumn.Name = "driveTimeDataGridViewTextBoxColumn";
            this.driveTimeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // stayTimeDataGridViewTextBoxColumn
            // 
            this.stayTimeDataGridViewTextBoxColumn.DataPropertyName = "StayTime";
            this.stayTimeDataGridViewTextBoxColumn.HeaderText = "StayTime";
            this.stayTimeDataGridViewTextBoxColumn.Name = "stayTimeDataGridViewTextBoxColumn";
            this.stayTimeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // avgDepletionPerHourDataGridViewTextBoxColumn
            // 
            this.avgDepletionPerHourDataGridViewTextBoxColumn.DataPropertyName = "AvgDepletionPerHour";
            this.avgDepletionPerHourDataGridViewTextBoxColumn.HeaderText = "AvgDepletionPerHour";
            this.avgDepletionPerHourDataGridViewTextBoxColumn.Name = "avgDepletionPerHourDataGridViewTextBoxColumn";
            this.avgDepletionPerHourDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // reportDataGridViewTextBoxColumn
            // 
            this.reportDataGridViewTextBoxColumn.DataPropertyName = "Report";
            this.reportDataGridViewTextBoxColumn.HeaderText = "Report";
            this.reportDataGridViewTextBoxColumn.Name = "reportDataGridViewTextBoxColumn";
            this.reportDataGridViewTextBoxColumn.ReadOnly = true;
            this.reportDataGridViewTextBoxColumn.Visible = false;
            // 
            // fuelAtStartDataGridViewTextBoxColumn
            // 
            this.fuelAtStartDataGridViewTextBoxColumn.DataPropertyName = "FuelAtStart";
            this.fuelAtStartDataGridViewTextBoxColumn.HeaderText = "FuelAtStart";
            this.fuelAtStartDataGridViewTextBoxColumn.Name = "fuelAtStartDataGridViewTextBoxColumn";
            this.fuelAtStartDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fuelAtEndDataGridViewTextBoxColumn
            // 
            this.fuelAtEndDataGridViewTextBoxColumn.DataPropertyName = "FuelAtEnd";
            this.fuelAtEndDataGridViewTextBoxColumn.HeaderText = "FuelAtEnd";
            this.fuelAtEndDataGridViewTextBoxColumn.Name = "fuelAtEndDataGridViewTextBoxColumn";
            this.fuelAtEndDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Motohours
            // 
            this.Motohours.DataPropertyName = "Motohours";
            dataGridViewCellStyle5.Format = "f2";
            this.Motohours.DefaultCellStyle = dataGridViewCellStyle5;
            this.Motohours.HeaderText = "Motohours";
            this.Motohours.Name = "Motohours";
            this.Motohours.ReadOnly = true;
            // 
            // WReportGroupTrip
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grdGroupTripReport);
            this.Name = "WReportGroupTrip";
            this.Size = new Size(714, 510);
            ((ISupportInitialize)(this.grdGroupTripReport)).EndInit();
            ((ISupportInitialize)(this.dsReport)).EndInit();
            ((ISupportInitialize)(this.dtReport)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Bound to dsReport, table "TReport", with columns defined explicitly rather than
        /// generated.
        /// </summary>
        private DataGridView grdGroupTripReport;
        private DataSet dsReport;
        /// <summary>
        /// One row per trip and one totals row. The Report column holds the ReportResult object of
        /// each trip row.
        /// </summary>
        private DataTable dtReport;
        private DataColumn dcTransport;
        private DataColumn dcDepletion;
        private DataColumn dcAvgDepletionPerKm;
        private DataColumn dcFueled;
        private DataColumn dcSinked;
        private DataColumn dcDistance;
        private DataColumn dcOdometer;
        private DataColumn dcAvgSpeed;
        private DataColumn dcMaxSpeed;
        private DataColumn dcSpeedExcess;
        private DataColumn dcDriveTime;
        private DataColumn dcStayTime;
        private DataColumn dcAvgDepletionPerHour;
        private DataColumn dcReport;
        private PrintDocument docPrint;
        private DataColumn dcFuelAtStart;
        private DataColumn dcFuelAtEnd;
        private DataColumn dcShowTrack;
        private DataColumn dcDistanceNoIgnintion;
        private ContextMenuStrip mnuFields;
        private DataColumn dcMotohours;
        private DataColumn dcConsumptionRate;
        private DataColumn dcConsumptionDiffPercent;
        private DataColumn dcConsumptionDiffVal;
        private DataColumn dcEconomy;
        private DataGridViewCheckBoxColumn showTrackCheckBoxColumn;
        private DataGridViewTextBoxColumn Report;
        private DataGridViewTextBoxColumn transportDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn depletionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn avgDepletionPerKmDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn ConsumptionRate;
        private DataGridViewTextBoxColumn ConsumptionDiffPercent;
        private DataGridViewTextBoxColumn ConsumptionDiffVal;
        private DataGridViewTextBoxColumn Economy;
        private DataGridViewTextBoxColumn fueledDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sinkedDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn distanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn DistanceNoIgnintion;
        private DataGridViewTextBoxColumn odometerDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn avgSpeedDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn maxSpeedDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn speedExcessDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn driveTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stayTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn avgDepletionPerHourDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn reportDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fuelAtStartDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fuelAtEndDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Motohours;
    }
}
