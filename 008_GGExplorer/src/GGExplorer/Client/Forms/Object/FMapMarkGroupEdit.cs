/*
 * Lets the user edit a map mark group in a dialog. The constructor binds the group to the form and
 * shows its system flag; that flag can only be changed by users with the MapMarkSystemGroupEdit
 * permission. On save, the form data and the checkbox are written back into the same group object,
 * which is then saved.
 */
using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Object
{
    /// <summary>
    /// Map mark group; only users allowed to edit system groups can make one system.
    /// </summary>
    internal partial class FMapMarkGroupEdit : FBase
    {
        private readonly GGMapMarkGroup mGroup;

        public FMapMarkGroupEdit(GGMapMarkGroup pGroup)
        {
            InitializeComponent();
            mGroup = pGroup;
            mDataRow = pGroup;
            BindObjectData(pGroup);
            chkSystem.Checked = pGroup.IsSystem;
            // Users without the permission still see the current flag, and because save writes
            // chkSystem.Checked back, the flag keeps its value.
            chkSystem.Enabled = GGUser.Current.Can(EGroupPermission.MapMarkSystemGroupEdit);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveObjectData(mGroup);
                mGroup.IsSystem = chkSystem.Checked;
                mGroup.Save();
            }
            catch (Exception ex)
            {
                GGMessageBox.Error(ex.Message);
                // Returning here skips setting DialogResult, so the dialog stays open after the
                // error and the user can correct the input.
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
