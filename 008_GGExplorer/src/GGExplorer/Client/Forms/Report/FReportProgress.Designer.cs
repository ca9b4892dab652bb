namespace GGExplorer.Client.Forms.Report
{
	partial class FReportProgress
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
			this.lblTransport = new System.Windows.Forms.Label();
			this.lblPeriod = new System.Windows.Forms.Label();
			this.lblState = new System.Windows.Forms.Label();
			this.prgReport = new System.Windows.Forms.ProgressBar();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tmrProgress = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// lblTransport
			// 
			this.lblTransport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblTransport.Location = new System.Drawing.Point(12, 9);
			this.lblTransport.Name = "lblTransport";
			this.lblTransport.Size = new System.Drawing.Size(360, 20);
			this.lblTransport.TabIndex = 0;
			// 
			// lblPeriod
			// 
			this.lblPeriod.Location = new System.Drawing.Point(12, 31);
			this.lblPeriod.Name = "lblPeriod";
			this.lblPeriod.Size = new System.Drawing.Size(360, 18);
			this.lblPeriod.TabIndex = 1;
			// 
			// lblState
			// 
			this.lblState.Location = new System.Drawing.Point(12, 53);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(360, 18);
			this.lblState.TabIndex = 2;
			// 
			// prgReport
			// 
			this.prgReport.Location = new System.Drawing.Point(12, 75);
			this.prgReport.Name = "prgReport";
			this.prgReport.Size = new System.Drawing.Size(360, 20);
			this.prgReport.TabIndex = 3;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(272, 105);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 27);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Скасувати";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// tmrProgress
			// 
			this.tmrProgress.Enabled = true;
			this.tmrProgress.Interval = 300;
			this.tmrProgress.Tick += new System.EventHandler(this.tmrProgress_Tick);
			// 
			// FReportProgress
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(384, 142);
			this.Controls.Add(this.lblTransport);
			this.Controls.Add(this.lblPeriod);
			this.Controls.Add(this.lblState);
			this.Controls.Add(this.prgReport);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FReportProgress";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "GG-Explorer: Побудова звіту";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label lblTransport;
		private System.Windows.Forms.Label lblPeriod;
		private System.Windows.Forms.Label lblState;
		private System.Windows.Forms.ProgressBar prgReport;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Timer tmrProgress;
	}
}
