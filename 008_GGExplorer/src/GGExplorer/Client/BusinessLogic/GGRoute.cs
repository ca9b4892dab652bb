/*
 * Draws a route polyline on the current map and lets the user create it and edit it with the mouse
 * and keyboard. Init adds the route to the main form's custom map objects and restores its saved
 * visibility once a user is logged in. After that the map calls DrawView or DrawEdit and passes
 * mouse and key events to the handlers here. While a new route is being created (RowState New),
 * left clicks add vertices and the last vertex follows the cursor. When an existing route is
 * edited, pressing near a vertex drags it and pressing near a segment inserts a vertex there. All
 * hit tests use mLastDrawnWidthDegree, which is zero until the route has been drawn once.
 */
namespace GGExplorer.Client.BusinessLogic
{
    using GGExplorer.Client;
    using GGExplorer.Client.Forms;
    using GGExplorer.Client.Forms.Object;
    using GGExplorer.Client.Forms.Transport;
    using GGExplorer.Client.Map;
    using GGExplorer.Client.Tools;
    using GGExplorer.Common;
    using GGExplorer.DataLib;
    using gartenix.Calc;
    using gartenix.Calc.Geometry2;
    using gartenix.Core;
    using gartenix.Data;
    using gartenix.GL;
    using System;
    using System.Windows.Forms;

    internal class GGRoute : GGRouteBase, ICustomMapObject, IComparable
    {
        /// <summary>
        /// Holds one rendered label image per distinct vertex title, so each title's text is
        /// rendered once and reused on later draws. A null from the indexer means that title has
        /// not been rendered yet.
        /// </summary>
        private CDictionary<string, MapImage> mTitles = new CDictionary<string, MapImage>();
        private bool mVisible;
        /// <summary>
        /// This is the pixel width actually used in the last draw, converted back to degrees, so it
        /// includes the MinWidth floor. Half of it is the hit tolerance in IsInside,
        /// GetCellByCoord, OnMouseDownEditMode and OnMouseMoveEditMode.
        /// </summary>
        private float mLastDrawnWidthDegree;
        /// <summary>
        /// Index of the vertex under the cursor or being dragged, or -1 if none. Each mouse move in
        /// edit mode refreshes it, and the Delete key, the vertex menu and OnMouseDownEditMode all
        /// rely on that value.
        /// </summary>
        private int mSelectedVertexIdx;
        /// <summary>
        /// Set when a press grabs or inserts a vertex and cleared by OnMouseUp. While it is set,
        /// mouse moves drag the selected vertex instead of hit-testing again.
        /// </summary>
        private bool mMouseDown;
        /// <summary>
        /// Highlight animation in progress. DrawViewInternal drops it as soon as its Draw returns
        /// false.
        /// </summary>
        private IHighlighter mHighlighter;

        public GGRoute(TRouteRow pRow)
            : base(pRow)
        {
        }

        public GGRoute(GGRouteGroup pGroup)
            : base(pGroup)
        {
        }

        public GGRoute()
            : base((GGRouteGroup)null)
        {
        }

        public bool Visible
        {
            get { return mVisible; }
            // The new value is saved in the current user's GUI settings, keyed by this type and
            // ID, and then an update is scheduled.
            set
            {
                mVisible = value;
                GGUser.Current.GuiSettings.SetObjectVisibility(typeof(GGRoute), ID, Visible);
                GGUser.Current.ScheduleUpdate();
            }
        }

        public float Alpha { get; set; }

        public int ZIndex
        {
            get { return 90; }
        }

        public bool CanDraw
        {
            // A route being edited is always drawn. Otherwise it is drawn only if it is visible,
            // viewable, and its polyline bounds overlap the map's current geographic bounds.
            get
            {
                if (IsEditing) { return true; }
                if (Visible && CanView)
                {
                    return Polyline.Bounds.IsInsideOrIntersect(FMain.Instance.CurrentMap.GetGeoBounds());
                }
                return false;
            }
        }

