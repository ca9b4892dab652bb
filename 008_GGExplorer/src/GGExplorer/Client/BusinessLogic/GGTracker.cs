/*
 * Draws one tracker on the map and handles the user's actions on it. DrawView draws the tracker's
 * path, its caption and its status dot, and records a hit box that OnMouseClick and IsInside use
 * later. Captions from all trackers share one static list of placed rectangles, so each later
 * caption avoids the earlier ones until ClearCache empties the list. DrawView also starts a static
 * timer on first use; each tick moves any tracker with pending move ticks one step along its move
 * vector, then refreshes or re-centres the map. Focus keeps a single selected tracker in a static
 * field, and CompareTo sorts that tracker apart from the others.
 */
using System;
using System.Collections.Generic;
using GGExplorer.Common;
using System.Windows.Forms;
using GGExplorer.Client.Map;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Report;
using GGExplorer.Client.Forms.Report;
using GGExplorer.Client.Forms.Transport;
using gartenix.Calc;
using System.Drawing;
using GGExplorer.DataLib;
using gartenix.Calc.Geometry2;
using gartenix.GL;
using GGExplorer.Client.Map.GGMap;
using gartenix.Core;

namespace GGExplorer.Client.BusinessLogic
{
    partial class GGTracker : GGTrackerBase, ICustomMapObject, IComparable
    {
        /// <summary>
        /// The only tracker with mIsSelected set; Focus clears the flag on the previous holder
        /// before taking it.
        /// </summary>
        private static GGTracker mSelectedTracker;
        private ColorGL mLastColor;
        private MapImage mCaptionImage;
        /// <summary>
        /// The caption text and colour are kept so DrawCaption rebuilds mCaptionImage only when
        /// either one changes.
        /// </summary>
        private string mLastCaption = "";
        /// <summary>
        /// Screen hit box: DrawView sets a 10 px square around the dot and DrawPath extends it over
        /// every drawn path point; IsInside tests against it.
        /// </summary>
        private Bounds2F mBounds;
        private bool mIsSelected;
        /// <summary>
        /// Caption rectangles placed so far, shared by all trackers; these accumulate until
        /// ClearCache is called.
        /// </summary>
        static readonly List<Bounds2F> mCaptionRects = new List<Bounds2F>(200);
        private IHighlighter mHighlighter;
        private ToolTip mToolTip;
        public event EventHandler OnClick, OnDoubleClick;

        #region ICustomMapObject Members
        public bool Visible { get; set; }

        public float Alpha { get; set; }

        public bool PathVisible { get; set; }

        public int ZIndex { get { return 110; } }

        public bool CanDraw
        {
            // Also guards every use of LastPosition in DrawView, which returns at once when this
            // is false.
            get { return Visible && LastPosition != null && LastPosition.HasGPS && CanView; }
        }

        public Vector2F CenterDot { get { return LastPosition.Position; } }

        #endregion

        /// <summary>
        /// Created on the first DrawView of any tracker and shared by all trackers.
        /// </summary>
        private static System.Windows.Forms.Timer tmrTrackerMoveTimer;

        public static void ClearCache()
        {
            mCaptionRects.Clear();
        }

        public GGTracker() { }

        public GGTracker(TTrackerRow pRow)
            : base(pRow)
        {
        }

        public override void Init()
        {
            base.Init();
            // Registers the tracker as a map object, so the map calls its draw and mouse handlers.
            FMain.Instance.CustomMapObjects.Add(this);
            Alpha = 1.0f;
            PathVisible = true;
            // Trackers are loaded once the user is in, after UserLoggedIn, so they take that
            // user's visibility here, keyed as there.
            if (GGUser.Current != null)
                Visible = GGUser.Current.GuiSettings.GetObjectVisibility(typeof(GGTransport), (mRow.TransportID == 0) ? ID : mRow.TransportID, true);
        }

        public override void Command(Cmd pCmd)
        {
            base.Command(pCmd);
            switch (pCmd.Command)
            {
                case ECmd.UserLoggedIn:
                    // Keyed by the transport ID when a transport is attached and by the tracker ID
                    // otherwise, matching the key that Init and the hide menu item use.
                    Visible = GGUser.Current.GuiSettings.GetObjectVisibility(typeof(GGTransport), (Transport == null) ? ID : Transport.ID, true);
                    break;
            }
        }

