using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using gartenix.Data;
using gartenix.Data.SqlCe;
using GGExplorer.Client;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Forms.Admin;
using GGExplorer.Client.Network;
using GGExplorer.DataLib;
using Xunit;

namespace GGExplorer.Tests
{
	/// <summary>
	/// The start as Main runs it, in a config folder and an application domain of its own (the
	/// program's state is static): the splash screen opens the local database, then the login
	/// form; a local user logs in there and the main window opens.
	/// </summary>
	public class StartTests
	{
		[Fact]
		public void SplashOpensTheDatabaseAndTheLoginThenTheMainWindow()
		{
			string config = Path.Combine(Path.GetTempPath(), "gg-start-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
			AppDomain domain = AppDomain.CreateDomain("start", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(StartTests).Assembly.Location) });
			domain.DoCallBack(Start);
			Assert.Equal("", domain.GetData("missing"));
			Assert.Equal("root start True GGMap", domain.GetData("seen"));
			Assert.True(File.Exists(Path.Combine(config, "GGExplorer", "ggexplorer.sdf")));
		}

		/// <summary>
		/// Tells which tables of GGDatabase are missing once the login form shows; then the default
		/// user, the user logged in, whether the main window shows and its map.
		/// </summary>
		static void Start()
		{
			typeof(GGExplorerMain).GetProperty("MainThread").SetValue(null, Thread.CurrentThread, null);
			FSplashScreen splash = new FSplashScreen();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate
			{
				FLogin login = Application.OpenForms.OfType<FLogin>().FirstOrDefault(f => f.Visible);
				if (login == null)
					return;
				timer.Stop();
				DataSet schema;
				using (CSqlCeConnection c = (CSqlCeConnection)CConnectionSource.GetConnection(false))
					schema = c.GetSchemaFromDb();
				AppDomain.CurrentDomain.SetData("missing", string.Join(" ", typeof(GGDatabase).GetFields().Select(f => f.Name).Where(n => n.StartsWith("T") && schema.Tables["Tables"].Select("Name='" + n + "'").Length == 0)));
				new TUserRow { ID = 50, CompanyID = 1, GroupID = 1, Login = "start", Password = GGUser.GetPassHash("start-1"), LoginExpires = DateTime.Now.AddYears(1), Name = "start", Additional = "", Address = "", Department = "", Email = "", GUISettings = "", Phone = "", Position = "", PhotoTxt = "", RegisterDate = DateTime.Now, Birthday = DateTime.Now, HiringDate = DateTime.Now, LastLogin = DateTime.Now }.Insert();
				GGUser.LoadData();
				login.Controls["txtLogin"].Text = "start";
				login.Controls["txtPassword"].Text = "start-1";
				login.Controls["txtCompany"].Text = "ExampleCo";
				((Button)login.Controls["btnLogin"]).PerformClick();
			};
			timer.Start();
			try
			{
				splash.Show();
				DateTime until = DateTime.Now.AddSeconds(60);
				while ((splash.Visible || !FMain.Instance.Visible) && DateTime.Now < until)
					Application.DoEvents();
				AppDomain.CurrentDomain.SetData("seen", string.Join(" ", GGUser.GetByID(1).Login, GGUser.Current.Login, FMain.Instance.Visible, FMain.Instance.CurrentMap.Type));
			}
			finally
			{
				// As Main ends, so that no request waits on.
				GGNetwork.Instance.StopNetwork();
			}
		}
	}
}
