/*
 * Edits a route's fields while its line is edited on the map. The constructor fills the controls
 * from the route, and Save copies them back into the route. The Save and Cancel buttons do not set
 * a DialogResult; they call the route's FinishEdit or CancelEdit instead.
 */
using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Object
{
    /// <summary>
    /// Fields of a route while its line is edited on the map.
    /// </summary>
    internal partial class FRouteEdit : FMapObjectEditForm
    {
        private readonly GGRoute mRoute;

        public FRouteEdit(GGRoute pRoute, Form pParentForm)
        {
            InitializeComponent();
            DontSetPosition = true;
            mParent = pParentForm;
            mRoute = pRoute;
            BindObjectData(pRoute);
            // Lists all route groups by DisplayName plus an entry labelled "(без групи)", and
            // preselects the route's current group. Save reads the selection back through
            // GetSelected.
            ComboItem<GGRouteGroup>.FillCombo(cmbGroup, GGRouteGroup.GetAll(), "DisplayName", "(без групи)", null, pRoute.Group);
            // NumericUpDown.Value throws when set below Minimum, so the value is raised to at
            // least 1. For example, a width of 0 is shown as 1.
            numWidth.Value = Math.Max(numWidth.Minimum, pRoute.Width);
            // Same floor of 1. The designer's Maximum of 255 keeps this control within the byte
            // range that Save casts to.
            numMinWidth.Value = Math.Max(numMinWidth.Minimum, pRoute.MinWidth);
            btnColor.BackColor = pRoute.Color;
        }

        public override void Save()
        {
            SaveObjectData(mRoute);
            mRoute.Group = ComboItem<GGRouteGroup>.GetSelected(cmbGroup);
            // The control's range of 1 to 32767 fits a short, and the next line's range of 1 to
            // 255 fits a byte, so neither cast can overflow.
            mRoute.Width = (short)numWidth.Value;
            mRoute.MinWidth = (byte)numMinWidth.Value;
            mRoute.Color = btnColor.BackColor;
        }

        /// <summary>
        /// The dialog opens on the current colour. If it is cancelled, the button keeps its colour,
        /// and Save reads that colour.
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {
            dlgColor.Color = btnColor.BackColor;
            if (dlgColor.ShowDialog() == DialogResult.OK)
                btnColor.BackColor = dlgColor.Color;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            mRoute.FinishEdit();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            mRoute.CancelEdit();
        }
    }
}
