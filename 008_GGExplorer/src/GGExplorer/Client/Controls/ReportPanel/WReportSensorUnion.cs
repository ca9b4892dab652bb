/*
 * Builds the report's toolbar: a by-distance/by-date view menu, a day/night toggle that checks on
 * click, buttons to zoom to or report on the selection, and left and right sensor dropdowns that
 * start with no items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Properties;
using GGExplorer.Client.Report;
using GGExplorer.Common;

namespace GGExplorer.Client.Controls.ReportPanel
{
	partial class WReportSensorUnion : WReportChartBase
	{
		IContainer components;
		ToolStrip barReport;
		ToolStripDropDownButton btnView;
		ToolStripMenuItem mnuByDistance;
		ToolStripMenuItem mnuByDate;
		ToolStripButton btnShowDayNight;
		ToolStripButton btnZoomSelection;
		ToolStripButton btnReportBySelection;
		private ToolStripDropDownButton btnSensorsLeft;
		private ToolStripDropDownButton btnSensorsRight;

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never sets components, so this null check skips the call and
			// only the base dispose runs.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.barReport = new ToolStrip();
			this.btnView = new ToolStripDropDownButton();
			this.mnuByDistance = new ToolStripMenuItem();
			this.mnuByDate = new ToolStripMenuItem();
			this.btnShowDayNight = new ToolStripButton();
			this.btnZoomSelection = new ToolStripButton();
			this.btnReportBySelection = new ToolStripButton();
			this.btnSensorsLeft = new ToolStripDropDownButton();
			this.btnSensorsRight = new ToolStripDropDownButton();
			this.barReport.SuspendLayout();
			this.SuspendLayout();
			// 
			// barReport
			// 
			this.barReport.GripStyle = ToolStripGripStyle.Hidden;
			this.barReport.Items.AddRange(new ToolStripItem[] {
				this.btnView,
				this.btnShowDayNight,
				this.btnZoomSelection,
				this.btnReportBySelection,
				this.btnSensorsLeft,
				this.btnSensorsRight});
			this.barReport.Location = new Point(0, 0);
			this.barReport.Name = "barReport";
			this.barReport.Padding = new Padding(5, 0, 1, 0);
			this.barReport.Size = new Size(728, 25);
			this.barReport.TabIndex = 26;
			this.barReport.Text = "toolStrip1";
			// 
			// btnView
			// 
			this.btnView.DropDownItems.AddRange(new ToolStripItem[] {
				this.mnuByDistance,
				this.mnuByDate});
			this.btnView.Image = Resources.viewsettings;
			this.btnView.ImageTransparentColor = Color.Magenta;
			this.btnView.Name = "btnView";
			this.btnView.Size = new Size(100, 22);
			this.btnView.Text = "По пробігу";
			// 
			// mnuByDistance
			// 
			this.mnuByDistance.Name = "mnuByDistance";
			this.mnuByDistance.Size = new Size(180, 22);
			this.mnuByDistance.Text = "По пробігу";
			this.mnuByDistance.Click += new EventHandler(this.mnuByDistance_Click);
			// 
			// mnuByDate
			// 
			this.mnuByDate.Name = "mnuByDate";
			this.mnuByDate.Size = new Size(180, 22);
			this.mnuByDate.Text = "По даті";
			this.mnuByDate.Click += new EventHandler(this.mnuByDate_Click);
			// 
			// btnShowDayNight
			// 
			this.btnShowDayNight.Alignment = ToolStripItemAlignment.Right;
			this.btnShowDayNight.CheckOnClick = true;
			this.btnShowDayNight.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btnShowDayNight.Image = Resources.daynight;
			this.btnShowDayNight.ImageTransparentColor = Color.Magenta;
			this.btnShowDayNight.Name = "btnShowDayNight";
			this.btnShowDayNight.Size = new Size(23, 22);
			this.btnShowDayNight.Text = "Показувати день/ніч";
			this.btnShowDayNight.CheckedChanged += new EventHandler(this.btnShowDayNight_CheckedChanged);
			// 
			// btnZoomSelection
			// 
			this.btnZoomSelection.Alignment = ToolStripItemAlignment.Right;
			this.btnZoomSelection.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btnZoomSelection.Image = Resources.zoom;
			this.btnZoomSelection.ImageTransparentColor = Color.Magenta;
			this.btnZoomSelection.Name = "btnZoomSelection";
			this.btnZoomSelection.Size = new Size(23, 22);
			this.btnZoomSelection.Text = "Збільшити виділений період";
			this.btnZoomSelection.Click += new EventHandler(this.btnZoomSelection_Click);
			// 
			// btnReportBySelection
			// 
			this.btnReportBySelection.Alignment = ToolStripItemAlignment.Right;
			this.btnReportBySelection.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.btnReportBySelection.Image = Resources.reports;
			this.btnReportBySelection.ImageTransparentColor = Color.Magenta;
			this.btnReportBySelection.Name = "btnReportBySelection";
			this.btnReportBySelection.Size = new Size(23, 22);
			this.btnReportBySelection.Text = "Звіт з виділеного періоду";
			this.btnReportBySelection.Click += new EventHandler(this.btnReportBySelection_Click);
			// 
			// btnSensorsLeft
			// 
			this.btnSensorsLeft.Image = Resources.consolesettings;
			this.btnSensorsLeft.ImageTransparentColor = Color.Magenta;
			this.btnSensorsLeft.Name = "btnSensorsLeft";
			this.btnSensorsLeft.Size = new Size(82, 22);
			this.btnSensorsLeft.Text = "Датчики";
			// 
			// btnSensorsRight
			// 
			this.btnSensorsRight.Alignment = ToolStripItemAlignment.Right;
			this.btnSensorsRight.Image = Resources.consolesettings;
			this.btnSensorsRight.ImageTransparentColor = Color.Magenta;
			this.btnSensorsRight.Name = "btnSensorsRight";
			this.btnSensorsRight.Size = new Size(82, 22);
			this.btnSensorsRight.Text = "Датчики";
			// 
			// WReportSensorUnion
			// 
			this.AutoScaleDimensions = new SizeF(5F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.barReport);
			this.Font = new Font("Nina", 8F);
			this.Margin = new Padding(2, 3, 2, 3);
			this.Name = "WReportSensorUnion";
			this.Size = new Size(728, 570);
			this.barReport.ResumeLayout(false);
			this.barReport.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
