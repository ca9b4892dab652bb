namespace GGExplorer.Client.Forms
{
	partial class FAlert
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
			this.components = new System.ComponentModel.Container();
			this.imgAlert = new System.Windows.Forms.PictureBox();
			this.lblText = new System.Windows.Forms.Label();
			this.btnPairLeft = new System.Windows.Forms.Button();
			this.btnPairRight = new System.Windows.Forms.Button();
			this.tmrEnable = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.imgAlert)).BeginInit();
			this.SuspendLayout();
			// 
			// imgAlert
			// 
			this.imgAlert.Location = new System.Drawing.Point(12, 12);
			this.imgAlert.Name = "imgAlert";
			this.imgAlert.Size = new System.Drawing.Size(64, 64);
			this.imgAlert.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			// 
			// lblText
			// 
			this.lblText.Location = new System.Drawing.Point(88, 12);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(384, 180);
			// 
			// btnPairLeft
			// 
			this.btnPairLeft.Location = new System.Drawing.Point(200, 204);
			this.btnPairLeft.Name = "btnPairLeft";
			this.btnPairLeft.Size = new System.Drawing.Size(130, 25);
			this.btnPairLeft.TabIndex = 0;
			// 
			// btnPairRight
			// 
			this.btnPairRight.Location = new System.Drawing.Point(342, 204);
			this.btnPairRight.Name = "btnPairRight";
			this.btnPairRight.Size = new System.Drawing.Size(130, 25);
			this.btnPairRight.TabIndex = 1;
			// 
			// tmrEnable
			// 
			this.tmrEnable.Interval = 1000;
			this.tmrEnable.Tick += new System.EventHandler(this.tmrEnable_Tick);
			// 
			// FAlert
			// 
			this.ClientSize = new System.Drawing.Size(484, 241);
			this.Controls.Add(this.imgAlert);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.btnPairLeft);
			this.Controls.Add(this.btnPairRight);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FAlert";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)(this.imgAlert)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.PictureBox imgAlert;
		private System.Windows.Forms.Label lblText;
		public System.Windows.Forms.Button btnPairLeft;
		public System.Windows.Forms.Button btnPairRight;
		private System.Windows.Forms.Timer tmrEnable;
	}
}
