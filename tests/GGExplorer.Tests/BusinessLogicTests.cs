using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using gartenix.Calc;
using GGExplorer.Client;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Network;
using GGExplorer.Client.Tools;
using GGExplorer.Common;
using GGExplorer.DataLib;
using Xunit;
using static GGExplorer.Tests.ProgramStart;

namespace GGExplorer.Tests
{
	/// <summary>
	/// A limited company beside the start's, with its group and two users, one of them expired.
	/// The tests log its users in; the start's administrator is logged in again after them.
	/// </summary>
	public class LimitedCompany : IDisposable
	{
		public LimitedCompany()
		{
			AddCompany(200, "LimitedCo", ECompanyStatus.Limited);
			AddGroup(100, 200, "Dispatch", EGroupPermission.Login | EGroupPermission.LoadMaps | EGroupPermission.UserEdit);
			AddUser(300, 200, 100, "lim", DateTime.Now.AddYears(1));
			AddUser(301, 200, 100, "old", DateTime.Now.AddDays(-1));
			SaveSettings();
		}

		public void Dispose()
		{
			SaveSettings();
			LogIn("admin");
		}
	}

	[Collection(ProgramStart.Name)]
	public class BusinessLogicTests : IClassFixture<LimitedCompany>, ICmdClient
	{
		private ECmd mSeen;
		private Cmd mLastRowCmd;

		void ICmdClient.Command(Cmd pCmd)
		{
			mSeen |= pCmd.Command;
			if (pCmd.Command == ECmd.DataRowChanged)
				mLastRowCmd = pCmd;
		}

		ECmd ICmdClient.AcceptedCommands { get { return ECmd.UserLoggedIn | ECmd.DataRowChanged; } }

		/// <summary>
		/// pNetwork tells whether the login went on to the server.
		/// </summary>
		private ELoginResult Login(string pLogin, string pPassword, out bool pNetwork)
		{
			// A request made while the network is stopped ends at once; the stop is made anew since
			// such a request sets the client's state back to Disconnected.
			GGNetwork.Instance.StopNetwork();
			ELoginResult vResult = (ELoginResult)(-1);
			LoginHandler vHandler = (r, e) => vResult = r;
			GGUser.LoginProcessed += vHandler;
			pNetwork = GGUser.LoginProcess(pLogin, GGUser.GetPassHash(pPassword), "LimitedCo") != null;
			GGUser.LoginProcessed -= vHandler;
			return vResult;
		}

		[Fact]
		public void LocalLoginSetsTheUserAndTellsTheClients()
		{
			Cmd.AddClient(this);
			bool vNetwork;
			ELoginResult vResult = Login("LIM", Password, out vNetwork);
			Cmd.RemoveClient(this);

			Assert.Equal(ELoginResult.Success, vResult);
			Assert.False(vNetwork);
			Assert.Equal("lim", GGUser.Current.Login);
			Assert.Equal("LimitedCo", GGCompany.Selected.Name);
			Assert.Equal(ECmd.UserLoggedIn, mSeen);
		}

		[Fact]
		public void ExpiredOrWrongLoginIsNotTakenLocally()
		{
			bool vNetwork;
			// Both go on to the server, which is stopped here, so the login ends in an error.
			Assert.Equal(ELoginResult.Error, Login("old", Password, out vNetwork));
			Assert.True(vNetwork);
			Assert.Equal(ELoginResult.Error, Login("lim", "secret-2", out vNetwork));
			Assert.True(vNetwork);
			Assert.True(GGUser.Current == null || GGUser.Current.Login != "old");
			// The refused logins scheduled a save of the user still logged in; it is made under that user.
			SaveSettings();
		}

		[Fact]
		public void GroupPermissionsNeedEveryBitAndTheLimitedCompanyNarrowsThem()
		{
			bool vNetwork;
			Login("lim", Password, out vNetwork);
			GGUserGroup vGroup = GGUser.Current.Group;

			Assert.True(GGUser.Current.Can(EGroupPermission.Login | EGroupPermission.UserEdit));
			Assert.False(GGUser.Current.Can(EGroupPermission.Login | EGroupPermission.CompanyChange));
			Assert.True(GGUserGroup.GetByID(1).Can(EGroupPermission.CompanyChange));
			Assert.True(GGUserGroup.GetByID(1).IsGreaterThan(vGroup));
			Assert.False(vGroup.IsGreaterThan(vGroup));

			GGUser.Current.UpdatePermissionMask();
			Assert.False(GGUser.Current.Can(EGroupPermission.UserEdit));
			Assert.True(GGUser.Current.Can(EGroupPermission.Login | EGroupPermission.LoadMaps));
		}