        public void DrawView()
        {
            if (!CanDraw) return;

            // The first DrawView starts the timer at 500 ms; each tick then resets the interval
            // from the user's animation setting.
            if (tmrTrackerMoveTimer == null)
            {
                tmrTrackerMoveTimer = new Timer();
                tmrTrackerMoveTimer.Tick += new EventHandler(tmrTrackerMoveTimer_Tick);
                tmrTrackerMoveTimer.Interval = 500;
                tmrTrackerMoveTimer.Start();
            }

            // Filtering only dims this frame: the saved alpha is restored at the end, so the
            // lowered value does not build up across redraws.
            float oldAlpha = this.Alpha;

            if (Transport != null)
                Alpha = Math.Min(Alpha, FMain.Instance.LogistFilter.PassFilter(Transport) ? 1.0f : 0.5f);

            MapBase map = FMain.Instance.CurrentMap;
            map.ApplyPixelMatrix();

            Vector2F nowPx = map.DegreeToPixel(LastPosition.Position);
            // The Y axis runs so that Top is Y+5 and Bottom is Y-5; OnMouseClick builds its box
            // the same way.
            mBounds.Top = nowPx.Y + 5;
            mBounds.Left = nowPx.X - 5;
            mBounds.Right = nowPx.X + 5;
            mBounds.Bottom = nowPx.Y - 5;

            if (PathVisible)
                DrawPath(map);

            // The path is drawn even when the dot is off screen, but the caption and dot are drawn
            // only when the dot's pixel lies inside the map.
            if (map.Bounds.Contains((Point)nowPx))
            {
                DrawCaption(map, nowPx);
                DrawDot(map, nowPx);
            }

            if (mHighlighter != null)
                if (!mHighlighter.Draw())
                    mHighlighter = null;

            Alpha = oldAlpha;
        }

