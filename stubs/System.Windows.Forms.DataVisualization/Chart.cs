// Stand-in for System.Windows.Forms.DataVisualization (Mono's throws NotImplementedException from
// its chart areas and series): the chart members GGExplorer calls, drawn plainly with GDI+ - each
// chart area a plot of its series over its axes, the cursor, selection and strip lines.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public enum SeriesChartType { Point, FastPoint, Line, FastLine, Spline, StepLine, Area, SplineArea, StackedArea, Column, StackedColumn, Bar, RangeBar, Pie, Doughnut }
	public enum ChartValueType { Auto, Double, Single, Int32, Int64, UInt32, UInt64, String, DateTime, Date, Time, DateTimeOffset }
	public enum DateTimeIntervalType { Auto, Number, Years, Months, Weeks, Days, Hours, Minutes, Seconds, Milliseconds, NotSet }
	public enum IntervalAutoMode { FixedCount, VariableCount }
	[Flags] public enum LabelAutoFitStyles { None = 0, IncreaseFont = 1, DecreaseFont = 2, StaggeredLabels = 4, LabelsAngleStep30 = 8, LabelsAngleStep45 = 16, LabelsAngleStep90 = 32, WordWrap = 64 }
	public enum TextStyle { Default, Shadow, Emboss, Embed, Frame }
	[Flags] public enum AreaAlignmentStyles { None = 0, Position = 1, PlotPosition = 2, AxesView = 4, Cursor = 8, All = 15 }
	public enum ChartElementType { Nothing, Title, PlottingArea, Axis, TickMarks, Gridlines, StripLines, AxisLabelImage, AxisLabels, AxisTitle, ScrollBarThumbTracker, ScrollBarSmallDecrement, ScrollBarSmallIncrement, ScrollBarLargeDecrement, ScrollBarLargeIncrement, ScrollBarZoomReset, DataPoint, DataPointLabel, LegendArea, LegendTitle, LegendHeader, LegendItem, Annotation }
	public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
	public enum AxisEnabled { Auto, True, False }
	public enum GradientStyle { None, LeftRight, TopBottom, Center, DiagonalLeft, DiagonalRight, HorizontalCenter, VerticalCenter }
	public enum AxisType { Primary, Secondary }
	public enum CalloutStyle { SimpleLine, Borderline, Cloud, Rectangle, RoundedRectangle, Ellipse, Perspective }
	public enum Docking { Top, Right, Bottom, Left }
	public enum MarkerStyle { None, Square, Circle, Diamond, Triangle, Cross, Star4, Star5, Star6, Star10 }
}

namespace System.Windows.Forms.DataVisualization.Charting
{
	/// <summary>
	/// Prints the chart as it is drawn.
	/// </summary>
	public class PrintingManager
	{
		private readonly Chart mChart;

		public PrintingManager(Chart pChart)
		{
			mChart = pChart;
			PrintDocument = new PrintDocument();
			PrintDocument.PrintPage += delegate(object sender, PrintPageEventArgs e) { PrintPaint(e.Graphics, e.MarginBounds); };
		}

		public PrintDocument PrintDocument { get; set; }

		public void PrintPaint(Graphics pGraphics, Rectangle pPosition)
		{
			GraphicsState state = pGraphics.Save();
			pGraphics.TranslateTransform(pPosition.X, pPosition.Y);
			mChart.Paint(pGraphics, new Size(pPosition.Width, pPosition.Height));
			pGraphics.Restore(state);
		}

		public void Print(bool pShowPrintDialog)
		{
			// pShowPrintDialog is ignored and the page goes straight to the printer; the library
			// shows a print dialog first when it is true.
			PrintDocument.Print();
		}
	}

	/// <summary>
	/// The chart control: its areas stacked from the top (or where their Position puts them), each
	/// drawing the enabled series of that area over its axes.
	/// </summary>
	public class Chart : Control, ISupportInitialize
	{
		private static readonly Color[] mPalette = { Color.SteelBlue, Color.OrangeRed, Color.ForestGreen, Color.Goldenrod, Color.MediumPurple, Color.Teal, Color.Brown, Color.DeepPink };
		private ChartArea mDragArea;
		private double mDragStart;

