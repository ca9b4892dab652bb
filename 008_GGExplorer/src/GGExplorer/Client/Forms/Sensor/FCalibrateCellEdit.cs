using System;
using System.Windows.Forms;
using GGExplorer.Common;

namespace GGExplorer.Client.Forms.Sensor
{
    /// <summary>
    /// Edits one point of a calibration table in place: the ADC reading and the value it stands
    /// for. The cell changes only on OK.
    /// </summary>
    internal partial class FCalibrateCellEdit : FBase
    {
        private AdcCalibrationCell mCell;

        public FCalibrateCellEdit(AdcCalibrationCell pCell, SensorConfigAdc pAdc)
        {
            InitializeComponent();
            mCell = pCell;
            numAdc.Value = pCell.Adc;
            numValue.Value = (decimal)pCell.Value;
            lblUnit.Text = pAdc.UnitShortName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            mCell.Adc = (int)numAdc.Value;
            mCell.Value = (float)numValue.Value;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
