namespace GGExplorer.Client.Controls.ReportPanel
{
    partial class WReportAdcChart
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
            this.components = new System.ComponentModel.Container();
            this.mnuFueling = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuEnableFueling = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisableFueling = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreateNewGasStation = new System.Windows.Forms.ToolStripMenuItem();
            this.barReport = new System.Windows.Forms.ToolStrip();
            this.btnFuelingView = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuByDist = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuByDate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuByDistFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuByDateFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuByPie = new System.Windows.Forms.ToolStripMenuItem();
            this.btnShowDayNight = new System.Windows.Forms.ToolStripButton();
            this.btnZoomSelection = new System.Windows.Forms.ToolStripButton();
            this.btnReportBySelection = new System.Windows.Forms.ToolStripButton();
            this.btnFuelingLineView = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuLines = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBaloon = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAdcSettings = new System.Windows.Forms.ToolStripButton();
            this.mnuChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSensorConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuByMotohour = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuByMotohoursFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFueling.SuspendLayout();
            this.barReport.SuspendLayout();
            this.mnuChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuFueling
            // 
            this.mnuFueling.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEnableFueling,
            this.mnuDisableFueling,
            this.mnuCreateNewGasStation});
            this.mnuFueling.Name = "mnuFueling";
            this.mnuFueling.Size = new System.Drawing.Size(222, 70);
            this.mnuFueling.Opening += new System.ComponentModel.CancelEventHandler(this.mnuFueling_Opening);
            // 
            // mnuEnableFueling
            // 
            this.mnuEnableFueling.Name = "mnuEnableFueling";
            this.mnuEnableFueling.Size = new System.Drawing.Size(221, 22);
            this.mnuEnableFueling.Text = "Включити заправку/злив";
            this.mnuEnableFueling.Click += new System.EventHandler(this.mnuEnableFueling_Click);
            // 
            // mnuDisableFueling
            // 
            this.mnuDisableFueling.Name = "mnuDisableFueling";
            this.mnuDisableFueling.Size = new System.Drawing.Size(221, 22);
            this.mnuDisableFueling.Text = "Вимкнути заправку/злив";
            this.mnuDisableFueling.Click += new System.EventHandler(this.mnuDisableFueling_Click);
            // 
            // mnuCreateNewGasStation
            // 
            this.mnuCreateNewGasStation.Name = "mnuCreateNewGasStation";
            this.mnuCreateNewGasStation.Size = new System.Drawing.Size(221, 22);
            this.mnuCreateNewGasStation.Text = "Створити нову АЗС";
            // 
            // barReport
            // 
            this.barReport.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.barReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFuelingView,
            this.btnShowDayNight,
            this.btnZoomSelection,
            this.btnReportBySelection,
            this.btnFuelingLineView,
            this.btnAdcSettings});
            this.barReport.Location = new System.Drawing.Point(0, 0);
            this.barReport.Name = "barReport";
            this.barReport.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
            this.barReport.Size = new System.Drawing.Size(713, 25);
            this.barReport.TabIndex = 27;
            this.barReport.Text = "toolStrip1";
            // 
            // btnFuelingView
            // 
            this.btnFuelingView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuByDist,
            this.mnuByDate,
            this.mnuByMotohour,
            this.toolStripSeparator2,
            this.mnuByDistFilter,
            this.mnuByDateFilter,
            this.mnuByMotohoursFilter,
            this.toolStripSeparator1,
            this.mnuByPie});
            this.btnFuelingView.Image = global::GGExplorer.Client.Properties.Resources.viewsettings;
            this.btnFuelingView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFuelingView.Name = "btnFuelingView";
            this.btnFuelingView.Size = new System.Drawing.Size(93, 22);
            this.btnFuelingView.Text = "По пробігу";
            // 
            // mnuByDist
            // 
            this.mnuByDist.Name = "mnuByDist";
            this.mnuByDist.Size = new System.Drawing.Size(203, 22);
            this.mnuByDist.Text = "По пробігу";
            this.mnuByDist.Click += new System.EventHandler(this.mnuByDist_Click);
            // 
            // mnuByDate
            // 
            this.mnuByDate.Name = "mnuByDate";
            this.mnuByDate.Size = new System.Drawing.Size(203, 22);
            this.mnuByDate.Text = "По даті";
            this.mnuByDate.Click += new System.EventHandler(this.mnuByDate_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(200, 6);
            // 
            // mnuByDistFilter
            // 
            this.mnuByDistFilter.Name = "mnuByDistFilter";
            this.mnuByDistFilter.Size = new System.Drawing.Size(203, 22);
            this.mnuByDistFilter.Text = "По пробігу (фільтр)";
            this.mnuByDistFilter.Click += new System.EventHandler(this.mnuByDistFilter_Click);
            // 
            // mnuByDateFilter
            // 
            this.mnuByDateFilter.Name = "mnuByDateFilter";
            this.mnuByDateFilter.Size = new System.Drawing.Size(203, 22);
            this.mnuByDateFilter.Text = "За датою (фільтр)";
            this.mnuByDateFilter.Click += new System.EventHandler(this.mnuByDateFilter_Click);
            // 
            // mnuByPie
            // 
            this.mnuByPie.Name = "mnuByPie";
            this.mnuByPie.Size = new System.Drawing.Size(203, 22);
            this.mnuByPie.Text = "Діаграма тахометра";
            this.mnuByPie.Click += new System.EventHandler(this.mnuByPie_Click);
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
            // btnFuelingLineView
            // 
            this.btnFuelingLineView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLines,
            this.mnuBaloon});
            this.btnFuelingLineView.Image = global::GGExplorer.Client.Properties.Resources.jerrican;
            this.btnFuelingLineView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFuelingLineView.Name = "btnFuelingLineView";
            this.btnFuelingLineView.Size = new System.Drawing.Size(67, 22);
            this.btnFuelingLineView.Text = "Лінії";
            // 
            // mnuLines
            // 
            this.mnuLines.Name = "mnuLines";
            this.mnuLines.Size = new System.Drawing.Size(139, 22);
            this.mnuLines.Text = "Лінії";
            this.mnuLines.Click += new System.EventHandler(this.mnuLines_Click);
            // 
            // mnuBaloon
            // 
            this.mnuBaloon.Name = "mnuBaloon";
            this.mnuBaloon.Size = new System.Drawing.Size(139, 22);
            this.mnuBaloon.Text = "Підказки";
            this.mnuBaloon.Click += new System.EventHandler(this.mnuBaloon_Click);
            // 
            // btnAdcSettings
            // 
            this.btnAdcSettings.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnAdcSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdcSettings.Image = global::GGExplorer.Client.Properties.Resources.settings;
            this.btnAdcSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdcSettings.Name = "btnAdcSettings";
            this.btnAdcSettings.Size = new System.Drawing.Size(23, 22);
            this.btnAdcSettings.Text = "Налаштування датчика";
            this.btnAdcSettings.Click += new System.EventHandler(this.btnAdcSettings_Click);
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(200, 6);
            // 
            // mnuByMotohour
            // 
            this.mnuByMotohour.Name = "mnuByMotohour";
            this.mnuByMotohour.Size = new System.Drawing.Size(203, 22);
            this.mnuByMotohour.Text = "По мотогодинам";
            this.mnuByMotohour.Click += new System.EventHandler(this.mnuByMotohour_Click);
            // 
            // mnuByMotohoursFilter
            // 
            this.mnuByMotohoursFilter.Name = "mnuByMotohoursFilter";
            this.mnuByMotohoursFilter.Size = new System.Drawing.Size(203, 22);
            this.mnuByMotohoursFilter.Text = "По мотогодинам (фільтр)";
            this.mnuByMotohoursFilter.Click += new System.EventHandler(this.mnuByMotohoursFilter_Click);
            // 
            // WReportAdcChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barReport);
            this.Name = "WReportAdcChart";
            this.Size = new System.Drawing.Size(713, 515);
            this.Controls.SetChildIndex(this.barReport, 0);
            this.mnuFueling.ResumeLayout(false);
            this.barReport.ResumeLayout(false);
            this.barReport.PerformLayout();
            this.mnuChart.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip barReport;
    }
}
