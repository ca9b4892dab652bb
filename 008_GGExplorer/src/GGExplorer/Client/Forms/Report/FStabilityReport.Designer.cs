namespace GGExplorer.Client.Forms.Report
{
    partial class FStabilityReport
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
            this.barTop = new System.Windows.Forms.ToolStrip();
            this.btnTypeFilter = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSelectAllFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUnselectAllFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReload = new System.Windows.Forms.ToolStripSplitButton();
            this.btnReloadTruncate = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowNonFail = new System.Windows.Forms.ToolStripButton();
            this.txtFilter = new GGExplorer.Client.Controls.Editor.WFilterToolStripItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.grdReport = new System.Windows.Forms.DataGridView();
            this.mnuReportGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuTripReport = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlDetail = new GGExplorer.Client.Controls.ReportPanel.WStabilityDetailGrid();
            this.imgLoading = new System.Windows.Forms.PictureBox();
            this.barFilter = new System.Windows.Forms.ToolStrip();
            this.cmbCompany = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.dtpFrom = new GGExplorer.Client.Controls.Editor.WDateTimeToolPicker();
            this.dtpTo = new GGExplorer.Client.Controls.Editor.WDateTimeToolPicker();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.mnuConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.barTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdReport)).BeginInit();
            this.mnuReportGrid.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading)).BeginInit();
            this.barFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // barTop
            // 
            this.barTop.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.barTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTypeFilter,
            this.btnReload,
            this.btnShowNonFail,
            this.txtFilter});
            this.barTop.Location = new System.Drawing.Point(0, 0);
            this.barTop.Name = "barTop";
            this.barTop.Size = new System.Drawing.Size(774, 25);
            this.barTop.TabIndex = 0;
            this.barTop.Text = "toolStrip1";
            // 
            // btnTypeFilter
            // 
            this.btnTypeFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTypeFilter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.mnuSelectAllFilter,
            this.mnuUnselectAllFilter});
            this.btnTypeFilter.Image = global::GGExplorer.Client.Properties.Resources.reportevent;
            this.btnTypeFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTypeFilter.Name = "btnTypeFilter";
            this.btnTypeFilter.Size = new System.Drawing.Size(29, 22);
            this.btnTypeFilter.Text = "Фільтр за типом порушень";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(146, 6);
            // 
            // mnuSelectAllFilter
            // 
            this.mnuSelectAllFilter.Name = "mnuSelectAllFilter";
            this.mnuSelectAllFilter.Size = new System.Drawing.Size(149, 22);
            this.mnuSelectAllFilter.Text = "Обрати все";
            this.mnuSelectAllFilter.Click += new System.EventHandler(this.mnuSelectAllFilter_Click);
            // 
            // mnuUnselectAllFilter
            // 
            this.mnuUnselectAllFilter.Name = "mnuUnselectAllFilter";
            this.mnuUnselectAllFilter.Size = new System.Drawing.Size(149, 22);
            this.mnuUnselectAllFilter.Text = "Прибрати все";
            this.mnuUnselectAllFilter.Click += new System.EventHandler(this.mnuUnselectAllFilter_Click);
            // 
            // btnReload
            // 
            this.btnReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnReload.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReloadTruncate});
            this.btnReload.Image = global::GGExplorer.Client.Properties.Resources.reload;
            this.btnReload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(32, 22);
            this.btnReload.Text = "Оновити";
            this.btnReload.ButtonClick += new System.EventHandler(this.btnReload_ButtonClick);
            // 
            // btnReloadTruncate
            // 
            this.btnReloadTruncate.Name = "btnReloadTruncate";
            this.btnReloadTruncate.Size = new System.Drawing.Size(205, 22);
            this.btnReloadTruncate.Text = "Оновити з перерахунком";
            this.btnReloadTruncate.Click += new System.EventHandler(this.btnReloadTruncate_Click);
            // 
            // btnShowNonFail
            // 
            this.btnShowNonFail.CheckOnClick = true;
            this.btnShowNonFail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowNonFail.Image = global::GGExplorer.Client.Properties.Resources.connected;
            this.btnShowNonFail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowNonFail.Name = "btnShowNonFail";
            this.btnShowNonFail.Size = new System.Drawing.Size(23, 22);
            this.btnShowNonFail.Text = "Не показувати автомобілі без збоїв";
            this.btnShowNonFail.CheckedChanged += new System.EventHandler(this.btnShowNonFail_CheckedChanged);
            // 
            // txtFilter
            // 
            this.txtFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.txtFilter.BackColor = System.Drawing.Color.Transparent;
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(123, 22);
            this.txtFilter.FilterChanged += new System.EventHandler(this.txtFilter_FilterChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 559);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(774, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // grdReport
            // 
            this.grdReport.AllowUserToAddRows = false;
            this.grdReport.AllowUserToDeleteRows = false;
            this.grdReport.AllowUserToResizeRows = false;
            this.grdReport.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdReport.ContextMenuStrip = this.mnuReportGrid;
            this.grdReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdReport.GridColor = System.Drawing.SystemColors.Control;
            this.grdReport.Location = new System.Drawing.Point(0, 50);
            this.grdReport.Name = "grdReport";
            this.grdReport.ReadOnly = true;
            this.grdReport.RowHeadersVisible = false;
            this.grdReport.Size = new System.Drawing.Size(774, 298);
            this.grdReport.TabIndex = 2;
            this.grdReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdReport_CellDoubleClick);
            this.grdReport.SelectionChanged += new System.EventHandler(this.grdReport_SelectionChanged);
            // 
            // mnuReportGrid
            // 
            this.mnuReportGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTripReport,
            this.mnuConfig});
            this.mnuReportGrid.Name = "mnuReportGrid";
            this.mnuReportGrid.Size = new System.Drawing.Size(225, 70);
            // 
            // mnuTripReport
            // 
            this.mnuTripReport.Name = "mnuTripReport";
            this.mnuTripReport.Size = new System.Drawing.Size(224, 22);
            this.mnuTripReport.Text = "Побудувати рейсовий звіт";
            this.mnuTripReport.Click += new System.EventHandler(this.mnuTripReport_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlDetail);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 348);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(774, 211);
            this.panel1.TabIndex = 3;
            // 
            // pnlDetail
            // 
            this.pnlDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetail.Location = new System.Drawing.Point(0, 0);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new System.Drawing.Size(774, 211);
            this.pnlDetail.TabIndex = 0;
            // 
            // imgLoading
            // 
            this.imgLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.imgLoading.Image = global::GGExplorer.Client.Properties.Resources.loading;
            this.imgLoading.Location = new System.Drawing.Point(337, 265);
            this.imgLoading.Name = "imgLoading";
            this.imgLoading.Size = new System.Drawing.Size(48, 48);
            this.imgLoading.TabIndex = 5;
            this.imgLoading.TabStop = false;
            // 
            // barFilter
            // 
            this.barFilter.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.barFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmbCompany,
            this.toolStripLabel1,
            this.toolStripLabel2,
            this.dtpFrom,
            this.dtpTo});
            this.barFilter.Location = new System.Drawing.Point(0, 25);
            this.barFilter.Name = "barFilter";
            this.barFilter.Size = new System.Drawing.Size(774, 25);
            this.barFilter.TabIndex = 6;
            this.barFilter.Text = "toolStrip1";
            // 
            // cmbCompany
            // 
            this.cmbCompany.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompany.Name = "cmbCompany";
            this.cmbCompany.Size = new System.Drawing.Size(121, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(60, 22);
            this.toolStripLabel1.Text = "Компанія:";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(49, 22);
            this.toolStripLabel2.Text = "Період:";
            // 
            // dtpFrom
            // 
            this.dtpFrom.BackColor = System.Drawing.Color.Transparent;
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(150, 22);
            this.dtpFrom.Text = "wDateTimeToolPicker1";
            // 
            // dtpTo
            // 
            this.dtpTo.BackColor = System.Drawing.Color.Transparent;
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(150, 22);
            this.dtpTo.Text = "wDateTimeToolPicker2";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 345);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(774, 3);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            // 
            // mnuConfig
            // 
            this.mnuConfig.Name = "mnuConfig";
            this.mnuConfig.Size = new System.Drawing.Size(224, 22);
            this.mnuConfig.Text = "Налаштування контролю";
            this.mnuConfig.Click += new System.EventHandler(this.mnuConfig_Click);
            // 
            // FStabilityReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 581);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.imgLoading);
            this.Controls.Add(this.grdReport);
            this.Controls.Add(this.barFilter);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.barTop);
            this.KeyPreview = true;
            this.Name = "FStabilityReport";
            this.Text = "Контроль стабільності";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FStabilityReport_FormClosing);
            this.barTop.ResumeLayout(false);
            this.barTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdReport)).EndInit();
            this.mnuReportGrid.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading)).EndInit();
            this.barFilter.ResumeLayout(false);
            this.barFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip barTop;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.DataGridView grdReport;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox imgLoading;
        private System.Windows.Forms.ToolStripSplitButton btnReload;
        private System.Windows.Forms.ToolStripMenuItem btnReloadTruncate;
        private System.Windows.Forms.ToolStripDropDownButton btnTypeFilter;
        private System.Windows.Forms.ToolStripButton btnShowNonFail;
        private System.Windows.Forms.ContextMenuStrip mnuReportGrid;
        private System.Windows.Forms.ToolStripMenuItem mnuTripReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuSelectAllFilter;
        private System.Windows.Forms.ToolStripMenuItem mnuUnselectAllFilter;
        private GGExplorer.Client.Controls.Editor.WFilterToolStripItem txtFilter;
        private System.Windows.Forms.ToolStrip barFilter;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox cmbCompany;
        private GGExplorer.Client.Controls.Editor.WDateTimeToolPicker dtpFrom;
        private GGExplorer.Client.Controls.Editor.WDateTimeToolPicker dtpTo;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private GGExplorer.Client.Controls.ReportPanel.WStabilityDetailGrid pnlDetail;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStripMenuItem mnuConfig;
    }
}
