/*
 * With Ctrl held, a mouse press reaches normal grid handling only when its X lies within the width
 * of the first visible, non-zero-width column. Otherwise, or when no such column exists, the press
 * is dropped.
 */
using System.Windows.Forms;

namespace GGExplorer.Client.Controls.Grid
{
    public class WDataGridView : DataGridView
    {
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                base.OnMouseDown(e);
            else
            {
                DataGridViewColumn lFirstColumn = null;
                foreach (DataGridViewColumn lCol in this.Columns)
                {
                    if (lCol.Visible && lCol.Width > 0)
                    {
                        lFirstColumn = lCol;
                        break;
                    }
                }
                if (lFirstColumn != null)
                    if (e.X < lFirstColumn.Width)
                        base.OnMouseDown(e);
            }
        }
    }
}
