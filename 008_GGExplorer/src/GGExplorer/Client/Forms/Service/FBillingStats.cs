/*
 * Shows billing statistics per service for one chosen month, and sends the companies and
 * transports behind a selected count to the billing form that opened it. Showing the form fills
 * the month combo. Picking a month rebuilds the grid through BindData, which walks every
 * transport's monthly billing and groups the results by service ID. Each grid row carries its
 * StatsItem in a hidden column, so selecting a single cell can pass that item's company and
 * transport lists to the billing form's SetFilter. Closing the form passes nulls to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using gartenix.Communication;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Service
{
    internal partial class FBillingStats : FBase
    {
        /// <summary>
        /// Billing form that receives the selection filter. It is only called while its window
        /// handle exists.
        /// </summary>
        FBilling mBilling;
        public FBillingStats(FBilling pBilling)
        {
            mBilling = pBilling;
            InitializeComponent();
        }
        /// <summary>
        /// Collects one service's results for the month. Company lists (C prefix) have no
        /// duplicates. Transport lists (T prefix) get one entry per match, so a transport can
        /// appear more than once. The grid counts are the lengths of the transport lists.
        /// </summary>
        class StatsItem
        {
            public string AgentName = "";
            public string ServiceName = "";
            public List<GGCompany> CConnected = new List<GGCompany>();
            public List<GGCompany> CDisconnected = new List<GGCompany>();
            public List<GGCompany> CPaused = new List<GGCompany>();
            public List<GGCompany> CRestored = new List<GGCompany>();
            public List<GGCompany> CActive = new List<GGCompany>();
            public List<GGCompany> CTempOff = new List<GGCompany>();
            public List<GGTransport> TConnected = new List<GGTransport>();
            public List<GGTransport> TDisconnected = new List<GGTransport>();
            public List<GGTransport> TPaused = new List<GGTransport>();
            public List<GGTransport> TRestored = new List<GGTransport>();
            public List<GGTransport> TActive = new List<GGTransport>();
            public List<GGTransport> TTempOff = new List<GGTransport>();
        }

        /// <summary>
        /// Month used by BindData. The combo's value replaces it before the first bind, because
        /// setting SelectedIndex in BindMonth raises the change handler.
        /// </summary>
        DateTime mMonth = DateTime.Now;
        private void FBillingStats_Shown(object sender, EventArgs e)
        {
            BindMonth();
        }
        void BindMonth()
        {
            // Lists month starts from January 2018 up to the last one that is earlier than six
            // months from now.
            DateTime month = new DateTime( 2018, 1, 1);
            while (month < DateTime.Now.AddMonths(6))
            {
                cmbMonth.Items.Add(new ComboItem<DateTime>(month.ToString("yyyy MMMM"), month));
                month = month.AddMonths(1);
            }
            // Seven from the end is the current month: if now is mid-month M, the list ends at
            // M+6, so Count-7 lands on M. Setting the index also triggers the first data load.
            cmbMonth.SelectedIndex = cmbMonth.Items.Count - 7;
        }
        private void BindData()
        {
            DateTime month = mMonth;
            // Keyed by service ID, so a service reached through several transports or applications
            // gets a single row.
            Dictionary<long, StatsItem> srvLst = new Dictionary<long, StatsItem>();
            foreach (GGTransport trans in GGTransport.GetAll())                                    
            {
                BillingItem bi = trans.Billing.GetBillingForMonth(month);
                foreach (GGApplication app in bi.Apps)
                {
                    // Only approved applications count toward the connected, disconnected, paused
                    // and restored events.
                    if (app.IsApproved == true)
                    {
                        StatsItem si;
                        if (!srvLst.TryGetValue(app.Service.ID, out si))
                        {
                            si = new StatsItem() { AgentName = app.Service.Group.Name, ServiceName = app.Service.Name };
                            srvLst[app.Service.ID] = si;
                        }
                        // The company comes from the application's first listed transport rather
                        // than from trans, so that list must not be empty.
                        GGCompany comp = app.TransportList[0].Company;
                        if (app.Type == EApplicationType.On)
                        {
                            // An event counts only when its start date falls in the selected
                            // month. Month and year are compared separately.
                            if (app.PeriodFrom.Month == month.Month)
                                if (app.PeriodFrom.Year == month.Year)
                                {
                                    if (!si.CConnected.Contains(comp))
                                        si.CConnected.Add(comp);
                                    si.TConnected.Add(trans);
                                }
                        }
                        else if (app.Type == EApplicationType.Off)
                        {
                            if (app.PeriodFrom.Month == month.Month)
                                if (app.PeriodFrom.Year == month.Year)
                                {
                                    if (!si.CDisconnected.Contains(comp))
                                        si.CDisconnected.Add(comp);
                                    si.TDisconnected.Add(trans);
                                }
                        }
                        else if (app.Type == EApplicationType.TempOff)
                        {
                            if (app.PeriodFrom.Month == month.Month)
                                if (app.PeriodFrom.Year == month.Year)
                                {
                                    if (!si.CPaused.Contains(comp))
                                        si.CPaused.Add(comp);
                                    si.TPaused.Add(trans);
                                }
                            // A temporary-off application whose start and end both fall inside the
                            // month is counted as both paused and restored.
                            if (app.PeriodTo.Month == month.Month)
                                if (app.PeriodTo.Year == month.Year)
                                {
                                    if (!si.CRestored.Contains(comp))
                                        si.CRestored.Add(comp);
                                    si.TRestored.Add(trans);
                                }
                        }
                    }
                }
                // The status on the last day entry of the month decides the Active and TempOff
                // counts. On counts as active, while TempOff and Fail count as temporarily off.
                // Any other type adds nothing but still creates the service's row.
                BillingItem toD = bi.ByDay[bi.ByDay.Length - 1];
                foreach (GGService srv in toD.ServiceStatus.Keys)
                {
                    BillingServiceStatus bss = toD.ServiceStatus[srv];
                    StatsItem si;
                    if (!srvLst.TryGetValue(srv.ID, out si))
                    {
                        si = new StatsItem() { AgentName = srv.Group.Name, ServiceName = srv.Name };
                        srvLst[srv.ID] = si;
                    }
                    switch (bss.App.Type)
                    {
                        case EApplicationType.On:
                            if (!si.CActive.Contains(trans.Company))
                                si.CActive.Add(trans.Company);
                            si.TActive.Add(trans);
                            break;
                        case EApplicationType.TempOff:
                        case EApplicationType.Fail:
                            if (!si.CTempOff.Contains(trans.Company))
                                si.CTempOff.Add(trans.Company);
                            si.TTempOff.Add(trans);
                            break;
                    }
                }
            }
            // Column names match the grid columns' DataPropertyName values, which is how the
            // designer columns bind to this table.
            DataTable dt = new DataTable();
            dt.Columns.Add("AgentName", typeof(string));
            dt.Columns.Add("ServiceName", typeof(string));
            dt.Columns.Add("Connected", typeof(int));
            dt.Columns.Add("Disconnected", typeof(int));
            dt.Columns.Add("Paused", typeof(int));
            dt.Columns.Add("Restored", typeof(int));
            dt.Columns.Add("Active", typeof(int));
            dt.Columns.Add("TempOff", typeof(int));
            // Holds the StatsItem itself so the selection handler can get back the lists behind a
            // row. Its grid column is hidden.
            dt.Columns.Add("Stats", typeof(object));
            foreach (StatsItem si in srvLst.Values)
            {
                DataRow row = dt.NewRow();
                row["AgentName"] = si.AgentName;
                row["ServiceName"] = si.ServiceName;
                row["Connected"] = si.TConnected.Count;
                row["Disconnected"] = si.TDisconnected.Count;
                row["Paused"] = si.TPaused.Count;
                row["Restored"] = si.TRestored.Count;
                row["Active"] = si.TActive.Count;
                row["TempOff"] = si.TTempOff.Count;
                row["Stats"] = si;
                dt.Rows.Add(row);
            }
            // Rebinding replaces the whole table, so rows from the previous month disappear.
            grdServices.DataSource = dt;
        }

        /// <summary>
        /// Each month change rebuilds the statistics from scratch for the newly selected month.
        /// </summary>
        private void cmbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            mMonth = ComboItem<DateTime>.GetSelected(cmbMonth.ComboBox);
            BindData();
        }

        /// <summary>
        /// Only a single selected cell produces a filter. With several cells or none, both lists
        /// stay null and nulls are passed on.
        /// </summary>
        private void grdServices_SelectionChanged(object sender, EventArgs e)
        {
            List<GGCompany> lst = null;
            List<GGTransport> tlst = null;
            if (grdServices.SelectedCells.Count == 1)
            {
                StatsItem si = grdServices.Rows[grdServices.SelectedCells[0].RowIndex].Cells["Stats"].Value as StatsItem;
                // Column indices 2 to 7 each select one company and transport list pair. Any other
                // column, such as agent or service name, leaves both lists null.
                switch (grdServices.SelectedCells[0].ColumnIndex)
                {
                    case 2:
                        lst = si.CConnected;
                        tlst = si.TConnected;
                        break;
                    case 3:
                        lst = si.CDisconnected;
                        tlst = si.TDisconnected;
                        break;
                    case 4:
                        lst = si.CPaused;
                        tlst = si.TPaused;
                        break;
                    case 5:
                        lst = si.CRestored;
                        tlst = si.TRestored;
                        break;
                    case 6:
                        lst = si.CActive;
                        tlst = si.TActive;
                        break;
                    case 7:
                        lst = si.CTempOff;
                        tlst = si.TTempOff;
                        break;
                }
            }
            // Skips the call when the billing form has no window handle.
            if (mBilling.IsHandleCreated == true)
            mBilling.SetFilter(lst, tlst);
        }

        /// <summary>
        /// Passes nulls to the billing form's filter when this form closes, the same call a
        /// multi-cell selection makes.
        /// </summary>
        private void FBillingStats_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (mBilling.IsHandleCreated == true)
                mBilling.SetFilter(null, null);
        }
    }
}
