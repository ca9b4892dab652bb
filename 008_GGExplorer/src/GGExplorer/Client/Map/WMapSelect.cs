/*
 * Shows a clickable map of regions. LoadMapXml reads each region's outline, label and name from an
 * XML file, fits all outlines into the control and records which regions stand in an IsArround
 * relation with others. Paint fills the outlines and then draws their labels. MouseMove turns the
 * cursor pixel back into degrees, finds the enabled region under it and repaints only when that
 * changes, and MouseClick raises MapSelected with the .mp path of the highlighted region. The
 * handlers, pens and brushes are set up in the Load handler, and Paint draws no regions until
 * LoadMapXml has run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.ComponentModel;

using gartenix.Core;
using gartenix.Calc;
using gartenix.Calc.Geometry2;

using GGExplorer.Client.Controls;
using System.Drawing.Imaging;

namespace GGExplorer.Client.Map
{
    class WMapSelect : GGUserControl
    {
        private System.ComponentModel.IContainer components = null;

        public int RegionsNum = 0;
        public string SelectedMapFile = "";

        /// <summary>
        /// Pen width in pixels, read only when the Load handler builds the pens.
        /// </summary>
        public uint PolygonOutlineThickness = 2;
        public struct ColorSet
        {
            public Color Polygon;
            public Color Outline;
            public Color Text;
            public ColorSet(Color pPolygon, Color pOutline, Color pText)
            {
                Polygon = pPolygon;
                Outline = pOutline;
                Text = pText;
            }
        }
        /// <summary>
        /// The color sets become pens and brushes once, in the Load handler; changing them
        /// afterwards does not change painting.
        /// </summary>
        public ColorSet mCSNormal
            = new ColorSet(
                Color.FromArgb(255, 255, 255, 153),
                Color.FromArgb(255, 173, 173, 173), 
                Color.Black);
        public ColorSet mCSHighlighted
            = new ColorSet(
                Color.FromArgb(255, 254, 242, 58),
                Color.FromArgb(255, 173, 173, 173),
                Color.Black);
        public ColorSet mCSInsideNormal
            = new ColorSet(
                Color.FromArgb(255, 255, 255, 153),
                Color.FromArgb(255, 173, 173, 173),
                Color.Black);
        public ColorSet mCSInsideHighlighted
            = new ColorSet(
                Color.FromArgb(255, 254, 242, 58),
                Color.FromArgb(255, 173, 173, 173),
                Color.Black);

        public struct Label
        {
            public string Text;
            public Font Font;
            public Vector2F Position;
            public uint Rotate;
        }
        /// <summary>
        /// This is a struct, so entries read from mPolygonList are copies and changing one leaves
        /// the list unchanged.
        /// </summary>
        public struct PolygonExt
        {
            public Label Label;
            public string Name;
            public Polygon2F Polygon;
            public Bounds2F Bound;
            public bool Enabled;
        }
        public string SelectedRegion = "";

        private List<PolygonExt> mPolygonList
            = new List<PolygonExt>();
        /// <summary>
        /// For each polygon, either -1 or the index of another polygon whose bounds surround it.
        /// Only entries with -1 are painted.
        /// </summary>
        private int[] mOutsidePolygon;
        private int mPolygonHighlighted = -1;
        private int mPolygonHighlightedPrevious = -1;

        private Bounds2F mBounds;
        /// <summary>
        /// Degrees per pixel, horizontally and vertically, derived from the bounds and the client
        /// size; -1 until first computed.
        /// </summary>
        private double mHScale = -1;
        private double mVScale = -1;

        /// <summary>
        /// Margin in degrees added around the combined bounds so the outlines do not touch the
        /// control's edges.
        /// </summary>
        private const float BoundDegree = 0.2f;

        public WMapSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Expects a root element whose region children each have a name attribute, a label element
        /// with font, text, x, y and rot attributes, and a data element. The file's base name
        /// becomes SelectedRegion, the folder under map that holds the regions' .mp files.
        /// </summary>
        public void LoadMapXml(string pUrl)
        {
            SelectedRegion = Path.GetFileNameWithoutExtension(pUrl);
            this.RegionsNum = 1;
            // The bounds start inverted so the first vertex sets every side; Top is the largest Y,
            // so it starts at MinValue.
            mBounds.Left = float.MaxValue;
            mBounds.Right = float.MinValue;
            mBounds.Top = float.MinValue;
            mBounds.Bottom = float.MaxValue;

            mPolygonList.Clear();

            XmlDocument xd = new XmlDocument();
            // With no resolver, no external DTDs or entities are fetched during the load.
            xd.XmlResolver = null;
            xd.Load(pUrl);
            foreach (XmlElement xe in xd["root"])
            {
                if (xe.Name == "region")
                {
                    // A missing element or attribute, an unparsable value or malformed data throws
                    // here; the error is logged, that region is left out and the rest still load.
                    try
                    {
                        PolygonExt pe;
                        pe.Bound = new Bounds2F(
                            float.MaxValue,
                            float.MinValue,
                            float.MinValue,
                            float.MaxValue);
                        pe.Label = new Label();
                        pe.Polygon = new Polygon2F();
                        pe.Name = xe.Attributes["name"].Value;
                        // Only regions whose map file exists can be highlighted and selected.
                        pe.Enabled = File.Exists(GGExplorerMain.GGExplorerPath + "/map/" + SelectedRegion + "/" + pe.Name + ".mp");

                        // The font string is parsed by the standard Font type converter, for
                        // example a family name followed by a size.
                        pe.Label.Font = (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString((xe["label"].Attributes["font"].Value));
                        pe.Label.Text = xe["label"].Attributes["text"].Value;
                        pe.Label.Position.X = CConvert.GetFloat(xe["label"].Attributes["x"].Value);
                        pe.Label.Position.Y = CConvert.GetFloat(xe["label"].Attributes["y"].Value);
                        pe.Label.Rotate = uint.Parse(xe["label"].Attributes["rot"].Value);

                        // The data decodes to 4-byte floats, x then y, 8 bytes per vertex, so 24
                        // bytes give a triangle. A length that is not a multiple of 8 makes
                        // BitConverter throw on the last partial vertex.
                        byte[] b = Convert.FromBase64String(xe["data"].InnerText);
                        for (int i = 0; i < b.Length; i += 8)
                        {
                            float x = BitConverter.ToSingle(b, i);
                            float y = BitConverter.ToSingle(b, i + 4);
                            pe.Polygon.Add(new Vector2F(x, y));
                            if (x < pe.Bound.Left)
                                pe.Bound.Left = x;
                            if (x > pe.Bound.Right)
                                pe.Bound.Right = x;
                            if (y < pe.Bound.Bottom)
                                pe.Bound.Bottom = y;
                            if (y > pe.Bound.Top)
                                pe.Bound.Top = y;
                        }

                        if (pe.Bound.Left < mBounds.Left)
                            mBounds.Left = pe.Bound.Left;
                        if (pe.Bound.Right > mBounds.Right)
                            mBounds.Right = pe.Bound.Right;
                        if (pe.Bound.Bottom < mBounds.Bottom)
                            mBounds.Bottom = pe.Bound.Bottom;
                        if (pe.Bound.Top > mBounds.Top)
                            mBounds.Top = pe.Bound.Top;

                        mPolygonList.Add(pe);
                    }
                    catch (Exception e)
                    {
                        CLog.Instance.AppendError(e);
                    }

                    // The scale is recomputed after each region, but the value that counts comes
                    // from WMapSelect_Resize at the end, after the margin is added.
                    mHScale = Math.Max(
                        mBounds.Width / this.ClientSize.Width,
                        mBounds.Height / (this.ClientSize.Height / 1.5));
                    mVScale = mHScale / 1.5;
                }
            }
            // For each pair of regions, entry j is set to i when polygon j's bounds report
            // IsArround for polygon i's bounds, and a later i overwrites an earlier one. The pass
            // is quadratic in the number of regions.
            mOutsidePolygon = new int[mPolygonList.Count];
            for (int i = 0; i < mOutsidePolygon.Length; i++)
                mOutsidePolygon[i] = -1;

            for (int i = 0; i < mPolygonList.Count; i++)
            {
                Bounds2F b1 = mPolygonList[i].Bound;
                for (int j = 0; j < mPolygonList.Count; j++)
                {
                    if (j == i) continue;
                    PolygonExt pe = mPolygonList[j];
                    if (pe.Bound.IsArround(b1))
                    {
                        mOutsidePolygon[j] = i;
                    }
                }
            }

            // Example: combined bounds of 10 by 5 degrees become 10.4 by 5.4.
            mBounds.Left -= BoundDegree;
            mBounds.Right += BoundDegree;
            mBounds.Top += BoundDegree;
            mBounds.Bottom -= BoundDegree;

            WMapSelect_Resize(this, EventArgs.Empty);
            this.Refresh();
        }

        /// <summary>
        /// The cheap bounding-box check runs first, so the polygon test runs only for points inside
        /// the box.
        /// </summary>
        private bool Intersect(PolygonExt pPolygonExt, Vector2F pPoint)
        {
            return pPolygonExt.Bound.IsInside(pPoint)
                && pPolygonExt.Polygon.IsInside(pPoint);
        }

        /// <summary>
        /// Converts degrees to pixels: the offset from the left edge divided by degrees per pixel,
        /// plus half of the unused width so the map is centered.
        /// </summary>
        private double GetScaledX(double pX)
        {
            return (pX - mBounds.Left) / mHScale 
                + (this.Width - mBounds.Width / mHScale) / 2;
        }
        /// <summary>
        /// Y is flipped because Top is the largest degree value while pixel Y grows downward; the
        /// map is also centered vertically.
        /// </summary>
        private double GetScaledY(double pY)
        {
            return (mBounds.Top - pY) / mVScale
                + (this.Height - mBounds.Height / mVScale) / 2;
        }

        public delegate void MapSelectedHandler(object pSender, string pMap);
        public event MapSelectedHandler MapSelected;
        
        /// <summary>
        /// Fits the bounds to the client area, with vertical degrees drawn 1.5 times larger than
        /// horizontal ones. Example: bounds of 10.4 by 5.4 in a 400 by 300 client give 10.4/400 =
        /// 0.026 and 5.4/200 = 0.027, so mHScale is 0.027 and mVScale is 0.018, and the map covers
        /// about 385 by 300 pixels.
        /// </summary>
        private void WMapSelect_Resize(object sender, EventArgs e)
        {
            mHScale = Math.Max(
                mBounds.Width / this.ClientSize.Width,
                mBounds.Height / (this.ClientSize.Height / 1.5));
            mVScale = mHScale / 1.5;

            this.Refresh();
        }

        /// <summary>
        /// Only entries marked -1 in mOutsidePolygon are painted. All polygons are filled before
        /// any label is drawn, so no fill covers a label.
        /// </summary>
        private void WMapSelect_Paint(object sender, PaintEventArgs e)
        {
            if (this.DesignMode)
            {
                e.Graphics.Clear(this.BackColor);
                if (this.BackgroundImage != null)
                {
                    e.Graphics.DrawImage(
                        this.BackgroundImage,
                        this.ClientRectangle,
                        0, 0, this.BackgroundImage.Width, this.BackgroundImage.Height,
                        GraphicsUnit.Pixel);
                }
                e.Graphics.Flush();
                return;
            }
            e.Graphics.Clear(Color.FromArgb(255, 135, 206, 235));
            // Until a map is loaded, only the background is shown.
            if (mOutsidePolygon == null)
                return;

            Stopwatch sw = new Stopwatch();
            sw.Start();

            for (int i = 0; i < mOutsidePolygon.Length; i++) if (mOutsidePolygon[i] == -1)
            {
                Polygon2F poly = mPolygonList[i].Polygon;
                Label lb = mPolygonList[i].Label;

                PointF[] pfs = new PointF[poly.Count];

                // The polygon is a cycled linked list; walking Count steps from First visits each
                // vertex once.
                CycledLinkedCell<Vector2F> clc = poly.First;
                for (int j = 0; j < pfs.Length; j++)
                {
                    pfs[j].X = (float)GetScaledX(clc.Value.X);
                    pfs[j].Y = (float)GetScaledY(clc.Value.Y);
                    clc = clc.Next;
                }
                if (i == mPolygonHighlighted)
                {
                    e.Graphics.FillPolygon(BrushHighlightedPolygon, pfs);
                    e.Graphics.DrawPolygon(PenHighlightedOutline, pfs);
                }
                else
                {
                    e.Graphics.FillPolygon(BrushNormalPolygon, pfs);
                    e.Graphics.DrawPolygon(PenNormalOutline, pfs);
                }
            }
            for (int i = 0; i < mOutsidePolygon.Length; i++) if (mOutsidePolygon[i] == -1)
            {
                Label lb = mPolygonList[i].Label;
                // RotateTransform takes degrees and rotates around the control's origin, not
                // around the label; ResetTransform below keeps the rotations from adding up across
                // labels.
                e.Graphics.RotateTransform(lb.Rotate);
                PointF p = new PointF((float)GetScaledX(lb.Position.X), (float)GetScaledY(lb.Position.Y));
                SizeF sf = e.Graphics.MeasureString(lb.Text, lb.Font);
                // Centers the text on the label position.
                p.X -= sf.Width / 2;
                p.Y -= sf.Height / 2;
                if (i == mPolygonHighlighted)
                {
                    e.Graphics.DrawString(lb.Text, lb.Font, BrushHighlightedText, p);
                }
                else
                {
                    e.Graphics.DrawString(lb.Text, lb.Font, BrushNormalText, p);
                }  
                e.Graphics.ResetTransform();
            }
            sw.Stop();
        }

        /// <summary>
        /// Only an enabled region can be highlighted, so the path names a file that existed when
        /// the XML was loaded.
        /// </summary>
        private void WMapSelect_MouseClick(object sender, MouseEventArgs e)
        {
            if (mPolygonHighlighted != -1)
            {
                SelectedMapFile = GGExplorerMain.GGExplorerPath + "/map/" + SelectedRegion + "/" + mPolygonList[mPolygonHighlighted].Name + ".mp";
                if (MapSelected != null)
                    MapSelected(this, SelectedMapFile);
            }
        }

        /// <summary>
        /// Inverts GetScaledX and GetScaledY to get the cursor in degrees. A hit on an entry not
        /// marked -1 wins at once; otherwise the first hit marked -1 is kept.
        /// </summary>
        private void WMapSelect_MouseMove(object sender, MouseEventArgs e)
        {
            mPolygonHighlighted = -1;
            Vector2F v = new Vector2F(
                (e.X - (this.Width - mBounds.Width / mHScale) / 2) * mHScale + mBounds.Left,
                mBounds.Top - (e.Y - (this.Height - mBounds.Height / mVScale) / 2) * mVScale);

            if (mOutsidePolygon != null)
                for (int i = 0; i < mOutsidePolygon.Length; i++)
                {
                    if (mPolygonList[i].Enabled && Intersect(mPolygonList[i], v))
                    {
                        if (mOutsidePolygon[i] != -1)
                        {
                            mPolygonHighlighted = i;
                            break;
                        }
                        else if (mPolygonHighlighted == -1)
                        {
                            mPolygonHighlighted = i;
                        }
                    }
                }

            if (mPolygonHighlighted != -1)
            {
                if (Cursor.Current != Cursors.Hand)
                    Cursor.Current = Cursors.Hand;
            }
            else if (Cursor.Current == Cursors.Hand)
                Cursor.Current = Cursors.Arrow;

            // Repaints only when the highlighted region changes, not on every mouse move.
            if (mPolygonHighlighted != mPolygonHighlightedPrevious)
            {
                mPolygonHighlightedPrevious = mPolygonHighlighted;
                this.Refresh();
            }
        }
        
        private Pen PenNormalOutline;
        private Pen PenHighlightedOutline;
        private SolidBrush BrushNormalPolygon;
        private SolidBrush BrushHighlightedPolygon;
        private SolidBrush BrushNormalText;
        private SolidBrush BrushHighlightedText;

        /// <summary>
        /// Nothing is wired in the designer, so none of these handlers run there. Paint uses the
        /// pens and brushes created here, so it depends on this handler having run.
        /// </summary>
        private void WMapSelect_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            this.MouseMove += new MouseEventHandler(WMapSelect_MouseMove);
            this.MouseClick += new MouseEventHandler(WMapSelect_MouseClick);
            this.Paint += new PaintEventHandler(WMapSelect_Paint);
            this.Resize += new EventHandler(WMapSelect_Resize);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);

            PenNormalOutline
                = new Pen(
                mCSNormal.Outline,
                PolygonOutlineThickness);
            PenHighlightedOutline
                = new Pen(
                mCSHighlighted.Outline,
                PolygonOutlineThickness);
            BrushNormalPolygon 
                = new SolidBrush(mCSNormal.Polygon);
            BrushHighlightedPolygon
                = new SolidBrush(mCSHighlighted.Polygon);
            BrushNormalText
                = new SolidBrush(mCSNormal.Text);
            BrushHighlightedText
                = new SolidBrush(mCSHighlighted.Text);
        }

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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WMapSelect";
            this.Load += new System.EventHandler(this.WMapSelect_Load);
            this.ResumeLayout(false);
        }
    }
}
