/*
 * Loads a tracker's fields into the controls and, on save, writes them back into the same object
 * before saving it. The same object is also handed to the base form as mDataRow. The dialog closes
 * with OK only when every step succeeds; any exception shows its message and leaves the dialog
 * open for another try.
 */
using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Transport
{
    /// <summary>
    /// Edits a tracker's identity: serial number, IMEI, model, the block flag and the description
    /// kept in its config. A GG tracker's device ID is derived from the IMEI on save.
    /// </summary>
    internal partial class FTrackerEdit : FBase
    {
        private GGTracker mTracker;

        public FTrackerEdit(GGTracker pTracker)
        {
            InitializeComponent();
            mTracker = pTracker;
            mDataRow = pTracker;
            Text += " " + pTracker.SerialNumber;
            txtSerialNumber.Text = pTracker.SerialNumber;
            // Setting Value throws if the stored IMEI lies outside the control's range.
            numIMEI.Value = pTracker.IMEI;
            foreach (ETrackerFace face in Enum.GetValues(typeof(ETrackerFace)))
            {
                cmbTrackerFace.Items.Add(face);
            }
            cmbTrackerFace.SelectedItem = pTracker.TrackerFace;
            chkBlocked.Checked = pTracker.Blocked;
            txtDescription.Text = pTracker.GGTrackerConfig.Description;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                mTracker.SerialNumber = txtSerialNumber.Text;
                mTracker.IMEI = (long)numIMEI.Value;
                // With no selection, the tracker keeps its current model.
                if (cmbTrackerFace.SelectedItem != null) mTracker.TrackerFace = (ETrackerFace)cmbTrackerFace.SelectedItem;
                // This runs after the IMEI and model are assigned, so the device ID comes from the
                // values just entered.
                if (mTracker.TrackerFace == ETrackerFace.GGTracker) mTracker.SetDeviceIDForGGT();
                mTracker.Blocked = chkBlocked.Checked;
                mTracker.GGTrackerConfig.Description = txtDescription.Text;
                mTracker.Save();
            }
            catch (Exception ex)
            {
                GGMessageBox.Error(ex.Message);
                // Returning here skips the OK result. Fields assigned before the failure stay
                // changed on the tracker object.
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
