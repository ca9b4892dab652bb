/*
 * A base WinForms panel for the report charts: it hosts a single chart, maps chart cursor and
 * selection events onto the report's selection cells, and handles zooming, printing and delayed
 * data binding. Every conversion depends on mViewMode: date views use OLE Automation dates on the
 * X axis, distance views use Distance divided by 1000, and motohour views use the Motohour value
 * at mMotohourAdcIndex. Derived panels build their areas and series through CreateArea,
 * CreateSeries, the halt-series builders and CreateDayNightStrip, and they do this inside an
 * override of DataBind, which first clears the chart. Activate calls DataBind only once, then
 * shows the chart panel. A hidden text box holds focus so that wheel and arrow-key events reach
 * Zoom and the cursor-moving code.
 */
using System.Drawing;

namespace GGExplorer.Client.Controls.ReportPanel
{
	using System;
	using System.Windows.Forms;
	using System.Windows.Forms.DataVisualization.Charting;
	using GGExplorer.Client.Report;
	using GGExplorer.Client.BusinessLogic;
	using GGExplorer.Common;
	using GGExplorer.Client.Tools;
	
	
	
	/// <summary>
	/// Shared chart behaviour for report panels, with all X-axis values expressed in the unit of
	/// the current view mode.
	/// </summary>
	internal class WReportChartBase : WReportPanelBase
	{
		/// <summary>
		/// The report whose Selection is read and written by the chart handlers; it is set to null
		/// when the handle is destroyed.
		/// </summary>
		protected ReportResult mReport;
		/// <summary>
		/// Chooses the X-axis unit and the branch in every switch; the Filter variants take the
		/// same branch as their plain mode.
		/// </summary>
		protected EViewMode mViewMode;
		// Мінімальна доступна довжина по всьому виду 
		protected double mMinDist;
		// Мінімальне напрацювання по всьому виду
		protected double mMinMotohour;
		// Мінімальний час доступний
		protected double mMinTime = double.MaxValue;
		// Максимальний час доступний
		protected double mMaxTime = double.MinValue;
		// Максимальна довжина
		protected double mMaxDist = double.MinValue;
		// Максимальна УЗВП
		protected double mMaxMotohour = double.MinValue;
	
		// Ширина, рівна видимій ділянці оси Х в днях
		protected double mDateZoomWidth;
		// Ширина, рівна видимій ділянці оси Х в кілометрах
		protected double mDistZoomWidth;
		// Ширина, рівна видимій ділянці оси Х в напрацюваннях
		protected double mMotohourZoomWidth;
		
		// Панель ддя графіка
		protected Panel pnlChart = new Panel();
		/// <summary>
		/// The single chart; Zoom and ZoomSelection act on its last chart area, while the key
		/// handler moves the cursor of its first area.
		/// </summary>
		protected Chart chtSensor = new Chart();
		// Текстбокс, що ловить события мишки
		protected TextBox txtScroll = new TextBox();
		// Документ для друку
		protected System.Drawing.Printing.PrintDocument docPrint = new System.Drawing.Printing.PrintDocument();
		/// <summary>
		/// A full-size message shown only while Activate runs DataBind.
		/// </summary>
		protected Label lblLoading = new Label();

		/// <summary>
		/// Kept as a string so it can be assigned to a series' custom width property.
		/// </summary>
		protected const string FuelingColumnWidth = "2";
		// Индекс АЦП типа Sensor
		protected int mMotohourAdcIndex;
		/// <summary>
		/// Alpha value for the day/night strips, so night shading stays faint behind the series.
		/// </summary>
		protected const int NightAlpha = 10;
		/// <summary>
		/// Alpha value shared with derived panels for faded fuelling marks.
		/// </summary>
		protected const int DisabledFuelingAlpha = 32;
		
		// Если true - графики уже связаны с данными и нужно только включить их, иначе -  связать с данными 
		protected bool mDataBound = false;
		
		// Отчет в режиме "График по дате" или "График по дате фильтровано"
		protected bool ViewByDate
		{
			// True for both date modes; this is the same test Zoom repeats inline.
			get
			{
                return this.mViewMode == EViewMode.ByDate
                       || this.mViewMode == EViewMode.ByDateFilter;
			}
		}
		
