/*
 * Plain holder that pairs display text and an image with an action name; the shown code only
 * stores these values.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using gartenix.Calc;
using gartenix.Core;
using GGExplorer.Client.Controls.Button;

namespace GGExplorer.Client.Controls.Editor
{
    class DataEditorAction
    {
        public string Text { set; get; }
        public string ActionName { set; get; }
        public Image Image { set; get; }
    }
}
