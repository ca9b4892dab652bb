namespace GGExplorer.Client.Forms.Transport
{
	partial class FTrackingDataTable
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTrackingDataTable));
			this.barStatus = new System.Windows.Forms.StatusStrip();
			this.btnCancel = new System.Windows.Forms.ToolStripDropDownButton();
			this.barProgress = new System.Windows.Forms.ToolStripProgressBar();
			this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.tmrStatus = new System.Windows.Forms.Timer(this.components);
			this.barTools = new System.Windows.Forms.ToolStrip();
			this.btnView = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuPresets = new System.Windows.Forms.ToolStripMenuItem();
			this.btnLoadData = new System.Windows.Forms.ToolStripButton();
			this.btnClear = new System.Windows.Forms.ToolStripButton();
			this.btnExport = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuExportExcel = new System.Windows.Forms.ToolStripMenuItem();
			this.grdTrackingData = new System.Windows.Forms.DataGridView();
			this.mnuTrackingData = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuEditCell = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDeleteCell = new System.Windows.Forms.ToolStripMenuItem();
			this.dlgExportDtToHtml = new System.Windows.Forms.SaveFileDialog();
			this.dlgExportDtToXls = new System.Windows.Forms.SaveFileDialog();
			this.btnHideInit = new System.Windows.Forms.ToolStripButton();
			this.barStatus.SuspendLayout();
			this.barTools.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdTrackingData)).BeginInit();
			this.mnuTrackingData.SuspendLayout();
			this.SuspendLayout();
			// 
			// barStatus
			// 
			this.barStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnCancel,
			this.barProgress,
			this.lblStatus});
			this.barStatus.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.barStatus.Location = new System.Drawing.Point(0, 392);
			this.barStatus.Name = "barStatus";
			this.barStatus.Size = new System.Drawing.Size(720, 22);
			this.barStatus.TabIndex = 2;
			this.barStatus.Text = "statusStrip1";
			// 
			// btnCancel
			// 
			this.btnCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCancel.Image = global::GGExplorer.Client.Properties.Resources.cancel;
			this.btnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.ShowDropDownArrow = false;
			this.btnCancel.Size = new System.Drawing.Size(20, 20);
			this.btnCancel.Text = "toolStripDropDownButton1";
			this.btnCancel.Visible = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// barProgress
			// 
			this.barProgress.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.barProgress.Name = "barProgress";
			this.barProgress.Size = new System.Drawing.Size(100, 18);
			this.barProgress.Visible = false;
			// 
			// lblStatus
			// 
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(107, 17);
			this.lblStatus.Text = "Очікування даних";
			this.lblStatus.Visible = false;
			// 
			// tmrStatus
			// 
			this.tmrStatus.Tick += new System.EventHandler(this.tmrStatus_Tick);
			// 
			// barTools
			// 
			this.barTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.barTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnView,
			this.btnLoadData,
			this.btnClear,
			this.btnExport,
			this.btnHideInit});
			this.barTools.Location = new System.Drawing.Point(0, 0);
			this.barTools.Name = "barTools";
			this.barTools.Size = new System.Drawing.Size(720, 25);
			this.barTools.TabIndex = 4;
			this.barTools.Text = "toolStrip1";
			// 
			// btnView
			// 
			this.btnView.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripSeparator1,
			this.mnuPresets});
			this.btnView.Image = global::GGExplorer.Client.Properties.Resources.admin;
			this.btnView.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnView.Name = "btnView";
			this.btnView.Size = new System.Drawing.Size(122, 22);
			this.btnView.Text = "Набір колонок";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(130, 6);
			// 
			// mnuPresets
			// 
			this.mnuPresets.Name = "mnuPresets";
			this.mnuPresets.Size = new System.Drawing.Size(133, 22);
			this.mnuPresets.Text = "Налаштування";
			this.mnuPresets.Click += new System.EventHandler(this.mnuPresets_Click);
			// 
			// btnLoadData
			// 
			this.btnLoadData.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadData.Image")));
			this.btnLoadData.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnLoadData.Name = "btnLoadData";
			this.btnLoadData.Size = new System.Drawing.Size(81, 22);
			this.btnLoadData.Text = "Завантажити";
			this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
			// 
			// btnClear
			// 
			this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
			this.btnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(79, 22);
			this.btnClear.Text = "Очистити";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnExport
			// 
			this.btnExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuExportExcel});
			this.btnExport.Image = global::GGExplorer.Client.Properties.Resources.barmenuup;
			this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(81, 22);
			this.btnExport.Text = "Експорт";
			// 
			// mnuExportExcel
			// 
			this.mnuExportExcel.Name = "mnuExportExcel";
			this.mnuExportExcel.Size = new System.Drawing.Size(173, 22);
			this.mnuExportExcel.Text = "Експорт у OOXML";
			this.mnuExportExcel.Click += new System.EventHandler(this.mnuExportExcel_Click);
			// 
			// grdTrackingData
			// 
			this.grdTrackingData.AllowUserToAddRows = false;
			this.grdTrackingData.AllowUserToDeleteRows = false;
			this.grdTrackingData.AllowUserToOrderColumns = true;
			this.grdTrackingData.AllowUserToResizeRows = false;
			this.grdTrackingData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdTrackingData.ContextMenuStrip = this.mnuTrackingData;
			this.grdTrackingData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdTrackingData.Location = new System.Drawing.Point(0, 25);
			this.grdTrackingData.Name = "grdTrackingData";
			this.grdTrackingData.ReadOnly = true;
			this.grdTrackingData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grdTrackingData.Size = new System.Drawing.Size(720, 367);
			this.grdTrackingData.TabIndex = 5;
			this.grdTrackingData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdData_CellDoubleClick);
			this.grdTrackingData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdData_CellFormatting);
			this.grdTrackingData.SelectionChanged += new System.EventHandler(this.grdTrackingData_SelectionChanged);
			// 
			// mnuTrackingData
			// 
			this.mnuTrackingData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuEditCell,
			this.mnuDeleteCell});
			this.mnuTrackingData.Name = "mnuTrackingData";
			this.mnuTrackingData.Size = new System.Drawing.Size(155, 48);
			this.mnuTrackingData.Opening += new System.ComponentModel.CancelEventHandler(this.mnuTrackingData_Opening);
			// 
			// mnuEditCell
			// 
			this.mnuEditCell.Name = "mnuEditCell";
			this.mnuEditCell.Size = new System.Drawing.Size(154, 22);
			this.mnuEditCell.Text = "Редагувати";
			this.mnuEditCell.Click += new System.EventHandler(this.mnuEditCell_Click);
			// 
			// mnuDeleteCell
			// 
			this.mnuDeleteCell.Name = "mnuDeleteCell";
			this.mnuDeleteCell.Size = new System.Drawing.Size(154, 22);
			this.mnuDeleteCell.Text = "Вилучити";
			this.mnuDeleteCell.Click += new System.EventHandler(this.mnuDeleteCell_Click);
			// 
			// dlgExportDtToHtml
			// 
			this.dlgExportDtToHtml.Filter = ".html | *.html";
			this.dlgExportDtToHtml.RestoreDirectory = true;
			// 
			// dlgExportDtToXls
			// 
			this.dlgExportDtToXls.Filter = ".xlsx | *.xlsx";
			this.dlgExportDtToXls.RestoreDirectory = true;
			// 
			// btnHideInit
			// 
			this.btnHideInit.CheckOnClick = true;
			this.btnHideInit.Image = global::GGExplorer.Client.Properties.Resources.dbevents;
			this.btnHideInit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnHideInit.Name = "btnHideInit";
			this.btnHideInit.Size = new System.Drawing.Size(88, 22);
			this.btnHideInit.Text = "Приховати Init";
			this.btnHideInit.Click += new System.EventHandler(this.btnHideInit_Click);
			// 
			// FTrackingDataTable
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(720, 414);
			this.Controls.Add(this.grdTrackingData);
			this.Controls.Add(this.barTools);
			this.Controls.Add(this.barStatus);
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(575, 160);
			this.Name = "FTrackingDataTable";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Таблиця даних від трасера";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FTrackingDataTable_FormClosing);
			this.barStatus.ResumeLayout(false);
			this.barStatus.PerformLayout();
			this.barTools.ResumeLayout(false);
			this.barTools.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdTrackingData)).EndInit();
			this.mnuTrackingData.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.StatusStrip barStatus;
		private System.Windows.Forms.ToolStripStatusLabel lblStatus;
		private System.Windows.Forms.ToolStripProgressBar barProgress;
		private System.Windows.Forms.ToolStripDropDownButton btnCancel;
		private System.Windows.Forms.Timer tmrStatus;
		private System.Windows.Forms.ToolStrip barTools;
		private System.Windows.Forms.DataGridView grdTrackingData;
		private System.Windows.Forms.ToolStripDropDownButton btnView;
		private System.Windows.Forms.ToolStripDropDownButton btnExport;
		private System.Windows.Forms.ToolStripMenuItem mnuExportExcel;
		private System.Windows.Forms.SaveFileDialog dlgExportDtToHtml;
		private System.Windows.Forms.SaveFileDialog dlgExportDtToXls;
		private System.Windows.Forms.ToolStripButton btnClear;
		private System.Windows.Forms.ToolStripButton btnLoadData;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnuPresets;
		private System.Windows.Forms.ContextMenuStrip mnuTrackingData;
		private System.Windows.Forms.ToolStripMenuItem mnuEditCell;
		private System.Windows.Forms.ToolStripMenuItem mnuDeleteCell;
		private System.Windows.Forms.ToolStripButton btnHideInit;
	}
}