        public Vector2F CenterDot
        {
            get { return Polyline.CenterDot; }
        }

        public override void Init()
        {
            // Alpha starts at 1, so the route is drawn fully opaque unless it is changed later.
            Alpha = 1;
            if (CanView) { FMain.Instance.CustomMapObjects.Add(this); }

            base.Init();
            // Removing the handler before adding it keeps exactly one subscription if Init runs
            // more than once. The direct call right after applies the saved visibility at once if
            // a user is already logged in.
            GGUser.LoginProcessed -= GGUser_LoginProcessed;
            GGUser.LoginProcessed += GGUser_LoginProcessed;
            GGUser_LoginProcessed(ELoginResult.Error, null);
        }

        /// <summary>
        /// The result and error are ignored. Once a current user exists, the handler reads the
        /// saved visibility and unsubscribes itself, so it takes effect only once.
        /// </summary>
        private void GGUser_LoginProcessed(ELoginResult pResult, Exception pError)
        {
            if (GGUser.Current != null)
            {
                Visible = GGUser.Current.GuiSettings.GetObjectVisibility(GetType(), ID);
                GGUser.LoginProcessed -= GGUser_LoginProcessed;
            }
        }

        public int CompareTo(object pObj)
        {
            // Two routes are ordered by ID. A route compared with another map object is ordered by
            // ZIndex. Anything that is not a map object compares as equal.
            var item = pObj as ICustomMapObject;
            if (item != null)
            {
                if (item is GGRoute) return ID.CompareTo((item as GGRoute).ID);
                return ZIndex.CompareTo(item.ZIndex);
            }
            return 0;
        }

        public void DrawView()
        {
            MapBase map = FMain.Instance.CurrentMap;
            DrawViewInternal(map);
        }

        private void DrawViewInternal(MapBase pMap)
        {
            // The highlighter is drawn before the empty check, so it keeps running even for a
            // route with no points.
            if (mHighlighter != null && !mHighlighter.Draw())
            {
                mHighlighter = null;
            }

            if (Polyline.Count == 0) return;

            pMap.ApplyDegreeMatrix();

            //Рисуем сам маршрут
            pMap.SetColor(new ColorGL(MapSkin.Current.RouteAlpha * Alpha, Color));
            // WidthDegree is converted to pixels and raised to MinWidth, which also replaces NaN.
            // For example, if it converts to 1.5 px and MinWidth were 3, the line is 3 px wide and
            // vertex circles get a radius of 1.5.
            float widthPix = pMap.DegreeToPixel(WidthDegree);
            if (widthPix < MinWidth || float.IsNaN(widthPix)) widthPix = MinWidth;
            pMap.SetLineWidth((int)widthPix);

            pMap.DrawPolyline(Polyline);

            //Рисуем точки (там где есть название)
            mLastDrawnWidthDegree = pMap.PixelToDegree(widthPix);
            pMap.SetColor(new ColorGL(Alpha, Color));
            // From here on, positions are in pixels. Only vertices that have a title get a circle
            // and a label here.
            pMap.ApplyPixelMatrix();

            for (int i = 0; i < Polyline.Count; i++)
            {
                var title = GetTitle(i);
                if (!string.IsNullOrEmpty(title))
                {
                    Vector2F pos = pMap.DegreeToPixel(Polyline[i]);
                    pMap.DrawCircle(pos, widthPix / 2);
                    var img = mTitles[title];
                    if (img == null)
                    {
                        // The label colour is the skin's zone-label colour with its alpha scaled
                        // by Alpha, and the result is stored in mTitles.
                        var clr = new ColorGL(MapSkin.Current.ZoneLabelColor.fA * Alpha, MapSkin.Current.ZoneLabelColor);
                        img = Map.GGMap.TextRender.Instance.GetTextImage(
                            title, MapSkin.Current.ZoneLabelFont, clr, colorOutline: MapSkin.Current.ZoneLabelOutlineColor, useCache: true);
                        mTitles[title] = img;
                    }

                    FMain.Instance.CurrentMap.DrawBitmap(pos, img, Alpha, true);
                }
            }
        }

