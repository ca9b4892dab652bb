/*
 * Draws a map mark as a pin with a coloured label box and its shadow, and handles its mouse,
 * keyboard and context-menu input on the map. Init registers a viewable mark with the main form's
 * map objects and restores its saved visibility, either at once or when a login is processed.
 * DrawView computes the box from the mark's location and stores its pixel bounds in mBounds, and
 * the mouse handlers hit-test against those bounds, so a mark reacts only where it was last drawn.
 * While editing, mouse down, move and up drag the mark and change its Location; otherwise a left
 * click toggles the description and a right click opens a menu to edit, delete or hide the mark.
 */
using System;
using gartenix.Core;
using gartenix.Calc;
using gartenix.GL;
using gartenix.Calc.Geometry2;
using GGExplorer.DataLib;
using GGExplorer.Client.Forms.Object;
using GGExplorer.Client.Map;
using GGExplorer.Client.Tools;
using GGExplorer.Client.Forms;
using System.Drawing;
using System.Windows.Forms;
using GGExplorer.Client.Map.GGMap;
using gartenix.Data;
using GGExplorer.Common;

namespace GGExplorer.Client.BusinessLogic
{
    class GGMapMark : GGMapMarkBase, ICustomMapObject, IComparable
    {
        #region Fields

        /// <summary>
        /// ID of the mark last pressed outside editing. It is static, so it is shared by every
        /// mark, and CompareTo sorts that mark after all the others.
        /// </summary>
        private static long mActive;

        /// <summary>
        /// mMouseDown is the drag state while editing, and it also selects the unpinned pin image.
        /// mDrawDescription is toggled by a left click and makes the label show the description as
        /// well.
        /// </summary>
        private bool mMouseDown, mDrawDescription;
        /// <summary>
        /// Pixel box set by the last DrawBox call; IsInside and the mouse handlers test against it
        /// through ReverseV.
        /// </summary>
        private Bounds2F mBounds;
        /// <summary>
        /// Cursor position relative to the box's top-left corner when a drag starts, so the box
        /// does not jump to the cursor.
        /// </summary>
        private Vector2F mMoveOffset;
        /// <summary>
        /// Cached rendered label, rebuilt only when the text differs from mPrevText or the image
        /// has been dropped.
        /// </summary>
        private MapImage mTextImage;
        private string mPrevText;

        private IHighlighter mHighlighter;

        private bool mVisible;

        #endregion

        #region Events

        public event EventHandler OnClick;
        public event EventHandler OnDoubleClick;

        #endregion

        #region Properties

        public bool Visible
        {
            get { return mVisible; }
            // Each change is stored in the current user's GUI settings under this type and the
            // mark's ID, and an update of those settings is scheduled.
            set
            {
                mVisible = value;
                GGUser.Current.GuiSettings.SetObjectVisibility(typeof(GGMapMark), ID, Visible);
                GGUser.Current.ScheduleUpdate();
            }
        }

        public float Alpha { get; set; }

        /// <summary>
        /// Fixed z-index, used by CompareTo to order a mark against map objects of other types.
        /// </summary>
        public int ZIndex { get { return 93; } }

        public bool CanDraw
        {
            get
            {
                // && binds tighter than ||, so a mark being edited is always drawn. Any other mark
                // must be visible, viewable and inside the current map's geographic bounds.
                return IsEditing ||
                    Visible && CanView && FMain.Instance.CurrentMap.GetGeoBounds().IsInsideOrOnEdge(Location);
            }
        }

        public Vector2F CenterDot { get { return Location; } }

        #endregion

        #region Constructors

        public GGMapMark(TMapMarkRow pRow)
            : base(pRow)
        {
        }

        public GGMapMark()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets full opacity and adds a viewable mark to the main form's custom map objects. The
        /// login handler is removed before it is added, so repeated Init calls leave one
        /// subscription. Saved visibility is read now if a user is logged in, and any error from
        /// that read is swallowed.
        /// </summary>
        public override void Init()
        {
            base.Init();
            Alpha = 1;
            if (CanView)
                FMain.Instance.CustomMapObjects.Add(this);
            GGUser.LoginProcessed -= GGUser_LoginProcessed;
            GGUser.LoginProcessed += GGUser_LoginProcessed;
            if (GGUser.Current != null)
            {
                try
                {
                    Visible = GGUser.Current.GuiSettings.GetObjectVisibility(GetType(), ID);
                }
                catch { }
            }
        }

