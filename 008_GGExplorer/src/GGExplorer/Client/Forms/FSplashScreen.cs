using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms.Admin;
using GGExplorer.Client.Network;
using GGExplorer.Client.Properties;

namespace GGExplorer.Client.Forms
{
	/// <summary>
	/// The first window of the program: it opens the local database with itself as the sync root,
	/// starts the network, shows the login form and, once logged in, the main window. It closes,
	/// ending the program, when the login is cancelled or the main window closes.
	/// </summary>
	public partial class FSplashScreen : Form
	{
		public FSplashScreen()
		{
			InitializeComponent();
			Icon = Resources.gg_tech;
			lblVersion.Text = GGExplorerMain.Version;
		}

		private void FSplashScreen_Shown(object sender, EventArgs e)
		{
			Refresh();
			GGData.InitDbConnection(this);
			GGNetwork.Instance.StartNetwork();

			FLogin fLogin = new FLogin(true);
			if (fLogin.ShowDialog() != DialogResult.OK)
			{
				Close();
				return;
			}
			Hide();
			FMain.Instance.FormClosed += delegate { Close(); };
			FMain.Instance.Show();
		}
	}
}
