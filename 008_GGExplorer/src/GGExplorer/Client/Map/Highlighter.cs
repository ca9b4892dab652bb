/*
 * Draws animated red rings around a map object, and defines a second highlighter type whose
 * members return fixed values and otherwise do nothing. Start adds the ring highlighter to the
 * main form's custom map objects and starts a 50 ms timer whose ticks only repaint the current
 * map. Each repaint calls DrawView, which draws the rings and advances the animation at most once
 * per 50 ms of wall time. When the animation ends, DrawView calls Stop, which removes the object
 * from that list and halts the timer, and Draw then reports false.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using gartenix.Calc;
using GGExplorer.Client.Forms;
using GGExplorer.Client.BusinessLogic;
using System.Drawing;
using gartenix.GL;
using gartenix.Calc.Geometry2;
using System.Windows.Forms;


namespace GGExplorer.Client.Map
{
    /// <summary>
    /// Reads only the wrapped object's CenterDot; the rings grow outward from that point and fade
    /// as their radius grows.
    /// </summary>
    internal class ModernHighlighter : IHighlighter, ICustomMapObject
    {
        /// <summary>
        /// A Windows Forms timer, so its ticks run on the UI thread; it drives repaints only and
        /// never touches the animation state.
        /// </summary>
        private Timer mTimer = new Timer();
        private ICustomMapObject mObject;
        /// <summary>
        /// Counts ring cycles completed since Start; once it passes MaxTotalCount, no new rings are
        /// added and the innermost rings start dropping away.
        /// </summary>
        private int mTotalCount;
        /// <summary>
        /// Time of the last animation step; because it starts at its default value, the first
        /// DrawView after construction advances at once.
        /// </summary>
        private DateTime mPrevDrawTime;
        /// <summary>
        /// Index of the innermost ring still drawn; raising it removes rings from the inside out.
        /// </summary>
        private int mStartIndex;
        private const float LineWidth = 8;
        private const float OffsetWidth = 3;
        private const float AnimateStep = 2;
        private const int MaxCount = 5;
        private const int MaxTotalCount = MaxCount-1;
        private const int AnimateTime = 50;

        public ModernHighlighter(ICustomMapObject pObject)
        {
            mObject = pObject;
            mTimer.Interval = AnimateTime;
            mTimer.Tick += new EventHandler(mTimer_Tick);
        }

        void mTimer_Tick(object sender, EventArgs e)
        {
            FMain.Instance.CurrentMap.Refresh();
        }

        /// <summary>
        /// Resets all animation state, so the same instance can run again after it has finished.
        /// </summary>
        public override void Start()
        {
            mCount = 1;
            mTotalCount = 0;
            mSmallRadius = 0;
            mStartIndex = 0;
            FMain.Instance.CustomMapObjects.Add(this);
            mTimer.Start();
        }

        public override void Stop()
        {
            FMain.Instance.CustomMapObjects.Remove(this);
            mTimer.Stop();
        }

        /// <summary>
        /// Reports whether the animation is still running; it is false after any Stop, including
        /// the one DrawView calls when the rings have faded out.
        /// </summary>
        public override bool Draw()
        {
            return mTimer.Enabled;
        }

        /// <summary>
        /// Approximates a circle with points every π/20 radians around pCenter, then adds the first
        /// point again so the polyline closes. Coordinates are in whatever space the map's current
        /// matrix uses; DrawView calls it in pixel space.
        /// </summary>
        private void DrawCircle(MapBase pMap,Vector2F pCenter, float pRadius)
        {
            const double AngleStep = Math.PI / 20;
            Polyline2F pl = new Polyline2F();
            for (double a = 0; a < 2*Math.PI; a += AngleStep)
            {
                Vector2F p = new Vector2F(pCenter.X + pRadius * Math.Cos(a), pCenter.Y + pRadius * Math.Sin(a));
                pl.Add(p);
            }
            pl.Add(pl.First);
            pMap.DrawPolyline(pl);
        }

        #region ICustomObject Members

        public int ZIndex
        {
            get { return 120; }
        }

        public bool IsEditing
        {
            get { return false; }
        }

        public bool CanDraw
        {
            get { return true; }
        }

        public float Alpha{get;set;}

        public Vector2F CenterDot
        {
            get { return new Vector2F(); }
        }

        /// <summary>
        /// One past the index of the outermost ring drawn; it is capped at MaxCount.
        /// </summary>
        private int mCount = 1;
        /// <summary>
        /// Radius of the innermost ring in pixels. It grows by AnimateStep and drops back to 0
        /// after passing one ring spacing, so the rings seem to move outward without a break.
        /// </summary>
        private float mSmallRadius;

        public void DrawView()
        {
            Vector2F c = mObject.CenterDot;
            MapBase map = FMain.Instance.CurrentMap;
            // Switches to pixel space so that line width and radii are screen pixels at any zoom;
            // the degree matrix and a line width of 1 are restored at the end.
            map.ApplyPixelMatrix();
            c = map.DegreeToPixel(c);
            map.SetLineWidth((int)LineWidth);
            for (int i = mStartIndex; i < mCount;i++)
            {
                // Rings sit LineWidth+OffsetWidth = 11 pixels apart. Example: i = 2 with
                // mSmallRadius 4 gives radius 26 and alpha 1 − 26/44 ≈ 0.41. The limit of 44 is
                // four spacings, and past it alpha is clamped to 0.
                float radius = mSmallRadius + i*(LineWidth+OffsetWidth);
                float alpha =  1 - radius/((MaxCount-1)*(LineWidth+OffsetWidth));
                if (alpha < 0) alpha = 0;
                map.SetColor(new ColorGL(alpha, Color.Red));
                DrawCircle(map, c,radius);
            }
            // The animation advances by wall clock, not by repaint, so extra repaints from
            // elsewhere do not speed it up.
            if ((DateTime.Now - mPrevDrawTime).TotalMilliseconds >= AnimateTime)
            {
                mSmallRadius += AnimateStep;
                // A cycle ends after six steps of 2, when the radius reaches 12 > 11. Trace from
                // Start: the first four cycles raise mCount from 1 to 5. The fifth tries 6 and is
                // clamped back to 5. After that each cycle raises mStartIndex, and when it reaches
                // 6, Stop runs.
                if (mSmallRadius > (LineWidth + OffsetWidth))
                {
                    if (mTotalCount > MaxTotalCount)
                    {
                        mStartIndex++;
                        if (mStartIndex > MaxCount)
                            Stop();
                    }
                    else
                        mCount++;
                    mSmallRadius = 0;
                    mTotalCount++;
                }
                if (mCount > MaxCount)
                    mCount = MaxCount;
                mPrevDrawTime = DateTime.Now;
            }
            map.ApplyDegreeMatrix();
            map.SetLineWidth(1);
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

        #region ICustomMapObject Members


        public void DropCache()
        {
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

        #endregion

        #region ICompareable Members

        /// <summary>
        /// Sorts ascending by ZIndex; obj must be an ICustomMapObject or the cast throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            return ZIndex.CompareTo(((ICustomMapObject)obj).ZIndex);
        }

        #endregion

        #region ICustomEventMapObject Members

        /// <summary>
        /// Always false, so the rings never take pointer input; every mouse and key handler below
        /// also returns false.
        /// </summary>
        public bool IsInside(Vector2F pPixel, Vector2F pDegree)
        {
            return false;
        }

        public bool MouseOver { get;set;}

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
        
        #endregion
    }

    /// <summary>
    /// Meets the highlighter and map object contracts with empty members: Start and Stop do
    /// nothing, Draw always returns true and DrawView draws nothing.
    /// </summary>
    internal class TargetHighlighter : IHighlighter, ICustomMapObject
    {
        private Timer mAnimateTimer = new Timer();

        #region Highlighter Members

        public override void Start()
        {
        }

        public override void Stop()
        {
        }

        public override bool Draw()
        {
            return true;
        }

        #endregion

        #region ICustomObject Members

        public int ZIndex
        {
            get { return 120; }
        }

        public bool IsEditing
        {
            get { return false; }
        }

        public bool CanDraw
        {
            get { return true; }
        }

        public float Alpha{get;set;}

        public Vector2F CenterDot
        {
            get { return new Vector2F(); }
        }

        public void DrawView()
        {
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

        #region ICustomMapObject Members

        public void DropCache()
        {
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

        #endregion

        #region ICompareable Members

        /// <summary>
        /// Uses the same ascending ZIndex order as ModernHighlighter, with the same cast
        /// requirement.
        /// </summary>
        public int CompareTo(object obj)
        {
            return ZIndex.CompareTo(((ICustomMapObject)obj).ZIndex);
        }

        #endregion

        #region ICustomEventMapObject Members

        public bool IsInside(Vector2F pPixel, Vector2F pDegree)
        {
            return false;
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

        #endregion
    }
}
