/*
 * Implements a polygon zone as a map object that draws itself, shows a fading name label on hover,
 * and lets the user draw, reshape and move its outline with the mouse and keys. The map calls
 * IsInside, the mouse and key handlers, and DrawView or DrawEdit. IsEditing and RowState choose
 * between viewing, creating a new outline and editing a saved one. During creation a trailing
 * rubber-band point follows the pointer, and FinishEdit drops it. Two WinForms timers drive the
 * label fade and a debounced OnAreaChanged event, and Init must run first to wire them, load
 * visibility and register the zone with the map.
 */
using System;
using System.Collections.Generic;
using gartenix.Calc;
using gartenix.Calc.Geometry2;
using GGExplorer.Client.Forms;
using gartenix.Data;
using gartenix.Core;
using GGExplorer.Client.Forms.Object;
using GGExplorer.Client.Map;
using gartenix.GL;
using System.Windows.Forms;
using GGExplorer.Common;
using GGExplorer.DataLib;
using System.Drawing;
using System.ComponentModel;
using GGExplorer.Client.Tools;
using Tao.OpenGl;

namespace GGExplorer.Client.BusinessLogic
{
    /// <summary>
    /// A base class that represents a simple polygon area
    /// </summary>
    internal class GGZone : GGZoneBase, ICustomMapObject, IComparable
    {
        #region const

        /// <summary>
        /// Amount added to or subtracted from the label opacity on each fade tick. At a 20 ms
        /// interval, a full fade from 0 to 1 takes about ten ticks, roughly 200 ms.
        /// </summary>
        private const float BaloonAlphaStep = 0.1f;

        #endregion

        #region fields

        /// <summary>
        /// Shows if the <see cref="GGZone"/> is visible at the map
        /// </summary>
        private bool mVisible;

        /// <summary>
        /// Flag in action of the left mouse button
        /// </summary>
        private bool mMouseDown;

        /// <summary>
        /// Current opacity of the name label, from 0 (hidden) to 1 (fully shown). DrawView draws
        /// the label only while this is above 0.
        /// </summary>
        private float mBaloonAlpha;

        /// <summary>
        /// Signed fade step: +BaloonAlphaStep while fading in from OnMouseMove, -BaloonAlphaStep
        /// while fading out from IsInside.
        /// </summary>
        private float mBaloonAlphaStep;

        /// <summary>
        /// Cached label image for the zone name. It is rendered again and the old image disposed
        /// only when Name differs from mPrevNameText.
        /// </summary>
        private MapImage mBaloonTexture;

        /// <summary>
        /// Fade timer for the name label; Init wires its Tick handler and sets a 20 ms interval.
        /// </summary>
        private Timer tmrBaloonAppear = new Timer();

        /// <summary>
        /// Debounce timer for OnAreaChanged; each mouse move while editing restarts it, so the
        /// event fires once, 500 ms after the last move.
        /// </summary>
        private Timer tmrAreaChanged = new Timer();

        /// <summary>
        /// Link to the selected vertex in edit mode
        /// </summary>
        private CycledLinkedCell<Vector2F> mSelectedVertex;

        /// <summary>
        /// Name the cached label texture was rendered for, compared on each DrawView to detect a
        /// rename.
        /// </summary>
        private string mPrevNameText;

        /// <summary>
        /// Active highlight effect, if any. The draw methods drop it as soon as its Draw returns
        /// false, and Highlight starts a new one only while this is null.
        /// </summary>
        private IHighlighter mHighlighter;

        /// <summary>
        /// Anchor for dragging the whole polygon. It is set on mouse-down and advanced on every
        /// drag move, so each move applies only the delta since the previous one.
        /// </summary>
        private Vector2F mLastMouseDown;

        #endregion

        #region events

        #endregion

        #region properties

        /// <summary>
        /// Shows if the zone is visible
        /// </summary>
        /// 
        /// <seealso cref="ICustomMapObject"/>
        public bool Visible
        {
            get
            {
                return mVisible;
            }
            set
            {
                // Besides storing the flag, the setter saves it per zone ID in the user's GUI
                // settings and schedules a user update. Setting it therefore needs GGUser.Current
                // to be non-null.
                mVisible = value;
                GGUser.Current.GuiSettings.SetObjectVisibility(typeof(GGZone), ID, Visible);
                GGUser.Current.ScheduleUpdate();
            }
        }


