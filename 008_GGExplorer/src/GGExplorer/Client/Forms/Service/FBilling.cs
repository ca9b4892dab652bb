/*
 * Shows a monthly billing report as three linked views: companies on the left, the selected
 * company's transports with one coloured cell per day on the top right, and the applications
 * behind the selected cells on the bottom right. BindReport reads the month combo and the checked
 * items of the filter drop-down into fields. It then builds mCompanyReport, where each company row
 * carries its own per-transport DataTable, and FinishBind binds that table and restores the
 * previous selection. Selecting a company swaps that transport table into grdReport, and selecting
 * cells there feeds wdeApplications. Context-menu items open application dialogs, and data-change
 * commands trigger a delayed rebind through tmrBind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls.Editor;
using GGExplorer.Client.Forms.Admin;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;
using gartenix.Core;
using GGExplorer.Client.Controls.Grid;
using System.Text;
using GGExplorer.Client.Forms.Report;
using GGExplorer.Client.Map.GGMap;
using GGExplorer.Client.Forms.Tool;

namespace GGExplorer.Client.Forms.Service
{
    internal partial class FBilling : FBase
    {
        /// <summary>
        /// Backing table of grdCompany. Its hidden TransportReport column holds the per-transport
        /// DataTable that grdCompany_SelectionChanged binds to grdReport, and its last row is the
        /// summary row.
        /// </summary>
        DataTable mCompanyReport;
        /// <summary>
        /// Shared by docPrint_PrintPage across pages: the number of rows of the current print phase
        /// already put on paper, passed back to the printer helper as the start row of the next
        /// page.
        /// </summary>
        int mPrintedRows = 0;
        /// <summary>
        /// Set together with mDateMonth in BindReport; CreateTransportTable,
        /// TuneTransportReportColumns and SetTransportToolTips use it as the count of DayItem
        /// columns, so they only agree when built for the same month.
        /// </summary>
        int mDaysInMonth = 0;
        DateTime mDateMonth = new DateTime();
        /// <summary>
        /// Exception caught by BindReportProc; FinishBind reports it and clears it.
        /// </summary>
        Exception mError;
        /// <summary>
        /// Remembered across a rebind so FinishBind can re-select the same company and transport.
        /// Null when the summary row is selected.
        /// </summary>
        GGCompany mSelectedCompany;
        GGTransport mSelectedTransport;

        /// <summary>
        /// Set from the checked integer-tagged filter items in BindReport and read by
        /// BindCompanyData; each one drops companies that fail its test.
        /// </summary>
        bool mOnlyUnapproved = false;
        bool mOnlyNoRequests = false;
        bool mOnlyMulti = false;
        bool mHideMulti = false;
        bool mOnlyVirtual = false;
        bool mOnlyBadBalance = false;
        bool mHideBadBalance = false;

        /// <summary>
        /// True until FBilling_Shown has filled the filter and month controls, so the
        /// SelectedIndexChanged raised while BindMonth sets the initial month does not start a
        /// bind.
        /// </summary>
        bool mPreventBind = true;

        /// <summary>
        /// Rebuilt on each BindReport from the checked filter items. A company must have a checked
        /// status and a checked agent to be listed; the manager list has its own rule in
        /// BindCompanyData.
        /// </summary>
        List<ECompanyStatus> mAllowedStatusList = new List<ECompanyStatus>();
        List<GGServiceGroup> mAllowedAgentList = new List<GGServiceGroup>();
        List<GGUser> mAllowedManagersList = new List<GGUser>();

        /// <summary>
        /// Optional outside restriction set by SetFilter; null means no restriction on companies or
        /// transports.
        /// </summary>
        List<GGCompany> mCompanyFilter;
        List<GGTransport> mTranportFilter;

        /// <summary>
        /// Print phase for docPrint_PrintPage: 0 prints the transport grid, 1 the company grid, 2
        /// the applications list; BeginPrint resets it to 0.
        /// </summary>
        int mPrintingDoc = 0;

        public FBilling()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the outside company and transport filters and rebinds only when at least one of
        /// them is a different list object. Passing null for either removes that restriction.
        /// </summary>
        public void SetFilter(List<GGCompany> pCompanies, List<GGTransport> pTransport)
        {
            bool zReBind = false;
            // Compares references, not contents, so changing the items of the list already held
            // and passing the same list again does not rebind.
            if (mCompanyFilter != pCompanies)
            {
                mCompanyFilter = pCompanies;
                zReBind = true;
            }
            if (mTranportFilter != pTransport)
            {
                mTranportFilter = pTransport;
                zReBind = true;
            }
            if (zReBind) BindReport();
        }

        /// <summary>
        /// The order matters: the filter items and month list are built while mPreventBind is still
        /// true, so none of their events bind early. Binding is then enabled and BindReport runs
        /// once with the full filter state.
        /// </summary>
        private void FBilling_Shown(object sender, EventArgs e)
        {
            BindStatusFilter();
            BindMonth();
            mPreventBind = false;
            // Export, the filter drop-down and statistics are shown only to users with the
            // CompanyViewAll permission.
            btnExport.Visible = btnStatusFilter.Visible = btnStats.Visible = GGUser.Current.Can(EGroupPermission.CompanyViewAll);

            BindReport();

            // The approve action is added only for users who may approve requests and only when
            // the main window's current map is a WGGMap.
            if (GGUser.Current.Can(EGroupPermission.RequestApprove) && FMain.Instance.CurrentMap is WGGMap)
            {
                wdeApplications.Actions.Add(new DataEditorAction { ActionName = "approve", Text = "Підтвердити" });
            }

            btnImportBalance.Visible = GGUser.Current.Can(EGroupPermission.CompanyListEdit);
            mnuExportWithSIM.Visible = GGUser.Current.Can(EGroupPermission.CompanyListEdit);

            wdeApplications.InfoBarVisible = false;
            UpdateTransportRowCount();
        }
        /// <summary>
        /// Fills the filter drop-down. The Tag of each item decides its meaning in BindReport: an
        /// ECompanyStatus, an int flag code, a GGServiceGroup for the agent, or a GGUser for the
        /// manager. Normal, Limited and Debtor start checked; the rest start unchecked.
        /// </summary>
        private void BindStatusFilter()
        {
            AddStatusFilter(ECompanyStatus.Normal, true);
            AddStatusFilter(ECompanyStatus.Limited, true);
            AddStatusFilter(ECompanyStatus.Debtor, true);
            AddStatusFilter(ECompanyStatus.Disabled, false);
            AddStatusFilter(ECompanyStatus.Archive, false);
            AddStatusFilter(ECompanyStatus.Demo, false);
            btnStatusFilter.DropDownItems.Add(new ToolStripSeparator());
            // The int tags map to the flag switch in BindReport: 0 only without applications, 1
            // only unapproved, 2 only balance below counted fee, 5 hide those, 3 only
            // multi-companies, 6 hide them, 4 only virtual.
            AddFilter("Тільки без заяв", false, 0);
            AddFilter("Тільки непідтверджені", false, 1);
            AddFilter("Тільки Баланс < Нараховано", false, 2);
            AddFilter("Приховати Баланс < Нараховано", false, 5);
            AddFilter("Мультикомпанії", false, 3);
            AddFilter("Без мультикомпаній", false, 6);
            AddFilter("Віртуальні", false, 4);
            btnStatusFilter.DropDownItems.Add(new ToolStripSeparator());
            // Every agent starts checked, so a company appears only while its agent's item stays
            // checked.
            foreach (GGServiceGroup lServiceGroup in GGServiceGroup.GetAll())
            {
                AddFilter(lServiceGroup.Name, true, lServiceGroup);
            }
            btnStatusFilter.DropDownItems.Add(new ToolStripSeparator());

            // Keyed by manager ID, so each manager gets exactly one item however many companies
            // they manage; companies without a manager add none.
            Dictionary<long, bool> zMList = new Dictionary<long, bool>();
            foreach (var zCompany in GGCompany.GetAll())
            {
                if (zCompany.Manager == null || zMList.ContainsKey(zCompany.Manager.ID)) continue;
                zMList.Add(zCompany.Manager.ID, true);
                AddFilter(zCompany.Manager.DisplayName, true, zCompany.Manager);


            }

            // Together these let the user tick several items in one visit: Closing keeps the
            // drop-down open after an item click, and Closed rebinds once when it finally closes.
            btnStatusFilter.DropDown.Closing += new ToolStripDropDownClosingEventHandler(DropDown_Closing);
            btnStatusFilter.DropDown.Closed += new ToolStripDropDownClosedEventHandler(DropDown_Closed);
        }

        void DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            BindReport();
        }

        void DropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Cancelling only the ItemClicked reason keeps the list open after a tick; clicking
            // outside still closes it and triggers DropDown_Closed.
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked) e.Cancel = true;
        }

        private void AddStatusFilter(ECompanyStatus pStatus, bool pChecked)
        {
            AddFilter(Format.GetEnumFieldDescription(pStatus), pChecked, pStatus);
        }
        /// <summary>
        /// CheckOnClick makes each click toggle Checked; BindReport later reads CheckState and the
        /// Tag.
        /// </summary>
        private void AddFilter(string pText, bool pChecked, object pTag)
        {
            ToolStripMenuItem lButton = new ToolStripMenuItem(pText);
            lButton.Checked = pChecked;
            lButton.CheckOnClick = true;
            lButton.Tag = pTag;
            btnStatusFilter.DropDownItems.Add(lButton);
        }
        private void mnuStatusFilter_CheckedChanged(object sender, EventArgs e)
        {
            BindReport();
        }

        // ----- Date functions -----
        private void BindMonth()
        {
            // Adds one item per month from a fixed first month until the first day of a month
            // reaches six months past now, so the list always ends about six months ahead.
            DateTime lMonthStart = new DateTime(2011, 1, 1);
            while (lMonthStart < DateTime.Now.AddMonths(6))
            {
                cmbMonth.Items.Add(new ComboItem<DateTime>(lMonthStart.ToString("yyyy MMMM"), lMonthStart));
                lMonthStart = lMonthStart.AddMonths(1);
            }
            // If today lies in month M (and it is not exactly midnight on the first), the last
            // item added is M+6, so Count-7 selects M. This fires SelectedIndexChanged, which is
            // ignored while mPreventBind is set.
            cmbMonth.SelectedIndex = cmbMonth.Items.Count - 7;
        }
        private void cmbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindReport();
        }

        // ----- Exports functions -----
        private void mnuPrint_Click(object sender, EventArgs e)
        {
            // Names the job after the shown month and starts from row 0; BeginPrint resets the
            // counters again when the job starts.
            docPrint.DocumentName = "Білінговий звіт за " + cmbMonth.Text;
            mPrintedRows = 0;
            docPrint.DefaultPageSettings.Margins = GGSettings.Instance.DefaultPrinterMargins;
            if (dlgPrint.ShowDialog() == DialogResult.OK)
            {
                docPrint.Print();
            }
        }

        private void mnuPrintPreview_Click(object sender, EventArgs e)
        {
            dlgPrintPreview.ShowDialog();
        }

        private void mnuExportOOXML_Click(object sender, EventArgs e)
        {
            Exporter.ExportXLS("Білінговий звіт за " + cmbMonth.SelectedItem.ToString(), grdReport);
        }

        /// <summary>
        /// Prints as many rows as fit on the page for the current phase. The printer helper returns
        /// the count printed from mPrintedRows onward, and the phase advances once that reaches the
        /// grid's row count.
        /// </summary>
        private void docPrint_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Assumes another page is needed; only the end of phase 1 or phase 2 sets it back to
            // false.
            e.HasMorePages = true;
            switch (mPrintingDoc)
            {
                case 0:
                    // Phase 0: transport rows. When finished it moves to phase 1 and leaves
                    // HasMorePages true, so the company grid starts on a new page of the same job.
                    mPrintedRows += PrinterTool.PrintDataGrid(docPrint.DocumentName, Font, grdReport, e, mPrintedRows);
                    if (mPrintedRows >= grdReport.Rows.Count)
                    {
                        mPrintingDoc++;
                        mPrintedRows = 0;
                    }
                    break;
                case 1:
                    // Phase 1: company rows, including the summary row. When finished it ends the
                    // job and moves the phase on to 2.
                    mPrintedRows += PrinterTool.PrintDataGrid(docPrint.DocumentName, Font, grdCompany, e, mPrintedRows);
                    if (mPrintedRows >= grdCompany.Rows.Count)
                    {
                        e.HasMorePages = false;
                        mPrintingDoc++;
                        mPrintedRows = 0;
                    }
                    break;
                case 2:
                    // Phase 2 prints the applications list items and sets the phase to 3, which
                    // matches no case.
                    mPrintedRows += PrinterTool.PrintList(docPrint.DocumentName, Font, e, wdeApplications.EntityList, mPrintedRows);
                    if (mPrintedRows >= wdeApplications.EntityList.Items.Count)
                    {
                        e.HasMorePages = false;
                        mPrintedRows = 0;
                        mPrintingDoc = 3;
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs at the start of each print or preview, so every job starts again at phase 0, row 0.
        /// </summary>
        private void docPrint_BeginPrint(object sender, PrintEventArgs e)
        {
            mPrintedRows = 0;
            mPrintingDoc = 0;
        }

        /// <summary>
        /// Only acts when a row is selected. It rebuilds the transport columns for the current
        /// month and then binds the selected company's transport table. The summary row carries the
        /// combined table of all listed companies.
        /// </summary>
        private void grdCompany_SelectionChanged(object sender, EventArgs e)
        {
            if (grdCompany.SelectedRows.Count > 0)
            {
                mSelectedCompany = grdCompany.SelectedRows[0].Cells["Company"].Value as GGCompany;
                TuneTransportReportColumns();
                // Bound directly to the per-company table built by BindTransportReport, once the
                // columns are made.
                grdReport.DataSource = grdCompany.SelectedRows[0].Cells["TransportReport"].Value;
                if (mSelectedCompany != null)
                {
                    // The applications list shows the month's applications of the selected
                    // company; the summary row has no company and gets an empty list.
                    wdeApplications.BindData(mSelectedCompany.Billing.GetBillingForMonth(mDateMonth).Apps);
                }
                else
                {
                    wdeApplications.BindData(new List<GGApplication>());
                }
                SetTransportToolTips();
                UpdateTransportRowCount();
            }
        }

        /// <summary>
        /// Builds, for every cell of every day, a tooltip listing each service with its state text
        /// and cost for that day. It reads the transport from the hidden Transport column and the
        /// day billing by zero-based index, so DayItem5 uses ByDay[4].
        /// </summary>
        private void SetTransportToolTips()
        {
            foreach (DataGridViewRow zRow in grdReport.Rows)
            {
                GGTransport zTransport = (GGTransport)zRow.Cells["Transport"].Value;
                for (int i = 1; i <= mDaysInMonth; i++)
                {
                    DataGridViewCell zCell = zRow.Cells["DayItem" + (i)];
                    // ByDay is zero-based while the column names start at DayItem1, hence i - 1.
                    BillingItem zBilling = zTransport.Billing.GetBillingForMonth(mDateMonth).ByDay[i - 1];
                    string zToolTip = "\r\nСтан сервісів:\r\n";
                    foreach (GGService zService in zBilling.ServiceStatus.Keys)
                    {
                        string zState = "Невідомо";
                        switch (zBilling.ServiceStatus[zService].App.Type)
                        {
                            case EApplicationType.Fail:
                                zState = "Перерахунок";
                                break;
                            case EApplicationType.Off:
                                zState = "Вимкнено";
                                break;
                            case EApplicationType.On:
                                zState = "Підключено";
                                break;
                            case EApplicationType.TempOff:
                                zState = "Тимчасово вимкнено";
                                break;
                        }
                        // {2:C} formats the cost as currency in the current culture.
                        zToolTip += string.Format("{0}: {1}. {2:C}\r\n", zService.Name, zState, zBilling.ServiceStatus[zService].Cost);
                    }
                    // The unapproved note wins. The trial-period note is added only when the day
                    // has no applications and SwitchOffNoApplication has been set to something
                    // past the default DateTime (year 1).
                    if (zBilling.UnapprovedApps.Count > 0) zToolTip += "\r\nЄ непідтверджені заявки";
                    else if (zBilling.Apps.Count == 0 && zTransport.Config.SwitchOffNoApplication.Year > 1) zToolTip += "\r\nДемо-період до " + zTransport.Config.SwitchOffNoApplication.ToShortDateString();

                    zCell.ToolTipText = zToolTip;
                }
            }
        }

        private void FFeeReport_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Full rebuild of both grids. It remembers the current selection, clears grdReport and
        /// disables the controls that could start another rebuild. It then reads the month and the
        /// checked filter items into fields and builds through BindReportProc. Does nothing until
        /// FBilling_Shown clears mPreventBind.
        /// </summary>
        private void BindReport()
        {
            if (mPreventBind) return;
            using (new TimeTester(50, "BindReport"))
            {
                // Captured before the grids are cleared so FinishBind can find the same company
                // and transport again.
                if (grdCompany.SelectedRows.Count > 0) mSelectedCompany = grdCompany.SelectedRows[0].Cells["Company"].Value as GGCompany;
                if (grdReport.SelectedCells.Count > 0) mSelectedTransport = grdReport.Rows[grdReport.SelectedCells[0].RowIndex].Cells["Transport"].Value as GGTransport;

                // Cleared first so the grid does not keep showing a table from the previous month
                // while its columns change.
                grdReport.DataSource = null;
                imgLoading.Visible = true;
                btnExport.Enabled = false;
                btnPrint.Enabled = false;
                grdCompany.Enabled = false;
                cmbMonth.Enabled = false;
                txtTransportFilter.Enabled = false;
                txtCompanyFilter.Enabled = false;
                btnReload.Enabled = false;
                btnStatusFilter.Enabled = false;
                mError = null;
                // The selected item holds the first day of the month; the number of days sizes
                // every day-column loop below.
                mDateMonth = ComboItem<DateTime>.GetSelected(cmbMonth.ComboBox);
                mDaysInMonth = DateTime.DaysInMonth(mDateMonth.Year, mDateMonth.Month);

                GGRequest.DummyInit();
                GGApplication.DummyInit();

                // All filter fields start cleared and are then set only from items checked now.
                // Unchecking every item in a group therefore means an empty list, not no filter.
                mAllowedStatusList.Clear();
                mOnlyNoRequests = false;
                mOnlyUnapproved = false;
                mOnlyVirtual = false;
                mOnlyMulti = false;
                mHideMulti = false;
                mOnlyBadBalance = false;
                mHideBadBalance = false;
                mAllowedAgentList.Clear();
                mAllowedManagersList.Clear();
                // Iterates all drop-down items; separators fail the cast to ToolStripMenuItem and
                // are skipped.
                foreach (object lObj in btnStatusFilter.DropDownItems)
                {
                    ToolStripMenuItem lItem = lObj as ToolStripItem as ToolStripMenuItem;
                    if (lItem != null && lItem.CheckState == CheckState.Checked)
                    {
                        if (lItem.Tag is ECompanyStatus)
                        {
                            mAllowedStatusList.Add((ECompanyStatus)lItem.Tag);
                        }
                        else if (lItem.Tag is GGServiceGroup)
                        {
                            mAllowedAgentList.Add((GGServiceGroup)lItem.Tag);
                        }
                        else if (lItem.Tag is GGUser)
                        {
                            mAllowedManagersList.Add((GGUser)lItem.Tag);
                        }
                        else if (lItem.Tag is int)
                        {
                            // Codes match the ones given in BindStatusFilter; an unknown code is
                            // ignored.
                            switch ((int)lItem.Tag)
                            {
                                case 0:
                                    mOnlyNoRequests = true;
                                    break;
                                case 1:
                                    mOnlyUnapproved = true;
                                    break;
                                case 2:
                                    mOnlyBadBalance = true;
                                    break;
                                case 3:
                                    mOnlyMulti = true;
                                    break;
                                case 4:
                                    mOnlyVirtual = true;
                                    break;
                                case 5:
                                    mHideBadBalance = true;
                                    break;
                                case 6:
                                    mHideMulti = true;
                                    break;
                            }
                        }
                    }
                }
                // Runs synchronously, inside the timing block, on the UI thread.
                BindReportProc();
            }
            // Refreshes the row labels after grdReport has been rebound by FinishBind.
            UpdateTransportRowCount();
        }

        /// <summary>
        /// Any exception from building the tables is logged and kept in mError; FinishBind runs
        /// either way and decides, from mError, whether to show an error or bind the tables.
        /// </summary>
        private void BindReportProc()
        {
            try
            {
                using (new TimeTester(1, "FillCompanyColumns"))
                {
                    FillCompanyColumns();
                }
                using (new TimeTester(1, "BindCompanyData"))
                {
                    BindCompanyData();
                }
            }
            catch (Exception zE)
            {
                CLog.Instance.AppendError(zE);
                mError = zE;
            }
            finally
            {
                using (new TimeTester(1, "FinishBind"))
                {
                    FinishBind();
                }
            }
        }

        /// <summary>
        /// Creates a fresh, empty company table each time, so no rows survive from the last bind;
        /// BindCompanyData fills it. The column names are the ones TuneCompanyReportColumns and the
        /// handlers look up.
        /// </summary>
        private void FillCompanyColumns()
        {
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
            mCompanyReport.Columns.Add("CreditLimit", typeof(decimal));
            mCompanyReport.Columns.Add("Balance", typeof(decimal));
            mCompanyReport.Columns.Add("Status", typeof(string));
        }

        /// <summary>
        /// Adds one row per company that passes every filter, then a summary row. Fees come from
        /// the company's billing for mDateMonth. Each row gets its own transport table, and all of
        /// those tables' rows are also copied into one combined table for the summary row.
        /// </summary>
        private void BindCompanyData()
        {
            // Created with the same schema as each company's transport table, which ImportRow
            // below needs so the copied values line up by column.
            DataTable zCompanyReport = CreateTransportTable();
            float zPlannedFee = 0;
            float zCountedFee = 0;
            float zSwitchedOffFee = 0;
            float zFailedFee = 0;

            int zAllTransport = 0;
            int zAccTransport = 0;
            decimal zBalance = 0;
            decimal zLimit = 0;

            bool zHasUnapproved = false;
            bool zHasNoReq = false;
            foreach (GGCompany lCompany in GGCompany.GetAll())
            {
                // Status and agent must both be checked. Both lists start filled, so unchecking an
                // item hides its companies.
                if (!mAllowedStatusList.Contains(lCompany.Status)) continue;
                if (!mAllowedAgentList.Contains(lCompany.Agent)) continue;
                // With any manager checked, a company must have one of the checked managers, and
                // companies without a manager are dropped. With no manager checked, only companies
                // without a manager pass.
                if (lCompany.Manager != null && !mAllowedManagersList.Contains(lCompany.Manager)) continue;
                if (lCompany.Manager == null && mAllowedManagersList.Count > 0) continue;
                // The SetFilter list, when present, limits the report to its companies.
                if (mCompanyFilter != null && !mCompanyFilter.Contains(lCompany)) continue;

                DataRow lRow = mCompanyReport.NewRow();
                lRow["Company"] = lCompany;
                lRow["CompanyName"] = lCompany.DisplayName;

                // Fees are summed into the totals here, before the flag filters below are tested.
                BillingItem zBilling = lCompany.Billing.GetBillingForMonth(mDateMonth);
                zPlannedFee += zBilling.PlannedFee;
                lRow["PlannedFee"] = zBilling.PlannedFee;

                zCountedFee += zBilling.CountedFee;
                lRow["CountedFee"] = zBilling.CountedFee;

                zSwitchedOffFee += zBilling.SwitchedOffFee;
                lRow["SwitchedOffFee"] = zBilling.SwitchedOffFee;

                zFailedFee += zBilling.FailedFee;
                lRow["FailedFee"] = zBilling.FailedFee;

                bool zRHasUnapproved = zBilling.UnapprovedApps.Count > 0;
                bool zRHasNoReq = false;
                int zTransportCount = 0;

                // Scans every transport of the company. Any transport without applications this
                // month sets the no-request flag, but only transports passing the transport filter
                // are counted.
                foreach (GGTransport lTransport in GGTransport.GetByCompany(lCompany))
                {
                    if (lTransport.Billing.GetBillingForMonth(mDateMonth).Apps.Count == 0) zRHasNoReq = true;
                    if (mTranportFilter == null || mTranportFilter.Contains(lTransport)) zTransportCount++;
                }

                // Each checked flag drops companies that fail its test; several checked flags must
                // all pass.
                if (mOnlyUnapproved && !zRHasUnapproved) continue;
                if (mOnlyNoRequests && !zRHasNoReq) continue;
                // Example: balance 100 and counted fee 100.50 give -0.50. Only-bad keeps it and
                // hide-bad drops it. A difference between -0.01 and 0 is treated as not bad by
                // both.
                float zBalanceDiff = (float)lCompany.Balance - zBilling.CountedFee;
                if (mOnlyBadBalance && zBalanceDiff > -0.01) continue;
                if (mOnlyMulti && !lCompany.MultiCompany) continue;
                if (mHideMulti && lCompany.MultiCompany) continue;
                if (mOnlyVirtual && !lCompany.VirtualCompany) continue;
                if (mHideBadBalance && zBalanceDiff < -0.01) continue;

                if (zRHasUnapproved) zHasUnapproved = true;
                lRow["HasUnapproved"] = zRHasUnapproved;
                lRow["HasNoReq"] = zRHasNoReq;
                // The per-company table is kept in the row and later bound to grdReport when this
                // company is selected.
                DataTable lReport = BindTransportReport(lCompany);
                lRow["TransportReport"] = lReport;
                // Also copied into the combined table that the summary row shows.
                foreach (DataRow lReportRow in lReport.Rows)
                {
                    zCompanyReport.ImportRow(lReportRow);
                }

                // The accounted count comes from the company billing, while TransportCount applies
                // the transport filter; their difference gives the not-accounted column.
                int lAccounted = zBilling.AccountedTransport;


                lRow["TransportCount"] = zTransportCount;
                lRow["AccountedTransport"] = lAccounted;
                lRow["NotAccountedTransport"] = zTransportCount - lAccounted;
                lRow["CreditLimit"] = lCompany.CreditLimit;
                lRow["Balance"] = lCompany.Balance;
                lRow["Status"] = Format.GetEnumFieldDescription(lCompany.Status);
                zBalance += lCompany.Balance;
                zLimit += lCompany.CreditLimit;
                zAllTransport += zTransportCount;
                zAccTransport += lAccounted;

                mCompanyReport.Rows.Add(lRow);
            }
            // The summary row is marked by a DBNull Company. CellFormatting makes it bold, the
            // handlers skip it through as-casts or DBNull checks, and UpdateTransportRowCount
            // subtracts one for it.
            DataRow lSummary = mCompanyReport.NewRow();
            lSummary["Company"] = DBNull.Value;
            lSummary["CompanyName"] = "Усього";
            lSummary["PlannedFee"] = zPlannedFee;
            lSummary["CountedFee"] = zCountedFee;
            lSummary["SwitchedOffFee"] = zSwitchedOffFee;
            lSummary["FailedFee"] = zFailedFee;
            lSummary["TransportReport"] = zCompanyReport;
            lSummary["HasUnapproved"] = zHasUnapproved;
            lSummary["HasNoReq"] = zHasNoReq;
            lSummary["TransportCount"] = zAllTransport;
            lSummary["AccountedTransport"] = zAccTransport;
            lSummary["NotAccountedTransport"] = zAllTransport - zAccTransport;
            lSummary["CreditLimit"] = zLimit;
            lSummary["Balance"] = zBalance;
            mCompanyReport.Rows.Add(lSummary);
        }

        /// <summary>
        /// Schema shared by the per-company tables and the combined table, with one object column
        /// per day holding a list of colour layers. It depends on mDaysInMonth having been set for
        /// the selected month.
        /// </summary>
        private DataTable CreateTransportTable()
        {
            DataTable lTable = new DataTable();
            lTable.Columns.Add("Company", typeof(GGCompany));
            lTable.Columns.Add("Transport", typeof(GGTransport));
            lTable.Columns.Add("TransportName", typeof(string));
            for (int i = 1; i <= mDaysInMonth; i++) lTable.Columns.Add("DayItem" + i, typeof(object));
            lTable.Columns.Add("CountedFee", typeof(float));
            lTable.Columns.Add("SwitchedOffFee", typeof(float));
            lTable.Columns.Add("FailedFee", typeof(float));
            lTable.Columns.Add("HasUnapproved", typeof(bool));
            lTable.Columns.Add("HasNoReq", typeof(bool));
            return lTable;
        }

        /// <summary>
        /// Builds one row per transport of the company that passes the transport filter. Each day
        /// cell holds a list of colour layers, one per service with a status that day, which the
        /// DataGridViewLayerColumn draws.
        /// </summary>
        private DataTable BindTransportReport(GGCompany pCompany)
        {
            DataTable lTable = CreateTransportTable();
            foreach (GGTransport lTransport in GGTransport.GetByCompany(pCompany))
            {
                // Same transport filter as the count in BindCompanyData, so the row count matches
                // TransportCount.
                if (mTranportFilter != null && !mTranportFilter.Contains(lTransport)) continue;
                DataRow lRow = lTable.NewRow();
                lRow["HasNoReq"] = false;
                lRow["Company"] = pCompany;
                lRow["Transport"] = lTransport;
                lRow["TransportName"] = lTransport.DisplayName;
                BillingItem zBilling = lTransport.Billing.GetBillingForMonth(mDateMonth);
                // Loops over the billing's own day array, filling DayItem1 onward.
                for (int i = 1; i <= zBilling.ByDay.Length; i++)
                {
                    List<DataGridViewLayerValue> lLayer = new List<DataGridViewLayerValue>();
                    BillingItem zBillingItem = zBilling.ByDay[i - 1];
                    int zLayer = 0;
                    foreach (GGService lService in zBillingItem.ServiceStatus.Keys)
                    {
                        Color lColor = Color.Black;
                        // Colour by application type: red recalculation, teal off, light green on,
                        // orange temporarily off; any other type stays black.
                        switch (zBillingItem.ServiceStatus[lService].App.Type)
                        {
                            case EApplicationType.Fail:
                                lColor = Color.Red;
                                break;
                            case EApplicationType.Off:
                                lColor = Color.Teal;
                                break;
                            case EApplicationType.On:
                                lColor = Color.LightGreen;
                                break;
                            case EApplicationType.TempOff:
                                lColor = Color.Orange;
                                break;
                        }
                        // Each later service on the same day is darkened once more, so layers stay
                        // apart. With LightGreen (144,238,144), the second service gets
                        // 144-14=130, 238-23=215, 144-14=130.
                        for (int j = 0; j < zLayer; j++) lColor = Dark(lColor, 0.1F);
                        zLayer++;
                        // Solid fill when all is approved and the applied cost equals the
                        // service's list cost. A 25% hatch marks a cost that differs by more than
                        // 0.00001, and vertical hatching marks a day with unapproved applications.
                        if (zBillingItem.UnapprovedApps.Count == 0)
                        {
                            if (Math.Abs(zBillingItem.ServiceStatus[lService].App.Cost - lService.Cost) > 0.00001F)
                                lLayer.Add(new DataGridViewLayerValue { Color = lColor, Style = System.Drawing.Drawing2D.HatchStyle.Percent25 });
                            else
                                lLayer.Add(new DataGridViewLayerValue { Color = lColor});
                        }
                        else lLayer.Add(new DataGridViewLayerValue { Color = lColor, Style = System.Drawing.Drawing2D.HatchStyle.Vertical });
                    }
                    // A day with no service status gets a light grey layer while it falls before
                    // the transport's SwitchOffNoApplication date.
                    if (lLayer.Count == 0 && mDateMonth.AddDays(i - 1) < lTransport.Config.SwitchOffNoApplication) lLayer.Add(new DataGridViewLayerValue { Color = Color.LightGray });
                    lRow["DayItem" + i] = lLayer;
                }

                lRow["CountedFee"] = zBilling.CountedFee;
                lRow["SwitchedOffFee"] = zBilling.SwitchedOffFee;
                lRow["FailedFee"] = zBilling.FailedFee;
                lTable.Rows.Add(lRow);
            }
            return lTable;
        }

        /// <summary>
        /// Lowers each channel by the fraction p, truncating the subtracted part, and returns an
        /// opaque colour. With p = 0.1, 200 becomes 200 - 20 = 180.
        /// </summary>
        private Color Dark(Color c, float p)
        {
            
            return Color.FromArgb(c.R - (int)(c.R * p), c.G - (int)(c.G * p), c.B - (int)(c.B * p));
        }

        /// <summary>
        /// Either shows the error collected by BindReportProc, or binds the new company table,
        /// restores the controls, re-selects the remembered company and transport, and sets the
        /// company tooltips.
        /// </summary>
        private void FinishBind()
        {
            // On error the report dialog is shown and the method returns at once, so none of the
            // steps below run.
            if (mError != null)
            {
                FErrorReport lF = new FErrorReport();
                lF.ShowError(mError.Message, mError);
                mError = null;
                return;
            }
            GGCompany lSelCompany = mSelectedCompany;
            // Columns are cleared so the grid regenerates them from the new table;
            // TuneCompanyReportColumns then looks them up by name.
            grdCompany.Columns.Clear();
            grdCompany.DataSource = mCompanyReport;
            TuneCompanyReportColumns();
            grdReport.DataSource = null;
            imgLoading.Visible = false;
            btnExport.Enabled = true;
            btnPrint.Enabled = true;
            grdCompany.Enabled = true;
            cmbMonth.Enabled = true;
            txtTransportFilter.Enabled = true;
            txtCompanyFilter.Enabled = true;
            btnReload.Enabled = true;
            btnStatusFilter.Enabled = true;
            // The remembered company is copied first because the selection events during rebinding
            // overwrite mSelectedCompany.
            SelectEntity(grdCompany, lSelCompany, "Company");
            // Called directly so grdReport and the applications list follow the restored company,
            // whether or not selecting the row raised SelectionChanged.
            grdCompany_SelectionChanged(this, EventArgs.Empty);
            // The transport is re-selected only after its company's table has been bound above;
            // the TransportName cell is selected so the row shows as the current one.
            SelectEntity(grdReport, mSelectedTransport, "Transport", "TransportName");

            SetCompanyTooltips();
        }

        /// <summary>
        /// Sets a tooltip on the name cell of each company row; the summary row has no company and
        /// is skipped.
        /// </summary>
        private void SetCompanyTooltips()
        {
            foreach (DataGridViewRow lRow in grdCompany.Rows)
            {
                GGCompany lCompany = lRow.Cells["Company"].Value as GGCompany;
                if (lCompany != null) lRow.Cells["CompanyName"].ToolTipText = lCompany.Manager == null ? "Test" : "Менеджер: " + lCompany.Manager.DisplayName;
            }
        }

        private void SelectEntity(DataGridView pGrid, IGGLogicBase pRow, string pName)
        {
            SelectEntity(pGrid, pRow, pName, null);
        }
        /// <summary>
        /// Selects the first row whose hidden pName cell equals pRow, optionally also the
        /// pDisplayName cell, and scrolls to it when it is off screen. A null pRow leaves the
        /// selection as it is.
        /// </summary>
        private void SelectEntity(DataGridView pGrid, IGGLogicBase pRow, string pName, string pDisplayName)
        {
            if (pRow != null)
                foreach (DataGridViewRow lRow in pGrid.Rows)
                    if (pRow.Equals(lRow.Cells[pName].Value))
                    {
                        lRow.Selected = true;
                        if (!string.IsNullOrEmpty(pDisplayName)) lRow.Cells[pDisplayName].Selected = true;
                        // Scrolling happens only when the row is not already visible, so the view
                        // does not jump needlessly.
                        if (lRow.Displayed) break;
                        pGrid.FirstDisplayedScrollingRowIndex = lRow.Index;
                        break;
                    }
        }

        /// <summary>
        /// Names, titles, visibility and number formats for the generated company columns. Company,
        /// TransportReport and the two flag columns stay hidden but must exist, because the
        /// handlers read them by name.
        /// </summary>
        private void TuneCompanyReportColumns()
        {
            bool zCanSeeMoney = GGUser.Current.Can(EGroupPermission.CompanyViewAll);
            SetupColumn(grdCompany, "Company", "", false, "");
            SetupColumn(grdCompany, "TransportReport", "", false, "");
            SetupColumn(grdCompany, "CompanyName", "Компанія", true, "");
            SetupColumn(grdCompany, "PlannedFee", "План", false, "f2");
            SetupColumn(grdCompany, "CountedFee", "Нараховано", true, "f2");
            SetupColumn(grdCompany, "SwitchedOffFee", "Вимкнено", false, "f2");
            SetupColumn(grdCompany, "FailedFee", "Збої", false, "f2");
            SetupColumn(grdCompany, "HasUnapproved", "", false, "");
            SetupColumn(grdCompany, "HasNoReq", "", false, "");
            SetupColumn(grdCompany, "TransportCount", "Усього одиниць", true, "");
            SetupColumn(grdCompany, "AccountedTransport", "Повний місяць", false, "");
            SetupColumn(grdCompany, "NotAccountedTransport", "Не повний місяць", false, "");
            SetupColumn(grdCompany, "CreditLimit", "Кредит", false, "");
            // The balance is shown only with the CompanyViewAll permission; the credit limit and
            // plan stay hidden for everyone.
            SetupColumn(grdCompany, "Balance", "Баланс", zCanSeeMoney, "f2");
            SetupColumn(grdCompany, "Status", "Статус", true, "");
        }

        /// <summary>
        /// Rebuilds every column of grdReport for the current month's day count; called before each
        /// new DataSource, so the column names must match CreateTransportTable.
        /// </summary>
        private void TuneTransportReportColumns()
        {
            bool zCanSeeMoney = GGUser.Current.Can(EGroupPermission.CompanyViewAll);
            // Cleared because the number of day columns changes with the month. Every column is
            // made below, so none is generated from the table: Mono's grid would generate them again
            // on the first Add, beside these.
            grdReport.AutoGenerateColumns = false;
            grdReport.Columns.Clear();
            SetupColumn(grdReport, "Company", "", false, "");
            SetupColumn(grdReport, "Transport", "", false, "");
            SetupColumn(grdReport, "TransportName", "Транспорт", true, "");
            for (int i = 1; i <= mDaysInMonth; i++)
            {
                // Each day gets a custom layer column, titled with its day number, that draws the
                // colour list stored in the cell.
                SetupColumn(grdReport, "DayItem" + i, i.ToString(), true, "", new DataGridViewLayerColumn());
            }
            SetupColumn(grdReport, "CountedFee", "Нараховано", true, "f2");
            SetupColumn(grdReport, "SwitchedOffFee", "Вимкнено", zCanSeeMoney, "f2");
            SetupColumn(grdReport, "FailedFee", "Збої", zCanSeeMoney, "f2");
            SetupColumn(grdReport, "HasUnapproved", "", false, "");
            SetupColumn(grdReport, "HasNoReq", "", false, "");
        }

        private void SetupColumn(DataGridView pGrid, string pColName, string pTitle, bool pVisible, string pFormat)
        {
            SetupColumn(pGrid, pColName, pTitle, pVisible, pFormat, null);
        }
        /// <summary>
        /// Configures the column named pColName. It adds pCol when one is given, otherwise it
        /// reuses an existing column of that name, and failing that it adds a plain text column
        /// bound to the data field of the same name.
        /// </summary>
        private void SetupColumn(DataGridView pGrid, string pColName, string pTitle, bool pVisible, string pFormat, DataGridViewColumn pCol)
        {
            DataGridViewColumn col = pGrid.Columns[pColName];
            if (pCol != null)
            {
                pCol.DataPropertyName = pColName;
                pGrid.Columns.Add(pCol);
                col = pCol;
            }
            // Only reached when no column existed and none was supplied; Columns.Add returns the
            // new index, used to fetch the column.
            if (col == null)
            {
                col = pGrid.Columns[pGrid.Columns.Add(pColName, pTitle)];
                col.DataPropertyName = pColName;
            }
            col.Name = pColName;
            col.Visible = pVisible;
            col.HeaderText = pTitle;
            col.DefaultCellStyle.Format = pFormat;
            // DayItem columns get a fixed narrow width; all other columns size to their contents.
            if (pColName.StartsWith("Day"))
            {
                col.Width = 24;
            }
            else
            {
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            }
        }

        /// <summary>
        /// The summary row, marked by a DBNull Company, is bold. Rows default to black text, orange
        /// with unapproved applications and red with transports lacking applications; red wins
        /// because it is applied last.
        /// </summary>
        private void grdCompany_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (grdCompany.Rows[e.RowIndex].Cells["Company"].Value == DBNull.Value) e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
            e.CellStyle.ForeColor = Color.Black;
            if ((bool)grdCompany.Rows[e.RowIndex].Cells["HasUnapproved"].Value) e.CellStyle.ForeColor = Color.Orange;
            if ((bool)grdCompany.Rows[e.RowIndex].Cells["HasNoReq"].Value) e.CellStyle.ForeColor = Color.Red;
        }

        /// <summary>
        /// Drops the cached data of every transport and company before rebinding, so the report is
        /// rebuilt from fresh data rather than cached billing.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            foreach (GGTransport lT in GGTransport.GetAll())
            {
                lT.DropCache();
            }
            foreach (GGCompany lT in GGCompany.GetAll())
            {
                lT.DropCache();
            }
            BindReport();
        }

        /// <summary>
        /// Opens the company editor for the selected row; the summary row's DBNull value is
        /// skipped.
        /// </summary>
        private void grdCompany_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (grdCompany.SelectedRows.Count > 0)
            {
                object lObj = grdCompany.SelectedRows[0].Cells["Company"].Value;
                if (!DBNull.Value.Equals(lObj))
                {
                    FCompanyEdit lF = new FCompanyEdit((GGCompany)lObj);
                    lF.Show();
                }
            }
        }

        /// <summary>
        /// Asks for a date range and a target file, then writes one row per listed company with a
        /// counted-fee column per month.
        /// </summary>
        private void mnuExportTotal_Click(object sender, EventArgs e)
        {
            FSelectDateRange lF = new FSelectDateRange();
            lF.DateFrom = mDateMonth.Date;
            // The default range runs from the shown month to the next one; ExportTotal includes
            // both end months, so the default gives two month columns.
            lF.DateTo = mDateMonth.AddMonths(1).Date;
            if (lF.ShowDialog() == DialogResult.OK)
            {

                string lFileName = Exporter.OpenFile("Книга OOXML, *.xls", "*.xls");
                if (!string.IsNullOrEmpty(lFileName))
                {
                    ExportTotal(lFileName, lF.DateFrom, lF.DateTo);
                }
            }
        }

        /// <summary>
        /// Writes a spreadsheet with a bold header row and one row per row of grdCompany, in its
        /// current filter and order. The summary row has no company and leaves an empty row.
        /// </summary>
        private void ExportTotal(string pFileName, DateTime pFrom, DateTime pTo)
        {
            CarlosAg.ExcelXmlWriter.Workbook lBook = new CarlosAg.ExcelXmlWriter.Workbook();
            lBook.SpreadSheetComponentOptions.SpreadsheetAutoFit = true;
            CarlosAg.ExcelXmlWriter.Worksheet zSheet = lBook.Worksheets.Add("Sheet 1");
            CarlosAg.ExcelXmlWriter.WorksheetRow zRow = zSheet.Table.Rows.Add();

            CarlosAg.ExcelXmlWriter.WorksheetStyle lHeadStyle = new CarlosAg.ExcelXmlWriter.WorksheetStyle("Head");
            lHeadStyle.Font.Bold = true;
            lBook.Styles.Add(lHeadStyle);

            AddColumn(zSheet, zRow, "Компанія", 400);
            AddColumn(zSheet, zRow, "Баланс", 200);
            AddColumn(zSheet, zRow, "Статус", 200);
            // Compares months as Year*12+Month so only the month matters: a range from the 20th of
            // one month to the 5th of two months later gives three columns.
            for (DateTime i = pFrom; i.Year * 12 + i.Month <= pTo.Year * 12 + pTo.Month; i = i.AddMonths(1))
            {
                AddColumn(zSheet, zRow, i.ToString("MM.yyyy"), 100);
            }

            // Walks the grid's rows rather than mCompanyReport, so the company name filter applies
            // to the export.
            foreach (DataGridViewRow lRow in grdCompany.Rows)
            {
                zRow = zSheet.Table.Rows.Add();
                zRow.AutoFitHeight = true;
                GGCompany lCompany = lRow.Cells["Company"].Value as GGCompany;
                if (lCompany != null)
                {
                    zRow.Cells.Add(lCompany.DisplayName);
                    CarlosAg.ExcelXmlWriter.WorksheetCell lCell;
                    // Numbers are written with two decimals and a dot separator, so a balance
                    // shown as 1234,50 in a decimal-comma culture is stored as 1234.50 and parses
                    // as a Number cell.
                    lCell = new CarlosAg.ExcelXmlWriter.WorksheetCell(lCompany.Balance.ToString("f2").Replace(",", "."), CarlosAg.ExcelXmlWriter.DataType.Number);
                    zRow.Cells.Add(lCell);
                    zRow.Cells.Add(Format.GetEnumFieldDescription(lCompany.Status));
                    for (DateTime i = pFrom; i.Year * 12 + i.Month <= pTo.Year * 12 + pTo.Month; i = i.AddMonths(1))
                    {
                        lCell = new CarlosAg.ExcelXmlWriter.WorksheetCell(lCompany.Billing.GetBillingForMonth(i).CountedFee.ToString("f2").Replace(",", "."), CarlosAg.ExcelXmlWriter.DataType.Number);
                        zRow.Cells.Add(lCell);
                    }
                }
            }

            // A save failure is logged and shown instead of being thrown from the menu handler.
            try
            {
                lBook.Save(pFileName);
            }
            catch (Exception zE)
            {
                CLog.Instance.AppendError(zE);
                GGMessageBox.Error(zE.Message);
            }
        }

        /// <summary>
        /// Adds a column of the given width and a header cell using the "Head" style, which
        /// ExportTotal must add to the workbook first.
        /// </summary>
        private void AddColumn(
            CarlosAg.ExcelXmlWriter.Worksheet pSheet,
            CarlosAg.ExcelXmlWriter.WorksheetRow pRow,
            string pCaption,
            int pWidth)
        {
            pSheet.Table.Columns.Add(pWidth);
            pRow.AutoFitHeight = true;
            CarlosAg.ExcelXmlWriter.WorksheetCell lHCell = new CarlosAg.ExcelXmlWriter.WorksheetCell(pCaption, "Head");
            pRow.Cells.Add(lHCell);
        }

        private void btnOldBilling_Click(object sender, EventArgs e)
        {
            FFeeReport lF = new FFeeReport();
            lF.Show();
        }

        /// <summary>
        /// Changing the index raises cmbMonth_SelectedIndexChanged, which rebinds; at the first
        /// item nothing happens.
        /// </summary>
        private void btnMonthBack_Click(object sender, EventArgs e)
        {
            if (cmbMonth.SelectedIndex > 0)
            {
                cmbMonth.SelectedIndex--;
            }
        }

        private void btnMonthNext_Click(object sender, EventArgs e)
        {
            if (cmbMonth.SelectedIndex < cmbMonth.Items.Count - 1)
            {
                cmbMonth.SelectedIndex++;
            }
        }

        private void wdeApplications_EntityAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
        }

        /// <summary>
        /// The editor is modal, so the form waits for it; any rebind comes from the data-change
        /// commands handled in Command.
        /// </summary>
        private void wdeApplications_EntityEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FApplicationEdit lE = new FApplicationEdit((GGApplication)pRow);
            lE.ShowDialog();
        }

        /// <summary>
        /// Every request item is hidden first, then shown by selection. Cells only in the name
        /// column get the full menu from TuneReportMenu, cells only in day columns get
        /// recalculation, and an empty or mixed selection cancels the menu.
        /// </summary>
        private void mnuReport_Opening(object sender, CancelEventArgs e)
        {
            mnuRequestFail.Visible = false;
            mnuRequestOff.Visible = false;
            mnuRequestOn.Visible = false;
            mnuRequestTempOff.Visible = false;
            mnuTurnOnDisabled.Visible = false;
            if (grdReport.SelectedCells.Count == 0)
            {
                e.Cancel = true;
                return;
            }

            // True only when every selected cell lies in the transport name column.
            bool zTransport = true;
            foreach (DataGridViewCell zCell in grdReport.SelectedCells)
            {
                if (grdReport.Columns[zCell.ColumnIndex].DataPropertyName != "TransportName")
                {
                    zTransport = false;
                    break;
                }
            }
            if (zTransport)
            {
                TuneReportMenu();
            }
            else
            {
                // True only when every selected cell lies in a DayItem column.
                bool zDays = true;
                foreach (DataGridViewCell zCell in grdReport.SelectedCells)
                {
                    if (!grdReport.Columns[zCell.ColumnIndex].DataPropertyName.StartsWith("Day"))
                    {
                        zDays = false;
                        break;
                    }
                }

                if (zDays)
                {
                    mnuRequestFail.Visible = true;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The on, off and temporary-off items need the RequestAdd permission. Off and
        /// temporary-off are then shown only if a selected transport has a service that is on now,
        /// and turning services back on only if one is temporarily off. Recalculation appears when
        /// a selected transport has applications now.
        /// </summary>
        private void TuneReportMenu()
        {
            bool zA = GGUser.Current.Can(EGroupPermission.RequestAdd);
            mnuRequestOn.Visible = mnuRequestOff.Visible = mnuRequestTempOff.Visible = zA;
            List<GGTransport> zT = GetSelectedTransport();
            if (zA)
            {
                mnuRequestOff.Visible = false;
                mnuTurnOnDisabled.Visible = false;
                mnuRequestTempOff.Visible = false;
                foreach (GGTransport lTrans in zT)
                {
                    // Uses the billing for the current moment, not for the month shown in the
                    // grid.
                    foreach (BillingServiceStatus lStatus in lTrans.Billing.GetNow().ServiceStatus.Values)
                    {
                        if (lStatus.App.Type == EApplicationType.TempOff) mnuTurnOnDisabled.Visible = true;
                        else if (lStatus.App.Type == EApplicationType.On)
                        {
                            mnuRequestOff.Visible = true;
                            mnuRequestTempOff.Visible = true;
                        }
                    }
                    // mnuRequestFail was hidden in mnuReport_Opening and is only turned on here.
                    if (lTrans.Billing.GetNow().Apps.Count > 0) mnuRequestFail.Visible = true;
                }
            }
        }

        /// <summary>
        /// Opens the new-application dialog for the selected transports, starting today with a
        /// far-future end date; nothing opens without a transport.
        /// </summary>
        private void mnuRequestOn_Click(object sender, EventArgs e)
        {
            List<GGTransport> zT = GetSelectedTransport();
            if (zT.Count > 0)
            {
                FApplicationAdd lA = new FApplicationAdd(mSelectedCompany, EApplicationType.On, zT, DateTime.Now.Date, new DateTime(2099, 1, 1));
                lA.ShowDialog();
            }
        }

        /// <summary>
        /// Collects the distinct transports of the rows of the selected cells, in first-seen order;
        /// several cells in one row yield one transport.
        /// </summary>
        private List<GGTransport> GetSelectedTransport()
        {
            List<GGTransport> zT = new List<GGTransport>();
            foreach (DataGridViewCell zCell in grdReport.SelectedCells)
            {
                GGTransport zTransport = grdReport.Rows[zCell.RowIndex].Cells["Transport"].Value as GGTransport;
                if (zTransport != null && !zT.Contains(zTransport)) zT.Add(zTransport);
            }
            return zT;
        }

        /// <summary>
        /// Same as GetSelectedTransport for the company grid; the summary row's DBNull value fails
        /// the cast and is left out.
        /// </summary>
        private List<GGCompany> GetSelectedCompanies()
        {
            List<GGCompany> zT = new List<GGCompany>();
            foreach (DataGridViewCell zCell in grdCompany.SelectedCells)
            {
                GGCompany zCompany = grdCompany.Rows[zCell.RowIndex].Cells["Company"].Value as GGCompany;
                if (zCompany != null && !zT.Contains(zCompany)) zT.Add(zCompany);
            }
            return zT;
        }

        private void mnuRequestOff_Click(object sender, EventArgs e)
        {
            List<GGTransport> zT = GetSelectedTransport();
            if (zT.Count > 0)
            {
                FApplicationAdd lA = new FApplicationAdd(mSelectedCompany, EApplicationType.Off, zT, DateTime.Now.Date, new DateTime(2099, 1, 1));
                lA.ShowDialog();
            }
        }

        /// <summary>
        /// The proposed suspension runs from tomorrow to six days from today.
        /// </summary>
        private void mnuRequestTempOff_Click(object sender, EventArgs e)
        {
            List<GGTransport> zT = GetSelectedTransport();
            if (zT.Count > 0)
            {
                FApplicationAdd lA = new FApplicationAdd(mSelectedCompany, EApplicationType.TempOff, zT, DateTime.Now.Date.AddDays(1), DateTime.Now.Date.AddDays(6));
                lA.ShowDialog();
            }
        }

        /// <summary>
        /// Proposes a recalculation period from the selected day columns. With no day cell
        /// selected, it falls back to the start of the shown month through today.
        /// </summary>
        private void mnuRequestFail_Click(object sender, EventArgs e)
        {
            List<GGTransport> zT = GetSelectedTransport();
            if (zT.Count > 0)
            {
                int lMinD = 31;
                int lMaxD = 0;
                foreach (DataGridViewCell lC in grdReport.SelectedCells)
                {
                    // Company, Transport and TransportName occupy column indexes 0 to 2, so
                    // DayItem n is at index n + 2 and lD is the day number. Days 5 to 7 give lMinD
                    // 5 and lMaxD 7, so the period runs from month start + 4 days to month start +
                    // 6 days.
                    int lD = lC.ColumnIndex - 2;
                    if (lMinD > lD) lMinD = lD;
                    if (lMaxD < lD) lMaxD = lD;
                }
                // A TransportName cell gives lD = 0, which selects the fallback period.
                if (lMinD > lMaxD || lMinD == 0)
                {
                    FApplicationAdd lA = new FApplicationAdd(mSelectedCompany, EApplicationType.Fail, zT, mDateMonth.Date, DateTime.Now.Date);
                    lA.ShowDialog();
                }
                else
                {
                    FApplicationAdd lA = new FApplicationAdd(mSelectedCompany, EApplicationType.Fail, zT, mDateMonth.Date.AddDays(lMinD - 1), mDateMonth.AddDays(lMaxD - 1));
                    lA.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Only DataRowChanged commands are delivered to this form.
        /// </summary>
        public override ECmd AcceptedCommands
        {
            get
            {
                return ECmd.DataRowChanged;
            }
        }

        /// <summary>
        /// Changes to applications or services rebind the report after a delay; other tables are
        /// left to the base class.
        /// </summary>
        public override void Command(Cmd pCmd)
        {
            base.Command(pCmd);
            if (pCmd.Command == ECmd.DataRowChanged && (pCmd.TableID == DataLib.ETableID.TApplication || pCmd.TableID == DataLib.ETableID.TService))
            {
                // Restarting the timer on every change means a burst of changes yields one
                // BindReport, once the timer's interval (the default, as the designer sets none)
                // passes without another change.
                tmrBind.Stop();
                tmrBind.Start();
            }
        }

        /// <summary>
        /// Collects the distinct applications behind the selected cells: a day cell adds that day's
        /// applications, any other cell the transport's applications for the month. The list is
        /// then bound to wdeApplications.
        /// </summary>
        private void grdReport_SelectionChanged(object sender, EventArgs e)
        {
            List<GGApplication> zApps = new List<GGApplication>();

            // Requires the Transport column, which is absent while grdReport has no columns; with
            // no selected cell the list keeps its previous contents.
            if (grdReport.SelectedCells.Count > 0 && grdReport.Columns.Contains("Transport"))
            {
                foreach (DataGridViewCell zCell in grdReport.SelectedCells)
                {
                    DataGridViewColumn zCol = grdReport.Columns[zCell.ColumnIndex];
                    GGTransport zTransport = (GGTransport)grdReport.Rows[zCell.RowIndex].Cells["Transport"].Value;
                    if (zCol.DataPropertyName.StartsWith("Day"))
                    {
                        // "DayItem" is seven characters, so Substring(7) yields the day number;
                        // the index is zero-based, so DayItem12 reads ByDay[11].
                        foreach (var zApp in zTransport.Billing.GetBillingForMonth(mDateMonth).ByDay[CConvert.GetInt(zCol.DataPropertyName.Substring(7)) - 1].Apps)
                        {
                            if (!zApps.Contains(zApp)) zApps.Add(zApp);
                        }
                    }
                    else
                    {
                        foreach (var zApp in zTransport.Billing.GetBillingForMonth(mDateMonth).Apps)
                        {
                            if (!zApps.Contains(zApp)) zApps.Add(zApp);
                        }
                    }
                }

                wdeApplications.BindData(zApps);
            }
            UpdateTransportRowCount();
        }

        /// <summary>
        /// Counts distinct rows among the selected cells by using their row indexes as dictionary
        /// keys: cells in rows 2, 2 and 5 give 2 selected rows.
        /// </summary>
        private void UpdateTransportRowCount()
        {
            Dictionary<int, int> zIj = new Dictionary<int, int>();
            foreach (DataGridViewCell lC in grdReport.SelectedCells) zIj[lC.RowIndex] = 0;
            lblTransportTotal.Text = string.Format("Усього: {0}", grdReport.Rows.Count);
            lblTransportSelected.Text = string.Format("Вибрано: {0}", zIj.Count);
            // One is subtracted for the summary row.
            lblCompanies.Text = "Компаній: " + (grdCompany.Rows.Count - 1);
        }

        /// <summary>
        /// Unapproved applications are listed in orange.
        /// </summary>
        private void wdeApplications_EntityBindItem(WDataEditor pEditor, IGGLogicBase pRow, ListViewItem pItem)
        {
            if (!(pRow as GGApplication).IsApproved) SetListViewItemColor(pItem, Color.Orange);
        }

        private void SetListViewItemColor(ListViewItem pItem, Color color)
        {
            pItem.UseItemStyleForSubItems = true;
            pItem.ForeColor = color;
        }

        /// <summary>
        /// Handles the approve action added in FBilling_Shown: after confirmation, approves each
        /// selected application that is not yet approved. Map redrawing is suppressed during the
        /// loop.
        /// </summary>
        private void wdeApplications_EntityAction(WDataEditor pEditor, DataEditorAction pAction)
        {
            if (GGMessageBox.Confirm("Ви впевнені?"))
            {
                // Redrawing is turned back on after the loop; the data-change commands then rebind
                // the report.
                FMain.Instance.CurrentMap.SuppressRedraw = true;
                foreach (GGApplication lApp in pEditor.SelectedEntities)
                {
                    if (!lApp.IsApproved)
                        lApp.Approve();
                }
                FMain.Instance.CurrentMap.SuppressRedraw = false;
            }
        }

        /// <summary>
        /// Ends the temporary suspension of each selected transport's services on a chosen date. A
        /// suspension younger than ten days is cancelled entirely only after confirmation, by
        /// setting its end to the day before its start.
        /// </summary>
        private void mnuTurnOnDisabled_Click(object sender, EventArgs e)
        {
            FSelectDate lSel = new FSelectDate(DateTime.Now.Date);

            if (lSel.ShowDialog() == DialogResult.OK)
            {
                DateTime zTurnOnDate = lSel.cldDate.SelectionStart;
                List<GGTransport> zT = GetSelectedTransport();
                foreach (GGTransport lTransport in zT)
                {
                    BillingItem zItem = lTransport.Billing.GetNow();
                    foreach (GGService zService in zItem.ServiceStatus.Keys)
                    {
                        GGApplication zCur = zItem.ServiceStatus[zService].App;
                        if (zCur != null && zCur.Type == EApplicationType.TempOff)
                        {
                            // Example: suspended from the 3rd and turned on the 9th is 6 days,
                            // under 10, so the user is asked; from the 3rd to the 15th ends the
                            // suspension on the 15th.
                            if ((zTurnOnDate - zCur.PeriodFrom).TotalDays < 10)
                            {
                                if (GGMessageBox.Confirm(string.Format(
                                    "Сервіс '{0}' на транспорті '{1}' припинено з {2}.\r\nМинимальный период приостановки обслуживания - {3} дней.\r\nНатисніть 'Так', щоб скасувати зупинку в обслуговуванні\r\nНатисніть 'Ні', щоб залишити сервіс підключеним на цьому транспорті",
                                    zService.Name, lTransport.DisplayName, zCur.PeriodFrom.ToString("dd.MM.yyyy"), 10)))
                                {
                                    // An end date before the start date makes the suspension cover
                                    // no day.
                                    zCur.PeriodTo = zCur.PeriodFrom.AddDays(-1);
                                    zCur.Save();
                                }
                            }
                            else
                            {
                                // The suspension now ends on the chosen date, and each change is
                                // saved right away.
                                zCur.PeriodTo = zTurnOnDate;
                                zCur.Save();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the billing documentation in a browser window; the tick count added as a query
        /// string makes each request address different.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            FBrowser lF = new FBrowser { Text = "TORVITRO-Explorer: Документація білінг" };
            lF.webBrowser.Navigate("http://vendor.example/docs/explorer/billing.html?" + DateTime.Now.Ticks.ToString());
            lF.Show();
        }

        /// <summary>
        /// KeyPreview is on, so F1 reaches the form whichever control has focus.
        /// </summary>
        private void FBilling_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1) btnHelp.PerformClick();
        }

        /// <summary>
        /// Checks the filter item tagged 0 (only companies without applications) and shows the
        /// form. Items added by BindStatusFilter exist only after the form has first been shown.
        /// </summary>
        internal void ShowOnlyNoApps()
        {
            foreach (ToolStripItem lItem in btnStatusFilter.DropDownItems)
            {
                if (0.Equals(lItem.Tag))
                {
                    var z = lItem as ToolStripMenuItem;
                    if (z != null)
                    {
                        z.Checked = true;
                    }
                }
            }
            Show();
        }

        private void btnExportDoc_Click(object sender, EventArgs e)
        {
            var z = new FBillingDocs(GetSelectedCompanies(), mDateMonth);
            z.Show();
        }

        /// <summary>
        /// Escapes text for a DataView LIKE expression: wildcard and bracket characters are wrapped
        /// in brackets, and single quotes are doubled so the string literal stays closed. Example:
        /// a%b'c becomes a[%]b''c.
        /// </summary>
        private static string EscapeLikeValue(string pValue)
        {
            if (string.IsNullOrEmpty(pValue)) return pValue;
            StringBuilder zResult = new StringBuilder();
            foreach (char zChar in pValue)
            {
                if (zChar == '*' || zChar == '%' || zChar == '[' || zChar == ']') zResult.Append('[').Append(zChar).Append(']');
                else if (zChar == '\'') zResult.Append("''");
                else zResult.Append(zChar);
            }
            return zResult.ToString();
        }

        /// <summary>
        /// Filters the company table's default view by a substring of the name, with the typed text
        /// escaped; empty text removes the filter. The selection is then cleared.
        /// </summary>
        private void txtCompanyFilter_FilterChanged(object sender, EventArgs e)
        {
            var z = (DataTable)grdCompany.DataSource;
            if (txtCompanyFilter.Text == "")
            {
                z.DefaultView.RowFilter = "";
            }
            else
            {
                z.DefaultView.RowFilter = "CompanyName LIKE '%" + EscapeLikeValue(txtCompanyFilter.Text) + "%'";
            }
            grdCompany.ClearSelection();
        }

        /// <summary>
        /// Filters the bound transport table the same way, also keeping any row whose TransportName
        /// equals the total label.
        /// </summary>
        private void txtTransportFilter_FilterChanged(object sender, EventArgs e)
        {
            var z = (DataTable)grdReport.DataSource;
            if (txtTransportFilter.Text == "")
            {
                z.DefaultView.RowFilter = "";
            }
            else
            {
                z.DefaultView.RowFilter = "TransportName LIKE '%" + EscapeLikeValue(txtTransportFilter.Text) + "%' OR TransportName='Усього'";

            }
            UpdateTransportRowCount();
        }

        /// <summary>
        /// Stops first so one burst of changes rebinds only once.
        /// </summary>
        private void tmrBind_Tick(object sender, EventArgs e)
        {
            tmrBind.Stop();
            BindReport();
        }

        private void grdReport_DataSourceChanged(object sender, EventArgs e)
        {
            UpdateTransportRowCount();
        }

        /// <summary>
        /// Passes the chosen file to the balance import form.
        /// </summary>
        private void btnImportBalance_Click(object sender, EventArgs e)
        {
            if (openBalanceXLS.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var z = new FImportBalance();
                z.Start(openBalanceXLS.FileName);
            }
        }

        /// <summary>
        /// The statistics form receives this form itself.
        /// </summary>
        private void btnStats_Click(object sender, EventArgs e)
        {
            var zF = new FBillingStats(this);
            zF.Show();
        }

        /// <summary>
        /// Lists, for the companies in the filtered company view, every SIM-equipped transport
        /// whose monitoring service is off or temporarily off now, with the application dates,
        /// company, plate number and one column per SIM phone number.
        /// </summary>
        private void mnuExportWithSIM_Click(object sender, EventArgs e)
        {
            ListView zExport = new ListView();
            zExport.Columns.Add("Створено");
            zExport.Columns.Add("Діє з");
            zExport.Columns.Add("Компанія");
            zExport.Columns.Add("Тип вимкнення");
            zExport.Columns.Add("Пакет");
            zExport.Columns.Add("ДержНомер");
            zExport.Columns.Add("Номер тел 1");
            zExport.Columns.Add("Номер тел 2");
            zExport.Columns.Add("Номер тел 3");
            // ToTable copies the default view, so the company name filter applies.
            foreach (DataRow zRow in mCompanyReport.DefaultView.ToTable().Rows)
            {
                GGCompany zCompany = zRow["Company"] as GGCompany;
                foreach (GGTransport zTransport in GGTransport.GetByCompany(zCompany))
                {
                    // Transports without SIM cards are skipped.
                    if (zTransport.Tracker.SimCards.Count == 0) continue;
                    BillingItem zBilling = zTransport.Billing.GetNow();
                    foreach (GGService zService in zBilling.ServiceStatus.Keys)
                    {
                        string zServiceName = zService.Name.ToLower();
                        // Only services whose lowercase name contains one of the listed monitoring
                        // or package words are exported.
                        if (!zServiceName.Contains("мониторинг") && !zServiceName.Contains("моніторинг") && !zServiceName.Contains("моніторінг") && !zServiceName.Contains("моніторинг") && !zServiceName.Contains("корпоративний") && !zServiceName.Contains("персональний")) continue;
                        GGApplication zApp = zBilling.ServiceStatus[zService].App;
                        // Only off and temporary-off states are exported; the state used is the
                        // one for the current moment, not the shown month.
                        if (zApp.Type != EApplicationType.TempOff && zApp.Type != EApplicationType.Off) continue;


                        ListViewItem zItem = new ListViewItem(zApp.CreatedAt.ToString("dd.MM.yyyy HH:mm"));
                        zItem.SubItems.Add(zApp.PeriodFrom.ToString("dd.MM.yyyy"));
                        zItem.SubItems.Add(zCompany.Name);
                        zItem.SubItems.Add(Format.GetEnumFieldDescription(zApp.Type));
                        zItem.SubItems.Add(zApp.Service.Name);
                        zItem.SubItems.Add(zTransport.StateNumber);
                        // Each SIM card adds one phone-number column, so rows can have different
                        // lengths.
                        foreach (GGSimCard zCard in zTransport.Tracker.SimCards)
                        {
                            zItem.SubItems.Add(zCard.PhoneNumber);
                        }
                        zExport.Items.Add(zItem);
                    }
                }
            }
            Exporter.ExportXLS("", zExport);
        }

        /// <summary>
        /// Passes the selected companies to the tariff-switch dialog and waits for it to close.
        /// </summary>
        private void btnSwitchTariff_Click(object sender, EventArgs e)
        {
            var z = new FSwitchTariff();
            z.Bind(GetSelectedCompanies());
            z.ShowDialog();
        }
    }
}