        public void DrawEdit()
        {
            MapBase map = FMain.Instance.CurrentMap;
            // The view is drawn first because it refreshes mLastDrawnWidthDegree. The circles
            // below mark only untitled vertices, since titled ones were already marked, so every
            // vertex ends up with a marker.
            DrawViewInternal(map);
            if (float.IsNaN(mLastDrawnWidthDegree)) return;

            //Рисуем круожки-вершины
            map.SetColor(new ColorGL(Alpha, Color));
            map.ApplyPixelMatrix();
            float widthPix = map.DegreeToPixel(WidthDegree);
            if (widthPix < MinWidth || float.IsNaN(widthPix)) widthPix = MinWidth;

            for (int i = 0; i < Polyline.Count; i++)
            {
                if (string.IsNullOrEmpty(GetTitle(i)))
                {
                    Vector2F coord = Polyline[i];
                    map.DrawCircle(map.DegreeToPixel(coord), widthPix / 2);
                }
            }
        }

        public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
            // This opens FRouteEdit through StartEditMapObject. For a route that is still new, the
            // map cursor becomes a cross for placing points.
            StartEditMapObject(pParentForm, pAllowEditLocation, new FRouteEdit(this, pParentForm));
            if (RowState == ERowState.New)
            {
                FMain.Instance.CurrentMap.SetCursor(Cursors.Cross);
            }
        }

        public void CancelEdit()
        {
            CancelEditMapObject();
        }

        public void FinishEdit()
        {
            // The phantom point exists only for a route that is still new and already has points.
            bool rubberBand = RowState == ERowState.New && Polyline.Count > 0;
            if (rubberBand)
            {//Полилиния на этапе создания всегда содержит фантомную точку, которая указывает курсор. Убираем её
                // While a new route is created, its last point follows the cursor and is not a
                // real vertex, so it is removed before saving, and put back if the save is refused.
                RemovePoint(Polyline.Count - 1);
            }
            // The route stays in edit mode until FinishEditMapObject reports success, and becomes
            // visible only then.
            FMain.Instance.StartInvoke(() =>
            {
                // If saving fails, the last real vertex is added again as a copy, which brings
                // back a point that follows the cursor.
                if (FinishEditMapObject()) { Visible = true; }
                else if (rubberBand) AddPoint(Polyline.Last);
            });
        }

        public override void DropCache()
        {
            base.DropCache();
        }

        /// <summary>
        /// Hit test in degrees: the point counts as inside when it lies within half the last drawn
        /// width of any segment. For example, with a drawn width of 0.002 degrees, a point 0.0008
        /// degrees from a segment is inside. pPixel is not consulted.
        /// </summary>
        public bool IsInside(Vector2F pPixel, Vector2F pDegree)
        {
            float widthDegree = mLastDrawnWidthDegree / 2;
            foreach (var piece in Polyline.Pieces)
            {//Считаем, что на курсор наведён пиксель с точностью +\- 1/2 ширины полилинии
                if (piece.DistanceTo(pDegree) <= widthDegree) return true;
            }
            return false;
        }

        public bool OnMouseClick(MapMouseEventArgs pArgs)
        {
            // Outside editing, only a right click does anything: it opens the normal context menu.
            // The method returns false in every case.
            if (!IsEditing)
            {
                if (pArgs.Buttons == MouseButtons.Right)
                {
                    ShowNormalContextMenu(pArgs);
                }
            }
            else if (RowState == ERowState.New)
            {
                OnMouseClickCreateMode(pArgs);
            }
            else
            {
                OnMouseClickEditMode(pArgs);
            }
            return false;
        }

        private void OnMouseClickEditMode(MapMouseEventArgs pArgs)
        {
            switch (pArgs.Buttons)
            {
                case MouseButtons.Right:
                    // The vertex menu opens only when the last mouse move left a vertex under the
                    // cursor.
                    if (mSelectedVertexIdx >= 0) ShowEditDotContextMenu(pArgs);
                    break;
            }
        }

