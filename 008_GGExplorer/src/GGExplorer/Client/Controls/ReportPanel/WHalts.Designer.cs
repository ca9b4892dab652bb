namespace GGExplorer.Client.Controls.ReportPanel {
	partial class WHalts {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.grdHalts = new System.Windows.Forms.DataGridView();
			this.barTools = new System.Windows.Forms.ToolStrip();
			this.btnView = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuAll = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHalts = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFueling = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSinks = new System.Windows.Forms.ToolStripMenuItem();
			this.btnDetectAddress = new System.Windows.Forms.ToolStripButton();
			this.printDoc = new System.Drawing.Printing.PrintDocument();
			this.dlgPrint = new System.Windows.Forms.PrintDialog();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Cell = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Fueling = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.grdHalts)).BeginInit();
			this.barTools.SuspendLayout();
			this.SuspendLayout();
			// 
			// grdHalts
			// 
			this.grdHalts.AllowUserToAddRows = false;
			this.grdHalts.AllowUserToDeleteRows = false;
			this.grdHalts.AllowUserToOrderColumns = true;
			this.grdHalts.AllowUserToResizeRows = false;
			this.grdHalts.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.grdHalts.BackgroundColor = System.Drawing.SystemColors.Window;
			this.grdHalts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdHalts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Column1,
				this.Cell,
				this.Column2,
				this.Column4,
				this.Column5,
				this.Column3,
				this.Column6,
				this.Fueling,
				this.Column7,
				this.Address});
			this.grdHalts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdHalts.Location = new System.Drawing.Point(0, 25);
			this.grdHalts.MultiSelect = false;
			this.grdHalts.Name = "grdHalts";
			this.grdHalts.ReadOnly = true;
			this.grdHalts.RowHeadersVisible = false;
			this.grdHalts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdHalts.Size = new System.Drawing.Size(802, 464);
			this.grdHalts.TabIndex = 7;
			this.grdHalts.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdHalts_CellFormatting);
			this.grdHalts.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdHalts_CellMouseDoubleClick);
			this.grdHalts.SelectionChanged += new System.EventHandler(this.grdHalts_SelectionChanged);
			// 
			// barTools
			// 
			this.barTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.btnView,
				this.btnDetectAddress});
			this.barTools.Location = new System.Drawing.Point(0, 0);
			this.barTools.Name = "barTools";
			this.barTools.Size = new System.Drawing.Size(802, 25);
			this.barTools.TabIndex = 8;
			this.barTools.Text = "toolStrip1";
			// 
			// btnView
			// 
			this.btnView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuAll,
				this.mnuHalts,
				this.mnuFueling,
				this.mnuSinks});
			this.btnView.Image = global::GGExplorer.Client.Properties.Resources.viewsettings;
			this.btnView.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnView.Name = "btnView";
			this.btnView.Size = new System.Drawing.Size(116, 22);
			this.btnView.Text = "Тільки стоянки";
			// 
			// mnuAll
			// 
			this.mnuAll.Name = "mnuAll";
			this.mnuAll.Size = new System.Drawing.Size(160, 22);
			this.mnuAll.Text = "Усі зупинки";
			this.mnuAll.Click += new System.EventHandler(this.mnuAll_Click);
			// 
			// mnuHalts
			// 
			this.mnuHalts.Name = "mnuHalts";
			this.mnuHalts.Size = new System.Drawing.Size(160, 22);
			this.mnuHalts.Text = "Тільки стоянки";
			this.mnuHalts.Click += new System.EventHandler(this.mnuHalts_Click);
			// 
			// mnuFueling
			// 
			this.mnuFueling.Name = "mnuFueling";
			this.mnuFueling.Size = new System.Drawing.Size(160, 22);
			this.mnuFueling.Text = "Тільки заправки";
			this.mnuFueling.Click += new System.EventHandler(this.mnuFueling_Click);
			// 
			// mnuSinks
			// 
			this.mnuSinks.Name = "mnuSinks";
			this.mnuSinks.Size = new System.Drawing.Size(160, 22);
			this.mnuSinks.Text = "Тільки сливи";
			this.mnuSinks.Click += new System.EventHandler(this.mnuSinks_Click);
			// 
			// btnDetectAddress
			// 
			this.btnDetectAddress.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnDetectAddress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDetectAddress.Image = global::GGExplorer.Client.Properties.Resources.carhalt;
			this.btnDetectAddress.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDetectAddress.Name = "btnDetectAddress";
			this.btnDetectAddress.Size = new System.Drawing.Size(23, 22);
			this.btnDetectAddress.Text = "Показати адресу";
			this.btnDetectAddress.Click += new System.EventHandler(this.btnDetectAddress_Click);
			// 
			// printDoc
			// 
			this.printDoc.DocumentName = "Зупинки";
			this.printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
			this.printDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDoc_BeginPrint);
			// 
			// dlgPrint
			// 
			this.dlgPrint.AllowSelection = true;
			this.dlgPrint.AllowSomePages = true;
			this.dlgPrint.Document = this.printDoc;
			this.dlgPrint.UseEXDialog = true;
			// 
			// Column1
			// 
			this.Column1.DataPropertyName = "N";
			this.Column1.FillWeight = 30F;
			this.Column1.HeaderText = "N";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.Width = 30;
			// 
			// Cell
			// 
			this.Cell.DataPropertyName = "Cell";
			this.Cell.HeaderText = "Cell";
			this.Cell.Name = "Cell";
			this.Cell.ReadOnly = true;
			this.Cell.Visible = false;
			// 
			// Column2
			// 
			this.Column2.DataPropertyName = "DateTimeFrom";
			dataGridViewCellStyle1.Format = "G";
			dataGridViewCellStyle1.NullValue = null;
			this.Column2.DefaultCellStyle = dataGridViewCellStyle1;
			this.Column2.HeaderText = "Дата початку";
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			// 
			// Column4
			// 
			this.Column4.DataPropertyName = "DateTimeTo";
			dataGridViewCellStyle2.Format = "G";
			dataGridViewCellStyle2.NullValue = null;
			this.Column4.DefaultCellStyle = dataGridViewCellStyle2;
			this.Column4.HeaderText = "Дата закінчення";
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			this.Column4.Width = 120;
			// 
			// Column5
			// 
			this.Column5.DataPropertyName = "TimeSpan";
			this.Column5.FillWeight = 120F;
			this.Column5.HeaderText = "Тривалість";
			this.Column5.Name = "Column5";
			this.Column5.ReadOnly = true;
			this.Column5.Width = 120;
			// 
			// Column3
			// 
			this.Column3.DataPropertyName = "Region";
			this.Column3.HeaderText = "Район";
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			// 
			// Column6
			// 
			this.Column6.DataPropertyName = "Distance";
			dataGridViewCellStyle3.Format = "f2";
			dataGridViewCellStyle3.NullValue = null;
			this.Column6.DefaultCellStyle = dataGridViewCellStyle3;
			this.Column6.HeaderText = "Пробіг, км";
			this.Column6.Name = "Column6";
			this.Column6.ReadOnly = true;
			// 
			// Fueling
			// 
			this.Fueling.DataPropertyName = "Fueling";
			dataGridViewCellStyle4.NullValue = null;
			this.Fueling.DefaultCellStyle = dataGridViewCellStyle4;
			this.Fueling.HeaderText = "Заправка/злив, л";
			this.Fueling.Name = "Fueling";
			this.Fueling.ReadOnly = true;
			this.Fueling.Width = 120;
			// 
			// Column7
			// 
			this.Column7.DataPropertyName = "Zone";
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Column7.DefaultCellStyle = dataGridViewCellStyle5;
			this.Column7.HeaderText = "Зона";
			this.Column7.Name = "Column7";
			this.Column7.ReadOnly = true;
			// 
			// Address
			// 
			this.Address.DataPropertyName = "Address";
			this.Address.HeaderText = "Адреса";
			this.Address.Name = "Address";
			this.Address.ReadOnly = true;
			// 
			// WHalts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grdHalts);
			this.Controls.Add(this.barTools);
			this.Name = "WHalts";
			this.Size = new System.Drawing.Size(802, 489);
			((System.ComponentModel.ISupportInitialize)(this.grdHalts)).EndInit();
			this.barTools.ResumeLayout(false);
			this.barTools.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.DataGridView grdHalts;
		private System.Windows.Forms.ToolStrip barTools;
		private System.Windows.Forms.ToolStripDropDownButton btnView;
		private System.Windows.Forms.ToolStripMenuItem mnuAll;
		private System.Windows.Forms.ToolStripMenuItem mnuHalts;
		private System.Windows.Forms.ToolStripMenuItem mnuFueling;
		private System.Windows.Forms.ToolStripMenuItem mnuSinks;
		private System.Drawing.Printing.PrintDocument printDoc;
		private System.Windows.Forms.PrintDialog dlgPrint;
		private System.Windows.Forms.ToolStripButton btnDetectAddress;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Cell;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
		private System.Windows.Forms.DataGridViewTextBoxColumn Fueling;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
		private System.Windows.Forms.DataGridViewTextBoxColumn Address;
	}
}