		public Chart()
		{
			DoubleBuffered = true;
			BackColor = Color.White;
			ChartAreas = new ChartNamedCollection<ChartArea>();
			Series = new ChartNamedCollection<Series>();
			Titles = new ChartNamedCollection<Title>();
			Legends = new ChartNamedCollection<Legend>();
			Annotations = new ChartNamedCollection<Annotation>();
			ChartAreas.Chart = Series.Chart = Titles.Chart = Legends.Chart = Annotations.Chart = this;
			Printing = new PrintingManager(this);
		}

		public ChartNamedCollection<ChartArea> ChartAreas { get; private set; }
		public ChartNamedCollection<Series> Series { get; private set; }
		public ChartNamedCollection<Title> Titles { get; private set; }
		public ChartNamedCollection<Legend> Legends { get; private set; }
		public ChartNamedCollection<Annotation> Annotations { get; private set; }
		public PrintingManager Printing { get; private set; }
		public bool SuppressExceptions { get; set; }
		public Color BorderlineColor { get; set; }

		public event EventHandler<CursorEventArgs> CursorPositionChanging;
		public event EventHandler<CursorEventArgs> CursorPositionChanged;
		public event EventHandler<CursorEventArgs> SelectionRangeChanging;
		public event EventHandler<CursorEventArgs> SelectionRangeChanged;

		public void BeginInit() { }
		public void EndInit() { }

		private void Attach()
		{
			foreach (ChartArea area in ChartAreas) area.Chart = this;
			foreach (Series series in Series) series.Chart = this;
		}

		#region Layout and drawing

		/// <summary>
		/// Areas without a set Position share the height left under the titles equally.
		/// </summary>
		private void Layout(Size pSize)
		{
			Attach();
			List<ChartArea> visible = new List<ChartArea>();
			foreach (ChartArea area in ChartAreas)
				if (area.Visible) visible.Add(area);
			float top = 0;
			foreach (Title title in Titles)
				if (title.Visible && string.IsNullOrEmpty(title.DockedToChartArea) && !string.IsNullOrEmpty(title.Text))
					top += title.Font.Height + 2;
			float height = (pSize.Height - top) / Math.Max(1, visible.Count);
			for (int i = 0; i < visible.Count; i++)
			{
				ChartArea area = visible[i];
				area.Bounds = area.Position.Auto
					? new RectangleF(0, top + i * height, pSize.Width, height)
					: new RectangleF(area.Position.X * pSize.Width / 100, area.Position.Y * pSize.Height / 100, area.Position.Width * pSize.Width / 100, area.Position.Height * pSize.Height / 100);
				RectangleF b = area.Bounds;
				float left = area.AxisY.Enabled == AxisEnabled.False ? 4 : 48;
				float bottom = area.AxisX.Enabled == AxisEnabled.False ? 4 : 16;
				float titleTop = 2;
				foreach (Title title in Titles)
					if (title.Visible && title.DockedToChartArea == area.Name && !string.IsNullOrEmpty(title.Text))
						titleTop += title.Font.Height;
				area.PlotBounds = new RectangleF(b.X + left, b.Y + titleTop, Math.Max(1, b.Width - left - 8), Math.Max(1, b.Height - titleTop - bottom));
				Range(area, area.AxisX, true);
				Range(area, area.AxisY, false);
				area.AxisX.PixelFrom = area.PlotBounds.Left;
				area.AxisX.PixelTo = area.PlotBounds.Right;
				area.AxisY.PixelFrom = area.PlotBounds.Bottom;
				area.AxisY.PixelTo = area.PlotBounds.Top;
			}
		}

		private IEnumerable<Series> SeriesOf(ChartArea pArea)
		{
			foreach (Series series in Series)
				if (series.Enabled && (series.ChartArea == pArea.Name || (string.IsNullOrEmpty(series.ChartArea) && ChartAreas.IndexOf(pArea) == 0)))
					yield return series;
		}

		/// <summary>
		/// An axis without a set Minimum or Maximum spans the values of its area's series.
		/// </summary>
		private void Range(ChartArea pArea, Axis pAxis, bool pX)
		{
			double min = double.MaxValue, max = double.MinValue;
			foreach (Series series in SeriesOf(pArea))
				foreach (DataPoint point in series.Points)
				{
					if (pX)
					{
						min = Math.Min(min, point.XValue);
						max = Math.Max(max, point.XValue);
					}
					else
						foreach (double y in point.YValues)
							if (!double.IsNaN(y) && !double.IsInfinity(y))
							{
								min = Math.Min(min, y);
								max = Math.Max(max, y);
							}
				}
			if (min > max) { min = 0; max = 1; }
			if (!pX && pAxis.IsStartedFromZero && min > 0) min = 0;
			if (max <= min) max = min + 1;
			pAxis.DrawMin = pAxis.MinimumSet ? pAxis.Minimum : min;
			pAxis.DrawMax = pAxis.MaximumSet ? pAxis.Maximum : max;
		}