		[Fact]
		public void MaskOfTheLimitedCompanyIsLiftedWhenTheCompanyIsNormalAgain()
		{
			bool vNetwork;
			Login("lim", Password, out vNetwork);
			GGUser.Current.UpdatePermissionMask();
			GGCompany.Selected.Status = ECompanyStatus.Normal;
			try
			{
				GGUser.Current.UpdatePermissionMask();
				Assert.True(GGUser.Current.Can(EGroupPermission.UserEdit));
			}
			finally
			{
				GGCompany.Selected.Status = ECompanyStatus.Limited;
			}
		}

		/// <summary>
		/// A user who may edit user groups makes a group with a right of his own and one he lacks,
		/// as the group editor saves it.
		/// </summary>
		[Fact]
		public void GroupWithARightTheUserLacksIsNotSaved()
		{
			AddGroup(102, CompanyID, "Kadry", EGroupPermission.Login | EGroupPermission.LoadMaps | EGroupPermission.UserGroupEdit);
			AddUser(302, CompanyID, 102, "kadry", DateTime.Now.AddYears(1));
			SaveSettings();
			LogIn("kadry");
			try
			{
				GGUserGroup vGroup = new GGUserGroup(GGCompany.Selected) { Name = "Wide", Description = "", Permissions = EGroupPermission.Login | EGroupPermission.CompanyChange };
				Assert.Throws<Exception>(() => vGroup.Save());
			}
			finally
			{
				SaveSettings();
				LogIn("admin");
			}
		}

		/// <summary>
		/// A system group whose one member works for the limited company is not deleted by the
		/// start's administrator.
		/// </summary>
		[Fact]
		public void SystemGroupWithAMemberOfAnotherCompanyIsNotDeleted()
		{
			AddGroup(104, 0, "Shared", EGroupPermission.Login);
			AddUser(304, 200, 104, "shared", DateTime.Now.AddYears(1));
			SaveSettings();
			LogIn("admin");

			Exception vError = Assert.Throws<Exception>(() => GGUserGroup.GetByID(104).Delete());
			Assert.Contains("в ній є користувачі", vError.Message);
			Assert.False(GGUserGroup.GetByID(104).Deleted);
		}

		[Fact]
		public void ServerRowReplacesTheCachedRowInPlace()
		{
			AddGroup(101, 200, "Guards", EGroupPermission.Login);
			GGUserGroup vGroup = GGUserGroup.GetByID(101);
			var vRow = new TUserGroupRow { ID = 101, CompanyID = 200, Name = "Guards 2", Description = "", Revision = 7, Permissions = EGroupPermission.LoadMaps };
			vRow.MakeNormal();
			Cmd.AddClient(this);
			using (var vConn = gartenix.Data.CConnectionSource.GetConnection(false))
				GGUserGroup.ServerRowModification(vConn, vRow);
			Cmd.RemoveClient(this);

			Assert.Same(vGroup, GGUserGroup.GetByID(101));
			Assert.Equal("Guards 2", vGroup.Name);
			Assert.Same(vGroup, mLastRowCmd.DataRow);
			Assert.Equal(true, mLastRowCmd.Params["IsServerChange"]);
			GGUserGroup.LoadData();
			Assert.Equal(EGroupPermission.LoadMaps, GGUserGroup.GetByID(101).Permissions);
		}