        private void OnMouseClickCreateMode(MapMouseEventArgs pArgs)
        {
            switch (pArgs.Buttons)
            {
                case MouseButtons.Left:
                    // The first click adds the point twice: one copy is the real vertex and the
                    // other is the point that OnMouseMoveCreateMode moves with the cursor. Later
                    // clicks add a new moving point, and the previous one stays where it was
                    // clicked. For example, click A gives [A, A], a move gives [A, cursor], and
                    // click B gives [A, B, B]. A lone point is left as it is.
                    switch (Polyline.Count)
                    {
                        case 0: AddPoint(pArgs.CoordDg);
                            AddPoint(pArgs.CoordDg);
                            break;
                        case 1: break;
                        default: AddPoint(pArgs.CoordDg); break;
                    }

                    FMain.Instance.CurrentMap.Refresh();
                    break;
                case MouseButtons.Right:
                    RemoveLastVertex();
                    FMain.Instance.CurrentMap.Refresh();
                    break;
            }
        }

        public bool MouseOver { get; set; }

        public void OnMouseEnter(MapMouseEventArgs pArgs)
        {
            
        }

        public void OnMouseLeave(MapMouseEventArgs pArgs)
        {

        }

        public bool OnMouseDoubleClick(MapMouseEventArgs pArgs)
        {
            return false;
        }

        public bool OnMouseDown(MapMouseEventArgs pArgs)
        {
            // Presses are handled only while an existing route is being edited. Routes still being
            // created use clicks instead.
            return IsEditing && RowState != ERowState.New && OnMouseDownEditMode(pArgs);
        }

        private bool OnMouseDownEditMode(MapMouseEventArgs pArgs)
        {
            // A press on a vertex starts dragging the vertex that the preceding mouse move
            // selected with the same test.
            int idx = GetCellByCoord(pArgs.CoordDg);
            if (idx >= 0)
            {
                mMouseDown = true;
                FMain.Instance.CurrentMap.Refresh();
                return true;
            }

            var i = 0;
            foreach (var piece in Polyline.Pieces)
            {
                // i is incremented before the test, so the k-th segment (counting from 0) inserts
                // at k+1, between its two endpoints. For example, a press on the segment between
                // vertices 1 and 2 inserts a new vertex 2, selects it, and following moves drag
                // it.
                i++;
                if (piece.DistanceTo(pArgs.CoordDg) <= mLastDrawnWidthDegree / 2)
                {
                    InsertPoint(i, pArgs.CoordDg);
                    mMouseDown = true;
                    mSelectedVertexIdx = i;
                    FMain.Instance.CurrentMap.Refresh();
                    return true;
                }
            }

            return false;
        }

        private int GetCellByCoord(Vector2F pCoord)
        {
            // Returns the lowest index whose vertex lies strictly within half the drawn width, so
            // overlapping vertices resolve to the earlier one. Returns -1 if none matches.
            for (int i = 0; i < Polyline.Count; i++)
            {
                if ((pCoord - Polyline[i]).Length() < mLastDrawnWidthDegree / 2) return i;
            }
            return -1;
        }

        public bool OnMouseUp(MapMouseEventArgs pArgs)
        {
            // Reports the event as handled only when it ends a drag that OnMouseDownEditMode
            // started.
            if (mMouseDown && IsEditing && RowState != ERowState.New)
            {
                mMouseDown = false;
                return true;
            }
            return false;
        }

        public bool OnMouseMove(MapMouseEventArgs pArgs)
        {
            if (IsEditing)
            {
                if (RowState == ERowState.New)
                {
                    return OnMouseMoveCreateMode(pArgs);
                }
                else
                {
                    return OnMouseMoveEditMode(pArgs);
                }
            }
            return false;
        }

