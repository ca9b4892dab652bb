using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Report;
using GGExplorer.Common;
namespace GGExplorer.Client.Controls.ReportPanel
{
	internal partial class WReportSensorUnion
	{
		#region Fields and tyes 

		Color[] mColors = { Color.Navy, Color.Lime, Color.ForestGreen, Color.MediumVioletRed, 
							Color.IndianRed, Color.Firebrick, Color.Yellow, Color.DeepSkyBlue, Color.OliveDrab, 
							Color.Olive, Color.Purple, Color.Peru, Color.Indigo, Color.Fuchsia, Color.Teal, 
							Color.PaleVioletRed, Color.Aqua, Color.DarkSlateGray, Color.RoyalBlue, Color.SlateBlue, 
							Color.MediumSeaGreen, Color.MediumSlateBlue, Color.Maroon, Color.LightSeaGreen, 
							Color.DarkSlateBlue, Color.Crimson, Color.IndianRed, Color.HotPink, Color.Gold, 
							Color.Gainsboro, Color.Blue, Color.DarkSalmon
						  };


		ChartArea mArea;

		class Unit
		{
			public List<SensorConfigAdc> Sensors;
			public List<Series> DateSeries;
			public List<Series> DistSeries;
		}

		Unit mLeftUnit, mRightUnit;

		#endregion

		#region Initialization 
		public WReportSensorUnion(ReportResult pReport)
			: base(pReport)
		{
			InitializeComponent();
		}

		public override void DataBind()
		{
			base.DataBind();

			mArea = CreateArea("area", "", "", "");
			mArea.CursorX = new System.Windows.Forms.DataVisualization.Charting.Cursor();
			mArea.CursorX.IsUserEnabled = true;
			mArea.CursorX.IsUserSelectionEnabled = true;
			mArea.CursorX.IntervalType = DateTimeIntervalType.Milliseconds;
			mArea.CursorX.SelectionColor = (Color)GGUser.Current.GuiSettings.ReportSelectionColor;

			TransportConfig config = mReport.Request.TransportSingle.Config;
			Dictionary<string, Unit> units = new Dictionary<string, Unit>();
			foreach (SensorConfigAdc adc in config.SensorAdc)
			{
				if (adc.Enabled && mReport.Request.TransportSingle.HaveServiceAccess(adc.ActionCode, mReport.Request.DateFrom, mReport.Request.DateTo))
				{
					string lwrUn = adc.UnitName.ToLower();
					if (lwrUn == "секунди" || lwrUn == "герци")
						continue;

					if (units.ContainsKey(lwrUn))
						units[lwrUn].Sensors.Add(adc);
					else
					{
						units[lwrUn] = new Unit() { Sensors = new List<SensorConfigAdc>() { adc } };
						AddSensorMenuItem(adc.UnitName, units[lwrUn]);
					}
				}
			}

			Legend legend = new Legend("leftLegend");
			legend.Title = "";
			legend.DockedToChartArea = mArea.Name;
			legend.Docking = Docking.Left;
			chtSensor.Legends.Add(legend);

			legend = new Legend("rightLegend");
			legend.Title = "";
			legend.DockedToChartArea = mArea.Name;
			legend.Docking = Docking.Right;
			chtSensor.Legends.Add(legend);

			btnSensorsLeft.DropDownItems[0].PerformClick();
			btnSensorsRight.DropDownItems[Math.Min(1, btnSensorsRight.DropDownItems.Count - 1)].PerformClick();
			mnuByDate.PerformClick();
		}

		void AddSensorMenuItem(string pText, Unit unit)
		{
			ToolStripMenuItem mnuLeft = new ToolStripMenuItem(pText);
			mnuLeft.Click += mnuSensor_Click;
			btnSensorsLeft.DropDownItems.Add(mnuLeft);
			mnuLeft.Tag = unit;

			ToolStripMenuItem mnuRight = new ToolStripMenuItem(pText);
			mnuRight.Click += mnuSensor_Click;
			btnSensorsRight.DropDownItems.Add(mnuRight);
			mnuRight.Tag = unit;
		}

