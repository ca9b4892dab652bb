/*
 * Shows one digital sensor's settings in the dialog's controls and, on Save, copies them back onto
 * that sensor in the vehicle's config. Saving needs the TrackerEdit permission. A changed I/O
 * event ID also marks the config to resend harvester settings when the tracker supports them.
 */
using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.Common;

namespace GGExplorer.Client.Forms.Sensor
{
    /// <summary>
    /// Settings of one digital input. Like FSensorAdc it writes into the sensor on Save and leaves
    /// saving the vehicle to the caller.
    /// </summary>
    internal partial class FSensorDigital : FBase
    {
        private SensorConfigDigital mSensor;
        private GGTransport mTransport;

        public FSensorDigital(SensorConfigDigital pSensor, GGTransport pTransport)
        {
            InitializeComponent();
            mSensor = pSensor;
            mTransport = pTransport;
            // Appends the sensor's Index to the window title; for example, index 3 adds " 3".
            Text += " " + pSensor.Index;
            // Without the TrackerEdit permission the settings can be viewed but not saved, and
            // Cancel still closes the form.
            btnSave.Enabled = GGUser.Current.Can(DataLib.EGroupPermission.TrackerEdit);

            txtName.Text = pSensor.Name;
            chkActive.Checked = pSensor.Enabled;
            // Fills the list from the enum's values and preselects the sensor's current type; the
            // chronologic mode list is filled the same way.
            ComboItem<EDigitalSensorType>.FillComboEnum(cmbSensorType, null, null, pSensor.SensorType);
            txtActiveStateName.Text = pSensor.ActiveStateName;
            txtActiveShortStateName.Text = pSensor.ActiveShortStateName;
            txtPassiveStateName.Text = pSensor.PassiveStateName;
            txtPassiveShortStateName.Text = pSensor.PassiveShortStateName;
            chkInvert.Checked = pSensor.Invert;
            ComboItem<EChronologicMode>.FillComboEnum(cmbChronologicMode, null, null, pSensor.ChronologicMode);
            // The control accepts -1 to 65535, so a stored ID outside that range makes this
            // assignment throw.
            numIOEventID.Value = pSensor.IOEventID;
            chkChartVisible.Checked = pSensor.ChartVisible;
            chkShowInLogBar.Checked = pSensor.ShowInLogBar;
            txtComment.Text = pSensor.Comments;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Puts this sensor into the vehicle config slot that matches its Index before its
            // fields are overwritten.
            mTransport.Config.SensorDigital[mSensor.Index] = mSensor;
            mSensor.Name = txtName.Text;
            mSensor.Enabled = chkActive.Checked;
            // GetSelected reads the chosen enum value back from the list filled in the
            // constructor.
            mSensor.SensorType = ComboItem<EDigitalSensorType>.GetSelected(cmbSensorType);
            mSensor.ActiveStateName = txtActiveStateName.Text;
            mSensor.ActiveShortStateName = txtActiveShortStateName.Text;
            mSensor.PassiveStateName = txtPassiveStateName.Text;
            mSensor.PassiveShortStateName = txtPassiveShortStateName.Text;
            mSensor.Invert = chkInvert.Checked;
            mSensor.ChronologicMode = ComboItem<EChronologicMode>.GetSelected(cmbChronologicMode);
            // As in FSensorAdc, a changed event ID is sent to trackers that take harvester settings.
            if (numIOEventID.Value != mSensor.IOEventID && mTransport.Tracker.GGTrackerConfig.SupportSettingsHarvester)
                mTransport.Config.NeedSendHarvester = true;
            // The old ID is read only by the comparison above, so that comparison must stay before
            // this assignment.
            mSensor.IOEventID = (int)numIOEventID.Value;
            mSensor.ChartVisible = chkChartVisible.Checked;
            mSensor.ShowInLogBar = chkShowInLogBar.Checked;
            mSensor.Comments = txtComment.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
