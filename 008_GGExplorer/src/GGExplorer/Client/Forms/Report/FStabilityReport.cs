/*
 * Shows, for each vehicle, one bar cell per day with a coloured mark for each kind of stability
 * event, plus a detail panel for the selected cell. The constructor fills the pickers, company
 * list and event-type menu. Reload sends an asynchronous request, and its completion handler
 * records the loaded period and calls BindReportData, which builds a DataTable with three columns
 * per day: a visible bar, a hidden description and a hidden list of that day's events. Changing
 * event types rebuilds the grid from mLastLoaded with no new request. SetRowFilter then narrows
 * rows by name text and the issues-only toggle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GGExplorer.DataLib;
using GGExplorer.Client.Network;
using GGExplorer.Client.Tools;
using GGExplorer.Client.BusinessLogic;
using System.Collections.ObjectModel;
using GGExplorer.Client.Controls.Grid;
using System.Data;
using GGExplorer.Client.Forms.Transport;
using GGExplorer.Client.Report;
using System.Drawing;
using GGExplorer.Client.Controls.ReportPanel;
using gartenix.Communication.RPC;

namespace GGExplorer.Client.Forms.Report
{
    partial class FStabilityReport : FBase
    {
        /// <summary>
        /// Rows from the last successful load, kept so the event-type filter can rebuild the grid
        /// without another request; null until the first load finishes.
        /// </summary>
        List<TStabilityReportRow> mLastLoaded;
        /// <summary>
        /// Vehicles chosen by GetSelectedTransportIDs at request time; BindReportData makes one
        /// grid row for each of them, so it must match the request that produced the data.
        /// </summary>
        private ReadOnlyCollection<GGTransport> mTransport;
        /// <summary>
        /// While true, ReBind does nothing, so SelectAllFilter can toggle many menu items with a
        /// single rebuild at the end.
        /// </summary>
        bool mFreeze;
        DataTable mReport = new DataTable();
        /// <summary>
        /// The request dates are captured when a request is sent and copied to the loaded dates
        /// only on success, so the day columns follow the data actually loaded even if the pickers
        /// have changed since.
        /// </summary>
        DateTime mRequestFrom, mRequestTo, mLoadedFrom, mLoadedTo;

        public FStabilityReport()
        {
            InitializeComponent();
            // The period must be set before any request reads the pickers. ReBind here does
            // nothing yet, because mLastLoaded is still null.
            BindPeriod();
            BindCompany();
            BindFilter();
            EnableAll(true);
            ReBind();
        }

        private void BindFilter()
        {
            // Adds one checkable menu item per event type except None and All. Without the
            // full-control permission, only the eight listed types are offered.
            foreach (EStabilityEventType eventType in Enum.GetValues(typeof(EStabilityEventType)))
            {
                if (eventType != EStabilityEventType.None && eventType != EStabilityEventType.All)
                {
                    if (!GGUser.Current.Can(EGroupPermission.ViewFullStabilityControl) &&
                        eventType != EStabilityEventType.OfflineByTime &&
                        eventType != EStabilityEventType.NoGPS &&
                        eventType != EStabilityEventType.SensorAbsent &&
                        eventType != EStabilityEventType.SensorIncorrect &&
                        eventType != EStabilityEventType.HighPing &&
                        eventType != EStabilityEventType.UnstableGPS &&
                        eventType != EStabilityEventType.PowerOn &&
                        eventType != EStabilityEventType.OfflineWorkTime)
                    {
                        continue;
                    }

                    // The Tag holds the enum value; GetFilter and SelectAllFilter use a non-null
                    // Tag to tell these items from the fixed commands.
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Text = eventType.GetEnumFieldDescription();
                    item.CheckOnClick = true;
                    item.Tag = eventType;
                    // The initial state comes from the saved flags. It is set before
                    // CheckedChanged is attached, so building the menu triggers no rebind or
                    // settings save.
                    item.Checked = (GGUser.Current.GuiSettings.StabilityFilter & eventType) == eventType;
                    // Inserting at Count - 3 keeps the separator and the two select/unselect
                    // commands at the bottom, with the new items above them in enum order.
                    btnTypeFilter.DropDownItems.Insert(btnTypeFilter.DropDownItems.Count - 3, item);
                    item.CheckedChanged += itmFilter_CheckedChanged;
                }
            }
        }



        /// <summary>
        /// Rebuilds the grid with the new type set, then saves the flags to the user's GUI settings
        /// and schedules them to be stored.
        /// </summary>
        private void itmFilter_CheckedChanged(object sender, EventArgs e)
        {
            ReBind();
            GGUser.Current.GuiSettings.StabilityFilter = GetFilter();
            GGUser.Current.ScheduleUpdate();
        }

        private void ReBind()
        {
            if (mLastLoaded != null &&
                !mFreeze)
            {
                BindReportData(mLastLoaded);
            }
        }

        private void BindDetail()
        {

        }

        /// <summary>
        /// Locks the UI and requests the report for whole local days. For pickers set to days D1
        /// and D2, the range sent is D1 00:00 to D2 23:59:59.999, both converted to UTC.
        /// </summary>
        private void BindReport()
        {
            EnableAll(false);

            GGNetwork network = GGNetwork.Instance;
            // Only the date parts are kept, so the day columns built later start at midnight.
            mRequestFrom = dtpFrom.DateTimePicker.Value.Date;
            mRequestTo = dtpTo.DateTimePicker.Value.Date;

            var reqReport = network.GetStabilityReport(
                dtpFrom.DateTimePicker.Value.Date.ToUniversalTime(),
                dtpTo.DateTimePicker.Value.Date.AddDays(1).AddMilliseconds(-1).ToUniversalTime(),
                GetSelectedTransportIDs());

            reqReport.Completed += reqReport_Completed;
            reqReport.StartAsync();
        }

        /// <summary>
        /// Also stores the chosen vehicle list in mTransport as a side effect. With no company
        /// selected, every vehicle is requested.
        /// </summary>
        private long[] GetSelectedTransportIDs()
        {
            GGCompany selectedCompany = ComboItem<GGCompany>.GetSelected(cmbCompany.ComboBox);
            mTransport = selectedCompany == null ?
                                        GGTransport.GetAll() :
                                        GGTransport.GetByCompany(selectedCompany);

            long[] ids = new long[mTransport.Count];
            int i = 0;
            foreach (GGTransport transport in mTransport)
            {
                ids[i++] = transport.ID;
            }
            return ids;
        }

        private void BindCompany()
        {
            ComboItem<GGCompany>.FillCombo(cmbCompany.ComboBox, GGCompany.GetAll(), "DisplayName", null, null, null);
        }

        private void BindPeriod()
        {
            // By default the period covers yesterday only: from yesterday's midnight to 1 ms
            // before today's midnight, and BindReport reduces both ends to yesterday's date.
            dtpFrom.DateTimePicker.Value = DateTime.Now.Date.AddDays(-1);
            dtpTo.DateTimePicker.Value = DateTime.Now.Date.AddMilliseconds(-1);
        }

        /// <summary>
        /// Runs when the asynchronous request finishes. On error the grid and the loaded period
        /// stay unchanged; in both cases the UI is unlocked again.
        /// </summary>
        private void reqReport_Completed(RpcRequest<List<TStabilityReportRow>> pRequest)
        {
            if (pRequest.Error != null)
            {
                GGMessageBox.Error(pRequest.Error.Message);
            }
            else
            {
                mLoadedFrom = mRequestFrom;
                mLoadedTo = mRequestTo;
                BindReportData(pRequest.Result);
            }
            EnableAll(true);
        }

        /// <summary>
        /// ORs together the Tag flags of the checked type items. The separator and the two commands
        /// have no Tag and are skipped, so with nothing checked the result is None.
        /// </summary>
        private EStabilityEventType GetFilter()
        {
            EStabilityEventType flag = EStabilityEventType.None;

            foreach (ToolStripItem item in btnTypeFilter.DropDownItems)
            {
                ToolStripMenuItem mnuItem = item as ToolStripMenuItem;
                if (mnuItem != null &&
                    mnuItem.Tag != null)
                {
                    if (mnuItem.Checked)
                    {
                        flag |= (EStabilityEventType)item.Tag;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Rebuilds the grid columns and table from scratch. Rows are matched to the vehicles in
        /// mTransport by ID, and each event is placed in the column of its local start day.
        /// </summary>
        private void BindReportData(List<TStabilityReportRow> pData)
        {
            // The old binding and columns are removed first, because the set of day columns
            // depends on the loaded period.
            grdReport.DataSource = null;
            grdReport.Columns.Clear();

            DataTable report = new DataTable();
            report.Columns.Add("TransportName", typeof(string));
            report.Columns.Add("Transport", typeof(object));
            report.Columns.Add("HasIssue", typeof(bool));

            AddColumn(grdReport, "d", "TransportName", "Транспорт", DataGridViewAutoSizeColumnMode.AllCells);
            AddColumn(grdReport, "d", "HasIssue", "", System.Windows.Forms.DataGridViewAutoSizeColumnMode.NotSet).Visible = false;
            AddColumn(grdReport, "d", "Transport", "", System.Windows.Forms.DataGridViewAutoSizeColumnMode.NotSet).Visible = false;

            // The do/while always makes at least one day group. For a period of D to D+2 it makes
            // three groups, DayD/DescrD/IssuesD and so on, keyed by the ddMMyyyy date.
            DateTime t = mLoadedFrom;
            do
            {
                string day = "Day" + t.ToString("ddMMyyyy");
                report.Columns.Add(day, typeof(object));
                DataGridViewColumn dc = AddColumn(grdReport, "G", day, t.ToString("dd.MM"), System.Windows.Forms.DataGridViewAutoSizeColumnMode.None,
                    new DataGridViewPeriodBarColumn()
                    {
                        DivideCellsCount = 1,
                        DrawBalls = true
                    });
                // The column Tag carries the day's date, which the double-click handler uses to
                // open that single day.
                dc.Tag = t;
                dc.Width = 100;

                day = "Descr" + t.ToString("ddMMyyyy");
                report.Columns.Add(day, typeof(object));
                AddColumn(grdReport, "", day, "", System.Windows.Forms.DataGridViewAutoSizeColumnMode.NotSet).Visible = false;

                day = "Issues" + t.ToString("ddMMyyyy");
                report.Columns.Add(day, typeof(object));
                AddColumn(grdReport, "", day, "", System.Windows.Forms.DataGridViewAutoSizeColumnMode.NotSet).Visible = false;

                t = t.AddDays(1);
            }
            while (t <= mLoadedTo);

            // Maps vehicle ID to its row so events can be placed without searching the table.
            Dictionary<long, DataRow> transportRows = new Dictionary<long, DataRow>();
            foreach (GGTransport transport in mTransport)
            {
                DataRow row = report.NewRow();
                row["TransportName"] = transport.DisplayName;
                row["Transport"] = transport;

                transportRows[transport.ID] = row;
                
                report.Rows.Add(row);
            }

            EStabilityEventType filter = GetFilter();
            foreach (var pReport in pData)
            {
                // An event is shown only when all of its type bits are among the checked filter
                // flags.
                if ((filter & pReport.EventType) == pReport.EventType)
                {
                    DataRow row = transportRows[pReport.TransportID];
                    // The start date is converted to local time so that the event lands in the
                    // same local day column that the request range was built from.
                    string day = "Day" + pReport.StartDate.ToLocalTime().ToString("ddMMyyyy");
                    object rowValue = row[day];

                    List<DataGridViewPeriodBarValue> values;
                    if (rowValue == null || DBNull.Value.Equals(rowValue))
                    {
                        values = new List<DataGridViewPeriodBarValue>();
                        row[day] = values;
                    }
                    else
                    {
                        values = (List<DataGridViewPeriodBarValue>)rowValue;
                    }

                    // A day keeps one bar value per distinct event colour, so repeated events of
                    // the same colour add no new mark.
                    DataGridViewPeriodBarValue findvalue = null;

                    foreach (DataGridViewPeriodBarValue dpbv in values)
                    {
                        if (pReport.EventColor.Equals(dpbv.Color))
                        {
                            findvalue = dpbv;
                            break;
                        }
                    }

                    if (findvalue == null)
                    {
                        findvalue = new DataGridViewPeriodBarValue();
                        findvalue.Tag = pReport.EventType;
                        findvalue.Color = pReport.EventColor;
                        values.Add(findvalue);

                        // HasIssue is set only when a mark is added, so rows with no shown events
                        // keep a null value and are hidden by the issues-only filter.
                        row["HasIssue"] = true;
                    }


                    // Every event passing the filter is added to the day's hidden Issues list,
                    // which feeds the detail panel, including events of a colour the day already
                    // shows.
                    day = "Issues" + pReport.StartDate.ToLocalTime().ToString("ddMMyyyy");
                    rowValue = row[day];
                    List<TStabilityReportRow> listReport;
                    if (rowValue == null || DBNull.Value.Equals(rowValue))
                    {
                        listReport = new List<TStabilityReportRow>();
                        row[day] = listReport;
                    }
                    else
                    {
                        listReport = (List<TStabilityReportRow>)rowValue;
                    }

                    listReport.Add(pReport);
                }
            }

            // The row filter is reapplied after binding so the name and issues-only filters
            // survive a rebuild.
            grdReport.DataSource = report;
            SetRowFilter();

            // Saved last, so ReBind can later rebuild from this same data with a different filter.
            mLastLoaded = pData;
        }

        private DataGridViewColumn AddColumn(DataGridView pGrid, string pFormat,
            string pDataName, string pTitle, DataGridViewAutoSizeColumnMode pAutoSize)
        {
            return AddColumn(pGrid, pFormat, pDataName, pTitle, pAutoSize, new DataGridViewTextBoxColumn());
        }

        /// <summary>
        /// Name is set equal to the data property name so cells can be looked up by that name, for
        /// example Cells["Transport"] or Cells["Issues..."]. Null cells show the NullValue text.
        /// </summary>
        private DataGridViewColumn AddColumn(DataGridView pGrid, string pFormat,
            string pDataName, string pTitle, DataGridViewAutoSizeColumnMode pAutoSize, DataGridViewColumn pColumn)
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
        /// <summary>
        /// Shows the loading image while the controls are disabled, and hides it when they are
        /// enabled again.
        /// </summary>
        private void EnableAll(bool p)
        {
            imgLoading.Visible = !p;
            barTop.Enabled = p;
            barFilter.Enabled = p;
            grdReport.Enabled = p;
            pnlDetail.Enabled = p;
        }

        private void btnReload_ButtonClick(object sender, EventArgs e)
        {
            BindReport();
        }

        /// <summary>
        /// Asks the server to rebuild the report for the chosen vehicles, sending the picker values
        /// as they are. On success the completion handler reloads the grid through BindReport.
        /// </summary>
        private void btnReloadTruncate_Click(object sender, EventArgs e)
        {
            EnableAll(false);

            GGNetwork network = GGNetwork.Instance;
            var reqRebuildReport = network.RebuildStabilityReport(
                dtpFrom.DateTimePicker.Value,
                dtpTo.DateTimePicker.Value,
                GetSelectedTransportIDs());

            reqRebuildReport.Completed += reqRebuildReport_Completed;
            reqRebuildReport.StartAsync();
        }

        private void reqRebuildReport_Completed(RpcRequest<bool> pRequest)
        {
            if (pRequest.Error != null)
            {
                GGMessageBox.Error(pRequest.Error.Message);
            }
            else
            {
                BindReport();
            }
            EnableAll(true);
        }

        private void btnShowNonFail_CheckedChanged(object sender, EventArgs e)
        {
            SetRowFilter();
        }

        /// <summary>
        /// Builds a trip report for the vehicle in the first selected row over the picker period.
        /// The current filter is written to settings first.
        /// </summary>
        private void mnuTripReport_Click(object sender, EventArgs e)
        {
            if (grdReport.SelectedCells.Count > 0)
            {
                GGTransport transport = grdReport.Rows[grdReport.SelectedCells[0].RowIndex].Cells["Transport"].Value as GGTransport;
                if (transport != null)
                {
                    GGUser.Current.GuiSettings.StabilityFilter = GetFilter();

                    ReportResult result = new ReportResult(new GGReport(dtpFrom.DateTimePicker.Value, dtpTo.DateTimePicker.Value, transport));
                    result.Start();
                    FReportProgress progress = new FReportProgress(result);
                    progress.Show();
                }
            }
        }

        private void FStabilityReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            GGUser.Current.GuiSettings.StabilityFilter = GetFilter();
            GGUser.Current.ScheduleUpdate();
        }

        private void mnuSelectAllFilter_Click(object sender, EventArgs e)
        {
            SelectAllFilter(true);
        }

        /// <summary>
        /// With mFreeze set, each item's CheckedChanged still saves settings, but ReBind is skipped
        /// until the single call at the end.
        /// </summary>
        private void SelectAllFilter(bool pChecked)
        {
            mFreeze = true;
            foreach (ToolStripItem item in btnTypeFilter.DropDownItems)
            {
                ToolStripMenuItem mnuItem = item as ToolStripMenuItem;
                if (mnuItem != null &&
                    mnuItem.Tag != null)
                {
                    mnuItem.Checked = pChecked;
                }
            }
            mFreeze = false;
            ReBind();
        }

        private void mnuUnselectAllFilter_Click(object sender, EventArgs e)
        {
            SelectAllFilter(false);
        }

        private void txtFilter_FilterChanged(object sender, EventArgs e)
        {
            SetRowFilter();
        }

        /// <summary>
        /// Builds a DataView row-filter expression. An empty string clears the filter. With text
        /// "ab" and the toggle on, it becomes TransportName LIKE '%ab%' and HasIssue=true.
        /// </summary>
        private void SetRowFilter()
        {
            if (grdReport.DataSource != null)
            {
                string where = "";

                if (!string.IsNullOrEmpty(txtFilter.Text))
                {
                    where += "TransportName LIKE '%" + EscapeLikeValue(txtFilter.Text) + "%'";
                }

                if (btnShowNonFail.Checked)
                {
                    where +=
                        string.IsNullOrEmpty(where) ? "HasIssue=true" :
                        " and HasIssue=true";
                }

                 ((DataTable)grdReport.DataSource).DefaultView.RowFilter = where;
            }
        }

        /// <summary>
        /// Escapes text for a DataColumn LIKE pattern: wildcard and bracket characters are wrapped
        /// in brackets, and single quotes are doubled. For example, 50% becomes 50[%] and O'Neil
        /// becomes O''Neil.
        /// </summary>
        private static string EscapeLikeValue(string pValue)
        {
            StringBuilder sb = new StringBuilder(pValue.Length);
            foreach (char ch in pValue)
            {
                switch (ch)
                {
                    case '[':
                    case ']':
                    case '*':
                    case '%':
                        sb.Append('[').Append(ch).Append(']');
                        break;
                    case '\'':
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(ch);
                        break;
                }
            }
            return sb.ToString();
        }

        private void grdReport_SelectionChanged(object sender, EventArgs e)
        {
            if (grdReport.DataSource != null)
            {
                if (grdReport.SelectedCells.Count > 0)
                {
                    DataGridViewCell currentCell = grdReport.SelectedCells[0];
                    // Maps a DayddMMyyyy column to its IssuesddMMyyyy twin. For a non-day column
                    // the name is unchanged, the cell holds no list, and v becomes null.
                    string iss = grdReport.Columns[currentCell.ColumnIndex].DataPropertyName.Replace("Day", "Issues");

                    List<TStabilityReportRow> v = grdReport.Rows[currentCell.RowIndex].Cells[iss].Value as List<TStabilityReportRow>;
                    GGTransport t = grdReport.Rows[currentCell.RowIndex].Cells["Transport"].Value as GGTransport;

                    // Passes the selected day's events, the current type filter and the vehicle to
                    // the detail panel.
                    pnlDetail.BindDetailGrid(v, GetFilter(), t, null);
                }
            }
        }


        private void grdReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (grdReport.DataSource != null && e.RowIndex >= 0)
            {
                if (grdReport.SelectedCells.Count > 0)
                {
                    GGTransport transport = grdReport.Rows[e.RowIndex].Cells["Transport"].Value as GGTransport;
                    DataGridViewColumn column = grdReport.Columns[e.ColumnIndex];

                    Forms.Transport.FTrackingDataTable tdt =
                        new Forms.Transport.FTrackingDataTable(transport.Tracker);

                    // Only day columns carry a date Tag. Other columns open the whole picker
                    // period, while a day column opens from that day's midnight to the next
                    // midnight.
                    if (column.Tag == null)
                    {
                        tdt.LoadReport(
                                dtpFrom.DateTimePicker.Value.Date,
                                dtpTo.DateTimePicker.Value.Date.AddDays(1).AddMilliseconds(-1),
                                null
                                );
                    }
                    else
                    {
                        DateTime t = (DateTime)column.Tag;
                        tdt.LoadReport(
                                t.Date,
                                t.Date.AddDays(1),
                                null
                                );
                    }
                    tdt.Show();
                    
                }
            }
        }

        /// <summary>
        /// Opens the selected vehicle's edit dialog modally, with the stability tab already
        /// selected.
        /// </summary>
        private void mnuConfig_Click(object sender, EventArgs e)
        {
            if (grdReport.DataSource != null)
            {
                if (grdReport.SelectedCells.Count > 0)
                {
                    GGTransport transport = grdReport.Rows[grdReport.SelectedCells[0].RowIndex].Cells["Transport"].Value as GGTransport;
                    if (transport != null)
                    {
                        FTransportEdit trnpEdit = new FTransportEdit(transport);
                        trnpEdit.tabMain.SelectedTab = trnpEdit.tabStability;
                        trnpEdit.ShowDialog();
                    }
                }
            }
        }
    }
}
