/*
 * Edits an existing zone group or, when given null, creates a new one only at save time. An
 * existing group loads its fields, colour, transparency and system flag, while a new group starts
 * with a random colour. Save copies the bound fields, colour and transparency into the group and
 * persists it. Failures show their message and keep the dialog open.
 */
using System;
using System.Windows.Forms;
using gartenix.GL;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Object
{
    /// <summary>
    /// Zone group. Opened with null, it makes a new group on save; whether a group is a system one
    /// is chosen only then.
    /// </summary>
    internal partial class FZoneGroupEdit : FBase
    {
        private GGZoneGroup mGroup;

        public FZoneGroupEdit(GGZoneGroup pGroup)
        {
            InitializeComponent();
            mGroup = pGroup;
            mDataRow = pGroup;
            if (pGroup != null)
            {
                BindObjectData(pGroup);
                btnColor.BackColor = pGroup.Color;
                chkTransparent.Checked = pGroup.IsTransparent;
                chkSystem.Checked = pGroup.IsSystem;
            }
            else
                btnColor.BackColor = ColorGL.RandomColor();
            // The system flag is passed only to the GGZoneGroup constructor and is never assigned
            // afterwards. So editing an existing group always disables the box, whatever the
            // user's permissions.
            chkSystem.Enabled = pGroup == null && GGUser.Current.Can(EGroupPermission.ZoneSystemGroupEdit);
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            dlgColor.Color = btnColor.BackColor;
            if (dlgColor.ShowDialog() == DialogResult.OK)
                btnColor.BackColor = dlgColor.Color;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (mGroup == null)
                    mDataRow = mGroup = new GGZoneGroup(chkSystem.Checked);
                SaveObjectData(mGroup);
                mGroup.Color = btnColor.BackColor;
                mGroup.IsTransparent = chkTransparent.Checked;
                mGroup.Save();
            }
            catch (Exception ex)
            {
                GGMessageBox.Error(ex.Message);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