		/// <summary>
		/// Builds no controls; only the report constructor sets up the chart, panel and label.
		/// </summary>
		public WReportChartBase()
		{
		}
		
		
		/// <summary>
		/// Lays out the controls and wires the events; the chart stays empty until DataBind runs.
		/// </summary>
		public WReportChartBase(ReportResult pReport)
		{
			this.mReport = pReport;

            pnlChart.Dock = DockStyle.Fill;
			pnlChart.AutoScroll = true;
			this.Controls.Add(pnlChart);
			// txtScroll sits in the panel behind the chart, where it stays out of sight but can
			// still hold keyboard focus.
			pnlChart.Controls.Add(this.txtScroll);
			pnlChart.Controls.Add(this.chtSensor);
			chtSensor.Dock = DockStyle.Fill;
			chtSensor.Name = "chtSensor";
			chtSensor.BringToFront();
			chtSensor.TabIndex = 0;
			// Clicking the chart gives focus back to txtScroll, so the wheel and arrow keys keep
			// working after the user interacts with the chart.
			this.chtSensor.Click += this.chtSensor_Click;
			this.chtSensor.CursorPositionChanging += this.chtSensors_CursorPositionChanged;
			this.chtSensor.SelectionRangeChanging += this.chtSensors_SelectionRangeChanged;
			// Chart rendering errors are suppressed rather than thrown to the form.
			this.chtSensor.SuppressExceptions = true;
			
			this.txtScroll.Location = new System.Drawing.Point(100, 100);
			this.txtScroll.MouseWheel += this.txtScroll_MouseWheel;
			this.txtScroll.KeyDown += this.txtScroll_KeyDown;
			this.txtScroll.SendToBack();
			
			// 
			// docPrint
			// 
			this.docPrint.PrintPage += this.docPrint_PrintPage;
			
			// The panel also sends wheel events to Zoom, so zooming works whether the panel or the
			// text box gets the wheel event.
			this.pnlChart.MouseWheel += this.txtScroll_MouseWheel;
			this.pnlChart.BringToFront();

			// 
			// lblLoading
			// 
			this.Controls.Add(lblLoading);
			// Fills the panel and stays hidden until Activate shows it during the first bind.
			lblLoading.Text = "Завантаження даних. Зачекайте, будь ласка, це займе кілька секунд...";
			lblLoading.AutoSize = false;
			lblLoading.Name = "lblLoading";
			lblLoading.Dock = DockStyle.Fill;
			lblLoading.Visible = false;
			lblLoading.Font = new System.Drawing.Font("Arial", 14f, System.Drawing.FontStyle.Bold);
			lblLoading.ForeColor = System.Drawing.Color.Teal;
			lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lblLoading.BringToFront();
		
			// Initial focus goes to the hidden text box so that keys reach txtScroll_KeyDown.
			this.txtScroll.Focus();
		}
		
		
		#region Overridden base class methods
		/// <summary>
		/// Drops the report reference when the control's window is destroyed.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			this.mReport = null;
			base.OnHandleDestroyed(e);
		}
		#endregion
		

