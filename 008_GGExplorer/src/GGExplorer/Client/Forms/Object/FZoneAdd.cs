using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Object
{
    /// <summary>
    /// Names a new zone and starts drawing it on the map. The window it is given stays minimized
    /// until the zone is drawn: the zone editor takes it over and restores it when it closes.
    /// </summary>
    internal partial class FZoneAdd : FBase
    {
        public FZoneAdd(GGZoneGroup pGroup, Form pParentForm)
        {
            InitializeComponent();
            mParent = pParentForm;
            ComboItem<GGZoneGroup>.FillCombo(cmbGroup, GGZoneGroup.GetAll(), "DisplayName", "(без групи)", null, pGroup);
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            GGZone zone = new GGZone(txtName.Text, ComboItem<GGZoneGroup>.GetSelected(cmbGroup));
            zone.StartEdit(mParent, true);
            if (zone.IsEditing)
                mParent = null;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
