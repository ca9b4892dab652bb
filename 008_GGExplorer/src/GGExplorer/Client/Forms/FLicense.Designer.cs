namespace GGExplorer.Client.Forms
{
	partial class FLicense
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
			this.txtLicense = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtLicense
			// 
			this.txtLicense.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtLicense.Location = new System.Drawing.Point(12, 12);
			this.txtLicense.Multiline = true;
			this.txtLicense.Name = "txtLicense";
			this.txtLicense.ReadOnly = true;
			this.txtLicense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtLicense.Size = new System.Drawing.Size(460, 250);
			this.txtLicense.TabStop = false;
			this.txtLicense.Text = "GG-Explorer (C) 2008-2020 Northwind Systems.\r\n\r\nПрограма надається клієнтам мережі GPS моніторингу для роботи з даними їхнього транспорту на умовах договору про обслуговування. Копіювання, зміна та передача програми третім особам без згоди власника не дозволяються.\r\n\r\nПрограма надається \"як є\"; власник не відповідає за збитки від її використання.";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(397, 274);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			// 
			// FLicense
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(484, 311);
			this.Controls.Add(this.txtLicense);
			this.Controls.Add(this.btnOK);
			this.MinimizeBox = false;
			this.Name = "FLicense";
			this.Text = "Ліцензія";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox txtLicense;
		private System.Windows.Forms.Button btnOK;
	}
}