        private bool OnMouseMoveEditMode(MapMouseEventArgs pArgs)
        {
            // While dragging, the selected vertex follows the cursor. Otherwise the vertex or
            // segment under the cursor is found again and the cursor becomes SizeAll if a press
            // there would grab something.
            if (mMouseDown && mSelectedVertexIdx >= 0)
            {
                Polyline[mSelectedVertexIdx] = pArgs.CoordDg;
                FMain.Instance.CurrentMap.Refresh();
            }
            else
            {
                mSelectedVertexIdx = GetCellByCoord(pArgs.CoordDg);
                bool canMouseDown = mSelectedVertexIdx >= 0;

                if (!canMouseDown)
                {
                    foreach (var piece in Polyline.Pieces)
                    {//Считаем, что на курсор наведён пиксель с точностью +\- 1/2 ширины полилинии
                        if (piece.DistanceTo(pArgs.CoordDg) < mLastDrawnWidthDegree / 2)
                        {
                            canMouseDown = true;
                            break;
                        }
                    }
                }

                if (canMouseDown)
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
            // The last point follows the cursor only once the first click has created the vertex
            // and its moving copy.
            if (Polyline.Count > 1)
            {
                Polyline.Last = pArgs.CoordDg;
                FMain.Instance.CurrentMap.Refresh();
            }
            return false;
        }

        public bool OnKeyDown(MapKeyEventArgs pArgs)
        {
            // Enter saves, Escape cancels, Delete removes the hovered vertex and Backspace removes
            // the last one. Any other key returns false, leaving it unhandled.
            switch (pArgs.KeyCode)
            {
                case Keys.Enter:
                    FinishEdit();
                    return true;
                case Keys.Escape:
                    CancelEdit();
                    return true;
                case Keys.Delete:
                    RemoveSelectedVertex(); return true;
                case Keys.Back:
                    RemoveLastVertex(); return true;
                default: return false;
            }
        }

        private void RemoveLastVertex()
        {
            // With exactly two points, the whole route is cleared, because in create mode those
            // are the first vertex and its moving copy. For example, [A, B, cursor] becomes [A,
            // B], and B then follows the cursor.
            if (Polyline.Count == 2) { Clear(); }
            else if(Polyline.Count > 0) { RemovePoint(Polyline.Count - 1); }
            FMain.Instance.CurrentMap.Refresh();
        }
        
        private void RemoveSelectedVertex()
        {
            // With no vertex hovered, only the refresh happens.
            if (mSelectedVertexIdx >= 0) { RemovePoint(mSelectedVertexIdx); }
            FMain.Instance.CurrentMap.Refresh();
        }

        public void Focus()
        {
            FMain.Instance.CurrentMap.CenterMap(Polyline.CenterDot);
        }

        public void CenterOnMap()
        {
            FMain.Instance.CurrentMap.CenterMap(Polyline.CenterDot);
        }

        public void Highlight()
        {
            // A new highlight starts only when none is running. DrawViewInternal clears the
            // finished one, so a later call can start again.
            if (mHighlighter == null)
            {
                mHighlighter = IHighlighter.GetDefaultHighlighter(this);
                mHighlighter.Start();
            }
        }

        #region Контекстные меню

        private void ShowNormalContextMenu(MapMouseEventArgs pArgs)
        {
            // NormalMenu_ItemClicked dispatches by item position, so this order must stay as it
            // is. Item 0 is a disabled bold heading. Change and delete are enabled according to
            // the user's permissions.
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.ItemClicked += NormalMenu_ItemClicked;

            ToolStripMenuItem item = new ToolStripMenuItem("Маршрут " + DisplayName); item.Enabled = false;
            item.Font = new System.Drawing.Font(item.Font, System.Drawing.FontStyle.Bold);
            menu.Items.Add(item);

            item = new ToolStripMenuItem("Змінити"); item.Enabled = CanUpdate;
            menu.Items.Add(item);

            item = new ToolStripMenuItem("Вилучити"); item.Enabled = CanDelete;
            menu.Items.Add(item);

            item = new ToolStripMenuItem("Сховати");
            menu.Items.Add(item);

            item = new ToolStripMenuItem("Надіслати GG-Droid");
            menu.Items.Add(item);

            FMain.Instance.CurrentMap.ShowContextMenu(menu, pArgs.CoordPx);
        }

        private void NormalMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ContextMenuStrip menu = (ContextMenuStrip)sender;
            menu.ItemClicked -= NormalMenu_ItemClicked;
            menu.Hide();

            // 1 starts editing, 2 asks for confirmation and then deletes, and 3 hides the route
            // and raises DataTableChanged for the route table. 4 lets the user pick transports,
            // then sets each chosen transport's current route to this route's ID and saves it.
            int idx = menu.Items.IndexOf(e.ClickedItem);
            switch (idx)
            {
                case 1: StartEdit(null, true); break;
                case 2:
                    if (GGMessageBox.Confirm("Ви впевнені, що хочете видалити " + DisplayName + "?")) { Delete(); }
                    break;
                case 3:
                    CLog.Instance.AppendDebug("Hide GGRoute ID={0}", ID);
                    Visible = false;
                    Cmd.Do(ECmd.DataTableChanged, ETableID.TRoute);
                    break;
                case 4:
                    var transportSelector = new FSelectTransport();
                    transportSelector.wdeTransport.FilterEntity += wdeTransport_FilterEntity;
                    transportSelector.wdeTransport.BindAll();
                    if (transportSelector.ShowDialog() == DialogResult.OK)
                    {
                        foreach (var trans in transportSelector.SelectedTransport)
                        {
                            trans.Config.CurrentRouteID = ID;
                            trans.Save();
                        }
                    }
                    break;
            }
            FMain.Instance.CurrentMap.Refresh();
        }

