namespace GGExplorer.Client.Controls.ReportPanel
{
    partial class WReportDigitalChart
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barReport = new System.Windows.Forms.ToolStrip();
            this.btnView = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuByDist = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuByDate = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowDayNight = new System.Windows.Forms.ToolStripButton();
            this.btnZoomSelection = new System.Windows.Forms.ToolStripButton();
            this.btnReportBySelection = new System.Windows.Forms.ToolStripButton();
            this.btnSensorConfig = new System.Windows.Forms.ToolStripButton();
            this.mnuChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSensorConfig = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.chtSensor)).BeginInit();
            this.barReport.SuspendLayout();
            this.mnuChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // chtSensor
            // 
            this.chtSensor.Size = new System.Drawing.Size(691, 512);
            // 
            // barReport
            // 
            this.barReport.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.barReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnView,
            this.btnShowDayNight,
            this.btnZoomSelection,
            this.btnReportBySelection,
            this.btnSensorConfig});
            this.barReport.Location = new System.Drawing.Point(0, 0);
            this.barReport.Name = "barReport";
            this.barReport.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
            this.barReport.Size = new System.Drawing.Size(691, 25);
            this.barReport.TabIndex = 29;
            this.barReport.Text = "toolStrip1";
            // 
            // btnView
            // 
            this.btnView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuByDist,
            this.mnuByDate});
            this.btnView.Image = global::GGExplorer.Client.Properties.Resources.viewsettings;
            this.btnView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(93, 22);
            this.btnView.Text = "По пробігу";
            // 
            // mnuByDist
            // 
            this.mnuByDist.Name = "mnuByDist";
            this.mnuByDist.Size = new System.Drawing.Size(142, 22);
            this.mnuByDist.Text = "По пробігу";
            this.mnuByDist.Click += new System.EventHandler(this.mnuByDist_Click);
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
            this.btnShowDayNight.Click += new System.EventHandler(this.btnShowDayNight_Click);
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
            // btnSensorConfig
            // 
            this.btnSensorConfig.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnSensorConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSensorConfig.Image = global::GGExplorer.Client.Properties.Resources.settings;
            this.btnSensorConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSensorConfig.Name = "btnSensorConfig";
            this.btnSensorConfig.Size = new System.Drawing.Size(23, 22);
            this.btnSensorConfig.Text = "Налаштування датчика";
            this.btnSensorConfig.Click += new System.EventHandler(this.btnSensorConfig_Click);
            // 
            // mnuChart
            // 
            this.mnuChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSensorConfig});
            this.mnuChart.Name = "mnuChart";
            this.mnuChart.Size = new System.Drawing.Size(186, 26);
            // 
            // mnuSensorConfig
            // 
            this.mnuSensorConfig.Name = "mnuSensorConfig";
            this.mnuSensorConfig.Size = new System.Drawing.Size(185, 22);
            this.mnuSensorConfig.Text = "Налаштування датчика";
            this.mnuSensorConfig.Click += new System.EventHandler(this.mnuSensorConfig_Click);
            // 
            // WReportDigitalChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barReport);
            this.Name = "WReportDigitalChart";
            this.Size = new System.Drawing.Size(691, 512);
            this.Controls.SetChildIndex(this.barReport, 0);
            this.barReport.ResumeLayout(false);
            this.barReport.PerformLayout();
            this.mnuChart.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip barReport;
        private System.Windows.Forms.ToolStripDropDownButton btnView;
        private System.Windows.Forms.ToolStripMenuItem mnuByDist;
        private System.Windows.Forms.ToolStripMenuItem mnuByDate;
        private System.Windows.Forms.ToolStripButton btnShowDayNight;
        private System.Windows.Forms.ToolStripButton btnZoomSelection;
        private System.Windows.Forms.ToolStripButton btnReportBySelection;
        private System.Windows.Forms.ToolStripButton btnSensorConfig;
        private System.Windows.Forms.ContextMenuStrip mnuChart;
        private System.Windows.Forms.ToolStripMenuItem mnuSensorConfig;
    }
}
