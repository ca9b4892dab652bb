/*
 * Flattens a group report into a read-only grid with one row per vehicle and day, keeping each
 * row's source result in a hidden column so a double-click can open it. BindData must run first,
 * because it stores the report that Print and ExportXls read for titles and headers. Printing
 * reuses one PrintDocument whose page handler advances a shared row counter until every grid row
 * is out, and that counter is reset at the start of each print job.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using GGExplorer.Client.Report;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Controls.ReportPanel
{
	/// <summary>
	/// Group report by days: one row per vehicle and day that has data, from each vehicle's day
	/// results. A double-click opens that vehicle's trip report.
	/// </summary>
	internal class WReportGroupTripByDay : WReportPanelBase
	{
		private ReportGroup mReport;
		/// <summary>
		/// Rows already printed in the current job; each page starts from here.
		/// </summary>
		private int mPrintedRows;
		private DataGridView grdReport;
		private PrintDocument docPrint;

		public WReportGroupTripByDay()
		{
			grdReport = new DataGridView();
			grdReport.Dock = DockStyle.Fill;
			grdReport.ReadOnly = true;
			grdReport.AllowUserToAddRows = false;
			grdReport.AllowUserToDeleteRows = false;
			grdReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grdReport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			grdReport.CellDoubleClick += new DataGridViewCellEventHandler(grdReport_CellDoubleClick);
			grdReport.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(grdReport_DataBindingComplete);
			docPrint = new PrintDocument();
			docPrint.BeginPrint += delegate { mPrintedRows = 0; };
			docPrint.PrintPage += new PrintPageEventHandler(docPrint_PrintPage);
			Controls.Add(grdReport);
		}

		public void BindData(ReportGroup pReport)
		{
			mReport = pReport;
			DataTable dt = new DataTable();
			// Holds the ReportResult itself; it is hidden after binding and read back on
			// double-click.
			dt.Columns.Add("Report", typeof(object));
			dt.Columns.Add("Транспорт", typeof(string));
			dt.Columns.Add("Дата", typeof(DateTime));
			dt.Columns.Add("Пробіг, км", typeof(float));
			dt.Columns.Add("Час руху", typeof(TimeSpan));
			dt.Columns.Add("Час простою", typeof(TimeSpan));
			dt.Columns.Add("Стоянки", typeof(int));
			dt.Columns.Add("Зупинки", typeof(int));
			dt.Columns.Add("Сер. швидкість", typeof(float));
			dt.Columns.Add("Перевищення", typeof(int));
			dt.Columns.Add("Паливо на початку, л", typeof(float));
			dt.Columns.Add("Паливо наприкінці, л", typeof(float));
			dt.Columns.Add("Заправлено, л", typeof(float));
			dt.Columns.Add("Злито, л", typeof(float));
			dt.Columns.Add("Витрата, л", typeof(float));
			dt.Columns.Add("Витрата, л/100", typeof(float));
			foreach (ReportResult result in pReport.ReportList)
				foreach (ReportResultForDay day in result.DayResults.Values)
				{
					// Days without data have no first cell.
					if (day.FirstCell == null)
						continue;
					// Values must follow the column order above; distance is divided by 1000 for
					// the km column.
					dt.Rows.Add(result, result.Request.TransportSingle.DisplayName, day.Date, day.Distance / 1000, day.RunTime, day.StayTime,
						day.Halts, day.Stops, day.SpeedAvg, day.SpeedExcess, day.FuelAtStart, day.FuelAtEnd, day.Fueled, day.Sinked,
						day.Depletion, day.DepletionPerKm);
				}
			// Setting the source raises DataBindingComplete, which hides the Report column and
			// formats float columns.
			grdReport.DataSource = dt;
		}

		/// <summary>
		/// Mono's grid makes its columns again when the window shows, so they are set after each
		/// binding.
		/// </summary>
		private void grdReport_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			grdReport.Columns["Report"].Visible = false;
			foreach (DataGridViewColumn column in grdReport.Columns)
				if (column.ValueType == typeof(float))
					column.DefaultCellStyle.Format = "f2";
		}

		private void grdReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Clicks on the column header report row index -1.
			if (e.RowIndex < 0)
				return;
			ReportResult result = grdReport.Rows[e.RowIndex].Cells["Report"].Value as ReportResult;
			// Opens the trip report only when the result holds raw data.
			if (result != null && result.DataRaw.Count > 0)
				ReportView.Instance.ShowReport(result);
		}

		public override PrintDocument[] Print()
		{
			docPrint.DocumentName = String.Format("Груповий звіт по днях з {0} по {1}", mReport.Request.DateFrom, mReport.Request.DateTo);
			docPrint.DefaultPageSettings.Margins = GGSettings.Instance.DefaultPrinterMargins;
			docPrint.DefaultPageSettings.Landscape = true;
			return new PrintDocument[] { docPrint };
		}

		private void docPrint_PrintPage(object sender, PrintPageEventArgs e)
		{
			// PrintDataGrid returns how many rows it drew on this page, starting at mPrintedRows;
			// if 50 fit per page, 120 rows print as 50, 50 and 20, and paging stops once the
			// counter reaches 120.
			mPrintedRows += PrinterTool.PrintDataGrid(docPrint.DocumentName, Font, grdReport, e, mPrintedRows);
			e.HasMorePages = mPrintedRows < grdReport.Rows.Count;
		}

		public override bool SupportFeature(string pFeature)
		{
			// Only features whose name contains "xls" are reported, matching the ExportXls
			// override.
			return pFeature.Contains("xls");
		}

		public override void ExportXls()
		{
			Exporter.ExportXLS(Exporter.Head("Груповий звіт по днях", mReport), grdReport);
		}
	}
}
