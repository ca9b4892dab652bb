namespace GGExplorer.Client.Controls.Bar
{
	partial class WLogbarPanel
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			GGExplorer.Client.Controls.Button.ImageButtonAppearanceCollection imageButtonAppearanceCollection1 = new GGExplorer.Client.Controls.Button.ImageButtonAppearanceCollection();
			GGExplorer.Client.Controls.Button.ImageButtonAppearance imageButtonAppearance1 = new GGExplorer.Client.Controls.Button.ImageButtonAppearance();
			GGExplorer.Client.Controls.Button.ImageButtonAppearance imageButtonAppearance2 = new GGExplorer.Client.Controls.Button.ImageButtonAppearance();
			GGExplorer.Client.Controls.Button.ImageButtonAppearance imageButtonAppearance3 = new GGExplorer.Client.Controls.Button.ImageButtonAppearance();
			GGExplorer.Client.Controls.Button.ImageButtonAppearance imageButtonAppearance4 = new GGExplorer.Client.Controls.Button.ImageButtonAppearance();
			GGExplorer.Client.Controls.Button.ImageButtonAppearance imageButtonAppearance5 = new GGExplorer.Client.Controls.Button.ImageButtonAppearance();
			GGExplorer.Client.Controls.Button.ImageButtonAppearance imageButtonAppearance6 = new GGExplorer.Client.Controls.Button.ImageButtonAppearance();
			GGExplorer.Client.Controls.Button.ImageButtonAppearance imageButtonAppearance7 = new GGExplorer.Client.Controls.Button.ImageButtonAppearance();
			GGExplorer.Client.Controls.Button.ImageButtonAppearance imageButtonAppearance8 = new GGExplorer.Client.Controls.Button.ImageButtonAppearance();
			this.pnlSwitcher = new GGExplorer.Client.Controls.Bar.WLogBarSwitcher();
			this.pnlTabButtons = new System.Windows.Forms.Panel();
			this.btnNetwork = new GGExplorer.Client.Controls.Button.WImageButton();
			this.pnlTabPages = new System.Windows.Forms.Panel();
			this.barStatus = new System.Windows.Forms.StatusStrip();
			this.pnlTabButtons.SuspendLayout();
			this.pnlTabPages.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlSwitcher
			// 
			this.pnlSwitcher.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlSwitcher.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(187)))), ((int)(((byte)(191)))));
			this.pnlSwitcher.Location = new System.Drawing.Point(73, 3);
			this.pnlSwitcher.Name = "pnlSwitcher";
			this.pnlSwitcher.Size = new System.Drawing.Size(421, 87);
			this.pnlSwitcher.TabIndex = 3;
			this.pnlSwitcher.Text = "wLogBarSwitcher1";
			// 
			// pnlTabButtons
			// 
			this.pnlTabButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.pnlTabButtons.Controls.Add(this.btnNetwork);
			this.pnlTabButtons.Location = new System.Drawing.Point(6, 11);
			this.pnlTabButtons.Name = "pnlTabButtons";
			this.pnlTabButtons.Size = new System.Drawing.Size(72, 68);
			this.pnlTabButtons.TabIndex = 5;
			// 
			// btnNetwork
			// 
			imageButtonAppearance1.Font = new System.Drawing.Font("Nina", 8.25F);
			imageButtonAppearance1.ForeColor = System.Drawing.Color.SteelBlue;
			imageButtonAppearance1.Image = global::GGExplorer.Client.Properties.Resources.logbartab;
			imageButtonAppearance1.ImagePadding = new System.Windows.Forms.Padding(0);
			imageButtonAppearance1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			imageButtonAppearance1.TextPadding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			imageButtonAppearanceCollection1.Active = imageButtonAppearance1;
			imageButtonAppearance2.Font = new System.Drawing.Font("Nina", 8.25F);
			imageButtonAppearance2.ForeColor = System.Drawing.Color.RoyalBlue;
			imageButtonAppearance2.Image = global::GGExplorer.Client.Properties.Resources.logbartabchecked;
			imageButtonAppearance2.ImagePadding = new System.Windows.Forms.Padding(0);
			imageButtonAppearance2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			imageButtonAppearance2.TextPadding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			imageButtonAppearanceCollection1.Checked = imageButtonAppearance2;
			imageButtonAppearance3.Font = new System.Drawing.Font("Nina", 8.25F);
			imageButtonAppearance3.ForeColor = System.Drawing.Color.DodgerBlue;
			imageButtonAppearance3.Image = global::GGExplorer.Client.Properties.Resources.logbartabchecked;
			imageButtonAppearance3.ImagePadding = new System.Windows.Forms.Padding(0);
			imageButtonAppearance3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			imageButtonAppearance3.TextPadding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			imageButtonAppearanceCollection1.CheckedActive = imageButtonAppearance3;
			imageButtonAppearance4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			imageButtonAppearance4.ForeColor = System.Drawing.SystemColors.WindowText;
			imageButtonAppearance4.Image = null;
			imageButtonAppearance4.ImagePadding = new System.Windows.Forms.Padding(0);
			imageButtonAppearance4.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			imageButtonAppearance4.TextPadding = new System.Windows.Forms.Padding(0);
			imageButtonAppearanceCollection1.CheckedDisabled = imageButtonAppearance4;
			imageButtonAppearance5.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			imageButtonAppearance5.ForeColor = System.Drawing.Color.Aqua;
			imageButtonAppearance5.Image = global::GGExplorer.Client.Properties.Resources.logbartabchecked;
			imageButtonAppearance5.ImagePadding = new System.Windows.Forms.Padding(0);
			imageButtonAppearance5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			imageButtonAppearance5.TextPadding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			imageButtonAppearanceCollection1.CheckedPressed = imageButtonAppearance5;
			imageButtonAppearance6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			imageButtonAppearance6.ForeColor = System.Drawing.SystemColors.WindowText;
			imageButtonAppearance6.Image = null;
			imageButtonAppearance6.ImagePadding = new System.Windows.Forms.Padding(0);
			imageButtonAppearance6.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			imageButtonAppearance6.TextPadding = new System.Windows.Forms.Padding(0);
			imageButtonAppearanceCollection1.Disabled = imageButtonAppearance6;
			imageButtonAppearance7.Font = new System.Drawing.Font("Nina", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			imageButtonAppearance7.ForeColor = System.Drawing.Color.DimGray;
			imageButtonAppearance7.Image = global::GGExplorer.Client.Properties.Resources.logbartab;
			imageButtonAppearance7.ImagePadding = new System.Windows.Forms.Padding(0);
			imageButtonAppearance7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			imageButtonAppearance7.TextPadding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			imageButtonAppearanceCollection1.Normal = imageButtonAppearance7;
			imageButtonAppearance8.Font = new System.Drawing.Font("Nina", 8.25F);
			imageButtonAppearance8.ForeColor = System.Drawing.Color.Aqua;
			imageButtonAppearance8.Image = global::GGExplorer.Client.Properties.Resources.logbartab;
			imageButtonAppearance8.ImagePadding = new System.Windows.Forms.Padding(0);
			imageButtonAppearance8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			imageButtonAppearance8.TextPadding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			imageButtonAppearanceCollection1.Pressed = imageButtonAppearance8;
			this.btnNetwork.Appearance = imageButtonAppearanceCollection1;
			this.btnNetwork.CheckboxBehavior = true;
			this.btnNetwork.Checked = false;
			this.btnNetwork.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnNetwork.Location = new System.Drawing.Point(0, 0);
			this.btnNetwork.Name = "btnNetwork";
			this.btnNetwork.Size = new System.Drawing.Size(72, 20);
			this.btnNetwork.TabIndex = 3;
			this.btnNetwork.Text = "Мережа";
			this.btnNetwork.Visible = false;
			// 
			// pnlTabPages
			// 
			this.pnlTabPages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTabPages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(187)))), ((int)(((byte)(191)))));
			this.pnlTabPages.Controls.Add(this.barStatus);
			this.pnlTabPages.Location = new System.Drawing.Point(78, 7);
			this.pnlTabPages.Name = "pnlTabPages";
			this.pnlTabPages.Size = new System.Drawing.Size(409, 77);
			this.pnlTabPages.TabIndex = 6;
			// 
			// barStatus
			// 
			this.barStatus.Location = new System.Drawing.Point(0, 55);
			this.barStatus.Name = "barStatus";
			this.barStatus.ShowItemToolTips = true;
			this.barStatus.Size = new System.Drawing.Size(409, 22);
			this.barStatus.SizingGrip = false;
			this.barStatus.TabIndex = 0;
			this.barStatus.Text = "statusStrip1";
			this.barStatus.Visible = false;
			// 
			// WLogbarPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(177)))), ((int)(((byte)(180)))));
			this.Controls.Add(this.pnlTabPages);
			this.Controls.Add(this.pnlSwitcher);
			this.Controls.Add(this.pnlTabButtons);
			this.Name = "WLogbarPanel";
			this.Size = new System.Drawing.Size(504, 96);
			this.pnlTabButtons.ResumeLayout(false);
			this.pnlTabPages.ResumeLayout(false);
			this.pnlTabPages.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private GGExplorer.Client.Controls.Bar.WLogBarSwitcher pnlSwitcher;
		private System.Windows.Forms.Panel pnlTabButtons;
		private System.Windows.Forms.Panel pnlTabPages;
		private GGExplorer.Client.Controls.Button.WImageButton btnNetwork;
		public  System.Windows.Forms.StatusStrip barStatus;
	}
}
