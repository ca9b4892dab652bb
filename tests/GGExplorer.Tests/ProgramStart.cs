using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GGExplorer.Client;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Map;
using GGExplorer.Client.Network;
using GGExplorer.DataLib;
using Xunit;

namespace GGExplorer.Tests
{
	/// <summary>
	/// The program as its start leaves it, once for every test class: a config folder of its own,
	/// the local database that GGData makes there, the map skins, an administrator (group 1) of a
	/// local company logged in, and the main window shown on the vector map. The network stays
	/// off, since no server runs here. Every user the tests add has the one Password.
	/// </summary>
	public class ProgramStart
	{
		public const string Name = "Program";
		public const long CompanyID = 20;
		public const string Company = "Автопарк";
		public const string Password = "password";

		public ProgramStart()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "gg-tests-" + Guid.NewGuid().ToString("N")));
			typeof(GGExplorerMain).GetProperty("MainThread").SetValue(null, Thread.CurrentThread, null);
			GGData.InitDbConnection(FMain.Instance);
			GGNetwork.Instance.StopNetwork();
			MapSkin.Init();
			AddCompany(CompanyID, Company, ECompanyStatus.Normal);
			AddUser(21, CompanyID, 1, "admin", DateTime.Now.AddYears(1));
			LogIn("admin");
			FMain.Instance.SetMap(EMapType.GGMap);
			FMain.Instance.Show();
			// The main window's start runs in steps on a timer once it shows.
			var start = (System.Windows.Forms.Timer)typeof(FMain).GetField("tmrStartTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(FMain.Instance);
			WaitFor(() => !start.Enabled);
		}

		internal static void AddCompany(long pID, string pName, ECompanyStatus pStatus)
		{
			new TCompanyRow { ID = pID, CompanyID = pID, Name = pName, Status = pStatus, Address = "", City = "", Country = "", Description = "", Email = "", Fax = "", Phones = "", Region = "", State = "", URL = "", IconTxt = "", RegDate = DateTime.Now }.Insert();
			GGCompany.LoadData();
		}

		internal static void AddGroup(long pID, long pCompanyID, string pName, EGroupPermission pPermissions)
		{
			new TUserGroupRow { ID = pID, CompanyID = pCompanyID, Name = pName, Description = "", Permissions = pPermissions }.Insert();
			GGUserGroup.LoadData();
		}

		internal static void AddUser(long pID, long pCompanyID, long pGroupID, string pLogin, DateTime pExpires)
		{
			new TUserRow { ID = pID, CompanyID = pCompanyID, GroupID = pGroupID, Login = pLogin, Password = GGUser.GetPassHash(Password), LoginExpires = pExpires, Name = pLogin, Additional = "", Address = "", Department = "", Email = "", GUISettings = "", Phone = "", Position = "", PhotoTxt = "", RegisterDate = DateTime.Now, Birthday = DateTime.Now, HiringDate = DateTime.Now, LastLogin = DateTime.Now }.Insert();
			GGUser.LoadData();
		}

		/// <summary>
		/// Logs a user of the company in as the login form does; here the login ends locally.
		/// </summary>
		internal static void LogIn(string pLogin)
		{
			Assert.Null(GGUser.LoginProcess(pLogin, GGUser.GetPassHash(Password), Company));
		}

		/// <summary>
		/// Saves the settings of the user logged in, as the program does when it closes; called
		/// before a user of fewer rights logs in, since the save that the main window schedules,
		/// five seconds after the last change, would else be refused under that user's rights.
		/// </summary>
		internal static void SaveSettings()
		{
			GGUser.Current.ScheduleUpdate(1);
			FieldInfo pending = typeof(GGUser).GetField("mSheduleTimer", BindingFlags.NonPublic | BindingFlags.Instance);
			WaitFor(() => pending.GetValue(GGUser.Current) == null);
		}

		internal static void WaitFor(Func<bool> pDone)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!pDone() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		internal static T Find<T>(Control pParent, string pName) where T : Control
		{
			return (T)pParent.Controls.Find(pName, true).Single();
		}

		internal static void Click(Control pParent, string pButton)
		{
			Find<Button>(pParent, pButton).PerformClick();
			Application.DoEvents();
		}

		/// <summary>
		/// Runs pOpen, which shows modal dialogs, and hands pAct each form that pMatch picks as
		/// soon as it shows, also while a dialog runs its own message loop. When none has shown, or
		/// pAct has not ended, for ten seconds, the forms opened since are closed, so the test fails
		/// instead of waiting on a dialog that never comes or on one nobody answers; so are those
		/// that a failing pAct leaves open.
		/// </summary>
		internal static void Answer(Func<Form, bool> pMatch, Action<Form> pAct, Action pOpen)
		{
			List<Form> before = Application.OpenForms.Cast<Form>().ToList();
			List<Form> answered = new List<Form>();
			DateTime end = DateTime.Now.AddSeconds(10);
			Action closeNew = () =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().Except(before).Reverse().ToList())
					form.Close();
			};
			// A timer does not tick while its own tick runs, so the watch is a timer of its own.
			using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
			using (var watch = new System.Windows.Forms.Timer { Interval = 500 })
			{
				timer.Tick += delegate
				{
					Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !answered.Contains(f) && pMatch(f));
					if (form == null)
						return;
					answered.Add(form);
					end = DateTime.Now.AddSeconds(10);
					pAct(form);
					end = DateTime.Now.AddSeconds(10);
				};
				watch.Tick += delegate
				{
					if (DateTime.Now > end)
						closeNew();
				};
				timer.Start();
				watch.Start();
				try
				{
					pOpen();
				}
				finally
				{
					timer.Stop();
					watch.Stop();
					closeNew();
				}
			}
			Assert.NotEmpty(answered);
		}
	}

	[CollectionDefinition(ProgramStart.Name)]
	public class ProgramCollection : ICollectionFixture<ProgramStart>
	{
	}
}