        private void DrawPath(MapBase pMap)
        {
            // Needs at least two cells to draw a segment; with fewer, Visible flags keep their old
            // values.
            if (mPath.Count < 2) return;

            float lineWidth = MapSkin.Current.TrackingLineWidth;
            if (GGUser.Current.GuiSettings.TrackingLineWidthMode == ETrackingLineMode.Custom)
                lineWidth = GGUser.Current.GuiSettings.TrackingLineCustomWidth;

            pMap.SetLineWidth((int)lineWidth);

            ColorGL lineColor;
            switch (GGUser.Current.GuiSettings.TrackingLineColorMode)
            {
                case ETrackingLineMode.Transport:
                    lineColor = Transport == null ? MapSkin.Current.TrackingLineColor : Transport.Color;
                    break;
                case ETrackingLineMode.Custom:
                    lineColor = GGUser.Current.GuiSettings.TrackingLineCustomColor;
                    break;
                default:
                    lineColor = MapSkin.Current.TrackingLineColor;
                    break;
            }

            lineColor = new ColorGL(Alpha * lineColor.fA, lineColor);

            // Alpha lost per faded segment; for example A=255 and TailShadeSize=5 give 51, so five
            // faded segments reach zero.
            int shadeIncrement = lineColor.A / GGUser.Current.GuiSettings.TailShadeSize;

            float minDistance = GGUser.Current.GuiSettings.MinTrackingDotDistance;

            // Cells at or below this speed get the stop dot; with no transport, only speed 0
            // counts as stopped.
            ushort STOP_SPEED = (this.Transport == null) ? (ushort)0 : (ushort)this.Transport.Config.SpeedDriveMin;

            int tailStartPos = GGUser.Current.GuiSettings.TailShadeSize;
            int tailEndPos = GGUser.Current.GuiSettings.TailMaxSize;
            MapImage speedDefDot;

            // Walks from the newest cell back to the oldest, drawing each segment from the last
            // drawn point to the current one.
            TrackingDataCell lastCell = mPath[mPath.Count - 1];
            lastCell.Visible = true;
            Vector2F lastPx = pMap.DegreeToPixel(lastCell.Position), thisPx;
            for (int i = mPath.Count - 2; i >= 0; --i)
            {
                TrackingDataCell tdc = mPath[i];
                tdc.Visible = false;
                thisPx = pMap.DegreeToPixel(tdc.Position);

                // Points closer than minDistance pixels to the last drawn point stay invisible and
                // are skipped; lastPx is not advanced, so the next segment bridges the gap.
                if ((lastPx - thisPx).Length() < minDistance)
                {
                    continue;
                }

                // Cells at or before index pos are in the faded tail; for example 100 cells,
                // TailMaxSize 50 and TailShadeSize 5 give pos 55, and each segment drawn from
                // there back loses shadeIncrement alpha.
                int pos = mPath.Count - (tailEndPos - tailStartPos);
                if (pos > 0 && i <= pos)
                {
                    int alpha = lineColor.A - shadeIncrement;
                    // The value is clamped at zero so the byte does not wrap round to an opaque
                    // value.
                    lineColor.A = (byte)(alpha < 0 ? 0 : alpha);
                }

                pMap.SetColor(lineColor);
                pMap.DrawLine(lastPx, thisPx);

                mBounds.Extend(thisPx);

                speedDefDot = MapSkin.Current.TrackingDotDefault;
                if (lastCell.Speed <= STOP_SPEED)
                    speedDefDot = MapSkin.Current.TrackingDotStop;

                // The dot is drawn at the segment's newer end using that cell's speed, with the
                // faded alpha of the segment.
                pMap.DrawBitmap(lastPx, speedDefDot, lineColor.fA, true);

                lastPx = thisPx;
                lastCell = tdc;
                // Only cells marked visible here can be hit by OnMouseClick.
                tdc.Visible = true;
            }
            speedDefDot = MapSkin.Current.TrackingDotDefault;
            if (lastCell.Speed <= STOP_SPEED)
                    speedDefDot = MapSkin.Current.TrackingDotStop;
            // Draws the dot for the oldest drawn point, which no segment's start covered; with
            // every cell skipped, this is the newest cell.
            pMap.DrawBitmap(lastPx, speedDefDot, lineColor.fA, true);
        }

        private void DrawDot(MapBase pMap, Vector2F pPositionPx)
        {
            // The run icon is the default; Stay and NoGPS both use the halt icon.
            MapImage dot = MapSkin.Current.TrackerRun;

            switch (this.Status)
            {
                case ETrackerStatus.NoGPS:
                    dot = MapSkin.Current.TrackerHalt;
                    break;
                case ETrackerStatus.Offline:
                    dot = MapSkin.Current.TrackerNoGSM;
                    break;
                case ETrackerStatus.Stay:
                    dot = MapSkin.Current.TrackerHalt;
                    break;
            }

            pMap.DrawBitmap(pPositionPx, dot, Alpha, true);

            // Only one overlay is drawn, in this order of priority: battery, no GPS, disabled,
            // then the schedule marker.
            if (Transport != null && Transport.BatterySensor != null && Transport.IsOnBattery)
                pMap.DrawBitmap(pPositionPx + MapSkin.Current.TrackerBatteryWarnOffset,
                    MapSkin.Current.TrackerBatteryWarnImage, Alpha, false);
            else if (Status == ETrackerStatus.NoGPS)
                pMap.DrawBitmap(pPositionPx + MapSkin.Current.TrackerGPSWarnOffset,
                    MapSkin.Current.TrackerGPSWarnImage, Alpha, false);
            else if (Transport != null && Transport.IsDisabled)
                pMap.DrawBitmap(pPositionPx + MapSkin.Current.TrackerDisabledOffset,
                    MapSkin.Current.TrackerDisabledImage, Alpha, false);
            else if (Transport != null)
            {
                TimeSpan t = DateTime.Now - Transport.Config.ScheduleAt;
                // t is now minus ScheduleAt, so this matches a schedule time from 3 days ago up to
                // 7 days ahead; it reuses the battery image at the disabled offset.
                if (t.TotalDays <= 3 && t.TotalDays >= -7)
                    pMap.DrawBitmap(pPositionPx + MapSkin.Current.TrackerDisabledOffset,
                        MapSkin.Current.TrackerBatteryWarnImage, Alpha, false);
            }
        }