		#region События
		/// <summary>
		/// The arrow keys step the report cursor one cell back or forward, and the chart cursor
		/// then follows it.
		/// </summary>
		private void txtScroll_KeyDown(object sender, KeyEventArgs e)
		{
			// Without a current cursor cell there is nothing to step from.
			if (this.mReport.Selection.Cursor == null)
			{
				return ;
			}
			
			// Any key other than Left or Right leaves both the cursor and the chart unchanged.
			switch (e.KeyCode)
			{
				case  Keys.Left:
					this.mReport.Selection.Cursor = this.mReport.Selection.Cursor.Prev;
					break;
					
				case  Keys.Right:
					this.mReport.Selection.Cursor = this.mReport.Selection.Cursor.Next;
					break;

				default:
					return ;
			}
			
			
			// Stepping past the first or last cell leaves Cursor null, and the chart cursor is
			// then not moved.
			if (this.mReport.Selection.Cursor == null)
			{
				return ;
			}
			
			switch (this.mViewMode)
			{
				case  EViewMode.ByDate:
				case  EViewMode.ByDateFilter:
					// The X value is converted to the axis unit of the mode: an OLE date,
					// kilometres, or the selected motohour channel.
					this.chtSensor.ChartAreas[0].CursorX.SetCursorPosition(this.mReport.Selection.Cursor.DEventTime.ToOADate());
					break;
					
				case  EViewMode.ByDist:
				case  EViewMode.ByDistFilter:
					this.chtSensor.ChartAreas[0].CursorX.SetCursorPosition(this.mReport.Selection.Cursor.Distance / 1000f);
					break;
					
				case  EViewMode.ByMotohour:
				case  EViewMode.ByMotohourFilter:
					this.chtSensor.ChartAreas[0].CursorX.SetCursorPosition(this.mReport.Selection.Cursor.Motohour[mMotohourAdcIndex]);
					break;
			}
		}
		
		
		// Событие разного выделения графиков в разных видах
		protected virtual void chtSensors_SelectionRangeChanged(object sender, CursorEventArgs e)
		{
			// Ensures start is not greater than end, because the user can drag a selection from
			// right to left; for example, a drag from 12 to 5 becomes 5..12.
			double start = e.NewSelectionEnd > e.NewSelectionStart?e.NewSelectionStart:e.NewSelectionEnd;
			double end = e.NewSelectionEnd < e.NewSelectionStart?e.NewSelectionStart:e.NewSelectionEnd;
			switch (this.mViewMode)
			{
				case  EViewMode.ByDate:
				case  EViewMode.ByDateFilter:
					// Each end of the selection is mapped back to the nearest report cell through
					// the lookup method that matches the axis unit.
					this.mReport.Selection.From = this.mReport.GetCellByDateTime(System.DateTime.FromOADate(start));
					this.mReport.Selection.To = this.mReport.GetCellByDateTime(System.DateTime.FromOADate(end));
					break;
					
				case  EViewMode.ByDist:
				case  EViewMode.ByDistFilter:
					// The axis shows kilometres, so multiplying by 1000 restores the unit used by
					// GetCellByDistance.
					this.mReport.Selection.From = this.mReport.GetCellByDistance((float) (start * 1000));
					this.mReport.Selection.To = this.mReport.GetCellByDistance((float) (end * 1000));
					break;
					
				case  EViewMode.ByMotohour:
				case  EViewMode.ByMotohourFilter:
					this.mReport.Selection.From = this.mReport.GetCellByMotohour((float) start, this.mMotohourAdcIndex);
					this.mReport.Selection.To = this.mReport.GetCellByMotohour((float) end, this.mMotohourAdcIndex);
					break;
			}
		}

		// Событие разного курсора в разных видах
		protected virtual void chtSensors_CursorPositionChanged(object sender, CursorEventArgs e)
		{
			switch (this.mViewMode)
			{
				case  EViewMode.ByDate:
				case  EViewMode.ByDateFilter:
					// The moved chart cursor becomes the report's cursor cell, found by time,
					// distance or motohour according to the mode.
					this.mReport.Selection.Cursor = this.mReport.GetCellByDateTime(System.DateTime.FromOADate(e.NewPosition));
					break;
					
				case  EViewMode.ByDist:
				case  EViewMode.ByDistFilter:
					this.mReport.Selection.Cursor = this.mReport.GetCellByDistance((float) (e.NewPosition * 1000));
					break;
					
				case  EViewMode.ByMotohour:
				case  EViewMode.ByMotohourFilter:
					this.mReport.Selection.Cursor = this.mReport.GetCellByMotohour((float) e.NewPosition, this.mMotohourAdcIndex);
					break;
			}
		}
		
