/*
 * Gathers every non-empty calibration table from all vehicles' analog sensors into one list, one
 * row per sensor. Each row keeps the table itself, so the chosen row hands it straight back.
 */
using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Common;

namespace GGExplorer.Client.Forms.Sensor
{
    /// <summary>
    /// Lists the calibration tables of every vehicle's sensors, so one can be taken as the start
    /// of another. The caller reads SelectedCalibration once ShowDialog returns OK.
    /// </summary>
    internal partial class FSelectCalibration : FBase
    {
        /// <summary>
        /// Reads the table from the first selected row's Tag, which the constructor sets; it is
        /// null when no row is selected.
        /// </summary>
        public AdcCalibration SelectedCalibration
        {
            get { return lstCalibrations.SelectedItems.Count == 0 ? null : (AdcCalibration)lstCalibrations.SelectedItems[0].Tag; }
        }

        public FSelectCalibration()
        {
            InitializeComponent();
            foreach (GGTransport tr in GGTransport.GetAll())
            {
                foreach (SensorConfigAdc adc in tr.Config.SensorAdc)
                {
                    // Sensors with no table, or with a table of no cells, are left out, so every
                    // listed row has at least one cell.
                    if (adc.Calibration == null || adc.Calibration.Cells.Count == 0) continue;
                    ListViewItem item = new ListViewItem(tr.DisplayName);
                    item.SubItems.Add(adc.Name);
                    item.SubItems.Add(adc.Calibration.Cells.Count.ToString());
                    item.SubItems.Add(adc.Calibration.Comment);
                    item.SubItems.Add(adc.Calibration.ID.ToString());
                    item.Tag = adc.Calibration;
                    lstCalibrations.Items.Add(item);
                }
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // With nothing selected the click is ignored and the dialog stays open, so an OK
            // result always comes with a table.
            if (SelectedCalibration == null) return;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
