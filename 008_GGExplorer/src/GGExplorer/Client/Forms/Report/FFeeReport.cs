/*
 * Builds a monthly fee report. The UI thread reads the selected month and filter items, then a
 * worker thread builds a company table, with one row per company that passes the filters and a
 * final total row. Each company row holds its own per-transport table, which has a group of
 * columns for every day of the month. FinishBind runs on the UI thread and binds the company table
 * to the left grid. Selecting a company row puts that row's transport table into the right grid,
 * where day cells are coloured and given tooltips by fee status. Every month or filter change goes
 * through BindReport, and printing and two spreadsheet exports work from the grids as they stand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GGExplorer.DataLib;
using System.Data;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.Client.Forms.Request;
using gartenix.Core;
using System.Drawing;
using CarlosAg.ExcelXmlWriter;
using GGExplorer.Client.Forms.Tool;
using System.Drawing.Printing;
using System.Threading;
using System.Reflection;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.DataVisualization;

namespace GGExplorer.Client.Forms.Report {
	partial class FFeeReport : FBase {
		/// <summary>
		/// One row per company that passed the filters, plus a final total row whose Company cell
		/// is DBNull. A new table is created on every bind.
		/// </summary>
		DataTable mCompanyReport;
		/// <summary>
		/// Number of grdReport rows already printed. It carries across PrintPage calls so each page
		/// continues where the previous one stopped.
		/// </summary>
		int mPrintedRows;
		/// <summary>
		/// Set from the selected month in BindReport. It fixes how many day column groups the
		/// transport tables get, and the grid setup and tooltip loops must use the same count.
		/// </summary>
		int mDaysInMonth;
		Thread mBindThread;
		/// <summary>
		/// Always the first day of a month, because every combo item is built by adding whole
		/// months to 1 January 2011.
		/// </summary>
		DateTime mDateMonth;
		/// <summary>
		/// Written by the worker when the build throws, then shown and cleared by FinishBind on the
		/// UI thread.
		/// </summary>
		Exception mError;
		/// <summary>
		/// Company and transport selected before a rebind, so FinishBind can select the same
		/// entities again in the new tables.
		/// </summary>
		GGCompany mSelectedCompany;
		GGTransport mSelectedTransport;
		/// <summary>
		/// Stays true while the constructor fills the combo box, because setting SelectedIndex in
		/// BindMonth raises SelectedIndexChanged, which would otherwise start a bind before the
		/// form is ready.
		/// </summary>
		bool mPreventBind = true;
		List<ECompanyStatus> mAllowedStatusList = new List<ECompanyStatus>();
		bool mOnlyUnapproved;
		bool mOnlyNoRequests;

		/// <summary>
		/// Filter items must exist before the first bind, since BindReport reads their check
		/// states. The flag is cleared only once both lists are filled, and then exactly one bind
		/// runs.
		/// </summary>
		public FFeeReport() {
			InitializeComponent();
			BindStatusFilter();
			BindMonth();
			mPreventBind = false;
			BindReport();
		}

		/// <summary>
		/// Companies with the first three statuses are shown by default. The last two items carry
		/// int tags 0 and 1, which BindReport reads as the only-without-requests and
		/// only-unapproved switches.
		/// </summary>
		void BindStatusFilter() {
			AddStatusFilter(ECompanyStatus.Normal, true);
			AddStatusFilter(ECompanyStatus.Limited, true);
			AddStatusFilter(ECompanyStatus.Debtor, true);
			AddStatusFilter(ECompanyStatus.Disabled, false);
			AddStatusFilter(ECompanyStatus.Archive, false);
			AddStatusFilter(ECompanyStatus.Demo, false);
            AddFilter("Тільки без заяв", false,  0);
			AddFilter("Тільки непідтверджені", false, 1);
		}

		void AddStatusFilter(ECompanyStatus pStatus, bool pChecked) {
			AddFilter(Format.GetEnumFieldDescription(pStatus), pChecked, pStatus);
		}

		/// <summary>
		/// The Tag holds either an ECompanyStatus or an int. BindReport tells the two kinds apart
		/// by type, and every check toggle rebuilds the report.
		/// </summary>
		private void AddFilter(string pText, bool pChecked, object pTag) {
			ToolStripMenuItem mi = new ToolStripMenuItem(pText);
			mi.Checked = pChecked;
			mi.CheckOnClick = true;
			mi.Tag = pTag;
			mi.CheckedChanged += mnuStatusFilter_CheckedChanged;
			btnStatusFilter.DropDownItems.Add(mi);
		}

		void mnuStatusFilter_CheckedChanged(object sender, EventArgs e) {
			BindReport();
		}

		/// <summary>
		/// Lists months from January 2011 up to six months past the current one. For example, if
		/// today is 15 March 2024, the last item is September 2024, and Count - 7 steps back six
		/// items to March 2024, which is the current month.
		/// </summary>
		void BindMonth() {
            DateTime date = new DateTime(2011, 1, 1);
			for (; date < DateTime.Now.AddMonths(6); date = date.AddMonths(1)) {
				cmbMonth.Items.Add(new ComboItem<DateTime>(date.ToString("yyyy MMMM"), date));
			}
			cmbMonth.SelectedIndex = cmbMonth.Items.Count - 7;
		}

		private void cmbMonth_SelectedIndexChanged(object sender, EventArgs e) {
			BindReport();
		}

		private void cmbCompany_SelectedIndexChanged(object sender, EventArgs e) {
			BindReport();
		}

		/// <summary>
		/// Filters the transport table now shown through its DefaultView. Single quotes are doubled
		/// to fit DataView expression syntax, and rows whose TransportName equals the total label
		/// are always kept.
		/// </summary>
		private void pnlFilter_FilterChanged(object sender, EventArgs e) {
			DataTable dt = (DataTable)grdReport.DataSource;
			if (pnlFilter.Text == "") {
				dt.DefaultView.RowFilter = "";
			} else {
				dt.DefaultView.RowFilter = "TransportName LIKE '%" + pnlFilter.Text.Replace("'", "''") + "%' OR TransportName='Усього'";
			}
		}

		/// <summary>
		/// Resets the page counter and applies the margins from settings before the dialog. The
		/// document then prints through docPrint_PrintPage.
		/// </summary>
		private void mnuPrint_Click(object sender, EventArgs e) {
			docPrint.DocumentName = "Білінговий звіт за " + cmbMonth.Text;
			mPrintedRows = 0;
			docPrint.DefaultPageSettings.Margins = GGSettings.Instance.DefaultPrinterMargins;
			if (dlgPrint.ShowDialog() == DialogResult.OK) {
				docPrint.Print();
			}
		}

		private void mnuPrintPreview_Click(object sender, EventArgs e) {
			dlgPrintPreview.ShowDialog();
		}

		private void mnuExportOOXML_Click(object sender, EventArgs e) {
			Exporter.ExportXLS("Білінговий звіт за" + cmbMonth.SelectedItem.ToString(), grdReport);
		}

		/// <summary>
		/// PrinterTool.PrintDataGrid prints from row mPrintedRows on and returns how many rows fit
		/// on the page. With 120 rows and 50 per page, the count runs 50, 100, 120, so three pages
		/// print.
		/// </summary>
		private void docPrint_PrintPage(object sender, PrintPageEventArgs e) {
			mPrintedRows += PrinterTool.PrintDataGrid(docPrint.DocumentName, Font, grdReport, e, mPrintedRows);
			if (mPrintedRows < grdReport.Rows.Count) {
				e.HasMorePages = true;
			}
		}

		/// <summary>
		/// Resets the counter at the start of every print job, so print preview, which does not go
		/// through mnuPrint_Click, also starts from the first row.
		/// </summary>
		private void docPrint_BeginPrint(object sender, PrintEventArgs e) {
			mPrintedRows = 0;
		}

		/// <summary>
		/// Day column names are "Day" plus the day number, so for "Day17" Substring(3) gives 17.
		/// The matching request is then read from the hidden "Request17" column of the same row.
		/// </summary>
		private void grdReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
			string fName = grdReport.Columns[e.ColumnIndex].Name;
			if (e.RowIndex >= 0 && fName.StartsWith("Day")) {
				int day = CConvert.GetInt(fName.Substring(3));
				GGRequest request = grdReport.Rows[e.RowIndex].Cells["Request" + day].Value as GGRequest;
				if (request != null) {
					FRequestView fRequest = new FRequestView(request);
					fRequest.Show();
				}
			}
		}

		/// <summary>
		/// Shows the selected company's transport table in the right grid. Selecting the total row
		/// shows the combined table of every listed company.
		/// </summary>
		private void grdCompany_SelectionChanged(object sender, EventArgs e) {
			if (grdCompany.SelectedRows.Count > 0) {
				// Each company row carries its own transport DataTable, which is shown as is. The
				// old columns go first: Mono's grid removes them one by one on a new source and
				// formats the rows left between, whose cells miss the removed ones.
				grdReport.Columns.Clear();
				grdReport.DataSource = grdCompany.SelectedRows[0].Cells["TransportReport"].Value;
				TuneTransportReportColumns();
				SetTransportToolTips();
			}
		}

		/// <summary>
		/// Stops a running build so that it cannot invoke FinishBind on a form that is closing.
		/// </summary>
		private void FFeeReport_FormClosing(object sender, FormClosingEventArgs e) {
			if (mBindThread != null) {
				mBindThread.Abort();
			}
		}

		/// <summary>
		/// All report rebuilds start here. The current selections are saved before the grid is
		/// cleared, and the controls are disabled so no second change can arrive while the worker
		/// runs.
		/// </summary>
		void BindReport() {
			if (mPreventBind) {
				return;
			}
            // Any earlier build is aborted first, so only one worker fills mCompanyReport at a
            // time.
            if (mBindThread != null) {
                mBindThread.Abort();
            }
            if (grdCompany.SelectedRows.Count > 0) {
                mSelectedCompany = grdCompany.SelectedRows[0].Cells["Company"].Value as GGCompany;
            }
            if (grdReport.SelectedRows.Count > 0) {
                mSelectedTransport = grdReport.SelectedRows[0].Cells["Transport"].Value as GGTransport;
            }
            grdReport.DataSource = null;
			imgLoading.Visible = true;
			btnExport.Enabled = false;
			btnPrint.Enabled = false;
			grdCompany.Enabled = false;
			cmbMonth.Enabled = false;
			pnlFilter.Enabled = false;
			btnReload.Enabled = false;
			btnStatusFilter.Enabled = false;
            mError = null;
			// Month, day count and filter settings are copied into fields here on the UI thread,
			// and the worker reads only those fields.
			mDateMonth = ComboItem<DateTime>.GetSelected(cmbMonth.ComboBox);
			mDaysInMonth = DateTime.DaysInMonth(mDateMonth.Year, mDateMonth.Month);
			GGRequest.DummyInit();
			mAllowedStatusList.Clear();
			mOnlyNoRequests = false;
			mOnlyUnapproved = false;
			// Every drop-down item was added by AddFilter, so each one is a ToolStripMenuItem. An
			// int tag other than 0 or 1 has no effect.
			foreach (ToolStripMenuItem mi in btnStatusFilter.DropDownItems) {
				if (mi.CheckState == CheckState.Checked) {
                    if (mi.Tag is ECompanyStatus) {
                        mAllowedStatusList.Add((ECompanyStatus)mi.Tag);
                    } else if (mi.Tag is int) {
                        switch((int)mi.Tag) {
                            case 0:
                                mOnlyNoRequests = true;
                                break;
                            case 1:
                                mOnlyUnapproved = true;
                                break;
                        }
                    }
				}
			}
			mBindThread = new Thread(BindReportProc);
			mBindThread.Start();
		}

		/// <summary>
		/// Runs on the worker thread. Whether the build succeeds or fails, FinishBind is marshalled
		/// to the UI thread through FMain.Instance.InvokeMethod, and any exception is logged and
		/// kept in mError for FinishBind to show.
		/// </summary>
		void BindReportProc() {
			try {
				FillCompanyColumns();
				BindCompanyData();
			} catch (Exception ex) {
				CLog.Instance.AppendError(ex);
				mError = ex;
			} finally {
				FMain.Instance.InvokeMethod(new MethodInvoker(FinishBind));
				mBindThread = null;
			}
		}

		private void FillCompanyColumns() {
			mCompanyReport = new DataTable();
			mCompanyReport.Columns.Add("Company", typeof(GGCompany));
			mCompanyReport.Columns.Add("TransportReport", typeof(DataTable));
			mCompanyReport.Columns.Add("CompanyName", typeof(string));
			mCompanyReport.Columns.Add("PlannedFee", typeof(float));
			mCompanyReport.Columns.Add("CountedFee", typeof(float));
			mCompanyReport.Columns.Add("SwitchedOffFee", typeof(float));
			mCompanyReport.Columns.Add("FailedFee", typeof(float));
			mCompanyReport.Columns.Add("HasUnapproved", typeof(bool));
			mCompanyReport.Columns.Add("HasNoReq", typeof(bool));
			mCompanyReport.Columns.Add("TransportCount", typeof(int));
			mCompanyReport.Columns.Add("AccountedTransport", typeof(int));
			mCompanyReport.Columns.Add("NotAccountedTransport", typeof(int));
		}

		/// <summary>
		/// Fees are added to the totals for every company with an allowed status, before the
		/// unapproved and no-request filters are checked. Transport counts, flags and the combined
		/// transport table include only the companies actually added as rows.
		/// </summary>
		private void BindCompanyData() {
			DataTable resultTable = CreateTransportTable();
			float plannedFee = 0, countedFee = 0, switchedOffFee = 0, failedFee = 0;
			int totalTransportCount = 0, totalAccountedTransport = 0;
			bool hasTotalUnapproved = false, hasTotalNoReq = false;

			foreach (GGCompany curComp in GGCompany.GetAll()) {
                if (mAllowedStatusList.Contains(curComp.Status)) {
					DataRow companyRow = mCompanyReport.NewRow();
					companyRow["Company"] = curComp;
					companyRow["CompanyName"] = curComp.DisplayName;
					float compFee = curComp.GetPlannedFee(mDateMonth);
					plannedFee += compFee;
					companyRow["PlannedFee"] = compFee;
					compFee = curComp.GetCountedFee(mDateMonth);
					countedFee += compFee;
					companyRow["CountedFee"] = compFee;
					compFee = curComp.GetSwitchedOffFee(mDateMonth);
					switchedOffFee += compFee;
					companyRow["SwitchedOffFee"] = compFee;
					compFee = curComp.GetFailedFee(mDateMonth);
					failedFee += compFee;
					companyRow["FailedFee"] = compFee;
					bool hasUnapproved; bool hasNoReq;
					DataTable transportReport = BindTransportReport(curComp, out hasUnapproved, out hasNoReq);
					if (!mOnlyUnapproved || hasUnapproved) {
                        if (!mOnlyNoRequests || hasNoReq) {
                            if (hasUnapproved) {
                                hasTotalUnapproved = true;
                            }
                            if (hasNoReq) {
                                hasTotalNoReq = true;
                            }
                            companyRow["HasUnapproved"] = hasUnapproved;
                            companyRow["HasNoReq"] = hasNoReq;
                            companyRow["TransportReport"] = transportReport;
                            // Copies the company's transport rows into the combined table used by
                            // the total row. Both tables come from CreateTransportTable with the
                            // same day count, so their columns match.
                            foreach (DataRow r in transportReport.Rows) {
                                resultTable.ImportRow(r);
                            }
                            int totalTransport = GGTransport.GetByCompany(curComp).Count;
                            int accountedTransport = curComp.GetAccountedTransport(mDateMonth);
                            companyRow["TransportCount"] = totalTransport;
                            companyRow["AccountedTransport"] = accountedTransport;
                            companyRow["NotAccountedTransport"] = totalTransport - accountedTransport;
                            totalTransportCount += totalTransport;
                            totalAccountedTransport += accountedTransport;
                            mCompanyReport.Rows.Add(companyRow);
                        }
					}
				}
			}
			// The total row is marked by DBNull in Company. Formatting draws it bold, the
			// double-click handler skips it, and ExportTotal writes no cells for it.
			DataRow totalRow = mCompanyReport.NewRow();
			totalRow["Company"] = DBNull.Value;
			totalRow["CompanyName"] = "Усього";
			totalRow["PlannedFee"] = plannedFee;
			totalRow["CountedFee"] = countedFee;
			totalRow["SwitchedOffFee"] = switchedOffFee;
			totalRow["FailedFee"] = failedFee;
			totalRow["TransportReport"] = resultTable;
			totalRow["HasUnapproved"] = hasTotalUnapproved;
            totalRow["HasNoReq"] = hasTotalNoReq;
			totalRow["TransportCount"] = totalTransportCount;
			totalRow["AccountedTransport"] = totalAccountedTransport;
			totalRow["NotAccountedTransport"] = totalTransportCount - totalAccountedTransport;
			mCompanyReport.Rows.Add(totalRow);
		}

		/// <summary>
		/// The columns are Company, Transport, TransportName, then Day, Status, Request and DayFee
		/// for each day, then five month columns. A 30-day month therefore gives 3 + 120 + 5 = 128
		/// columns.
		/// </summary>
		private DataTable CreateTransportTable() {
			DataTable resultTable = new DataTable();
			resultTable.Columns.Add("Company", typeof(GGCompany));
			resultTable.Columns.Add("Transport", typeof(GGTransport));
			resultTable.Columns.Add("TransportName", typeof(string));
			for (int day = 1; day <= mDaysInMonth; day++) {
				resultTable.Columns.Add("Day" + day, typeof(string));
				resultTable.Columns.Add("Status" + day, typeof(EFeeDayStatus));
				resultTable.Columns.Add("Request" + day, typeof(GGRequest));
				resultTable.Columns.Add("DayFee" + day, typeof(float));
			}
			resultTable.Columns.Add("CountedFee", typeof(float));
			resultTable.Columns.Add("SwitchedOffFee", typeof(float));
			resultTable.Columns.Add("FailedFee", typeof(float));
			resultTable.Columns.Add("HasUnapproved", typeof(bool));
            resultTable.Columns.Add("HasNoReq", typeof(bool));
			return resultTable;
		}

		/// <summary>
		/// Builds one row per transport of the company. The out flags become true if any transport
		/// has no request at all, or if any day has an unapproved status.
		/// </summary>
		DataTable BindTransportReport(GGCompany pCompany, out bool pHasUnapproved, out bool pNoRequests) {
			pHasUnapproved = false;
            pNoRequests = false;
			DataTable resultTable = CreateTransportTable();
			foreach (GGTransport curTr in GGTransport.GetByCompany(pCompany)) {
				DataRow trRow = resultTable.NewRow();
                trRow["HasNoReq"] = false;
				if (curTr.GetFirstRequest() == null) {
					pNoRequests = true;
					trRow["HasNoReq"] = true;
				}
				trRow["Company"] = pCompany;
				trRow["Transport"] = curTr;
				trRow["TransportName"] = curTr.DisplayName;
				for (int day = 1; day <= mDaysInMonth; day++) {
					DateTime curDay = mDateMonth.AddDays(day - 1);
					GGRequest request = curTr.GetFeeRequestForDay(curDay);
					trRow["DayFee" + day] = curTr.GetFeeForDay(curDay);
					EFeeDayStatus status = curTr.GetFeeStatusForDay(curDay);
					// A day counts as unapproved when its status is NormalNotApproved or falls
					// between FailedNotApproved and SwitchOffTooShort in the enum's numeric order.
					if ((status == EFeeDayStatus.NormalNotApproved) ||
						(status >= EFeeDayStatus.FailedNotApproved && status <= EFeeDayStatus.SwitchOffTooShort)) {
						pHasUnapproved = true;
						trRow["HasUnapproved"] = true;
					} else {
						trRow["HasUnapproved"] = false;
					}
					// The day text is "●" when a request exists and is not paperized. It gets "#"
					// appended when HasDiscountForDay returns 1 and "!" when it returns 2, so an
					// unpaperized request with result 2 reads "●!".
					string dayDoc = (request == null || request.Paperized) ? "" : "●";
					if (curTr.HasDiscountForDay(curDay) == 1) {
						dayDoc += "#";
					} else if (curTr.HasDiscountForDay(curDay) == 2) {
						dayDoc += "!";
					}
					trRow["Day" + day] = dayDoc;
					trRow["Status" + day] = status;
					trRow["Request" + day] = request;
				}
				trRow["CountedFee"] = curTr.GetCountedFeeForMonth(mDateMonth);
				trRow["SwitchedOffFee"] = curTr.GetSwitchedOffFeeForMonth(mDateMonth);
				trRow["FailedFee"] = curTr.GetFailedFeeForMonth(mDateMonth);
				resultTable.Rows.Add(trRow);
			}
			return resultTable;
		}

		/// <summary>
		/// Runs on the UI thread after every build. It binds the new company table or shows the
		/// error, then re-enables the controls that BindReport disabled.
		/// </summary>
		void FinishBind() {
			if (mError != null) {
				FErrorReport errorReport = new FErrorReport();
				errorReport.ShowError(mError.Message, mError);
				mError = null;
			} else {
                grdCompany.DataSource = mCompanyReport;
                TuneCompanyReportColumns();
                grdReport.DataSource = null;
			}
            imgLoading.Visible = false;
            btnExport.Enabled = true;
            btnPrint.Enabled = true;
            grdCompany.Enabled = true;
            cmbMonth.Enabled = true;
            pnlFilter.Enabled = true;
            btnReload.Enabled = true;
            btnStatusFilter.Enabled = true;
            SelectEntity(grdCompany, mSelectedCompany, "Company");
            // Called directly so the right grid is filled from the selected company row even when
            // reselecting did not raise SelectionChanged. The transport can only be reselected
            // after this, once its table is bound.
            grdCompany_SelectionChanged(this, EventArgs.Empty);
            SelectEntity(grdReport, mSelectedTransport, "Transport");
		}

        /// <summary>
        /// Selects the first row whose named cell equals the entity and scrolls to it if it is off
        /// screen. A null entity, or one not found in the grid, leaves the selection unchanged.
        /// </summary>
        private void SelectEntity(DataGridView pGrid, IGGLogicBase pEntity, string pName) {
            if (pEntity != null) {
                foreach (DataGridViewRow r in pGrid.Rows) {
                    if (pEntity.Equals(r.Cells[pName].Value)) {
                        r.Selected = true;
                        if (!r.Displayed) {
                            pGrid.FirstDisplayedScrollingRowIndex = r.Index;
                        }
                        break;
                    }
                }
            }
        }

		private void TuneCompanyReportColumns() {
			SetupColumn(grdCompany, "Company", "", false, "");
			SetupColumn(grdCompany, "TransportReport", "", false, "");
			SetupColumn(grdCompany, "CompanyName", "Компанія", true, "");
			SetupColumn(grdCompany, "PlannedFee", "План", true, "f2");
			SetupColumn(grdCompany, "CountedFee", "Нараховано", true, "f2");
			SetupColumn(grdCompany, "SwitchedOffFee", "Вимкнено", true, "f2");
			SetupColumn(grdCompany, "FailedFee", "Збої", true, "f2");
			SetupColumn(grdCompany, "HasUnapproved", "", false, "");
			SetupColumn(grdCompany, "HasNoReq", "", false, "");
			SetupColumn(grdCompany, "TransportCount", "Усього одиниць", true, "");
			SetupColumn(grdCompany, "AccountedTransport", "Повний місяць", true, "");
			SetupColumn(grdCompany, "NotAccountedTransport", "Не повний місяць", true, "");
		}

		private void TuneTransportReportColumns() {
			SetupColumn(grdReport, "Company", "", false, "");
			SetupColumn(grdReport, "Transport", "", false, "");
			SetupColumn(grdReport, "TransportName", "Транспорт", true, "");
			for (int day = 1; day <= mDaysInMonth; day++) {
				SetupColumn(grdReport, "Day" + day, day.ToString(), true, "");
				SetupColumn(grdReport, "Status" + day, day.ToString(), false, "");
				SetupColumn(grdReport, "Request" + day, day.ToString(), false, "");
				SetupColumn(grdReport, "DayFee" + day, day.ToString(), false, "");
			}
			SetupColumn(grdReport, "CountedFee", "Нараховано", true, "f2");
			SetupColumn(grdReport, "SwitchedOffFee", "Вимкнено", true, "f2");
			SetupColumn(grdReport, "FailedFee", "Збої", true, "f2");
			SetupColumn(grdReport, "HasUnapproved", "", false, "");
            SetupColumn(grdReport, "HasNoReq", "", false, "");
		}

		/// <summary>
		/// Columns are looked up by name, so every name passed in must exist in the bound table.
		/// Columns whose names start with "Day" get a fixed width of 24 pixels, and the others size
		/// to their cells.
		/// </summary>
		void SetupColumn(DataGridView pGrid, string pColName, string pTitle, bool pVisible, string pFormat) {
			DataGridViewColumn col = pGrid.Columns[pColName];
			col.Visible = pVisible;
			col.HeaderText = pTitle;
			col.DefaultCellStyle.Format = pFormat;
			if (pColName.StartsWith("Day")) {
				col.Width = 24;
			} else {
				col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			}
		}

		/// <summary>
		/// A day cell takes its colour from the Status column for the same day. The selection
		/// colour is set to match, so a selected row still shows each day's status.
		/// </summary>
		private void grdReport_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
			string colName = grdReport.Columns[e.ColumnIndex].Name;
			if (colName.StartsWith("Day")) {
				int day = CConvert.GetInt(colName.Substring(3));
				EFeeDayStatus status = (EFeeDayStatus)grdReport.Rows[e.RowIndex].Cells["Status" + day].Value;
				switch (status) {
					case EFeeDayStatus.FailedApproved:
						e.CellStyle.BackColor = Color.Red;
						break;
					case EFeeDayStatus.FailedNotApproved:
						e.CellStyle.BackColor = Color.Orange;
						break;
					case EFeeDayStatus.NormalApproved:
						e.CellStyle.BackColor = Color.Green;
						break;
					case EFeeDayStatus.NormalNotApproved:
						e.CellStyle.BackColor = Color.LightGreen;
						break;
					case EFeeDayStatus.SwitchedOffApproved:
						e.CellStyle.BackColor = Color.Gray;
						break;
					case EFeeDayStatus.SwitchedOffNotApproved:
						e.CellStyle.BackColor = Color.LightGray;
						break;
					case EFeeDayStatus.SwitchOffTooShort:
						e.CellStyle.BackColor = Color.LightSkyBlue;
						break;
					case EFeeDayStatus.NotCommissioned:
						e.CellStyle.BackColor = Color.White;
						break;
				}
				// Without this line, the grid's blue selection colour would hide the status colour
				// on the selected row.
				e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
			} else if ((bool)grdReport.Rows[e.RowIndex].Cells["HasUnapproved"].Value) {
				e.CellStyle.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// The HasNoReq check comes after HasUnapproved, so a row with both flags is shown in red.
		/// </summary>
		private void grdCompany_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
			if (grdCompany.Rows[e.RowIndex].Cells["Company"].Value == DBNull.Value) {
				e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
			}
			if ((bool)grdCompany.Rows[e.RowIndex].Cells["HasUnapproved"].Value) {
				e.CellStyle.ForeColor = Color.Orange;
			}
			if ((bool)grdCompany.Rows[e.RowIndex].Cells["HasNoReq"].Value) {
				e.CellStyle.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// Tooltips are attached to the cells after each binding, because they depend on the bound
		/// table. Each one has three lines: the day status, whether the day is documented, and the
		/// planned daily fee.
		/// </summary>
		private void SetTransportToolTips() {
			foreach (DataGridViewRow r in grdReport.Rows) {
				for (int day = 1; day <= mDaysInMonth; day++) {
					EFeeDayStatus status = (EFeeDayStatus)r.Cells["Status" + day].Value;
					DataGridViewCell cell = r.Cells["Day" + day];
					switch(status) {
						case EFeeDayStatus.FailedApproved:
							cell.ToolTipText = "Збій обладнання";
							break;
						case EFeeDayStatus.FailedNotApproved:
							cell.ToolTipText = "Непідтверджений збій обладнання";
							break;
						case EFeeDayStatus.NormalApproved:
							cell.ToolTipText = "Робочий режим";
							break;
						case EFeeDayStatus.NormalNotApproved:
							cell.ToolTipText = "Робочий режим не підтверджено";
							break;
						case EFeeDayStatus.SwitchedOffApproved:
							cell.ToolTipText = "Вимкнено, підтверджено";
							break;
						case EFeeDayStatus.SwitchedOffNotApproved:
							cell.ToolTipText = "Вимкнено, не підтверджено";
							break;
						case EFeeDayStatus.SwitchOffTooShort:
							cell.ToolTipText = "Занадто короткий період відключення";
							break;
						case EFeeDayStatus.NotCommissioned:
							cell.ToolTipText = "Не введено в експлуатацію";
							break;
					}
					// A day cell with no text counts as documented, and any other text gives the
					// second wording.
					if (String.IsNullOrEmpty(cell.Value as string)) {
						cell.ToolTipText += Environment.NewLine + "Підтверджено документально";
					} else {
						cell.ToolTipText += Environment.NewLine + "Не підтверджено документально";
					}
					float dayFee = (float)r.Cells["DayFee" + day].Value;
					// The fee is formatted with the C specifier, so the currency symbol and layout
					// follow the current culture.
					cell.ToolTipText += String.Format("{0}Запланована абонплата: {1:C}", Environment.NewLine, dayFee);
				}
			}
		}

		/// <summary>
		/// Drops the cached data of every transport before rebuilding, so the new report reads
		/// fresh values.
		/// </summary>
		void btnReload_Click(object sender, EventArgs e) {
			foreach (GGTransport transport in GGTransport.GetAll()) {
				transport.DropCache();
			}
			BindReport();
		}

		/// <summary>
		/// Opens the editor for the selected company. The total row has DBNull in its Company cell
		/// and opens nothing.
		/// </summary>
		private void grdCompany_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
			if (grdCompany.SelectedRows.Count > 0) {
				object companyCell = grdCompany.SelectedRows[0].Cells["Company"].Value;
				if (!DBNull.Value.Equals(companyCell)) {
					GGExplorer.Client.Forms.Admin.FCompanyEdit f = new GGExplorer.Client.Forms.Admin.FCompanyEdit((GGCompany)companyCell);
					f.Show();
				}
			}
		}

		/// <summary>
		/// The range starts at the first day of the selected month and ends at the first day of the
		/// next month. Because ExportTotal includes the end month, this default gives two month
		/// columns.
		/// </summary>
		private void mnuExportTotal_Click(object sender, EventArgs e) {
			FSelectDateRange fSelectRange = new FSelectDateRange();
			fSelectRange.DateFrom = mDateMonth.Date;
			fSelectRange.DateTo = mDateMonth.AddMonths(1).Date;
			if (fSelectRange.ShowDialog() == DialogResult.OK) {
				string fileName = Exporter.OpenFile("Книга OOXML, *.xls", "*.xls");
				if (!String.IsNullOrEmpty(fileName)) {
					ExportTotal(fileName, fSelectRange.DateFrom, fSelectRange.DateTo);
				}
			}
		}

		/// <summary>
		/// Writes one column per month and one row per company listed in the left grid, with that
		/// company's counted fee for each month. Months are compared as Year * 12 + Month, so from
		/// 2024-03-01 to 2024-04-01 the months compared are 2024*12+3 and 2024*12+4, and the sheet
		/// gets the columns 03.2024 and 04.2024.
		/// </summary>
		void ExportTotal(string pFileName, DateTime pFrom, DateTime pTo) {
			Workbook wb = new Workbook();
			wb.SpreadSheetComponentOptions.SpreadsheetAutoFit = true;
			Worksheet sh = wb.Worksheets.Add("Sheet 1");
			WorksheetRow r = sh.Table.Rows.Add();
			WorksheetStyle hdStyle = new WorksheetStyle("Head");
			hdStyle.Font.Bold = true;
			wb.Styles.Add(hdStyle);
			AddColumn(sh, r, "Компанія", 200);
			for (DateTime date = pFrom; date.Year * 12 + date.Month <= pTo.Year * 12 + pTo.Month; date = date.AddMonths(1)) {
				AddColumn(sh, r, date.ToString("MM.yyyy"), 100);
			}
			// Every grid row adds a sheet row, but only rows holding a GGCompany get cells, so the
			// total row stays empty.
			foreach (DataGridViewRow row in grdCompany.Rows) {
				r = sh.Table.Rows.Add();
				r.AutoFitHeight = true;
				GGCompany comp = row.Cells["Company"].Value as GGCompany;
				if (comp != null) {
					r.Cells.Add(comp.DisplayName);
					for (DateTime date = pFrom; date.Year * 12 + date.Month <= pTo.Year * 12 + pTo.Month; date = date.AddMonths(1)) {
						// The fee is formatted with two decimals, and any comma is replaced with a
						// dot, so the cell keeps a dot decimal separator under cultures that use
						// commas.
						WorksheetCell c = new WorksheetCell(comp.GetCountedFee(date).ToString("f2").Replace(",", "."), DataType.Number);
						r.Cells.Add(c);
					}
				}
			}
			// A failed save is logged and reported in a message box, and the error does not
			// propagate to the caller.
			try {
				wb.Save(pFileName);
			} catch (Exception ex) {
				CLog.Instance.AppendError(ex);
				GGMessageBox.Error(ex.Message);
			}
		}

		/// <summary>
		/// Adds a column of the given width and a header cell in the "Head" style. ExportTotal
		/// registers that style in the workbook before any call to this method.
		/// </summary>
		private void AddColumn(Worksheet pSheet, WorksheetRow pRow, string pCaption, int pWidth) {
			pSheet.Table.Columns.Add(pWidth);
			pRow.AutoFitHeight = true;
			WorksheetCell c = new WorksheetCell(pCaption, "Head");
			pRow.Cells.Add(c);
		}
	}
}