        /// <summary>
        /// Shows alpha of the object
        /// </summary>
        public float Alpha { get; set; }

        /// <summary>
        /// Index of drawing the object
        /// </summary>
        public int ZIndex
        {
            // Fixed drawing order shared by all zones. CompareTo uses it only against map objects
            // that are not zones.
            get { return 85; }
        }

        /// <summary>
        /// Raised when the zone area has been changed while editing
        /// </summary>
        public event EventHandler OnAreaChanged;

        public bool CanDraw
        {
            // While editing, the zone is always drawn. Otherwise it must be visible, not
            // transparent, viewable by the user, and have bounds that lie inside or intersect the
            // map's current geographic bounds.
            get { return IsEditing ? true : Visible && !IsTransparent && CanView && FMain.Instance.CurrentMap.GetGeoBounds().IsInsideOrIntersect(Polygon.Bounds); }
        }

        /// <summary>
        /// Gets the central dot
        /// </summary>
        public Vector2F CenterDot
        {
            get
            {
                return Polygon.CenterDot;
            }
        }

        #endregion

        #region constructors

        public GGZone(TZoneRow pRow) : base (pRow)
        {
        }

        public GGZone()
        {
        }

        public GGZone(string pName, GGZoneGroup pGroup) : base(pName, pGroup)
        {
        }

        #endregion
        
        #region public methods

        #region ISIMGLogicBase members
        public override IGGLogicBase GetGroup()
        {
            return Group;
        }
        #endregion

        public override void Init()
        {
            Alpha = 1;

            // Removing the handler before adding it keeps repeated Init calls from attaching it
            // twice, which would run each fade step twice per tick.
            tmrBaloonAppear.Tick -= tmrBaloonAppear_Tick;
            tmrBaloonAppear.Tick += tmrBaloonAppear_Tick;
            tmrBaloonAppear.Interval = 20;

            // Same remove-then-add pattern for the debounce handler. The 500 ms interval is the
            // quiet time after the last edit move before OnAreaChanged fires.
            tmrAreaChanged.Tick -= tmrAreaChanged_Tick;
            tmrAreaChanged.Tick += tmrAreaChanged_Tick;
            tmrAreaChanged.Interval = 500;

            // Setting visibility
            GGUser.LoginProcessed -= GGUser_LoginProcessed;
            // Visibility comes from the logged-in user's saved settings. Without a current user,
            // loading is deferred to the LoginProcessed event; the handler is removed first so it
            // is never registered twice.
            if (GGUser.Current != null)
            {
                Visible = GGUser.Current.GuiSettings.GetObjectVisibility(this.GetType(), ID);
            }
            else
            {
                GGUser.LoginProcessed += GGUser_LoginProcessed;
            }

            // Only zones the user may view are added to the map's custom objects, so zones that
            // fail CanView never receive drawing or mouse calls.
            if (CanView)
            {
                FMain.Instance.CustomMapObjects.Add(this);
            }

            base.Init();
        }

        /// <summary>
        /// Runs after each login attempt. It unsubscribes only once a current user exists, so after
        /// a failed login it keeps listening for the next attempt.
        /// </summary>
        void GGUser_LoginProcessed(ELoginResult pResult, Exception pError)
        {
            if (GGUser.Current != null)
            {
                Visible = GGUser.Current.GuiSettings.GetObjectVisibility(this.GetType(), ID);
                GGUser.LoginProcessed -= GGUser_LoginProcessed;
            }
        }

        private void tmrAreaChanged_Tick(object sender, EventArgs e)
        {
            // Stopping first turns the repeating WinForms timer into a one-shot, so a burst of
            // moves produces a single OnAreaChanged.
            tmrAreaChanged.Stop();
            if (OnAreaChanged != null)
                OnAreaChanged(this, EventArgs.Empty);
        }