        private void DrawCaption(MapBase pMap, Vector2F pPositionPx)
        {
            if (!GGUser.Current.GuiSettings.ShowTransporTitle) return;

            ColorGL caption_color = MapSkin.Current.TrackerCaptionDefaultColor;

            switch (Status)
            {
                case ETrackerStatus.Stay:
                    caption_color = MapSkin.Current.TrackerCaptionStayColor;
                    break;
                case ETrackerStatus.Run:
                    caption_color = MapSkin.Current.TrackerCaptionRunColor;
                    break;
            }

            string caption = Transport == null ? DisplayName : Transport.DisplayName;

            // Rebuilding only on change avoids rendering text every frame; the old image is
            // disposed before it is replaced.
            if (mCaptionImage == null || mLastCaption != caption || caption_color != mLastColor)
            {
                if (mCaptionImage != null)
                    mCaptionImage.Dispose();
                mLastCaption = caption;
                mLastColor = caption_color;
                mCaptionImage = TextRender.Instance.GetTextImage(caption,
                    MapSkin.Current.TrackerCaptionFont, caption_color, System.Drawing.Color.Transparent,
                    System.Drawing.Color.Transparent, MapSkin.Current.TrackerCaptionOutlineColor, 0, StringAlignment.Near, false, true);
            }

            float captionOffset = MapSkin.Current.TrackerCaptionOffset;

            // Bounds2F takes left, right, top, bottom, so this is an image-sized rectangle at the
            // origin.
            Bounds2F captionRect = new Bounds2F(0, mCaptionImage.Bitmap.Width, mCaptionImage.Bitmap.Height, 0);
            // First placement is diagonal from the dot; for example, offset 10, a 60x14 image and
            // the dot at (200,100) give left 130, right 190, Y from 76 to 90.
            captionRect.Move(pPositionPx.X - captionOffset - mCaptionImage.Bitmap.Width,
                pPositionPx.Y - captionOffset - mCaptionImage.Bitmap.Height);

            Vector2F labelOuterPoint = captionRect.B;
            Vector2F labelTailPoint = captionRect.A;

            // Up to three more corners are tried; with the example, the label moves right to
            // 210..270, then by 2*offset in Y to 96..110, then back left to 130..190. The last try
            // is kept even if it still overlaps.
            if (IsBoundsIntersects(captionRect))
            {
                captionRect.Move(captionOffset * 2 + mCaptionImage.Bitmap.Width, 0);
                // The outer point is the label corner nearest the dot side and the tail point is
                // the far corner along the same edge; they swap when the label is mirrored.
                labelOuterPoint = captionRect.A;
                labelTailPoint = captionRect.B;

                if (IsBoundsIntersects(captionRect))
                {
                    captionRect.Move(0, 2 * captionOffset);
                    labelOuterPoint = captionRect.A;
                    labelTailPoint = captionRect.B;

                    if (IsBoundsIntersects(captionRect))
                    {
                        captionRect.Move(-captionOffset * 2 - mCaptionImage.Bitmap.Width, 0);
                        labelOuterPoint = captionRect.B;
                        labelTailPoint = captionRect.A;
                    }
                }
            }

            pMap.SetColor(new ColorGL(Alpha * MapSkin.Current.TrackerCaptionLineColor.fA, MapSkin.Current.TrackerCaptionLineColor));
            pMap.SetBrushMask(65535);
            pMap.SetLineWidth(MapSkin.Current.TrackerCaptionLineWidth);
            // Leader line from the dot to the label corner, then along the label's edge.
            pMap.DrawLine(pPositionPx, labelOuterPoint);
            pMap.DrawLine(labelOuterPoint, labelTailPoint);

            pMap.SetColor(new ColorGL(Alpha * caption_color.fA, caption_color));
            pMap.DrawBitmap(captionRect.D, mCaptionImage, Alpha, false);

            // Recording the rectangle makes later captions in the same frame avoid this one.
            mCaptionRects.Add(captionRect);
        }

