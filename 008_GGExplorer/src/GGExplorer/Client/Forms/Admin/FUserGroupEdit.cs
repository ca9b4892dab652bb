using System;
using System.ComponentModel;
using System.Reflection;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.Forms.Admin
{
    /// <summary>
    /// Edits a user group and its rights, one check box per right. Without a group it makes a new
    /// one in the selected company.
    /// </summary>
    internal partial class FUserGroupEdit : FRowEdit
    {
        private GGUserGroup mGroup;

        public FUserGroupEdit(GGUserGroup pGroup)
        {
            InitializeComponent();
            mGroup = pGroup ?? new GGUserGroup(GGCompany.Selected);
            mDataRow = mGroup;
            txtName.Text = mGroup.Name;
            txtDescription.Text = mGroup.Description;
            foreach (FieldInfo field in typeof(EGroupPermission).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                EGroupPermission right = (EGroupPermission)field.GetValue(null);
                CategoryAttribute[] category = (CategoryAttribute[])field.GetCustomAttributes(typeof(CategoryAttribute), false);
                // Only single rights carry a category; None and the combined values are skipped.
                if (category.Length == 0)
                    continue;
                DescriptionAttribute[] text = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                lstPermissions.Items.Add(new ComboItem<EGroupPermission>(category[0].Category + ": " + text[0].Description, right),
                    (mGroup.Permissions & right) == right);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            mGroup.Name = txtName.Text;
            mGroup.Description = txtDescription.Text;
            EGroupPermission rights = EGroupPermission.None;
            foreach (ComboItem<EGroupPermission> item in lstPermissions.CheckedItems)
                rights |= item.Object;
            mGroup.Permissions = rights;
            SaveRow();
        }
    }
}
