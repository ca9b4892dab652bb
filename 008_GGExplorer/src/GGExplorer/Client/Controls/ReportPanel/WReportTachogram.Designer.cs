namespace GGExplorer.Client.Controls.ReportPanel
{
    partial class WReportTachogram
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
            this.pnlTach = new GGExplorer.Client.Controls.ReportPanel.WTachogram();
            this.dlgPrint = new System.Windows.Forms.PrintDialog();
            this.docPrint = new System.Drawing.Printing.PrintDocument();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnPrevDate = new System.Windows.Forms.ToolStripButton();
            this.dtpDate = new GGExplorer.Client.Controls.Editor.WDateTimeToolPicker();
            this.btnNextDate = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTach
            // 
            this.pnlTach.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlTach.ChartLineColor = System.Drawing.Color.Navy;
            this.pnlTach.DateFrom = new System.DateTime(((long)(0)));
            this.pnlTach.DateTo = new System.DateTime(((long)(0)));
            this.pnlTach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTach.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pnlTach.Location = new System.Drawing.Point(0, 25);
            this.pnlTach.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnlTach.Name = "pnlTach";
            this.pnlTach.Report = null;
            this.pnlTach.Size = new System.Drawing.Size(796, 525);
            this.pnlTach.TabIndex = 22;
            // 
            // dlgPrint
            // 
            this.dlgPrint.Document = this.docPrint;
            this.dlgPrint.UseEXDialog = true;
            // 
            // docPrint
            // 
            this.docPrint.DocumentName = "";
            this.docPrint.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.docPrint_PrintPage);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrevDate,
            this.dtpDate,
            this.btnNextDate});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(796, 25);
            this.toolStrip1.TabIndex = 23;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnPrevDate
            // 
            this.btnPrevDate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrevDate.Image = global::GGExplorer.Client.Properties.Resources.arrowleft;
            this.btnPrevDate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrevDate.Name = "btnPrevDate";
            this.btnPrevDate.Size = new System.Drawing.Size(23, 22);
            this.btnPrevDate.Text = "toolStripButton1";
            this.btnPrevDate.Click += new System.EventHandler(this.btnPrevDay_Click);
            // 
            // dtpDate
            // 
            this.dtpDate.BackColor = System.Drawing.Color.Transparent;
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(200, 22);
            this.dtpDate.Text = "wDateTimeToolPicker1";
            this.dtpDate.ValueChanged += new System.EventHandler(this.dtpDate_ValueChanged);
            // 
            // btnNextDate
            // 
            this.btnNextDate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNextDate.Image = global::GGExplorer.Client.Properties.Resources.arrowright;
            this.btnNextDate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNextDate.Name = "btnNextDate";
            this.btnNextDate.Size = new System.Drawing.Size(23, 22);
            this.btnNextDate.Text = "toolStripButton2";
            this.btnNextDate.Click += new System.EventHandler(this.btnNextDay_Click);
            // 
            // WReportTachogram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTach);
            this.Controls.Add(this.toolStrip1);
            this.Name = "WReportTachogram";
            this.Size = new System.Drawing.Size(796, 550);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WTachogram pnlTach;
        private System.Windows.Forms.PrintDialog dlgPrint;
        private System.Drawing.Printing.PrintDocument docPrint;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnPrevDate;
        private Editor.WDateTimeToolPicker dtpDate;
        private System.Windows.Forms.ToolStripButton btnNextDate;
    }
}