		void mnuSensor_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem mnuItem = (ToolStripMenuItem)sender;
			ToolStripDropDownButton mnuBtn = mnuItem.OwnerItem as ToolStripDropDownButton;
			Unit unit = mnuItem.Tag as Unit;

			foreach (ToolStripMenuItem mnu in mnuBtn.DropDownItems)
				mnu.Checked = false;
			mnuItem.Checked = true;
			mnuBtn.Text = mnuItem.Text;

			ClearUnit(mLeftUnit);
			ClearUnit(mRightUnit);

			if (mnuBtn == btnSensorsLeft)
				mLeftUnit = unit;
			else mRightUnit = unit;

			SetView();
		}

		void ClearUnit(Unit unit)
		{
			if (unit != null && unit.DateSeries != null)
				foreach (Series s in unit.DateSeries)
					s.Enabled = false;
			if (unit != null && unit.DistSeries != null)
				foreach (Series s in unit.DistSeries)
					s.Enabled = false;
		}


		#endregion

		#region Events 

		private void pnlChart_Resize(object sender, EventArgs e)
		{

		}

		private void mnuByDistance_Click(object sender, EventArgs e)
		{
			mnuByDate.Checked = false;
			mnuByDistance.Checked = true;
			mViewMode = EViewMode.ByDist;
			btnView.Text = mnuByDistance.Text;
			SetView();
		}

		void SetView()
		{
			if (mLeftUnit == null || mRightUnit == null)
				return;
			//First, loading units' series if not done so far
			if (mLeftUnit.DateSeries == null)
				CreateSensorSeries(mLeftUnit, true);
			if (mRightUnit.DateSeries == null)
				CreateSensorSeries(mRightUnit, false);
			//Clearing earlier selected units
			ClearUnit(mLeftUnit);
			ClearUnit(mRightUnit);
			//Enabling selected units
			if (mViewMode == EViewMode.ByDate)
			{
				foreach (Series s in mLeftUnit.DateSeries)
				{
					s.Enabled = true;
					s.Legend = "leftLegend";
					s.YAxisType = AxisType.Primary;
				}
				foreach (Series s in mRightUnit.DateSeries)
				{
					s.Enabled = true;
					s.Legend = "rightLegend";
					s.YAxisType = AxisType.Secondary;
				}
			}
			else
			{
				foreach (Series s in mLeftUnit.DistSeries)
				{
					s.Enabled = true;
					s.Legend = "leftLegend";
					s.YAxisType = AxisType.Primary;
				}
				foreach (Series s in mRightUnit.DistSeries)
				{
					s.Enabled = true;
					s.Legend = "rightLegend";
					s.YAxisType = AxisType.Secondary;
				}
			}

			//Setting axis labels
			string valFormatX = ViewByDate ? "{0:g}" : "{0:f2}км";
			if (mArea.AxisX.LabelStyle.Format != valFormatX)
				mArea.AxisX = CreateAxis(valFormatX);

			mArea.AxisY = CreateAxis(mLeftUnit.Sensors[0].FormatString);
			mArea.AxisY2 = CreateAxis(mRightUnit.Sensors[0].FormatString);

			//Creating day/night strips
			if (btnShowDayNight.Checked)
				CreateDayNightStrip(mArea);

			//Setting scroll bar and cursor
			mMinTime = mReport.DataRaw[0].DEventTime.ToOADate();
			mMaxTime = mReport.DataRaw[mReport.DataRaw.Count - 1].DEventTime.ToOADate();

			mMinDist = mReport.DataRaw[0].Distance / 1000f;
			mMaxDist = mReport.DataRaw[mReport.DataRaw.Count - 1].Distance / 1000f;

			mDateZoomWidth = mMaxTime - mMinTime;
			mDistZoomWidth = mMaxDist - mMinDist;

			mArea.CursorX = new System.Windows.Forms.DataVisualization.Charting.Cursor();
			mArea.CursorX.IsUserEnabled = true;
			mArea.CursorX.IsUserSelectionEnabled = true;
			mArea.CursorX.IntervalType = DateTimeIntervalType.Milliseconds;
			mArea.CursorX.SetCursorPosition(mReport.Selection.Cursor.DEventTime.AddSeconds(1).ToOADate());
			mArea.CursorX.SelectionColor = (Color)GGUser.Current.GuiSettings.ReportSelectionColor;


			SetSelection(mArea);
			Zoom(0);
			chtSensor.HitTest(0, 0);
		}