        /// <summary>
        /// Restores saved visibility once a login leaves a current user, then unsubscribes. A login
        /// with no current user keeps the handler for the next login.
        /// </summary>
        private void GGUser_LoginProcessed(ELoginResult pResult, Exception pError)
        {
            if (GGUser.Current != null)
            {
                Visible = GGUser.Current.GuiSettings.GetObjectVisibility(GetType(), ID);
                GGUser.LoginProcessed -= GGUser_LoginProcessed;
            }
        }

        /// <summary>
        /// Among marks, the active mark (mActive) compares greater than any other mark, and the
        /// rest order by ID. Any other map object orders by ZIndex. A null argument, or one that is
        /// not an ICustomMapObject, compares equal.
        /// </summary>
        public int CompareTo(object pObj)
        {
            var obj = pObj as ICustomMapObject;
            if (obj != null)
                if (obj is GGMapMark)
                {
                    var other = (GGMapMark)obj;
                    if (other.ID != ID && mActive == ID)
                        return 1;
                    if (other.ID != ID && mActive == other.ID)
                        return -1;
                    return ID.CompareTo(other.ID);
                }
                else
                    return ZIndex.CompareTo(obj.ZIndex);
            return 0;
        }

        public void DrawView()
        {
            var map = FMain.Instance.CurrentMap;
            // The box's top-left is the location's pixel shifted back by the pin offset, and
            // DrawPin and DrawLabel add that offset again.
            var boxTopLeft = map.DegreeToPixel(Location) - MapSkin.Current.MapMarkPinOffset;
            SizeF sz;
            // Without the description the text is wrapped to the skin's label width. With it, the
            // width is unlimited, so lines break only at the newline after the label.
            string lbl = Format.SplitString(
                (mDrawDescription ? Label + '\n' + Description : Label),
                mDrawDescription ? int.MaxValue : MapSkin.Current.MapMarkLabelWidth,
                MapSkin.Current.MapMarkLabelFont, out sz);

            // An empty label measures zero height, so a 15-pixel box keeps the mark visible.
            if (sz.Height < 0.00001f)
                sz.Height = 15;

            // A collapsed label always uses the full label width, so every collapsed box has the
            // same width.
            if (!mDrawDescription)
                sz.Width = MapSkin.Current.MapMarkLabelWidth;

            map.ApplyPixelMatrix();

            // shadow
            DrawBox(
                map, boxTopLeft + MapSkin.Current.MapMarkShadowWidth, sz,
                new ColorGL(Alpha * MapSkin.Current.MapMarkShadowColor.fA, MapSkin.Current.MapMarkShadowColor)
                );

            // box
            DrawBox(
                map, boxTopLeft, sz,
                new ColorGL(
                    Alpha * MapSkin.Current.MapMarkBackColor.fA,
                    (Color.IsEmpty  || Color.A == 0 ? MapSkin.Current.MapMarkBackColor : new ColorGL(Color)))
                );

            // text
            DrawLabel(map, boxTopLeft, lbl, sz);

            // pin
            DrawPin(map, boxTopLeft, !IsEditing || !mMouseDown);
            // A highlighter whose Draw returns false is released, so Highlight can start a new
            // one.
            if (mHighlighter != null && !mHighlighter.Draw())
                mHighlighter = null;
        }

        private void DrawPin(MapBase pMap, Vector2F pBoxTopLeft, bool pPinned)
        {
            // The pin is placed from the location's pixel: it is moved left by the bitmap width
            // less MapMarkPinOffsetX and up by the bitmap height before drawing.
            var tImage = pPinned ? MapSkin.Current.MapMarkPinPinned : MapSkin.Current.MapMarkPinNormal;
            pBoxTopLeft += MapSkin.Current.MapMarkPinOffset;

            pBoxTopLeft.X -= tImage.Bitmap.Width - MapSkin.Current.MapMarkPinOffsetX;
            pBoxTopLeft.Y -= tImage.Bitmap.Height;

            pMap.DrawBitmap(pBoxTopLeft, tImage, Alpha, false);
        }

        private void DrawLabel(MapBase pMap, Vector2F pBoxTopLeft, string pLbl, SizeF pLblSz)
        {
            // The cache is keyed on the text alone, and DropCache clears it to force a rebuild.
            // The old image is disposed before it is replaced.
            if (mPrevText != pLbl || mTextImage == null)
            {
                if (mTextImage != null)
                    mTextImage.Dispose();

                var tForeClr = new ColorGL(MapSkin.Current.MapMarkTextColor.fA * Alpha, MapSkin.Current.MapMarkTextColor);
                mTextImage = TextRender.Instance.GetTextImage(
                    pLbl, MapSkin.Current.MapMarkLabelFont, (System.Drawing.Color)tForeClr, System.Drawing.Color.Transparent,
                    System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 0,
                    StringAlignment.Near, false, true);
                mPrevText = pLbl;
            }

            pMap.DrawBitmap(pBoxTopLeft + MapSkin.Current.MapMarkPinOffset, mTextImage, Alpha, false);
        }

