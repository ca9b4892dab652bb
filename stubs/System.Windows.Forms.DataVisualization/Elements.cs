// Stand-in for System.Windows.Forms.DataVisualization: the chart's parts (areas, axes, series,
// points, titles, legends, annotations) as GGExplorer sets them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
	/// <summary>
	/// A list of named chart parts, looked up by name as by index.
	/// </summary>
	public class ChartNamedCollection<T> : Collection<T> where T : ChartNamedElement
	{
		internal Chart Chart;

		/// <summary>
		/// A name not in the collection gives null here, as from FindByName; the library's indexer
		/// throws for it.
		/// </summary>
		public T this[string pName]
		{
			get { return FindByName(pName); }
		}

		public T FindByName(string pName)
		{
			foreach (T item in this)
				if (item.Name == pName)
					return item;
			return null;
		}

		public T Add(string pName)
		{
			T item = (T)Activator.CreateInstance(typeof(T), pName);
			Add(item);
			return item;
		}

		protected override void InsertItem(int pIndex, T pItem)
		{
			// Duplicate names are accepted and lookups then find the first, while the library
			// throws when a name is already used; an empty name becomes the type name plus the new
			// count, e.g. an unnamed Series added after two others gets Series3.
			if (string.IsNullOrEmpty(pItem.Name))
				pItem.Name = typeof(T).Name + (Count + 1);
			base.InsertItem(pIndex, pItem);
			if (Chart != null) Chart.Invalidate();
		}

		protected override void RemoveItem(int pIndex)
		{
			base.RemoveItem(pIndex);
			if (Chart != null) Chart.Invalidate();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			if (Chart != null) Chart.Invalidate();
		}
	}

	public class ChartNamedElement
	{
		public ChartNamedElement() { }
		public ChartNamedElement(string pName) { Name = pName; }
		public string Name { get; set; }
		public object Tag { get; set; }
	}

	/// <summary>
	/// Position in percent of the chart; Auto leaves the layout to the chart.
	/// </summary>
	public class ElementPosition
	{
		private float mX, mY, mWidth, mHeight;
		public bool Auto { get; set; } = true;
		public float X { get { return mX; } set { mX = value; Auto = false; } }
		public float Y { get { return mY; } set { mY = value; Auto = false; } }
		public float Width { get { return mWidth; } set { mWidth = value; Auto = false; } }
		public float Height { get { return mHeight; } set { mHeight = value; Auto = false; } }
	}

	public class Grid
	{
		public bool Enabled { get; set; } = true;
		public Color LineColor { get; set; } = Color.Gainsboro;
		public ChartDashStyle LineDashStyle { get; set; }
		public double Interval { get; set; }
	}

	public class TickMark : Grid { }

	public class LabelStyle
	{
		public bool Enabled { get; set; } = true;
		public string Format { get; set; } = "";
		public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 7f);
		public Color ForeColor { get; set; } = Color.Black;
		public int Angle { get; set; }
		public double Interval { get; set; }
		public DateTimeIntervalType IntervalType { get; set; }
	}

	public class CustomLabel
	{
		public CustomLabel() { }
		/// <summary>
		/// pRow and pMark are dropped here; the library keeps them as the label's row and mark
		/// style.
		/// </summary>
		public CustomLabel(double pFrom, double pTo, string pText, int pRow, LabelMarkStyle pMark) { FromPosition = pFrom; ToPosition = pTo; Text = pText; }
		public double FromPosition { get; set; }
		public double ToPosition { get; set; }
		public string Text { get; set; }
		public Color ForeColor { get; set; } = Color.Black;
	}

	public enum LabelMarkStyle { None, SideMark, LineSideMark, Box }

	public class CustomLabelsCollection : Collection<CustomLabel>
	{
		public CustomLabel Add(double pFrom, double pTo, string pText)
		{
			CustomLabel label = new CustomLabel(pFrom, pTo, pText, 0, LabelMarkStyle.None);
			Add(label);
			return label;
		}
	}

	public class StripLine
	{
		public double IntervalOffset { get; set; }
		public double StripWidth { get; set; }
		public double Interval { get; set; }
		public Color BackColor { get; set; } = Color.Gainsboro;
		public Color BorderColor { get; set; }
		public string Text { get; set; }
		public object Tag { get; set; }
	}

	/// <summary>
	/// The part of an axis shown; Zoom narrows it, ZoomReset shows the whole axis again.
	/// </summary>
	public class AxisScaleView
	{
		internal Axis Axis;
		public bool Zoomable { get; set; } = true;
		public DateTimeIntervalType SmallScrollSizeType { get; set; }
		public DateTimeIntervalType SmallScrollMinSizeType { get; set; }
		public double SmallScrollSize { get; set; }
		public double SmallScrollMinSize { get; set; }
		public double Position { get; set; } = double.NaN;
		public double Size { get; set; } = double.NaN;
		public bool IsZoomed { get { return !double.IsNaN(Size); } }
		public double ViewMinimum { get { return IsZoomed ? Position : Axis.Minimum; } }
		public double ViewMaximum { get { return IsZoomed ? Position + Size : Axis.Maximum; } }

		public void Zoom(double pStart, double pEnd)
		{
			Position = Math.Min(pStart, pEnd);
			Size = Math.Abs(pEnd - pStart);
			Axis.Invalidate();
		}

		public void ZoomReset()
		{
			ZoomReset(1);
		}

		/// <summary>
		/// pSteps is ignored and the whole zoom is undone at once; the library undoes that many
		/// zoom steps.
		/// </summary>
		public void ZoomReset(int pSteps)
		{
			Position = Size = double.NaN;
			Axis.Invalidate();
		}

		public void Scroll(double pPosition)
		{
			Position = pPosition;
			Axis.Invalidate();
		}
	}

	/// <summary>
	/// An axis: its range (NaN for one taken from the data), labels, grid and strip lines, and the
	/// mapping between values and pixels of the last drawing.
	/// </summary>
	public class Axis
	{
		internal ChartArea Area;
		internal bool Vertical;
		internal float PixelFrom, PixelTo;
		internal double DrawMin = 0, DrawMax = 1;
		private double mMinimum = double.NaN, mMaximum = double.NaN;

		public Axis()
		{
			ScaleView = new AxisScaleView { Axis = this };
		}

		public AxisEnabled Enabled { get; set; }
		public double Minimum { get { return double.IsNaN(mMinimum) ? DrawMin : mMinimum; } set { mMinimum = value; Invalidate(); } }
		public double Maximum { get { return double.IsNaN(mMaximum) ? DrawMax : mMaximum; } set { mMaximum = value; Invalidate(); } }
		internal bool MinimumSet { get { return !double.IsNaN(mMinimum); } }
		internal bool MaximumSet { get { return !double.IsNaN(mMaximum); } }
		public double Interval { get; set; }
		public DateTimeIntervalType IntervalType { get; set; }
		public IntervalAutoMode IntervalAutoMode { get; set; }
		public bool IsReversed { get; set; }
		public bool IsStartedFromZero { get; set; } = true;
		public bool IsMarginVisible { get; set; } = true;
		public bool IsLabelAutoFit { get; set; } = true;
		public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
		public int LabelAutoFitMinFontSize { get; set; } = 6;
		public int LabelAutoFitMaxFontSize { get; set; } = 10;
		public string Title { get; set; }
		public Color LineColor { get; set; } = Color.Black;
		public int LineWidth { get; set; } = 1;
		public LabelStyle LabelStyle { get; set; } = new LabelStyle();
		public Grid MajorGrid { get; set; } = new Grid();
		public Grid MinorGrid { get; set; } = new Grid { Enabled = false };
		public TickMark MajorTickMark { get; set; } = new TickMark();
		public TickMark MinorTickMark { get; set; } = new TickMark { Enabled = false };
		public Collection<StripLine> StripLines { get; } = new Collection<StripLine>();
		public CustomLabelsCollection CustomLabels { get; } = new CustomLabelsCollection();
		public AxisScaleView ScaleView { get; private set; }

		internal void Invalidate()
		{
			if (Area != null && Area.Chart != null)
				Area.Chart.Invalidate();
		}

		public double ValueToPixelPosition(double pValue)
		{
			double min = ScaleView.ViewMinimum, max = ScaleView.ViewMaximum;
			double part = max > min ? (pValue - min) / (max - min) : 0;
			if (IsReversed) part = 1 - part;
			return PixelFrom + part * (PixelTo - PixelFrom);
		}

		public double PixelPositionToValue(double pPixel)
		{
			double min = ScaleView.ViewMinimum, max = ScaleView.ViewMaximum;
			double part = PixelTo != PixelFrom ? (pPixel - PixelFrom) / (PixelTo - PixelFrom) : 0;
			if (IsReversed) part = 1 - part;
			return min + part * (max - min);
		}
	}

	/// <summary>
	/// The cursor line and the selected range of an area's axis, set by the program or by the
	/// mouse where IsUserEnabled and IsUserSelectionEnabled allow it.
	/// </summary>
	public class Cursor
	{
		internal ChartArea Area;
		public bool IsUserEnabled { get; set; }
		public bool IsUserSelectionEnabled { get; set; }
		public DateTimeIntervalType IntervalType { get; set; }
		public double Interval { get; set; } = 1;
		public Color LineColor { get; set; } = Color.Red;
		public int LineWidth { get; set; } = 1;
		public Color SelectionColor { get; set; } = Color.LightGray;
		public double Position { get; set; } = double.NaN;
		public double SelectionStart { get; set; } = double.NaN;
		public double SelectionEnd { get; set; } = double.NaN;
		public AxisType AxisType { get; set; }
		public bool AutoScroll { get; set; } = true;

		public void SetCursorPosition(double pValue)
		{
			Position = pValue;
			if (Area != null && Area.Chart != null) Area.Chart.Invalidate();
		}

		public void SetSelectionPosition(double pStart, double pEnd)
		{
			SelectionStart = pStart;
			SelectionEnd = pEnd;
			if (Area != null && Area.Chart != null) Area.Chart.Invalidate();
		}
	}

	public class ChartArea : ChartNamedElement
	{
		internal Chart Chart;
		internal RectangleF Bounds, PlotBounds;
		private Axis mAxisX, mAxisY;

		public ChartArea() : this(null) { }

		public ChartArea(string pName) : base(pName)
		{
			AxisX = new Axis();
			AxisY = new Axis();
			AxisX2 = new Axis();
			AxisY2 = new Axis();
			CursorX = new Cursor();
			CursorY = new Cursor();
		}

		public Axis AxisX { get { return mAxisX; } set { mAxisX = value; value.Area = this; } }
		public Axis AxisY { get { return mAxisY; } set { mAxisY = value; value.Area = this; value.Vertical = true; } }
		public Axis AxisX2 { get; set; }
		public Axis AxisY2 { get; set; }
		private Cursor mCursorX, mCursorY;
		public Cursor CursorX { get { return mCursorX; } set { mCursorX = value; value.Area = this; } }
		public Cursor CursorY { get { return mCursorY; } set { mCursorY = value; value.Area = this; } }
		public bool Visible { get; set; } = true;
		public string AlignWithChartArea { get; set; }
		public AreaAlignmentStyles AlignmentStyle { get; set; }
		public Color BackColor { get; set; } = Color.White;
		public Color BackSecondaryColor { get; set; }
		public GradientStyle BackGradientStyle { get; set; }
		public Color BorderColor { get; set; } = Color.Silver;
		public Color ShadowColor { get; set; }
		public int ShadowOffset { get; set; }
		public ElementPosition Position { get; set; } = new ElementPosition();
		public ElementPosition InnerPlotPosition { get; set; } = new ElementPosition();
	}

	public class DataPoint
	{
		public DataPoint() { YValues = new double[1]; }
		public DataPoint(double pX, double pY) { XValue = pX; YValues = new[] { pY }; }
		public DataPoint(double pX, double[] pY) { XValue = pX; YValues = pY; }
		public double XValue { get; set; }
		public double[] YValues { get; set; }
		public Color Color { get; set; } = Color.Empty;
		public string Label { get; set; }
		public int LabelAngle { get; set; }
		public Color LabelForeColor { get; set; } = Color.Black;
		public string ToolTip { get; set; }
		public string AxisLabel { get; set; }
		public string CustomProperties { get; set; }
		public bool IsEmpty { get; set; }
		public object Tag { get; set; }
		public MarkerStyle MarkerStyle { get; set; }
		public int MarkerSize { get; set; } = 5;
	}

	public class DataPointCollection : Collection<DataPoint>
	{
		internal Series Series;

		private static double ToDouble(object pValue)
		{
			if (pValue is DateTime)
				return ((DateTime)pValue).ToOADate();
			return Convert.ToDouble(pValue);
		}

		public int AddXY(object pX, params object[] pY)
		{
			double[] y = new double[pY.Length];
			for (int i = 0; i < y.Length; i++) y[i] = ToDouble(pY[i]);
			Add(new DataPoint(ToDouble(pX), y));
			return Count - 1;
		}

		public int AddY(params object[] pY)
		{
			// The new point's X is the count before the add, e.g. the third point gets 2; the
			// library leaves X at zero and places such points by index.
			return AddXY((double)Count, pY);
		}

		public void InsertXY(int pIndex, object pX, params object[] pY)
		{
			double[] y = new double[pY.Length];
			for (int i = 0; i < y.Length; i++) y[i] = ToDouble(pY[i]);
			Insert(pIndex, new DataPoint(ToDouble(pX), y));
		}

		protected override void InsertItem(int pIndex, DataPoint pItem)
		{
			base.InsertItem(pIndex, pItem);
			if (Series != null && Series.Chart != null) Series.Chart.Invalidate();
		}
	}

	public class SmartLabelStyle
	{
		public bool Enabled { get; set; } = true;
		public bool IsMarkerOverlappingAllowed { get; set; }
	}

	public class Series : ChartNamedElement
	{
		internal Chart Chart;

		public Series() : this(null) { }

		public Series(string pName) : base(pName)
		{
			Points = new DataPointCollection { Series = this };
		}

		public DataPointCollection Points { get; private set; }
		public string ChartArea { get; set; }
		public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
		public bool Enabled { get; set; } = true;
		public Color Color { get; set; } = Color.Empty;
		public Color BorderColor { get; set; }
		public int BorderWidth { get; set; } = 1;
		public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
		public ChartValueType XValueType { get; set; }
		public ChartValueType YValueType { get; set; }
		public AxisType XAxisType { get; set; }
		public AxisType YAxisType { get; set; }
		public string Legend { get; set; }
		public string LegendText { get; set; }
		public bool IsVisibleInLegend { get; set; } = true;
		public bool IsValueShownAsLabel { get; set; }
		public string Label { get; set; }
		public string ToolTip { get; set; }
		public MarkerStyle MarkerStyle { get; set; }
		public int MarkerSize { get; set; } = 5;
		public SmartLabelStyle SmartLabelStyle { get; set; } = new SmartLabelStyle();
		public string CustomProperties { get; set; }
		private readonly Dictionary<string, string> mProperties = new Dictionary<string, string>();

		/// <summary>
		/// Named drawing properties of the series, such as PieLabelStyle.
		/// </summary>
		public string this[string pName]
		{
			// Values here are kept apart from CustomProperties, while in the library setting one
			// also changes the other.
			get { string value; return mProperties.TryGetValue(pName, out value) ? value : null; }
			set { mProperties[pName] = value; }
		}
	}

	public class Title : ChartNamedElement
	{
		public Title() { }
		public Title(string pText) { Text = pText; }
		public string Text { get; set; }
		public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold);
		public Color ForeColor { get; set; } = Color.Black;
		public Color ShadowColor { get; set; }
		public int ShadowOffset { get; set; }
		public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
		public Docking Docking { get; set; }
		public string DockedToChartArea { get; set; }
		public bool IsDockedInsideChartArea { get; set; } = true;
		public TextStyle TextStyle { get; set; }
		public bool Visible { get; set; } = true;
	}

	public class Legend : ChartNamedElement
	{
		public Legend() { }
		public Legend(string pName) : base(pName) { }
		public bool Enabled { get; set; } = true;
		public string Title { get; set; }
		public Docking Docking { get; set; } = Docking.Right;
		public string DockedToChartArea { get; set; }
		public bool IsDockedInsideChartArea { get; set; } = true;
		public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 7f);
		public Color BackColor { get; set; } = Color.Transparent;
	}

	public class LegendItem : ChartNamedElement
	{
		public Color Color { get; set; }
		public string SeriesName { get; set; }
	}

	public class Annotation : ChartNamedElement
	{
		public bool Visible { get; set; } = true;
		public bool IsSelected { get; set; }
		public bool AllowSelecting { get; set; }
		public Color BackColor { get; set; } = Color.LightYellow;
		public Color ForeColor { get; set; } = Color.Black;
		public Color LineColor { get; set; } = Color.Black;
		public Color ShadowColor { get; set; }
		public string Text { get; set; }
		public DataPoint AnchorDataPoint { get; set; }
		public SmartLabelStyle SmartLabelStyle { get; set; } = new SmartLabelStyle();
	}

	public class CalloutAnnotation : Annotation
	{
		public CalloutStyle CalloutStyle { get; set; }
	}

	public class CursorEventArgs : EventArgs
	{
		public CursorEventArgs(ChartArea pArea, Axis pAxis, double pPosition, double pStart, double pEnd)
		{
			ChartArea = pArea;
			Axis = pAxis;
			NewPosition = pPosition;
			NewSelectionStart = pStart;
			NewSelectionEnd = pEnd;
		}
		public ChartArea ChartArea { get; private set; }
		public Axis Axis { get; private set; }
		public double NewPosition { get; set; }
		public double NewSelectionStart { get; set; }
		public double NewSelectionEnd { get; set; }
	}

	public class HitTestResult
	{
		public ChartElementType ChartElementType { get; internal set; }
		public ChartArea ChartArea { get; internal set; }
		public Series Series { get; internal set; }
		public int PointIndex { get; internal set; } = -1;
		public object Object { get; internal set; }
	}
}
