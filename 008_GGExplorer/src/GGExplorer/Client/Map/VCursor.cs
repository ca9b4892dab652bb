/*
 * Draws a cursor image on the map at one position in degrees; the position either stays where it
 * was set or follows a selected tracker. Commands set the position: selecting a tracker attaches
 * the cursor to it, and selecting a tracking dot that has GPS detaches the cursor and moves it to
 * the dot. Tracker data updates move an attached cursor. A timer also copies the attached
 * tracker's last position at an interval taken from the user's GUI settings.
 */
using System;
using gartenix.Calc;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms;
using System.Windows.Forms;

namespace GGExplorer.Client.Map
{
    internal class VCursor: ICustomMapObject, ICmdClient
    {
        /// <summary>
        /// Cursor location in degrees; DrawView draws it in degree space.
        /// </summary>
        private Vector2F mPosition;
        /// <summary>
        /// The tracker being followed, or null while the cursor stays put; setting Position or
        /// selecting a tracking dot with GPS clears it.
        /// </summary>
        private GGTracker mTracker;

        public int ZIndex
        {
            get { return 120; }
        }

        public bool IsEditing { get; protected set; }

        public float Alpha{get;set;}

        /// <summary>
        /// Setting this detaches the cursor from any tracker, so later updates and timer ticks no
        /// longer move it; it then repaints the map.
        /// </summary>
        public Vector2F Position
        {
            get { return mPosition; }
            set 
            {
                mTracker = null;
                mPosition = value;
                FMain.Instance.CurrentMap.Refresh();
            }
        }

        public Vector2F CenterDot
        {
            get { return mPosition; }
        }

        /// <summary>
        /// The timer starts at 500 ms and runs for the object's lifetime; the first tick that has a
        /// tracker replaces the interval with the one from settings.
        /// </summary>
        public VCursor()
        {
            tmrTrackerMove.Tick += new EventHandler(tmrTrackerMove_Tick);
            tmrTrackerMove.Interval = 500;
            tmrTrackerMove.Start();
        }

        void tmrTrackerMove_Tick(object sender, EventArgs e)
        {
            if (mTracker != null)
            {
                // The setting is in seconds, so 0.25 gives 250 ms. A result of 0 or below, such as
                // 0.0005 truncated to 0, leaves the interval unchanged and skips the position
                // update.
                int timer = (int)(GGUser.Current.GuiSettings.TrackerDriveAnimationTimer * 1000);
                if (timer > 0)
                    tmrTrackerMove.Interval = timer;
                else
                    return;
                // Only the field changes; the map is not repainted here, so the move shows on the
                // next repaint.
                mPosition = mTracker.LastPosition.Position;
            }
        }

        public void DrawView()
        {
            MapBase map = FMain.Instance.CurrentMap;
            map.ApplyDegreeMatrix();
            // Uses the current skin's cursor image, so a skin change shows on the next repaint.
            map.DrawBitmap(mPosition, MapSkin.Current.MapCursor, 1f, true);
        }

        #region ICustomMapObject Members


        public bool MouseOver {get;set;}

        public void OnMouseEnter(MapMouseEventArgs pArgs)
        {
        }

        public void OnMouseLeave(MapMouseEventArgs pArgs)
        {
        }

        public bool OnMouseClick(MapMouseEventArgs pArgs)
        {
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

        public bool OnMouseMove(MapMouseEventArgs pArgs)
        {
            return false;
        }

        public bool OnKeyDown(MapKeyEventArgs pArgs)
        {
            return false;
        }

        public void DrawEdit()
        {
        }

        public void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
        }

        public void CancelEdit()
        {
        }

        public void FinishEdit()
        {
        }

        #endregion

        #region ICustomObject Members


        public bool CanDraw
        {
            get { return true; }
        }

        #endregion

        #region ICompareable Members

        /// <summary>
        /// Sorts by ZIndex descending because of the negation; objects that are not
        /// ICustomMapObject compare as equal.
        /// </summary>
        public int CompareTo(object pObj)
        {
            ICustomMapObject o = pObj as ICustomMapObject;
            if (o != null)
                return -ZIndex.CompareTo(o.ZIndex);
            else
                return 0;
        }

        #endregion

        #region ICustomEventMapObject Members

        public void DropCache()
        {
        }

        public bool IsInside(Vector2F pPixel, Vector2F pDegree)
        {
            return false;
        }

        #endregion

        #region ICustomMapObject Members

        public void Focus()
        {
        }

        public void CenterOnMap()
        {
            FMain.Instance.CurrentMap.CenterMap(Position);
        }

        public void Highlight()
        {
        }

        #endregion

        private Timer tmrTrackerMove = new Timer();

        #region ICmdClient Members

        /// <summary>
        /// Each case repaints the map after moving the cursor; a tracking dot without GPS leaves
        /// both cursor and tracker unchanged.
        /// </summary>
        public void Command(Cmd pCmd)
        {
            switch (pCmd.Command)
            {
                case ECmd.TrackerSelected:
                    // DataRow must be a GGTracker here or the cast throws.
                    mTracker = (GGTracker)pCmd.DataRow;
                    mPosition = mTracker.LastPosition.Position;
                    FMain.Instance.CurrentMap.Refresh();
                    break;
                case ECmd.TrackingDotSelected:
                    if (pCmd.TrackingCell.HasGPS)
                    {
                        mTracker = null;
                        mPosition = pCmd.TrackingCell.Position;
                        FMain.Instance.CurrentMap.Refresh();
                    }
                    break;
                case ECmd.TrackerDataUpdated:
                    if (mTracker != null)
                    {
                        mPosition = mTracker.LastPosition.Position;
                        FMain.Instance.CurrentMap.Refresh();
                    }
                    break;
            }
        }

        /// <summary>
        /// Flags combined with bitwise OR; they match the three cases Command handles.
        /// </summary>
        public ECmd AcceptedCommands
        {
            get
            {
                return ECmd.TrackerSelected | ECmd.TrackingDotSelected | ECmd.TrackerDataUpdated;
            }
        }

        #endregion
    }
}
