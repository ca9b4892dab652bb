namespace GGExplorer.Client.Forms.Tool
{
    partial class FBrowser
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
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Name = "webBrowser";
            // 
            // FBrowser
            // 
            this.ClientSize = new System.Drawing.Size(900, 650);
            this.Controls.Add(this.webBrowser);
            this.Name = "FBrowser";
            this.Text = "GG-Explorer";
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.WebBrowser webBrowser;
    }
}