		private void chtSensor_Click(object sender, EventArgs e)
		{
			this.txtScroll.Focus();
		}
		
		
		/// <summary>
		/// The wheel delta goes straight into Zoom, and its sign picks zoom in or out.
		/// </summary>
		private void txtScroll_MouseWheel(object sender, MouseEventArgs e)
		{
			Zoom(e.Delta);
		}
		#endregion
		
		
		/// <summary>
		/// Changes the visible X width by pZoom/1200 of the current width around the cursor, then
		/// clamps it to the data range. For example, a delta of 120 gives 0.9 of the width and -120
		/// gives 1.1.
		/// </summary>
		protected void Zoom(int pZoom)
		{
			// A chart with no areas, for example before DataBind, cannot be zoomed.
			if (this.chtSensor.ChartAreas.Count == 0)
			{
				return ;
			}
			double width, minimum = 0 ,  maximum = 0;
			// Uses the last area; derived panels with several areas get zoom only on that one.
			var area = this.chtSensor.ChartAreas[this.chtSensor.ChartAreas.Count - 1];
			
			switch (this.mViewMode)
			{
				case  EViewMode.ByDate:
				case  EViewMode.ByDateFilter:
					
					// Date widths are in days because the axis uses OLE dates.
					width = this.mDateZoomWidth - (double) pZoom * this.mDateZoomWidth / 1200;
					minimum = this.mMinTime;
					maximum = this.mMaxTime;
					break;
					
				case  EViewMode.ByMotohour:
				case  EViewMode.ByMotohourFilter:
					
					width = this.mMotohourZoomWidth - (double) pZoom * this.mMotohourZoomWidth / 1200;
					minimum = this.mMinMotohour;
					maximum = this.mMaxMotohour;
					break;
					
				// Distance modes and any other mode, such as Pie, take this branch.
				default:
					
					width = this.mDistZoomWidth - (double) pZoom * this.mDistZoomWidth / 1200;
					minimum = this.mMinDist;
					maximum = this.mMaxDist;
					break;
			}
			
			// A delta of 1200 or more would make the width zero or negative, so such a step is
			// ignored.
			if (width <= 0)
			{
				return ;
			}
			
			// If the width covers the whole range, the zoom is reset. While the bounds are still
			// at their initial MaxValue and MinValue, maximum minus minimum is negative, so this
			// reset always runs.
			if (width >= maximum - minimum)
			{
				area.AxisX.ScaleView.ZoomReset();
				return ;
			}


            // The window is centred on the cursor and shifted right if it would begin before the
            // minimum.
            double start = (double)area.CursorX.Position - (width / (double)2);
			if (start < minimum)
			{
				start = minimum;
			}
			
			// End is clamped to the maximum, which can make the visible window narrower than
			// width.
			double end = start + width;
			if (end > maximum)
			{
				end = maximum;
			}
			
			
			// Zoom-in stops at 4 minutes for dates and at half an axis unit for the other modes.
			if ((this.mViewMode == EViewMode.ByDate) || (this.mViewMode == EViewMode.ByDateFilter))
			{
				try
				{
					// FromOADate throws on values outside its range, and any such exception
					// cancels the zoom.
					if ((System.DateTime.FromOADate(end) - System.DateTime.FromOADate(start)).TotalMinutes < 4)
					{
						return ;
					}
				}
				catch
				{
					return ;
				}
			}
			else
			{
				if ((end - start) < 0.5)
				{
					return ;
				}
			}
			
			// The width is saved only after a successful zoom, so rejected steps leave the next
			// wheel step starting from the last applied width. The saved value is the computed
			// width, not the clamped span.
			area.AxisX.ScaleView.Zoom(start, end);
			
			switch (this.mViewMode)
			{
				case  EViewMode.ByDate:
				case  EViewMode.ByDateFilter:
					this.mDateZoomWidth = width;
					break;
					
				case  EViewMode.ByDist:
				case  EViewMode.ByDistFilter:
					this.mDistZoomWidth = width;
					break;
					
				case  EViewMode.ByMotohour:
				case  EViewMode.ByMotohourFilter:
					this.mMotohourZoomWidth = width;
					break;
			}
		}

		// Создание строки с отчета дистанционного графика НСА
		protected Series CreateDistHaltSeries(ChartArea pArea, string pName, float pBase, float pHeight)
		{
			// Each halt becomes a rectangle of four points from pBase to pHeight, running from its
			// start cell to its end cell in kilometres, drawn as translucent red. The series
			// starts disabled.
			Series series = this.CreateSeries(pName, pArea, SeriesChartType.Area, ChartValueType.Double, Color.FromArgb(64, Color.Red));
			foreach (Halt halt in this.mReport.Halts)
			{
				series.Points.AddXY(halt.StartCell.Distance / 1000f, pBase);
				series.Points.AddXY(halt.StartCell.Distance / 1000f, pHeight);
				series.Points.AddXY(halt.EndCell.Distance / 1000f, pHeight);
				series.Points.AddXY(halt.EndCell.Distance / 1000f, pBase);
			}
			return series;
		}
		
		
		// Создание строки с отчета по напрацюваннями графика НСА
		protected Series CreateMotohourHaltSeries(ChartArea pArea, string pName, float pBase, float pHeight)
		{
			Series series = this.CreateSeries(pName, pArea, SeriesChartType.Area, ChartValueType.Double, Color.FromArgb(64, Color.Red));
			// With a negative channel index no points are added, and the empty series is still
			// returned.
			if (this.mMotohourAdcIndex >= 0)
			{
				foreach (Halt halt in this.mReport.Halts)
				{
					series.Points.AddXY(halt.StartCell.Motohour[this.mMotohourAdcIndex], pBase);
					series.Points.AddXY(halt.StartCell.Motohour[this.mMotohourAdcIndex], pHeight);
					series.Points.AddXY(halt.EndCell.Motohour[this.mMotohourAdcIndex], pHeight);
					series.Points.AddXY(halt.EndCell.Motohour[this.mMotohourAdcIndex], pBase);
				}
			}
			
			
			return series;
		}
		
