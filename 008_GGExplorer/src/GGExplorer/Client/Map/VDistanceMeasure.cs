/*
 * Runs an interactive distance ruler on the map while in edit mode. Left clicks add vertices in
 * degree coordinates, right clicks remove the latest vertex, mouse moves drag the last vertex, and
 * Return, Escape or a middle click end editing. StartEdit adds the object to the main form's
 * custom map objects and opens an FTravelCost form bound to it, and FinishEdit undoes both.
 * DrawEdit, run on each map refresh, draws the line, dots and running-total labels, sums geodesic
 * meter lengths and raises the two change events when a total moves. Label images are cached per
 * vertex and rebuilt only when their text changes.
 */
namespace GGExplorer.Client.Map
{
    using BusinessLogic;
    using gartenix.Calc;
    using gartenix.Calc.Geometry2;
    using GGExplorer.Common;
    using Forms;
    using Forms.Map;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using GGExplorer.Client;
    using GGExplorer.Client.Map.GGMap;
    using GGExplorer.Client.Tools;

    /// <summary>
    /// Ruler object whose state lives only in mRuler and mCache; most ICustomMapObject members are
    /// no-ops or constants.
    /// </summary>
    internal class VDistanceMeasure : ICustomMapObject, IComparable
    {
        /// <summary>
        /// Form opened by StartEdit and closed by FinishEdit; stays null if StartEdit found another
        /// object being edited.
        /// </summary>
        private FTravelCost mEditForm;
        /// <summary>
        /// Label cache reused across redraws: each entry keeps the rounded text and its rendered
        /// image, so a new image is made only when that text changes.
        /// </summary>
        private readonly List<VDCache> mCache = new List<VDCache>();
        /// <summary>
        /// Vertices in degree coordinates; once editing has begun, the last vertex is the one that
        /// follows the mouse.
        /// </summary>
        private readonly Polyline2F mRuler = new Polyline2F();

        /// <summary>
        /// Raised when Distance changes, including the segment that follows the mouse.
        /// </summary>
        public event EventHandler DistanceChanged;

        /// <summary>
        /// Raised when DistanceNoLast changes, the total without the segment to the mouse.
        /// </summary>
        public event EventHandler DistanceNoLastChanged;

        public VDistanceMeasure()
        {
            this.Alpha = 1f;
        }

        public bool CanDraw
        {
            get
            {
                return true;
            }
        }

        public Vector2F CenterDot
        {
            get
            {
                return new Vector2F();
            }
        }

        public float Distance { get; protected set; }

        public float DistanceNoLast { get; protected set; }

        public bool IsEditing { get; protected set; }

        public bool MouseOver { get; set; }

        /// <summary>
        /// CompareTo sorts custom map objects by this value; VPopup uses 120.
        /// </summary>
        public int ZIndex
        {
            get
            {
                return 130;
            }
        }

        /// <summary>
        /// Same as FinishEdit: the ruler points are kept, only editing ends.
        /// </summary>
        public void CancelEdit()
        {
            this.FinishEdit();
        }

        public void CenterOnMap()
        {
        }

        /// <summary>
        /// Objects that are not ICustomMapObject compare as equal (0).
        /// </summary>
        public int CompareTo(object pObj)
        {
            ICustomMapObject other = pObj as ICustomMapObject;
            if (other != null)
            {
                return this.ZIndex.CompareTo(other.ZIndex);
            }
            return 0;
        }

