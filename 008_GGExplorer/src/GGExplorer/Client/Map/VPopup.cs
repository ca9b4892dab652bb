/*
 * Shows fading notification popups in the bottom-right corner of the map, queued so that they
 * appear one after another. A static list holds every popup not yet fully closed. The constructor
 * adds the popup to that list and to the main form's custom map objects, and shows it at once only
 * when it is first, or second behind a popup that is already leaving. Close starts a fade-out and
 * shows the next popup in the list. A 25 ms animation timer steps Alpha by 0.1, and at zero
 * RealClose unhooks the timers and removes the popup from both lists. An optional close timer
 * calls Close after Timeout milliseconds.
 */
namespace GGExplorer.Client.Map
{
    using BusinessLogic;
    using gartenix.Calc;
    using gartenix.Core;
    using Common;
    using Forms;
    using Forms.Map;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using GGExplorer.Client.Map.GGMap;
    using GGExplorer.Client.Tools;

    internal class VPopup : ICustomMapObject, IComparable
    {
        /// <summary>
        /// When true, a click or double click closes the popup; other input is only swallowed.
        /// </summary>
        public readonly bool CanClose;
        public readonly string Caption;
        private System.Windows.Forms.Timer mAppearTimer;
        private MapImage mCaptionImage;
        private System.Windows.Forms.Timer mCloseTimer;
        /// <summary>
        /// Shared by all instances in creation order; Close uses the list order to find which popup
        /// to show next.
        /// </summary>
        private static List<VPopup> mPopups = new List<VPopup>();
        private MapImage mMessageImage;
        private EPopupState mState;
        public readonly string Message;
        public readonly ELogStatus Status;
        /// <summary>
        /// Auto-close delay in milliseconds; zero or less creates no close timer.
        /// </summary>
        public readonly int Timeout;

        public event EventHandler OnClosed;

        public VPopup(ELogStatus pStatus, int pTimeout, string pCaption, string pMessage, bool pCanClose)
        {
            this.Timeout = pTimeout;
            this.Caption = pCaption;
            this.Message = pMessage;
            this.Status = pStatus;
            this.CanClose = pCanClose;
            // Caption and message are wrapped to the skin widths and rendered to images once,
            // here; DrawView only blits them.
            string text = Format.SplitString(this.Caption, (int) MapSkin.Current.PopupCaptionSize.X, MapSkin.Current.PopupCaptionFont);
            this.mCaptionImage = TextRender.Instance.GetTextImage(text, MapSkin.Current.PopupCaptionFont, MapSkin.Current.PopupCaptionColor, Color.Transparent, Color.Transparent, Color.Transparent, 0, StringAlignment.Near, false, true);
            text = GGExplorer.Client.Tools.Format.SplitString(this.Message, (int) MapSkin.Current.PopupMessageSize.X, MapSkin.Current.PopupMessageFont);
            this.mMessageImage = TextRender.Instance.GetTextImage(text, MapSkin.Current.PopupMessageFont, MapSkin.Current.PopupMessageColor, Color.Transparent, Color.Transparent, Color.Transparent, 0, StringAlignment.Center, false, true);
            mPopups.Add(this);
            FMain.Instance.CustomMapObjects.Add(this);
            // Alpha starts at 0, so the popup is invisible until Show fades it in.
            this.Alpha = 0f;
            // Example: A is Visible when B is created, so the count is 2 and B waits; A's Close
            // later shows B. If A were already fading out or Hidden, B would appear at once.
            if (mPopups.Count == 1)
            {
                this.Show();
            }
            else if ((mPopups.Count == 2) && ((mPopups[0].mState == EPopupState.Disappear) || (mPopups[0].mState == EPopupState.Hidden)))
            {
                this.Show();
            }
            // The timer also runs while the popup waits in the queue. Forms timers repeat and this
            // one is never stopped here, so Close is retried every interval and acts only once the
            // popup is Visible.
            if (pTimeout > 0)
            {
                this.mCloseTimer = new System.Windows.Forms.Timer();
                this.mCloseTimer.Tick += new EventHandler(this.mCloseTimer_Tick);
                this.mCloseTimer.Interval = pTimeout;
                this.mCloseTimer.Start();
            }
        }

        public void CancelEdit()
        {
        }

        public void CenterOnMap()
        {
        }

        /// <summary>
        /// Acts only on a Visible popup, so a popup still fading in ignores clicks and timeouts.
        /// OnClosed fires when the fade-out starts, not when the popup is removed.
        /// </summary>
        public void Close()
        {
            if (this.mState == EPopupState.Visible)
            {
                this.mState = EPopupState.Disappear;
                this.StartAnimation();
                int nextIndex = mPopups.IndexOf(this) + 1;
                if (nextIndex < mPopups.Count)
                {
                    mPopups[nextIndex].Show();
                }
                if (this.OnClosed != null)
                {
                    this.OnClosed(this, EventArgs.Empty);
                }
            }
        }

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
            this.DrawView();
        }

