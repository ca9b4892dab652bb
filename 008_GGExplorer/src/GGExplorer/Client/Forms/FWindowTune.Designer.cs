namespace GGExplorer.Client.Forms
{
	partial class FWindowTune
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
			this.lblWidth = new System.Windows.Forms.Label();
			this.numWidth = new System.Windows.Forms.NumericUpDown();
			this.lblHeight = new System.Windows.Forms.Label();
			this.numHeight = new System.Windows.Forms.NumericUpDown();
			this.lblOpacity = new System.Windows.Forms.Label();
			this.trkOpacity = new System.Windows.Forms.TrackBar();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trkOpacity)).BeginInit();
			this.SuspendLayout();
			// 
			// lblWidth
			// 
			this.lblWidth.AutoSize = true;
			this.lblWidth.Location = new System.Drawing.Point(12, 14);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Text = "Ширина:";
			// 
			// numWidth
			// 
			this.numWidth.Location = new System.Drawing.Point(110, 12);
			this.numWidth.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.numWidth.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
			this.numWidth.Name = "numWidth";
			this.numWidth.Size = new System.Drawing.Size(80, 20);
			this.numWidth.TabIndex = 0;
			// 
			// lblHeight
			// 
			this.lblHeight.AutoSize = true;
			this.lblHeight.Location = new System.Drawing.Point(12, 40);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Text = "Висота:";
			// 
			// numHeight
			// 
			this.numHeight.Location = new System.Drawing.Point(110, 38);
			this.numHeight.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.numHeight.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
			this.numHeight.Name = "numHeight";
			this.numHeight.Size = new System.Drawing.Size(80, 20);
			this.numHeight.TabIndex = 1;
			// 
			// lblOpacity
			// 
			this.lblOpacity.AutoSize = true;
			this.lblOpacity.Location = new System.Drawing.Point(12, 72);
			this.lblOpacity.Name = "lblOpacity";
			this.lblOpacity.Text = "Непрозорість:";
			// 
			// trkOpacity
			// 
			this.trkOpacity.Location = new System.Drawing.Point(104, 66);
			this.trkOpacity.Maximum = 100;
			this.trkOpacity.Minimum = 20;
			this.trkOpacity.Name = "trkOpacity";
			this.trkOpacity.Size = new System.Drawing.Size(180, 45);
			this.trkOpacity.TabIndex = 2;
			this.trkOpacity.TickFrequency = 10;
			this.trkOpacity.Value = 100;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(128, 118);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(209, 118);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Скасувати";
			// 
			// FWindowTune
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(296, 155);
			this.Controls.Add(this.lblWidth);
			this.Controls.Add(this.numWidth);
			this.Controls.Add(this.lblHeight);
			this.Controls.Add(this.numHeight);
			this.Controls.Add(this.lblOpacity);
			this.Controls.Add(this.trkOpacity);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FWindowTune";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Налаштування вікна";
			((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trkOpacity)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label lblWidth;
		private System.Windows.Forms.NumericUpDown numWidth;
		private System.Windows.Forms.Label lblHeight;
		private System.Windows.Forms.NumericUpDown numHeight;
		private System.Windows.Forms.Label lblOpacity;
		private System.Windows.Forms.TrackBar trkOpacity;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
	}
}
