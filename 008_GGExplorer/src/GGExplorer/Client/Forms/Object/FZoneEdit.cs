/*
 * Edits a zone's fields beside the map while its polygon changes. The constructor binds the
 * fields, fills the group combo, shows the colour on a button, and subscribes to the zone's area
 * event so the area label stays current. Save, the base-form override, only copies field values
 * into the zone. The Save and Cancel buttons instead call FinishEdit or CancelEdit on the zone.
 */
using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Object
{
    /// <summary>
    /// Fields of a zone while its polygon is edited on the map; the area follows the polygon.
    /// </summary>
    internal partial class FZoneEdit : FMapObjectEditForm
    {
        private readonly GGZone mZone;

        public FZoneEdit(GGZone pZone, Form pParentForm)
        {
            InitializeComponent();
            DontSetPosition = true;
            mParent = pParentForm;
            mZone = pZone;
            BindObjectData(pZone);
            ComboItem<GGZoneGroup>.FillCombo(cmbGroup, GGZoneGroup.GetAll(), "DisplayName", "(без групи)", null, pZone.Group);
            btnColor.BackColor = pZone.Color;
            ShowArea();
            // Subscribing after ShowArea means the label starts filled and then follows every area
            // change.
            mZone.OnAreaChanged += Zone_AreaChanged;
        }

        public override void Save()
        {
            SaveObjectData(mZone);
            mZone.Group = ComboItem<GGZoneGroup>.GetSelected(cmbGroup);
            // The button's BackColor holds the chosen colour until here, and only btnColor_Click
            // changes it.
            mZone.Color = btnColor.BackColor;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Unsubscribing stops later area changes from updating a closed form and drops the
            // zone's reference to it.
            mZone.OnAreaChanged -= Zone_AreaChanged;
            base.OnFormClosed(e);
        }

        private void ShowArea()
        {
            lblAreaValue.Text = Format.GetAreaHectare(mZone.GetArea());
        }

        private void Zone_AreaChanged(object sender, EventArgs e)
        {
            ShowArea();
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            dlgColor.Color = btnColor.BackColor;
            // Cancelling the colour dialog keeps the previous colour.
            if (dlgColor.ShowDialog() == DialogResult.OK)
                btnColor.BackColor = dlgColor.Color;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            mZone.FinishEdit();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            mZone.CancelEdit();
        }
    }
}