		/// <summary>
		/// Legends and axis titles are never drawn here, though the library draws both; the Legends
		/// collection and Axis.Title are only stored.
		/// </summary>
		internal void Paint(Graphics pGraphics, Size pSize)
		{
			Layout(pSize);
			pGraphics.SmoothingMode = SmoothingMode.AntiAlias;
			using (Brush back = new SolidBrush(BackColor))
				pGraphics.FillRectangle(back, 0, 0, pSize.Width, pSize.Height);
			float top = 0;
			foreach (Title title in Titles)
				if (title.Visible && string.IsNullOrEmpty(title.DockedToChartArea) && !string.IsNullOrEmpty(title.Text))
				{
					DrawText(pGraphics, title.Text, title.Font, title.ForeColor, new RectangleF(0, top, pSize.Width, title.Font.Height + 2), title.Alignment);
					top += title.Font.Height + 2;
				}
			foreach (ChartArea area in ChartAreas)
				if (area.Visible)
					PaintArea(pGraphics, area);
		}

		private static void DrawText(Graphics pGraphics, string pText, Font pFont, Color pColor, RectangleF pRect, ContentAlignment pAlignment)
		{
			using (StringFormat format = new StringFormat())
			using (Brush brush = new SolidBrush(pColor))
			{
				string a = pAlignment.ToString();
				format.Alignment = a.EndsWith("Left") ? StringAlignment.Near : a.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				pGraphics.DrawString(pText, pFont, brush, pRect, format);
			}
		}

		private static string Label(Axis pAxis, double pValue, bool pDates)
		{
			string format = pAxis.LabelStyle.Format;
			if (pDates)
			{
				DateTime date = DateTime.FromOADate(pValue);
				return string.IsNullOrEmpty(format) ? date.ToString("g") : string.Format(format.Contains("{") ? format : "{0:" + format + "}", date);
			}
			if (string.IsNullOrEmpty(format))
				return pValue.ToString("0.##");
			return format.Contains("{") ? string.Format(format, pValue) : pValue.ToString(format);
		}