        private void DrawBox(MapBase pMap, Vector2F pBoxTopLeft, SizeF pLblSz, ColorGL pColor)
        {
            // The pin offset is added to the text size on the right and bottom as padding. For
            // example, a 120×30 text with an offset of 5 at (100,200) gives a box reaching
            // (225,235).
            mBounds = new Bounds2F();
            mBounds.A = pBoxTopLeft;
            mBounds.Right = pBoxTopLeft.X + pLblSz.Width + MapSkin.Current.MapMarkPinOffset;
            mBounds.Bottom = pBoxTopLeft.Y + pLblSz.Height + MapSkin.Current.MapMarkPinOffset;

            pMap.SetColor(pColor);
            pMap.DrawPolygon(mBounds.ToPolygon());
        }

        public void DrawEdit()
        {
            DrawView();
        }

        public override void StartEdit(Form pParentForm, bool pAllowEditVisual)
        {
            // A newly added mark with no place yet starts in the dragging state, so it follows the
            // cursor until it is clicked into place; one given its place (the map's context menu)
            // stays there.
            if (base.StartEditMapObject(pParentForm, pAllowEditVisual, new FMapMarkEdit(this, pParentForm)))
                mMouseDown = this.RowState == ERowState.New && Location.IsEmpty;
        }

        public void CancelEdit()
        {
            CancelEditMapObject();
        }

        /// <summary>
        /// The save is queued through the main form's StartInvoke.
        /// </summary>
        public void FinishEdit()
        {
            // Editing stops and the mark is shown only if the save succeeds.
            FMain.Instance.StartInvoke(new MethodInvoker(() =>
                {
                    if (FinishEditMapObject())
                        Visible = true;
                }));
        }

        public override void DropCache()
        {
            if (mTextImage != null)
                mTextImage.Dispose();
            mTextImage = null;
            base.DropCache();
        }

        /// <summary>
        /// Tests pixel coordinates only; the degree argument is not used.
        /// </summary>
        public bool IsInside(Vector2F pPixel, Vector2F pDegree)
        {
            return mBounds.ReverseV().IsInsideOrOnEdge(pPixel);
        }

        public bool MouseOver { get; set; }

        public void OnMouseEnter(MapMouseEventArgs pArgs)
        {
        }

        public void OnMouseLeave(MapMouseEventArgs pArgs)
        {
        }

        public bool OnMouseClick(MapMouseEventArgs pArgs)
        {
            if (!IsEditing)
                switch (pArgs.Buttons)
                {
                    case MouseButtons.Left:
                        // A left click outside editing toggles between the short label and the
                        // label with its description, raises OnClick and redraws.
                        mDrawDescription = !mDrawDescription;
                        if (OnClick != null)
                            OnClick(this, EventArgs.Empty);
                        FMain.Instance.CurrentMap.Refresh();
                        return true;
                    case MouseButtons.Right:
                        ShowNormalContextMenu(pArgs);
                        return true;
                }
            else
                switch (pArgs.Buttons)
                {
                    case MouseButtons.Left:
                        // While editing, a left click saves a new mark and ends the edit. On an
                        // existing mark, it moves the mark to the clicked coordinate instead.
                        if (this.RowState == ERowState.New)
                            FinishEdit();
                        else
                        {
                            Location = pArgs.CoordDg;
                            FMain.Instance.CurrentMap.Refresh();
                        }
                        return true;
                }
            return false;
        }

        public bool OnMouseDoubleClick(MapMouseEventArgs pArgs)
        {
            if (OnDoubleClick != null)
            {
                OnDoubleClick(this, EventArgs.Empty);
                return true;
            }
            return false;
        }

