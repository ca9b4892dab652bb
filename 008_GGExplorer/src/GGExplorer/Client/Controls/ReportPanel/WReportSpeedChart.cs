/*
 * Draws a vehicle speed chart from a report's raw tracking rows, plotting speed against either
 * time or distance in one chart area. DataBind fills two parallel series from operating rows only,
 * thins runs of unchanged speed, records the time and distance ranges used for zooming, and shades
 * the band above the vehicle's maximum speed. The view menu, the day/night toggle and Activate all
 * lead to SetView, which swaps the X axis format and enables one of the two series. SetView relies
 * on the series that DataBind creates.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Common;
using GGExplorer.Client.Report;


namespace GGExplorer.Client.Controls.ReportPanel
{
  internal class WReportSpeedChart : WReportChartBase
  {
    #region Constructors
    public WReportSpeedChart(ReportResult pReport) : base(pReport)
    {
      InitializeComponent();
    }
    #endregion

    #region Methods
    /// <summary>
    /// Needs at least one raw row, because the first row's time seeds mMinTime and the fallback
    /// maximum even when that row is not operating.
    /// </summary>
    public override void DataBind()
    {
      base.DataBind();
      ChartArea lAreaSpeed = CreateArea("areaSpeed", "", "{0:f0}км/год", "");
      serDist = CreateSeries("serDist", lAreaSpeed, SeriesChartType.FastLine, ChartValueType.Double, (System.Drawing.Color)GGUser.Current.GuiSettings.ReportSpeedChartColor);
      serDate = CreateSeries("serDate", lAreaSpeed, SeriesChartType.FastLine, ChartValueType.DateTime, (System.Drawing.Color)GGUser.Current.GuiSettings.ReportSpeedChartColor);

      int lRows = mReport.DataRaw.Count;
      serDate.Enabled = true;
      serDist.Enabled = false;
      double lPrevSpeed = double.NaN;
      double lPrevTime = 0, lPrevDist = 0;
      bool lSkipped = false;
      mMinTime = mReport.DataRaw[0].DEventTime.ToOADate();
      for (int i = 0; i < lRows; i++)
      {
        TrackingDataCell lDataCell = mReport.DataRaw[i];
        if (lDataCell.HasFlag(ETrackingDataFlags.Operate))
        {
          DateTime lDate = lDataCell.DEventTime;
          double lTime = lDate.ToOADate();
          // Divided by 1000 to match the km labels, so 12345 becomes 12.345.
          double lDist = lDataCell.Distance / 1000f;
          double lSpeed = lDataCell.Speed;
          // Only points where the speed changes by more than 1e-6 are added, and the first
          // operating point always is, so constant stretches are reduced to their first and last
          // points. lPrevSpeed still advances on skipped rows.
          if (double.IsNaN(lPrevSpeed) || Math.Abs(lSpeed - lPrevSpeed) > 0.000001)
          {
            // Closes a skipped run by first adding its last point, so the line stays flat up to
            // the change. Speeds 50, 50, 50, 60 give points for the first 50, the third 50, then
            // 60.
            if (lSkipped)
            {
              serDate.Points.AddXY(lPrevTime, lPrevSpeed);
              serDist.Points.AddXY(lPrevDist, lPrevSpeed);
            }
            serDate.Points.AddXY(lTime, lSpeed);
            serDist.Points.AddXY(lDist, lSpeed);
            lSkipped = false;
          }
          else lSkipped = true;
          lPrevSpeed = lSpeed;
          lPrevTime = lTime;
          lPrevDist = lDist;
          if (lTime > mMaxTime) mMaxTime = lTime;
          if (lTime < mMinTime) mMinTime = lTime;
          if (lDist > mMaxDist) mMaxDist = lDist;
          if (lDist < mMinDist) mMinDist = lDist;
        }
      }
      // A constant run that reaches the end of the data would otherwise lose its final point.
      if (lSkipped)
      {
        serDate.Points.AddXY(lPrevTime, lPrevSpeed);
        serDist.Points.AddXY(lPrevDist, lPrevSpeed);
      }
      // A negative maximum is replaced so the widths below stay positive. The distance width
      // becomes 1, and the time maximum becomes one second after the first row.
      if (mMaxDist < 0) mMaxDist = mMinDist + 1;
      if (mMaxTime < 0) mMaxTime = mReport.DataRaw[0].DEventTime.AddSeconds(1).ToOADate();
      mDateZoomWidth = mMaxTime - mMinTime;
      mDistZoomWidth = mMaxDist - mMinDist;

      double lMaxSpeed = mReport.Request.TransportSingle.MaxSpeed;
      // With only IntervalOffset and StripWidth set, a single band is drawn from the maximum speed
      // to 40 above it, for example 90 to 130.
      StripLine lSensorStrip = new StripLine();
      lSensorStrip.IntervalOffset = lMaxSpeed;
      lSensorStrip.StripWidth = 40;
      lSensorStrip.BackColor = System.Drawing.Color.FromArgb(64, System.Drawing.Color.Red);
      lAreaSpeed.AxisY.StripLines.Add(lSensorStrip);
      
      // This runs MenuViewClick, so every DataBind ends in distance view, and SetView replaces the
      // Enabled flags set above.
      mnuByDist.PerformClick();
    }
    public override void Activate()
    {
      base.Activate();
      SetSelection(chtSensor.ChartAreas[chtSensor.ChartAreas.Count - 1]);
      txtScroll.Focus();
      // The button is clicked only when it disagrees with the saved setting. Its click handler
      // then writes the same value back and redraws.
      if(GGUser.Current.GuiSettings.ShowNightInReports && !btnShowDayNight.Checked) btnShowDayNight.PerformClick();
      if(!GGUser.Current.GuiSettings.ShowNightInReports && btnShowDayNight.Checked) btnShowDayNight.PerformClick();
      SetView();
    }
    private void SetView()
    {
      ChartArea lAreaSpeed = chtSensor.ChartAreas[0];
      // A new axis is built on each call so that its labels follow the mode: general date-time, or
      // kilometres with two decimals.
      lAreaSpeed.AxisX = CreateAxis(ViewByDate ? "{0:g}" : "{0:f2}км");
      foreach(Series lSer in chtSensor.Series) lSer.Enabled = false;
      serDate.Enabled = ViewByDate;
      serDist.Enabled = !ViewByDate;
      // A fresh cursor lets the user drag a selection along X, in millisecond steps, in the user's
      // selection colour.
      lAreaSpeed.CursorX = new System.Windows.Forms.DataVisualization.Charting.Cursor();
      lAreaSpeed.CursorX.IsUserEnabled = true;
      lAreaSpeed.CursorX.IsUserSelectionEnabled = true;
      lAreaSpeed.CursorX.IntervalType = DateTimeIntervalType.Milliseconds;
      lAreaSpeed.CursorX.SelectionColor = (System.Drawing.Color)GGUser.Current.GuiSettings.ReportSelectionColor;

      if(mReport != null)
      {
        SetSelection(lAreaSpeed);
        if(btnShowDayNight.Checked)
          CreateDayNightStrip(lAreaSpeed);
      }
      Zoom(0);
    }
    public override void Deactivate()
    {
    }
    /// <summary>
    /// Shared by both view menu items. It puts the chosen item's text on the drop-down button,
    /// checks the item, stores the mode and redraws.
    /// </summary>
    private void MenuViewClick(ToolStripMenuItem pMenuItem, EViewMode pViewMode, ToolStripDropDownButton pBtn)
    {
      UncheckAll(pBtn);
      btnView.Text = pMenuItem.Text;
      pMenuItem.Checked = true;
      mViewMode = pViewMode;
      SetView();
    }
    private void mnuByDist_Click(object sender, EventArgs e)
    {
      MenuViewClick((ToolStripMenuItem)sender, EViewMode.ByDist, btnView);
    }

    private void mnuByDate_Click(object sender, EventArgs e)
    {
      MenuViewClick((ToolStripMenuItem)sender, EViewMode.ByDate, btnView);
    }
    private void btnReportBySelection_Click(object sender, EventArgs e)
    {
      MakeReportBySelection();
    }

    private void btnZoomSelection_Click(object sender, EventArgs e)
    {
      ZoomSelection();
    }

    private void btnShowDayNight_Click(object sender, EventArgs e)
    {
      // Stores the toggle in the user's GUI settings and schedules their update before redrawing.
      GGUser.Current.GuiSettings.ShowNightInReports = btnShowDayNight.Checked;
      GGUser.Current.ScheduleUpdate();
      SetView();
    }
    public override System.Drawing.Printing.PrintDocument[] Print()
    {
      // Names the print job after the vehicle and the requested period.
      docPrint.DocumentName = string.Format("Графік швидкості авто {0} з {1} по {2}", mReport.Request.TransportSingle.DisplayName, mReport.Request.DateFrom, mReport.Request.DateTo);
      return base.Print();
    }
    #endregion

    #region Variables
    private ToolStrip barReport;
    private ToolStripDropDownButton btnView;
    private ToolStripMenuItem mnuByDist;
    private ToolStripMenuItem mnuByDate;
    private ToolStripButton btnShowDayNight;
    private ToolStripButton btnZoomSelection;
    private ToolStripButton btnReportBySelection;
    /// <summary>
    /// Both series hold the same thinned points, one keyed by OLE Automation date and one by
    /// kilometres.
    /// </summary>
    private Series serDate;
    private Series serDist;
    private System.ComponentModel.IContainer components;
    #endregion

    #region Events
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
      this.barReport = new System.Windows.Forms.ToolStrip();
      this.btnView = new System.Windows.Forms.ToolStripDropDownButton();
      this.mnuByDist = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuByDate = new System.Windows.Forms.ToolStripMenuItem();
      this.btnShowDayNight = new System.Windows.Forms.ToolStripButton();
      this.btnZoomSelection = new System.Windows.Forms.ToolStripButton();
      this.btnReportBySelection = new System.Windows.Forms.ToolStripButton();
      ((System.ComponentModel.ISupportInitialize)(this.chtSensor)).BeginInit();
      this.barReport.SuspendLayout();
      this.SuspendLayout();
      // 
      // chtSensor
      // 
      this.chtSensor.Size = new System.Drawing.Size(509, 481);
      // 
      // barReport
      // 
      this.barReport.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.barReport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnView,
            this.btnShowDayNight,
            this.btnZoomSelection,
            this.btnReportBySelection});
      this.barReport.Location = new System.Drawing.Point(0, 0);
      this.barReport.Name = "barReport";
      this.barReport.Padding = new System.Windows.Forms.Padding(5, 0, 1, 0);
      this.barReport.Size = new System.Drawing.Size(509, 25);
      this.barReport.TabIndex = 30;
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
      this.mnuByDist.Size = new System.Drawing.Size(152, 22);
      this.mnuByDist.Text = "По пробігу";
      this.mnuByDist.Click += new System.EventHandler(this.mnuByDist_Click);
      // 
      // mnuByDate
      // 
      this.mnuByDate.Name = "mnuByDate";
      this.mnuByDate.Size = new System.Drawing.Size(152, 22);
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
      // WReportSpeedChart
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.barReport);
      this.Name = "WReportSpeedChart";
      this.Size = new System.Drawing.Size(509, 481);
      this.Controls.SetChildIndex(this.barReport, 0);
      ((System.ComponentModel.ISupportInitialize)(this.chtSensor)).EndInit();
      this.barReport.ResumeLayout(false);
      this.barReport.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