		private void PaintArea(Graphics g, ChartArea pArea)
		{
			RectangleF plot = pArea.PlotBounds;
			using (Brush back = new SolidBrush(pArea.BackColor == Color.Transparent || pArea.BackColor.IsEmpty ? BackColor : pArea.BackColor))
				g.FillRectangle(back, plot);
			Axis x = pArea.AxisX, y = pArea.AxisY;
			bool dates = false;
			foreach (Series series in SeriesOf(pArea))
				dates |= series.XValueType == ChartValueType.DateTime || series.XValueType == ChartValueType.Date || series.XValueType == ChartValueType.Time;
			GraphicsState state = g.Save();
			g.SetClip(plot);
			// Strip lines lie under the grid and the data.
			foreach (StripLine strip in x.StripLines)
				using (Brush brush = new SolidBrush(strip.BackColor))
				{
					// Each strip is drawn once at IntervalOffset and Interval is ignored, whereas
					// the library repeats a strip every Interval when that is above zero.
					float a = (float)x.ValueToPixelPosition(strip.IntervalOffset), b = (float)x.ValueToPixelPosition(strip.IntervalOffset + strip.StripWidth);
					g.FillRectangle(brush, Math.Min(a, b), plot.Top, Math.Max(1, Math.Abs(b - a)), plot.Height);
				}
			foreach (StripLine strip in y.StripLines)
				using (Brush brush = new SolidBrush(strip.BackColor))
				{
					float a = (float)y.ValueToPixelPosition(strip.IntervalOffset), b = (float)y.ValueToPixelPosition(strip.IntervalOffset + strip.StripWidth);
					g.FillRectangle(brush, plot.Left, Math.Min(a, b), plot.Width, Math.Max(1, Math.Abs(b - a)));
				}
			// Selection under the data, cursor over it.
			Cursor cursor = pArea.CursorX;
			if (!double.IsNaN(cursor.SelectionStart) && !double.IsNaN(cursor.SelectionEnd) && cursor.SelectionStart != cursor.SelectionEnd)
				using (Brush brush = new SolidBrush(Color.FromArgb(120, cursor.SelectionColor)))
				{
					float a = (float)x.ValueToPixelPosition(cursor.SelectionStart), b = (float)x.ValueToPixelPosition(cursor.SelectionEnd);
					g.FillRectangle(brush, Math.Min(a, b), plot.Top, Math.Abs(b - a), plot.Height);
				}
			// Grid lines always cut the plot into five equal parts, and further down the x axis
			// always gets five labels and the y axis three; the library places them by the axis
			// and grid Interval instead.
			using (Pen grid = new Pen(x.MajorGrid.LineColor))
				for (int i = 1; i < 5; i++)
				{
					float px = plot.Left + plot.Width * i / 5, py = plot.Top + plot.Height * i / 5;
					if (x.MajorGrid.Enabled) g.DrawLine(grid, px, plot.Top, px, plot.Bottom);
					if (y.MajorGrid.Enabled) g.DrawLine(grid, plot.Left, py, plot.Right, py);
				}
			int index = 0;
			foreach (Series series in SeriesOf(pArea))
				PaintSeries(g, pArea, series, series.Color.IsEmpty ? mPalette[(index++) % mPalette.Length] : series.Color);
			if (!double.IsNaN(cursor.Position))
				using (Pen pen = new Pen(cursor.LineColor, cursor.LineWidth))
				{
					float px = (float)x.ValueToPixelPosition(cursor.Position);
					g.DrawLine(pen, px, plot.Top, px, plot.Bottom);
				}
			foreach (Annotation annotation in Annotations)
				if (annotation.Visible && annotation.AnchorDataPoint != null && !string.IsNullOrEmpty(annotation.Text))
				{
					Series owner = null;
					foreach (Series series in SeriesOf(pArea))
						if (series.Points.Contains(annotation.AnchorDataPoint)) owner = series;
					if (owner == null) continue;
					float px = (float)x.ValueToPixelPosition(annotation.AnchorDataPoint.XValue), py = (float)y.ValueToPixelPosition(annotation.AnchorDataPoint.YValues[0]);
					SizeF size = g.MeasureString(annotation.Text, Font);
					RectangleF box = new RectangleF(px + 4, py - size.Height - 8, size.Width + 4, size.Height + 2);
					using (Brush brush = new SolidBrush(annotation.BackColor))
					using (Pen pen = new Pen(annotation.LineColor))
					{
						g.FillRectangle(brush, box);
						g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
						g.DrawLine(pen, px, py, box.Left, box.Bottom);
					}
					DrawText(g, annotation.Text, Font, annotation.ForeColor, box, ContentAlignment.MiddleCenter);
				}
			g.Restore(state);
			using (Pen border = new Pen(pArea.BorderColor.IsEmpty ? Color.Silver : pArea.BorderColor))
				g.DrawRectangle(border, plot.X, plot.Y, plot.Width, plot.Height);
			// Titles docked to the area, then the axis labels.
			float titleTop = pArea.Bounds.Top + 2;
			foreach (Title title in Titles)
				if (title.Visible && title.DockedToChartArea == pArea.Name && !string.IsNullOrEmpty(title.Text))
				{
					DrawText(g, title.Text, title.Font, title.ForeColor, new RectangleF(pArea.Bounds.Left, titleTop, pArea.Bounds.Width, title.Font.Height), title.Alignment);
					titleTop += title.Font.Height;
				}
			Font font = x.LabelStyle.Font;
			if (x.Enabled != AxisEnabled.False && x.LabelStyle.Enabled)
				for (int i = 0; i <= 4; i++)
				{
					double v = x.ScaleView.ViewMinimum + (x.ScaleView.ViewMaximum - x.ScaleView.ViewMinimum) * i / 4;
					float px = (float)x.ValueToPixelPosition(v);
					DrawText(g, Label(x, v, dates), font, x.LabelStyle.ForeColor, new RectangleF(px - 60, plot.Bottom + 1, 120, 14), ContentAlignment.TopCenter);
				}
			if (y.Enabled != AxisEnabled.False && y.LabelStyle.Enabled)
			{
				if (y.CustomLabels.Count > 0)
					foreach (CustomLabel label in y.CustomLabels)
						DrawText(g, label.Text, y.LabelStyle.Font, label.ForeColor, new RectangleF(pArea.Bounds.Left, (float)y.ValueToPixelPosition((label.FromPosition + label.ToPosition) / 2) - 7, plot.Left - pArea.Bounds.Left - 2, 14), ContentAlignment.MiddleRight);
				else
					for (int i = 0; i <= 2; i++)
					{
						double v = y.ScaleView.ViewMinimum + (y.ScaleView.ViewMaximum - y.ScaleView.ViewMinimum) * i / 2;
						DrawText(g, Label(y, v, false), y.LabelStyle.Font, y.LabelStyle.ForeColor, new RectangleF(pArea.Bounds.Left, (float)y.ValueToPixelPosition(v) - 7, plot.Left - pArea.Bounds.Left - 2, 14), ContentAlignment.MiddleRight);
					}
			}
		}

