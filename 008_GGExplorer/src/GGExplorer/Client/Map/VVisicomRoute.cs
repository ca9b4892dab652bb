/*
 * Lets the user lay out a route on the map as a polyline of up to 30 degree-coordinate points and
 * draws it with a marker and a running distance label at each vertex. While editing, it is
 * registered with the main form's custom map objects: left clicks add points, moving the mouse
 * drags the last point, right click removes it, middle click or Escape ends editing and Return
 * asks the edit form to calculate the route. DrawEdit sums segment lengths in meters, caches one
 * rendered label per vertex and publishes the totals through the two distance events. StartEdit
 * has to run before OnKeyDown, since the edit form it creates is used there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing;
using System.Drawing.Drawing2D;

using gartenix.Calc;
using gartenix.Calc.Geometry2;
using gartenix.Core;
using gartenix.Data;
using gartenix.Data.SqlCe;

using GGExplorer;
using GGExplorer.Client;
using GGExplorer.Common;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Forms.Map;

using row = System.Double;
using col = System.Double;

namespace GGExplorer.Client.Map
{
    class VVisicomRoute : ICustomMapObject, IComparable
    {
        /// <summary>
        /// Raised through BeginInvoke on the main form when a draw finds the total has moved by
        /// more than 0.00001.
        /// </summary>
        public event EventHandler DistanceChanged;
        /// <summary>
        /// Same as DistanceChanged, but for the total without the final segment, whose end point
        /// follows the mouse.
        /// </summary>
        public event EventHandler DistanceNoLastChanged;

        private FVisicomRoute mEditForm;
        /// <summary>
        /// Used by CompareTo to order map objects.
        /// </summary>
        public int ZIndex { get { return 130; } }

        public bool IsEditing { get; protected set; }

        public bool CanDraw
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Opacity for the vertex markers only; labels are always drawn at full opacity. The
        /// constructor starts it at 1.
        /// </summary>
        public float Alpha { get; set; }
        /// <summary>
        /// Route vertices in degrees; the mouse handlers change it directly and DrawEdit reads it
        /// on every draw.
        /// </summary>
        public readonly Polyline2F Ruler = new Polyline2F();
        public float Distance { get; protected set; }  
        /// <summary>
        /// Distance minus the length of the final segment; with a single point both are zero.
        /// </summary>
        public float DistanceNoLast { get; protected set; }
        
        /// <summary>
        /// Label text and the image rendered from it, kept so the text render repeats only when the
        /// formatted distance changes.
        /// </summary>
        private class VDCache
        {
            public string Text;
            public MapImage Image;
        }
        private readonly List<VDCache> mCache = new List<VDCache>();
        
        public VVisicomRoute()
        {
            Alpha = 1f;
        }
        public void DrawView()
        {

        }
        /// <summary>
        /// Draws the polyline, then walks the points adding meters into dt, while d holds the
        /// latest measured segment. Example: points A, B, C with AB = 100 m and BC = 50 m give
        /// Distance 150 and DistanceNoLast 100.
        /// </summary>
        public void DrawEdit()
        {
            if (Ruler.Count == 0)
                return;
            var m = FMain.Instance.CurrentMap;
            m.ApplyDegreeMatrix();
            m.SetLineWidth(MapSkin.Current.DistMeasureLineWidth);
            m.SetColor(MapSkin.Current.DistMeasureLineColor);
            m.DrawPolyline(Ruler);
            float dt = 0f;
            float d = 0f;

            // prev starts as a default vector, so the first point adds no distance; pxPrev is the
            // pixel position of the last drawn marker.
            Vector2F prev = new Vector2F();
            Vector2F pxPrev = new Vector2F();
            for (int i = 0, imax = Ruler.Count; i < imax; i++)
            {
                var v = Ruler[i];
                // Marker
                var px = m.DegreeToPixel(v);
                // Interior points closer than 16 px to the last drawn point get no marker or
                // label, but their length is added. The first and last points are always drawn.
                // The bitwise & evaluates both sides, which is harmless for bools.
                if (i != 0 & i != imax - 1)
                    if ((px - pxPrev).Length() < 16)
                    {
                        dt += (float)GGExplorer.Common.GeoTools.GetMeterDistance(prev, v, 0, true);
                        prev = v;
                        continue;
                    }
                m.DrawBitmap(v, MapSkin.Current.DistMeasureDotImage, Alpha, true);

                // Distance
                if (!prev.IsEmpty)
                {
                    // Distance is measured from the last ruler point, which a skipped point also
                    // moves on, so the total follows every vertex at any zoom.
                    d = (float)GGExplorer.Common.GeoTools.GetMeterDistance(prev, v, 0, true);
                    dt += d;
                }
                prev = v;
                pxPrev = px;
                // Each label shows the running total from the start to this vertex, not the length
                // of one segment.
                string text = Tools.Format.GetDistanceRound(dt);
                VDCache cache = null;
                // Entries are reused by position and the list only grows; a stale image is
                // disposed before it is replaced.
                if (i < mCache.Count)
                {
                    cache = mCache[i];
                }
                else
                {
                    cache = new VDCache();
                    mCache.Add(cache);
                }
                if (cache.Text != text)
                {
                    cache.Text = text;
                    if (cache.Image != null)
                        cache.Image.Dispose();
                    cache.Image = GGExplorer.Client.Map.GGMap.TextRender.Instance.GetTextImage(text, MapSkin.Current.DistMeasureFont, (Color)MapSkin.Current.DistMeasureForeColor, global::System.Drawing.Color.Transparent, global::System.Drawing.Color.Transparent, (Color)MapSkin.Current.DistMeasureOutlineColor, 0, StringAlignment.Near, false, true);
                }
                
                // Label
                m.DrawBitmap(v, cache.Image, 1f, false);
            }
            // The tolerance keeps float noise from raising events on every redraw, and BeginInvoke
            // runs the handlers after the paint instead of inside it.
            if (Math.Abs(Distance - dt) > 0.00001f)
            {
                Distance = dt;
                if (DistanceChanged != null)
                    FMain.Instance.BeginInvoke(DistanceChanged, this, EventArgs.Empty);
            }
            if (Math.Abs(DistanceNoLast - (dt - d)) > 0.00001f)
            {
                DistanceNoLast = dt - d;
                if (DistanceNoLastChanged != null)
                    FMain.Instance.BeginInvoke(DistanceNoLastChanged, this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Requests the edit start through the command system. The cursor, registration and edit
        /// form are set up only if the current map then reports this object as the one being
        /// edited, but IsEditing is set either way.
        /// </summary>
        public void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
            Cmd.Do(ECmd.MapObjectEditStart, this); 
            IsEditing = true;
            if (FMain.Instance.CurrentMap.EditingObject == this)
            {
                FMain.Instance.CurrentMap.SetCursor(Cursors.Cross);
                FMain.Instance.CustomMapObjects.Add(this);
                mEditForm = new FVisicomRoute(this);
                mEditForm.Show();
            }
        }

        public void CancelEdit()
        {
            FinishEdit();
        }

        /// <summary>
        /// Issues the edit-cancel command, unregisters the object and closes the edit form if one
        /// was opened; CancelEdit and the middle button both end up here.
        /// </summary>
        public void FinishEdit()
        {
            Cmd.Do(ECmd.MapObjectEditCancel, this);
            IsEditing = false;
            FMain.Instance.CustomMapObjects.Remove(this);
            FMain.Instance.CurrentMap.SetCursor(Cursors.Default);
            if (mEditForm != null)
                mEditForm.Close();
        }

        /// <summary>
        /// Disposes every cached label image and empties the cache, so the next DrawEdit renders
        /// them again.
        /// </summary>
        public void DropCache()
        {
            foreach (VDCache dc in mCache)
                dc.Image.Dispose();
            mCache.Clear();
        }
        public void Focus()
        {
        }
        public void CenterOnMap()
        {
        }

        public void Highlight()
        {
        }

        public bool IsInside(Vector2F pPixel, Vector2F pDegree)
        {
            return true;
        }

        public bool MouseOver { get; set; }
        public void OnMouseEnter(MapMouseEventArgs pArgs)
        {
        }

        public void OnMouseLeave(MapMouseEventArgs pArgs)
        {
        }

        /// <summary>
        /// The first left click adds the point twice: one copy stays as the start and the other
        /// becomes the end that OnMouseMove drags. Later clicks add a point only while fewer than
        /// 30 exist.
        /// </summary>
        public bool OnMouseClick(MapMouseEventArgs pArgs)
        {
            switch (pArgs.Buttons)
            {
                case MouseButtons.Left:
                    if (Ruler.Count == 0)
                        Ruler.Add(pArgs.CoordDg);
                    if (Ruler.Count < 30)
                        Ruler.Add(pArgs.CoordDg);
                    FMain.Instance.CurrentMap.Refresh();
                    break;
                case MouseButtons.Right:
                    if (Ruler.Count > 0)
                        Ruler.RemoveAt(Ruler.Count - 1);
                    FMain.Instance.CurrentMap.Refresh();
                    break;
                case MouseButtons.Middle:
                    FinishEdit();
                    break;
            }
            return false;
        }

        public bool OnMouseDoubleClick(MapMouseEventArgs pArgs)
        {
            return false;
        }

        public bool OnMouseDown(MapMouseEventArgs pArgs)
        {
            return false;
        }

        public bool OnMouseUp(MapMouseEventArgs pArgs)
        {
            return false;
        }

        /// <summary>
        /// Needs at least two points, so nothing follows the cursor before the first click.
        /// </summary>
        public bool OnMouseMove(MapMouseEventArgs pArgs)
        {
            if (Ruler.Count > 1)
            {
                Ruler.Last = pArgs.CoordDg;
                FMain.Instance.CurrentMap.Refresh ();
            }
            return false;
        }

        /// <summary>
        /// Return relies on mEditForm having been created in StartEdit; returning true marks the
        /// key as handled.
        /// </summary>
        public bool OnKeyDown(MapKeyEventArgs pArgs)
        {
            switch (pArgs.KeyCode)
            {
                case Keys.Return:
                    mEditForm.StartCalcRoute();
                    return true;
                case Keys.Escape:
                    CancelEdit();
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Orders by ZIndex; any object that is not an ICustomMapObject compares as equal.
        /// </summary>
        public int CompareTo(object pObj)
        {
            ICustomMapObject co = pObj as ICustomMapObject;
            if (co != null)
                return ZIndex.CompareTo(co.ZIndex);
            return 0;
        }

        public Vector2F CenterDot { get { return new Vector2F(); } }

        /// <summary>
        /// Clears the points and the cache entries without disposing their images, then redraws.
        /// </summary>
        public void Reset()
        {
            Ruler.Clear();
            mCache.Clear();
            FMain.Instance.CurrentMap.Refresh();
        }
    }
}