        public void DrawEdit()
        {
            // With no vertices nothing is drawn and the totals keep their last values.
            if (this.mRuler.Count != 0)
            {
                MapBase currentMap = FMain.Instance.CurrentMap;
                currentMap.ApplyDegreeMatrix();
                currentMap.SetLineWidth(MapSkin.Current.DistMeasureLineWidth);
                currentMap.SetColor(MapSkin.Current.DistMeasureLineColor);
                currentMap.DrawPolyline(this.mRuler);
                float distance = 0f;
                float lastSegment = 0f;
                // lastPoint starts empty, so the first vertex adds no segment and its label shows
                // the rounded zero total.
                Vector2F lastPoint = new Vector2F();
                Vector2F lastPixel = new Vector2F();
                for (int i = 0; i < this.mRuler.Count; i++)
                {
                    Vector2F point = this.mRuler[i];
                    Vector2F pixel = currentMap.DegreeToPixel(point);
                    // Middle points closer than 16 pixels on screen to the last drawn point get no
                    // dot or label, but their segments are counted, so the total follows every
                    // vertex at any zoom.
                    if (((i != 0) && (i != (this.mRuler.Count - 1))) && ((pixel - lastPixel).Length() < 16f))
                    {
                        // Example: vertices A, B, C with B 10 px from A on screen: B gets no dot
                        // or label, but A–B is added here; C then adds B–C and its label shows A–B
                        // plus B–C.
                        distance += (float) GeoTools.GetMeterDistance(lastPoint, point, 0f, true);
                        lastPoint = point;
                        continue;
                    }
                    currentMap.DrawBitmap(point, MapSkin.Current.DistMeasureDotImage, this.Alpha, true);
                    if (!lastPoint.IsEmpty)
                    {
                        // lastSegment holds the length of the latest drawn segment, so distance -
                        // lastSegment below is the total without the segment that follows the mouse.
                        lastSegment = (float) GeoTools.GetMeterDistance(lastPoint, point, 0f, true);
                        distance += lastSegment;
                    }
                    lastPoint = point;
                    lastPixel = pixel;
                    VDCache cache = null;
                    // Each label shows the running total from the first vertex up to this one.
                    string distanceRound = Format.GetDistanceRound(distance);
                    // An existing cache entry is reused when the list reaches index i, otherwise a
                    // new entry is appended.
                    if (i < this.mCache.Count)
                    {
                        cache = this.mCache[i];
                    }
                    else
                    {
                        cache = new VDCache();
                        this.mCache.Add(cache);
                    }
                    if (cache.Text != distanceRound)
                    {
                        cache.Text = distanceRound;
                        // The old image is disposed before it is replaced, so each entry owns
                        // exactly one image.
                        if (cache.Image != null)
                        {
                            cache.Image.Dispose();
                        }
                        cache.Image = TextRender.Instance.GetTextImage(distanceRound, MapSkin.Current.DistMeasureFont, MapSkin.Current.DistMeasureForeColor, Color.Transparent, Color.Transparent, MapSkin.Current.DistMeasureOutlineColor, 0, StringAlignment.Near, false, true);
                    }
                    // Labels are drawn at full opacity, while the dot uses Alpha.
                    currentMap.DrawBitmap(point, cache.Image, 1f, false);
                }
                // The 1E-05 tolerance keeps redraws with an unchanged total from raising the event
                // again.
                if (Math.Abs((float) (this.Distance - distance)) > 1E-05f)
                {
                    this.Distance = distance;
                    if (this.DistanceChanged != null)
                    {
                        // BeginInvoke on the main form queues the handler, so it runs after this
                        // drawing pass returns instead of inside it.
                        FMain.Instance.BeginInvoke(this.DistanceChanged, new object[] { this, EventArgs.Empty });
                    }
                }
                // Example: fixed segments of 100 m and 40 m plus 25 m to the mouse give Distance
                // 165 and DistanceNoLast 140; with a single vertex, lastSegment stays 0 and both
                // are 0.
                if (Math.Abs((float) (this.DistanceNoLast - (distance - lastSegment))) > 1E-05f)
                {
                    this.DistanceNoLast = distance - lastSegment;
                    if (this.DistanceNoLastChanged != null)
                    {
                        FMain.Instance.BeginInvoke(this.DistanceNoLastChanged, new object[] { this, EventArgs.Empty });
                    }
                }
            }
        }

        public void DrawView()
        {
        }

        /// <summary>
        /// Disposes every label image and empties the cache, so the next DrawEdit renders all
        /// labels again.
        /// </summary>
        public void DropCache()
        {
            foreach (VDCache cache in this.mCache)
            {
                cache.Image.Dispose();
            }
            this.mCache.Clear();
        }

        public void Focus()
        {
        }