        private void tmrBaloonAppear_Tick(object sender, EventArgs e)
        {
            // Each tick moves the opacity by the signed step and repaints the map. Once the
            // opacity reaches or passes 1 or 0, the timer is switched off.
            mBaloonAlpha += mBaloonAlphaStep;
            FMain.Instance.CurrentMap.Refresh();
            if (mBaloonAlpha >= 1 || mBaloonAlpha <= 0)
                tmrBaloonAppearControl(false);
        }

        public int CompareTo(object pObj)
        {
            // Zones are ordered among themselves by ID, and against any other map object by
            // ZIndex. An object that is not an ICustomMapObject compares as equal (0).
            ICustomMapObject cmo = pObj as ICustomMapObject;
            if (cmo != null)
            {
                if (cmo is GGZone)
                {
                    return ID.CompareTo((cmo as GGZone).ID);
                }
                else
                    return ZIndex.CompareTo(cmo.ZIndex);
            }
            return 0;
        }

        /// <summary>
        /// Draws the area on a map
        /// </summary>
        public void DrawView()
        {
            MapBase map = FMain.Instance.CurrentMap;
            map.ApplyDegreeMatrix();
            // Line width is half the edit dot size, truncated to an integer; for example, a dot
            // size of 7 gives a width of 3.
            map.SetLineWidth((int)(MapSkin.Current.ZoneEditDotSize / 2));
            map.SetColor(new ColorGL(MapSkin.Current.ZoneAlpha * this.Alpha, this.Color));
            map.DrawPolygon(Polygon);

            // The label is drawn only while a fade is in progress or has completed, that is, while
            // mBaloonAlpha is above 0.
            if (mBaloonAlpha > 0)
            {
                // The label bitmap is rebuilt only when the name changed since the last render.
                // The zone's Alpha is baked into the label color at that time.
                if (mPrevNameText != Name)
                {
                    if (mBaloonTexture != null)
                        mBaloonTexture.Dispose();
                    ColorGL tmpColor = new ColorGL(MapSkin.Current.ZoneLabelColor.fA * this.Alpha, MapSkin.Current.ZoneLabelColor);
                    mBaloonTexture = Map.GGMap.TextRender.Instance.GetTextImage(Name,
                        MapSkin.Current.ZoneLabelFont,
                        tmpColor,
                        System.Drawing.Color.Transparent,
                        System.Drawing.Color.Transparent,
                        MapSkin.Current.ZoneLabelOutlineColor,
                        0,
                        StringAlignment.Near,
                        false,
                        true);
                    mPrevNameText = Name;
                }
                // The label is centered on the polygon's center dot, and its final opacity is the
                // zone Alpha multiplied by the current fade level.
                FMain.Instance.CurrentMap.DrawBitmap(Polygon.CenterDot, mBaloonTexture, Alpha * mBaloonAlpha, true);
            }

            // Draw higlight
            if (mHighlighter != null)
                if (!mHighlighter.Draw())
                    mHighlighter = null;
            
        }

        public void DrawEdit()
        {
            MapBase map = FMain.Instance.CurrentMap;
            map.ApplyDegreeMatrix();
            map.SetLineWidth((int)(MapSkin.Current.ZoneEditDotSize / 2));
            float vRadius = MapSkin.Current.ZoneEditDotSize;
            map.SetColor(new ColorGL(MapSkin.Current.ZoneAlpha * this.Alpha, this.Color));

            // The drawing depends on how many points exist. None draws nothing; one draws a dot;
            // two draw a segment with end dots; three or more draw the filled polygon with a dot
            // at each vertex.
            switch (Polygon.Count)
            {
                case 0:
                    return;
                case 1:
                    // Vertex dots use the zone's own Alpha without the skin's ZoneAlpha factor, so
                    // they stay more opaque than the fill.
                    map.SetColor(new ColorGL(Alpha, Color));
                    map.DrawPoint(Polygon.FirstValue, vRadius);
                    break;
                case 2:
                    map.DrawLine(Polygon.FirstValue, Polygon.LastValue);
                    map.SetColor(new ColorGL(Alpha, Color));
                    map.DrawPoint(Polygon.FirstValue, vRadius);
                    map.DrawPoint(Polygon.LastValue, vRadius);
                    break;
                default:
                    map.DrawPolygon(Polygon);
                    map.SetColor(new ColorGL(Alpha, Color));
                    foreach (Vector2F p in Polygon)
                    {
                        map.DrawPoint(p, vRadius);
                    }
                    break;
            }

            // Draw higlight
            if (mHighlighter != null)
                if (!mHighlighter.Draw())
                    mHighlighter = null;
        }

