namespace GGExplorer.Client.Controls.ReportPanel
{
	partial class WCompactReport
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.barTools = new System.Windows.Forms.ToolStrip();
			this.btnExpand = new System.Windows.Forms.ToolStripButton();
			this.btnPrevReport = new System.Windows.Forms.ToolStripButton();
			this.btnNextReport = new System.Windows.Forms.ToolStripButton();
			this.btnCloseReport = new System.Windows.Forms.ToolStripButton();
			this.lblTitle = new System.Windows.Forms.Label();
			this.grdInfo = new System.Windows.Forms.PropertyGrid();
			this.barStatus = new System.Windows.Forms.StatusStrip();
			this.barTools.SuspendLayout();
			this.SuspendLayout();
			// 
			// barTools
			// 
			this.barTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.barTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnExpand, this.btnPrevReport, this.btnNextReport, this.btnCloseReport });
			this.barTools.Name = "barTools";
			this.barTools.TabIndex = 0;
			// 
			// btnExpand
			// 
			this.btnExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnExpand.Image = global::GGExplorer.Client.Properties.Resources.barmenuup;
			this.btnExpand.Name = "btnExpand";
			this.btnExpand.Text = "Розгорнути звіт";
			this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
			// 
			// btnPrevReport
			// 
			this.btnPrevReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPrevReport.Image = global::GGExplorer.Client.Properties.Resources.arrowleft;
			this.btnPrevReport.Name = "btnPrevReport";
			this.btnPrevReport.Text = "Попередній звіт";
			this.btnPrevReport.Click += new System.EventHandler(this.btnPrevReport_Click);
			// 
			// btnNextReport
			// 
			this.btnNextReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnNextReport.Image = global::GGExplorer.Client.Properties.Resources.arrowright;
			this.btnNextReport.Name = "btnNextReport";
			this.btnNextReport.Text = "Наступний звіт";
			this.btnNextReport.Click += new System.EventHandler(this.btnNextReport_Click);
			// 
			// btnCloseReport
			// 
			this.btnCloseReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCloseReport.Image = global::GGExplorer.Client.Properties.Resources.cancel;
			this.btnCloseReport.Name = "btnCloseReport";
			this.btnCloseReport.Text = "Закрити поточний звіт";
			this.btnCloseReport.Click += new System.EventHandler(this.btnCloseReport_Click);
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(85, 40);
			this.lblTitle.TabIndex = 1;
			// 
			// grdInfo
			// 
			this.grdInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdInfo.HelpVisible = false;
			this.grdInfo.Name = "grdInfo";
			this.grdInfo.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			this.grdInfo.TabIndex = 2;
			this.grdInfo.ToolbarVisible = false;
			// 
			// barStatus
			// 
			this.barStatus.Name = "barStatus";
			this.barStatus.SizingGrip = false;
			this.barStatus.TabIndex = 3;
			// 
			// WCompactReport
			// 
			this.Controls.Add(this.grdInfo);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.barTools);
			this.Controls.Add(this.barStatus);
			this.Name = "WCompactReport";
			this.Size = new System.Drawing.Size(85, 430);
			this.barTools.ResumeLayout(false);
			this.barTools.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStrip barTools;
		private System.Windows.Forms.ToolStripButton btnExpand;
		private System.Windows.Forms.ToolStripButton btnPrevReport;
		private System.Windows.Forms.ToolStripButton btnNextReport;
		private System.Windows.Forms.ToolStripButton btnCloseReport;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PropertyGrid grdInfo;
		private System.Windows.Forms.StatusStrip barStatus;
	}
}
