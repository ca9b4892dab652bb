/*
 * Draws a stacked set of charts for one transport over a sliding two-hour window. At the bottom is
 * a "__Halt" strip showing stop/move state derived from speed, and above it is one area per chosen
 * analog (ADC) or digital sensor. Init builds the sensor menu from the transport config, creates
 * areas for the sensors saved in the report config, and then asks ReportDataLoader for history.
 * Its Completed handler merges the cells into the time-sorted mData and fills every series. Live
 * cells arrive through Command and go into mData and each series. Cursor moves are mirrored
 * between this chart, the parent report and the map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using gartenix.Core;
using gartenix.Calc;

using GGExplorer.Common;
using GGExplorer.Client.BusinessLogic;
using System.Windows.Forms.DataVisualization.Charting;
using GGExplorer.Client.Report;
using GGExplorer.Client.Forms;

namespace GGExplorer.Client.Controls.ReportPanel
{
    /// <summary>
    /// Registers itself with Cmd in the constructor, so live tracking cells reach Command until the
    /// handle is destroyed.
    /// </summary>
    internal class WRuntimeReportTransport : UserControl, ICmdClient
    {
        /// <summary>
        /// Pixel height of each ADC area; the control's Height grows and shrinks by this amount as
        /// ADC sensors are added or removed.
        /// </summary>
        private const int ChartHeight = 60;
        /// <summary>
        /// Pixel height of each digital area and of the "__Halt" strip.
        /// </summary>
        private const int ChartDigiHeight = 30;
        /// <summary>
        /// Width of the visible time window in hours, used both for the axes and for the initial
        /// load.
        /// </summary>
        private const int mHours = 2;

        /// <summary>
        /// Window bounds as OLE Automation dates, the same X units the series use; SetAxesRange
        /// recomputes them.
        /// </summary>
        private double mTimeFrom=0, mTimeTo=0;
        private GGTransport mTr;
        /// <summary>
        /// Only Top enters the initial Height; PositionAreas reads Bottom, Left and Right, so the 8
        /// top pixels are left free for the chart title.
        /// </summary>
        private Padding ChartPadding = new Padding(0, 8, 0, 0);

        private WRuntimeReport mParent;
        private RuntimeReportTransport mConf;
        private ReportDataLoader mLoader = new ReportDataLoader();
        /// <summary>
        /// Every cell for this transport, from the loader and from Command, kept sorted by
        /// EventTime so the series builders and the cursor search can rely on ascending order.
        /// </summary>
        private List<TrackingDataCell> mData = new List<TrackingDataCell>();
        /// <summary>
        /// Until the first load completes, newly checked sensors get an empty area, and
        /// mLoader_Completed fills them later.
        /// </summary>
        private bool mDataLoaded = false;

        /// <summary>
        /// Set while copying the parent's cursor in, so that pnlChart_CursorPositionChanged neither
        /// writes it back to the parent nor moves the map.
        /// </summary>
        private bool mPreventMapCursor = false;

        private IContainer components = null;
        private WChartPanel pnlChart;
        private ContextMenuStrip mnuChart;
        private ToolStripMenuItem mnuSensors;
        private ToolStripMenuItem mnuRemoveMe;
        private System.Windows.Forms.Timer tmrAxis;
        
        public GGTransport Transport { get { return mTr; } }
        /// <summary>
        /// Encodes each sensor series as a code: an ADC keeps its index and a digital sensor gets
        /// index + 1000, the same encoding Init reads from mConf.Sensors. Series without a sensor
        /// Tag, such as "__Halt", are skipped.
        /// </summary>
        public List<int> Sensors
        {
            get
            {
                List<int> ret = new List<int>();
                foreach (Series ser in pnlChart.Series)
                {
                    SensorConfigAdc adc = ser.Tag as SensorConfigAdc;
                    if (adc != null)
                    {
                        ret.Add(adc.Index);
                        continue;
                    }
                    SensorConfigDigital digi = ser.Tag as SensorConfigDigital;
                    if (digi != null)
                    {
                        ret.Add(digi.Index + 1000);
                        continue;
                    }
                }

                return ret;
            }
        }


        public WRuntimeReportTransport()
        {
            InitializeComponent();

            // Drops the sample areas, series and titles that InitializeComponent adds.
            pnlChart.ChartAreas.Clear();
            pnlChart.Series.Clear();
            pnlChart.Titles.Clear();
            

            Cmd.AddClient(this);
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

            // Pairs with Cmd.AddClient in the constructor so Command stops receiving cells after
            // the handle is gone.
            Cmd.RemoveClient(this);
        }

        public void Init(GGTransport pTr, WRuntimeReport pParent, RuntimeReportTransport pConf)
        {
            mParent = pParent;
            mParent.ChartCursorChange += new EventHandler(mParent_ChartCursorChange);

            mTr = pTr;
            mConf = pConf;
            pnlChart.ChartAreas.Clear();
            pnlChart.Series.Clear();
            pnlChart.Titles.Clear();

            // Starts with room for the halt strip only: 30 + 8 + 0 = 38 pixels. Each added sensor
            // area then adds its own height.
            Height = ChartDigiHeight + ChartPadding.Top + ChartPadding.Bottom;

            mLoader.Completed += new DataLoaderHandler(mLoader_Completed);
            mTimeFrom = DateTime.Now.AddHours(-mHours).ToOADate();
            mTimeTo = DateTime.Now.ToOADate();

            mnuSensors.DropDownItems.Clear();
            foreach (SensorConfigAdc adc in pTr.Config.SensorAdc)
            {
                // Only enabled ADC sensors the transport has service access to right now get a
                // menu item.
                if (!adc.Enabled || !mTr.HaveServiceAccessNow((EApplicationAction)adc.ActionCode))
                    continue;

                ToolStripMenuItem mnuAdc = new ToolStripMenuItem(adc.Name);
                mnuAdc.Tag = adc;
                mnuAdc.Name = "ADC" + adc.Index;
                // Checked is set before CheckedChanged is attached, so restoring the saved state
                // here does not add areas or save the config again.
                mnuAdc.Checked = mConf != null && mConf.Sensors.Contains(adc.Index);
                mnuAdc.CheckOnClick = true;
                mnuAdc.CheckedChanged += new EventHandler(itmAdc_CheckedChanged);
                mnuSensors.DropDownItems.Add(mnuAdc);
            }

            foreach (SensorConfigDigital digi in pTr.Config.SensorDigital)
            {
                if (!digi.Enabled)
                    continue;

                ToolStripMenuItem mnuDigi = new ToolStripMenuItem(digi.Name);
                mnuDigi.Tag = digi;
                // Digital sensors are stored with an offset of 1000, so digital index 3 is saved
                // as 1003.
                mnuDigi.Checked = mConf != null && mConf.Sensors.Contains(digi.Index + 1000);
                mnuDigi.CheckOnClick = true;
                mnuDigi.CheckedChanged += new EventHandler(itmDigi_CheckedChanged);
                mnuSensors.DropDownItems.Add(mnuDigi);
            }

            Title title = new Title();
            title.Text = mTr.DisplayName;
            title.Alignment = System.Drawing.ContentAlignment.TopCenter;

            title.Font = new Font("Arial", 7);

            pnlChart.Titles.Add(title);

            // The halt area must exist first, because sensor areas align with "__Halt" and
            // PositionAreas returns early without it.
            AddHaltArea();

            if (mConf != null)
            {
                foreach (int i in mConf.Sensors)
                {
                    // Codes below 32 are ADC indexes; other codes are digital, so 1003 maps to
                    // SensorDigital[3].
                    if (i < 32)
                        AddAdcSensor(mTr.Config.SensorAdc[i]);
                    else
                        AddDigiSensor(mTr.Config.SensorDigital[i - 1000]);
                }
            }
            // Last, since without a connection the data is read from disk at once, and its areas
            // must be there to take it.
            mLoader.LoadData(mTr.ID, DateTime.Now.AddHours(-mHours), DateTime.Now);
        }
        /// <summary>
        /// Copies the parent's shared cursor time into every area.
        /// </summary>
        private void mParent_ChartCursorChange(object sender, EventArgs e)
        {
            mPreventMapCursor = true;
            foreach (ChartArea ca in pnlChart.ChartAreas)
            {
                ca.CursorX.SetCursorPosition(mParent.ChartCursor);
            }
            mPreventMapCursor = false;
        }

        /// <summary>
        /// Checking adds the area and its series, and fills it from mData only if the first load
        /// has completed. Unchecking removes the title, area and series that share the name
        /// "ADC"+index. Both paths save the report config.
        /// </summary>
        private void itmAdc_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem itm = (ToolStripMenuItem)sender;
            SensorConfigAdc adc = (SensorConfigAdc)itm.Tag;


            if (itm.Checked)
            {
                AddAdcSensor(adc);
                if( mDataLoaded )
                    LoadAdcSensor( adc );
            }
            else
            {
                pnlChart.Titles.Remove(pnlChart.Titles["ADC" + adc.Index.ToString()]);
                pnlChart.ChartAreas.Remove(pnlChart.ChartAreas["ADC" + adc.Index.ToString()]);
                pnlChart.Series.Remove(pnlChart.Series["ADC" + adc.Index.ToString()]);
                
                // Gives back the ChartHeight that AddAdcSensor added, then restacks the areas and
                // resets the X range.
                Height -= ChartHeight;
                PositionAreas();
                SetAxesRange();
            }

            SaveConfig();
        }
        private void itmDigi_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem itm = (ToolStripMenuItem)sender;
            SensorConfigDigital digi = (SensorConfigDigital)itm.Tag;


            if (itm.Checked)
            {
                AddDigiSensor(digi);
                if (mDataLoaded)
                    LoadDigiSensor(digi);
            }
            else
            {
                pnlChart.Titles.Remove(pnlChart.Titles["DIGI" + digi.Index.ToString()]);
                pnlChart.ChartAreas.Remove(pnlChart.ChartAreas["DIGI" + digi.Index.ToString()]);
                pnlChart.Series.Remove(pnlChart.Series["DIGI" + digi.Index.ToString()]);

                // Gives back the ChartDigiHeight that AddDigiSensor added.
                Height -= ChartDigiHeight;
                PositionAreas();
                SetAxesRange();
            }

            SaveConfig();
        }
        /// <summary>
        /// Replays every cell of mData, in time order, into the digital series.
        /// </summary>
        private void LoadDigiSensor(SensorConfigDigital pDigi)
        {
            ChartArea area = pnlChart.ChartAreas["DIGI" + pDigi.Index];
            Series ser = pnlChart.Series["DIGI" + pDigi.Index];

            for (int i = 0; i < mData.Count; i++)
            {
                AddDigiAreaCell(pDigi, mData[i]);
            }
        }
        /// <summary>
        /// Builds a step line: when the state changes, two points share one X, the old value and
        /// then the new one, giving a vertical edge. For example, last Y 0 and a true cell at time
        /// t append (t,0) and (t,1). An unchanged state appends a single point.
        /// </summary>
        private void AddDigiAreaCell(SensorConfigDigital pDigi, TrackingDataCell pCell)
        {
            double eventTime = pCell.DEventTime.ToOADate();

            Series ser = pnlChart.Series["DIGI" + pDigi.Index];

            double tgtVal = pDigi.GetValue(pCell) ? 1 : 0;

            // A cell older than the last point is dropped here, unlike the ADC and halt series,
            // which insert it.
            if (ser.Points.Count > 0 && ser.Points[ser.Points.Count - 1].XValue > eventTime)
                return;

            double val = ser.Points.Count == 0 ? tgtVal : ser.Points[ser.Points.Count - 1].YValues[0];
            if (Formula.DoubleCompare(val, tgtVal) == 0)
            {
                ser.Points.AddXY(eventTime, tgtVal);
                return;
            }
            ser.Points.AddXY(eventTime, val);
            ser.Points.AddXY(eventTime, tgtVal);
        }
        private void AddDigiSensor(SensorConfigDigital pDigi)
        {
            string areaName = "DIGI" + pDigi.Index.ToString();

            // Height grows before CreateArea because CreateArea calls PositionAreas, which works
            // from the current Height.
            Height += ChartDigiHeight;
            ChartArea area = CreateArea(areaName, pDigi.Name);

            Series ser = CreateSeries(areaName, areaName);

            // Aligning with "__Halt" keeps every X axis on the same plot position.
            area.AlignWithChartArea = "__Halt";
            // A present custom label replaces the automatic ones, so this area shows no time
            // labels, leaving them to the halt strip.
            area.AxisX.CustomLabels.Add(new CustomLabel());
            area.AxisY.IntervalAutoMode = IntervalAutoMode.FixedCount;
            area.AxisY.Interval = 1;
            // Values are 0 or 1, and the maximum of 1.5 leaves headroom above the high state.
            area.AxisY.Maximum = 1.5;
            
            // Keeps the sensor's line color at alpha 192 so the filled area stays translucent.
            ser.Color = Color.FromArgb( 192, pDigi.Line.Color );

            ser.Tag = pDigi;     
            
            SetAxesRange();
        }
        /// <summary>
        /// Slides the window to end at the current time for every area; tmrAxis calls it every 10
        /// seconds, and the sensor add/remove paths call it too.
        /// </summary>
        private void SetAxesRange()
        {
            mTimeFrom = DateTime.Now.AddHours(-mHours).ToOADate();
            mTimeTo = DateTime.Now.ToOADate();

            foreach (ChartArea ca in pnlChart.ChartAreas)
            {
                ca.AxisX.Minimum = mTimeFrom;
                ca.AxisX.Maximum = mTimeTo;
            }
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Area positions are percentages of Width and Height, so they must be recomputed after
            // any size change.
            PositionAreas();
        }

        void mLoader_Completed(ReportDataLoader pLoader)
        {
            // With no data, the loader's own error is logged if it has one, otherwise a generic
            // exception, and nothing is drawn.
            if (mLoader.Data == null)
            {
                CLog.Instance.AppendError(pLoader.Error == null ? new Exception("WRuntimeReportTransport error and data is null") : pLoader.Error);
                return;
            }

            mData.AddRange(mLoader.Data);

            // Sorting comes before any series is filled, since the cell builders treat cells older
            // than the last point as late arrivals.
            mData.Sort(SortDataProc);
            mDataLoaded = true;
            LoadHaltData();
            if (mConf != null)
                foreach (Series ser in pnlChart.Series)
                {
                    SensorConfigAdc adc = ser.Tag as SensorConfigAdc;
                    if (adc != null )
                        LoadAdcSensor(adc);
                    SensorConfigDigital digi = ser.Tag as SensorConfigDigital;
                    if (digi != null)
                        LoadDigiSensor(digi);
                }
       }
        private void LoadHaltData()
        {
            ChartArea area = pnlChart.ChartAreas["__Halt"];
            Series ser = pnlChart.Series["__Halt"];

            // The halt strip shows only the step shape, without Y labels.
            area.AxisY.Enabled = AxisEnabled.False;

            for (int i = 1; i < mData.Count; i++)
                AddHaltAreaCell(mData[i]);
        }
        private void LoadAdcSensor(SensorConfigAdc pAdc)
        {
            ChartArea area = pnlChart.ChartAreas["ADC" + pAdc.Index];
            Series ser = pnlChart.Series["ADC" + pAdc.Index];

            for (int i = 0; i < mData.Count; i++)
            {
                AddAdcAreaCell(pAdc, mData[i]);
            }
        }
        /// <summary>
        /// Orders cells by ascending EventTime.
        /// </summary>
        private static int SortDataProc(TrackingDataCell pCell1, TrackingDataCell pCell2)
        {
            return pCell1.EventTime.CompareTo(pCell2.EventTime);
        }
        /// <summary>
        /// Defaults to a translucent red Area series; callers override the color and chart type
        /// after creation.
        /// </summary>
        private Series CreateSeries(string pName, string pAreaName)
        {
            Series ser = new Series(pName);
            ser.ChartArea = pAreaName;
            ser.ChartType = SeriesChartType.Area;
            ser.Color = Color.FromArgb(64, Color.Red);
            ser.XValueType = ChartValueType.DateTime;
            pnlChart.Series.Add(ser);
            return ser;
        }
        /// <summary>
        /// Area names double as title names, so the uncheck handlers can find a title by
        /// "ADC"+index or "DIGI"+index. An empty title, as used for "__Halt", adds none.
        /// </summary>
        private ChartArea CreateArea(string pName, string pTitle)
        {
            ChartArea area = new ChartArea(pName);
            area.BackColor = Color.White;
            area.BackGradientStyle = GradientStyle.DiagonalLeft;
            area.BackSecondaryColor = Color.FromArgb(230, 230, 230);

            #region X
            area.AxisX.LabelStyle.Font = new Font("Nina", 8.25f);
            area.AxisX.LabelStyle.Format = "HH:mm";
            area.AxisX.LabelAutoFitMaxFontSize = 6;
            area.AxisX.LabelAutoFitMinFontSize = 5;
            area.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.None;
            area.AxisX.ScaleView.Zoomable = false;
            area.AxisX.MajorGrid.LineColor = Color.DarkGray;
            area.AxisX.MajorTickMark.LineColor = Color.DimGray;
            area.AxisX.MinorGrid.LineColor = Color.DarkGray;
            area.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            area.AxisX.IsLabelAutoFit = false;
            area.AxisX.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Seconds;
            area.AxisX.ScaleView.SmallScrollSizeType = DateTimeIntervalType.Seconds;
            #endregion
            #region Y
            area.AxisY.LabelAutoFitMaxFontSize = 7;
            area.AxisY.LabelAutoFitMinFontSize = 6;
            area.AxisY.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont | LabelAutoFitStyles.DecreaseFont;
            area.AxisY.ScaleView.Zoomable = false;
            area.AxisY.MajorGrid.LineColor = Color.DarkGray;
            area.AxisY.MajorTickMark.LineColor = Color.DimGray;
            area.AxisY.MinorGrid.LineColor = Color.DarkGray;
            #endregion
            // The user can place the cursor and select a range, with millisecond resolution on the
            // time axis.
            area.CursorX.IsUserEnabled = true;
            area.CursorX.IsUserSelectionEnabled = true;
            area.CursorX.IntervalType = DateTimeIntervalType.Milliseconds;
            // Manual positioning, so PositionAreas alone decides the layout.
            area.Position.Auto = false;

            pnlChart.ChartAreas.Add(area);

            if (!string.IsNullOrEmpty(pTitle))
            {
                Title title = new Title();
                title.Text = pTitle;
                title.ForeColor = Color.Gray;

                title.TextStyle = System.Windows.Forms.DataVisualization.Charting.TextStyle.Shadow;
                title.DockedToChartArea = pName;
                title.Tag = pName;
                title.Name = pName;
                title.Alignment = System.Drawing.ContentAlignment.TopLeft;
                pnlChart.Titles.Add(title);
            }

            PositionAreas();

            return area;
        }
        /// <summary>
        /// Converts pixel sizes to chart percentages and stacks the areas upward from the halt
        /// strip at the bottom, in collection order. Example: Height 98 (halt + one ADC) gives
        /// 100/98 ≈ 1.02% per pixel, so the halt strip sits at Y 69.4 with height 30.6, and the ADC
        /// area gets height 61.2 at Y 8.2, the 8 padding pixels.
        /// </summary>
        private void PositionAreas()
        {
            float pctWidth = 100f / Width;
            float pctHeight = 100f / Height;

            float top = 100f - (ChartPadding.Bottom + ChartDigiHeight) * pctHeight;
            float width = 100f - pctWidth * (ChartPadding.Left + ChartPadding.Right);
            float left = pctWidth * ChartPadding.Left;

            if (pnlChart.ChartAreas.Count == 0)
                return;

            ChartArea area = pnlChart.ChartAreas.FindByName("__Halt");

            if (area == null) return;

            area.Position.X = left;
            area.Position.Y = top;
            area.Position.Height = ChartDigiHeight * pctHeight;
            area.Position.Width = width;

            for (int i = 0; i < pnlChart.ChartAreas.Count; i++)
            {
                ChartArea ca = pnlChart.ChartAreas[i];
                if (ca.Name == "__Halt")
                    continue;

                ca.Position.X = left;
                ca.Position.Width = width;
                if (ca.Name.StartsWith("DIGI"))
                    ca.Position.Height = ChartDigiHeight * pctHeight;
                else
                    ca.Position.Height = ChartHeight * pctHeight;
                top -= ca.Position.Height;
                // Areas that no longer fit are pinned to the top rather than given a negative Y.
                if (top < 0)
                    top = 0;
                ca.Position.Y = top;
            }
        }
        private void AddHaltArea()
        {
            ChartArea area = CreateArea("__Halt", "");
            Series ser = CreateSeries("__Halt", "__Halt");
        }
        /// <summary>
        /// Halt state is 1 for stopped and 0 for moving. Speed above SpeedIdleMax sets 0, and speed
        /// below SpeedDriveMin sets 1, which wins if both tests hold. Any other speed keeps the
        /// last value, or 0 for the first point.
        /// </summary>
        private void AddHaltAreaCell(TrackingDataCell pCell)
        {
            double eventTime = pCell.DEventTime.ToOADate();

            Series ser = pnlChart.Series["__Halt"];

            double tgtVal = ser.Points.Count == 0 ? 0 : ser.Points[ser.Points.Count - 1].YValues[0];
            if (pCell.Speed > mTr.Config.SpeedIdleMax)
                tgtVal = 0;
            if (pCell.Speed < mTr.Config.SpeedDriveMin)
                tgtVal = 1;
            
            // For a late cell, the nearest earlier point is found. Points are inserted only inside
            // a flat run where value equals nextValue; cells landing on an edge, or before every
            // point, are dropped.
            if (ser.Points.Count>0 && ser.Points[ser.Points.Count - 1].XValue > eventTime )
            {
                for( int i=ser.Points.Count-1; i>=0; i-- )
                {
                     if( ser.Points[i].XValue < eventTime )
                     {
                         double value = ser.Points[i].YValues[0];
                         double nextValue = ser.Points[i+1].YValues[0];

                         if( Formula.DoubleCompare( value, nextValue )==0 )
                         {
                             if( Formula.DoubleCompare( tgtVal, nextValue )==0 )
                                ser.Points.InsertXY( i+1, eventTime, tgtVal );
                             else
                             {
                                 // Each insert goes to i + 1, so the final order is nextValue,
                                 // tgtVal, value. Since value equals nextValue, this draws a
                                 // zero-width pulse at eventTime.
                                 ser.Points.InsertXY(i + 1, eventTime, value);
                                 ser.Points.InsertXY(i + 1, eventTime, tgtVal);
                                 ser.Points.InsertXY(i + 1, eventTime, nextValue);
                             }
                         }
                         break;
                     }
                }
                return;
            }

            // In-order cells follow the same two-point step rule as AddDigiAreaCell.
            double val = ser.Points.Count == 0 ? tgtVal : ser.Points[ser.Points.Count - 1].YValues[0];
            if (Formula.DoubleCompare(val, tgtVal) == 0)
            {
                ser.Points.AddXY(eventTime, tgtVal);
                return;
            }
            ser.Points.AddXY(eventTime, val);
            ser.Points.AddXY(eventTime, tgtVal);
        }
        private void AddAdcSensor(SensorConfigAdc pAdc)
        {
            // Checked again here because the saved config can list sensors whose access is no
            // longer granted; such sensors get no area.
            if (!mTr.HaveServiceAccessNow((EApplicationAction)pAdc.ActionCode))
                return;

            string areaName = "ADC" + pAdc.Index.ToString();

            Height += ChartHeight;
            ChartArea area = CreateArea(areaName, pAdc.Name);

            Series ser = CreateSeries(areaName, areaName);

            area.AlignWithChartArea = "__Halt";
            area.AxisX.CustomLabels.Add(new CustomLabel());

            ser.Color = pAdc.MainLine.Color;
            ser.ChartType = SeriesChartType.Line;
            ser.Tag = pAdc;

            SetAxesRange();
        }

        private void SaveConfig()
        {
                mParent.SaveConfig();
        }
        /// <summary>
        /// Skips cells whose filtered value is NaN. A late cell is inserted right after the last
        /// point earlier than it; a late cell older than every point is dropped.
        /// </summary>
        private void AddAdcAreaCell(SensorConfigAdc pAdc, TrackingDataCell pCell)
        {
            string name = "ADC" + pAdc.Index.ToString();

            double val = pAdc.GetValueFiltered(pCell, mTr.IgnintionSensor);
            if (double.IsNaN(val))
                return;
            double eventTime = pCell.DEventTime.ToOADate();

            Series ser = pnlChart.Series[name];
            if (ser.Points.Count > 0 && ser.Points[ser.Points.Count - 1].XValue > eventTime)
            {
                for (int i = ser.Points.Count - 1; i >= 0; i--)
                {
                    if (ser.Points[i].XValue < eventTime)
                    {
                        ser.Points.InsertXY(i + 1, eventTime, val);
                        return;
                    }
                }
                return;
            }
            ser.Points.AddXY(eventTime, val);
        }

        #region ICmdClient
        public void Command(Cmd pCmd)
        {
            // Only cells for this control's transport are taken. The new cell is added and mData
            // is resorted, then the cell is fed to each sensor series and finally to the halt
            // strip.
            if (pCmd.TrackingCell.Transport == mTr)
            {
                mData.Add(pCmd.TrackingCell);
                mData.Sort(SortDataProc);
                foreach (Series ser in pnlChart.Series)
                {
                    SensorConfigAdc adc = ser.Tag as SensorConfigAdc;
                    if (adc != null)
                    {
                        AddAdcAreaCell(adc, pCmd.TrackingCell);
                        continue;
                    }
                    SensorConfigDigital digi = ser.Tag as SensorConfigDigital;
                    if (digi != null)
                    {
                        AddDigiAreaCell(digi, pCmd.TrackingCell);
                        continue;
                    }
                }
                AddHaltAreaCell(pCmd.TrackingCell);
            }
        }

        public ECmd AcceptedCommands
        {
            get { return ECmd.None; }
        }
        #endregion

        private void lblMenu_Click(object sender, EventArgs e)
        {
            mnuChart.Show(Control.MousePosition);
        }

        private void tmrAxis_Tick(object sender, EventArgs e)
        {
            // Moves the window forward as time passes, on the 10-second timer.
            SetAxesRange();
        }

        private void pnlChart_CursorPositionChanged(object sender, CursorEventArgs e)
        {
            if (mPreventMapCursor)
                return;

            // The parent is updated before the empty-data check, so the cursor is shared even
            // before any cell is loaded.
            mParent.ChartCursor = e.NewPosition;

            if (mData == null || mData.Count == 0)
                return;

            int index = mData.Count;

            // The cursor's local OA date is turned into UTC Unix time to compare with EventTime.
            int time = CConvert.DateTimeToUnixTime(DateTime.FromOADate(e.NewPosition).ToUniversalTime());

            // Because mData is sorted, the first match is the earliest cell at or after the
            // cursor; a cursor past the last cell leaves the map unchanged.
            for (int i = 0; i < index; i++)
            {
                if (mData[i].EventTime >= time)
                {
                    FMain.Instance.MapCursor.Position = mData[i].Position;
                    FMain.Instance.CurrentMap.CenterMap(mData[i].Position);
                    break;
                }
            }
        }

        private void mnuRemoveMe_Click(object sender, EventArgs e)
        {
            mParent.RemoveReport(this);
        }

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
        /// The sample areas, series and titles built here are cleared in the constructor. What
        /// remains is the context menu with its sensor submenu and remove item, and the axis timer,
        /// enabled at 10000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ChartArea chartArea1 = new ChartArea();
            ChartArea chartArea2 = new ChartArea();
            ChartArea chartArea3 = new ChartArea();
            Series series1 = new Series();
            Series series2 = new Series();
            Series series3 = new Series();
            DataPoint dataPoint1 = new DataPoint(5D, 3D);
            DataPoint dataPoint2 = new DataPoint(6D, 2D);
            DataPoint dataPoint3 = new DataPoint(7D, 1D);
            DataPoint dataPoint4 = new DataPoint(8D, 1D);
            DataPoint dataPoint5 = new DataPoint(9D, 3D);
            Title title1 = new Title();
            Title title2 = new Title();
            pnlChart = new WChartPanel();
            mnuChart = new ContextMenuStrip(components);
            mnuSensors = new ToolStripMenuItem();
            mnuRemoveMe = new ToolStripMenuItem();
            tmrAxis = new System.Windows.Forms.Timer(components);
            ((ISupportInitialize)(pnlChart)).BeginInit();
            mnuChart.SuspendLayout();
            SuspendLayout();
            // 
            // pnlChart
            // 
            chartArea1.AlignmentStyle = AreaAlignmentStyles.PlotPosition;
            chartArea1.AxisX.Enabled = AxisEnabled.True;
            chartArea1.AxisY.LabelAutoFitMinFontSize = 5;
            chartArea1.AxisY.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont | LabelAutoFitStyles.DecreaseFont;
            chartArea1.Name = "ChartArea1";
            chartArea2.AlignWithChartArea = "ChartArea1";
            chartArea2.AxisX.Enabled = AxisEnabled.False;
            chartArea2.AxisY.LabelAutoFitMinFontSize = 5;
            chartArea2.AxisY.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont | LabelAutoFitStyles.DecreaseFont;
            chartArea2.Name = "ChartArea2";
            chartArea2.Visible = false;
            chartArea3.AxisX.IsReversed = true;
            chartArea3.AxisX.LabelAutoFitMaxFontSize = 6;
            chartArea3.AxisX.LineColor = Color.Silver;
            chartArea3.AxisX.MajorGrid.LineColor = Color.Gainsboro;
            chartArea3.AxisY.LabelAutoFitMinFontSize = 5;
            chartArea3.AxisY.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont | LabelAutoFitStyles.DecreaseFont;
            chartArea3.AxisY.LineColor = Color.Silver;
            chartArea3.AxisY.MajorGrid.LineColor = Color.Gainsboro;
            chartArea3.AxisY.MajorTickMark.LineColor = Color.Silver;
            chartArea3.Name = "ChartArea3";
            pnlChart.ChartAreas.Add(chartArea1);
            pnlChart.ChartAreas.Add(chartArea2);
            pnlChart.ChartAreas.Add(chartArea3);
            pnlChart.ContextMenuStrip = mnuChart;
            pnlChart.Dock = DockStyle.Fill;
            pnlChart.Location = new Point(0, 0);
            pnlChart.Name = "pnlChart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = SeriesChartType.Spline;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            series2.ChartArea = "ChartArea2";
            series2.ChartType = SeriesChartType.Area;
            series2.Legend = "Legend1";
            series2.Name = "Series2";
            series3.ChartArea = "ChartArea3";
            series3.ChartType = SeriesChartType.FastLine;
            series3.Legend = "Legend1";
            series3.Name = "Series3";
            series3.Points.Add(dataPoint1);
            series3.Points.Add(dataPoint2);
            series3.Points.Add(dataPoint3);
            series3.Points.Add(dataPoint4);
            series3.Points.Add(dataPoint5);
            pnlChart.Series.Add(series1);
            pnlChart.Series.Add(series2);
            pnlChart.Series.Add(series3);
            pnlChart.Size = new Size(618, 247);
            pnlChart.TabIndex = 0;
            pnlChart.Text = "chart1";
            title1.Alignment = System.Drawing.ContentAlignment.TopCenter;
            title1.DockedToChartArea = "ChartArea1";
            title1.Name = "Title1";
            title1.ShadowColor = Color.FromArgb(224, 224, 224);
            title1.Text = "Ttile 1";
            title1.TextStyle = System.Windows.Forms.DataVisualization.Charting.TextStyle.Shadow;
            title2.Alignment = System.Drawing.ContentAlignment.TopCenter;
            title2.DockedToChartArea = "ChartArea3";
            title2.Name = "Title2";
            title2.Text = "Title 2";
            pnlChart.Titles.Add(title1);
            pnlChart.Titles.Add(title2);
            pnlChart.CursorPositionChanged += new EventHandler<CursorEventArgs>(pnlChart_CursorPositionChanged);
            // 
            // mnuChart
            // 
            mnuChart.Items.AddRange(new ToolStripItem[] { mnuSensors, mnuRemoveMe });
            mnuChart.Name = "mnuChart";
            mnuChart.Size = new Size(176, 70);
            // 
            // mnuSensors
            // 
            mnuSensors.Name = "mnuSensors";
            mnuSensors.Size = new Size(175, 22);
            mnuSensors.Text = "Датчики:";
            // 
            // mnuRemoveMe
            // 
            mnuRemoveMe.Name = "mnuRemoveMe";
            mnuRemoveMe.Size = new Size(175, 22);
            mnuRemoveMe.Text = "Прибрати зі звіту";
            mnuRemoveMe.Click += new EventHandler(mnuRemoveMe_Click);
            // 
            // tmrAxis
            // 
            tmrAxis.Enabled = true;
            tmrAxis.Interval = 10000;
            tmrAxis.Tick += new EventHandler(tmrAxis_Tick);
            // 
            // WRuntimeReportTransport
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pnlChart);
            Name = "WRuntimeReportTransport";
            Size = new Size(618, 247);
            ((ISupportInitialize)(pnlChart)).EndInit();
            mnuChart.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
