namespace GGExplorer.Client.Controls.Panel
{
    partial class WLogBarRuntimeReport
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlReport = new GGExplorer.Client.Controls.WRuntimeReport();
            this.SuspendLayout();
            // 
            // pnlReport
            // 
            this.pnlReport.AllowDrop = true;
            this.pnlReport.AutoScroll = true;
            this.pnlReport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(187)))), ((int)(((byte)(191)))));
            this.pnlReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReport.Location = new System.Drawing.Point(0, 0);
            this.pnlReport.Name = "pnlReport";
            this.pnlReport.Size = new System.Drawing.Size(752, 248);
            this.pnlReport.TabIndex = 0;
            // 
            // WLogBarRuntimeReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(177)))), ((int)(((byte)(180)))));
            this.Controls.Add(this.pnlReport);
            this.Name = "WLogBarRuntimeReport";
            this.Size = new System.Drawing.Size(752, 248);
            this.ResumeLayout(false);
        }

        #endregion

        private GGExplorer.Client.Controls.WRuntimeReport pnlReport;
    }
}