        /// <summary>
        /// Starts editing of the <see cref="GGZone"/>
        /// </summary>
        public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
            // For a zone that has not been saved yet, the cross cursor signals that clicks will
            // place vertices.
            StartEditMapObject(pParentForm, pAllowEditLocation, new FZoneEdit(this, pParentForm));
            if (RowState == ERowState.New)
                FMain.Instance.CurrentMap.SetCursor(Cursors.Cross);
        }

        /// <summary>
        /// Cancels editing of the <see cref="GGZone"/>
        /// </summary>
        public void CancelEdit()
        {
            CancelEditMapObject();
        }

        /// <summary>
        /// Finishes editing of the <see cref="GGZone"/>
        /// </summary>
        public void FinishEdit()
        {
            // While a new zone is being drawn, its last point is the rubber band that follows the
            // pointer. It is removed before saving so it does not become a vertex.
            bool vRubberBand = RowState == ERowState.New && Polygon.Count > 0;
            if (vRubberBand)
                Polygon.Remove(Polygon.Last);
            // The zone stays in edit mode until FinishEditMapObject succeeds, and Visible is set
            // only then. A refused save gets the rubber-band point back, so the zone can be
            // corrected and saved, or cancelled.
            FMain.Instance.StartInvoke(delegate()
            {
                // The save runs through StartInvoke. On success the zone is shown; on failure a
                // copy of the current last point is added back as a new rubber band, so drawing
                // can continue.
                if (FinishEditMapObject())
                    this.Visible = true;
                else if (vRubberBand)
                    Polygon.Add(Polygon.LastValue);
            });
        }

        public override void DropCache()
        {
            base.DropCache();
        }

        #region ICustomMapObject members
        #region methods
        public bool IsInside(Vector2F pPixel, Vector2F pDegree)
        {
            // A pointer outside a drawable zone starts a fade-out, but only if the label is
            // visible and no fade is already running.
            bool inside = CanDraw && Polygon.IsInside(pDegree);
            if (!inside)
                if (!tmrBaloonAppear.Enabled && mBaloonAlpha > 0)
                {
                    mBaloonAlphaStep = -BaloonAlphaStep;
                    tmrBaloonAppearControl(true);
                }
            return inside;
        }
        #endregion

        #region prop
        public bool MouseOver
        {
            get;
            set;
        }
        #endregion

        #region event
        public void OnMouseEnter(MapMouseEventArgs pArgs)
        {
        }

        public void OnMouseLeave(MapMouseEventArgs pArgs)
        {
        }

        public bool OnMouseClick(MapMouseEventArgs pArgs)
        {
            // While editing, a zone with RowState New is in creation mode, where clicks place
            // points; any other zone is in edit mode, where vertices and the whole shape are
            // dragged.
            if (IsEditing)
            {
                if (RowState == ERowState.New)
                    return OnMouseClickCreateMode(pArgs);
                else
                    return OnMouseClickEditMode(pArgs);
            }
            else
            {
                switch (pArgs.Buttons)
                {
                    #region
                    case MouseButtons.Left:
                        {
                            // A left click outside editing only repaints the map and reports the
                            // click as handled.
                            FMain.Instance.CurrentMap.Refresh();
                        }
                        return true;
                    #endregion
                    #region
                    case MouseButtons.Right:
                        {
                            // Show a ContextMenu
                            ShowNormalContextMenu(pArgs);
                            return true;
                        }
                    #endregion
                    default:
                        return false;
                }
            }
        }