		private void PaintSeries(Graphics g, ChartArea pArea, Series pSeries, Color pColor)
		{
			Axis x = pArea.AxisX, y = pArea.AxisY;
			RectangleF plot = pArea.PlotBounds;
			if (pSeries.ChartType == SeriesChartType.Pie || pSeries.ChartType == SeriesChartType.Doughnut)
			{
				double total = 0;
				foreach (DataPoint point in pSeries.Points) total += Math.Abs(point.YValues[0]);
				float angle = -90, d = Math.Min(plot.Width, plot.Height) - 8;
				RectangleF pie = new RectangleF(plot.Left + (plot.Width - d) / 2, plot.Top + (plot.Height - d) / 2, d, d);
				int n = 0;
				foreach (DataPoint point in pSeries.Points)
				{
					float sweep = total > 0 ? (float)(Math.Abs(point.YValues[0]) / total * 360) : 0;
					using (Brush brush = new SolidBrush(point.Color.IsEmpty ? mPalette[(n++) % mPalette.Length] : point.Color))
						g.FillPie(brush, pie.X, pie.Y, pie.Width, pie.Height, angle, sweep);
					angle += sweep;
				}
				return;
			}
			List<PointF> points = new List<PointF>();
			foreach (DataPoint point in pSeries.Points)
				if (!point.IsEmpty && !double.IsNaN(point.YValues[0]))
					points.Add(new PointF((float)x.ValueToPixelPosition(point.XValue), (float)y.ValueToPixelPosition(point.YValues[0])));
			using (Pen pen = new Pen(pColor, Math.Max(1, pSeries.BorderWidth)))
			using (Brush brush = new SolidBrush(pColor))
			{
				if (pSeries.BorderDashStyle == ChartDashStyle.Dash) pen.DashStyle = DashStyle.Dash;
				else if (pSeries.BorderDashStyle == ChartDashStyle.Dot) pen.DashStyle = DashStyle.Dot;
				switch (pSeries.ChartType)
				{
					// StackedArea is drawn like Area and, below, StackedColumn like Column, each
					// series from zero; the library stacks the series' values on one another.
					case SeriesChartType.Area:
					case SeriesChartType.SplineArea:
					case SeriesChartType.StackedArea:
						if (points.Count > 1)
						{
							float zero = (float)y.ValueToPixelPosition(Math.Max(y.ScaleView.ViewMinimum, Math.Min(0, y.ScaleView.ViewMaximum)));
							points.Insert(0, new PointF(points[0].X, zero));
							points.Add(new PointF(points[points.Count - 1].X, zero));
							using (Brush fill = new SolidBrush(Color.FromArgb(pColor.A == 255 ? 160 : pColor.A, pColor)))
								g.FillPolygon(fill, points.ToArray());
						}
						break;
					case SeriesChartType.Column:
					case SeriesChartType.StackedColumn:
					// Bar and RangeBar are drawn as upright columns from zero; in the library Bar
					// lies horizontally and RangeBar spans between two Y values.
					case SeriesChartType.Bar:
					case SeriesChartType.RangeBar:
						float zeroY = (float)y.ValueToPixelPosition(Math.Max(y.ScaleView.ViewMinimum, 0));
						float width = Math.Max(2, plot.Width / Math.Max(1, points.Count) * 0.6f);
						int n = 0;
						foreach (DataPoint point in pSeries.Points)
						{
							if (point.IsEmpty || double.IsNaN(point.YValues[0])) continue;
							PointF p = points[n++];
							using (Brush bar = new SolidBrush(point.Color.IsEmpty ? pColor : point.Color))
								g.FillRectangle(bar, p.X - width / 2, Math.Min(p.Y, zeroY), width, Math.Abs(zeroY - p.Y));
						}
						break;
					case SeriesChartType.Point:
					case SeriesChartType.FastPoint:
						foreach (PointF p in points)
							g.FillEllipse(brush, p.X - 2, p.Y - 2, 4, 4);
						break;
					// Line, Spline and StepLine all join the points with straight segments, unlike
					// the library, which curves Spline and steps StepLine; markers are drawn for
					// no chart type here.
					default:
						if (points.Count > 1)
							g.DrawLines(pen, points.ToArray());
						break;
				}
				// Labels of points that carry one.
				foreach (DataPoint point in pSeries.Points)
					if (!string.IsNullOrEmpty(point.Label) && !double.IsNaN(point.YValues[0]))
						using (Brush text = new SolidBrush(point.LabelForeColor))
							g.DrawString(point.Label, Font, text, (float)x.ValueToPixelPosition(point.XValue), (float)y.ValueToPixelPosition(point.YValues[0]) - Font.Height);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Paint(e.Graphics, ClientSize);
			base.OnPaint(e);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Invalidate();
		}

		#endregion

		#region Mouse: cursor and selection

		private ChartArea AreaAt(Point pPoint)
		{
			Layout(ClientSize);
			foreach (ChartArea area in ChartAreas)
				if (area.Visible && area.PlotBounds.Contains(pPoint))
					return area;
			return null;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			ChartArea area = AreaAt(e.Location);
			if (area == null || e.Button != MouseButtons.Left || !area.CursorX.IsUserEnabled)
				return;
			mDragArea = area;
			mDragStart = area.AxisX.PixelPositionToValue(e.X);
			CursorEventArgs args = new CursorEventArgs(area, area.AxisX, mDragStart, double.NaN, double.NaN);
			if (CursorPositionChanging != null) CursorPositionChanging(this, args);
			area.CursorX.SetCursorPosition(args.NewPosition);
			if (CursorPositionChanged != null) CursorPositionChanged(this, args);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (mDragArea == null || !mDragArea.CursorX.IsUserSelectionEnabled)
				return;
			double value = mDragArea.AxisX.PixelPositionToValue(e.X);
			CursorEventArgs args = new CursorEventArgs(mDragArea, mDragArea.AxisX, value, mDragStart, value);
			if (SelectionRangeChanging != null) SelectionRangeChanging(this, args);
			mDragArea.CursorX.SetSelectionPosition(args.NewSelectionStart, args.NewSelectionEnd);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			ChartArea area = mDragArea;
			mDragArea = null;
			if (area == null || !area.CursorX.IsUserSelectionEnabled || double.IsNaN(area.CursorX.SelectionEnd))
				return;
			CursorEventArgs args = new CursorEventArgs(area, area.AxisX, area.CursorX.Position, area.CursorX.SelectionStart, area.CursorX.SelectionEnd);
			// Only the event is raised and the axis is not zoomed, whereas the library zooms to
			// the selection when the axis view is zoomable.
			if (SelectionRangeChanged != null) SelectionRangeChanged(this, args);
		}

		/// <summary>
		/// The data point, area or nothing under a pixel of the last drawing.
		/// </summary>
		public HitTestResult HitTest(int pX, int pY)
		{
			HitTestResult result = new HitTestResult();
			ChartArea area = AreaAt(new Point(pX, pY));
			if (area == null)
				return result;
			result.ChartArea = area;
			result.ChartElementType = ChartElementType.PlottingArea;
			foreach (Series series in SeriesOf(area))
				for (int i = 0; i < series.Points.Count; i++)
				{
					DataPoint point = series.Points[i];
					double px = area.AxisX.ValueToPixelPosition(point.XValue), py = area.AxisY.ValueToPixelPosition(point.YValues[0]);
					if (Math.Abs(px - pX) <= 4 && Math.Abs(py - pY) <= 4)
					{
						result.ChartElementType = ChartElementType.DataPoint;
						result.Series = series;
						result.PointIndex = i;
						result.Object = point;
						return result;
					}
				}
			return result;
		}

		public void SaveImage(string pFileName, ChartImageFormat pFormat)
		{
			using (Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
					Paint(g, bitmap.Size);
				// pFormat is ignored here; the library writes the file in the format asked for.
				bitmap.Save(pFileName);
			}
		}

		#endregion
	}

	public enum ChartImageFormat { Png, Jpeg, Bmp, Gif, Tiff }
}
