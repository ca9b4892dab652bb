/*
 * Shows a report's halts in a grid, filtered by a view mode picked from the toolbar dropdown.
 * DataBind rebuilds a DataTable from the report whenever the mode changes or the report raises
 * DepletionChanged. Each row keeps its halt's replacement cell in the hidden "Cell" column, and
 * the double-click, formatting, selection and address-refresh handlers read the halt back from
 * there. Address lookup runs on a thread-pool thread and then returns to the UI thread through
 * BeginInvoke to fill in existing rows. Printing pages through the grid rows with the mPrintedRows
 * counter, which Print, BeginPrint and PrintPage share.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GGExplorer.Common;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Report;
using GGExplorer.Client.Tools;
using System.Threading;

namespace GGExplorer.Client.Controls.ReportPanel {
	/// <summary>
	/// Панель для отображения остановок.
	/// </summary>
	internal partial class WHalts : WReportPanelBase {
		/// <summary>
		/// Выбранная остановка в отчете.
		/// </summary>
		private Halt mSelectedHalt;
		
		/// <summary>
		/// Отчет.
		/// </summary>
		private ReportResult mReport;
		
		/// <summary>
		/// Режим просмотра - просмотр зупинок.
		/// </summary>
		private EHaltViewMode mMode = EHaltViewMode.Halt;

    /// <summary>
    /// Count of grid rows already printed, used as the starting row for the next page; reset to
    /// zero before each print run.
    /// </summary>
    private int mPrintedRows;

		/// <summary>
		/// Создает панель отчета.
		/// </summary>
		public WHalts() {
			InitializeComponent();

			// SetMode below unchecks every item and checks mnuHalts, so mnuHalts ends up checked.
			// mReport is still null here, so its DataBind call returns at once and the grid stays
			// empty until a report is bound.
			mnuAll.Checked = true;
			GGUser.Current.GuiSettings.LoadDataGridView(grdHalts);
			SetMode(mnuHalts, EHaltViewMode.Halt);
		}

		/// <summary>
		/// При удалении компонента.
		/// </summary>
		/// <param name="e">Аргументы события.</param>
		protected override void OnHandleDestroyed(EventArgs e) {
			mReport = null;
			GGUser.Current.GuiSettings.SaveDataGridView(grdHalts);
			base.OnHandleDestroyed(e);
		}

		/// <summary>
		/// Привязывает остановки отчета к панели.
		/// </summary>
		/// <param name="pReport">Отчет.</param>
		public void DataBind(ReportResult pReport) {
			// A null report leaves the current table and subscription untouched. The old handler
			// is removed before the new one is added, so rebinding the same report from SetMode or
			// DepletionChanged keeps exactly one subscription.
			if (pReport == null) return;
			if (mReport != null) {
				mReport.DepletionChanged -= mReport_DepletionChanged;
			}
			mReport = pReport;
			mReport.DepletionChanged += mReport_DepletionChanged;
			// The table is rebuilt from scratch on each call; its column names must match the
			// designer's DataPropertyName values and the "Cell" lookups in the handlers.
			DataTable tmpData = new DataTable();
			tmpData.Columns.Add("N", typeof(int));
			tmpData.Columns.Add("DateTimeFrom", typeof(DateTime));
			tmpData.Columns.Add("DateTimeTo", typeof(DateTime));
			tmpData.Columns.Add("TimeSpan", typeof(TimeSpan));
			tmpData.Columns.Add("Region", typeof(string));
			tmpData.Columns.Add("Address", typeof(string));
			tmpData.Columns.Add("Fueling", typeof(string));
			tmpData.Columns.Add("Distance", typeof(float));
			tmpData.Columns.Add("Cell", typeof(object));
			tmpData.Columns.Add("Zone", typeof(string));
			// Only rows that pass the filter are numbered, so N runs 1..k over the shown rows, not
			// over the report's halts.
			int n = 1;
			foreach (Halt tmpHalt in pReport.Halts) {
				string tmpFuel = "";
				bool isFueling = false;
				bool isSinks = false;
				// Disabled records are skipped. For example, enabled records 10→60 and 50→45 give
				// "50.00 | -5.00" (the separator follows the current culture) and set both flags.
				foreach (FuelingSink tmpFS in tmpHalt.Fueling) {
					if (!tmpFS.Enabled) continue;
					tmpFuel = tmpFuel + (tmpFS.FuelTo - tmpFS.FuelFrom).ToString("f2") + " | ";
					isFueling |= !tmpFS.IsSink;
					isSinks |= tmpFS.IsSink;
				}
				// Drops the trailing " | " (three characters) after the last amount.
				if (tmpFuel.Length > 0) tmpFuel = tmpFuel.Substring(0, tmpFuel.Length - 3);
				// Fueling needs an enabled non-sink record and Sink needs an enabled sink. Halt
				// drops halts shorter than the detector's StopTime in milliseconds unless they
				// have fueling or a sink. All has no case and keeps every halt.
				switch (mMode) {
					case EHaltViewMode.Fueling:
						if (!isFueling) continue;
						break;
					case EHaltViewMode.Sink:
						if (!isSinks) continue;
						break;
					case EHaltViewMode.Halt:
						if (tmpHalt.TimeSpan.TotalMilliseconds < pReport.Request.TransportSingle.Config.HaltDetector.StopTime &&
							!isSinks && !isFueling) continue;
						break;
				}

				DataRow tmpRow = tmpData.NewRow();
				tmpRow["N"] = n++;
				tmpRow["DateTimeFrom"] = tmpHalt.StartTime;
				tmpRow["DateTimeTo"] = tmpHalt.EndTime;
				tmpRow["TimeSpan"] = tmpHalt.TimeSpan;
				tmpRow["Region"] = tmpHalt.Region;
				// "..." marks a halt with no address yet; HaltAddressCollected overwrites it after
				// a lookup.
				tmpRow["Address"] = (string.IsNullOrEmpty(tmpHalt.Address) ? "..." : tmpHalt.Address);
				tmpRow["Fueling"] = tmpFuel;
				// Converts metres to kilometres: 2500 becomes 2.5, shown as "2.50" by the column's
				// f2 format.
				tmpRow["Distance"] = tmpHalt.Distance / 1000f;
				tmpRow["Cell"] = tmpHalt.ReplacementCell;
				tmpRow["Zone"] = GetZoneName(tmpHalt);
				tmpData.Rows.Add(tmpRow);
			}
			grdHalts.DataSource = tmpData;
		}

		/// <summary>
		/// Joins the display names of every zone whose area contains the halt's replacement-cell
		/// position, one per line, for the wrapping Zone column. Zones are fetched again on each
		/// call, so once per row per bind.
		/// </summary>
		private string GetZoneName(Halt pHalt) {
			var res = new StringBuilder();
			var tmpZones = GGZone.GetAll();
			foreach (var tmpZone in tmpZones) {
				if (tmpZone.IsDotInside(pHalt.ReplacementCell.Position)) {
					res.Append(tmpZone.DisplayName);
					res.Append(Environment.NewLine);
				}
			}
			// Removes the newline after the last name; when no zone matches, the builder is empty
			// and an empty string is returned.
			if (res.Length > Environment.NewLine.Length) res.Remove(res.Length - Environment.NewLine.Length, Environment.NewLine.Length);
			return res.ToString();
		}

		/// <summary>
		/// Истории перестроена.
		/// </summary>
		/// <param name="sender">Отправитель события.</param>
		/// <param name="e">Аргументы события.</param>
		private void mReport_DepletionChanged(object sender, EventArgs e) {
			// Rebinds the same report so the grid reflects recalculated fueling and sink data.
			DataBind(mReport);
		}

		/// <summary>
		/// Пользователь сделал двойной щелчок на строке остановки.
		/// </summary>
		/// <param name="sender">Отправитель события.</param>
		/// <param name="e">Аргументы события.</param>
		private void grdHalts_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
			// A negative row index comes from a header double-click and is ignored.
			if (e.RowIndex < 0 || e.RowIndex > grdHalts.Rows.Count) return;
			// Only a cell with GPS data centres the map and raises TrackingDotSelected; any other
			// value in the column does nothing.
			var rv = grdHalts.Rows[e.RowIndex].Cells["Cell"].Value as TrackingDataCell;
			if (rv != null) {
				if (rv.HasGPS) {
					FMain.Instance.CurrentMap.CenterMap(rv.Position);
					Cmd.Do(ECmd.TrackingDotSelected, rv);
				}
			}
		}

		/// <summary>
		/// При форматировании ячейки.
		/// </summary>
		/// <param name="sender">Отправитель события.</param>
		/// <param name="e">Аргументы события.</param>
		private void grdHalts_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
			// Every cell of a row checks the same halt, so the whole row gets the colour: orange
			// for both fueling and sink, red for sink only, green for fueling only, default
			// otherwise. The flags come from the halt's current Enabled state, not from the row
			// text.
			var rv = (TrackingDataCell) (grdHalts.Rows[e.RowIndex].Cells["Cell"].Value);
			if (rv == null) return;
			if (rv.Halt == null) return;
			bool isFueling = false;
			bool isSinks = false;
			foreach (FuelingSink tmpFS in rv.Halt.Fueling) {
				if (!tmpFS.Enabled) continue;
				isFueling |= !tmpFS.IsSink;
				isSinks |= tmpFS.IsSink;
			}
			if (isFueling && isSinks) {
				e.CellStyle.ForeColor = Color.Orange;
				e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
				return;
			} else if (isSinks) {
				e.CellStyle.ForeColor = Color.Red;
				e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
				return;
			} else if (isFueling) {
				e.CellStyle.ForeColor = Color.Green;
				e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
				return;
			}
		}

		/// <summary>
		/// Пользователь выбрал остановку в списке.
		/// </summary>
		/// <param name="sender">Отправитель события.</param>
		/// <param name="e">Аргументы события.</param>
		private void grdHalts_SelectionChanged(object sender, EventArgs e) {
			if (grdHalts.SelectedRows.Count > 0) {
				var rv = grdHalts.SelectedRows[0].Cells["Cell"].Value as TrackingDataCell;
				// Copies the halt's start and end cells into the report's selection, with the
				// cursor on the start cell.
				mSelectedHalt = rv.Halt;
				mReport.Selection.Cursor = mSelectedHalt.StartCell;
				mReport.Selection.From = mSelectedHalt.StartCell;
				mReport.Selection.To = mSelectedHalt.EndCell;
			}
		}

		/// <summary>
		/// Unchecks every dropdown item, checks the chosen one, shows its text on the button and
		/// rebinds with the new filter. The loop casts every dropdown item to ToolStripMenuItem.
		/// </summary>
		private void SetMode(ToolStripMenuItem pItem, EHaltViewMode pMode) {
			foreach (ToolStripMenuItem n in btnView.DropDownItems) n.Checked = false;
			pItem.Checked = true;
			mMode = pMode;
			btnView.Text = pItem.Text;
			DataBind(mReport);
		}

		/// <summary>
		/// Показать все остановки.
		/// </summary>
		/// <param name="sender">Отправитель события.</param>
		/// <param name="e">Аргументы события.</param>
		private void mnuAll_Click(object sender, EventArgs e) {
			SetMode(sender as ToolStripMenuItem, EHaltViewMode.All);
		}

		/// <summary>
		/// Показать только стоянки.
		/// </summary>
		/// <param name="sender">Отправитель события.</param>
		/// <param name="e">Аргументы события.</param>
		private void mnuHalts_Click(object sender, EventArgs e) {
			SetMode(sender as ToolStripMenuItem, EHaltViewMode.Halt);
		}

		/// <summary>
		/// Показать только заправки.
		/// </summary>
		/// <param name="sender">Отправитель события.</param>
		/// <param name="e">Аргументы события.</param>
		private void mnuFueling_Click(object sender, EventArgs e) {
			SetMode(sender as ToolStripMenuItem, EHaltViewMode.Fueling);
		}

		/// <summary>
		/// Показать только сливы.
		/// </summary>
		/// <param name="sender">Отправитель события.</param>
		/// <param name="e">Аргументы события.</param>
		private void mnuSinks_Click(object sender, EventArgs e) {
			SetMode(sender as ToolStripMenuItem, EHaltViewMode.Sink);
		}

		/// <summary>
		/// Панель отчетов деактивируется.
		/// </summary>
		public override void Deactivate() {
			// Saves column layout on deactivation as well as on handle destruction, so changes
			// persist between activations.
			GGUser.Current.GuiSettings.SaveDataGridView(grdHalts);
		}

		/// <summary>
		/// Панель активируется.
		/// </summary>
		public override void Activate() {
			base.Activate();
		}

		/// <summary>
		/// Runs on a thread-pool thread; pState is true only when the lookup was started in All
		/// mode. If the control has no handle by then, HaltAddressCollected is not queued and the
		/// button stays disabled.
		/// </summary>
		private void HaltAddressCollect(object pState) {
			mReport.CollectHaltAddress(Convert.ToBoolean(pState));
			if (this.IsHandleCreated) {
				this.BeginInvoke(new MethodInvoker(HaltAddressCollected));
			}
		}

		private void HaltAddressCollected() {
			// Rows are matched to halts by reference equality of the stored cell, and each match
			// takes the halt's Address as is, without the "..." placeholder. Writing to the bound
			// DataRow updates the grid.
			foreach (Halt tmpHalt in mReport.Halts) {
				foreach (DataRow tmpRow in ((DataTable)grdHalts.DataSource).Rows) {
					if (tmpRow["Cell"] == (object)tmpHalt.ReplacementCell) {
						tmpRow["Address"] = tmpHalt.Address;
					}
				}
			}
			btnDetectAddress.Enabled = true;
		}

		/// <summary>
		/// The title depends on the mode (All falls to the default) and adds the transport name and
		/// the request's date range.
		/// </summary>
		private void SetPrintDocName() {
			string docname = "";
			switch (mMode) {
				case EHaltViewMode.Fueling:
					docname = "Звіт щодо зупинок із заправками";
					break;
				case EHaltViewMode.Halt:
					docname = "Звіт по стоянках";
					break;
				case EHaltViewMode.Sink:
					docname = "Звіт щодо зупинок зі зливами";
					break;
				default:
					docname = "Звіт щодо зупинок";
					break;
			}
			printDoc.DocumentName = string.Format("{0}, авто {1}, з {2} по {3}",
				docname, mReport.Request.TransportSingle.DisplayName, mReport.Request.DateFrom, mReport.Request.DateTo);
		}

		/// <summary>
		/// Печатает отчет.
		/// </summary>
		public override System.Drawing.Printing.PrintDocument[] Print() {
			// Resets the row counter and applies the default margins, then returns the document
			// for the caller to print.
			SetPrintDocName();
			mPrintedRows = 0;
      printDoc.DefaultPageSettings.Margins = GGSettings.Instance.DefaultPrinterMargins;
			return new[] { printDoc };
		}

		/// <summary>
		/// Печатает страницу данных.
		/// </summary>
		/// <param name="sender">Отправитель события.</param>
		/// <param name="e">Аргументы события.</param>
		private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
			// PrintDataGrid returns how many rows fit on this page, starting at mPrintedRows. With
			// 100 rows at 40 per page, the counter goes 40, 80, 100, giving three pages.
			mPrintedRows += PrinterTool.PrintDataGrid(printDoc.DocumentName, this.Font, grdHalts, e, mPrintedRows);
			if (mPrintedRows < grdHalts.Rows.Count) e.HasMorePages = true;
		}

		private void printDoc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
			mPrintedRows = 0;
		}

		/// <summary>
		/// Узнает поддерживает ли панель функцию.
		/// </summary>
		/// <param name="pFeature">Название функции.</param>
		/// <returns>Поддерживается ли функция.</returns>
		public override bool SupportFeature(string pFeature) {
			// Any feature name containing "xls" counts as supported.
			return pFeature.Contains("xls");
		}

		/// <summary>
		/// Экспорт в Excel.
		/// </summary>
		public override void ExportXls() {
			// The export heading is the halts title whatever the current view mode.
			Exporter.ExportXLS(Exporter.Head("Звіт по стоянках", mReport.Request), grdHalts);
		}

		private void btnDetectAddress_Click(object sender, EventArgs e) {
			// The daily counter is reset when the stored date is not today.
			if (GGUser.Current.GuiSettings.VisicomLimitDate.Date != DateTime.Now.Date) {
				GGUser.Current.GuiSettings.VisicomLimitDate = DateTime.Now.Date;
				GGUser.Current.GuiSettings.VisicomCounter = 0;
			}
			// The message is shown when the counter exceeds the limit, and no address lookup is
			// queued.
			if (GGUser.Current.GuiSettings.VisicomCounter > GGCompany.Selected.MaxVisicomCalls) {
				GGMessageBox.Info("Для отримання адрес стоянок звіту Ваш ліміт звернень до сервера на сьогодні вичерпано." +
				                  " Подати заявку на збільшення добового ліміту запитів можна через форму зворотного зв'язку F9.");
				return;
			}
			// The button stays disabled until HaltAddressCollected re-enables it, so a second
			// lookup cannot start while one is running.
			btnDetectAddress.Enabled = false;
			ThreadPool.QueueUserWorkItem(HaltAddressCollect, mMode == EHaltViewMode.All);
		}
	}
}