        public bool OnMouseDown(MapMouseEventArgs pArgs)
        {
            // A press inside the box while editing starts a drag and consumes the event. Outside
            // editing, a press inside makes this the active mark but returns false, so the event
            // is not consumed.
            if (IsEditing && mBounds.ReverseV().IsInsideOrOnEdge(pArgs.CoordPx))
                {
                    mMouseDown = true;
                    mMoveOffset = pArgs.CoordPx - mBounds.A;
                    FMain.Instance.CurrentMap.Refresh();
                    return true;
                }
            else if (mBounds.ReverseV().IsInsideOrOnEdge(pArgs.CoordPx))
            {
                mActive = ID;
                FMain.Instance.CurrentMap.Refresh();
            }
            return false;
        }

        public bool OnMouseUp(MapMouseEventArgs pArgs)
        {
            if (IsEditing && mMouseDown)
            {
                    mMouseDown = false;
                    FMain.Instance.CurrentMap.Refresh();
                    return true;
                }
            return false;
        }

        public bool OnMouseMove(MapMouseEventArgs pArgs)
        {
            if (!IsEditing)
                return false;
            var tMap = FMain.Instance.CurrentMap;

            // The move cursor shows while dragging or while hovering over the box.
            tMap.SetCursor((!mMouseDown && !mBounds.ReverseV().IsInsideOrOnEdge(pArgs.CoordPx)) ? System.Windows.Forms.Cursors.Default : System.Windows.Forms.Cursors.SizeAll);

            if (mMouseDown)
            {
                // The cursor less the grab offset is converted to degrees and becomes the new
                // Location. For example, a grab at (10,5) inside the box and a cursor at (150,260)
                // place the mark from pixel (140,255).
                Location = FMain.Instance.CurrentMap.PixelToDegree(pArgs.CoordPx - mMoveOffset);
                FMain.Instance.CurrentMap.Refresh();
                return true;
            }
            return false;
        }

        public bool OnKeyDown(MapKeyEventArgs pArgs)
        {
            // Return saves and Escape cancels. Neither key checks IsEditing first.
            switch (pArgs.KeyCode)
            {
                case Keys.Return:
                    FinishEdit();
                    return true;
                case Keys.Escape:
                    CancelEdit();
                    return true;
            }
            return false;
        }

        public void Focus()
        {
            FMain.Instance.CurrentMap.CenterMap(Location);
        }

        public void CenterOnMap()
        {
            FMain.Instance.CurrentMap.CenterMap(Location);
        }

        public void Highlight()
        {
            if (this.mHighlighter == null)
            {
                this.mHighlighter = IHighlighter.GetDefaultHighlighter(this);
                this.mHighlighter.Start();
            }
        }

        private void ShowNormalContextMenu(MapMouseEventArgs pArgs)
        {
            // ItemClicked below identifies items by position, so the order here is fixed: 0 is the
            // disabled bold title, 1 edit, 2 delete and 3 hide. Edit and delete are enabled by the
            // update and delete permissions.
            var tMenu = new ContextMenuStrip();
            tMenu.ItemClicked += NormalMenu_ItemClicked;

            ToolStripMenuItem tMi;

            tMi = new ToolStripMenuItem("Мітка " + Label);
            tMi.Enabled = false;
            tMi.Font = new Font(tMi.Font, FontStyle.Bold);
            tMenu.Items.Add(tMi);

            tMi = new ToolStripMenuItem("Змінити");
            tMi.Enabled = CanUpdate;
            tMenu.Items.Add(tMi);

            tMi = new ToolStripMenuItem("Вилучити");
            tMi.Enabled = CanDelete;
            tMenu.Items.Add(tMi);

            tMi = new ToolStripMenuItem("Сховати");
            tMenu.Items.Add(tMi);
            FMain.Instance.CurrentMap.ShowContextMenu(tMenu, pArgs.CoordPx);
        }

        private void NormalMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var tMenu = (ContextMenuStrip)sender;
            // The handler detaches itself from the menu after the first click.
            tMenu.ItemClicked -= NormalMenu_ItemClicked;

            switch (tMenu.Items.IndexOf(e.ClickedItem))
            {
                case 1:
                    StartEdit(null, true);
                    break;
                case 2:
                    // A mark is deleted only after the user confirms.
                    if (GGMessageBox.Confirm("Ви впевнені, що хочете видалити " + DisplayName + "?"))
                        Delete();
                    break;
                case 3:
                    CLog.Instance.AppendDebug("Hide GGMapMark ID={0}", ID);
                    // Hiding stores the visibility in the user's settings and sends a
                    // DataTableChanged command for the mark table.
                    Visible = false;
                    Cmd.Do(ECmd.DataTableChanged, ETableID.TMapMark);
                    break;
            }
            FMain.Instance.CurrentMap.Refresh();
        }
        #endregion
    }
}
