namespace GGExplorer.Client.Forms
{
	partial class FSettingsSystem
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
			this.lblSyncRefresh = new System.Windows.Forms.Label();
			this.numSyncRefresh = new System.Windows.Forms.NumericUpDown();
			this.lblConnectTimeout = new System.Windows.Forms.Label();
			this.numConnectTimeout = new System.Windows.Forms.NumericUpDown();
			this.lblReadTimeout = new System.Windows.Forms.Label();
			this.numReadTimeout = new System.Windows.Forms.NumericUpDown();
			this.chkCheckForUpdates = new System.Windows.Forms.CheckBox();
			this.chkUserStatReport = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numSyncRefresh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numConnectTimeout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numReadTimeout)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSyncRefresh
			// 
			this.lblSyncRefresh.AutoSize = true;
			this.lblSyncRefresh.Location = new System.Drawing.Point(12, 14);
			this.lblSyncRefresh.Name = "lblSyncRefresh";
			this.lblSyncRefresh.Text = "Період синхронізації, с:";
			// 
			// numSyncRefresh
			// 
			this.numSyncRefresh.Location = new System.Drawing.Point(232, 12);
			this.numSyncRefresh.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
			this.numSyncRefresh.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numSyncRefresh.Name = "numSyncRefresh";
			this.numSyncRefresh.Size = new System.Drawing.Size(70, 20);
			this.numSyncRefresh.TabIndex = 0;
			this.numSyncRefresh.Value = new decimal(new int[] { 10, 0, 0, 0 });
			// 
			// lblConnectTimeout
			// 
			this.lblConnectTimeout.AutoSize = true;
			this.lblConnectTimeout.Location = new System.Drawing.Point(12, 40);
			this.lblConnectTimeout.Name = "lblConnectTimeout";
			this.lblConnectTimeout.Text = "Час очікування з'єднання, с:";
			// 
			// numConnectTimeout
			// 
			this.numConnectTimeout.Location = new System.Drawing.Point(232, 38);
			this.numConnectTimeout.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
			this.numConnectTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numConnectTimeout.Name = "numConnectTimeout";
			this.numConnectTimeout.Size = new System.Drawing.Size(70, 20);
			this.numConnectTimeout.TabIndex = 1;
			this.numConnectTimeout.Value = new decimal(new int[] { 20, 0, 0, 0 });
			// 
			// lblReadTimeout
			// 
			this.lblReadTimeout.AutoSize = true;
			this.lblReadTimeout.Location = new System.Drawing.Point(12, 66);
			this.lblReadTimeout.Name = "lblReadTimeout";
			this.lblReadTimeout.Text = "Час очікування відповіді, с:";
			// 
			// numReadTimeout
			// 
			this.numReadTimeout.Location = new System.Drawing.Point(232, 64);
			this.numReadTimeout.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
			this.numReadTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numReadTimeout.Name = "numReadTimeout";
			this.numReadTimeout.Size = new System.Drawing.Size(70, 20);
			this.numReadTimeout.TabIndex = 2;
			this.numReadTimeout.Value = new decimal(new int[] { 20, 0, 0, 0 });
			// 
			// chkCheckForUpdates
			// 
			this.chkCheckForUpdates.AutoSize = true;
			this.chkCheckForUpdates.Location = new System.Drawing.Point(12, 92);
			this.chkCheckForUpdates.Name = "chkCheckForUpdates";
			this.chkCheckForUpdates.TabIndex = 3;
			this.chkCheckForUpdates.Text = "Перевіряти оновлення під час запуску";
			// 
			// chkUserStatReport
			// 
			this.chkUserStatReport.AutoSize = true;
			this.chkUserStatReport.Location = new System.Drawing.Point(12, 115);
			this.chkUserStatReport.Name = "chkUserStatReport";
			this.chkUserStatReport.TabIndex = 4;
			this.chkUserStatReport.Text = "Надсилати статистику використання програми";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(146, 147);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(227, 147);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Скасувати";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// FSettingsSystem
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(314, 184);
			this.Controls.Add(this.lblSyncRefresh);
			this.Controls.Add(this.numSyncRefresh);
			this.Controls.Add(this.lblConnectTimeout);
			this.Controls.Add(this.numConnectTimeout);
			this.Controls.Add(this.lblReadTimeout);
			this.Controls.Add(this.numReadTimeout);
			this.Controls.Add(this.chkCheckForUpdates);
			this.Controls.Add(this.chkUserStatReport);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FSettingsSystem";
			this.Text = "Налаштування системи";
			((System.ComponentModel.ISupportInitialize)(this.numSyncRefresh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numConnectTimeout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numReadTimeout)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblSyncRefresh;
		private System.Windows.Forms.NumericUpDown numSyncRefresh;
		private System.Windows.Forms.Label lblConnectTimeout;
		private System.Windows.Forms.NumericUpDown numConnectTimeout;
		private System.Windows.Forms.Label lblReadTimeout;
		private System.Windows.Forms.NumericUpDown numReadTimeout;
		private System.Windows.Forms.CheckBox chkCheckForUpdates;
		private System.Windows.Forms.CheckBox chkUserStatReport;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