		// Создание строки НСА с времиного отчета НСА
		protected Series CreateDateHaltSeries(ChartArea pArea, string pName, float pBase, float pHeight)
		{
			// The same rectangles as the distance version, placed by the OLE dates of the halts'
			// start and end cells.
			Series series = this.CreateSeries(pName, pArea, SeriesChartType.Area, ChartValueType.Double, Color.FromArgb(64, Color.Red));
			foreach (Halt halt in this.mReport.Halts)
			{
				series.Points.AddXY(halt.StartCell.DEventTime.ToOADate(), pBase);
				series.Points.AddXY(halt.StartCell.DEventTime.ToOADate(), pHeight);
				series.Points.AddXY(halt.EndCell.DEventTime.ToOADate(), pHeight);
				series.Points.AddXY(halt.EndCell.DEventTime.ToOADate(), pBase);
			}
			return series;
		}

        
		// Создание подложки с отчетов смен дня/ночи графика
		protected void CreateDayNightStrip(ChartArea pArea)
		{
			// For each day from DateFrom to DateTo inclusive, two shaded strips are added:
			// midnight to the end of night, and the start of night to the next midnight.
			for (System.DateTime date = this.mReport.Request.DateFrom; date <= this.mReport.Request.DateTo; date = date.AddDays(1))
			{
				// The strip is added to the axis first and its offset and width are filled in
				// afterwards; the switch below sets them on this same object.
				StripLine line = new StripLine();
				line.BackColor = Color.FromArgb(NightAlpha, Color.Black);
				pArea.AxisX.StripLines.Add(line);
                switch (this.mViewMode)
				{
				    case EViewMode.ByDate:
				    case EViewMode.ByDateFilter:
				    {
				        line.IntervalOffset = date.Date.ToOADate();
				        line.StripWidth = this.GetLowNightEndDate(date).ToOADate() - line.IntervalOffset;
				        break;
				    }
				    case EViewMode.ByDist:
				    case EViewMode.ByDistFilter:
				        // Distance and motohour modes have no clock on the axis, so each boundary
				        // time is mapped to a report cell and that cell's distance or motohour is
				        // used.
				        line.IntervalOffset = this.mReport.GetCellByDateTime(date.Date).Distance / 1000f;
				        line.StripWidth = (this.mReport.GetCellByDateTime(this.GetLowNightEndDate(date)).Distance / 1000f) - line.IntervalOffset;
				        break;

				    case EViewMode.ByMotohour:
				    case EViewMode.ByMotohourFilter:
				        line.IntervalOffset = this.mReport.GetCellByDateTime(date.Date).Motohour[this.mMotohourAdcIndex];
				        line.StripWidth = this.mReport.GetCellByDateTime(this.GetLowNightEndDate(date)).Motohour[this.mMotohourAdcIndex] - line.IntervalOffset;
				        break;
				}
				// The second strip is the evening one, from the night start until the next day's
				// midnight.
				line = new StripLine();
				line.BackColor = Color.FromArgb(NightAlpha, Color.Black);
				pArea.AxisX.StripLines.Add(line);
				// Starts at -1, so any mode not handled in the switch leaves the evening strip
				// without a width.
				double width = -1;
                switch (this.mViewMode)
				{
				    case EViewMode.ByDate:
				    case EViewMode.ByDateFilter:
				        line.IntervalOffset = this.GetHighNightStartDate(date).ToOADate();
				        width = date.Date.AddDays(1).ToOADate() - line.IntervalOffset;
				        break;

				    case EViewMode.ByDist:
				    case EViewMode.ByDistFilter:
				        line.IntervalOffset = this.mReport.GetCellByDateTime(this.GetHighNightStartDate(date)).Distance / 1000f;
				        width = (this.mReport.GetCellByDateTime(date.Date.AddDays(1)).Distance / 1000f) - line.IntervalOffset;
				        break;

				    case EViewMode.ByMotohour:
				    case EViewMode.ByMotohourFilter:
				        line.IntervalOffset = this.mReport.GetCellByDateTime(this.GetHighNightStartDate(date)).Motohour[this.mMotohourAdcIndex];
				        width = this.mReport.GetCellByDateTime(date.Date.AddDays(1)).Motohour[this.mMotohourAdcIndex] - line.IntervalOffset;
				        break;
				}

			    // A negative width, which can happen when cell lookups return values out of order,
			    // is not applied to the strip.
			    if (width >= 0)
                {
                    line.StripWidth = width;
                }
			}
		}
		
