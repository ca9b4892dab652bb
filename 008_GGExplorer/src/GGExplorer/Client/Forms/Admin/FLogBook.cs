/*
 * Shows logbook entries in a read-only grid and narrows them with a row filter. The constructors
 * choose which transport the side list offers, either all of it or one vehicle. Init then builds
 * the in-memory table, fills it from GGLogBook.MyLogBook, restores the saved grid layout and sets
 * the default date range. BindFilter rebuilds the filter from the date pickers, the transport
 * selection and the search text each time one of them changes. Printing walks the grid rows page
 * by page, and export writes the grid to a spreadsheet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;
using gartenix.Core;
using System.Text;
using GGExplorer.Client.Properties;
using GGExplorer.Client.Controls.ReportRequest;
using System.Drawing.Printing;

namespace GGExplorer.Client.Forms.Admin
{
	internal partial class FLogBook : FBase
	{
        /// <summary>
        /// Transport offered in the side list; it is filled only by the constructors.
        /// </summary>
        private List<GGTransport> mSelectedTransport = new List<GGTransport>();
        /// <summary>
        /// Backing table for grdLog; its column names must match the grid columns' DataPropertyName
        /// values.
        /// </summary>
        private DataTable mLogTab = new DataTable();

        public FLogBook() {
            InitializeComponent();
            mSelectedTransport.AddRange(GGTransport.GetAll());
            Init();
        }

        public FLogBook(GGTransport pTransport) {
            InitializeComponent();
            mSelectedTransport.Add(pTransport);
            Init();
        }

        private void Init() {
            // Makes string comparisons in the RowFilter, including LIKE, ignore case.
            mLogTab.CaseSensitive = false;
            mLogTab.Columns.Add("EventTime", typeof(DateTime));
            mLogTab.Columns.Add("RegTime", typeof(DateTime));
            mLogTab.Columns.Add("Event", typeof(string));
            mLogTab.Columns.Add("Comment", typeof(string));
            mLogTab.Columns.Add("Transport", typeof(string));
            mLogTab.Columns.Add("Distance", typeof(int));
            mLogTab.Columns.Add("TransportID", typeof(long));
            mLogTab.Columns.Add("LogCell", typeof(object));
            // The grid must have a DataSource before the saved layout is applied below, because
            // the layout refers to its columns.
            DataBind();

            GGUser.Current.GuiSettings.LoadDataGridView(grdLog);

            // Setting the pickers raises ValueChanged, which rebuilds the filter with these dates.
            // The first bind used the pickers' initial values.
            dtpFrom.Value = DateTime.Now.Date.AddMonths(-6);
            // End of today: midnight tomorrow minus 1 ms, so with today 00:00 the upper bound is
            // 23:59:59.999.
            dtpTo.Value = DateTime.Now.Date.AddDays(1).AddMilliseconds(-1);
        }

        public override ECmd AcceptedCommands
        {
            get { return ECmd.DataTableChanged; }
        }

		public override void Command(Cmd pCmd)
		{
			// Both notifications rebind their data and return; changes to any other table are
			// ignored.
			base.Command(pCmd);
		    if (pCmd.Command == ECmd.DataTableChanged) {
		        if (pCmd.TableID == ETableID.TTransport) {
                    BindTransport();
		            return;
		        }
                if (pCmd.TableID == ETableID.TLogBook) {
                    BindLog();
                    return;
                }
		    }
		}

        protected override void OnFormClosing(FormClosingEventArgs e) {
            // Pairs with LoadDataGridView in Init, so column layout survives between sessions.
            GGUser.Current.GuiSettings.SaveDataGridView(grdLog);
            base.OnFormClosing(e);
        }

        #region Bind
        private void DataBind() {
            BindTransport();
            BindLog();
        }

        private void BindLog() {
            // Removes rows only; the columns defined in Init stay.
            mLogTab.Clear();
            foreach (GGLogBook log in GGLogBook.MyLogBook) {
                DataRow r = mLogTab.NewRow();
                r["EventTime"] = log.EventTime;
                r["RegTime"] = log.CreateTime;
                r["Event"] = log.EventText;
                r["Comment"] = log.Comment;
                r["Distance"] = log.Odometer / 1000;
                r["Transport"] = log.Transport == null ? "" : log.Transport.DisplayName;
                // Entries without transport get ID 0, which the filter's "TransportID<=0" case
                // selects.
                r["TransportID"] = log.Transport == null ? 0 : log.Transport.ID;
                // A DeviceChanged entry is kept only if its transport's wear list has an item
                // named TextParam. Otherwise continue skips Rows.Add, and entries with no
                // transport are kept.
                switch (log.EventType) {
                    case ELogBookEvent.DeviceChanged: {
                        if (log.Transport == null) break;
                        bool find = false;
                        foreach (GGTransportWear wear in log.Transport.WearList) {
                            if (wear.Name == log.TextParam) {
                                find = true;
                                break;
                            }
                        }
                        if (!find)
                            continue;
                    } 
                    break;
                }
                mLogTab.Rows.Add(r);
            }
            grdLog.DataSource = mLogTab;
            // Reapplies the current filter to the refilled table.
            BindFilter();
        }

        private void BindTransport() {
            lstTransport.BindData(mSelectedTransport);
        }

        private void BindFilter() {
            StringBuilder filter = new StringBuilder();
            filter.Append("EventTime>='");
            filter.Append(dtpFrom.Value.ToString());
            filter.Append("'");
            filter.Append(" and EventTime<='");
            filter.Append(dtpTo.Value);
            filter.Append("'");
            // No selection keeps only entries without transport, and a selection as large as all
            // transport adds no transport condition. Any other selection becomes an IN list.
            if (lstTransport.SelectedTransport.Count == 0) {
                filter.Append(" and TransportID<=0");
            } else if (lstTransport.SelectedTransport.Count != GGTransport.GetAll().Count) {
                filter.Append(" and TransportID in (");
                foreach (GGTransport ggTransport in lstTransport.SelectedTransport) {
                    filter.Append(ggTransport.ID);
                    filter.Append(",");
                }
                // Drops the trailing comma, so IDs 3 and 7 give "TransportID in (3,7)".
                filter.Remove(filter.Length - 1, 1);
                filter.Append(")");
            }
            string part = pnlFilter.Text.Trim().ToLower();
            if (part.Length > 0) {
                // The same escaped text is matched against Event, Comment and Transport.
                part = EscapeLike(part.ToLower());
                filter.Append(" and (Event LIKE '%");
                filter.Append(part);
                filter.Append("%' or Comment LIKE '%");
                filter.Append(part);
                filter.Append("%' or Transport LIKE '%");
                filter.Append(part);
                filter.Append("%')");
            }
            mLogTab.DefaultView.RowFilter = filter.ToString();
        }

        /// <summary>
        /// Bracket-wraps the LIKE wildcard and bracket characters so they match literally, and
        /// doubles single quotes so they stay inside the literal. For example "50%" becomes "50[%]"
        /// and "o'k" becomes "o''k".
        /// </summary>
        private static string EscapeLike(string value) {
            StringBuilder escaped = new StringBuilder(value.Length);
            foreach (char c in value) {
                if (c == '[' || c == ']' || c == '*' || c == '%') {
                    escaped.Append('[').Append(c).Append(']');
                } else if (c == '\'') {
                    escaped.Append("''");
                } else {
                    escaped.Append(c);
                }
            }
            return escaped.ToString();
        }

        #endregion

        private void dtpFrom_ValueChanged(object sender, EventArgs e) {
            BindFilter();
        }

        private void dtpTo_ValueChanged(object sender, EventArgs e) {
            BindFilter();
        }

        private void pnlFilter_FilterChanged(object sender, EventArgs e) {
            BindFilter();
        }

        private void btnLogBookAddEvent_Click(object sender, EventArgs e) {
            FLogBookEdit edit = new FLogBookEdit();
            edit.ShowDialog();
        }

        private void lstTransport_SelectionChanged(object sender, EventArgs e) {
            BindFilter();
        }

        private void mnuPrintPreview_Click(object sender, EventArgs e) {
            dlgPreview.ShowDialog();
        }

        private void mnuPrint_Click(object sender, EventArgs e) {
            // Margins come from the settings before the dialog opens, so the user sees them there.
            docPrint.DefaultPageSettings.Margins = GGSettings.Instance.DefaultPrinterMargins;
            DialogResult result = dlgPrint.ShowDialog();
            if (result == DialogResult.OK) {
                try {
                    docPrint.Print();
                }
                catch (Exception ex) {
                    // A printing failure is logged and shown to the user instead of leaving the
                    // handler.
                    CLog.Instance.AppendError(ex);
                    GGMessageBox.PrinterError(ex);
                }
            }
        }

        /// <summary>
        /// Rows printed so far in the current job. It is shared by BeginPrint and PrintPage, and
        /// the reset lets every print or preview start again from row 0.
        /// </summary>
        private int mPrintedRows = 0;
        private void docPrint_BeginPrint(object sender, PrintEventArgs e) {
            mPrintedRows = 0;
        }

        private void docPrint_PrintPage(object sender, PrintPageEventArgs e) {
            // PrintDataGrid prints from row mPrintedRows and returns how many rows fit on this
            // page. With 120 rows and 50 per page the total goes 50, 100, 120, giving three pages.
            mPrintedRows += PrinterTool.PrintDataGrid(docPrint.DocumentName, Font, grdLog, e, mPrintedRows);
            if (mPrintedRows < grdLog.Rows.Count) {
                e.HasMorePages = true;
            }
        }

        private void mnuExportXls_Click(object sender, EventArgs e) {
            // Exports the grid as it is, which includes the current filter.
            Exporter.ExportXLS("Бортовий журнал", grdLog);
        }
	}
}
