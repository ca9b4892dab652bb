/*
 * Dialog that edits a TR property, or a new one when given null. The constructor copies the
 * property's fields into the controls and shares the object through the inherited mDataRow; the
 * Save click copies the controls back onto it and then calls SaveRow.
 */
using System;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Admin
{
    /// <summary>
    /// Edits a TR property of companies or transport. Without a property it makes a new one.
    /// </summary>
    internal partial class FProperty : FRowEdit
    {
        private GGTrProperty mProperty;

        public FProperty(GGTrProperty pProperty)
        {
            InitializeComponent();
            mProperty = pProperty ?? new GGTrProperty();
            // This is the same reference as mProperty, so edits made in btnSave_Click reach
            // whatever the base class does with mDataRow.
            mDataRow = mProperty;
            txtPropertyName.Text = mProperty.PropertyName;
            // GGTrProperty.CheckFields accepts these two entities only.
            cmbEntity.Items.Add(new ComboItem<ETableID>("Компанія", ETableID.TCompany));
            cmbEntity.Items.Add(new ComboItem<ETableID>("Транспорт", ETableID.TTransport));
            ComboItem<ETableID>.SetSelected(cmbEntity, mProperty.Entity);
            ComboItem<ETrPropertyType>.FillComboEnum(cmbPropertyType, null, null, mProperty.PropertyType);
            txtGroupName.Text = mProperty.GroupName;
            txtVariants.Text = mProperty.Variants;
            // A value outside these controls' range of -1e9 to 1e9 makes this setter throw
            // ArgumentOutOfRangeException.
            numMinimum.Value = (decimal)mProperty.Minimum;
            numMaximum.Value = (decimal)mProperty.Maximum;
            // numOrder allows only 0 to 1e9, so a negative Order throws here.
            numOrder.Value = mProperty.Order;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            mProperty.PropertyName = txtPropertyName.Text;
            mProperty.Entity = ComboItem<ETableID>.GetSelected(cmbEntity);
            mProperty.PropertyType = ComboItem<ETrPropertyType>.GetSelected(cmbPropertyType);
            mProperty.GroupName = txtGroupName.Text;
            mProperty.Variants = txtVariants.Text;
            mProperty.Minimum = (double)numMinimum.Value;
            mProperty.Maximum = (double)numMaximum.Value;
            mProperty.Order = (int)numOrder.Value;
            // Runs after every field has been copied back, so it never sees a half-updated
            // property.
            SaveRow();
        }
    }
}
