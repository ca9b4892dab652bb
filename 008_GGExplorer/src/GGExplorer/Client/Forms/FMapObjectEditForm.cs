/*
 * Base for map-object edit forms; derived forms override Save to store their edits.
 */
using System.Windows.Forms;

namespace GGExplorer.Client.Forms
{
    internal class FMapObjectEditForm : FBase
    {
        public virtual void Save()
        { 
        }
    }
}
