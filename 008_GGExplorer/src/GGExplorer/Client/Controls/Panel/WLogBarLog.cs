/*
 * Collects server-related row events per table and, when a sync pass finishes, turns them into
 * timestamped entries in a two-column log list. Command routes server-side DataRowChanged,
 * DataRowAccepted and DataRowRejected rows into three per-table caches through GetRowCache.
 * SyncProcessed flushes each cache through FillCache and then clears all three, so each batch of
 * entries covers only rows gathered since the previous sync. Activating a per-row entry opens that
 * row for editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Controls.Panel
{
    internal class WLogBarLog : GGUserControl
    {
        private IContainer components;
        private ListView lstLog;
        private ColumnHeader colDateTime;
        private ColumnHeader colLog;
        private ImageList imgList;

        /// <summary>
        /// Rows changed on the server, grouped by table, waiting for the next SyncProcessed flush.
        /// </summary>
        Dictionary<ETableID, List<IGGLogicBase>> mRowRecvCache = new Dictionary<ETableID, List<IGGLogicBase>>();
        /// <summary>
        /// Rows the server accepted, grouped by table, waiting for the next flush.
        /// </summary>
        Dictionary<ETableID, List<IGGLogicBase>> mRowAcceptCache = new Dictionary<ETableID, List<IGGLogicBase>>();
        /// <summary>
        /// Rows the server rejected, grouped by table, waiting for the next flush.
        /// </summary>
        Dictionary<ETableID, List<IGGLogicBase>> mRowRejectCache = new Dictionary<ETableID, List<IGGLogicBase>>();

        public WLogBarLog()
        {
            InitializeComponent();
        }

        public override void Command(Cmd pCmd)
        {
            switch (pCmd.Command)
            {
                case ECmd.SyncProcessed:
                    // The last argument is the image index: 1 (arrowright) for received changes, 0
                    // (arrowleft) for accepted saves, 2 (cancel) for rejections. In each format
                    // {0} is the table name and {1} is the row display name or, in the summary
                    // form, the row count.
                    FillCache(mRowRecvCache, "Запис \"{0}\": {1} змінена на сервері", "На сервері змінено {1} записів типу \"{0}\"", 1);
                    FillCache(mRowAcceptCache, "Запис \"{0}\": {1} збережена на сервері", "Збережено на сервері {1} записів типу \"{0}\"", 0);
                    FillCache(mRowRejectCache, "Запис \"{0}\": {1} відхилена сервером. Можливо, її вже змінив хтось інший", "Сервером  {1} записів типу відхилено\"{0}\"", 2);
                    // Clearing only after all three flushes stops the next sync from logging the
                    // same rows again.
                    mRowRecvCache.Clear();
                    mRowAcceptCache.Clear();
                    mRowRejectCache.Clear();
                    break;
                case ECmd.DataRowChanged:
                    // true.Equals on the parameter treats null or any non-boolean value as false,
                    // so only an explicit true caches the row.
                    if (true.Equals(pCmd.Params["IsServerChange"]))
                    {
                        GetRowCache(mRowRecvCache, pCmd.TableID).Add(pCmd.DataRow);
                    }
                    break;
                case ECmd.DataRowAccepted:
                    GetRowCache(mRowAcceptCache, pCmd.TableID).Add(pCmd.DataRow);
                    break;
                case ECmd.DataRowRejected:
                    GetRowCache(mRowRejectCache, pCmd.TableID).Add(pCmd.DataRow);
                    break;
            }
            // The base handler still runs for every command after the local handling.
            base.Command(pCmd);
        }

        /// <summary>
        /// Writes one line per row when a table has up to five rows, otherwise one summary line
        /// with the count. For example, 3 rows give 3 lines, each tagged with its row, while 7 rows
        /// give one line tagged null.
        /// </summary>
        private void FillCache(Dictionary<ETableID, List<IGGLogicBase>> pCache, string pSingleFormat, string pComplexFormat, int pImageIndex)
        {
            bool anyItem = false;
            foreach (var tableId in pCache.Keys)
            {
                var list = pCache[tableId];
                var tableName = Format.GetEnumFieldDescription(tableId);
                ListViewItem liView;
                if (list.Count <= 5)
                {
                    foreach (var row in list)
                    {
                        // The timestamp is the flush time, not the time the row event arrived.
                        liView = new ListViewItem(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"));
                        liView.SubItems.Add(string.Format(pSingleFormat, tableName, row.DisplayName));
                        liView.ImageIndex = pImageIndex;
                        liView.Tag = row;
                        lstLog.Items.Add(liView);
                        anyItem = true;
                    }
                }
                else
                {
                    liView = new ListViewItem(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"));
                    liView.SubItems.Add(string.Format(pComplexFormat, tableName, list.Count));
                    liView.ImageIndex = pImageIndex;
                    liView.Tag = null;
                    lstLog.Items.Add(liView);
                    anyItem = true;
                }
            }
            // Drops the oldest entries from the front until 1000 remain, so 1003 items lose their
            // first three.
            while (lstLog.Items.Count > 1000)
            {
                lstLog.Items.RemoveAt(0);
            }
            // Scrolls to the newest entry only when this call added one, which also avoids
            // indexing an empty list.
            if (anyItem)
            {
                lstLog.Items[lstLog.Items.Count - 1].EnsureVisible();
            }
        }

        /// <summary>
        /// Returns the table's list, creating and storing an empty one on first use so callers can
        /// Add to it directly.
        /// </summary>
        private List<IGGLogicBase> GetRowCache(Dictionary<ETableID, List<IGGLogicBase>> pCache, ETableID pTableID)
        {
            List<IGGLogicBase> list;
            if (!pCache.TryGetValue(pTableID, out list))
            {
                list = new List<IGGLogicBase>();
                pCache[pTableID] = list;
            }
            return list;
        }

        /// <summary>
        /// The date column is fixed at 130 pixels and the text column takes the remaining width,
        /// less the scrollbar and a 10-pixel margin. With width 563 and a 17-pixel scrollbar, that
        /// is 406.
        /// </summary>
        private void lstLog_Resize(object sender, EventArgs e)
        {
            lstLog.Columns[0].Width = 130;
            lstLog.Columns[1].Width = this.Width - 130 - SystemInformation.VerticalScrollBarWidth - 10;
        }

        /// <summary>
        /// Summary entries carry a null Tag and so do nothing here.
        /// </summary>
        private void lstLog_ItemActivate(object sender, EventArgs e)
        {
            if (lstLog.SelectedItems.Count > 0)
            {
                IGGLogicBase row = lstLog.SelectedItems[0].Tag as IGGLogicBase;
                if (row != null)
                {
                    row.StartEdit(null, false);
                }
            }
        }

        /// <summary>
        /// Bit-flag union of exactly the four commands handled in Command.
        /// </summary>
        public override ECmd AcceptedCommands
        {
            get
            {
                return ECmd.DataRowChanged |
                    ECmd.SyncProcessed |
                    ECmd.DataRowAccepted |
                    ECmd.DataRowRejected;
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
        /// Details view with no header and single full-row selection; the image list keys 0 to 2
        /// match the indexes FillCache passes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WLogBarLog));
            this.lstLog = new System.Windows.Forms.ListView();
            this.colDateTime = new System.Windows.Forms.ColumnHeader();
            this.colLog = new System.Windows.Forms.ColumnHeader();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // lstLog
            // 
            this.lstLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDateTime,
            this.colLog});
            this.lstLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstLog.FullRowSelect = true;
            this.lstLog.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstLog.Location = new System.Drawing.Point(0, 0);
            this.lstLog.MultiSelect = false;
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(563, 103);
            this.lstLog.SmallImageList = this.imgList;
            this.lstLog.TabIndex = 0;
            this.lstLog.UseCompatibleStateImageBehavior = false;
            this.lstLog.View = System.Windows.Forms.View.Details;
            this.lstLog.ItemActivate += new System.EventHandler(this.lstLog_ItemActivate);
            this.lstLog.Resize += new System.EventHandler(this.lstLog_Resize);
            // 
            // colDateTime
            // 
            this.colDateTime.Width = 99;
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "arrowleft.png");
            this.imgList.Images.SetKeyName(1, "arrowright.png");
            this.imgList.Images.SetKeyName(2, "cancel.png");
            // 
            // WLogBarLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstLog);
            this.Name = "WLogBarLog";
            this.Size = new System.Drawing.Size(563, 103);
            this.ResumeLayout(false);

        }
    }
}