		/// <summary>
		/// A deactivation refused since the vehicle has a request that the user may not delete
		/// leaves the commands on, so the next login still tells the clients.
		/// </summary>
		[Fact]
		public void RefusedDeactivationLeavesTheCommandsOn()
		{
			SaveSettings();
			LogIn("admin");
			AddGroup(103, CompanyID, "Installers", EGroupPermission.Login | EGroupPermission.TrackerEdit | EGroupPermission.TrackerActivate);
			AddUser(303, CompanyID, 103, "fitter", DateTime.Now.AddYears(1));
			GGTransport transport = new GGTransport(GGCompany.Selected) { CustomID = "Д-1" };
			transport.Save();
			new TTrackerRow { ID = 9903, CompanyID = CompanyID, TransportID = transport.ID, TrackerFace = ETrackerFace.GGTracker, Settings = "", SerialNumber = "Д-1" }.Insert();
			GGTracker.LoadData();
			new TRequestRow { ID = 9904, CompanyID = CompanyID, RequestorID = 21, RequestText = "Рейс", ApproveText = "", CreateDate = DateTime.Now, ApproveDate = DateTime.Now, RequestDateFrom = DateTime.Now, RequestDateTo = DateTime.Now, Type = ERequestType.SwitchOff, TransportIDs = transport.ID + "|" }.Insert();
			GGRequest.LoadData();
			SaveSettings();
			LogIn("fitter");

			Assert.Throws<AccessDeniedException>(() => GGTracker.GetByID(9903).Deactivate());
			SaveSettings();
			Cmd.AddClient(this);
			LogIn("admin");
			Cmd.RemoveClient(this);
			Assert.Equal(ECmd.UserLoggedIn, mSeen & ECmd.UserLoggedIn);
		}

		static float Length(params Vector2F[] pPoints)
		{
			GGRoute route = new GGRoute();
			foreach (Vector2F v in pPoints)
				route.AddPoint(v);
			return route.Distance;
		}

		/// <summary>
		/// A route read once gives the length of its points as they stand after each later edit.
		/// </summary>
		[Fact]
		public void RouteLengthFollowsItsPointEdits()
		{
			Vector2F a = new Vector2F(30.5f, 50.4f), b = new Vector2F(30.6f, 50.4f), c = new Vector2F(30.7f, 50.5f), d = new Vector2F(30.55f, 50.45f);
			GGRoute route = new GGRoute();
			route.AddPoint(a);
			route.AddPoint(b);
			Assert.Equal(Length(a, b), route.Distance);

			route.AddPoint(c);
			Assert.Equal(Length(a, b, c), route.Distance);
			route.InsertPoint(1, d);
			Assert.Equal(Length(a, d, b, c), route.Distance);
			route.RemovePoint(1);
			Assert.Equal(Length(a, b, c), route.Distance);
		}

		[Fact]
		public void CsvReaderSplitsQuotedFields()
		{
			string vText = "name,\"a, b\",\"say \"\"hi\"\"\"\nx\n";
			var vTable = CsvReader.Read(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(vText))));

