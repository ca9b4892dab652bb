using System;
using System.Windows.Forms;
using gartenix.Data;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Object
{
    /// <summary>
    /// Fields of a map mark while it is edited on the map. The buttons end the edit through the
    /// mark, which calls Save to take the fields before it saves itself.
    /// </summary>
    internal partial class FMapMarkEdit : FMapObjectEditForm
    {
        private readonly GGMapMark mMark;

        public FMapMarkEdit(GGMapMark pMark, Form pParentForm)
        {
            InitializeComponent();
            DontSetPosition = true;
            mParent = pParentForm;
            mMark = pMark;
            BindObjectData(pMark);
            ComboItem<GGMapMarkGroup>.FillCombo(cmbGroup, GGMapMarkGroup.GetAll(), "DisplayName", "(без групи)", null, pMark.Group);
            btnColor.BackColor = pMark.Color;
            chkShared.Checked = pMark.IsShared;
            // Only a mark not yet saved can change its company.
            chkShared.Enabled = pMark.RowState == ERowState.New;
        }

        public override void Save()
        {
            SaveObjectData(mMark);
            mMark.Group = ComboItem<GGMapMarkGroup>.GetSelected(cmbGroup);
            mMark.IsShared = chkShared.Checked;
            mMark.Color = btnColor.BackColor;
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            dlgColor.Color = btnColor.BackColor;
            if (dlgColor.ShowDialog() == DialogResult.OK)
                btnColor.BackColor = dlgColor.Color;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            mMark.FinishEdit();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            mMark.CancelEdit();
        }
    }
}