        public void DrawView()
        {
            MapBase currentMap = FMain.Instance.CurrentMap;
            // Bottom-right pixel position: map size minus background size minus the screen offset.
            // Example: map 800×600, background 300×100, offset (10,10) gives (490,490).
            Vector2F pCoord = new Vector2F((float) (FMain.Instance.CurrentMap.Width - MapSkin.Current.PopupBg.Bitmap.Width) - MapSkin.Current.PopupScreenOffset.X, (float) (FMain.Instance.CurrentMap.Height - MapSkin.Current.PopupBg.Bitmap.Height) - MapSkin.Current.PopupScreenOffset.Y);
            // Pixel matrix so these coordinates are screen pixels, unlike the degree matrix the
            // ruler uses.
            currentMap.ApplyPixelMatrix();
            currentMap.DrawBitmap(pCoord, MapSkin.Current.PopupBg, this.Alpha, false);
            // Only DEBUG status draws the info icon; every other status gets none.
            switch (this.Status)
            {
                case ELogStatus.DEBUG:
                    currentMap.DrawBitmap(pCoord + MapSkin.Current.PopupIconOffset, MapSkin.Current.PopupInfo, this.Alpha, false);
                    break;
            }
            currentMap.DrawBitmap(pCoord + MapSkin.Current.PopupCaptionOffset, this.mCaptionImage, this.Alpha, false);
            currentMap.DrawBitmap(pCoord + MapSkin.Current.PopupMessageOffset, this.mMessageImage, this.Alpha, false);
        }

        public void DropCache()
        {
        }

        public void FinishEdit()
        {
        }

        public void Focus()
        {
        }

        public bool IsInside(Vector2F pPixel, Vector2F pDegree)
        {
            Vector2F vectorf = new Vector2F((float) (FMain.Instance.CurrentMap.Width - MapSkin.Current.PopupBg.Bitmap.Width) - MapSkin.Current.PopupScreenOffset.X, (float) (FMain.Instance.CurrentMap.Height - MapSkin.Current.PopupBg.Bitmap.Height) - MapSkin.Current.PopupScreenOffset.Y);
            // Same rectangle as DrawView with strict bounds; a Hidden popup is never hit.
            return (((this.mState != EPopupState.Hidden) && (pPixel.X > vectorf.X)) && ((pPixel.X < (vectorf.X + MapSkin.Current.PopupBg.Bitmap.Width)) && (pPixel.Y > vectorf.Y))) && (pPixel.Y < (vectorf.Y + MapSkin.Current.PopupBg.Bitmap.Height));
        }

        public void Highlight()
        {
        }

        private void mAppearTimer_Tick(object sender, EventArgs e)
        {
            // Fade-in adds 0.1 per tick and stops once Alpha reaches 0.9, so a shown popup stays
            // near 0.9, not 1. Fade-out subtracts from there until it reaches zero or less.
            this.Alpha += this.mState == EPopupState.Appear ? 0.1f : -0.1f;
            if (this.Alpha >= 0.9)
            {
                this.mState = EPopupState.Visible;
                this.mAppearTimer.Stop();
            }
            else if (this.Alpha <= 0f)
            {
                this.mState = EPopupState.Hidden;
                this.mAppearTimer.Stop();
                this.RealClose();
            }
            // Refreshes the map on each tick so the new Alpha is drawn.
            FMain.Instance.CurrentMap.Refresh();
        }

        private void mCloseTimer_Tick(object sender, EventArgs e)
        {
            this.Close();
        }

        public void OnMouseEnter(MapMouseEventArgs pArgs)
        {
        }

        public void OnMouseLeave(MapMouseEventArgs pArgs)
        {
        }

        public bool OnKeyDown(MapKeyEventArgs pArgs)
        {
            // All input handlers return true, unlike the ruler's, which return false.
            return true;
        }


        public bool OnMouseClick(MapMouseEventArgs pArgs)
        {
            if (this.CanClose)
            {
                this.Close();
            }
            return true;
        }

        public bool OnMouseDoubleClick(MapMouseEventArgs pArgs)
        {
            if (this.CanClose)
            {
                this.Close();
            }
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

        /// <summary>
        /// Removes the Tick handlers, so later ticks of either timer reach nothing here, then drops
        /// the popup from the main form's objects and from the queue.
        /// </summary>
        private void RealClose()
        {
            if (this.mAppearTimer != null)
            {
                this.mAppearTimer.Tick -= new EventHandler(this.mAppearTimer_Tick);
            }
            if (this.mCloseTimer != null)
            {
                this.mCloseTimer.Tick -= new EventHandler(this.mCloseTimer_Tick);
            }
            FMain.Instance.CustomMapObjects.Remove(this);
            mPopups.Remove(this);
            this.mCloseTimer = null;
            this.mAppearTimer = null;
        }

        private void Show()
        {
            this.mState = EPopupState.Appear;
            this.StartAnimation();
        }

        /// <summary>
        /// Each call creates a new timer; Show and Close both call it, so fade-in and fade-out use
        /// separate timers.
        /// </summary>
        private void StartAnimation()
        {
            this.mAppearTimer = new System.Windows.Forms.Timer();
            this.mAppearTimer.Tick += new EventHandler(this.mAppearTimer_Tick);
            this.mAppearTimer.Interval = 0x19;
            this.mAppearTimer.Start();
        }

        public void StartEdit(Form pParentForm, bool pAllowEditVisual)
        {
        }

        public float Alpha { get; set; }

        public Vector2F CenterDot
        {
            get
            {
                return new Vector2F();
            }
        }

        public bool CanDraw
        {
            get
            {
                // A popup stays drawable through Appear, Visible and Disappear and stops only at
                // Hidden.
                return this.mState != EPopupState.Hidden;
            }
        }

        public bool IsEditing { get; protected set; }

        public int ZIndex
        {
            get
            {
                return 120;
            }
        }

        public bool MouseOver { get; set; }
    }
}
