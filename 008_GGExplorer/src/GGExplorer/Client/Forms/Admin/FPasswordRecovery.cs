using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Network;
using GGExplorer.Client.Properties;
using GGExplorer.Client.Tools;
using gartenix.Core;

namespace GGExplorer.Client.Forms.Admin
{
    /// <summary>
    /// Recovers a login in two steps: the server sends a code to the e-mail or phone given, and
    /// the code with a new password sets it. The server answers the second step with the company
    /// and the login, separated by '|', which the login window takes over.
    /// </summary>
    internal partial class FPasswordRecovery : Form
    {
        public string GGCompanyName { get; private set; }
        public string GGUserLogin { get; private set; }

        public FPasswordRecovery()
        {
            InitializeComponent();
            Icon = Resources.gg_tech;
        }

        private void btnRequestCode_Click(object sender, EventArgs e)
        {
            try
            {
                if (GGNetwork.Instance.RequestRecoveryPassword(txtContact.Text).Start())
                    GGMessageBox.Info("Код надіслано. Введіть його та новий пароль");
                else
                    GGMessageBox.Error("Користувача з такими контактами не знайдено");
            }
            catch (Exception ex)
            {
                CLog.Instance.AppendError(ex);
                GGMessageBox.Error(ex.Message);
            }
        }

        private void btnRecover_Click(object sender, EventArgs e)
        {
            if (txtNewPassword.Text.Length < GGUser.MinPassLength)
            {
                GGMessageBox.Error(string.Format("Пароль має бути не коротшим за {0} символів", GGUser.MinPassLength));
                return;
            }
            string account;
            try
            {
                account = GGNetwork.Instance.RecoveryPassword(txtCode.Text, GGUser.GetPassHash(txtNewPassword.Text)).Start();
            }
            catch (Exception ex)
            {
                CLog.Instance.AppendError(ex);
                GGMessageBox.Error(ex.Message);
                return;
            }
            string[] parts = (account ?? "").Split('|');
            if (parts.Length != 2)
            {
                GGMessageBox.Error("Код не підійшов");
                return;
            }
            GGCompanyName = parts[0];
            GGUserLogin = parts[1];
            GGMessageBox.Info("Пароль змінено");
            DialogResult = DialogResult.OK;
        }
    }
}
