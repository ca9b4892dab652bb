/*
 * Edits a filling station's attributes while FMapObjectEditForm handles its map placement. The
 * constructor fills the provider, quality and fuel lists from the station. The overridden Save
 * copies the controls back into the station without persisting it. The Save and Cancel buttons
 * only pass control to the station's FinishEdit or CancelEdit.
 */
using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Object
{
    /// <summary>
    /// Fields of a filling station while it is placed or moved on the map.
    /// </summary>
    internal partial class FGasStationEdit : FMapObjectEditForm
    {
        private readonly GGGasStation mStation;

        public FGasStationEdit(GGGasStation pStation, Form pParentForm, bool pAllowEditVisual)
        {
            InitializeComponent();
            DontSetPosition = true;
            mParent = pParentForm;
            mStation = pStation;
            BindObjectData(pStation);
            ComboItem<GGGasProvider>.FillCombo(cmbProvider, GGGasProvider.GetAll(), "DisplayName", "(власна АЗС компанії)", null, pStation.GasProvider);
            ComboItem<EServiceQuality>.FillComboEnum(cmbQuality, null, null, pStation.ServiceQuality);
            // Undefined is not offered as a choice. Each other flag starts checked when its bit is
            // set in FuelTypes, so a station with two flags set opens with those two items ticked.
            foreach (EFuelType fuel in Enum.GetValues(typeof(EFuelType)))
                if (fuel != EFuelType.Undefined)
                    clbFuel.Items.Add(new ComboItem<EFuelType>(Format.GetEnumFieldDescription(fuel), fuel), (pStation.FuelTypes & fuel) != 0);
            // The stored radius is clamped into the control's 1 to 100000 range, because assigning
            // an out-of-range Value throws. A radius of 0 shows as 1, and 250000 shows as 100000.
            numRadius.Value = Math.Min(numRadius.Maximum, Math.Max(numRadius.Minimum, (decimal)pStation.Radius));
            btnColor.BackColor = pStation.Color;
        }

        public override void Save()
        {
            SaveObjectData(mStation);
            mStation.GasProvider = ComboItem<GGGasProvider>.GetSelected(cmbProvider);
            mStation.ServiceQuality = ComboItem<EServiceQuality>.GetSelected(cmbQuality);
            // The flags are rebuilt from the ticked items alone, so unticking every item leaves
            // FuelTypes as Undefined.
            EFuelType fuels = EFuelType.Undefined;
            foreach (ComboItem<EFuelType> item in clbFuel.CheckedItems)
                fuels |= item.Object;
            mStation.FuelTypes = fuels;
            mStation.Radius = (float)numRadius.Value;
            mStation.Color = btnColor.BackColor;
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            dlgColor.Color = btnColor.BackColor;
            if (dlgColor.ShowDialog() == DialogResult.OK)
                btnColor.BackColor = dlgColor.Color;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            mStation.FinishEdit();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            mStation.CancelEdit();
        }
    }
}
