/*
 * Copies a group's name and description into two text boxes. On save it writes them back onto the
 * same object and calls Save. An exception is reported and returns early, so the dialog stays open
 * and the caller sees DialogResult.OK only after a save succeeds.
 */
using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Transport
{
    /// <summary>
    /// Edits the name and description of a vehicle group.
    /// </summary>
    internal partial class FTransportGroupEdit : FBase
    {
        private GGTransportGroup mGroup;

        public FTransportGroupEdit(GGTransportGroup pGroup)
        {
            InitializeComponent();
            mGroup = pGroup;
            mDataRow = pGroup;
            txtName.Text = pGroup.Name;
            txtDescription.Text = pGroup.Description;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                mGroup.Name = txtName.Text;
                mGroup.Description = txtDescription.Text;
                mGroup.Save();
            }
            catch (Exception ex)
            {
                GGMessageBox.Error(ex.Message);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
