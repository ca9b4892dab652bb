using System;
using System.Windows.Forms;
using GGExplorer.Client.Tools;
using gartenix.Core;

namespace GGExplorer.Client.Forms.Admin
{
    /// <summary>
    /// Base of the dialogs that edit one row, mDataRow. SaveRow stores it (or runs the given call
    /// that stores it) and closes the dialog; a refused save is shown and the dialog stays open.
    /// Cancel reverts the row (FBase).
    /// </summary>
    internal class FRowEdit : FBase
    {
        protected void SaveRow()
        {
            SaveRow(mDataRow.Save);
        }

        protected void SaveRow(Action pSave)
        {
            try
            {
                pSave();
            }
            catch (Exception ex)
            {
                CLog.Instance.AppendError(ex);
                GGMessageBox.Error(ex.Message);
                return;
            }
            // Closed as well, since these dialogs are also shown modeless.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
