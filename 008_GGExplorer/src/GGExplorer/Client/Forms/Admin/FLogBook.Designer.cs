namespace GGExplorer.Client.Forms.Admin
{
    partial class FLogBook
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLogBook));
            this.barLogBookOperation = new System.Windows.Forms.ToolStrip();
            this.pnlFilter = new GGExplorer.Client.Controls.Editor.WFilterToolStripItem();
            this.btnLogBookAddEvent = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEventsOperations = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuEventAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.barStatus = new System.Windows.Forms.StatusStrip();
            this.wRaisedPanel1 = new GGExplorer.Client.Controls.Panel.WRaisedPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lstTransport = new GGExplorer.Client.Controls.ReportRequest.WReportTransportList();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.wRaisedPanel2 = new GGExplorer.Client.Controls.Panel.WRaisedPanel();
            this.grdLog = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLogCell = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docPrint = new System.Drawing.Printing.PrintDocument();
            this.dlgPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.dlgPrint = new System.Windows.Forms.PrintDialog();
            this.btnExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuExportXls = new System.Windows.Forms.ToolStripMenuItem();
            this.barLogBookOperation.SuspendLayout();
            this.mnuEventsOperations.SuspendLayout();
            this.wRaisedPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.wRaisedPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLog)).BeginInit();
            this.SuspendLayout();
            // 
            // barLogBookOperation
            // 
            this.barLogBookOperation.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.barLogBookOperation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pnlFilter,
            this.btnLogBookAddEvent,
            this.btnPrint,
            this.btnExport});
            this.barLogBookOperation.Location = new System.Drawing.Point(0, 0);
            this.barLogBookOperation.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.barLogBookOperation.Name = "barLogBookOperation";
            this.barLogBookOperation.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
            this.barLogBookOperation.Size = new System.Drawing.Size(701, 25);
            this.barLogBookOperation.TabIndex = 0;
            // 
            // pnlFilter
            // 
            this.pnlFilter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.pnlFilter.BackColor = System.Drawing.Color.Transparent;
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(123, 22);
            this.pnlFilter.FilterChanged += new System.EventHandler(this.pnlFilter_FilterChanged);
            // 
            // btnLogBookAddEvent
            // 
            this.btnLogBookAddEvent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLogBookAddEvent.Image = global::GGExplorer.Client.Properties.Resources.logbook;
            this.btnLogBookAddEvent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLogBookAddEvent.Name = "btnLogBookAddEvent";
            this.btnLogBookAddEvent.Size = new System.Drawing.Size(23, 22);
            this.btnLogBookAddEvent.Text = "Додати запис";
            this.btnLogBookAddEvent.Click += new System.EventHandler(this.btnLogBookAddEvent_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrintPreview,
            this.mnuPrint});
            this.btnPrint.Image = global::GGExplorer.Client.Properties.Resources.print;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;							 
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(29, 22);
            this.btnPrint.Text = "Друк";
            // 
            // mnuPrintPreview
            // 
            this.mnuPrintPreview.Name = "mnuPrintPreview";
            this.mnuPrintPreview.Size = new System.Drawing.Size(218, 22);
            this.mnuPrintPreview.Text = "Попередній перегляд";
            this.mnuPrintPreview.Click += new System.EventHandler(this.mnuPrintPreview_Click);
            // 
            // mnuPrint
            // 
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(218, 22);
            this.mnuPrint.Text = "Друк";
            this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
            // 
            // mnuEventsOperations
            // 
            this.mnuEventsOperations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEventAdd});
            this.mnuEventsOperations.Name = "mnuEventsOperations";
            this.mnuEventsOperations.Size = new System.Drawing.Size(162, 26);
            // 
            // mnuEventAdd
            // 
            this.mnuEventAdd.Name = "mnuEventAdd";
            this.mnuEventAdd.Size = new System.Drawing.Size(161, 22);
            this.mnuEventAdd.Text = "Додати запис";
            // 
            // barStatus
            // 
            this.barStatus.Location = new System.Drawing.Point(0, 446);
            this.barStatus.Name = "barStatus";
            this.barStatus.Size = new System.Drawing.Size(701, 22);
            this.barStatus.TabIndex = 1;
            this.barStatus.Text = "statusStrip1";
            // 
            // wRaisedPanel1
            // 
            this.wRaisedPanel1.Controls.Add(this.groupBox2);
			this.wRaisedPanel1.Controls.Add(this.groupBox1);
            this.wRaisedPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.wRaisedPanel1.Location = new System.Drawing.Point(0, 25);
            this.wRaisedPanel1.Name = "wRaisedPanel1";
            this.wRaisedPanel1.Padding = new System.Windows.Forms.Padding(8, 5, 8, 5);
            this.wRaisedPanel1.Size = new System.Drawing.Size(229, 421);
            this.wRaisedPanel1.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lstTransport);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(8, 85);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(213, 331);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Транспорт";
            // 
            // lstTransport
            // 
            this.lstTransport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTransport.Location = new System.Drawing.Point(3, 16);
            this.lstTransport.MultiSelect = true;
            this.lstTransport.Name = "lstTransport";
            this.lstTransport.Size = new System.Drawing.Size(207, 312);
            this.lstTransport.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtpTo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtpFrom);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(8, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(213, 80);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Дата час";


            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "До:";
            // 
            // dtpTo
            // 
            this.dtpTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpTo.Location = new System.Drawing.Point(36, 47);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(171, 20);
            this.dtpTo.TabIndex = 2;
            this.dtpTo.ValueChanged += new System.EventHandler(this.dtpTo_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Від:";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpFrom.Location = new System.Drawing.Point(36, 21);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(171, 20);
            this.dtpFrom.TabIndex = 0;
            this.dtpFrom.ValueChanged += new System.EventHandler(this.dtpFrom_ValueChanged);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(229, 25);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 421);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // wRaisedPanel2
            // 
            this.wRaisedPanel2.Controls.Add(this.grdLog);
            this.wRaisedPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wRaisedPanel2.Location = new System.Drawing.Point(230, 25);
            this.wRaisedPanel2.Name = "wRaisedPanel2";
            this.wRaisedPanel2.Padding = new System.Windows.Forms.Padding(8);
            this.wRaisedPanel2.Size = new System.Drawing.Size(471, 421);
            this.wRaisedPanel2.TabIndex = 4;
            // 
            // grdLog
            // 
            this.grdLog.AllowUserToAddRows = false;
            this.grdLog.AllowUserToDeleteRows = false;
            this.grdLog.AllowUserToOrderColumns = true;
            this.grdLog.BackgroundColor = System.Drawing.Color.White;
            this.grdLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column4,
            this.Column3,
            this.Column6,
            this.Column5,
            this.colLogCell,
            this.Column7});
            this.grdLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdLog.Location = new System.Drawing.Point(8, 8);
            this.grdLog.Name = "grdLog";
            this.grdLog.ReadOnly = true;
            this.grdLog.RowHeadersVisible = false;
            this.grdLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdLog.Size = new System.Drawing.Size(455, 405);
            this.grdLog.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "EventTime";
            this.Column1.HeaderText = "Дата події";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;

            //
            // Column2
            // 
            this.Column2.DataPropertyName = "RegTime";
            this.Column2.HeaderText = "Дата реєстрації";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 120;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "Event";
            this.Column4.HeaderText = "Подія";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Transport";
            this.Column3.HeaderText = "Транспорт";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "Distance";
            dataGridViewCellStyle2.Format = "f2";
            dataGridViewCellStyle2.NullValue = null;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column6.HeaderText = "Пробіг, км";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "Comment";
            this.Column5.HeaderText = "Коментар";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // colLogCell
            // 
            this.colLogCell.DataPropertyName = "LogCell";
            this.colLogCell.HeaderText = "Column6";
            this.colLogCell.Name = "colLogCell";
            this.colLogCell.ReadOnly = true;
            this.colLogCell.Visible = false;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "TransportID";
            this.Column7.HeaderText = "TransportID";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Visible = false;
            // 
            // docPrint
            // 
            this.docPrint.DocumentName = "Бортовий журнал";
            this.docPrint.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.docPrint_PrintPage);
            this.docPrint.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.docPrint_BeginPrint);
            // 
            // dlgPreview
            // 
            this.dlgPreview.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.dlgPreview.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.dlgPreview.ClientSize = new System.Drawing.Size(400, 300);
            this.dlgPreview.Document = this.docPrint;
            this.dlgPreview.Enabled = true;
            this.dlgPreview.Icon = ((System.Drawing.Icon)(resources.GetObject("dlgPreview.Icon")));
            this.dlgPreview.Name = "dlgPreview";
            this.dlgPreview.UseAntiAlias = true;
            this.dlgPreview.Visible = false;
            // 
            // dlgPrint
            // 
            this.dlgPrint.Document = this.docPrint;
            this.dlgPrint.UseEXDialog = true;
            // 
            // btnExport
            // 
            this.btnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExportXls});
            this.btnExport.Image = global::GGExplorer.Client.Properties.Resources.exportreport;							 
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(29, 22);
            this.btnExport.Text = "toolStripDropDownButton1";
            // 
            // mnuExportXls
            // 
            this.mnuExportXls.Name = "mnuExportXls";
            this.mnuExportXls.Size = new System.Drawing.Size(154, 22);
            this.mnuExportXls.Text = "Експорт OOXML";
            this.mnuExportXls.Click += new System.EventHandler(this.mnuExportXls_Click);
            // 
            // FLogBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 468);
            this.Controls.Add(this.wRaisedPanel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.wRaisedPanel1);
            this.Controls.Add(this.barStatus);
            this.Controls.Add(this.barLogBookOperation);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(684, 484);
            this.Name = "FLogBook";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "GG-Explorer: Бортовий журнал";
            this.barLogBookOperation.ResumeLayout(false);
            this.barLogBookOperation.PerformLayout();
            this.mnuEventsOperations.ResumeLayout(false);
            this.wRaisedPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.wRaisedPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdLog)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip barLogBookOperation;
        private GGExplorer.Client.Controls.Editor.WFilterToolStripItem pnlFilter;
        private System.Windows.Forms.ToolStripButton btnLogBookAddEvent;
        private System.Windows.Forms.ContextMenuStrip mnuEventsOperations;
        private System.Windows.Forms.ToolStripMenuItem mnuEventAdd;
        private System.Windows.Forms.StatusStrip barStatus;
        private GGExplorer.Client.Controls.Panel.WRaisedPanel wRaisedPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Splitter splitter1;
        private GGExplorer.Client.Controls.Panel.WRaisedPanel wRaisedPanel2;
        private System.Windows.Forms.DataGridView grdLog;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLogCell;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private GGExplorer.Client.Controls.ReportRequest.WReportTransportList lstTransport;
        private System.Windows.Forms.ToolStripDropDownButton btnPrint;
        private System.Windows.Forms.ToolStripMenuItem mnuPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Drawing.Printing.PrintDocument docPrint;
        private System.Windows.Forms.PrintPreviewDialog dlgPreview;
        private System.Windows.Forms.PrintDialog dlgPrint;
        private System.Windows.Forms.ToolStripDropDownButton btnExport;
        private System.Windows.Forms.ToolStripMenuItem mnuExportXls;
    }
}
