using System;
using System.Windows.Forms;
using GGExplorer.Client.Properties;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms.Admin
{
    /// <summary>
    /// Edits the proxy the network, the updater and the web requests go through, and saves the
    /// settings on OK. An empty address means no proxy.
    /// </summary>
    internal partial class FProxySettings : Form
    {
        public FProxySettings()
        {
            InitializeComponent();
            Icon = Resources.gg_tech;
            txtUrl.Text = GGSettings.Instance.ProxyUrl;
            numPort.Value = GGSettings.Instance.ProxyPort;
            txtUser.Text = GGSettings.Instance.ProxyUser;
            txtPassword.Text = GGSettings.Instance.ProxyPassEx;
            txtDomain.Text = GGSettings.Instance.ProxyDomain;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            GGSettings.Instance.ProxyUrl = txtUrl.Text;
            GGSettings.Instance.ProxyPort = (int)numPort.Value;
            GGSettings.Instance.ProxyUser = txtUser.Text;
            GGSettings.Instance.ProxyPassEx = txtPassword.Text;
            GGSettings.Instance.ProxyDomain = txtDomain.Text;
            GGSettings.Instance.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
