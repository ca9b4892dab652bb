/*
 * Defines the event record a web map passes in, holding the event type, the cursor position in
 * degrees and pixels, a button or key code and the visible extent. It also converts the raw button
 * or key number to WinForms values.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using gartenix.Calc;
using gartenix.Calc.Geometry2;
using gartenix.Core;

namespace GGExplorer.Client.Map.WebMap
{
    /// <summary>
    /// Values are implicit, 0 to 15 in declaration order, so reordering changes what a received
    /// number means.
    /// </summary>
    enum EWebMapEventType
    {
        None,
        Started,
        Ended,
        MouseDown,
        MouseUp,
        MouseMove,
        MouseClick,
        KeyDown,
        KeyUp,
        DragStart,
        DragOver,
        DragEnd,
        Draw,
        MapLoaded,
        MouseDoubleClick,
        Close
    }

    /// <summary>
    /// Sequential layout keeps the fields in declared order for marshaling, so the order must match
    /// the sender's.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    struct WebMapEvent
    {
        public int MapIndex;

        public EWebMapEventType Type;

        public float DgX, DgY;

        public int PxX, PxY;

        public int Button;

        public float LeftDegree, TopDegree;
        public float RightDegree, BottomDegree;
        public float Scale;
        public float DegreePerPixel;
        public EMapViewType ViewType;

        /// <summary>
        /// The single-bit values 1, 2, 4, 8 and 16 each map to one button; combined bits or any
        /// other value give None.
        /// </summary>
        public MouseButtons ButtonWinForm
        {
            get
            {
                switch (this.Button)
                {
                    case 1:
                        return MouseButtons.Left;
                    case 2:
                        return MouseButtons.Right;
                    case 4:
                        return MouseButtons.Middle;
                    case 8:
                        return MouseButtons.XButton1;
                    case 16:
                        return MouseButtons.XButton2;
                    default:
                        return MouseButtons.None;
                }
            }
        }
        /// <summary>
        /// For key events, Button carries the key code, which is cast straight to Keys.
        /// </summary>
        public Keys KeyWinForm
        {
            get
            {
                return (Keys)this.Button;
            }
        }
    }
}