        private bool OnMouseClickEditMode(MapMouseEventArgs pArgs)
        {
            switch (pArgs.Buttons)
            {
                #region

                case MouseButtons.Right:
                    {
                        // The vertex menu opens only while a vertex is under the pointer;
                        // OnMouseMoveEditMode keeps mSelectedVertex updated. The right click is
                        // reported as handled either way.
                        if (mSelectedVertex != null)
                        {
                            // Show a ContextMenu
                            ShowEditDotContextMenu(pArgs);
                        }
                        return true;
                    }
                #endregion
                default:
                    return false;
            }
        }

        private bool OnMouseClickCreateMode(MapMouseEventArgs pArgs)
        {
            switch (pArgs.Buttons)
            {
                #region

                case MouseButtons.Left:
                    {
                        // The first click adds two points: the fixed vertex and the rubber band.
                        // Each later click adds a new rubber band at the click position, which
                        // fixes the previous one where the pointer left it. Example: click A gives
                        // [A, A], moving to B gives [A, B], and clicking at B gives [A, B, B].
                        switch (Polygon.Count)
                        {
                            case 0:
                                Polygon.Add(pArgs.CoordDg);
                                Polygon.Add(pArgs.CoordDg);
                                break;
                            case 2:
                                Polygon.Add(pArgs.CoordDg);
                                break;
                            case 3:
                                Polygon.Add(pArgs.CoordDg);
                                break;
                            // A count of one does not arise from these handlers, because points
                            // are added in pairs and removed together at two. It is ignored.
                            case 1:
                                break;
                            default:
                                {
                                    // From four points on, the new closing edge (last to first)
                                    // and the edge into the rubber band (previous to last) are
                                    // tested against the earlier edges. The last two pieces are
                                    // skipped in the loop.
                                    Piece2F LastPiece = new Piece2F(Polygon.FirstValue, Polygon.LastValue);
                                    Piece2F PrevPiece = new Piece2F(Polygon.LastValue, Polygon.Last.Prev.Value);
                                    bool mayBeAdded = true;
                                    for (int i = 0; i < Polygon.Pieces.Length - 2; i++)
                                        if (Polygon.Pieces[i].Test(LastPiece) == ECollideTestResult.Intersect
                                            || Polygon.Pieces[i].Test(PrevPiece) == ECollideTestResult.Intersect)
                                        {
                                            mayBeAdded = false;
                                            break;
                                        }

                                    // The point is added only if no edge crosses and the outline
                                    // still triangulates. The new rubber band is shifted by
                                    // 0.00001 on both axes so it does not exactly coincide with
                                    // the vertex just fixed.
                                    if (mayBeAdded)
                                        if (Polygon.Triangulate())
                                            Polygon.Add(pArgs.CoordDg + .00001f);
                                    break;
                                }
                        }
                        FMain.Instance.CurrentMap.Refresh();
                    }
                    return true;
                #endregion

                #region

                // A right click undoes the last point. At two points, both the first vertex and
                // its rubber band are cleared, which returns the zone to empty.
                case MouseButtons.Right:
                    {
                        // Undo editing the vertex
                        if (Polygon.Count == 2)
                            Polygon.Clear();
                        else if (Polygon.Count > 0)
                            Polygon.Remove(Polygon.Last);
                        FMain.Instance.CurrentMap.Refresh();
                    }
                    return true;
                #endregion
                default:
                    return false;
            }
        }

        public bool OnMouseDoubleClick(MapMouseEventArgs pArgs)
        {
            return false;
        }

        public bool OnMouseDown(MapMouseEventArgs pArgs)
        {
            // Mouse-down starts dragging only in edit mode for a zone that has already been saved;
            // creation mode places its points on click instead.
            return IsEditing && RowState != ERowState.New && OnMouseDownEditMode(pArgs);
        }

