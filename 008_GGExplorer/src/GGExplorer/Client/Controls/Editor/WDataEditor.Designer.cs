using System.ComponentModel;
using System.Windows.Forms;
using GGExplorer.Client.Controls.List;
using GGExplorer.Client.Properties;

namespace GGExplorer.Client.Controls.Editor
{
    partial class WDataEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Системні", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Користувальницькі", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WDataEditor));
            this.pnlContainer = new System.Windows.Forms.ToolStripContainer();
            this.barBottom = new System.Windows.Forms.ToolStrip();
            this.lblCompany = new System.Windows.Forms.ToolStripLabel();
            this.cmbCompany = new System.Windows.Forms.ToolStripComboBox();
            this.btnRestoreInfo = new System.Windows.Forms.ToolStripButton();
            this.pnlFilter = new GGExplorer.Client.Controls.Editor.WFilterToolStripItem();
            this.lblFilter = new System.Windows.Forms.ToolStripLabel();
            this.lblSelectSeparator = new System.Windows.Forms.ToolStripLabel();
            this.btnSelect = new System.Windows.Forms.ToolStripButton();
            this.lstEntity = new GGExplorer.Client.Controls.List.WListView();
            this.mnuEntity = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddEntity = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteEntity = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditEntity = new System.Windows.Forms.ToolStripMenuItem();
            this.imgEntityLarge = new System.Windows.Forms.ImageList(this.components);
            this.imgEntitySmall = new System.Windows.Forms.ImageList(this.components);
            this.spltLists = new System.Windows.Forms.Splitter();
            this.lstGroup = new GGExplorer.Client.Controls.List.WListView();
            this.mnuGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.imgGroupLarge = new System.Windows.Forms.ImageList(this.components);
            this.imgGroupSmall = new System.Windows.Forms.ImageList(this.components);
            this.barInfo = new System.Windows.Forms.ToolStrip();
            this.lblInfoSpacer = new System.Windows.Forms.ToolStripLabel();
            this.btnHideInfo = new System.Windows.Forms.ToolStripButton();
            this.dtpPeriodTo = new GGExplorer.Client.Controls.Editor.WDateTimeToolPicker();
            this.dtpPeriodFrom = new GGExplorer.Client.Controls.Editor.WDateTimeToolPicker();
            this.lblPeriod = new System.Windows.Forms.ToolStripLabel();
            this.barTop = new System.Windows.Forms.ToolStrip();
            this.btnAddGroup = new System.Windows.Forms.ToolStripButton();
            this.btnEditGroup = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteGroup = new System.Windows.Forms.ToolStripButton();
            this.lblTopToolSpacer = new System.Windows.Forms.ToolStripLabel();
            this.btnGroupView = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuGroupTable = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupIcons = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupTile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.sepTopTool = new System.Windows.Forms.ToolStripSeparator();
            this.btnAddEntity = new System.Windows.Forms.ToolStripButton();
            this.btnEditEntity = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteEntity = new System.Windows.Forms.ToolStripButton();
            this.btnEntityView = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuEntityDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEntityList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEntityIcons = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEntityTile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEntityColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.btnExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuExportToOOXML = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGroupListHeader = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuEntityListHeader = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmrRefreshItems = new System.Windows.Forms.Timer(this.components);
            this.pnlContainer.BottomToolStripPanel.SuspendLayout();
            this.pnlContainer.ContentPanel.SuspendLayout();
            this.pnlContainer.RightToolStripPanel.SuspendLayout();
            this.pnlContainer.TopToolStripPanel.SuspendLayout();
            this.pnlContainer.SuspendLayout();
            this.barBottom.SuspendLayout();
            this.mnuEntity.SuspendLayout();
            this.mnuGroup.SuspendLayout();
            this.barInfo.SuspendLayout();
            this.barTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            // 
            // pnlContainer.BottomToolStripPanel
            // 
            this.pnlContainer.BottomToolStripPanel.Controls.Add(this.barBottom);
            // 
            // pnlContainer.ContentPanel
            // 
            this.pnlContainer.ContentPanel.Controls.Add(this.lstEntity);
            this.pnlContainer.ContentPanel.Controls.Add(this.spltLists);
            this.pnlContainer.ContentPanel.Controls.Add(this.lstGroup);
            this.pnlContainer.ContentPanel.Size = new System.Drawing.Size(562, 435);
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlContainer.Name = "pnlContainer";
            // 
            // pnlContainer.RightToolStripPanel
            // 
            this.pnlContainer.RightToolStripPanel.Controls.Add(this.barInfo);
            this.pnlContainer.Size = new System.Drawing.Size(713, 485);
            this.pnlContainer.TabIndex = 0;
            this.pnlContainer.Text = "toolStripContainer1";
            // 
            // pnlContainer.TopToolStripPanel
            // 
            this.pnlContainer.TopToolStripPanel.Controls.Add(this.barTop);
            // 
            // barBottom
            // 
            this.barBottom.Dock = System.Windows.Forms.DockStyle.None;
            this.barBottom.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.barBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblCompany,
            this.cmbCompany,
            this.btnRestoreInfo,
            this.pnlFilter,
            this.lblFilter,
            this.lblSelectSeparator,
            this.btnSelect});
            this.barBottom.Location = new System.Drawing.Point(0, 0);
            this.barBottom.Name = "barBottom";
            this.barBottom.Size = new System.Drawing.Size(713, 25);
            this.barBottom.Stretch = true;
            this.barBottom.TabIndex = 0;
            // 
            // lblCompany
            // 
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(69, 22);
            this.lblCompany.Text = " Компанія:";
            // 
            // cmbCompany
            // 
            this.cmbCompany.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbCompany.DropDownWidth = 150;
            this.cmbCompany.MaxDropDownItems = 20;
            this.cmbCompany.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.cmbCompany.Name = "cmbCompany";
            this.cmbCompany.Size = new System.Drawing.Size(150, 25);
            this.cmbCompany.SelectedIndexChanged += new System.EventHandler(this.cmbCompany_SelectedIndexChanged);
            this.cmbCompany.Enter += new System.EventHandler(this.cmbCompany_Enter);
            this.cmbCompany.Leave += new System.EventHandler(this.cmbCompany_Leave);
            // 
            // btnRestoreInfo
            // 
            this.btnRestoreInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnRestoreInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRestoreInfo.Image = global::GGExplorer.Client.Properties.Resources.arrowleft;
            this.btnRestoreInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRestoreInfo.Name = "btnRestoreInfo";
            this.btnRestoreInfo.Size = new System.Drawing.Size(23, 22);
            this.btnRestoreInfo.Text = "Показати опис";
            this.btnRestoreInfo.Click += new System.EventHandler(this.btnRestoreInfo_Click);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.pnlFilter.AutoSize = false;
            this.pnlFilter.BackColor = System.Drawing.Color.Transparent;
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(123, 22);
            this.pnlFilter.FilterChanged += new System.EventHandler(this.pnlFilter_FilterChanged);
            // 
            // lblFilter
            // 
            this.lblFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(51, 22);
            this.lblFilter.Text = "Фільтр:";
            // 
            // lblSelectSeparator
            // 
            this.lblSelectSeparator.AutoSize = false;
            this.lblSelectSeparator.Name = "lblSelectSeparator";
            this.lblSelectSeparator.Size = new System.Drawing.Size(117, 22);
            // 
            // btnSelect
            // 
            this.btnSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnSelect.Enabled = false;
            this.btnSelect.Image = global::GGExplorer.Client.Properties.Resources.toend;
            this.btnSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(58, 22);
            this.btnSelect.Text = "Вибрати";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lstEntity
            // 
            this.lstEntity.AllowColumnReorder = true;
            this.lstEntity.AllowDrop = true;
            this.lstEntity.ContextMenuStrip = this.mnuEntity;
            this.lstEntity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstEntity.FullRowSelect = true;
            this.lstEntity.HideSelection = false;
            this.lstEntity.LabelEdit = true;
            this.lstEntity.LargeImageList = this.imgEntityLarge;
            this.lstEntity.Location = new System.Drawing.Point(187, 0);
            this.lstEntity.Name = "lstEntity";
            this.lstEntity.Size = new System.Drawing.Size(375, 435);
            this.lstEntity.SmallImageList = this.imgEntitySmall;
            this.lstEntity.SortAsc = false;
            this.lstEntity.SortColumn = 0;
            this.lstEntity.TabIndex = 2;
            this.lstEntity.UseCompatibleStateImageBehavior = false;
            this.lstEntity.View = System.Windows.Forms.View.Details;
            this.lstEntity.VirtualMode = true;
            this.lstEntity.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstEntity_AfterLabelEdit);
            this.lstEntity.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstEntity_BeforeLabelEdit);
            this.lstEntity.CacheVirtualItems += new System.Windows.Forms.CacheVirtualItemsEventHandler(this.lstEntity_CacheVirtualItems);
            this.lstEntity.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstEntity_ColumnClick);
            this.lstEntity.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lstEntity_ColumnWidthChanged);
            this.lstEntity.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.lstEntity_ColumnReordered);
            this.lstEntity.ItemActivate += new System.EventHandler(this.lstEntity_ItemActivate);
            this.lstEntity.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lstEntity_ItemDrag);
            this.lstEntity.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lstEntity_ItemSelectionChanged);
            this.lstEntity.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lstEntity_RetrieveVirtualItem);
            this.lstEntity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstEntity_KeyDown);
            this.lstEntity.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstEntity_MouseClick);
            // 
            // mnuEntity
            // 
            this.mnuEntity.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddEntity,
            this.mnuDeleteEntity,
            this.mnuEditEntity});
            this.mnuEntity.Name = "mnuEntity";
            this.mnuEntity.Size = new System.Drawing.Size(108, 70);
            this.mnuEntity.Opening += new System.ComponentModel.CancelEventHandler(this.mnuEntity_Opening);
            // 
            // mnuAddEntity
            // 
            this.mnuAddEntity.Name = "mnuAddEntity";
            this.mnuAddEntity.Size = new System.Drawing.Size(107, 22);
            this.mnuAddEntity.Text = "Add";
            this.mnuAddEntity.Click += new System.EventHandler(this.btnAddEntity_Click);
            // 
            // mnuDeleteEntity
            // 
            this.mnuDeleteEntity.Name = "mnuDeleteEntity";
            this.mnuDeleteEntity.Size = new System.Drawing.Size(107, 22);
            this.mnuDeleteEntity.Text = "Delete";
            this.mnuDeleteEntity.Click += new System.EventHandler(this.btnDeleteEntity_Click);
            // 
            // mnuEditEntity
            // 
            this.mnuEditEntity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mnuEditEntity.Name = "mnuEditEntity";
            this.mnuEditEntity.Size = new System.Drawing.Size(107, 22);
            this.mnuEditEntity.Text = "Edit";
            this.mnuEditEntity.Click += new System.EventHandler(this.btnEditEntity_Click);
            // 
            // imgEntityLarge
            // 
            this.imgEntityLarge.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgEntityLarge.ImageSize = new System.Drawing.Size(32, 32);
            this.imgEntityLarge.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imgEntitySmall
            // 
            this.imgEntitySmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgEntitySmall.ImageSize = new System.Drawing.Size(16, 16);
            this.imgEntitySmall.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // spltLists
            // 
            this.spltLists.Location = new System.Drawing.Point(184, 0);
            this.spltLists.Name = "spltLists";
            this.spltLists.Size = new System.Drawing.Size(3, 435);
            this.spltLists.TabIndex = 1;
            this.spltLists.TabStop = false;
            // 
            // lstGroup
            // 
            this.lstGroup.AllowColumnReorder = true;
            this.lstGroup.AllowDrop = true;
            this.lstGroup.ContextMenuStrip = this.mnuGroup;
            this.lstGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstGroup.FullRowSelect = true;
            listViewGroup1.Header = "Системні";
            listViewGroup1.Name = "listViewGroup1";
            listViewGroup2.Header = "Користувальницькі";
            listViewGroup2.Name = "listViewGroup2";
            this.lstGroup.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.lstGroup.HideSelection = false;
            this.lstGroup.LabelEdit = true;
            this.lstGroup.LargeImageList = this.imgGroupLarge;
            this.lstGroup.Location = new System.Drawing.Point(0, 0);
            this.lstGroup.MinimumSize = new System.Drawing.Size(100, 4);
            this.lstGroup.Name = "lstGroup";
            this.lstGroup.Size = new System.Drawing.Size(184, 435);
            this.lstGroup.SmallImageList = this.imgGroupSmall;
            this.lstGroup.SortAsc = false;
            this.lstGroup.SortColumn = 0;
            this.lstGroup.TabIndex = 0;
            this.lstGroup.UseCompatibleStateImageBehavior = false;
            this.lstGroup.View = System.Windows.Forms.View.Details;
            this.lstGroup.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstGroup_AfterLabelEdit);
            this.lstGroup.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstGroup_BeforeLabelEdit);
            this.lstGroup.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lstGroup_ColumnWidthChanged);
            this.lstGroup.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.lstGroup_ColumnReordered);
            this.lstGroup.ItemActivate += new System.EventHandler(this.lstGroup_ItemActivate);
            this.lstGroup.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lstGroup_ItemSelectionChanged);
            this.lstGroup.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstGroup_DragDrop);
            this.lstGroup.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstGroup_DragEnter);
            this.lstGroup.DragOver += new System.Windows.Forms.DragEventHandler(this.lstGroup_DragOver);
            this.lstGroup.DragLeave += new System.EventHandler(this.lstGroup_DragLeave);
            this.lstGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstGroup_KeyDown);
            this.lstGroup.Resize += new System.EventHandler(this.lstGroup_Resize);
            // 
            // mnuGroup
            // 
            this.mnuGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddGroup,
            this.mnuDeleteGroup,
            this.mnuEditGroup});
            this.mnuGroup.Name = "mnuGroup";
            this.mnuGroup.Size = new System.Drawing.Size(108, 70);
            this.mnuGroup.Opening += new System.ComponentModel.CancelEventHandler(this.mnuGroup_Opening);
            // 
            // mnuAddGroup
            // 
            this.mnuAddGroup.Name = "mnuAddGroup";
            this.mnuAddGroup.Size = new System.Drawing.Size(107, 22);
            this.mnuAddGroup.Text = "Add";
            this.mnuAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // mnuDeleteGroup
            // 
            this.mnuDeleteGroup.Name = "mnuDeleteGroup";
            this.mnuDeleteGroup.Size = new System.Drawing.Size(107, 22);
            this.mnuDeleteGroup.Text = "Delete";
            this.mnuDeleteGroup.Click += new System.EventHandler(this.btnDeleteGroup_Click);
            // 
            // mnuEditGroup
            // 
            this.mnuEditGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mnuEditGroup.Name = "mnuEditGroup";
            this.mnuEditGroup.Size = new System.Drawing.Size(107, 22);
            this.mnuEditGroup.Text = "Edit";
            this.mnuEditGroup.Click += new System.EventHandler(this.btnEditGroup_Click);
            // 
            // imgGroupLarge
            // 
            this.imgGroupLarge.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgGroupLarge.ImageSize = new System.Drawing.Size(32, 32);
            this.imgGroupLarge.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imgGroupSmall
            // 
            this.imgGroupSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgGroupSmall.ImageSize = new System.Drawing.Size(16, 16);
            this.imgGroupSmall.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // barInfo
            // 
            this.barInfo.Dock = System.Windows.Forms.DockStyle.None;
            this.barInfo.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.barInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblInfoSpacer,
            this.btnHideInfo, this.dtpPeriodTo, this.dtpPeriodFrom, this.lblPeriod});
            this.barInfo.Location = new System.Drawing.Point(0, 0);
            this.barInfo.Name = "barInfo";
            this.barInfo.Size = new System.Drawing.Size(151, 435);
            this.barInfo.Stretch = true;
            this.barInfo.TabIndex = 0;
            // 
            // lblInfoSpacer
            // 
            this.lblInfoSpacer.AutoSize = false;
            this.lblInfoSpacer.Name = "lblInfoSpacer";
            this.lblInfoSpacer.Size = new System.Drawing.Size(150, 13);
            // 
            // btnHideInfo
            // 
            this.btnHideInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnHideInfo.Image = global::GGExplorer.Client.Properties.Resources.arrowright;
            this.btnHideInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHideInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHideInfo.Margin = new System.Windows.Forms.Padding(5, 1, 10, 2);
            this.btnHideInfo.Name = "btnHideInfo";
            this.btnHideInfo.Size = new System.Drawing.Size(134, 20);
            this.btnHideInfo.Text = "Приховати";
            this.btnHideInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHideInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnHideInfo.Click += new System.EventHandler(this.btnHideInfo_Click);
            // 
            // dtpPeriodTo
            // 
            this.dtpPeriodTo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.dtpPeriodTo.AutoSize = false;
            this.dtpPeriodTo.BackColor = System.Drawing.Color.Transparent;
            this.dtpPeriodTo.Name = "dtpPeriodTo";
            this.dtpPeriodTo.Size = new System.Drawing.Size(120, 20);
            this.dtpPeriodTo.Text = "wDateTimeToolPicker1";
            this.dtpPeriodTo.ValueChanged += new System.EventHandler(this.dtpPeriodTo_ValueChanged);
            // 
            // dtpPeriodFrom
            // 
            this.dtpPeriodFrom.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.dtpPeriodFrom.AutoSize = false;
            this.dtpPeriodFrom.BackColor = System.Drawing.Color.Transparent;
            this.dtpPeriodFrom.Name = "dtpPeriodFrom";
            this.dtpPeriodFrom.Size = new System.Drawing.Size(120, 20);
            this.dtpPeriodFrom.Text = "wDateTimeToolPicker2";
            this.dtpPeriodFrom.ValueChanged += new System.EventHandler(this.dtpPeriodFrom_ValueChanged);
            // 
            // lblPeriod
            // 
            this.lblPeriod.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(149, 15);
            this.lblPeriod.Text = "Період:";
            // 
            // barTop
            // 
            this.barTop.Dock = System.Windows.Forms.DockStyle.None;
            this.barTop.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.barTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddGroup,
            this.btnEditGroup,
            this.btnDeleteGroup,
            this.lblTopToolSpacer,
            this.btnGroupView,
            this.sepTopTool,
            this.btnAddEntity,
            this.btnEditEntity,
            this.btnDeleteEntity,
            this.btnEntityView,
            this.btnExport});
            this.barTop.Location = new System.Drawing.Point(0, 0);
            this.barTop.Name = "barTop";
            this.barTop.Size = new System.Drawing.Size(713, 25);
            this.barTop.Stretch = true;
            this.barTop.TabIndex = 0;
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnAddGroup.Image")));
            this.btnAddGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(23, 22);
            this.btnAddGroup.Text = "toolStripButton1";
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // btnEditGroup
            // 
            this.btnEditGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEditGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnEditGroup.Image")));
            this.btnEditGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditGroup.Name = "btnEditGroup";
            this.btnEditGroup.Size = new System.Drawing.Size(23, 22);
            this.btnEditGroup.Text = "toolStripButton2";
            this.btnEditGroup.Click += new System.EventHandler(this.btnEditGroup_Click);
            // 
            // btnDeleteGroup
            // 
            this.btnDeleteGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteGroup.Image")));
            this.btnDeleteGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteGroup.Name = "btnDeleteGroup";
            this.btnDeleteGroup.Size = new System.Drawing.Size(23, 22);
            this.btnDeleteGroup.Text = "toolStripButton3";
            this.btnDeleteGroup.Click += new System.EventHandler(this.btnDeleteGroup_Click);
            // 
            // lblTopToolSpacer
            // 
            this.lblTopToolSpacer.AutoSize = false;
            this.lblTopToolSpacer.Name = "lblTopToolSpacer";
            this.lblTopToolSpacer.Size = new System.Drawing.Size(84, 22);
            // 
            // btnGroupView
            // 
            this.btnGroupView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGroupView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGroupTable,
            this.mnuGroupList,
            this.mnuGroupIcons,
            this.mnuGroupTile,
            this.mnuGroupColumns});
            this.btnGroupView.Image = global::GGExplorer.Client.Properties.Resources.viewchoose;
            this.btnGroupView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGroupView.Name = "btnGroupView";
            this.btnGroupView.Size = new System.Drawing.Size(29, 22);
            this.btnGroupView.Text = "Вид таблиці груп";
            // 
            // mnuGroupTable
            // 
            this.mnuGroupTable.Name = "mnuGroupTable";
            this.mnuGroupTable.Size = new System.Drawing.Size(124, 22);
            this.mnuGroupTable.Text = "Таблиця";
            this.mnuGroupTable.Click += new System.EventHandler(this.mnuGroupTable_Click);
            // 
            // mnuGroupList
            // 
            this.mnuGroupList.Name = "mnuGroupList";
            this.mnuGroupList.Size = new System.Drawing.Size(124, 22);
            this.mnuGroupList.Text = "перелік";
            this.mnuGroupList.Click += new System.EventHandler(this.mnuGroupList_Click);
            // 
            // mnuGroupIcons
            // 
            this.mnuGroupIcons.Name = "mnuGroupIcons";
            this.mnuGroupIcons.Size = new System.Drawing.Size(124, 22);
            this.mnuGroupIcons.Text = "Значки";
            this.mnuGroupIcons.Click += new System.EventHandler(this.mnuGroupIcons_Click);
            // 
            // mnuGroupTile
            // 
            this.mnuGroupTile.Name = "mnuGroupTile";
            this.mnuGroupTile.Size = new System.Drawing.Size(124, 22);
            this.mnuGroupTile.Text = "Плитка";
            this.mnuGroupTile.Click += new System.EventHandler(this.mnuGroupTile_Click);
            // 
            // mnuGroupColumns
            // 
            this.mnuGroupColumns.Name = "mnuGroupColumns";
            this.mnuGroupColumns.Size = new System.Drawing.Size(124, 22);
            this.mnuGroupColumns.Text = "Стовпці";
            // 
            // sepTopTool
            // 
            this.sepTopTool.Name = "sepTopTool";
            this.sepTopTool.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAddEntity
            // 
            this.btnAddEntity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAddEntity.Image = ((System.Drawing.Image)(resources.GetObject("btnAddEntity.Image")));
            this.btnAddEntity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddEntity.Name = "btnAddEntity";
            this.btnAddEntity.Size = new System.Drawing.Size(23, 22);
            this.btnAddEntity.Text = "toolStripButton7";
            this.btnAddEntity.Click += new System.EventHandler(this.btnAddEntity_Click);
            // 
            // btnEditEntity
            // 
            this.btnEditEntity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEditEntity.Image = ((System.Drawing.Image)(resources.GetObject("btnEditEntity.Image")));
            this.btnEditEntity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditEntity.Name = "btnEditEntity";
            this.btnEditEntity.Size = new System.Drawing.Size(23, 22);
            this.btnEditEntity.Text = "toolStripButton4";
            this.btnEditEntity.Click += new System.EventHandler(this.btnEditEntity_Click);
            // 
            // btnDeleteEntity
            // 
            this.btnDeleteEntity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteEntity.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteEntity.Image")));
            this.btnDeleteEntity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteEntity.Name = "btnDeleteEntity";
            this.btnDeleteEntity.Size = new System.Drawing.Size(23, 22);
            this.btnDeleteEntity.Text = "toolStripButton5";
            this.btnDeleteEntity.Click += new System.EventHandler(this.btnDeleteEntity_Click);
            // 
            // btnEntityView
            // 
            this.btnEntityView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnEntityView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEntityView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEntityDetails,
            this.mnuEntityList,
            this.mnuEntityIcons,
            this.mnuEntityTile,
            this.mnuEntityColumns});
            this.btnEntityView.Image = global::GGExplorer.Client.Properties.Resources.viewchoose;
            this.btnEntityView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEntityView.Name = "btnEntityView";
            this.btnEntityView.Size = new System.Drawing.Size(29, 22);
            this.btnEntityView.Text = "Вид таблиці";
            // 
            // mnuEntityDetails
            // 
            this.mnuEntityDetails.Name = "mnuEntityDetails";
            this.mnuEntityDetails.Size = new System.Drawing.Size(124, 22);
            this.mnuEntityDetails.Text = "Таблиця";
            this.mnuEntityDetails.Click += new System.EventHandler(this.mnuEntityDetails_Click);
            // 
            // mnuEntityList
            // 
            this.mnuEntityList.Name = "mnuEntityList";
            this.mnuEntityList.Size = new System.Drawing.Size(124, 22);
            this.mnuEntityList.Text = "Перелік";
            this.mnuEntityList.Click += new System.EventHandler(this.mnuEntityList_Click);
            // 
            // mnuEntityIcons
            // 
            this.mnuEntityIcons.Name = "mnuEntityIcons";
            this.mnuEntityIcons.Size = new System.Drawing.Size(124, 22);
            this.mnuEntityIcons.Text = "Значки";
            this.mnuEntityIcons.Click += new System.EventHandler(this.mnuEntityIcons_Click);
            // 
            // mnuEntityTile
            // 
            this.mnuEntityTile.Name = "mnuEntityTile";
            this.mnuEntityTile.Size = new System.Drawing.Size(124, 22);
            this.mnuEntityTile.Text = "Плитка";
            this.mnuEntityTile.Click += new System.EventHandler(this.mnuEntityTile_Click);
            // 
            // mnuEntityColumns
            // 
            this.mnuEntityColumns.Name = "mnuEntityColumns";
            this.mnuEntityColumns.Size = new System.Drawing.Size(124, 22);
            this.mnuEntityColumns.Text = "Стовпці";
            // 
            // btnExport
            // 
            this.btnExport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExportToOOXML,
            this.mnuImportCSV});
            this.btnExport.Image = global::GGExplorer.Client.Properties.Resources.exportreport;
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(29, 22);
            this.btnExport.Text = "Експорт";
            // 
            // mnuExportToOOXML
            // 
            this.mnuExportToOOXML.Name = "mnuExportToOOXML";
            this.mnuExportToOOXML.Size = new System.Drawing.Size(173, 22);
            this.mnuExportToOOXML.Text = "Експорт у OOXML";
            this.mnuExportToOOXML.Click += new System.EventHandler(this.mnuExportToOOXML_Click);
            // 
            // mnuImportCSV
            // 
            this.mnuImportCSV.Enabled = false;
            this.mnuImportCSV.Name = "mnuImportCSV";
            this.mnuImportCSV.Size = new System.Drawing.Size(173, 22);
            this.mnuImportCSV.Text = "Імпорт із CSV";
            this.mnuImportCSV.Click += new System.EventHandler(this.mnuImportCSV_Click);
            // 
            //  mnuGroupListHeader
            // 
            this.mnuGroupListHeader.Name = "contextMenuStrip1";
            this.mnuGroupListHeader.Size = new System.Drawing.Size(61, 4);
            // 
            //  mnuEntityListHeader
            // 
            this.mnuEntityListHeader.Name = "contextMenuStrip1";
            this.mnuEntityListHeader.Size = new System.Drawing.Size(61, 4);
            // 
            // tmrRefreshItems
            // 
            this.tmrRefreshItems.Enabled = true;
            this.tmrRefreshItems.Interval = 1000;
            this.tmrRefreshItems.Tick += new System.EventHandler(this.tmrRefreshItems_Tick);
            // 
            // WDataEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContainer);
            this.Name = "WDataEditor";
            this.Size = new System.Drawing.Size(713, 485);
            this.pnlContainer.BottomToolStripPanel.ResumeLayout(false);
            this.pnlContainer.BottomToolStripPanel.PerformLayout();
            this.pnlContainer.ContentPanel.ResumeLayout(false);
            this.pnlContainer.RightToolStripPanel.ResumeLayout(false);
            this.pnlContainer.RightToolStripPanel.PerformLayout();
            this.pnlContainer.TopToolStripPanel.ResumeLayout(false);
            this.pnlContainer.TopToolStripPanel.PerformLayout();
            this.pnlContainer.ResumeLayout(false);
            this.pnlContainer.PerformLayout();
            this.barBottom.ResumeLayout(false);
            this.barBottom.PerformLayout();
            this.mnuEntity.ResumeLayout(false);
            this.mnuGroup.ResumeLayout(false);
            this.barInfo.ResumeLayout(false);
            this.barInfo.PerformLayout();
            this.barTop.ResumeLayout(false);
            this.barTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ToolStripContainer pnlContainer;
        private ToolStrip barTop;
        private Splitter spltLists;
        private WListView lstGroup;
        private WListView lstEntity;
        private ToolStripButton btnAddGroup;
        private ToolStripButton btnEditGroup;
        private ToolStripButton btnDeleteGroup;
        private ToolStripButton btnEditEntity;
        private ToolStripButton btnDeleteEntity;
        private ToolStripLabel lblTopToolSpacer;
        private ToolStripSeparator sepTopTool;
        private ToolStripButton btnAddEntity;
        private ToolStripDropDownButton btnGroupView;
        private ToolStripDropDownButton btnEntityView;
        private ToolStrip barBottom;
        private WFilterToolStripItem pnlFilter;
        private ToolStripLabel lblFilter;
        private ToolStrip barInfo;
        private ToolStripLabel lblInfoSpacer;
        private ToolStripMenuItem mnuGroupTable;
        private ToolStripMenuItem mnuGroupList;
        private ToolStripMenuItem mnuGroupIcons;
        private ToolStripMenuItem mnuGroupTile;
        private ToolStripMenuItem mnuEntityDetails;
        private ToolStripMenuItem mnuEntityList;
        private ToolStripMenuItem mnuEntityIcons;
        private ToolStripMenuItem mnuEntityTile;
        private ImageList imgEntityLarge;
        private ContextMenuStrip mnuGroup;
        private ToolStripMenuItem mnuAddGroup;
        private ToolStripMenuItem mnuDeleteGroup;
        private ToolStripMenuItem mnuEditGroup;
        private ContextMenuStrip mnuEntity;
        private ToolStripMenuItem mnuAddEntity;
        private ToolStripMenuItem mnuDeleteEntity;
        private ToolStripMenuItem mnuEditEntity;
        private ToolStripButton btnHideInfo;
        private ToolStripButton btnRestoreInfo;
        private ToolStripMenuItem mnuGroupColumns;
        private ToolStripMenuItem mnuEntityColumns;
        private ContextMenuStrip mnuGroupListHeader;
        private ContextMenuStrip mnuEntityListHeader;
        private Timer tmrRefreshItems;
        private ImageList imgGroupLarge;
        private ImageList imgGroupSmall;
        private ToolStripButton btnSelect;
        private ToolStripLabel lblSelectSeparator;
        private ToolStripDropDownButton btnExport;
        private ToolStripMenuItem mnuExportToOOXML;
        private ToolStripLabel lblCompany;
        private ToolStripComboBox cmbCompany;
        private WDateTimeToolPicker dtpPeriodTo;
        private WDateTimeToolPicker dtpPeriodFrom;
        private ToolStripLabel lblPeriod;
        public ImageList imgEntitySmall;
        private ToolStripMenuItem mnuImportCSV;
	}
}