        private bool IsBoundsIntersects(Bounds2F pRect)
        {
            foreach (Bounds2F captionRect in mCaptionRects)
                if (pRect.IsInsideOrIntersect(captionRect))
                    return true;
            return false;
        }

        public void DrawEdit()
        {
            DrawView();
        }

        public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
            if (Transport != null)
            {
                // A tracker attached to a transport opens the transport editor instead of its own.
                CLog.Instance.AppendDebug("Going edit GGTransport ID={0}", ID);
                FTransportEdit f = new FTransportEdit(Transport);
                f.Show();
            }
            else
            {
                CLog.Instance.AppendDebug("Going edit GGTracker ID={0}", ID);
                new FTrackerEdit(this).Show();
            }
        }

        /// <summary>
        /// A tracker is edited in its forms, not on the map, so it is in map editing only if
        /// another caller put it there.
        /// </summary>
        public void CancelEdit()
        {
            CancelEditMapObject();
        }

        public void FinishEdit()
        {
            if (IsEditing)
                FinishEditMapObject();
        }

        public override void DropCache()
        {
            base.DropCache();

            mLastCaption = "";
            if (mCaptionImage != null)
            {
                mCaptionImage.Dispose();
                mCaptionImage = null;
            }

            // A tracker without a transport is always made visible; otherwise the stored setting
            // wins, with the current value as its default.
            if (GGUser.Current != null)
                this.Visible = Transport == null
                    ? true
                    : GGUser.Current.GuiSettings.GetObjectVisibility(typeof(GGTransport), Transport.ID, Visible);
        }

        #region ICustomMapObject Members


        public bool MouseOver { get; set; }

        public void OnMouseEnter(MapMouseEventArgs pArgs)
        {
        }

        public void OnMouseLeave(MapMouseEventArgs pArgs)
        {
            // The tooltip is hidden and disposed on the UI thread through StartInvoke.
            if (mToolTip != null) FMain.Instance.StartInvoke(
                delegate { mToolTip.Hide(FMain.Instance.CurrentMap); mToolTip.Dispose(); mToolTip = null; });
        }

        public bool OnMouseClick(MapMouseEventArgs pArgs)
        {
            Vector2F nowPx = FMain.Instance.CurrentMap.DegreeToPixel(this.LastPosition.Position);
            // Same 10 px square around the dot as in DrawView; the dot wins over path dots beneath
            // it.
            Bounds2F nowRect = new Bounds2F(nowPx.X - 5, nowPx.X + 5, nowPx.Y + 5, nowPx.Y - 5);

            if (nowRect.IsInsideOrOnEdge(pArgs.CoordPx))
            {
                Focus();
                if (OnClick != null) OnClick(this, EventArgs.Empty);
                return true;
            }

            // Path dots use a smaller 6 px square and only the ones DrawPath last drew; the first
            // hit in path order, oldest first, is the one reported.
            foreach (TrackingDataCell tdc in mPath)
            {
                if (tdc.Visible)
                {
                    nowPx = FMain.Instance.CurrentMap.DegreeToPixel(tdc.Position);
                    nowRect.Left = nowPx.X - 3;
                    nowRect.Right = nowPx.X + 3;
                    nowRect.Top = nowPx.Y + 3;
                    nowRect.Bottom = nowPx.Y - 3;

                    if (nowRect.IsInsideOrOnEdge(pArgs.CoordPx))
                    {
                        Cmd.Do(ECmd.TrackingDotSelected, tdc);
                        return true;
                    }
                }
            }
            return false;
        }

        public bool OnMouseDoubleClick(MapMouseEventArgs pArgs)
        {
            if (!IsEditing)
            {
                // A subscriber to OnDoubleClick replaces the default editor.
                if (OnDoubleClick != null) OnDoubleClick(this, EventArgs.Empty); else
                    StartEdit(null, false);

                return true;
            }
            return false;
        }

        public bool OnMouseDown(MapMouseEventArgs pArgs)
        {
            if (pArgs.Buttons == MouseButtons.Right)
            {
                ShowMenu(pArgs);
                return true;
            }
            return false;
        }

