namespace GGExplorer.Client.Controls.ReportPanel
{
    partial class WReportTabView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WReportTabView));
            this.dlgPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.dlgPrint = new System.Windows.Forms.PrintDialog();
            this.pnlMulti = new GGExplorer.Client.Controls.Panel.WMultiPagePanel();
            this.SuspendLayout();
            // 
            // dlgPreview
            // 
            this.dlgPreview.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.dlgPreview.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.dlgPreview.ClientSize = new System.Drawing.Size(400, 300);
            this.dlgPreview.Enabled = true;
            this.dlgPreview.Icon = ((System.Drawing.Icon)(resources.GetObject("dlgPreview.Icon")));
            this.dlgPreview.Name = "dlgPreview";
            this.dlgPreview.Visible = false;
            // 
            // dlgPrint
            // 
            this.dlgPrint.UseEXDialog = true;
            // 
            // pnlMulti
            // 
            this.pnlMulti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMulti.Location = new System.Drawing.Point(0, 0);
            this.pnlMulti.Name = "pnlMulti";
            this.pnlMulti.SelectedPage = null;
            this.pnlMulti.Size = new System.Drawing.Size(885, 549);
            this.pnlMulti.TabIndex = 26;
            // 
            // WReportTabView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMulti);
            this.Name = "WReportTabView";
            this.Size = new System.Drawing.Size(885, 549);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PrintPreviewDialog dlgPreview;
        private System.Windows.Forms.PrintDialog dlgPrint;
        private Panel.WMultiPagePanel pnlMulti;
    }
}