        private bool OnMouseDownEditMode(MapMouseEventArgs pArgs)
        {
            // Initiate moving
            mLastMouseDown = pArgs.CoordDg;
            // Dragging starts if the press is inside the polygon or on a vertex. mSelectedVertex,
            // set while hovering, then decides whether the drag moves one vertex or the whole
            // shape.
            if (Polygon.IsInside(pArgs.CoordDg))
            {
                mMouseDown = true;
                return true;
            }

            // Initiate moving vertex
            if (GetCellByCoord(pArgs.CoordDg) != null)
            {
                mMouseDown = true;
                return true;
            }

            // Inserting vertex
            CycledLinkedCell<Vector2F> FromCell = Polygon.First;
            // The hit radius is the edit dot size converted from pixels to degrees, so it stays
            // the same on screen at any zoom.
            float vRadius = FMain.Instance.CurrentMap.PixelToDegree(MapSkin.Current.ZoneEditDotSize);
            // Walks every edge, including the closing edge from the last vertex back to the first,
            // because the cell list is cyclic and the loop stops when it returns to First.
            do
            {
                // Insert vertex into the edge
                Piece2F EdgePiece = new Piece2F(FromCell.Value, FromCell.Next.Value);
                if (EdgePiece.DistanceTo(pArgs.CoordDg) <= vRadius)
                {
                    // A press near an edge inserts a vertex there and selects it for dragging. If
                    // the outline no longer triangulates, the vertex is removed and the search
                    // continues with the next edge.
                    mSelectedVertex = Polygon.InsertAfter(FromCell, pArgs.CoordDg);
                    if (Polygon.Triangulate())
                    {
                        mMouseDown = true;
                        return true;
                    }
                    Polygon.Remove(mSelectedVertex);
                }
                FromCell = FromCell.Next;
            } while (!FromCell.IsFirst);

            FMain.Instance.CurrentMap.Refresh();
            return false;
        }

        public bool OnMouseUp(MapMouseEventArgs pArgs)
        {
            // Ends a drag that OnMouseDownEditMode started; the mouse-up is reported as handled
            // only in that case.
            if (mMouseDown && IsEditing && RowState != ERowState.New)
            {
                mMouseDown = false;
                return true;
            }
            else
                return false;
        }

        public bool OnMouseMove(MapMouseEventArgs pArgs)
        {
            if (IsEditing)
            {
                // Every edit move restarts the debounce timer on the UI thread, so OnAreaChanged
                // waits for 500 ms of no movement.
                FMain.Instance.StartInvoke(delegate() { tmrAreaChanged.Stop(); tmrAreaChanged.Start(); });
                if (RowState == ERowState.New)
                    return OnMouseMoveCreateMode(pArgs);
                else
                    return OnMouseMoveEditMode(pArgs);
            }
            else
            {
                // Outside editing, a move over the zone starts a fade-in, but only when the label
                // is fully hidden and no fade is running.
                if (!tmrBaloonAppear.Enabled && mBaloonAlpha <= 0)
                {
                    mBaloonAlphaStep = BaloonAlphaStep;
                    tmrBaloonAppearControl(true);
                }
            }
            return false;
        }

        private void tmrBaloonAppearControl(bool enabled)
        {
            // The timer is switched through StartInvoke because IsInside and the mouse handlers
            // may change it while the fade is running.
            FMain.Instance.StartInvoke(delegate() { tmrBaloonAppear.Enabled = enabled; });
        }

        private bool OnMouseMoveEditMode(MapMouseEventArgs pArgs)
        {
            if (mMouseDown)
            {
                // Move a polygon
                if (mSelectedVertex == null)
                {
                    // Moves the whole polygon by the pointer's movement since the previous event,
                    // then advances the anchor.
                    Vector2F vDiff = pArgs.CoordDg - mLastMouseDown;
                    mLastMouseDown = pArgs.CoordDg;
                    Polygon.Move(vDiff);
                    FMain.Instance.CurrentMap.Refresh();
                }

                // Move the vertex
                else
                {
                    Vector2F vOldValue = mSelectedVertex.Value;
                    mSelectedVertex.Value = pArgs.CoordDg;
                    // A vertex position for which the outline fails to triangulate is rejected,
                    // and the vertex stays at its last accepted position.
                    if (!Polygon.Triangulate())
                        mSelectedVertex.Value = vOldValue;
                    FMain.Instance.CurrentMap.Refresh();
                }
            }
            else
            {
                // While not dragging, the hovered vertex is tracked (or null) so a later
                // mouse-down, Delete key or right click acts on it.
                mSelectedVertex = GetCellByCoord(pArgs.CoordDg);

                // Change mouse cursor
                if (Polygon.IsInside(pArgs.CoordDg))
                {
                    FMain.Instance.CurrentMap.SetCursor(Cursors.SizeAll);
                }
                else
                {
                    FMain.Instance.CurrentMap.SetCursor(Cursors.Default);
                }
            }

            return false;
        }

