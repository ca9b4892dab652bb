namespace GGExplorer.Client.Forms
{
	partial class FSettingsInterface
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
			this.chkTransportTitle = new System.Windows.Forms.CheckBox();
			this.chkCompactReport = new System.Windows.Forms.CheckBox();
			this.chkNightInReports = new System.Windows.Forms.CheckBox();
			this.lblTailSize = new System.Windows.Forms.Label();
			this.numTailSize = new System.Windows.Forms.NumericUpDown();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numTailSize)).BeginInit();
			this.SuspendLayout();
			// 
			// chkTransportTitle
			// 
			this.chkTransportTitle.AutoSize = true;
			this.chkTransportTitle.Location = new System.Drawing.Point(12, 12);
			this.chkTransportTitle.Name = "chkTransportTitle";
			this.chkTransportTitle.TabIndex = 0;
			this.chkTransportTitle.Text = "Показувати назви транспорту на мапі";
			// 
			// chkCompactReport
			// 
			this.chkCompactReport.AutoSize = true;
			this.chkCompactReport.Location = new System.Drawing.Point(12, 35);
			this.chkCompactReport.Name = "chkCompactReport";
			this.chkCompactReport.TabIndex = 1;
			this.chkCompactReport.Text = "Відкривати стислий звіт";
			// 
			// chkNightInReports
			// 
			this.chkNightInReports.AutoSize = true;
			this.chkNightInReports.Location = new System.Drawing.Point(12, 58);
			this.chkNightInReports.Name = "chkNightInReports";
			this.chkNightInReports.TabIndex = 2;
			this.chkNightInReports.Text = "Показувати ніч у звітах";
			// 
			// lblTailSize
			// 
			this.lblTailSize.AutoSize = true;
			this.lblTailSize.Location = new System.Drawing.Point(12, 86);
			this.lblTailSize.Name = "lblTailSize";
			this.lblTailSize.Text = "Довжина сліду на мапі (точок):";
			// 
			// numTailSize
			// 
			this.numTailSize.Location = new System.Drawing.Point(232, 84);
			this.numTailSize.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.numTailSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numTailSize.Name = "numTailSize";
			this.numTailSize.Size = new System.Drawing.Size(70, 20);
			this.numTailSize.TabIndex = 3;
			this.numTailSize.Value = new decimal(new int[] { 50, 0, 0, 0 });
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(146, 120);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(227, 120);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Скасувати";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// FSettingsInterface
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(314, 157);
			this.Controls.Add(this.chkTransportTitle);
			this.Controls.Add(this.chkCompactReport);
			this.Controls.Add(this.chkNightInReports);
			this.Controls.Add(this.lblTailSize);
			this.Controls.Add(this.numTailSize);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FSettingsInterface";
			this.Text = "Налаштування вигляду";
			((System.ComponentModel.ISupportInitialize)(this.numTailSize)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.CheckBox chkTransportTitle;
		private System.Windows.Forms.CheckBox chkCompactReport;
		private System.Windows.Forms.CheckBox chkNightInReports;
		private System.Windows.Forms.Label lblTailSize;
		private System.Windows.Forms.NumericUpDown numTailSize;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
