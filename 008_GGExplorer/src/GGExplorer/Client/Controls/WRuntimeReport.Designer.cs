namespace GGExplorer.Client.Controls
{
	partial class WRuntimeReport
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WRuntimeReport));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btnClearTransport = new System.Windows.Forms.ToolStripButton();
			this.btnAddTransport = new System.Windows.Forms.ToolStripButton();
			this.btnProfile = new System.Windows.Forms.ToolStripDropDownButton();
			this.mnuProfile1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuProfile2 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuProfile3 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuProfile4 = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlMulti = new GGExplorer.Client.Controls.Panel.WMultiPagePanel();
			this.pnlFlow1 = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlFlow3 = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlFlow2 = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlFlow4 = new System.Windows.Forms.FlowLayoutPanel();
			this.toolStrip1.SuspendLayout();
			this.pnlMulti.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnClearTransport,
			this.btnAddTransport,
			this.btnProfile});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(582, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btnClearTransport
			// 
			this.btnClearTransport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnClearTransport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnClearTransport.Image = global::GGExplorer.Client.Properties.Resources.cancel;
			this.btnClearTransport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnClearTransport.Name = "btnClearTransport";
			this.btnClearTransport.Size = new System.Drawing.Size(23, 22);
			this.btnClearTransport.Text = "Очистити";
			this.btnClearTransport.Click += new System.EventHandler(this.btnClearTransport_Click);
			// 
			// btnAddTransport
			// 
			this.btnAddTransport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnAddTransport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnAddTransport.Image = global::GGExplorer.Client.Properties.Resources.carmodeladd;
			this.btnAddTransport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnAddTransport.Name = "btnAddTransport";
			this.btnAddTransport.Size = new System.Drawing.Size(23, 22);
			this.btnAddTransport.Text = "Додати транспорт";
			this.btnAddTransport.Click += new System.EventHandler(this.btnAddTransport_Click);
			// 
			// btnProfile
			// 
			this.btnProfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnProfile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuProfile1,
			this.mnuProfile2,
			this.mnuProfile3,
			this.mnuProfile4});
			this.btnProfile.Image = ((System.Drawing.Image)(resources.GetObject("btnProfile.Image")));
			this.btnProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnProfile.Name = "btnProfile";
			this.btnProfile.Size = new System.Drawing.Size(51, 22);
			this.btnProfile.Text = "Набір";
			// 
			// mnuProfile1
			// 
			this.mnuProfile1.Name = "mnuProfile1";
			this.mnuProfile1.Size = new System.Drawing.Size(125, 22);
			this.mnuProfile1.Text = "Набір 1";
			this.mnuProfile1.Click += new System.EventHandler(this.mnuProfile1_Click);
			// 
			// mnuProfile2
			// 
			this.mnuProfile2.Name = "mnuProfile2";
			this.mnuProfile2.Size = new System.Drawing.Size(125, 22);
			this.mnuProfile2.Text = "Набір 2";
			this.mnuProfile2.Click += new System.EventHandler(this.mnuProfile2_Click);
			// 
			// mnuProfile3
			// 
			this.mnuProfile3.Name = "mnuProfile3";
			this.mnuProfile3.Size = new System.Drawing.Size(125, 22);
			this.mnuProfile3.Text = "Набір 3";
			this.mnuProfile3.Click += new System.EventHandler(this.mnuProfile3_Click);
			// 
			// mnuProfile4
			// 
			this.mnuProfile4.Name = "mnuProfile4";
			this.mnuProfile4.Size = new System.Drawing.Size(125, 22);
			this.mnuProfile4.Text = "Набір 4";
			this.mnuProfile4.Click += new System.EventHandler(this.mnuProfile4_Click);
			// 
			// pnlMulti
			// 
			this.pnlMulti.Controls.Add(this.pnlFlow1);
			this.pnlMulti.Controls.Add(this.pnlFlow3);
			this.pnlMulti.Controls.Add(this.pnlFlow2);
			this.pnlMulti.Controls.Add(this.pnlFlow4);
			this.pnlMulti.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMulti.Location = new System.Drawing.Point(0, 25);
			this.pnlMulti.Name = "pnlMulti";
			this.pnlMulti.SelectedPage = this.pnlFlow1;
			this.pnlMulti.Size = new System.Drawing.Size(582, 249);
			this.pnlMulti.TabIndex = 0;
			// 
			// pnlFlow1
			// 
			this.pnlFlow1.AutoScroll = true;
			this.pnlFlow1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFlow1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.pnlFlow1.Location = new System.Drawing.Point(0, 0);
			this.pnlFlow1.Name = "pnlFlow1";
			this.pnlFlow1.Size = new System.Drawing.Size(582, 249);
			this.pnlFlow1.TabIndex = 0;
			this.pnlFlow1.WrapContents = false;
			this.pnlFlow1.Resize += new System.EventHandler(this.pnlFlow_Resize);
			this.pnlFlow1.MouseEnter += new System.EventHandler(this.pnlFlow1_MouseEnter);
			// 
			// pnlFlow3
			// 
			this.pnlFlow3.AutoScroll = true;
			this.pnlFlow3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFlow3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.pnlFlow3.Location = new System.Drawing.Point(0, 0);
			this.pnlFlow3.Name = "pnlFlow3";
			this.pnlFlow3.Size = new System.Drawing.Size(200, 100);
			this.pnlFlow3.TabIndex = 2;
			this.pnlFlow3.WrapContents = false;
			this.pnlFlow3.Resize += new System.EventHandler(this.pnlFlow_Resize);
			this.pnlFlow3.MouseEnter += new System.EventHandler(this.pnlFlow1_MouseEnter);
			// 
			// pnlFlow2
			// 
			this.pnlFlow2.AutoScroll = true;
			this.pnlFlow2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFlow2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.pnlFlow2.Location = new System.Drawing.Point(0, 0);
			this.pnlFlow2.Name = "pnlFlow2";
			this.pnlFlow2.Size = new System.Drawing.Size(200, 100);
			this.pnlFlow2.TabIndex = 1;
			this.pnlFlow2.WrapContents = false;
			this.pnlFlow2.Resize += new System.EventHandler(this.pnlFlow_Resize);
			this.pnlFlow2.MouseEnter += new System.EventHandler(this.pnlFlow1_MouseEnter);
			// 
			// pnlFlow4
			// 
			this.pnlFlow4.AutoScroll = true;
			this.pnlFlow4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFlow4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.pnlFlow4.Location = new System.Drawing.Point(0, 0);
			this.pnlFlow4.Name = "pnlFlow4";
			this.pnlFlow4.Size = new System.Drawing.Size(200, 100);
			this.pnlFlow4.TabIndex = 1;
			this.pnlFlow4.WrapContents = false;
			this.pnlFlow4.Resize += new System.EventHandler(this.pnlFlow_Resize);
			this.pnlFlow4.MouseEnter += new System.EventHandler(this.pnlFlow1_MouseEnter);
			// 
			// WRuntimeReport
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(190, 187, 191);
			this.Controls.Add(this.pnlMulti);
			this.Controls.Add(this.toolStrip1);
			this.Name = "WRuntimeReport";
			this.Size = new System.Drawing.Size(582, 274);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.WRuntimeReport_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.WRuntimeReport_DragEnter);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.pnlMulti.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.FlowLayoutPanel pnlFlow1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton btnClearTransport;
		private System.Windows.Forms.ToolStripButton btnAddTransport;
		private System.Windows.Forms.ToolStripDropDownButton btnProfile;
		private System.Windows.Forms.ToolStripMenuItem mnuProfile1;
		private System.Windows.Forms.ToolStripMenuItem mnuProfile2;
		private System.Windows.Forms.ToolStripMenuItem mnuProfile3;
		private System.Windows.Forms.ToolStripMenuItem mnuProfile4;
		private System.Windows.Forms.FlowLayoutPanel pnlFlow4;
		private System.Windows.Forms.FlowLayoutPanel pnlFlow3;
		private System.Windows.Forms.FlowLayoutPanel pnlFlow2;
		private GGExplorer.Client.Controls.Panel.WMultiPagePanel pnlMulti;
	}
}