        private bool OnMouseMoveCreateMode(MapMouseEventArgs pArgs)
        {
            if (Polygon.Count > 1)
            {
                // From two points on, the last point is the rubber band and follows the pointer.
                Vector2F vOldValue = Polygon.LastValue;
                Polygon.LastValue = pArgs.CoordDg;
                // With three or more points, a position for which the outline fails to triangulate
                // is rejected. With two, any position is allowed, because a segment cannot overlap
                // itself.
                if (Polygon.Count > 2)
                    if (!Polygon.Triangulate())
                        Polygon.LastValue = vOldValue;
                FMain.Instance.CurrentMap.Refresh();
            }
            return false;
        }

        public bool OnKeyDown(MapKeyEventArgs pArgs)
        {
            // Return finishes editing, Escape cancels it, Delete removes the hovered vertex and
            // Backspace undoes the last drawn point. These four keys are reported as handled.
            switch (pArgs.KeyCode)
            {
                case Keys.Return:
                    FinishEdit();
                    return true;
                case Keys.Escape:
                    CancelEdit();
                    return true;
                case Keys.Delete:
                    RemoveSelectedVertex();
                    return true;
                case Keys.Back:
                    RemoveLastVertex();
                    return true;
                default:
                    return false;
            }
        }

        private void RemoveLastVertex()
        {
            // Applies only while a new zone is being drawn. At two points, the first vertex and
            // its rubber band are cleared together, the same as the right-click undo.
            if (RowState == ERowState.New && Polygon.Count > 0)
            {
                if (Polygon.Count == 2)
                    Polygon.Clear();
                else if (Polygon.Count > 0)
                    Polygon.Remove(Polygon.Last);
                FMain.Instance.CurrentMap.Refresh();
            }
        }

        #endregion
        #endregion
        #region other members
        /// <summary>
        /// Centers <see cref="GGZone"/>
        /// </summary>
        public void Focus()
        {
            FMain.Instance.CurrentMap.CenterMap(Polygon.CenterDot);
        }

        /// <summary>
        /// Moves the map to the central point of an area
        /// </summary>
        public void CenterOnMap()
        {
            FMain.Instance.CurrentMap.CenterMap(Polygon.CenterDot);
        }

        public void Highlight()
        {
            // Only one highlight runs at a time; repeated calls while one is active do nothing.
            if (this.mHighlighter == null)
            {
                this.mHighlighter = IHighlighter.GetDefaultHighlighter(this);
                this.mHighlighter.Start();
            }
        }

        #endregion

        #region ContextMenu
        private void ShowNormalContextMenu(MapMouseEventArgs pArgs)
        {
            ContextMenuStrip vContextMenuStrip = new ContextMenuStrip();
            vContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(NormalMenu_ItemClicked);

            // The first item is a disabled bold title with the zone name. NormalMenu_ItemClicked
            // relies on this order, dispatching by index: 1 edits, 2 deletes, 3 hides.
            ToolStripMenuItem vItem = new ToolStripMenuItem("Зона " + Name);
            vItem.Enabled = false;
            vItem.Font = new Font(vItem.Font, FontStyle.Bold);
            vContextMenuStrip.Items.Add(vItem);

            vItem = new ToolStripMenuItem("Змінити");
            vItem.Enabled = CanUpdate;
            vContextMenuStrip.Items.Add(vItem);

            vItem = new ToolStripMenuItem("Вилучити");
            vItem.Enabled = CanDelete;
            vContextMenuStrip.Items.Add(vItem);

            vItem = new ToolStripMenuItem("Сховати");
            vContextMenuStrip.Items.Add(vItem);

            FMain.Instance.CurrentMap.ShowContextMenu(vContextMenuStrip, pArgs.CoordPx);
        }