        public bool OnMouseUp(MapMouseEventArgs pArgs)
        {
            return false;
        }

        public bool OnMouseMove(MapMouseEventArgs pArgs)
        {
            // The inner null check repeats this one because several mouse moves can queue
            // delegates before the first one creates the tooltip.
            if (mToolTip == null && Transport != null && !String.IsNullOrEmpty(Transport.Tooltip)) FMain.Instance.StartInvoke(delegate
                {
                    if (mToolTip == null)
                    {
                        mToolTip = new ToolTip();
                        mToolTip.ShowAlways = true;
                        mToolTip.AutomaticDelay = 1000;
                        // Shown one cursor height below the pointer so the cursor does not cover
                        // it.
                        mToolTip.Show(Transport.Tooltip, FMain.Instance.CurrentMap, (int)pArgs.CoordPx.X, (int)pArgs.CoordPx.Y + Cursor.Current.Size.Height);
                    }
                });
            return false;
        }

        public bool OnKeyDown(MapKeyEventArgs pArgs)
        {
            return false;
        }

        #endregion

        #region IComparable Members

        public int CompareTo(object pObj)
        {
            ICustomMapObject ICMO = pObj as ICustomMapObject;
            if (ICMO != null)
            {
                GGTracker tr = ICMO as GGTracker;
                if (tr != null)
                {
                    // The selected tracker sorts after every other tracker, whatever its status;
                    // the others sort by status, then by ID.
                    if (mIsSelected != tr.mIsSelected) return mIsSelected ? 1 : -1;
                    return tr.Status == Status ? ID.CompareTo(tr.ID) : Status.CompareTo(tr.Status);
                }
                else return this.ZIndex.CompareTo(ICMO.ZIndex);
            }
            return 0;
        }

        #endregion

        private delegate void VectorHandler(Vector2F pVector);

        public bool IsInside(Vector2F pPixel, Vector2F pDegree)
        {
            return mBounds.IsInside(pPixel);
        }

        public void Focus()
        {
            // The map is re-centred only when the tracker lies outside the current view.
            if (!FMain.Instance.CurrentMap.GetGeoBounds().IsInsideOrOnEdge(this.LastPosition.Position))
                FMain.Instance.CurrentMap.CenterMap(this.LastPosition.Position);
            Cmd.Do(ECmd.TrackerSelected, (IGGLogicBase)this);
            if (mSelectedTracker != null) mSelectedTracker.mIsSelected = false;
            mIsSelected = true;
            mSelectedTracker = this;
        }

        public void CenterOnMap()
        {
            if (this.CanDraw) FMain.Instance.CurrentMap.CenterMap(this.LastPosition.Position);
        }

        public void Highlight()
        {
            // Only one highlight runs at a time; a request during a running highlight does
            // nothing.
            if (mHighlighter == null)
            {
                mHighlighter = IHighlighter.GetDefaultHighlighter(this);
                mHighlighter.Start();
            }
        }

        private void ShowMenu(MapMouseEventArgs pArgs)
        {
            ContextMenuStrip mnu = new ContextMenuStrip();
            // mnu_ItemClicked dispatches by item index, so the order of these five items must
            // match its cases.
            mnu.Items.Add(new ToolStripMenuItem("Рейсовий звіт") { Enabled = Transport != null && !ReportView.Instance.HasGroupReport });
            mnu.Items.Add(new ToolStripMenuItem("Стеження") { Checked = IsTracking });
            mnu.Items.Add(new ToolStripMenuItem("Показувати шлях") { Checked = PathVisible });
            mnu.Items.Add(new ToolStripMenuItem("Приховати"));
            mnu.Items.Add(new ToolStripMenuItem("Властивості"));
            mnu.Items.Add(new ToolStripSeparator());
            MapBase.AppendCreateMenu(mnu, pArgs.CoordDg);
            mnu.ItemClicked += mnu_ItemClicked;
            FMain.Instance.CurrentMap.ShowContextMenu(mnu, pArgs.CoordPx);
        }

