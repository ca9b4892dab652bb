using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Forms.Object
{
    /// <summary>
    /// Title of one vertex of a route being edited; it is saved with the route.
    /// </summary>
    internal partial class FRoutePoint : FBase
    {
        private readonly GGRoute mRoute;
        private readonly int mIndex;

        public FRoutePoint(GGRoute pRoute, int pIndex)
        {
            InitializeComponent();
            mRoute = pRoute;
            mIndex = pIndex;
            txtTitle.Text = pRoute.GetTitle(pIndex);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            mRoute.SetTitle(mIndex, txtTitle.Text.Trim());
            DialogResult = DialogResult.OK;
        }
    }
}
