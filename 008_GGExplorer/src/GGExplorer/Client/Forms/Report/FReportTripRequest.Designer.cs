using GGExplorer.Client.Controls.ReportRequest;

namespace GGExplorer.Client.Forms.Report
{
	partial class FReportTripRequest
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
			this.pnlTransportList = new WReportTransportList();
			this.pnlTimeSpan = new WReportTimeSpan();
			this.pnlTrips = new WReportTripSingleStruct();
			this.btnPrevious = new System.Windows.Forms.Button();
			this.btnCompose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pnlTransportList
			// 
			this.pnlTransportList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.pnlTransportList.Location = new System.Drawing.Point(12, 12);
			this.pnlTransportList.Name = "pnlTransportList";
			this.pnlTransportList.Size = new System.Drawing.Size(266, 576);
			this.pnlTransportList.TabIndex = 0;
			// 
			// pnlTimeSpan
			// 
			this.pnlTimeSpan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.pnlTimeSpan.Location = new System.Drawing.Point(284, 12);
			this.pnlTimeSpan.Name = "pnlTimeSpan";
			this.pnlTimeSpan.Size = new System.Drawing.Size(270, 353);
			this.pnlTimeSpan.TabIndex = 1;
			// 
			// pnlTrips
			// 
			this.pnlTrips.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.pnlTrips.Location = new System.Drawing.Point(284, 371);
			this.pnlTrips.Name = "pnlTrips";
			this.pnlTrips.Size = new System.Drawing.Size(270, 175);
			this.pnlTrips.TabIndex = 2;
			// 
			// btnPrevious
			// 
			this.btnPrevious.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnPrevious.Location = new System.Drawing.Point(340, 556);
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.Size = new System.Drawing.Size(104, 32);
			this.btnPrevious.TabIndex = 3;
			this.btnPrevious.Text = "Попередні";
			this.btnPrevious.UseVisualStyleBackColor = true;
			this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
			// 
			// btnCompose
			// 
			this.btnCompose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCompose.Location = new System.Drawing.Point(450, 556);
			this.btnCompose.Name = "btnCompose";
			this.btnCompose.Size = new System.Drawing.Size(104, 32);
			this.btnCompose.TabIndex = 4;
			this.btnCompose.Text = "Сформувати";
			this.btnCompose.UseVisualStyleBackColor = true;
			this.btnCompose.Click += new System.EventHandler(this.btnCompose_Click);
			// 
			// FReportTripRequest
			// 
			this.AcceptButton = this.btnCompose;
			this.ClientSize = new System.Drawing.Size(566, 600);
			this.Controls.Add(this.pnlTransportList);
			this.Controls.Add(this.pnlTimeSpan);
			this.Controls.Add(this.pnlTrips);
			this.Controls.Add(this.btnPrevious);
			this.Controls.Add(this.btnCompose);
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(574, 627);
			this.Name = "FReportTripRequest";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "GG-Explorer: Рейсовий звіт";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FReportTripRequest_KeyDown);
			this.ResumeLayout(false);
		}

		protected WReportTransportList pnlTransportList;
		protected WReportTimeSpan pnlTimeSpan;
		protected WReportTripSingleStruct pnlTrips;
		private System.Windows.Forms.Button btnPrevious;
		private System.Windows.Forms.Button btnCompose;
	}
}
