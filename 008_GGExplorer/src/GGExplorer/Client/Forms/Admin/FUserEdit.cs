using System;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Admin
{
    /// <summary>
    /// Edits a user. The password is changed only when a new one is typed; it is stored as
    /// GGUser.GetPassHash gives it, which is what the login compares.
    /// </summary>
    internal partial class FUserEdit : FRowEdit
    {
        private GGUser mUser;

        public FUserEdit(GGUser pUser)
        {
            InitializeComponent();
            mUser = pUser;
            mDataRow = pUser;
            txtName.Text = pUser.Name;
            ComboItem<GGUserGroup>.FillCombo(cmbGroup, GGUserGroup.GetByCompany(pUser.Company, true), "Name", null, null, pUser.Group);
            txtLogin.Text = pUser.Login;
            txtPosition.Text = pUser.Position;
            txtPhone.Text = pUser.Phone;
            txtEmail.Text = pUser.Email;
            chkMustChangePass.Checked = pUser.MustChangePass;
            chkBlocked.Checked = pUser.Blocked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtPassword.Text.Length > 0 && txtPassword.Text.Length < GGUser.MinPassLength)
            {
                GGMessageBox.Error(string.Format("Пароль має бути не коротшим за {0} символів", GGUser.MinPassLength));
                return;
            }
            mUser.Name = txtName.Text;
            // The group setter refuses null; CheckFields then reports the missing group.
            GGUserGroup group = ComboItem<GGUserGroup>.GetSelected(cmbGroup);
            if (group != null)
                mUser.Group = group;
            mUser.Login = txtLogin.Text;
            if (txtPassword.Text.Length > 0)
                mUser.Password = GGUser.GetPassHash(txtPassword.Text);
            mUser.Position = txtPosition.Text;
            mUser.Phone = txtPhone.Text;
            mUser.Email = txtEmail.Text;
            mUser.MustChangePass = chkMustChangePass.Checked;
            mUser.Blocked = chkBlocked.Checked;
            SaveRow();
        }
    }
}
