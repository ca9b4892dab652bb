namespace GGExplorer.Client.Controls.ReportPanel
{
    partial class WReportSensorsTotal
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
            this.barReport = new System.Windows.Forms.ToolStrip();
            this.btnView = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuByDistance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuByDate = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowDayNight = new System.Windows.Forms.ToolStripButton();
            this.btnZoomSelection = new System.Windows.Forms.ToolStripButton();
            this.btnReportBySelection = new System.Windows.Forms.ToolStripButton();
            this.btnSensors = new System.Windows.Forms.ToolStripDropDownButton();
            this.barReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // barReport
            // 
            this.barReport.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.barReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnView,
            this.btnShowDayNight,
            this.btnZoomSelection,
            this.btnReportBySelection,
            this.btnSensors});
            this.barReport.Location = new System.Drawing.Point(0, 0);
            this.barReport.Name = "barReport";
            this.barReport.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
            this.barReport.Size = new System.Drawing.Size(728, 25);
            this.barReport.TabIndex = 26;
            this.barReport.Text = "toolStrip1";
            // 
            // btnView
            // 
            this.btnView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuByDistance,
            this.mnuByDate});
            this.btnView.Image = global::GGExplorer.Client.Properties.Resources.viewsettings;
            this.btnView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(93, 22);
            this.btnView.Text = "По пробігу";
            // 
            // mnuByDistance
            // 
            this.mnuByDistance.Name = "mnuByDistance";
            this.mnuByDistance.Size = new System.Drawing.Size(142, 22);
            this.mnuByDistance.Text = "По пробігу";
            this.mnuByDistance.Click += new System.EventHandler(this.mnuByDistance_Click);
            // 
            // mnuByDate
            // 
            this.mnuByDate.Name = "mnuByDate";
            this.mnuByDate.Size = new System.Drawing.Size(142, 22);
            this.mnuByDate.Text = "По даті";
            this.mnuByDate.Click += new System.EventHandler(this.mnuByDate_Click);
            // 
            // btnShowDayNight
            // 
            this.btnShowDayNight.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnShowDayNight.CheckOnClick = true;
            this.btnShowDayNight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShowDayNight.Image = global::GGExplorer.Client.Properties.Resources.daynight;
            this.btnShowDayNight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShowDayNight.Name = "btnShowDayNight";
            this.btnShowDayNight.Size = new System.Drawing.Size(23, 22);
            this.btnShowDayNight.Text = "Показувати день/ніч";
            this.btnShowDayNight.CheckedChanged += new System.EventHandler(this.btnShowDayNight_CheckedChanged);
            // 
            // btnZoomSelection
            // 
            this.btnZoomSelection.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnZoomSelection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomSelection.Image = global::GGExplorer.Client.Properties.Resources.zoom;
            this.btnZoomSelection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomSelection.Name = "btnZoomSelection";
            this.btnZoomSelection.Size = new System.Drawing.Size(23, 22);
            this.btnZoomSelection.Text = "Збільшити виділений період";
            this.btnZoomSelection.Click += new System.EventHandler(this.btnZoomSelection_Click);
            // 
            // btnReportBySelection
            // 
            this.btnReportBySelection.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnReportBySelection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnReportBySelection.Image = global::GGExplorer.Client.Properties.Resources.reports;
            this.btnReportBySelection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReportBySelection.Name = "btnReportBySelection";
            this.btnReportBySelection.Size = new System.Drawing.Size(23, 22);
            this.btnReportBySelection.Text = "Звіт з виділеного періоду";
            this.btnReportBySelection.Click += new System.EventHandler(this.btnReportBySelection_Click);
            // 
            // btnSensors
            // 
            this.btnSensors.Image = global::GGExplorer.Client.Properties.Resources.consolesettings;
            this.btnSensors.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSensors.Name = "btnSensors";
            this.btnSensors.Size = new System.Drawing.Size(80, 22);
            this.btnSensors.Text = "Датчики";
            // 
            // WReportSensorsTotal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barReport);
            this.Font = new System.Drawing.Font("Nina", 8F);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "WReportSensorsTotal";
            this.Size = new System.Drawing.Size(728, 570);
            this.barReport.ResumeLayout(false);
            this.barReport.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip barReport;
        private System.Windows.Forms.ToolStripDropDownButton btnView;
        private System.Windows.Forms.ToolStripMenuItem mnuByDistance;
        private System.Windows.Forms.ToolStripMenuItem mnuByDate;
        private System.Windows.Forms.ToolStripButton btnShowDayNight;
        private System.Windows.Forms.ToolStripButton btnZoomSelection;
        private System.Windows.Forms.ToolStripButton btnReportBySelection;
        private System.Windows.Forms.ToolStripDropDownButton btnSensors;
    }
}
