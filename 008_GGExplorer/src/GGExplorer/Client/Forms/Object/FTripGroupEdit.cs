/*
 * Edits a trip group's name and description through the base form's BindObjectData and
 * SaveObjectData, then saves the group. Setting DialogResult to OK closes the dialog when it is
 * shown modally.
 */
using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Object
{
    /// <summary>
    /// Trip group: name and description.
    /// </summary>
    internal partial class FTripGroupEdit : FBase
    {
        private readonly GGTripGroup mGroup;

        public FTripGroupEdit(GGTripGroup pGroup)
        {
            InitializeComponent();
            mGroup = pGroup;
            mDataRow = pGroup;
            BindObjectData(pGroup);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveObjectData(mGroup);
                mGroup.Save();
            }
            catch (Exception ex)
            {
                GGMessageBox.Error(ex.Message);
                // Returning early leaves DialogResult unset, so the user can correct the input and
                // save again.
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
