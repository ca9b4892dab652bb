/*
 * Carries map input to map objects through three types: a common base type, a mouse variant that
 * holds the pointer position in both degrees and pixels plus the pressed buttons, and a key
 * variant that holds the key code. Every field is readonly and is set once by its constructor.
 */
using System;
using System.Windows.Forms;
using gartenix.Calc;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms ;

namespace GGExplorer.Client.Map
{
    internal class MapEventArgs : EventArgs
    {
        public MapEventArgs()
        {
        }
    }

    internal class MapMouseEventArgs : MapEventArgs
    {
        public readonly Vector2F CoordDg;
        public readonly Vector2F CoordPx;
        public readonly MouseButtons Buttons;

        public MapMouseEventArgs(Vector2F pCoordDg, Vector2F pCoordPx, MouseButtons pButtons)
        {
            CoordDg = pCoordDg;
            CoordPx = pCoordPx;
            Buttons = pButtons;
        }
    }

    internal class MapKeyEventArgs : MapEventArgs
    {
        public readonly Keys KeyCode;

        public MapKeyEventArgs(Keys pKeyCode)
        {
            KeyCode = pKeyCode;
        }
    }
}
