using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Properties;
using GGExplorer.Client.Tools;
using gartenix.Core;

namespace GGExplorer.Client.Forms.Admin
{
    /// <summary>
    /// Changes a user's own password: the current one must match, the new one is typed twice and
    /// has at least GGUser.MinPassLength characters. A plain Form, since the login shows it before
    /// the main window exists.
    /// </summary>
    internal partial class FChangePassword : Form
    {
        private GGUser mUser;

        public FChangePassword(GGUser pUser)
        {
            InitializeComponent();
            Icon = Resources.gg_tech;
            mUser = pUser;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string error = null;
            if (GGUser.GetPassHash(txtOldPassword.Text) != mUser.Password)
                error = "Поточний пароль вказано неправильно";
            else if (txtNewPassword.Text.Length < GGUser.MinPassLength)
                error = string.Format("Пароль має бути не коротшим за {0} символів", GGUser.MinPassLength);
            else if (txtNewPassword.Text != txtConfirm.Text)
                error = "Паролі не збігаються";
            if (error != null)
            {
                GGMessageBox.Error(error);
                return;
            }
            string oldHash = mUser.Password;
            mUser.Password = GGUser.GetPassHash(txtNewPassword.Text);
            try
            {
                mUser.Save();
            }
            catch (Exception ex)
            {
                mUser.Password = oldHash;
                CLog.Instance.AppendError(ex);
                GGMessageBox.Error(ex.Message);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