        private void mnu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ContextMenuStrip mnu = (ContextMenuStrip)sender;
            // Detaches the handler so this menu instance does not dispatch again.
            mnu.ItemClicked -= mnu_ItemClicked;
            int idx = mnu.Items.IndexOf(e.ClickedItem);
            // Indexes past 4, the separator and the items added by AppendCreateMenu, match no case
            // here.
            switch (idx)
            {
                case 0:
                    new FReportTripRequest(Transport).Show();
                    break;
                case 1:
                    this.IsTracking = !IsTracking;
                    FMain.Instance.CurrentMap.Refresh();
                    break;
                case 2:
                    PathVisible = !PathVisible;
                    FMain.Instance.CurrentMap.Refresh();
                    break;
                case 3:
                    // Hides under the same key as Init, then announces a transport table change so
                    // other views pick up the new visibility.
                    long id = Transport == null ? ID : Transport.ID;
                    CLog.Instance.AppendDebug("Hide GGTransport ID={0}", id);
                    Visible = false;
                    GGUser.Current.GuiSettings.SetObjectVisibility(typeof(GGTransport), id, Visible);
                    Cmd.Do(ECmd.DataTableChanged, ETableID.TTransport);
                    break;
                case 4:
                    this.StartEdit(null, false);
                    return;
            }
        }

        public static void TerminateTracking()
        {
            foreach (GGTracker tracker in GetAll())
                tracker.IsTracking = false;
        }

        /// <summary>
        /// Resets the flash bookkeeping in the tracker config and records the starting user and
        /// time; Save persists the change.
        /// </summary>
        public void StartFlash(int pTryCount, int pTimeout)
        {
            GGTrackerConfig.FlashTryCount = pTryCount;
            GGTrackerConfig.FlashFailCount = 0;
            GGTrackerConfig.FlashStatus = EGGTrackerFlashStatus.Started;
            GGTrackerConfig.FlashStatusTime = DateTime.Now;
            GGTrackerConfig.FlashLastTry = DateTime.MinValue;
            GGTrackerConfig.FlashSuccessVersion = "";
            GGTrackerConfig.FlashTimeout = pTimeout;
            GGTrackerConfig.FlashStartBy = GGUser.Current.ID;
            GGTrackerConfig.FlashStartTime = DateTime.Now;

            Save();
        }

        internal void StopFlash()
        {
            GGTrackerConfig.FlashStatus = EGGTrackerFlashStatus.Cancelled;
            GGTrackerConfig.FlashStatusTime = DateTime.Now;
            GGTrackerConfig.FlashStartBy = GGUser.Current.ID;

            Save();
        }

        private static void tmrTrackerMoveTimer_Tick(object sender, EventArgs e)
        {
            // The setting is in seconds; zero or less leaves the interval unchanged and skips
            // moving.
            int timerInterval = (int)(GGUser.Current.GuiSettings.TrackerDriveAnimationTimer * 1000);
            if (timerInterval > 0)
                tmrTrackerMoveTimer.Interval = timerInterval;
            else
                return;

            bool refreshMap = false;
            Vector2F trackingPos = new Vector2F();

            foreach (GGTracker t in mRowCache.Values)
            {
                if (t.mMoveTickCounter > 0)
                {
                    // The step is added in double precision, then stored back as float.
                    Vector2D pos = new Vector2D(t.LastPosition.Position);
                    pos += t.mMoveVector;

                    t.LastPosition.Position = new Vector2F(pos.X, pos.Y);
                    t.mMoveTickCounter--;

                    // If several tracked trackers move, the last one enumerated decides where the
                    // map is centred.
                    if (t.IsTracking)
                        trackingPos = t.LastPosition.Position;

                    refreshMap = true;
                }
            }

            // A tracked move re-centres the map, which takes the place of a plain refresh; both
            // are called through InvokeMethod.
            if (refreshMap && FMain.Instance.CurrentMap.IsHandleCreated)
                if (trackingPos.IsEmpty)
                    FMain.Instance.InvokeMethod(new MethodInvoker(FMain.Instance.CurrentMap.Refresh));
                else
                    FMain.Instance.InvokeMethod(new VectorHandler(FMain.Instance.CurrentMap.CenterMap), trackingPos);
        }
    }
}
