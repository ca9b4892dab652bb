/*
 * Loads one vehicle into the form's controls, lists its analog and digital sensor configs, and
 * builds the stability grid by reflection over StabilityCheck's public fields. The sensor and
 * profile dialogs get the same GGTransport object, so their edits land in it directly, and only
 * the sensor list is rebuilt afterwards. btnSave copies every control back onto the vehicle,
 * writes each grid value through the FieldInfo kept in the row's Tag, and then calls Save. Any
 * exception on that path shows the message and leaves the form open.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms.Sensor;
using GGExplorer.Client.Forms.Transport.TORT;
using GGExplorer.Client.Tools;
using GGExplorer.Common;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Transport
{
    /// <summary>
    /// Vehicle editor: identity and main parameters, the sensor slots (each opens its sensor
    /// dialog) and the stability thresholds. Sensor and profile dialogs write into the vehicle's
    /// config; everything is stored by Save, and Cancel reverts the vehicle (FBase).
    /// </summary>
    internal partial class FTransportEdit : FBase
    {
        private GGTransport mTransport;

        public FTransportEdit(GGTransport pTransport)
        {
            InitializeComponent();
            mTransport = pTransport;
            mDataRow = pTransport;
            Text += " " + pTransport.DisplayName;

            txtCustomID.Text = pTransport.CustomID;
            txtName.Text = pTransport.Name;
            txtStateNumber.Text = pTransport.StateNumber;
            txtDescription.Text = pTransport.Description;
            // Only the groups of the vehicle's own company are offered.
            ComboItem<GGTransportGroup>.FillCombo(cmbGroup, GGTransportGroup.GetByCompany(pTransport.Company), "Name", "Ні", null, pTransport.Group);
            ComboItem<EVehicleType>.FillComboEnum(cmbVehicleType, null, null, pTransport.VehicleType);
            // NumericUpDown.Value throws ArgumentOutOfRangeException if the stored value lies
            // outside the control's Minimum and Maximum, and that would abort the constructor.
            numFuelTank1.Value = pTransport.FuelTank1;
            numFuelTank2.Value = pTransport.FuelTank2;
            numMaxSpeed.Value = pTransport.MaxSpeed;
            FillSensors();

            // Every public field of the stability settings is one row: its name and its value.
            foreach (FieldInfo fi in typeof(StabilityCheck).GetFields())
            {
                // The FieldInfo goes into the Tag so that btnSave can write each value back to the
                // same field without relying on row order. Column 1 holds the value.
                int row = grdStability.Rows.Add(fi.Name, fi.GetValue(pTransport.Config.StabilityConfig));
                grdStability.Rows[row].Tag = fi;
            }
        }

        private void FillSensors()
        {
            lstSensors.Items.Clear();
            // ADC slots are listed first, then digital inputs. Each item's Tag is the config
            // object itself, so a sensor dialog edits mTransport.Config in place.
            foreach (SensorConfigAdc adc in mTransport.Config.SensorAdc)
                AddSensor("АЦП " + adc.Index, adc.Name, adc.Enabled, adc);
            foreach (SensorConfigDigital digi in mTransport.Config.SensorDigital)
                AddSensor("Вхід " + digi.Index, digi.Name, digi.Enabled, digi);
        }

        private void AddSensor(string pSlot, string pName, bool pEnabled, object pSensor)
        {
            ListViewItem item = new ListViewItem(pSlot);
            item.SubItems.Add(pName);
            item.ForeColor = pEnabled ? System.Drawing.SystemColors.WindowText : System.Drawing.SystemColors.GrayText;
            item.Tag = pSensor;
            lstSensors.Items.Add(item);
        }

        private void lstSensors_ItemActivate(object sender, EventArgs e)
        {
            // ItemActivate can arrive with nothing selected.
            if (lstSensors.SelectedItems.Count == 0) return;
            object sensor = lstSensors.SelectedItems[0].Tag;
            Form frm;
            // FillSensors adds only these two types, so every item that is not ADC is a
            // SensorConfigDigital.
            if (sensor is SensorConfigAdc) frm = new FSensorAdc((SensorConfigAdc)sensor, mTransport);
            else frm = new FSensorDigital((SensorConfigDigital)sensor, mTransport);
            // The list is rebuilt only after OK, so a changed name or Enabled flag shows up in the
            // list.
            if (frm.ShowDialog() == DialogResult.OK) FillSensors();
        }

        private void btnProfile_Click(object sender, EventArgs e)
        {
            new FSettingsWorkModeMainProfile1(mTransport).ShowDialog();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                mTransport.CustomID = txtCustomID.Text;
                mTransport.Name = txtName.Text;
                mTransport.StateNumber = txtStateNumber.Text;
                mTransport.Description = txtDescription.Text;
                mTransport.Group = ComboItem<GGTransportGroup>.GetSelected(cmbGroup);
                mTransport.VehicleType = ComboItem<EVehicleType>.GetSelected(cmbVehicleType);
                // Casting the decimal drops any fraction, so 12.7 becomes 12. A value outside
                // short's range throws OverflowException, which the catch below reports.
                mTransport.FuelTank1 = (short)numFuelTank1.Value;
                mTransport.FuelTank2 = (short)numFuelTank2.Value;
                mTransport.MaxSpeed = (byte)numMaxSpeed.Value;
                foreach (DataGridViewRow row in grdStability.Rows)
                {
                    FieldInfo fi = (FieldInfo)row.Tag;
                    // ChangeType turns the cell value, which may be edited text, into the field's
                    // type. Text that does not parse throws FormatException. Any field or property
                    // assigned before the failure keeps its new value on mTransport.
                    fi.SetValue(mTransport.Config.StabilityConfig, Convert.ChangeType(row.Cells[1].Value, fi.FieldType));
                }
                mTransport.Save();
            }
            catch (Exception ex)
            {
                GGMessageBox.Error(ex.Message);
                return;
            }
            // OK is set only after Save has returned without an exception.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
