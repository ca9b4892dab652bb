namespace GGExplorer.Client.Forms.Tool
{
	partial class FErrorReport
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
			this.lblText = new System.Windows.Forms.Label();
			this.txtDetails = new System.Windows.Forms.TextBox();
			this.btnReport = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblText
			// 
			this.lblText.Location = new System.Drawing.Point(12, 9);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(460, 35);
			// 
			// txtDetails
			// 
			this.txtDetails.Location = new System.Drawing.Point(12, 47);
			this.txtDetails.Multiline = true;
			this.txtDetails.Name = "txtDetails";
			this.txtDetails.ReadOnly = true;
			this.txtDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtDetails.Size = new System.Drawing.Size(460, 200);
			// 
			// btnReport
			// 
			this.btnReport.Location = new System.Drawing.Point(236, 256);
			this.btnReport.Name = "btnReport";
			this.btnReport.Size = new System.Drawing.Size(150, 25);
			this.btnReport.Text = "Повідомити про помилку";
			this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(397, 256);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.Text = "OK";
			// 
			// FErrorReport
			// 
			this.AcceptButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(484, 291);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.txtDetails);
			this.Controls.Add(this.btnReport);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FErrorReport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Помилка";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.TextBox txtDetails;
		private System.Windows.Forms.Button btnReport;
		private System.Windows.Forms.Button btnOK;
	}
}
