/*
 * Draws a map marker and a caption for each transport in a ReportGroup at that transport's latest
 * tracking cell, and can make the whole object blink. The constructor builds one caption per
 * ReportList entry and a matching null cell slot, so mTitle, mCells and ReportList share the same
 * indices. SetTrackingCell fills the slot whose transport ID matches, and DrawView draws only
 * filled slots. Highlight asks IHighlighter.GetDefaultHighlighter for a highlighter.
 * AlphaHighlighter switches the object's Alpha on a timer, and its Draw result tells DrawView when
 * to drop it. CompareTo orders map objects by ZIndex.
 */
using System;
using System.Collections.Generic;
using gartenix.Calc;
using GGExplorer.Client.Report;
using System.Windows.Forms;
using GGExplorer.Client.Map;
using GGExplorer.Client.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Common;

namespace GGExplorer.Client.Map
{
    class VEdgeReport : ICustomMapObject, IComparable
    {
        private ReportGroup mReport;
        /// <summary>
        /// One caption image per ReportList entry, in ReportList order, so index i here names the
        /// same transport as index i in mCells.
        /// </summary>
        private List<MapImage> mTitle = new List<MapImage>();
        /// <summary>
        /// Latest tracking cell per entry. A slot stays null until SetTrackingCell supplies a cell
        /// for that transport.
        /// </summary>
        private List<TrackingDataCell> mCells = new List<TrackingDataCell>();
        /// <summary>
        /// Running highlighter, or null. Highlight creates one only when this is null, and DrawView
        /// clears it once its Draw returns false.
        /// </summary>
        private IHighlighter mHighlighter;

        #region ICustomMapObject Members

        public bool IsEditing { get; protected set; }

        public int ZIndex
        {
            get
            {
                // Fixed value that CompareTo uses to order this object against other map objects.
                return 120;
            }
        }

        public Vector2F CenterDot
        {
            get;
            set;
        }

        public VEdgeReport(ReportGroup pReport)
        {
            mReport = pReport;
            // A null cell is added for every caption, so both lists match ReportList in length and
            // order before any cell arrives.
            foreach (ReportResult res in mReport.ReportList)
            {
                MapImage title = GGMap.TextRender.Instance.GetTextImage(res.Request.TransportSingle.DisplayName, MapSkin.Current.TrackerCaptionFont, MapSkin.Current.TrackerCaptionDefaultColor, 
                    System.Drawing.Color.White, System.Drawing.Color.White, System.Drawing.Color.White, 0, System.Drawing.StringAlignment.Near, false, true);
                mTitle.Add(title);
                mCells.Add(null);
            }
            // Starts fully opaque; a highlighter changes Alpha while blinking.
            Alpha = 1.0f;
            // The object registers itself with the main form's map objects as soon as it is built.
            FMain.Instance.CustomMapObjects.Add(this);
        }


        private void Show()
        {
        }

        public void Close()
        {
        }

        public bool MouseOver
        {
            get;
            set;
        }

        public void OnMouseEnter(MapMouseEventArgs pArgs)
        {
        }

        public void OnMouseLeave(MapMouseEventArgs pArgs)
        {
        }

        public bool OnMouseClick(MapMouseEventArgs pArgs)
        {
            return true;
        }

        public bool OnMouseDoubleClick(MapMouseEventArgs pArgs)
        {
            return true;
        }

        public bool OnMouseDown(MapMouseEventArgs pArgs)
        {
            return true;
        }

        public bool OnMouseUp(MapMouseEventArgs pArgs)
        {
            return true;
        }

        public bool OnMouseMove(MapMouseEventArgs pArgs)
        {
            return true;
        }

        public bool OnKeyDown(MapKeyEventArgs pArgs)
        {
            return true;
        }

        public float Alpha
        {
            get;
            set;
        }

        public void DrawView()
        {
            MapBase lMap = FMain.Instance.CurrentMap;
            lMap.ApplyPixelMatrix();
            // Each marker is drawn with its bottom centre on the cell's pixel position, and the
            // caption is centred above it. Example: cell at pixel (100,200), marker 32x40, caption
            // 60x12. The marker is drawn at (84,160), and the caption at Y 148, X 84+16-30 = 70.
            for (int i = 0; i < mCells.Count; i++)
            {
                TrackingDataCell lCell = mCells[i];
                if (lCell != null)
                {
                    Vector2F pos = lMap.DegreeToPixel(lCell.Position);
                    pos.X -= MapSkin.Current.TrackerMarker.Bitmap.Width / 2;
                    pos.Y -= MapSkin.Current.TrackerMarker.Bitmap.Height;
                    lMap.DrawBitmap(pos, MapSkin.Current.TrackerMarker, Alpha, false);
                    MapImage title = mTitle[i];
                    pos.Y -= title.Bitmap.Height;
                    pos.X += MapSkin.Current.TrackerMarker.Bitmap.Width / 2;
                    pos.X -= title.Bitmap.Width / 2;
                    lMap.DrawBitmap(pos, title, Alpha, false);
                }
            }
            // Draw is called once per frame. When it returns false the reference is dropped, so a
            // later Highlight call can start a new highlighter.
            if (mHighlighter != null && !mHighlighter.Draw())
            {
                mHighlighter = null;
            }
        }