		// Поиск начала ночи в нужной дате
		protected System.DateTime GetHighNightStartDate(System.DateTime pDate)
		{
			// Night starts at 18:00 by default, at 19:00 in March to May and at 20:00 in June to
			// August. For example, a date in July returns that day at 20:00.
			int startHour = 18;
			switch (pDate.Month)
			{
				case 3:
				case 4:
				case 5:
					
					startHour = 19;
					break;
				
				case 6:
				case 7:
				case 8:
					
					startHour = 20;
					break;
			}
			
			return pDate.Date.AddHours(startHour);
		}
		
		// Поиск конца ночи в нужной дате
		protected System.DateTime GetLowNightEndDate(System.DateTime pDate)
		{
			// Night ends at 08:00 by default, at 06:00 in March to May and at 05:00 in June to
			// August. For example, a January date returns that day at 08:00.
			int end = 8;
			switch (pDate.Month)
			{
				case 3:
				case 4:
				case 5:
					
					end = 6;
					break;
				
				case 6:
				case 7:
				case 8:
					
					end = 5;
					break;
			}
			
			return pDate.Date.AddHours(end);
		}
		
		// настройка положения выделения
		protected void SetSelection(ChartArea pArea)
		{
			// Copies the report cursor, and the selection if there is one, onto the area's X
			// cursor in the axis unit of the mode.
			double cursorPos = 0;
			switch (this.mViewMode)
			{
				case  EViewMode.ByDate:
				case  EViewMode.ByDateFilter:
					
					cursorPos = this.mReport.Selection.OADate;
					break;
				
				case  EViewMode.ByDist:
				case  EViewMode.ByDistFilter:
					
					cursorPos = this.mReport.Selection.Distance / 1000;
					break;
				
				case  EViewMode.ByMotohour:
				case  EViewMode.ByMotohourFilter:
					
					// Unlike the other modes, this branch reads the Cursor cell directly.
					cursorPos = this.mReport.Selection.Cursor.Motohour[mMotohourAdcIndex];
					break;
			}
			
			pArea.CursorX.SetCursorPosition(cursorPos);
			
			// With no selection, the selection is collapsed onto the cursor position so that no
			// old range stays drawn.
			if (this.mReport.Selection.HasSelection)
			{
				switch (this.mViewMode)
				{
					case  EViewMode.ByDate:
					case  EViewMode.ByDateFilter:
						
						pArea.CursorX.SetSelectionPosition(this.mReport.Selection.OADateFrom, this.mReport.Selection.OADateTo);
						break;
					
					case  EViewMode.ByDist:
					case  EViewMode.ByDistFilter:
						
						pArea.CursorX.SetSelectionPosition(this.mReport.Selection.DistanceFrom / 1000, this.mReport.Selection.DistanceTo / 1000);
						break;
					
					case  EViewMode.ByMotohour:
					case  EViewMode.ByMotohourFilter:
						
						pArea.CursorX.SetSelectionPosition(this.mReport.Selection.From.Motohour[mMotohourAdcIndex], this.mReport.Selection.To.Motohour[mMotohourAdcIndex]);
						break;
				}
			}
			else
			{
				pArea.CursorX.SelectionEnd = pArea.CursorX.Position;
				pArea.CursorX.SelectionStart = pArea.CursorX.Position;
			}
		}
		