			Assert.Equal(new[] { "A", "B", "C" }, new[] { vTable.Columns[0].ColumnName, vTable.Columns[1].ColumnName, vTable.Columns[2].ColumnName });
			Assert.Equal(new object[] { "name", "a, b", "say \"hi\"" }, vTable.Rows[0].ItemArray);
			Assert.Equal("x", vTable.Rows[1][0]);
			Assert.Equal(DBNull.Value, vTable.Rows[1][1]);
		}

		[Fact]
		public void ConvertersShowDistancesSpeedsAndTimes()
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

			Assert.Equal("12.35 км", new DistanceConverter().ConvertToString(12345.6f));
			Assert.Equal("61 км/год", new SpeedConverter().ConvertToString(61f));
			Assert.Equal("26:03:00", new TimeSpanCustomConverter().ConvertToString(new TimeSpan(1, 2, 3, 0)));
			// Only a Single is formatted; other values go to the base converter.
			Assert.Equal("2.5", new DistanceConverter().ConvertToString(2.5d));
			Assert.Equal("850 м", Format.GetDistanceRound(850f));
		}

		[Fact]
		public void GridExportsToExcelXml()
		{
			string vFile = Path.GetTempFileName();
			using (var vGrid = new DataGridView())
			{
				vGrid.Columns.Add("name", "Назва");
				vGrid.Columns.Add("km", "Км");
				vGrid.Columns[vGrid.Columns.Add("hidden", "Службова")].Tag = "hidden";
				vGrid.AllowUserToAddRows = false;
				vGrid.Rows.Add("Bus 1", 12.5, "x");
				vGrid.Rows[0].Cells[1].ValueType = typeof(double);
				Exporter.ExportXLS("Пробіг", vGrid, vFile);
			}
			var vXml = new XmlDocument();
			vXml.Load(vFile);
			File.Delete(vFile);
			var vNs = new XmlNamespaceManager(vXml.NameTable);
			vNs.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
			XmlNodeList vRows = vXml.SelectNodes("/ss:Workbook/ss:Worksheet[@ss:Name='Sheet 1']/ss:Table/ss:Row", vNs);

			Assert.Equal("Пробіг", vRows[0].InnerText);
			Assert.Equal("НазваКм", vRows[2].InnerText);
			XmlNodeList vData = vRows[3].SelectNodes("ss:Cell/ss:Data", vNs);
			Assert.Equal(2, vData.Count);
			Assert.Equal("String", vData[0].Attributes["ss:Type"].Value);
			Assert.Equal("Number", vData[1].Attributes["ss:Type"].Value);
			Assert.Equal("12.5", vData[1].InnerText);
		}

		/// <summary>
		/// A number that the grid shows with a decimal comma goes to the sheet as a number.
		/// </summary>
		[Fact]
		public void GridExportsNumbersShownWithADecimalComma()
		{
			CultureInfo vCulture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("uk-UA");
			string vFile = Path.GetTempFileName();
			try
			{
				using (var vGrid = new DataGridView())
				{
					vGrid.Columns.Add("km", "Км");
					vGrid.AllowUserToAddRows = false;
					vGrid.Rows.Add(12.5);
					vGrid.Rows[0].Cells[0].ValueType = typeof(double);
					Exporter.ExportXLS("Пробіг", vGrid, vFile);
				}
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = vCulture;
			}
			var vXml = new XmlDocument();
			vXml.Load(vFile);
			File.Delete(vFile);
			var vNs = new XmlNamespaceManager(vXml.NameTable);
			vNs.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");

			Assert.Equal("12.5", vXml.SelectSingleNode("//ss:Row[4]/ss:Cell/ss:Data[@ss:Type='Number']", vNs).InnerText);
		}

		/// <summary>
		/// A list whose group runs over several pages prints each of its rows once.
		/// </summary>
		[Fact]
		public void ListWithAGroupLongerThanAPagePrintsEachRowOnce()
		{
			using (var vList = new ListView { View = View.Details })
			using (var vPage = new Bitmap(850, 1100))
			using (Graphics vGraphics = Graphics.FromImage(vPage))
			{
				vList.Columns.Add("Назва", 100);
				var vGroup = new ListViewGroup("Група");
				vList.Groups.Add(vGroup);
				// 97 is prime, so no page size divides it.
				for (int i = 0; i < 97; i++)
					vList.Items.Add(new ListViewItem("Рядок " + i, vGroup));
				int vPrinted = 0, vPages = 0;
				while (vPrinted < vList.Items.Count && vPages++ < vList.Items.Count)
					vPrinted += PrinterTool.PrintList("Список", SystemFonts.DefaultFont, new PrintPageEventArgs(vGraphics, new Rectangle(50, 50, 750, 400), new Rectangle(0, 0, 850, 1100), null), vList, vPrinted);

				Assert.InRange(vPages, 2, 96);
				Assert.Equal(97, vPrinted);
			}
		}

		/// <summary>
		/// The update copies the updater out of the install into the temp folder beside the
		/// assemblies it loads (here its mail stand-in and resource reader), then starts it. This
		/// install's updater is an empty file, so its start fails and is shown; the program goes on.
		/// </summary>
		[Fact]
		public void UpdateCopiesTheUpdaterWithTheAssembliesItLoads()
		{
			string vInstall = Path.Combine(Path.GetTempPath(), "gg-install-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(vInstall + "/bin");
			foreach (string vFile in Directory.GetFiles(Path.GetDirectoryName(typeof(GGExplorerMain).Assembly.Location), "*.dll"))
				File.Copy(vFile, vInstall + "/bin/" + Path.GetFileName(vFile));
			File.WriteAllText(vInstall + "/bin/MidaLia.Updater.exe", "");
			File.Delete(Path.Combine(Path.GetTempPath(), "MAPI.dll"));
			FieldInfo vPath = typeof(GGExplorerMain).GetField("mGGExplorerPath", BindingFlags.NonPublic | BindingFlags.Static);
			vPath.SetValue(null, vInstall);
			try
			{
				Answer(f => f.GetType().Name == "MessageBoxForm", f => f.Close(), UpdateManager.Instance.DoUpdate);
			}
			finally
			{
				vPath.SetValue(null, null);
				Directory.Delete(vInstall, true);
			}
			Assert.True(File.Exists(Path.Combine(Path.GetTempPath(), "MAPI.dll")));
			Assert.True(File.Exists(Path.Combine(Path.GetTempPath(), "System.Resources.Extensions.dll")));
		}
	}
}