		void CreateSensorSeries(Unit unit, bool left)
		{
			unit.DateSeries = new List<Series>();
			unit.DistSeries = new List<Series>();
			foreach (SensorConfigAdc adc in unit.Sensors)
			{

				Series two = CreateSeries("dist_" + adc.Index, mArea, SeriesChartType.FastLine, ChartValueType.Double, GetADCColor(adc));
				two.IsVisibleInLegend = true;
				two.LegendText = adc.Name;
				two.Legend = left ? "leftLegend" : "rightLegend";

				Series one = CreateSeries("date_" + adc.Index, mArea, SeriesChartType.FastLine, ChartValueType.DateTime, GetADCColor(adc));
				one.IsVisibleInLegend = true;
				one.LegendText = adc.Name;
				one.Legend = left ? "leftLegend" : "rightLegend";

				unit.DateSeries.Add(one);
				unit.DistSeries.Add(two);

				int lim = mReport.DataRaw.Count;
				double last = double.NaN;
				for (int i = 0; i < lim; i++)
				{
					TrackingDataCell cur = mReport.DataRaw[i];
					if (cur.HasFlag(ETrackingDataFlags.Operate))
					{
						double curVal = adc.GetValueFiltered(cur, mReport.Request.TransportSingle.IgnintionSensor);
						if (double.IsNaN(last) || Math.Abs(curVal - last) > 0.000001)
						{
							one.Points.AddXY(cur.DEventTime.ToOADate(), adc.GetValueFiltered(cur, mReport.Request.TransportSingle.IgnintionSensor));
							two.Points.AddXY((((double)cur.Distance) / 1000), adc.GetValueFiltered(cur, mReport.Request.TransportSingle.IgnintionSensor));
						}
						last = curVal;
					}
				}
			}
		}

		Color GetADCColor(SensorConfigAdc adc)
		{
			Color clr = adc.MainLine.Color;
			foreach (Series s in chtSensor.Series)
				if (s.Name != "date_" + adc.Index && s.Name != "dist_" + adc.Index && s.Color == clr)
					return mColors[adc.Index];
			return clr;
		}

		private void mnuByDate_Click(object sender, EventArgs e)
		{
			mnuByDate.Checked = true;
			mnuByDistance.Checked = false;
			mViewMode = EViewMode.ByDate;
			btnView.Text = mnuByDate.Text;

			SetView();
		}

		private void btnShowDayNight_CheckedChanged(object sender, EventArgs e)
		{
			GGUser.Current.GuiSettings.ShowNightInReports = btnShowDayNight.Checked;
			GGUser.Current.ScheduleUpdate();
			SetView();
		}

		private void btnReportBySelection_Click(object sender, EventArgs e)
		{
			MakeReportBySelection();
		}

		private void btnZoomSelection_Click(object sender, EventArgs e)
		{
			ZoomSelection();
		}

		#endregion

		public override void Activate()
		{
			base.Activate();
			txtScroll.Focus();

			if (GGUser.Current.GuiSettings.ShowNightInReports && !btnShowDayNight.Checked)
				btnShowDayNight.PerformClick();
			if (!GGUser.Current.GuiSettings.ShowNightInReports && btnShowDayNight.Checked)
				btnShowDayNight.PerformClick();
		}

		public override PrintDocument[] Print()
		{
			docPrint.DocumentName = string.Format("Графіки датчиків з авто {0} з {1} по {2}", mReport.Request.TransportSingle.DisplayName, mReport.Request.DateFrom, mReport.Request.DateTo);
			return base.Print();
		}
	}
}