        private void NormalMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ContextMenuStrip vContextMenuStrip = (ContextMenuStrip)sender;
            ToolStripItem vItem = e.ClickedItem;
            // The handler detaches itself from the menu it was attached to, since
            // ShowNormalContextMenu creates a new menu each time.
            vContextMenuStrip.ItemClicked -= NormalMenu_ItemClicked;

            switch (vContextMenuStrip.Items.IndexOf(vItem))
            {
                // Change
                case 1:
                    StartEdit(null, true);
                    break;

                // Delete
                case 2:
                    if (GGMessageBox.Confirm("Ви впевнені, що хочете видалити " + DisplayName + "?"))
                        Delete();
                    break;

                // Hide
                case 3:
                    // Hiding also persists the setting through the Visible setter and issues a
                    // TZone DataTableChanged command.
                    CLog.Instance.AppendDebug("Hide GGZone ID={0}", ID);
                    Visible = false;
                    Cmd.Do(ECmd.DataTableChanged, ETableID.TZone);
                    break;
            }
            FMain.Instance.CurrentMap.Refresh();
        }

        // Context menu for an edit Dot
        private void ShowEditDotContextMenu(MapMouseEventArgs pArgs)
        {
            ContextMenuStrip vContextMenuStrip = new ContextMenuStrip();
            vContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(EditDot_ItemClicked);

            // Item order is the index contract for EditDot_ItemClicked: 0 removes the vertex, 1
            // finishes editing and 2 cancels it.
            ToolStripMenuItem vItem = new ToolStripMenuItem("Вилучити точку [DEL]");
            vContextMenuStrip.Items.Add(vItem);

            vItem = new ToolStripMenuItem("Завершити редагування [ENTER]");
            vContextMenuStrip.Items.Add(vItem);

            vItem = new ToolStripMenuItem("Скасувати редагування [ESCAPE]");
            vContextMenuStrip.Items.Add(vItem);

            FMain.Instance.CurrentMap.ShowContextMenu(vContextMenuStrip, pArgs.CoordPx);
        }

        private void EditDot_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ContextMenuStrip vContextMenuStrip = (ContextMenuStrip)sender;
            ToolStripItem vItem = e.ClickedItem;
            vContextMenuStrip.ItemClicked -= EditDot_ItemClicked;

            switch (vContextMenuStrip.Items.IndexOf(vItem))
            {
                // Delete
                case 0:
                    RemoveSelectedVertex();
                    break;

                // Finish
                case 1:
                    FinishEdit();
                    break;

                // Cancel
                case 2:
                    CancelEdit();
                    break;
            }

            FMain.Instance.CurrentMap.Refresh();
        }

        private void RemoveSelectedVertex()
        {
            // A vertex is removed only while more than three remain, so an edited zone always
            // keeps at least a triangle.
            if (mSelectedVertex != null && Polygon.Count > 3)
            {
                Polygon.Remove(mSelectedVertex);
                mSelectedVertex = null;
                FMain.Instance.CurrentMap.Refresh();
            }
        }

        private CycledLinkedCell<Vector2F> GetCellByCoord(Vector2F pCoordDg)
        {
            // Returns the first vertex, walking from First around the cycle, whose distance to the
            // point is within the edit dot radius converted to degrees. Returns null if no vertex
            // is that close.
            CycledLinkedCell<Vector2F> FromCell = Polygon.First;
            float vRadius = FMain.Instance.CurrentMap.PixelToDegree(MapSkin.Current.ZoneEditDotSize);
            do
            {
                // Selected the vertex
                if ((pCoordDg - FromCell.Value).Length() <= vRadius)
                {
                    return FromCell;
                }
                FromCell = FromCell.Next;
            } while (!FromCell.IsFirst);

            return null;
        }
        #endregion

        #endregion
    }
}