		// Создание участка графика
		protected ChartArea CreateArea(string pName, string pXFormat, string pYFormat, string pTitle)
		{
			// Creates an area with an optional title, a gradient background, axes built from the
			// given label formats, and a user-driven X cursor with selection.
			ChartArea area = new ChartArea(pName);
			if (!string.IsNullOrEmpty(pTitle))
			{
				Title title = new Title();
				title.Text = pTitle;
				title.IsDockedInsideChartArea = true;
				title.TextStyle = TextStyle.Shadow;
				title.Docking = Docking.Top;
				// The title is docked inside this area by name, so each area of a multi-area chart
				// carries its own caption.
				title.DockedToChartArea = area.Name;
				this.chtSensor.Titles.Add(title);
			}
			
			area.BackColor = Color.White;
			area.BackGradientStyle = GradientStyle.DiagonalLeft;
			area.BackSecondaryColor = Color.FromArgb(230, 230, 230);
			
			// The area is added to the chart before its axes are replaced.
			this.chtSensor.ChartAreas.Add(area);
			
			area.AxisX = this.CreateAxis(pXFormat);
			area.AxisY = this.CreateAxis(pYFormat);
			
			area.CursorX.IsUserEnabled = true;
			area.CursorX.IsUserSelectionEnabled = true;
			// The cursor's interval type is set to milliseconds.
			area.CursorX.IntervalType = DateTimeIntervalType.Milliseconds;
			
			area.ShadowColor = Color.Silver;
			area.ShadowOffset = 5;
			
			return area;
		}
		
		
		// Создание оси графика
		protected Axis CreateAxis(string pFormat)
		{
			// Builds an axis with fixed 8-point labels in the given format and grey grid lines.
			Axis axis = new Axis();
			axis.LabelStyle.Format = pFormat;
			axis.LabelStyle.Font = new System.Drawing.Font("Nina", 8.25F);
			
			axis.LabelAutoFitMaxFontSize = 8;
			axis.LabelAutoFitMinFontSize = 8;
			
			axis.LabelAutoFitStyle = LabelAutoFitStyles.None;
			// Built-in user zoom is switched off; this class sets the view itself through
			// ScaleView.Zoom and ZoomReset.
			axis.ScaleView.Zoomable = false;
			
			axis.MajorGrid.LineColor = Color.DarkGray;
			axis.MajorTickMark.LineColor = Color.DimGray;
			axis.MinorGrid.LineColor = Color.DarkGray;
			
			axis.IntervalAutoMode = IntervalAutoMode.VariableCount;
			axis.IsLabelAutoFit = false;
			
			axis.ScaleView.SmallScrollMinSizeType = DateTimeIntervalType.Seconds;
			axis.ScaleView.SmallScrollSizeType = DateTimeIntervalType.Seconds;
			
			return axis;
		}
		
		/// <summary>
		/// Clears every chart collection and marks the panel as bound. Overrides call this first
		/// and then rebuild their areas and series.
		/// </summary>
		public virtual void DataBind()
		{
			this.chtSensor.ChartAreas.Clear();
			this.chtSensor.Legends.Clear();
			this.chtSensor.Series.Clear();
			this.chtSensor.Titles.Clear();
			this.chtSensor.Annotations.Clear();
			this.mDataBound = true;
		}
		
		
		// Создание с заданными свойствами секции на графике
		protected Series CreateSeries(string pName, ChartArea pArea, SeriesChartType pChartType, ChartValueType pValueType, Color pColor)
		{
			// A shortcut that wraps a plain color in a solid line descriptor of width 1.
			LineDescriptor desc = new LineDescriptor();
			desc.Color = pColor;
			desc.Type = ELineType.Solid;
			desc.Width = 1;
			return this.CreateSeries(pName, pArea, pChartType, pValueType, desc);
		}
		
		// Создание с заданными свойствами секции на графике
		protected Series CreateSeries(string pName, ChartArea pArea, SeriesChartType pChartType, ChartValueType pValueType, LineDescriptor pLineDesc)
		{
			// Creates a series bound to the area by name, styled from the descriptor, and adds it
			// to the chart. Dotted and Dashed map to matching dash styles, and any other type
			// draws solid.
			Series series = new Series();
			series.ChartArea = pArea.Name;
			series.ChartType = pChartType;
			series.XValueType = pValueType;
			// New series start disabled; the caller has to enable them once their points are
			// filled.
			series.Enabled = false;
			series.Color = pLineDesc.Color;
			series.BorderWidth = (int) pLineDesc.Width;
			switch (pLineDesc.Type)
			{
				case  ELineType.Dotted:
					series.BorderDashStyle = ChartDashStyle.Dot;
					break;
					
				case  ELineType.Dashed:
					series.BorderDashStyle = ChartDashStyle.Dash;
					break;
					
				default:
					series.BorderDashStyle = ChartDashStyle.Solid;
					break;
			}
			
			series.Name = pName;
			this.chtSensor.Series.Add(series);
			return series;
		}

