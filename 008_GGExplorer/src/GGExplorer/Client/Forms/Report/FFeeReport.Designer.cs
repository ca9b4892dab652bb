namespace GGExplorer.Client.Forms.Report {
    partial class FFeeReport {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FFeeReport));
            this.grdReport = new System.Windows.Forms.DataGridView();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.btnPrint = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.btnExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuExportOOXML = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportTotal = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbMonth = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.btnReload = new System.Windows.Forms.ToolStripButton();
            this.btnStatusFilter = new System.Windows.Forms.ToolStripDropDownButton();
            this.docPrint = new System.Drawing.Printing.PrintDocument();
            this.dlgPrint = new System.Windows.Forms.PrintDialog();
            this.dlgPrintPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.imgLoading = new System.Windows.Forms.PictureBox();
            this.grdCompany = new System.Windows.Forms.DataGridView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.pnlFilter = new GGExplorer.Client.Controls.Editor.WFilterToolStripItem();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grdReport)).BeginInit();
            this.toolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCompany)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdReport
            // 
            this.grdReport.AllowUserToAddRows = false;
            this.grdReport.AllowUserToDeleteRows = false;
            this.grdReport.AllowUserToResizeColumns = false;
            this.grdReport.AllowUserToResizeRows = false;
            this.grdReport.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdReport.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdReport.Location = new System.Drawing.Point(464, 25);
            this.grdReport.MultiSelect = false;
            this.grdReport.Name = "grdReport";
            this.grdReport.ReadOnly = true;
            this.grdReport.RowHeadersVisible = false;
            this.grdReport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdReport.Size = new System.Drawing.Size(619, 526);
            this.grdReport.TabIndex = 2;
            this.grdReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdReport_CellDoubleClick);
            this.grdReport.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdReport_CellFormatting);
            // 
            // toolStrip3
            // 
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint,
            this.btnExport,
            this.cmbMonth,
            this.toolStripLabel5,
            this.btnReload,
            this.btnStatusFilter});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(1083, 25);
            this.toolStrip3.TabIndex = 3;
            this.toolStrip3.Text = "toolStrip3";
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
            this.mnuPrint.Size = new System.Drawing.Size(229, 22);
            this.mnuPrint.Text = "Друк";
            this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
            // 
            // mnuPrintPreview
            // 
            this.mnuPrintPreview.Name = "mnuPrintPreview";
            this.mnuPrintPreview.Size = new System.Drawing.Size(229, 22);
            this.mnuPrintPreview.Text = "Попередній перегляд";
            this.mnuPrintPreview.Click += new System.EventHandler(this.mnuPrintPreview_Click);
            // 
            // btnExport
            // 
            this.btnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExportOOXML,
            this.mnuExportTotal});
            this.btnExport.Image = global::GGExplorer.Client.Properties.Resources.exportreport;
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(29, 22);
            this.btnExport.Text = "Експорт";
            // 
            // mnuExportOOXML
            // 
            this.mnuExportOOXML.Name = "mnuExportOOXML";
            this.mnuExportOOXML.Size = new System.Drawing.Size(219, 22);
            this.mnuExportOOXML.Text = "Експорт у OOXML";
            this.mnuExportOOXML.Click += new System.EventHandler(this.mnuExportOOXML_Click);
            // 
            // mnuExportTotal
            // 
            this.mnuExportTotal.Name = "mnuExportTotal";
            this.mnuExportTotal.Size = new System.Drawing.Size(219, 22);
            this.mnuExportTotal.Text = "Експорт зведеної таблиці";
            this.mnuExportTotal.Click += new System.EventHandler(this.mnuExportTotal_Click);
            // 
            // cmbMonth
            // 
            this.cmbMonth.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new System.Drawing.Size(121, 25);
            this.cmbMonth.SelectedIndexChanged += new System.EventHandler(this.cmbMonth_SelectedIndexChanged);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(42, 22);
            this.toolStripLabel5.Text = "Місяць:";
            // 
            // btnReload
            // 
            this.btnReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnReload.Image = global::GGExplorer.Client.Properties.Resources.reload;
            this.btnReload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(23, 22);
            this.btnReload.Text = "Оновити дані";
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnStatusFilter
            // 
            this.btnStatusFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStatusFilter.Image = global::GGExplorer.Client.Properties.Resources.search;
            this.btnStatusFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStatusFilter.Name = "btnStatusFilter";
            this.btnStatusFilter.Size = new System.Drawing.Size(29, 22);
            this.btnStatusFilter.Text = "toolStripDropDownButton1";
            // 
            // docPrint
            // 
            this.docPrint.DocumentName = "FeeReport";
            this.docPrint.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.docPrint_PrintPage);
            this.docPrint.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.docPrint_BeginPrint);
            // 
            // dlgPrint
            // 
            this.dlgPrint.Document = this.docPrint;
            this.dlgPrint.UseEXDialog = true;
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
            // imgLoading
            // 
            this.imgLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.imgLoading.Image = global::GGExplorer.Client.Properties.Resources.loading;
            this.imgLoading.Location = new System.Drawing.Point(517, 264);
            this.imgLoading.Name = "imgLoading";
            this.imgLoading.Size = new System.Drawing.Size(48, 48);
            this.imgLoading.TabIndex = 4;
            this.imgLoading.TabStop = false;
            this.imgLoading.Visible = false;
            // 
            // grdCompany
            // 
            this.grdCompany.AllowUserToAddRows = false;
            this.grdCompany.AllowUserToDeleteRows = false;
            this.grdCompany.AllowUserToResizeColumns = false;
            this.grdCompany.AllowUserToResizeRows = false;
            this.grdCompany.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdCompany.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdCompany.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdCompany.Location = new System.Drawing.Point(0, 25);
            this.grdCompany.MultiSelect = false;
            this.grdCompany.Name = "grdCompany";
            this.grdCompany.ReadOnly = true;
            this.grdCompany.RowHeadersVisible = false;
            this.grdCompany.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdCompany.Size = new System.Drawing.Size(461, 526);
            this.grdCompany.TabIndex = 5;
            this.grdCompany.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdCompany_CellDoubleClick);
            this.grdCompany.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdCompany_CellFormatting);
            this.grdCompany.SelectionChanged += new System.EventHandler(this.grdCompany_SelectionChanged);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(461, 25);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 526);
            this.splitter1.TabIndex = 6;
            this.splitter1.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pnlFilter,
            this.toolStripLabel4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 551);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1083, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // pnlFilter
            // 
            this.pnlFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.pnlFilter.BackColor = System.Drawing.Color.Transparent;
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(123, 22);
            this.pnlFilter.FilterChanged += new System.EventHandler(this.pnlFilter_FilterChanged);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(49, 22);
            this.toolStripLabel4.Text = "Фільтр:";
            // 
            // FFeeReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1083, 576);
            this.Controls.Add(this.imgLoading);
            this.Controls.Add(this.grdReport);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.grdCompany);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.toolStrip3);
            this.KeyPreview = true;
            this.Name = "FFeeReport";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "GG-Explorer: Біллінг-звіт";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FFeeReport_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.grdReport)).EndInit();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCompany)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.DataGridView grdReport;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripDropDownButton btnPrint;
        private System.Windows.Forms.ToolStripDropDownButton btnExport;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem mnuExportOOXML;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripComboBox cmbMonth;
        private System.Drawing.Printing.PrintDocument docPrint;
        private System.Windows.Forms.PrintDialog dlgPrint;
        private System.Windows.Forms.PrintPreviewDialog dlgPrintPreview;
        private System.Windows.Forms.PictureBox imgLoading;
        private System.Windows.Forms.DataGridView grdCompany;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStripButton btnReload;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private GGExplorer.Client.Controls.Editor.WFilterToolStripItem pnlFilter;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripDropDownButton btnStatusFilter;
        private System.Windows.Forms.ToolStripMenuItem mnuExportTotal;
    }
}
