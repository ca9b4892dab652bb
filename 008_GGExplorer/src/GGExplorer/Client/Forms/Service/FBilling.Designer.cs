namespace GGExplorer.Client.Forms.Service
{
    partial class FBilling
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FBilling));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnPrint = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.btnExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportTotal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportWithSIM = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReload = new System.Windows.Forms.ToolStripButton();
            this.btnStatusFilter = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnMonthNext = new System.Windows.Forms.ToolStripButton();
            this.cmbMonth = new System.Windows.Forms.ToolStripComboBox();
            this.btnMonthBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.btnHelp = new System.Windows.Forms.ToolStripButton();
            this.btnExportDoc = new System.Windows.Forms.ToolStripButton();
            this.btnImportBalance = new System.Windows.Forms.ToolStripButton();
            this.btnStats = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grdCompany = new System.Windows.Forms.DataGridView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.txtCompanyFilter = new GGExplorer.Client.Controls.Editor.WFilterToolStripItem();
            this.lblCompanies = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.grdReport = new GGExplorer.Client.Controls.Grid.WDataGridView();
            this.mnuReport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRequestOn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRequestTempOff = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRequestOff = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRequestFail = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTurnOnDisabled = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.txtTransportFilter = new GGExplorer.Client.Controls.Editor.WFilterToolStripItem();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.lblTransportTotal = new System.Windows.Forms.ToolStripLabel();
            this.lblTransportSelected = new System.Windows.Forms.ToolStripLabel();
            this.wdeApplications = new GGExplorer.Client.Controls.Editor.WDataEditor();
            this.bindAppCompany = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindAppType = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindAppService = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindAppServiceGroup = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindAppCost = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindAppFrom = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindAppTo = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindAppCreatedBy = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindAppCreatedAt = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindAppApprovedBy = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindAppApprovedAt = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindAppPaperizedBy = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindAppPaperizedAt = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindAppID = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.dlgPrintPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.docPrint = new System.Drawing.Printing.PrintDocument();
            this.dlgPrint = new System.Windows.Forms.PrintDialog();
            this.imgLoading = new System.Windows.Forms.PictureBox();
            this.tmrBind = new System.Windows.Forms.Timer(this.components);
            this.openBalanceXLS = new System.Windows.Forms.OpenFileDialog();
            this.btnSwitchTariff = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCompany)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdReport)).BeginInit();
            this.mnuReport.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wdeApplications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint,
            this.btnExport,
            this.btnReload,
            this.btnStatusFilter,
            this.btnMonthNext,
            this.cmbMonth,
            this.btnMonthBack,
            this.toolStripLabel1,
            this.btnHelp,
            this.btnExportDoc,
            this.btnImportBalance,
            this.btnStats,
            this.btnSwitchTariff});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1137, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnPrint
            // 
            this.btnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrint,
            this.mnuPrintPreview});
            this.btnPrint.Image = global::GGExplorer.Client.Properties.Resources.print;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(29, 22);
            this.btnPrint.Text = "Друк";
            // 
            // mnuPrint
            // 
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(233, 22);
            this.mnuPrint.Text = "Друк";
            this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
            // 
            // mnuPrintPreview
            // 
            this.mnuPrintPreview.Name = "mnuPrintPreview";
            this.mnuPrintPreview.Size = new System.Drawing.Size(233, 22);
            this.mnuPrintPreview.Text = "Попередній перегляд";
            this.mnuPrintPreview.Click += new System.EventHandler(this.mnuPrintPreview_Click);
            // 
            // btnExport
            // 
            this.btnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExport,
            this.mnuExportTotal,
            this.mnuExportWithSIM});
            this.btnExport.Image = global::GGExplorer.Client.Properties.Resources.exportreport;
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(29, 22);
            this.btnExport.Text = "Експорт";
            // 
            // mnuExport
            // 
            this.mnuExport.Name = "mnuExport";
            this.mnuExport.Size = new System.Drawing.Size(219, 22);
            this.mnuExport.Text = "Експорт у OOXML";
            this.mnuExport.Click += new System.EventHandler(this.mnuExportOOXML_Click);
            // 
            // mnuExportTotal
            // 
            this.mnuExportTotal.Name = "mnuExportTotal";
            this.mnuExportTotal.Size = new System.Drawing.Size(219, 22);
            this.mnuExportTotal.Text = "Експорт зведеної таблиці";
            this.mnuExportTotal.Click += new System.EventHandler(this.mnuExportTotal_Click);
            // 
            // mnuExportWithSIM
            // 
            this.mnuExportWithSIM.Name = "mnuExportWithSIM";
            this.mnuExportWithSIM.Size = new System.Drawing.Size(219, 22);
            this.mnuExportWithSIM.Text = "Експорт даних по SIM";
            this.mnuExportWithSIM.Click += new System.EventHandler(this.mnuExportWithSIM_Click);
            // 
            // btnReload
            // 
            this.btnReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnReload.Image = global::GGExplorer.Client.Properties.Resources.reload;
            this.btnReload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(23, 22);
            this.btnReload.Text = "Оновити";
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnStatusFilter
            // 
            this.btnStatusFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStatusFilter.Image = global::GGExplorer.Client.Properties.Resources.search;
            this.btnStatusFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStatusFilter.Name = "btnStatusFilter";
            this.btnStatusFilter.Size = new System.Drawing.Size(29, 22);
            this.btnStatusFilter.Text = "Фільтр";
            // 
            // btnMonthNext
            // 
            this.btnMonthNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnMonthNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMonthNext.Image = global::GGExplorer.Client.Properties.Resources.arrowright;
            this.btnMonthNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMonthNext.Name = "btnMonthNext";
            this.btnMonthNext.Size = new System.Drawing.Size(23, 22);
            this.btnMonthNext.Text = "Вперед";
            this.btnMonthNext.Click += new System.EventHandler(this.btnMonthNext_Click);
            // 
            // cmbMonth
            // 
            this.cmbMonth.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new System.Drawing.Size(121, 25);
            this.cmbMonth.SelectedIndexChanged += new System.EventHandler(this.cmbMonth_SelectedIndexChanged);
            // 
            // btnMonthBack
            // 
            this.btnMonthBack.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnMonthBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMonthBack.Image = global::GGExplorer.Client.Properties.Resources.arrowleft;
            this.btnMonthBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMonthBack.Name = "btnMonthBack";
            this.btnMonthBack.Size = new System.Drawing.Size(23, 22);
            this.btnMonthBack.Text = "Назад";
            this.btnMonthBack.Click += new System.EventHandler(this.btnMonthBack_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(46, 22);
            this.toolStripLabel1.Text = "Місяць:";
            // 
            // btnHelp
            // 
            this.btnHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHelp.Image = global::GGExplorer.Client.Properties.Resources.help;
            this.btnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(23, 22);
            this.btnHelp.Text = "Допомога";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnExportDoc
            // 
            this.btnExportDoc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExportDoc.Image = global::GGExplorer.Client.Properties.Resources.zone16;
            this.btnExportDoc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExportDoc.Name = "btnExportDoc";
            this.btnExportDoc.Size = new System.Drawing.Size(23, 22);
            this.btnExportDoc.Text = "Експорт/друк";
            this.btnExportDoc.Click += new System.EventHandler(this.btnExportDoc_Click);
            // 
            // btnImportBalance
            // 
            this.btnImportBalance.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnImportBalance.Image = global::GGExplorer.Client.Properties.Resources.licence;
            this.btnImportBalance.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImportBalance.Name = "btnImportBalance";
            this.btnImportBalance.Size = new System.Drawing.Size(23, 22);
            this.btnImportBalance.Text = "Імпорт балансу";
            this.btnImportBalance.Click += new System.EventHandler(this.btnImportBalance_Click);
            // 
            // btnStats
            // 
            this.btnStats.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStats.Image = global::GGExplorer.Client.Properties.Resources.reports;
            this.btnStats.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStats.Name = "btnStats";
            this.btnStats.Size = new System.Drawing.Size(23, 22);
            this.btnStats.Text = "Статистика";
            this.btnStats.Click += new System.EventHandler(this.btnStats_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grdCompany);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1137, 654);
            this.splitContainer1.SplitterDistance = 379;
            this.splitContainer1.TabIndex = 2;
            // 
            // grdCompany
            // 
            this.grdCompany.AllowUserToAddRows = false;
            this.grdCompany.AllowUserToDeleteRows = false;
            this.grdCompany.AllowUserToResizeRows = false;
            this.grdCompany.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdCompany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCompany.Location = new System.Drawing.Point(0, 0);
            this.grdCompany.Name = "grdCompany";
            this.grdCompany.ReadOnly = true;
            this.grdCompany.RowHeadersVisible = false;
            this.grdCompany.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdCompany.Size = new System.Drawing.Size(379, 629);
            this.grdCompany.TabIndex = 0;
            this.grdCompany.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdCompany_CellDoubleClick);
            this.grdCompany.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdCompany_CellFormatting);
            this.grdCompany.SelectionChanged += new System.EventHandler(this.grdCompany_SelectionChanged);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel3,
            this.txtCompanyFilter,
            this.lblCompanies});
            this.toolStrip2.Location = new System.Drawing.Point(0, 629);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(379, 25);
            this.toolStrip2.TabIndex = 3;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(110, 22);
            this.toolStripLabel3.Text = "Фільтр компаній:";
            // 
            // txtCompanyFilter
            // 
            this.txtCompanyFilter.BackColor = System.Drawing.Color.Transparent;
            this.txtCompanyFilter.Name = "txtCompanyFilter";
            this.txtCompanyFilter.Size = new System.Drawing.Size(123, 22);
            this.txtCompanyFilter.FilterChanged += new System.EventHandler(this.txtCompanyFilter_FilterChanged);
            // 
            // lblCompanies
            // 
            this.lblCompanies.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblCompanies.Name = "lblCompanies";
            this.lblCompanies.Size = new System.Drawing.Size(67, 22);
            this.lblCompanies.Text = "Компаній:";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.grdReport);
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip3);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.wdeApplications);
            this.splitContainer2.Size = new System.Drawing.Size(754, 654);
            this.splitContainer2.SplitterDistance = 334;
            this.splitContainer2.TabIndex = 0;
            // 
            // grdReport
            // 
            this.grdReport.AllowUserToAddRows = false;
            this.grdReport.AllowUserToDeleteRows = false;
            this.grdReport.AllowUserToResizeColumns = false;
            this.grdReport.AllowUserToResizeRows = false;
            this.grdReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdReport.ContextMenuStrip = this.mnuReport;
            this.grdReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdReport.Location = new System.Drawing.Point(0, 0);
            this.grdReport.Name = "grdReport";
            this.grdReport.ReadOnly = true;
            this.grdReport.RowHeadersVisible = false;
            this.grdReport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdReport.Size = new System.Drawing.Size(754, 309);
            this.grdReport.TabIndex = 0;
            this.grdReport.DataSourceChanged += new System.EventHandler(this.grdReport_DataSourceChanged);
            this.grdReport.SelectionChanged += new System.EventHandler(this.grdReport_SelectionChanged);
            // 
            // mnuReport
            // 
            this.mnuReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRequestOn,
            this.mnuRequestTempOff,
            this.mnuRequestOff,
            this.mnuRequestFail,
            this.mnuTurnOnDisabled});
            this.mnuReport.Name = "mnuReport";
            this.mnuReport.Size = new System.Drawing.Size(324, 114);
            this.mnuReport.Opening += new System.ComponentModel.CancelEventHandler(this.mnuReport_Opening);
            // 
            // mnuRequestOn
            // 
            this.mnuRequestOn.Name = "mnuRequestOn";
            this.mnuRequestOn.Size = new System.Drawing.Size(323, 22);
            this.mnuRequestOn.Text = "Подати заявку на підключення сервісів";
            this.mnuRequestOn.Click += new System.EventHandler(this.mnuRequestOn_Click);
            // 
            // mnuRequestTempOff
            // 
            this.mnuRequestTempOff.Name = "mnuRequestTempOff";
            this.mnuRequestTempOff.Size = new System.Drawing.Size(323, 22);
            this.mnuRequestTempOff.Text = "Подати заявку на тимчасове відключення";
            this.mnuRequestTempOff.Click += new System.EventHandler(this.mnuRequestTempOff_Click);
            // 
            // mnuRequestOff
            // 
            this.mnuRequestOff.Name = "mnuRequestOff";
            this.mnuRequestOff.Size = new System.Drawing.Size(323, 22);
            this.mnuRequestOff.Text = "Подати заявку на повне відключення";
            this.mnuRequestOff.Click += new System.EventHandler(this.mnuRequestOff_Click);
            // 
            // mnuRequestFail
            // 
            this.mnuRequestFail.Name = "mnuRequestFail";
            this.mnuRequestFail.Size = new System.Drawing.Size(323, 22);
            this.mnuRequestFail.Text = "Подати заявку на перерахунок";
            this.mnuRequestFail.Click += new System.EventHandler(this.mnuRequestFail_Click);
            // 
            // mnuTurnOnDisabled
            // 
            this.mnuTurnOnDisabled.Name = "mnuTurnOnDisabled";
            this.mnuTurnOnDisabled.Size = new System.Drawing.Size(323, 22);
            this.mnuTurnOnDisabled.Text = "Підключити відключені сервіси";
            this.mnuTurnOnDisabled.Click += new System.EventHandler(this.mnuTurnOnDisabled_Click);
            // 
            // toolStrip3
            // 
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtTransportFilter,
            this.toolStripLabel4,
            this.lblTransportTotal,
            this.lblTransportSelected});
            this.toolStrip3.Location = new System.Drawing.Point(0, 309);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(754, 25);
            this.toolStrip3.TabIndex = 1;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // txtTransportFilter
            // 
            this.txtTransportFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.txtTransportFilter.BackColor = System.Drawing.Color.Transparent;
            this.txtTransportFilter.Name = "txtTransportFilter";
            this.txtTransportFilter.Size = new System.Drawing.Size(123, 22);
            this.txtTransportFilter.FilterChanged += new System.EventHandler(this.txtTransportFilter_FilterChanged);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(117, 22);
            this.toolStripLabel4.Text = "Фільтр транспорту:";
            // 
            // lblTransportTotal
            // 
            this.lblTransportTotal.Name = "lblTransportTotal";
            this.lblTransportTotal.Size = new System.Drawing.Size(0, 22);
            // 
            // lblTransportSelected
            // 
            this.lblTransportSelected.Name = "lblTransportSelected";
            this.lblTransportSelected.Size = new System.Drawing.Size(0, 22);
            // 
            // wdeApplications
            // 
            this.wdeApplications.AllowAllCompany = true;
            this.wdeApplications.AllowAllGroups = true;
            this.wdeApplications.AllowEditGroups = false;
            this.wdeApplications.AllowGroupChange = false;
            this.wdeApplications.AllowNoCompany = true;
            this.wdeApplications.AllowNoGroup = true;
            this.wdeApplications.CanAddEntity = false;
            this.wdeApplications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wdeApplications.EnableEntityLabelEdit = true;
            this.wdeApplications.EnableImportCSV = false;
            this.wdeApplications.EntityBind.Add(this.bindAppCompany);
            this.wdeApplications.EntityBind.Add(this.bindAppType);
            this.wdeApplications.EntityBind.Add(this.bindAppService);
            this.wdeApplications.EntityBind.Add(this.bindAppServiceGroup);
            this.wdeApplications.EntityBind.Add(this.bindAppCost);
            this.wdeApplications.EntityBind.Add(this.bindAppFrom);
            this.wdeApplications.EntityBind.Add(this.bindAppTo);
            this.wdeApplications.EntityBind.Add(this.bindAppCreatedBy);
            this.wdeApplications.EntityBind.Add(this.bindAppCreatedAt);
            this.wdeApplications.EntityBind.Add(this.bindAppApprovedBy);
            this.wdeApplications.EntityBind.Add(this.bindAppApprovedAt);
            this.wdeApplications.EntityBind.Add(this.bindAppPaperizedBy);
            this.wdeApplications.EntityBind.Add(this.bindAppPaperizedAt);
            this.wdeApplications.EntityBind.Add(this.bindAppID);
            this.wdeApplications.EntityDefaultView = System.Windows.Forms.View.Details;
            this.wdeApplications.EntityDeletePrompt = "Ви дійсно бажаєте видалити елемент(и)?";
            this.wdeApplications.EntityImageProperty = null;
            this.wdeApplications.EntityImagesPrefix = "request";
            this.wdeApplications.EntityName = "Заявка";
            this.wdeApplications.EntityTypeName = "GGExplorer.Client.BusinessLogic.GGApplication";
            this.wdeApplications.GroupDefaultView = System.Windows.Forms.View.Tile;
            this.wdeApplications.GroupDeletePrompt = "Ви дійсно хочете видалити групу(и)?";
            this.wdeApplications.GroupImageProperty = null;
            this.wdeApplications.GroupImagesPrefix = null;
            this.wdeApplications.GroupName = null;
            this.wdeApplications.GroupPropertyName = "";
            this.wdeApplications.GroupTypeName = null;
            this.wdeApplications.InfoBarVisible = false;
            this.wdeApplications.LateInit = true;
            this.wdeApplications.Location = new System.Drawing.Point(0, 0);
            this.wdeApplications.Name = "wdeApplications";
            this.wdeApplications.NoGroupName = "Без групи";
            this.wdeApplications.PeriodSelectionField = "";
            this.wdeApplications.SelectedCompany = null;
            this.wdeApplications.ShowCompany = false;
            this.wdeApplications.ShowOnlyCompany = null;
            this.wdeApplications.ShowSelectButton = false;
            this.wdeApplications.Size = new System.Drawing.Size(754, 316);
            this.wdeApplications.TabIndex = 1;
            this.wdeApplications.EntityAdd += new GGExplorer.Client.Controls.Editor.DataEditorRowOperationHandler(this.wdeApplications_EntityAdd);
            this.wdeApplications.EntityEdit += new GGExplorer.Client.Controls.Editor.DataEditorRowOperationHandler(this.wdeApplications_EntityEdit);
            this.wdeApplications.EntityAction += new GGExplorer.Client.Controls.Editor.DataEditorActionHandler(this.wdeApplications_EntityAction);
            this.wdeApplications.EntityBindItem += new GGExplorer.Client.Controls.Editor.DataEditorBindItem(this.wdeApplications_EntityBindItem);
            // 
            // bindAppCompany
            // 
            this.bindAppCompany.ColumnHeader = "Компанія";
            this.bindAppCompany.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindAppCompany.DefaultVisible = true;
            this.bindAppCompany.DefaultWidth = 150;
            this.bindAppCompany.Filterable = false;
            this.bindAppCompany.Format = "{0}";
            this.bindAppCompany.NullText = "Невідомо";
            this.bindAppCompany.PropertyName = "Company.DisplayName";
            this.bindAppCompany.RefreshTime = 0;
            this.bindAppCompany.ShowEmpty = false;
            // 
            // bindAppType
            // 
            this.bindAppType.ColumnHeader = "Тип";
            this.bindAppType.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindAppType.DefaultVisible = true;
            this.bindAppType.DefaultWidth = 150;
            this.bindAppType.Filterable = false;
            this.bindAppType.Format = "{0:ENUM}";
            this.bindAppType.NullText = "Невідомо";
            this.bindAppType.PropertyName = "Type";
            this.bindAppType.RefreshTime = 0;
            this.bindAppType.ShowEmpty = false;
            // 
            // bindAppService
            // 
            this.bindAppService.ColumnHeader = "Сервіс";
            this.bindAppService.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindAppService.DefaultVisible = true;
            this.bindAppService.DefaultWidth = 150;
            this.bindAppService.Filterable = true;
            this.bindAppService.Format = "{0}";
            this.bindAppService.NullText = "Невідомо";
            this.bindAppService.PropertyName = "Service.DisplayName";
            this.bindAppService.RefreshTime = 0;
            this.bindAppService.ShowEmpty = false;
            // 
            // bindAppServiceGroup
            // 
            this.bindAppServiceGroup.ColumnHeader = "Агент";
            this.bindAppServiceGroup.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindAppServiceGroup.DefaultVisible = true;
            this.bindAppServiceGroup.DefaultWidth = 150;
            this.bindAppServiceGroup.Filterable = false;
            this.bindAppServiceGroup.Format = "{0}";
            this.bindAppServiceGroup.NullText = "Невідомо";
            this.bindAppServiceGroup.PropertyName = "Service.Group.DisplayName";
            this.bindAppServiceGroup.RefreshTime = 0;
            this.bindAppServiceGroup.ShowEmpty = false;
            // 
            // bindAppCost
            // 
            this.bindAppCost.ColumnHeader = "Абонплата";
            this.bindAppCost.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindAppCost.DefaultVisible = true;
            this.bindAppCost.DefaultWidth = 150;
            this.bindAppCost.Filterable = false;
            this.bindAppCost.Format = "{0:f2}";
            this.bindAppCost.NullText = "Невідомо";
            this.bindAppCost.PropertyName = "Cost";
            this.bindAppCost.RefreshTime = 0;
            this.bindAppCost.ShowEmpty = false;
            // 
            // bindAppFrom
            // 
            this.bindAppFrom.ColumnHeader = "Діє з";
            this.bindAppFrom.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindAppFrom.DefaultVisible = true;
            this.bindAppFrom.DefaultWidth = 150;
            this.bindAppFrom.Filterable = false;
            this.bindAppFrom.Format = "{0:DATENO}";
            this.bindAppFrom.NullText = "Невідомо";
            this.bindAppFrom.PropertyName = "PeriodFrom";
            this.bindAppFrom.RefreshTime = 0;
            this.bindAppFrom.ShowEmpty = false;
            // 
            // bindAppTo
            // 
            this.bindAppTo.ColumnHeader = "Діє по";
            this.bindAppTo.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindAppTo.DefaultVisible = true;
            this.bindAppTo.DefaultWidth = 150;
            this.bindAppTo.Filterable = false;
            this.bindAppTo.Format = "{0:DATENO}";
            this.bindAppTo.NullText = "Невідомо";
            this.bindAppTo.PropertyName = "PeriodTo";
            this.bindAppTo.RefreshTime = 0;
            this.bindAppTo.ShowEmpty = false;
            // 
            // bindAppCreatedBy
            // 
            this.bindAppCreatedBy.ColumnHeader = "Створив";
            this.bindAppCreatedBy.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindAppCreatedBy.DefaultVisible = true;
            this.bindAppCreatedBy.DefaultWidth = 150;
            this.bindAppCreatedBy.Filterable = false;
            this.bindAppCreatedBy.Format = "{0}";
            this.bindAppCreatedBy.NullText = "Невідомо";
            this.bindAppCreatedBy.PropertyName = "CreatedBy.DisplayName";
            this.bindAppCreatedBy.RefreshTime = 0;
            this.bindAppCreatedBy.ShowEmpty = false;
            // 
            // bindAppCreatedAt
            // 
            this.bindAppCreatedAt.ColumnHeader = "Створено";
            this.bindAppCreatedAt.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindAppCreatedAt.DefaultVisible = true;
            this.bindAppCreatedAt.DefaultWidth = 150;
            this.bindAppCreatedAt.Filterable = false;
            this.bindAppCreatedAt.Format = "{0:DATENO}";
            this.bindAppCreatedAt.NullText = "Невідомо";
            this.bindAppCreatedAt.PropertyName = "CreatedAt";
            this.bindAppCreatedAt.RefreshTime = 0;
            this.bindAppCreatedAt.ShowEmpty = false;
            // 
            // bindAppApprovedBy
            // 
            this.bindAppApprovedBy.ColumnHeader = "Підтвердив";
            this.bindAppApprovedBy.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindAppApprovedBy.DefaultVisible = true;
            this.bindAppApprovedBy.DefaultWidth = 150;
            this.bindAppApprovedBy.Filterable = false;
            this.bindAppApprovedBy.Format = "{0}";
            this.bindAppApprovedBy.NullText = "Невідомо";
            this.bindAppApprovedBy.PropertyName = "ApprovedBy.DisplayName";
            this.bindAppApprovedBy.RefreshTime = 0;
            this.bindAppApprovedBy.ShowEmpty = false;
            // 
            // bindAppApprovedAt
            // 
            this.bindAppApprovedAt.ColumnHeader = "Підтверджено";
            this.bindAppApprovedAt.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindAppApprovedAt.DefaultVisible = true;
            this.bindAppApprovedAt.DefaultWidth = 150;
            this.bindAppApprovedAt.Filterable = false;
            this.bindAppApprovedAt.Format = "{0:DATENO}";
            this.bindAppApprovedAt.NullText = "Невідомо";
            this.bindAppApprovedAt.PropertyName = "ApprovedAt";
            this.bindAppApprovedAt.RefreshTime = 0;
            this.bindAppApprovedAt.ShowEmpty = false;
            // 
            // bindAppPaperizedBy
            // 
            this.bindAppPaperizedBy.ColumnHeader = "Документи";
            this.bindAppPaperizedBy.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindAppPaperizedBy.DefaultVisible = true;
            this.bindAppPaperizedBy.DefaultWidth = 150;
            this.bindAppPaperizedBy.Filterable = false;
            this.bindAppPaperizedBy.Format = "{0}";
            this.bindAppPaperizedBy.NullText = "Невідомо";
            this.bindAppPaperizedBy.PropertyName = "PaperizedBy.DisplayName";
            this.bindAppPaperizedBy.RefreshTime = 0;
            this.bindAppPaperizedBy.ShowEmpty = false;
            // 
            // bindAppPaperizedAt
            // 
            this.bindAppPaperizedAt.ColumnHeader = "Документально";
            this.bindAppPaperizedAt.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindAppPaperizedAt.DefaultVisible = true;
            this.bindAppPaperizedAt.DefaultWidth = 150;
            this.bindAppPaperizedAt.Filterable = false;
            this.bindAppPaperizedAt.Format = "{0:DATENO}";
            this.bindAppPaperizedAt.NullText = "Невідомо";
            this.bindAppPaperizedAt.PropertyName = "PaperizedAt";
            this.bindAppPaperizedAt.RefreshTime = 0;
            this.bindAppPaperizedAt.ShowEmpty = false;
            // 
            // bindAppID
            // 
            this.bindAppID.ColumnHeader = "ID";
            this.bindAppID.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindAppID.DefaultVisible = true;
            this.bindAppID.DefaultWidth = 150;
            this.bindAppID.Filterable = false;
            this.bindAppID.Format = "{0}";
            this.bindAppID.NullText = "Невідомо";
            this.bindAppID.PropertyName = "ID";
            this.bindAppID.RefreshTime = 0;
            this.bindAppID.ShowEmpty = false;
            // 
            // dlgPrintPreview
            // 
            this.dlgPrintPreview.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.dlgPrintPreview.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.dlgPrintPreview.ClientSize = new System.Drawing.Size(400, 300);
            this.dlgPrintPreview.Document = this.docPrint;
            this.dlgPrintPreview.Enabled = true;
            this.dlgPrintPreview.Icon = ((System.Drawing.Icon)(resources.GetObject("dlgPrintPreview.Icon")));
            this.dlgPrintPreview.Name = "dlgPrintPreview";
            this.dlgPrintPreview.Visible = false;
            // 
            // docPrint
            // 
            this.docPrint.DocumentName = "Billing";
            this.docPrint.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.docPrint_BeginPrint);
            this.docPrint.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.docPrint_PrintPage);
            // 
            // dlgPrint
            // 
            this.dlgPrint.Document = this.docPrint;
            this.dlgPrint.UseEXDialog = true;
            // 
            // imgLoading
            // 
            this.imgLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.imgLoading.Image = global::GGExplorer.Client.Properties.Resources.loading;
            this.imgLoading.Location = new System.Drawing.Point(544, 315);
            this.imgLoading.Name = "imgLoading";
            this.imgLoading.Size = new System.Drawing.Size(48, 48);
            this.imgLoading.TabIndex = 5;
            this.imgLoading.TabStop = false;
            this.imgLoading.Visible = false;
            // 
            // tmrBind
            // 
            this.tmrBind.Tick += new System.EventHandler(this.tmrBind_Tick);
            // 
            // openBalanceXLS
            // 
            this.openBalanceXLS.RestoreDirectory = true;
            this.openBalanceXLS.Title = "Імпорт із 1С";
            // 
            // btnSwitchTariff
            // 
            this.btnSwitchTariff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSwitchTariff.Image = global::GGExplorer.Client.Properties.Resources.distancemeasure;
            this.btnSwitchTariff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSwitchTariff.Name = "btnSwitchTariff";
            this.btnSwitchTariff.Size = new System.Drawing.Size(23, 22);
            this.btnSwitchTariff.Text = "Переключити тарифи";
            this.btnSwitchTariff.Click += new System.EventHandler(this.btnSwitchTariff_Click);
            // 
            // FBilling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1137, 679);
            this.Controls.Add(this.imgLoading);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "FBilling";
            this.Text = "TORVITRO-Explorer: Біллінг";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FFeeReport_FormClosing);
            this.Shown += new System.EventHandler(this.FBilling_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FBilling_KeyUp);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCompany)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdReport)).EndInit();
            this.mnuReport.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wdeApplications)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView grdCompany;
        private GGExplorer.Client.Controls.Grid.WDataGridView grdReport;
        private System.Windows.Forms.ToolStripDropDownButton btnPrint;
        private System.Windows.Forms.ToolStripDropDownButton btnExport;
        private System.Windows.Forms.ToolStripButton btnReload;
        private System.Windows.Forms.ToolStripDropDownButton btnStatusFilter;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox cmbMonth;
        private System.Windows.Forms.ToolStripButton btnMonthNext;
        private System.Windows.Forms.ToolStripButton btnMonthBack;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem mnuExport;
        private System.Windows.Forms.ToolStripMenuItem mnuExportTotal;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.PrintPreviewDialog dlgPrintPreview;
        private System.Drawing.Printing.PrintDocument docPrint;
        private System.Windows.Forms.PrintDialog dlgPrint;
        private System.Windows.Forms.PictureBox imgLoading;
        private GGExplorer.Client.Controls.Editor.WDataEditor wdeApplications;
        private GGExplorer.Client.Controls.Editor.DataEditorBindCell bindAppCompany;
        private GGExplorer.Client.Controls.Editor.DataEditorBindCell bindAppType;
        private GGExplorer.Client.Controls.Editor.DataEditorBindCell bindAppService;
        private GGExplorer.Client.Controls.Editor.DataEditorBindCell bindAppFrom;
        private GGExplorer.Client.Controls.Editor.DataEditorBindCell bindAppTo;
        private GGExplorer.Client.Controls.Editor.DataEditorBindCell bindAppCreatedBy;
        private GGExplorer.Client.Controls.Editor.DataEditorBindCell bindAppCreatedAt;
        private GGExplorer.Client.Controls.Editor.DataEditorBindCell bindAppApprovedBy;
        private GGExplorer.Client.Controls.Editor.DataEditorBindCell bindAppApprovedAt;
        private GGExplorer.Client.Controls.Editor.DataEditorBindCell bindAppPaperizedBy;
        private GGExplorer.Client.Controls.Editor.DataEditorBindCell bindAppPaperizedAt;
        private System.Windows.Forms.ContextMenuStrip mnuReport;
        private System.Windows.Forms.ToolStripMenuItem mnuRequestOn;
        private System.Windows.Forms.ToolStripMenuItem mnuRequestOff;
        private System.Windows.Forms.ToolStripMenuItem mnuRequestTempOff;
        private System.Windows.Forms.ToolStripMenuItem mnuRequestFail;
        private GGExplorer.Client.Controls.Editor.DataEditorBindCell bindAppServiceGroup;
        private GGExplorer.Client.Controls.Editor.DataEditorBindCell bindAppCost;
        private System.Windows.Forms.ToolStripMenuItem mnuTurnOnDisabled;
        private System.Windows.Forms.ToolStripButton btnHelp;
        private System.Windows.Forms.ToolStripButton btnExportDoc;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private GGExplorer.Client.Controls.Editor.WFilterToolStripItem txtCompanyFilter;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private GGExplorer.Client.Controls.Editor.WFilterToolStripItem txtTransportFilter;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.Timer tmrBind;
        private System.Windows.Forms.ToolStripLabel lblTransportTotal;
        private System.Windows.Forms.ToolStripLabel lblTransportSelected;
        private System.Windows.Forms.ToolStripButton btnImportBalance;
        private System.Windows.Forms.OpenFileDialog openBalanceXLS;
        private System.Windows.Forms.ToolStripButton btnStats;
        private GGExplorer.Client.Controls.Editor.DataEditorBindCell bindAppID;
        private System.Windows.Forms.ToolStripLabel lblCompanies;
        private System.Windows.Forms.ToolStripMenuItem mnuExportWithSIM;
        private System.Windows.Forms.ToolStripButton btnSwitchTariff;
    }
}
