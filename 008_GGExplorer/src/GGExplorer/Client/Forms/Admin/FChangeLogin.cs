using System;
using GGExplorer.Client.BusinessLogic;

namespace GGExplorer.Client.Forms.Admin
{
    /// <summary>
    /// Asks a user whom the administrator marked with NeedToChangeLogin for a new login; the mark
    /// is cleared with the save.
    /// </summary>
    internal partial class FChangeLogin : FRowEdit
    {
        private GGUser mUser;

        public FChangeLogin(GGUser pUser)
        {
            InitializeComponent();
            mUser = pUser;
            mDataRow = pUser;
            txtLogin.Text = pUser.Login;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            mUser.Login = txtLogin.Text;
            mUser.GuiSettings.NeedToChangeLogin = false;
            SaveRow();
        }
    }
}