        private void wdeTransport_FilterEntity(Client.Controls.Editor.WDataEditor pEditor, IGGLogicBase pRow, System.ComponentModel.CancelEventArgs pCancel)
        {
            var trans = (GGTransport)pRow;
            // Entries whose tracker face is not GGDroid are cancelled, so only those trackers are
            // offered. Each row is cast to GGTransport.
            pCancel.Cancel = trans.Tracker.TrackerFace != ETrackerFace.GGDroid;
        }

        private void ShowEditDotContextMenu(MapMouseEventArgs pArgs)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.ItemClicked += EditDot_ItemClicked;

            // Item order must match the indices in EditDot_ItemClicked. Deleting a point and
            // editing a point are enabled only when a vertex is hovered.
            ToolStripMenuItem item = new ToolStripMenuItem("Видалити точку [DEL]"); item.Enabled = mSelectedVertexIdx >= 0;
            menu.Items.Add(item);

            item = new ToolStripMenuItem("Завершити редагування [ENTER]");
            menu.Items.Add(item);

            item = new ToolStripMenuItem("Скасувати редагування [ESCAPE]");
            menu.Items.Add(item);

            item = new ToolStripMenuItem("Змінити точку маршруту"); item.Enabled = mSelectedVertexIdx >= 0;
            menu.Items.Add(item);

            FMain.Instance.CurrentMap.ShowContextMenu(menu, pArgs.CoordPx);
        }

        private void EditDot_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ContextMenuStrip menu = (ContextMenuStrip)sender;
            menu.ItemClicked -= EditDot_ItemClicked;

            // 0 removes the hovered vertex, 1 finishes editing and 2 cancels it. 3 opens
            // FRoutePoint as a modal dialog for the selected vertex.
            int idx = menu.Items.IndexOf(e.ClickedItem);
            switch (idx)
            {
                case 0: RemoveSelectedVertex(); break;
                case 1: FinishEdit(); break;
                case 2: CancelEdit(); break;
                case 3:
                    if (mSelectedVertexIdx >= 0)
                    {
                        FRoutePoint frm = new FRoutePoint(this, mSelectedVertexIdx);
                        frm.ShowDialog();
                    }
                    break;
            }
            FMain.Instance.CurrentMap.Refresh();
        }
        #endregion
    }
}
