using System;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms.Admin;
using GGExplorer.Client.Map;
using GGExplorer.Client.Network;
using GGExplorer.Client.Properties;
using GGExplorer.Client.Tools;

namespace GGExplorer.Client.Forms
{
	/// <summary>
	/// The first window of the program: it opens the local database with itself as the sync root,
	/// starts the network, shows the login form and, once logged in, the main window. It ends the
	/// program's message loop when the login form ends (cancelled, or Application.Exit called within
	/// it, which has closed this window already) or the main window closes.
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
			MapSkin.Init();
			LoginAndShowMain();
		}

		/// <summary>
		/// Apart from the start above, since the runtime may build FMain as soon as it compiles a
		/// method naming FMain.Instance, and FMain must come after the open database. It must be
		/// built before the login, whose UserLoggedIn fills its lists; the map needs the user.
		/// </summary>
		private void LoginAndShowMain()
		{
			FMain main = FMain.Instance;
			FLogin fLogin = new FLogin(true);
			if (fLogin.ShowDialog() != DialogResult.OK)
			{
				Application.ExitThread();
				return;
			}
			Hide();
			main.SetMap(GGSettings.Instance.LastMapType);
			main.FormClosed += delegate { Application.ExitThread(); };
			main.Show();
		}
	}
}
