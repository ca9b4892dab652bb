using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Object
{
    /// <summary>
    /// Names a new route and starts drawing it on the map; the route editor takes over the window
    /// it is given.
    /// </summary>
    internal partial class FRouteAdd : FBase
    {
        public FRouteAdd(Form pParentForm, GGRouteGroup pGroup)
        {
            InitializeComponent();
            mParent = pParentForm;
            ComboItem<GGRouteGroup>.FillCombo(cmbGroup, GGRouteGroup.GetAll(), "DisplayName", "(без групи)", null, pGroup);
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            GGRoute route = new GGRoute(ComboItem<GGRouteGroup>.GetSelected(cmbGroup));
            route.Source = txtSource.Text;
            route.Destination = txtDestination.Text;
            route.StartEdit(mParent, true);
            if (route.IsEditing)
                mParent = null;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
