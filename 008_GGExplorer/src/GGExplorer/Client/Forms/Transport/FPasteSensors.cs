/*
 * The constructor lists the source's enabled ADC and digital sensors, all ticked, each item tagged
 * with its config object. The paste button splits the ticked items back into two lists by tag type
 * and passes both to CopySensorsFrom on every target while sync is suppressed, then closes with
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Common;

namespace GGExplorer.Client.Forms.Transport
{
    /// <summary>
    /// Lists the enabled sensors of the copied vehicle, all ticked, and pastes the ticked ones into
    /// the same slots of every target vehicle, which is saved.
    /// </summary>
    internal partial class FPasteSensors : FBase
    {
        private GGTransport mSource;
        private IEnumerable<GGTransport> mTargets;

        public FPasteSensors(GGTransport pSource, IEnumerable<GGTransport> pTargets)
        {
            InitializeComponent();
            mSource = pSource;
            mTargets = pTargets;
            Text += " " + pSource.DisplayName;
            foreach (SensorConfigAdc adc in pSource.Config.SensorAdc)
            {
                // Disabled sensors never reach the list, so they are never pasted.
                if (adc.Enabled) AddSensor("АЦП " + adc.Index, adc.Name, adc);
            }
            foreach (SensorConfigDigital digi in pSource.Config.SensorDigital)
            {
                if (digi.Enabled) AddSensor("Вхід " + digi.Index, digi.Name, digi);
            }
        }

        private void AddSensor(string pSlot, string pName, object pSensor)
        {
            ListViewItem item = new ListViewItem(pSlot);
            item.SubItems.Add(pName);
            // The tag is what btnPaste reads back; the slot and name columns are for display only.
            item.Tag = pSensor;
            item.Checked = true;
            lstSensors.Items.Add(item);
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            List<SensorConfigAdc> adc = new List<SensorConfigAdc>();
            List<SensorConfigDigital> digi = new List<SensorConfigDigital>();
            foreach (ListViewItem item in lstSensors.CheckedItems)
            {
                // Only ADC and digital configs are ever tagged, so any item that is not ADC is
                // digital.
                if (item.Tag is SensorConfigAdc) adc.Add((SensorConfigAdc)item.Tag);
                else digi.Add((SensorConfigDigital)item.Tag);
            }
            try
            {
                // As in TransportClipboard, sync waits until the whole batch is written.
                GGSync.SuppressSync = true;
                foreach (GGTransport tr in mTargets)
                {
                    tr.CopySensorsFrom(mSource, adc, digi, true);
                }
            }
            finally
            {
                // The finally resets the flag even if a copy throws; the exception then skips the
                // lines below, leaving the form open.
                GGSync.SuppressSync = false;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