        /// <summary>
        /// Starts false, and CanDraw returns this field as it stands.
        /// </summary>
        public bool Visible = false;

        public bool CanDraw { get { return Visible; } }


        public void DrawEdit()
        {
            DrawView();
        }

        public void StartEdit(Form pParentForm, bool pAllowEditVisual)
        {
        }

        public void CancelEdit()
        {
        }

        public void FinishEdit()
        {
        }

        public void DropCache()
        {
        }

        public bool IsInside(Vector2F pPixel, Vector2F pDegree)
        {
            return false;
        }

        public void Focus()
        {
        }

        public void CenterOnMap()
        {
        }

        public void Highlight()
        {
            // A Highlight call while a highlighter is still running leaves that highlighter as it
            // is and does not restart it.
            if (mHighlighter == null)
            {
                mHighlighter = IHighlighter.GetDefaultHighlighter(this);
                mHighlighter.Start();
            }
        }

        #endregion ICustomMapObject Members

        #region IComparable Members

        public int CompareTo(object pObj)
        {
            // Objects that are not ICustomMapObject compare as equal (0) to this one.
            ICustomMapObject lObj = pObj as ICustomMapObject;
            if (lObj != null)
            {
                return ZIndex.CompareTo(lObj.ZIndex);
            }
            return 0;
        }

        #endregion IComparable Members

        internal void SetTrackingCell(TrackingDataCell pCell)
        {
            // The first entry whose transport ID equals pCell.TransportID gets the cell, replacing
            // any earlier one. A cell with no matching entry is ignored. pCell must not be null.
            for (int i = 0; i < mReport.ReportList.Count; i++)
            {
                if (mReport.ReportList[i].Request.TransportSingle.ID == pCell.TransportID)
                {
                    mCells[i] = pCell;
                    break;
                }
            }
        }
    }


    class AlphaHighlighter : IHighlighter
    {
        private ICustomMapObject mMapObject;
        /// <summary>
        /// This is a Windows Forms timer, so Tick runs on the UI thread, and the map refresh runs
        /// there too.
        /// </summary>
        private Timer mTimer = new Timer();
        /// <summary>
        /// Ticks left before the highlighter stops. Draw reports it as still active while the count
        /// is 0 or more.
        /// </summary>
        private int mCount;

        public AlphaHighlighter(ICustomMapObject pObject)
        {
            mMapObject = pObject;
            mTimer.Interval = MapSkin.Current.HighlightTimerInterval;
            mTimer.Tick += mTimer_Tick;
        }

        private void mTimer_Tick(object sender, EventArgs e)
        {
            // Alpha alternates with the count's parity. Example: a count of 3 gives the blend
            // alpha, then 1.0, then the blend alpha, then 1.0, and the count reaches -1 and the
            // timer stops. For any non-negative start the last tick sets Alpha to 1.0.
            if (mCount % 2 == 0)
            {
                mMapObject.Alpha = 1.0f;
            }
            else
            {
                mMapObject.Alpha = MapSkin.Current.HighlightBlendAlpha;
            }
            if (--mCount < 0)
            {
                Stop();
            }
            FMain.Instance.CurrentMap.Refresh();
        }

        #region IHighlighter Members

        public override void Start()
        {
            mCount = MapSkin.Current.HighlightCount;
            mTimer.Start();
        }

        public override void Stop()
        {
            mTimer.Stop();
        }

        public override bool Draw()
        {
            return mCount >= 0;
        }

        #endregion IHighlighter Members
    }

    abstract class IHighlighter
    {
        #region IHighlighter Members

        public abstract void Start();
        public abstract void Stop();
        public abstract bool Draw();

        #endregion IHighlighter Members

        /// <summary>
        /// Highlight gets every new highlighter from this method, which returns a new
        /// ModernHighlighter for the object.
        /// </summary>
        public static IHighlighter GetDefaultHighlighter(ICustomMapObject pObject)
        {
            return new ModernHighlighter(pObject);
        }
    }
}
