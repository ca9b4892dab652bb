/*
 * Loads a trip into the form and writes it back on save. The constructor fills the base form's
 * bound fields, a group combo, and two checked lists that hold every zone and route, ticking the
 * ones the trip already has. On save, the bound fields are written first, then the group is read
 * from the combo. The zone and route collections are then rebuilt from the ticked items before the
 * trip is saved. A failure shows its message and keeps the form open.
 */
using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Object
{
    /// <summary>
    /// Trip: its group and the zones and routes it is made of.
    /// </summary>
    internal partial class FTripEdit : FBase
    {
        private readonly GGTrip mTrip;

        public FTripEdit(GGTrip pTrip)
        {
            InitializeComponent();
            mTrip = pTrip;
            mDataRow = pTrip;
            BindObjectData(pTrip);
            ComboItem<GGTripGroup>.FillCombo(cmbGroup, GGTripGroup.GetAll(), "DisplayName", "(без групи)", null, pTrip.Group);
            foreach (GGZone zone in GGZone.GetAll())
                clbZones.Items.Add(new ComboItem<GGZone>(zone.DisplayName, zone), pTrip.Zones.Contains(zone));
            foreach (GGRoute route in GGRoute.GetAll())
                clbRoutes.Items.Add(new ComboItem<GGRoute>(route.DisplayName, route), pTrip.Routes.Contains(route));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveObjectData(mTrip);
                mTrip.Group = ComboItem<GGTripGroup>.GetSelected(cmbGroup);
                // Clearing and re-adding from CheckedItems drops every unticked zone, and the new
                // order follows the list.
                mTrip.Zones.Clear();
                foreach (ComboItem<GGZone> item in clbZones.CheckedItems)
                    mTrip.Zones.Add(item.Object);
                mTrip.Routes.Clear();
                foreach (ComboItem<GGRoute> item in clbRoutes.CheckedItems)
                    mTrip.Routes.Add(item.Object);
                mTrip.Save();
            }
            catch (Exception ex)
            {
                GGMessageBox.Error(ex.Message);
                return;
            }
            DialogResult = DialogResult.OK;
            // Setting DialogResult already closes a modal dialog, so only a modeless form needs an
            // explicit Close.
            if (!Modal) Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            if (!Modal) Close();
        }
    }
}