        /// <summary>
        /// Sends the edit-cancel command, clears IsEditing, removes the object from the list that
        /// StartEdit added it to, restores the cursor and closes the form if one was opened.
        /// </summary>
        public void FinishEdit()
        {
            BusinessLogic.Cmd.Do(ECmd.MapObjectEditCancel, this);
            this.IsEditing = false;
            FMain.Instance.CustomMapObjects.Remove(this);
            FMain.Instance.CurrentMap.SetCursor(Cursors.Default);
            if (this.mEditForm != null)
            {
                this.mEditForm.Close();
            }
        }

        public void Highlight()
        {
        }

        /// <summary>
        /// Claims every point on the map.
        /// </summary>
        public bool IsInside(Vector2F pPixel, Vector2F pDegree)
        {
            return true;
        }

        public bool OnKeyDown(MapKeyEventArgs pArgs)
        {
            Keys keyCode = pArgs.KeyCode;
            if ((keyCode == Keys.Return) || (keyCode == Keys.Escape))
            {
                this.CancelEdit();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The first left click adds the clicked point twice: a fixed start and an end that
        /// OnMouseMove drags. Each later click adds another copy, fixing the old end and making the
        /// copy the new moving end.
        /// </summary>
        public bool OnMouseClick(MapMouseEventArgs pArgs)
        {
            switch (pArgs.Buttons)
            {
                case MouseButtons.Left:
                    if (this.mRuler.Count == 0)
                    {
                        this.mRuler.Add(pArgs.CoordDg);
                    }
                    this.mRuler.Add(pArgs.CoordDg);
                    FMain.Instance.CurrentMap.Refresh();
                    return false;

                case MouseButtons.Right:
                    // Removes the moving end; the next mouse move then drags the previous vertex,
                    // because it has become Last.
                    if (this.mRuler.Count > 0)
                    {
                        this.mRuler.RemoveAt(this.mRuler.Count - 1);
                    }
                    FMain.Instance.CurrentMap.Refresh();
                    return false;

                // A middle click ends editing but keeps the points.
                case MouseButtons.Middle:
                    this.FinishEdit();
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

        public void OnMouseEnter(MapMouseEventArgs pArgs)
        {
        }

        public void OnMouseLeave(MapMouseEventArgs pArgs)
        {
        }

        public bool OnMouseMove(MapMouseEventArgs pArgs)
        {
            // Needs at least two vertices, so a lone remaining start point is never dragged.
            if (this.mRuler.Count > 1)
            {
                this.mRuler.Last = pArgs.CoordDg;
                FMain.Instance.CurrentMap.Refresh();
            }
            return false;
        }

        public bool OnMouseUp(MapMouseEventArgs pArgs)
        {
            return false;
        }

        /// <summary>
        /// Clears points and labels; unlike DrawEdit, it raises both events synchronously on the
        /// calling thread.
        /// </summary>
        public void Reset()
        {
            this.mRuler.Clear();
            this.mCache.Clear();
            // DrawEdit draws nothing without points, so the distances are set back to zero here and
            // the form is told, as DrawEdit tells it.
            this.Distance = this.DistanceNoLast = 0f;
            if (this.DistanceChanged != null)
            {
                this.DistanceChanged(this, EventArgs.Empty);
            }
            if (this.DistanceNoLastChanged != null)
            {
                this.DistanceNoLastChanged(this, EventArgs.Empty);
            }
            FMain.Instance.CurrentMap.Refresh();
        }

        /// <summary>
        /// Sends the edit-start command first; the cursor, list entry and form are set up only if
        /// the map then reports this object as the one being edited.
        /// </summary>
        public void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
            BusinessLogic.Cmd.Do(ECmd.MapObjectEditStart, this);
            this.IsEditing = true;
            if (FMain.Instance.CurrentMap.EditingObject == this)
            {
                FMain.Instance.CurrentMap.SetCursor(Cursors.Cross);
                FMain.Instance.CustomMapObjects.Add(this);
                this.mEditForm = new FTravelCost(this);
                this.mEditForm.Show();
            }
        }

        public float Alpha { get; set; }

        /// <summary>
        /// Rendered label text and its image for one ruler vertex.
        /// </summary>
        private class VDCache
        {
            public MapImage Image;
            public string Text;
        }
    }
}
