namespace GGExplorer.Client.Forms.Report
{
	partial class FReportGroupProgress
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
			this.components = new System.ComponentModel.Container();
			this.lstReports = new System.Windows.Forms.ListView();
			this.colTransport = new System.Windows.Forms.ColumnHeader();
			this.colState = new System.Windows.Forms.ColumnHeader();
			this.prgReport = new System.Windows.Forms.ProgressBar();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tmrProgress = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// lstReports
			// 
			this.lstReports.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lstReports.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colTransport, this.colState });
			this.lstReports.FullRowSelect = true;
			this.lstReports.Location = new System.Drawing.Point(12, 12);
			this.lstReports.Name = "lstReports";
			this.lstReports.Size = new System.Drawing.Size(400, 220);
			this.lstReports.TabIndex = 0;
			this.lstReports.View = System.Windows.Forms.View.Details;
			// 
			// colTransport
			// 
			this.colTransport.Text = "Транспорт";
			this.colTransport.Width = 200;
			// 
			// colState
			// 
			this.colState.Text = "Стан";
			this.colState.Width = 180;
			// 
			// prgReport
			// 
			this.prgReport.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.prgReport.Location = new System.Drawing.Point(12, 242);
			this.prgReport.Name = "prgReport";
			this.prgReport.Size = new System.Drawing.Size(294, 23);
			this.prgReport.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.Location = new System.Drawing.Point(312, 240);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 27);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Скасувати";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// tmrProgress
			// 
			this.tmrProgress.Enabled = true;
			this.tmrProgress.Interval = 500;
			this.tmrProgress.Tick += new System.EventHandler(this.tmrProgress_Tick);
			// 
			// FReportGroupProgress
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(424, 277);
			this.Controls.Add(this.lstReports);
			this.Controls.Add(this.prgReport);
			this.Controls.Add(this.btnCancel);
			this.Name = "FReportGroupProgress";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "GG-Explorer: Побудова групового звіту";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ListView lstReports;
		private System.Windows.Forms.ColumnHeader colTransport;
		private System.Windows.Forms.ColumnHeader colState;
		private System.Windows.Forms.ProgressBar prgReport;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Timer tmrProgress;
	}
}
