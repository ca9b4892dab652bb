/*
 * A tool window that loads service issues as XML from the URL typed in its toolbar and shows them
 * both in a list and on the map. Each load hides every transport and map mark, then fetches pages
 * of up to 100 issues. Each issue becomes a ServiceItem, matched to a transport through a shared
 * dictionary keyed by normalized state number. Only transports that have issues are shown again,
 * and marks are created for the issues. Clicking a mark or tracker filters the list to that
 * object. Closing removes the marks and restores the visibility each object had before the first
 * load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GGExplorer.DataLib;
using GGExplorer.Client.BusinessLogic;
using gartenix.Core;
using System.Net;
using System.Xml;
using GGExplorer.Client.Controls.List;
using System.IO;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Tool
{
    class FServicePlan : FMapObjectEditForm
    {
        /// <summary>
        /// Static, so it reflects any open instance: set in the constructor and cleared in
        /// FormClosing.
        /// </summary>
        public static bool IsShown = false;        

        /// <summary>
        /// Rebuilt at the start of every load and passed to each ServiceItem constructor. If two
        /// transports normalize to the same key, the one enumerated last wins.
        /// </summary>
        private static CDictionary<string, GGTransport> mStateNumDict = new CDictionary<string, GGTransport>();

        /// <summary>
        /// At most one of these two filters is set, because each click handler clears the other;
        /// both null means the list is unfiltered.
        /// </summary>
        private GGMapMark mFilterMark;
        private GGTransport mFilterTransport;

        private ServiceItem mSelectedItem;

        /// <summary>
        /// Collects every fetched page, then is sorted by Status in descending order.
        /// </summary>
        private List<ServiceItem> mItems = new List<ServiceItem>();

        /// <summary>
        /// Whether each transport and mark was shown before the first load hid it; closing gives
        /// that back.
        /// </summary>
        private Dictionary<GGTransport, bool> mTransportsShown = new Dictionary<GGTransport, bool>();
        private Dictionary<GGMapMark, bool> mMarksShown = new Dictionary<GGMapMark, bool>();

        private IContainer components;
        private WListView lstItems;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox txtQueryUrl;
        private ToolStripButton btnResetFilter;
        private ToolStripButton chkMarks;
        private ToolStripButton btnShow;
        
        public FServicePlan()
        {
            DontSetPosition = true;
            InitializeComponent();
            // The URL comes from the user's GUI settings and is written back only after a load
            // finishes without a timeout.
            txtQueryUrl.Text = GGUser.Current.GuiSettings.ServiceQueryUrl;

            // Places the window 10 pixels inside the main window's bottom-right corner; for
            // example, a main Bottom of 800 and a form Height of 400 give Top = 390.
            this.Top = FMain.Instance.Bottom - this.Height - 10;
            this.Left = FMain.Instance.Right - this.Width - 10;

            IsShown = true;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the previous load's marks and tracker handlers, so a reload does not
                // stack duplicate subscriptions.
                ClearItems();

                // Filled before any fetch, because the ServiceItem constructor reads it.
                mStateNumDict.Clear();

                foreach (var transport in GGTransport.GetAll())
                {
                    mStateNumDict[ServiceItem.GetStateNum(transport.StateNumber)] = transport;
                    
                    // Only the first sighting is recorded, so a reload does not overwrite the
                    // original visibility with the hidden state set by the previous load.
                    if (!mTransportsShown.ContainsKey(transport))
                        mTransportsShown[transport] = transport.Visible;
                    transport.Visible = false;
                }

                foreach (var mark in GGMapMark.GetAll())
                {
                    if (!mMarksShown.ContainsKey(mark))
                        mMarksShown[mark] = mark.Visible;
                    mark.Visible = false;
                }
                

                List<ServiceItem> items = null;
                int skipCount = 0;
                do
                {
                    // Turns ".../issues?x=1" into ".../issues.xml?limit=100&offset=0&x=1" and
                    // advances the offset by the count received. With 230 issues, the offsets are
                    // 0, 100, 200 and 230, and the empty last page ends the loop. A URL without
                    // "/issues?" is fetched once, unchanged.
                    var url = txtQueryUrl.Text.Replace("/issues?", string.Format("/issues.xml?limit=100&offset={0}&", skipCount));
                    items = FetchIssues(url);
                    mItems.AddRange(items);
                    skipCount += items.Count;
                } while (items.Count > 0 && txtQueryUrl.Text.Contains("/issues?"));
                
                // Marks are created only after all pages are in, because CreateMark receives the
                // whole list.
                foreach (var item in mItems)
                {
                    item.CreateMark(mItems);
                }

                // Only transports that have an issue become visible again; every other transport
                // stays hidden.
                foreach (var item in mItems)
                {
                    if (item.Transport != null)
                    {
                        item.Transport.Visible = true;
                        
                    }

                    if (item.Mark != null)
                    {
                        item.Mark.OnDoubleClick += new EventHandler(Mark_OnDoubleClick);
                        // A single click is wired to the same handler as a double click, so either
                        // one filters the list.
                        item.Mark.OnClick += new EventHandler(Mark_OnDoubleClick);
                    }

                    if (item.Transport != null)
                    {
                        item.Transport.Tracker.OnClick += new EventHandler(Tracker_OnClick);
                        item.Transport.Tracker.OnDoubleClick += new EventHandler(Tracker_OnDoubleClick);
                    }
                }

                mItems.Sort((a, b) => b.Status.CompareTo(a.Status));

                BindTable();

                GGUser.Current.GuiSettings.ServiceQueryUrl = txtQueryUrl.Text;
            }
            catch (System.TimeoutException)
            {
                GGMessageBox.Error("Тайм-аут запиту до сервера");
                ClearItems();
            }
        }

        /// <summary>
        /// Filters the list to issues on the clicked mark and clears any transport filter.
        /// </summary>
        void Mark_OnDoubleClick(object sender, EventArgs e)
        {
            mFilterTransport = null;
            mFilterMark = (GGMapMark)sender;
            BindTable();
        }

        void Tracker_OnDoubleClick(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Filters the list to issues of the tracker's transport and clears any mark filter.
        /// </summary>
        void Tracker_OnClick(object sender, EventArgs e)
        {
            mFilterMark = null;
            mFilterTransport = ((GGTracker)sender).Transport;
            BindTable();
        }

        private void BindTable()
        {
            // The reset button is enabled only while a filter is active.
            btnResetFilter.Enabled = mFilterTransport != null || mFilterMark != null;
            lstItems.Items.Clear();
            foreach (var item in mItems)
            {
                if (mFilterTransport != null && item.Transport != mFilterTransport)
                {
                    continue;
                }

                if (mFilterMark != null && item.Mark != mFilterMark)
                {
                    continue;
                }

                var newItem = new ListViewItem();
                newItem.Tag = item;
                // Without this, the per-subitem ForeColor values set below would be ignored.
                newItem.UseItemStyleForSubItems = false;
                newItem.Text = item.TaskNumber;
                var name = newItem.SubItems.Add(item.CompanyName);
                var number = newItem.SubItems.Add(item.StateNumber);                
                newItem.SubItems.Add(item.JobType);
                
                // Red marks an issue whose company or state number did not match a known object.
                if (item.Company == null)
                {
                    name.ForeColor = Color.Red;
                }
                if (item.Transport == null)
                {
                    number.ForeColor = Color.Red;
                }

                // SubItems[0] is the item's own text, the task number, so the status colour
                // applies to that column.
                newItem.SubItems[0].ForeColor = item.StatusColor;
                lstItems.Items.Add(newItem);
            }
        }

        /// <summary>
        /// Returns the list group named after the item's State, creating and registering it on
        /// first use, so each state gets exactly one group.
        /// </summary>
        private ListViewGroup GetListGroup(ServiceItem pItem)
        {
            var group = lstItems.Groups[pItem.State];
            if (group == null)
            {
                group = new ListViewGroup(pItem.State);
                group.Name = pItem.State;
                lstItems.Groups.Add(group);
            }

            return group;
        }

        /// <summary>
        /// Applies the configured proxy, adding credentials only when a proxy user is set. Sends an
        /// HTTP/1.0 GET with a 5-second timeout and gzip decompression.
        /// </summary>
        private List<ServiceItem> FetchIssues(string pUrl)
        {
            var request = (HttpWebRequest)WebRequest.Create(pUrl);           
            if (!string.IsNullOrEmpty(GGSettings.Instance.ProxyUrl))
            {
                var proxy = new WebProxy(GGSettings.Instance.ProxyUrl, GGSettings.Instance.ProxyPort);
                if (!string.IsNullOrEmpty(GGSettings.Instance.ProxyUser))
                {
                    proxy.Credentials = new NetworkCredential(GGSettings.Instance.ProxyUser, GGSettings.Instance.ProxyPassEx, GGSettings.Instance.ProxyDomain);
                }
                request.Proxy = proxy;
            }

            request.ProtocolVersion = HttpVersion.Version10;
            request.Method = "GET";
            request.Timeout = 5 * 1000;
            request.AutomaticDecompression = DecompressionMethods.GZip;

            
            try
            {
                using (var response = request.GetResponse() as HttpWebResponse)
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        string incomingText = reader.ReadToEnd();
                        XmlDocument xmlDoc = new XmlDocument();
                        // With no resolver, DTDs and external entities referenced by the response
                        // are not fetched.
                        xmlDoc.XmlResolver = null;
                        xmlDoc.LoadXml(incomingText);
                        return XmlToServiceItems(xmlDoc);
                    }
                }                
            }
            catch (WebException e)
            {
                GGMessageBox.Error(e.Message);
                return new List<ServiceItem>();
            }
        }

        private List<ServiceItem> XmlToServiceItems(XmlDocument pXml)
        {
            var result = new List<ServiceItem>();
            // Each child element of the root "issues" element becomes one item.
            foreach (XmlElement node in pXml["issues"])
            {
                result.Add(new ServiceItem(node, mStateNumDict));
            }

            return result;
        }

        private void FServicePlan_Shown(object sender, EventArgs e)
        {
            // The first load happens when the window first appears, by simulating a click on the
            // reload button.
            btnShow.PerformClick();
        }

        private void ClearItems()
        {
            foreach (var item in mItems)
            {
                if (item.Mark != null)
                {
                    // Removing the mark from the map's custom objects is what takes it off the
                    // map; hiding it alone would not.
                    FMain.Instance.CustomMapObjects.Remove(item.Mark);
                }

                if (item.Transport != null)
                {
                    item.Transport.Tracker.OnClick -= Tracker_OnClick;
                    item.Transport.Tracker.OnDoubleClick -= Tracker_OnDoubleClick;
                }
            }
            
            mItems.Clear();
        }

        /// <summary>
        /// Gives each transport and mark the visibility it had before btnShow_Click hid it (a
        /// mark's hiding is saved in the user's GUI settings, a transport's is not).
        /// </summary>
        private void FServicePlan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Marks are removed before visibility is restored, so the restore loop below cannot
            // bring back the issue marks this form created.
            ClearItems();
            foreach (var pair in mTransportsShown)
            {
                pair.Key.Visible = pair.Value;
            }

            foreach (var pair in mMarksShown)
            {
                pair.Key.Visible = pair.Value;
            }

            FMain.Instance.CurrentMap.Refresh();
            IsShown = false;
        }

        /// <summary>
        /// Centers the map on the selected issue's mark and focuses its tracker, then redraws the
        /// map.
        /// </summary>
        private void lstItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            var item = GetSelectedItem();
            if (item != null)
            {
                if (item.Mark != null)
                {
                    item.Mark.CenterOnMap();
                }
                if (item.Transport != null)
                {
                    item.Transport.Tracker.Focus();
                }
                mSelectedItem = item;
                FMain.Instance.CurrentMap.Refresh();
            }
        }

        /// <summary>
        /// Activation takes two clicks (ItemActivation.TwoClick) and opens the issue's TaskUrl.
        /// </summary>
        private void lstItems_ItemActivate(object sender, EventArgs e)
        {
            var item = GetSelectedItem();
            if (item != null)
            {
                GGExplorerMain.StartProcess(item.TaskUrl);
            }
        }

        private ServiceItem GetSelectedItem()
        {
            if (lstItems.SelectedItems.Count > 0)
            {
                return lstItems.SelectedItems[0].Tag as ServiceItem;
            }
            return null;
        }

        /// <summary>
        /// CheckOnClick has already flipped Checked when Click fires, so the new state is applied
        /// to the marks of all loaded issues.
        /// </summary>
        private void chkMarks_Click(object sender, EventArgs e)
        {
            foreach (var item in mItems)
            {
                if (item.Mark != null)
                {
                    item.Mark.Visible = chkMarks.Checked;
                }
            }
        }

        private void btnResetFilter_Click(object sender, EventArgs e)
        {
            mFilterTransport = null;
            mFilterMark = null;
            BindTable();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order (task, company, state number, job type) matches the order in which
        /// BindTable adds the text and subitems.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstItems = new WListView();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.txtQueryUrl = new ToolStripTextBox();
            this.btnResetFilter = new ToolStripButton();
            this.chkMarks = new ToolStripButton();
            this.btnShow = new ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstItems
            // 
            this.lstItems.Activation = ItemActivation.TwoClick;
            this.lstItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstItems.Columns.AddRange(new ColumnHeader[] { this.columnHeader4, this.columnHeader1, this.columnHeader2, this.columnHeader3 });
            this.lstItems.FullRowSelect = true;
            this.lstItems.HideSelection = false;
            this.lstItems.Location = new Point(0, 28);
            this.lstItems.Name = "lstItems";
            this.lstItems.ShowGroups = false;
            this.lstItems.Size = new Size(468, 336);
            this.lstItems.SortAsc = false;
            this.lstItems.SortColumn = -1;
            this.lstItems.TabIndex = 4;
            this.lstItems.UseCompatibleStateImageBehavior = false;
            this.lstItems.View = View.Details;
            this.lstItems.ItemActivate += new EventHandler(this.lstItems_ItemActivate);
            this.lstItems.SelectedIndexChanged += new EventHandler(this.lstItems_SelectedIndexChanged);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Завдання";
            this.columnHeader4.Width = 50;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Компанія";
            this.columnHeader1.Width = 133;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Держ. номер";
            this.columnHeader2.Width = 112;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Склад робіт";
            this.columnHeader3.Width = 164;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripLabel1, this.txtQueryUrl, this.btnResetFilter, this.chkMarks, this.btnShow });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(468, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(46, 22);
            this.toolStripLabel1.Text = "Запит:";
            // 
            // txtQueryUrl
            // 
            this.txtQueryUrl.Name = "txtQueryUrl";
            this.txtQueryUrl.Size = new Size(300, 25);
            // Mono sizes a hosted text box by its text, so a long URL pushed the field into the
            // overflow, too narrow to type in; it keeps its width.
            this.txtQueryUrl.TextBox.MinimumSize = this.txtQueryUrl.TextBox.MaximumSize = new Size(300, 0);
            // 
            // btnResetFilter
            // 
            this.btnResetFilter.Alignment = ToolStripItemAlignment.Right;
            this.btnResetFilter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnResetFilter.Enabled = false;
            this.btnResetFilter.Image = Properties.Resources.disconnected;
            this.btnResetFilter.ImageTransparentColor = Color.Magenta;
            this.btnResetFilter.Name = "btnResetFilter";
            this.btnResetFilter.Size = new Size(23, 22);
            this.btnResetFilter.Text = "toolStripButton1";
            this.btnResetFilter.Click += new EventHandler(this.btnResetFilter_Click);
            // 
            // chkMarks
            // 
            this.chkMarks.Alignment = ToolStripItemAlignment.Right;
            this.chkMarks.Checked = true;
            this.chkMarks.CheckOnClick = true;
            this.chkMarks.CheckState = CheckState.Checked;
            this.chkMarks.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.chkMarks.Image = Properties.Resources.mapmark16;
            this.chkMarks.ImageTransparentColor = Color.Magenta;
            this.chkMarks.Name = "chkMarks";
            this.chkMarks.Size = new Size(23, 22);
            this.chkMarks.Text = "toolStripButton2";
            this.chkMarks.Click += new EventHandler(this.chkMarks_Click);
            // 
            // btnShow
            // 
            this.btnShow.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnShow.Image = Properties.Resources.reload;
            this.btnShow.ImageTransparentColor = Color.Magenta;
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(23, 22);
            this.btnShow.Text = "Показати";
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            // 
            // FServicePlan
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(468, 365);
            this.Controls.Add(this.lstItems);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MinimumSize = new Size(239, 246);
            this.Name = "FServicePlan";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "GG-Explorer: Сервіси";
            this.TopMost = true;
            this.Shown += new EventHandler(this.FServicePlan_Shown);
            this.FormClosing += new FormClosingEventHandler(this.FServicePlan_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