	    /// <summary>
	    /// Zooms the last area to the report's current selection and stores its span as the zoom
	    /// width, so later wheel steps continue from it.
	    /// </summary>
	    protected void ZoomSelection()
		{
			if (!this.mReport.Selection.HasSelection)
			{
				return ;
			}
			
			ChartArea area = this.chtSensor.ChartAreas[this.chtSensor.ChartAreas.Count - 1];
			
			switch (mViewMode)
			{
				case  EViewMode.ByDate:
				case  EViewMode.ByDateFilter:
					
					// Very small selections are skipped to avoid a near-zero zoom window; the
					// distance branch tests Selection.Distance against the same threshold.
					if ((this.mReport.Selection.OADateTo - this.mReport.Selection.OADateFrom) > (double) 0.000009999999747378752f)
					{
						area.AxisX.ScaleView.Zoom(this.mReport.Selection.OADateFrom, this.mReport.Selection.OADateTo);
						this.mDateZoomWidth = this.mReport.Selection.OADateTo - this.mReport.Selection.OADateFrom;
					}
					break;
					
				case  EViewMode.ByDist:
				case  EViewMode.ByDistFilter:
					
					if (this.mReport.Selection.Distance > (double) 0.000009999999747378752f)
					{
						area.AxisX.ScaleView.Zoom(this.mReport.Selection.DistanceFrom / 1000, this.mReport.Selection.DistanceTo / 1000);
						this.mDistZoomWidth = (this.mReport.Selection.DistanceTo - this.mReport.Selection.DistanceFrom) / 1000;
					}
					break;
					
				case  EViewMode.ByMotohour:
				case  EViewMode.ByMotohourFilter:
					
					if ((this.mReport.Selection.To.Motohour[this.mMotohourAdcIndex] - this.mReport.Selection.From.Motohour[this.mMotohourAdcIndex]) > (double) 0.00001F)
					{
						area.AxisX.ScaleView.Zoom(this.mReport.Selection.From.Motohour[this.mMotohourAdcIndex], this.mReport.Selection.To.Motohour[this.mMotohourAdcIndex]);
						this.mMotohourZoomWidth = this.mReport.Selection.To.Motohour[this.mMotohourAdcIndex] - this.mReport.Selection.From.Motohour[this.mMotohourAdcIndex];
					}
					break;
			}
		}
		
		
		// Создание отчета по выделению
		protected void MakeReportBySelection()
		{
			if (!this.mReport.Selection.HasSelection)
			{
				return ;
			}
			// Starts a new report over the selection's event-time range for the same single
			// transport, and shows its progress form without blocking.
			ReportResult report = new ReportResult(new GGReport(this.mReport.Selection.From.DEventTime, this.mReport.Selection.To.DEventTime, this.mReport.Request.TransportSingle));
			report.Start();
            var progressForm = new GGExplorer.Client.Forms.Report.FReportProgress(report);
			progressForm.Show();
		}		
		
		
		// Снимет все отметки с кнопок данного меню
		protected void UncheckAll(ToolStripDropDownButton pBtn)
		{
			// Clears the check mark on each menu item in the drop-down; entries that are not menu
			// items, such as separators, are skipped.
			foreach (var obj in pBtn.DropDownItems)
			{
				var item = obj as ToolStripMenuItem;
				if (item != null)
				{
					item.Checked = false;
				}
			}
		}

        #region Print
        /// <summary>
        /// Returns a single landscape document that uses the margins from the global settings; its
        /// PrintPage handler draws the chart.
        /// </summary>
        public override System.Drawing.Printing.PrintDocument[] Print()
        {
            this.docPrint.DefaultPageSettings.Landscape = true;
            this.docPrint.DefaultPageSettings.Margins = GGSettings.Instance.DefaultPrinterMargins;;
            System.Drawing.Printing.PrintDocument[] printDocs = { this.docPrint };
            return printDocs;
        }

        private void docPrint_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // PrinterTool draws the page frame and returns the rectangle the chart is painted
            // into.
            var borders = Tools.PrinterTool.PrintBorders(docPrint.DocumentName, this.Font, e);
            this.chtSensor.Printing.PrintPaint(e.Graphics, borders);
        }

        #endregion

        #region Activating
        public override void Activate()
        {
            // Binding happens only on the first activation. Later calls just bring the chart panel
            // to the front.
            if (!this.mDataBound)
            {
                this.lblLoading.Visible = true;
                this.lblLoading.BringToFront();
                this.Refresh();
                // Refresh and DoEvents paint the loading label before DataBind keeps the UI thread
                // busy.
                Application.DoEvents();


                this.DataBind();
                this.lblLoading.Visible = false;
            }

            this.pnlChart.BringToFront();

            base.Activate();

        }

        #endregion



        #region Features
        /// <summary>
        /// This panel reports no feature as supported, whatever the name.
        /// </summary>
        public override bool SupportFeature(string pFeature)
        {
            return false;
        }

        #endregion



    
		// Виды графика
		protected enum EViewMode : int
		{
			/// <summary>
			/// Pie has no case in this class's switches: Zoom treats it as distance, and the other
			/// methods do nothing for it.
			/// </summary>
			ByDate = 0,
			ByDist = 1,
			ByMotohour = 2,
			ByDateFilter = 3,
			ByDistFilter = 4,
			ByMotohourFilter = 5,
			Pie = 6
		}
	}
}
