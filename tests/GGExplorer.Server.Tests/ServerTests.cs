using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using gartenix.Communication.Client;
using gartenix.Communication.RPC;
using gartenix.Communication.Server;
using gartenix.Communication.Server.Faces;
using gartenix.Core;
using gartenix.Core.Compression;
using gartenix.Core.Formatters;
using gartenix.Data;
using GGExplorer.Client;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Controls.ReportRequest;
using GGExplorer.Client.Forms.Report;
using GGExplorer.Client.Map;
using GGExplorer.Client.Network;
using GGExplorer.Client.Report;
using GGExplorer.Client.Tools;
using GGExplorer.Common;
using GGExplorer.DataLib;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GGExplorer.Server.Tests
{
	/// <summary>
	/// The stand-in with its own data file on a free port of 127.0.0.1, and the client as its
	/// splash screen starts it, on a thread of its own with a form as the sync root: the local
	/// database in a config folder of its own, its server list pointed at the stand-in over TCP.
	/// The map's web services stand-in on another port is the default web proxy, as http_proxy
	/// makes it for the program, with the helpdesk's certificate made and trusted for the config
	/// folder by the README's commands. Dispose ends the client's message loop and waits for its
	/// thread, so that the runtime's shutdown finds no thread in a WinForms loop to abort.
	/// </summary>
	public class StandIn : IDisposable
	{
		private readonly CommServer<ServerSession> mServer;
		private readonly TcpListener mWebServices;
		internal readonly int WebPort;
		internal Form mRoot;
		private readonly Thread mThread;
		internal readonly ELoginResult FirstLogin;

		public StandIn()
		{
			string lConfig = Path.Combine(Path.GetTempPath(), "gg-server-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", lConfig);
			Directory.CreateDirectory(lConfig);
			Process.Start(new ProcessStartInfo("bash", "-c \"openssl req -x509 -newkey rsa:2048 -nodes -days 30 -subj /CN=project.helpdesk.example -addext subjectAltName=DNS:project.helpdesk.example -keyout helpdesk.key -out helpdesk.pem 2>/dev/null"
				+ " && openssl pkcs12 -export -in helpdesk.pem -inkey helpdesk.key -passout pass: -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 -out helpdesk.pfx && cert-sync --quiet --user helpdesk.pem\"") { WorkingDirectory = lConfig, UseShellExecute = false }).WaitForExit();
			int lPort = FreePort();
			string lDir = Path.GetDirectoryName(typeof(StandIn).Assembly.Location);
			mServer = Program.Start(Path.Combine(lDir, "data.json"), lPort, null);
			mWebServices = WebServices.Program.Start(0, Path.Combine(lDir, "../map/Украина/Украина.mp"), Path.Combine(lDir, "visits.csv"), Path.Combine(lConfig, "helpdesk.pfx"));
			WebPort = ((IPEndPoint)mWebServices.LocalEndpoint).Port;
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", WebPort);
			var lReady = new ManualResetEvent(false);
			mThread = new Thread(() => { mRoot = new Form(); mRoot.Handle.ToString(); lReady.Set(); Application.Run(); }) { IsBackground = true };
			mThread.Start();
			lReady.WaitOne();
			mRoot.Invoke((Action)(() =>
			{
				typeof(GGExplorerMain).GetProperty("MainThread").SetValue(null, Thread.CurrentThread);
				GGData.InitDbConnection(mRoot);
				foreach (GGServer lServer in GGServer.GetAllRaw())
				{
					var lRow = (TServerRow)new TServerRow().SelectRow(lServer.ID);
					lRow.HostName = "127.0.0.1";
					lRow.Port = lPort;
					lRow.LocalEnabled = lServer.ID == 2;
					lRow.Update();
				}
				GGServer.LoadData();
				GGServer.GetByID(2).SupressBackends.Add(typeof(HttpBackend));
				GGNetwork.Instance.StartNetwork();
			}));
			FirstLogin = Login("Dispatcher", "dispatch-1", "easttrans");
		}

		/// <summary>
		/// A port of 127.0.0.1 that nothing listens on.
		/// </summary>
		internal static int FreePort()
		{
			var lListener = new TcpListener(IPAddress.Loopback, 0);
			lListener.Start();
			int lPort = ((IPEndPoint)lListener.LocalEndpoint).Port;
			lListener.Stop();
			return lPort;
		}

		internal ELoginResult Login(string pLogin, string pPassword, string pCompany)
		{
			ELoginResult lResult = ELoginResult.Error;
			var lDone = new ManualResetEvent(false);
			LoginHandler lHandler = (r, e) => { lResult = r; lDone.Set(); };
			GGUser.LoginProcessed += lHandler;
			mRoot.Invoke((Action)(() => GGUser.LoginProcess(pLogin, GGUser.GetPassHash(pPassword), pCompany)));
			Assert.True(lDone.WaitOne(20000));
			GGUser.LoginProcessed -= lHandler;
			return lResult;
		}

		/// <summary>
		/// Asks pDone on the client's thread every 50 ms, for up to 20 s, until it holds.
		/// </summary>
		internal void WaitFor(Func<bool> pDone)
		{
			for (int i = 0; i < 400 && !(bool)mRoot.Invoke(pDone); i++)
				Thread.Sleep(50);
		}

		public void Dispose()
		{
			GGNetwork.Instance.StopNetwork();
			mServer.Stop(true);
			mWebServices.Stop();
			mRoot.Invoke((Action)Application.ExitThread);
			Assert.True(mThread.Join(20000));
		}
	}

	/// <summary>
	/// A server that answers the client's request for a session key and keeps the key it was sent.
	/// </summary>
	public class KeyProbe : RpcSession
	{
		public static byte[] Received;

		public KeyProbe(ISessionBack pBack) : base(pBack)
		{
			Serializer = new CaldavoBinFormatter();
			Compressor = new LzmaCompression();
		}

		[SharedMethod]
		public byte[] GetSessionKey(byte[] pKey)
		{
			Received = pKey;
			using (var lRsa = new RSACryptoServiceProvider())
			{
				lRsa.ImportCspBlob(pKey);
				return lRsa.Encrypt(new byte[32], false);
			}
		}

		protected override Exception OnPreMethodCall(string pMethod) => null;
		protected override void OnPostMethodCall(string pMethod) { }
		protected override void OnResponseSent(string pMethodName, Stopwatch pTime, Stopwatch pNetworkTime, Stopwatch pUserTime, int pDataSize) { }
		protected override void OnDisconnected() { }
		protected override bool OnConnected() => true;
		protected override void OnError(Exception pError) { }
	}

	public class ServerTests : IClassFixture<StandIn>
	{
		private readonly StandIn mStandIn;

		public ServerTests(StandIn pStandIn)
		{
			mStandIn = pStandIn;
		}

		/// <summary>
		/// Company and login in any case; the user comes from the server the first time.
		/// </summary>
		[Fact]
		public void LoginTakesTheRightPasswordAndRefusesTheOthers()
		{
			Assert.Equal(ELoginResult.SuccessNetwork, mStandIn.FirstLogin);
			Assert.Equal("dispatcher", GGUser.Current.Login);
			Assert.Equal("EastTrans", GGCompany.Selected.Name);
			Assert.Equal(ELoginResult.NotFound, mStandIn.Login("dispatcher", "dispatch-2", "EastTrans"));
			Assert.Equal(ELoginResult.NotFound, mStandIn.Login("dispatcher", "dispatch-1", "WestTrans"));
			Assert.Equal(ELoginResult.Expired, mStandIn.Login("intern", "intern-22", "EastTrans"));
		}

		[Fact]
		public void SyncTakesTheCompanysRowsAndSendsWhatTheClientLacks()
		{
			var lPosted = new CEventList<ISyncRow>
			{
				new TOdometerRow { ID = 301, CompanyID = 10, TransportID = 100, NewValue = 200000, Comment = "", ChangeTime = new DateTime(2024, 5, 14, 8, 0, 0, DateTimeKind.Utc), Revision = -1 },
				new TOdometerRow { ID = 302, CompanyID = 99, TransportID = 100, Revision = -1 }
			};
			var lKnown = new CEventList<RowIDAndRevision> { new RowIDAndRevision { ID = 100, Revision = 0 } };
			SyncResult lResult = GGNetwork.Instance.Sync(new SyncRequest
			{
				PostData = new Dictionary<ETableID, CEventList<ISyncRow>> { { ETableID.TOdometer, lPosted } },
				IDAndRevision = new Dictionary<ETableID, CEventList<RowIDAndRevision>> { { ETableID.TTransport, lKnown } }
			}).Start();

			Assert.True(lResult.PostedRevisions[ETableID.TOdometer][0] > 0);
			Assert.Equal(GGSync.ErrorRevision, lResult.PostedRevisions[ETableID.TOdometer][1]);
			Assert.Equal(new long[] { 101 }, lResult.DbChanges[ETableID.TTransport].Select(r => r.ID));
			Assert.Equal("EastTrans", ((TCompanyRow)lResult.DbChanges[ETableID.TCompany].Single()).Name);
			Assert.Equal(new long[] { 100, 101 }, lResult.LastTrackerData.Select(c => c.TransportID).OrderBy(i => i));
			lResult = GGNetwork.Instance.Sync(new SyncRequest()).Start();
			Assert.Empty(lResult.DbChanges);
			Assert.Empty(lResult.LastTrackerData);
			// The posted reading counts from its time: the track's metres after 8:00 UTC are added to it.
			float lMeters = GGNetwork.Instance.GetTransportOdometer(100, new DateTime(2024, 5, 14, 20, 0, 0, DateTimeKind.Utc)).Start();
			Assert.InRange(lMeters, 230000, 237000);
			// The connection drops: the client's next session is sent no row it holds.
			GGNetwork.Instance.Backend.Disconnect();
			Assert.ThrowsAny<Exception>(() => GGNetwork.Instance.Ping().Start());
			mStandIn.WaitFor(() => GGNetwork.Instance.Backend == null);
			Assert.Empty(GGNetwork.Instance.Sync(new SyncRequest()).Start().DbChanges);
		}

		/// <summary>
		/// A shared row (company 0), a tracker and transport of the company moved to another, a new
		/// company and a system zone group are taken from the administrator, whose group holds their
		/// tables' rights, and refused from the dispatcher, who may post a mark shared with all
		/// companies; the other company's rows and its transport's cells come back to the
		/// administrator, who may see every company, and not to the dispatcher.
		/// </summary>
		[Fact]
		public void SharedAndMovedRowsAreTakenByTheUsersRights()
		{
			ISyncRow lTracker = ServerSession.Data.Find(ETableID.TTracker, 201), lTransport = ServerSession.Data.Find(ETableID.TTransport, 101);
			Func<string, string, SyncRequest, SyncResult> lSync = (pLogin, pPassword, pRequest) =>
			{
				Assert.Equal(ELoginResult.SuccessNetwork, GGNetwork.Instance.Login(pLogin, GGUser.GetPassHash(pPassword), "EastTrans", 0).Start().ProcessResult);
				return GGNetwork.Instance.Sync(pRequest).Start();
			};
			var lPost = new SyncRequest { PostData = new Dictionary<ETableID, CEventList<ISyncRow>>
			{
				{ ETableID.TService, new CEventList<ISyncRow> { new TServiceRow { ID = 500, Name = "Абонплата", Revision = -1 } } },
				{ ETableID.TTracker, new CEventList<ISyncRow> { new TTrackerRow { ID = 201, CompanyID = 600, TransportID = 101, Revision = -1 } } },
				{ ETableID.TTransport, new CEventList<ISyncRow> { new TTransportRow { ID = 101, CompanyID = 600, Name = "Renault Master", Revision = -1 } } },
				{ ETableID.TCompany, new CEventList<ISyncRow> { new TCompanyRow { ID = 600, CompanyID = 600, Name = "WestCargo", Revision = -1 } } },
				{ ETableID.TZoneGroup, new CEventList<ISyncRow> { new TZoneGroupRow { ID = 601, Name = "Траси", Revision = -1 } } }
			} };
			var lAll = new SyncRequest { IDAndRevision = new Dictionary<ETableID, CEventList<RowIDAndRevision>>() };
			Func<SyncResult, long[]> lOtherCompany = r => r.DbChanges.Values.SelectMany(t => t).Where(row => row.CompanyID == 600).Select(row => row.ID).OrderBy(i => i).ToArray();

			var lMark = new SyncRequest { PostData = new Dictionary<ETableID, CEventList<ISyncRow>>
			{
				{ ETableID.TMapMark, new CEventList<ISyncRow> { new TMapMarkRow { ID = 602, Label = "Склад", Revision = -1 } } }
			} };

			Assert.NotEqual(GGSync.ErrorRevision, lSync("dispatcher", "dispatch-1", lMark).PostedRevisions[ETableID.TMapMark][0]);
			Assert.All(lSync("dispatcher", "dispatch-1", lPost).PostedRevisions.Values, t => Assert.Equal(GGSync.ErrorRevision, t[0]));
			Assert.All(lSync("admin", "admin-77", lPost).PostedRevisions.Values, t => Assert.NotEqual(GGSync.ErrorRevision, t[0]));
			SyncResult lAdmin = lSync("admin", "admin-77", lAll);
			Assert.Equal(new long[] { 101, 201, 600 }, lOtherCompany(lAdmin));
			Assert.Contains(101L, lAdmin.LastTrackerData.Select(c => c.TransportID));
			Assert.NotEmpty(GGNetwork.Instance.GetHourLastChangeTime(101, 0, int.MaxValue / 2).Start());
			SyncResult lDispatcher = lSync("dispatcher", "dispatch-1", lAll);
			Assert.Empty(lOtherCompany(lDispatcher));
			Assert.DoesNotContain(101L, lDispatcher.LastTrackerData.Select(c => c.TransportID));
			ServerSession.Data.Table(ETableID.TTracker)[201] = lTracker;
			ServerSession.Data.Table(ETableID.TTransport)[101] = lTransport;
			ServerSession.Data.Table(ETableID.TMapMark).Remove(602);
			ServerSession.Data.Table(ETableID.TService).Remove(500);
			ServerSession.Data.Table(ETableID.TCompany).Remove(600);
			ServerSession.Data.Table(ETableID.TZoneGroup).Remove(601);
			GGNetwork.Instance.Login("dispatcher", GGUser.GetPassHash("dispatch-1"), "EastTrans", 0).Start();
		}

		/// <summary>
		/// At a password change that the administrator demands, the login form saves the new
		/// password before it starts the first sync, which posts it. The rounds after it stay
		/// paused, and a login leaves the session's rows and cells unsent again for the other tests.
		/// </summary>
		[Fact]
		public void PasswordChangedBeforeTheFirstSyncIsPosted()
		{
			string lHash = GGUser.GetPassHash("second-2");
			GGSync.SuppressSync = true;
			mStandIn.mRoot.Invoke((Action)(() =>
			{
				GGUser.Current.MustChangePass = false;
				GGUser.Current.Password = lHash;
				GGUser.Current.Save();
				GGSync.StartSync();
			}));
			Func<string> lOnServer = () => ((TUserRow)ServerSession.Data.Find(ETableID.TUser, 10)).Password;
			mStandIn.WaitFor(() => lOnServer() == lHash);
			GGNetwork.Instance.Login("dispatcher", lHash, "EastTrans", GGSettings.Instance.MachineID).Start();

			Assert.Equal(lHash, lOnServer());
		}

		/// <summary>
		/// A log book entry shows the picked vehicle's odometer in km from the server's metres: the
		/// Renault Master has no reading, so its whole track, 7.15 km.
		/// </summary>
		[Fact]
		public void LogBookEntryShowsTheVehiclesOdometerInKm()
		{
			GGTransport.ServerRowModification(CConnectionSource.GetConnection(false), ServerSession.Data.Find(ETableID.TTransport, 101));
			NumericUpDown lOdometer = null;
			mStandIn.mRoot.Invoke((Action)(() =>
			{
				var lForm = new GGExplorer.Client.Forms.Admin.FLogBookEdit();
				lOdometer = (NumericUpDown)lForm.Controls.Find("numOdometer", true)[0];
				var lVehicles = (ComboBox)lForm.Controls.Find("cmbTransport", true)[0];
				lVehicles.SelectedIndex = lVehicles.FindStringExact("Renault Master");
			}));
			decimal lKm = 0;
			mStandIn.WaitFor(() => (lKm = lOdometer.Value) != 0);

			Assert.Equal(7.15m, Math.Round(lKm, 2));
		}

		private static List<TrackingDataCell> LoadDay()
		{
			var lLoader = new ReportDataLoader();
			var lDone = new ManualResetEvent(false);
			lLoader.Completed += l => lDone.Set();
			lLoader.LoadData(100, new DateTime(2024, 5, 14, 0, 0, 0, DateTimeKind.Utc), new DateTime(2024, 5, 14, 23, 59, 59, DateTimeKind.Utc));
			Assert.True(lDone.WaitOne(20000));
			Assert.Equal(EReportState.DataLoaded, lLoader.State);
			return lLoader.Data;
		}

		[Fact]
		public void TheDaysTrackComesDownByTheHourAndAgainWhenAnHourChanges()
		{
			List<TrackingDataCell> lDay = LoadDay();

			Assert.Equal(70, lDay.Count);
			Assert.Equal(GeoTools.WorldToMercator(new gartenix.Calc.Vector2F(30.552f, 50.452f)), lDay[0].Position);
			Assert.Equal(CConvert.DateTimeToUnixTime(new DateTime(2024, 5, 14, 5, 0, 0)), lDay[0].EventTime);
			Assert.True(GGNetwork.Instance.DeleteTrackingCell(100, new[] { lDay[1].EventTime }).Start());
			Assert.Equal(69, LoadDay().Count);
			Assert.ThrowsAny<Exception>(() => GGNetwork.Instance.GetTrackingData(999, new[] { lDay[0].Hour }).Start());
		}

		/// <summary>
		/// A point saved unchanged from the tracking data table's cell editor keeps its time.
		/// </summary>
		[Fact]
		public void PointSavedFromItsEditFormKeepsItsTime()
		{
			TrackingDataCell lCell = ServerSession.Data.Track(101)[0];
			var lShown = new TrackingDataCell { TransportID = 101, TrackerID = lCell.TrackerID, EventTime = lCell.EventTime, Position = GeoTools.WorldToMercator(lCell.Position), SatelliteCount = 8 };
			Form lForm = null, lBox = null;
			mStandIn.mRoot.Invoke((Action)(() => (lForm = new GGExplorer.Client.Forms.Transport.FTrackingDataCellEdit(lShown)).Show()));
			mStandIn.mRoot.BeginInvoke((Action)(() => ((Button)lForm.Controls.Find("btnSave", true)[0]).PerformClick()));
			// The save ends with a message, answered from here.
			mStandIn.WaitFor(() => (lBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null);
			mStandIn.mRoot.Invoke((Action)(() => lBox.Close()));

			Assert.Contains(ServerSession.Data.Track(101), c => c.EventTime == lCell.EventTime);
		}

		/// <summary>
		/// A point of a loaded report, linked to its neighbours, is saved edited: the formatter
		/// leaves the links out instead of following them round.
		/// </summary>
		[Fact]
		public void EditedPointWithItsNeighboursIsSaved()
		{
			List<TrackingDataCell> lDay = LoadDay();
			ReportDataLoader.FillPrevNextLinks(lDay);
			var lEdited = (TrackingDataCell)lDay[7].Clone();
			lEdited.Speed++;

			Assert.True(GGNetwork.Instance.SaveTrackingCell(lDay[7], lEdited).Start());
			Assert.Equal(lEdited.Speed, ServerSession.Data.Track(100).Single(c => c.EventTime == lEdited.EventTime).Speed);
		}

		/// <summary>
		/// A transport and its tracker as a sync brings them.
		/// </summary>
		private static GGTransport Synced(long pTransportID, long pTrackerID)
		{
			GGTransport.ServerRowModification(CConnectionSource.GetConnection(false), ServerSession.Data.Find(ETableID.TTransport, pTransportID));
			GGTracker.ServerRowModification(CConnectionSource.GetConnection(false), ServerSession.Data.Find(ETableID.TTracker, pTrackerID));
			return GGTransport.GetByID(pTransportID);
		}

		/// <summary>
		/// The report of a transport's day; the demo period lets it through the billing.
		/// </summary>
		private static ReportResult DayReport(long pTransportID, long pTrackerID)
		{
			GGTransport lTransport = Synced(pTransportID, pTrackerID);
			lTransport.Config.SwitchOffNoApplication = new DateTime(2024, 6, 1);
			MapSkin.Init();
			var lReport = new ReportResult(new GGReport(new DateTime(2024, 5, 14), new DateTime(2024, 5, 14, 23, 59, 59), lTransport));
			var lDone = new ManualResetEvent(false);
			lReport.Completed += r => lDone.Set();
			lReport.Start();
			Assert.True(lDone.WaitOne(20000));
			Assert.Null(lReport.Error);
			return lReport;
		}

		/// <summary>
		/// A report of the day's track, exported to JSON, is kept by the server as the report
		/// computed it: the distance, the drives and halts in seconds from the report's start by
		/// the local clock, and the vehicle.
		/// </summary>
		[Fact]
		public void JsonExportStoresTheReportOnTheServer()
		{
			string lLink = new ReportExportJSON(DayReport(100, 200)).Export();
			JObject lJson = JObject.Parse(ServerSession.Data.Reports[int.Parse(lLink.Split('?')[1]) - 1]);
			Assert.Equal(54.96f, (float)lJson["distance"] / 1000, 2);
			Assert.Equal("AE 1234 AB", (string)lJson["tr"]["stateNum"]);
			// The first drive leaves at 5:23:56 UTC, where the first halt ends.
			int lLeaves = (int)(new DateTime(2024, 5, 14, 5, 23, 56, DateTimeKind.Utc).ToLocalTime() - new DateTime(2024, 5, 14)).TotalSeconds;
			Assert.Equal(4, lJson["events"]["drive"].Count());
			Assert.Equal(lLeaves, (int)lJson["events"]["drive"][0]["from"]);
			Assert.Equal(lLeaves, (int)lJson["events"]["stops"][0]["to"]);
		}

		/// <summary>
		/// A trip report's halts show the street and settlement of the map there, as the web
		/// services stand-in finds them within the 50 m that the address asks for.
		/// </summary>
		[Fact]
		public void HaltsShowTheStreetAndSettlementOfTheMap()
		{
			ReportResult lReport = DayReport(101, 201);
			lReport.CollectHaltAddress(true);

			Assert.Equal(new[] { "місто Зеленодар, Україна", "траса Р-19, місто Зеленодар", "траса М-05, місто Зеленодар" }, lReport.Halts.Select(h => h.Address));
		}

		/// <summary>
		/// The data API's search finds a street of the map by a part of its name.
		/// </summary>
		[Fact]
		public void SearchFindsAStreetOfTheMapByPartOfItsName()
		{
			Dictionary<string, gartenix.Calc.Vector2F> lFound = null;
			var lDone = new ManualResetEvent(false);
			VisicomAPI.SearchAsync("шевч", (r, s) => { lFound = r; lDone.Set(); }, null);
			Assert.True(lDone.WaitOne(20000));

			Assert.Equal("Зеленодар, вулиця Шевченка, Україна", lFound.Keys.Single());
		}

		/// <summary>
		/// A search after the day's calls are used up finds nothing, and the program goes on.
		/// </summary>
		[Fact]
		public void SearchAfterTheDaysCallsAreUsedUpFindsNothing()
		{
			DateTime lDate = GGUser.Current.GuiSettings.VisicomLimitDate;
			int lCounter = GGUser.Current.GuiSettings.VisicomCounter;
			GGUser.Current.GuiSettings.VisicomLimitDate = DateTime.Now.Date;
			GGUser.Current.GuiSettings.VisicomCounter = GGCompany.Selected.MaxVisicomCalls;
			Dictionary<string, gartenix.Calc.Vector2F> lFound = null;
			var lDone = new ManualResetEvent(false);
			try
			{
				VisicomAPI.SearchAsync("шевч", (r, s) => { lFound = r; lDone.Set(); }, null);
				Assert.True(lDone.WaitOne(20000));
			}
			finally
			{
				GGUser.Current.GuiSettings.VisicomLimitDate = lDate;
				GGUser.Current.GuiSettings.VisicomCounter = lCounter;
			}

			Assert.Empty(lFound);
		}

		/// <summary>
		/// A route made on the map gets its line: from the ruler's first point through the place
		/// found by its name (one that the map has not is left out) to the ruler's last, each leg
		/// the stand-in's straight line, in place of the line it had.
		/// </summary>
		[Fact]
		public void RouteMadeOnTheMapGetsItsLineThroughThePlaceFound()
		{
			Func<float, float, gartenix.Calc.Vector2F> lMercator = (lat, lng) => GeoTools.WorldToMercator(new gartenix.Calc.Vector2F(lng, lat));
			gartenix.Calc.Vector2F lFrom = lMercator(50.50f, 30.45f), lTown = lMercator(50.452f, 30.552f), lTo = lMercator(50.37f, 30.69f);
			var lRoute = new GGRoute();
			lRoute.AddPoint(lTo);
			lRoute.AddPoint(lFrom);
			lRoute.SetTitle(1, "Депо");
			Assert.True(lRoute.Distance > 0 && lRoute.WidthDegree > 0);
			lRoute.Trace(new gartenix.Calc.Geometry2.Polyline2F { lFrom, lTo }, new List<string> { "Київ", "Зеленодар" });

			Assert.Equal(4, lRoute.Polyline.Count);
			Assert.All(new[] { lFrom, lTown, lTown, lTo }.Zip(lRoute.Polyline, (a, b) => GeoTools.GetMeterDistance(a, b)), d => Assert.InRange(d, 0, 1));
			// The line drawn before keeps neither its title nor its length and width.
			var lSame = new GGRoute();
			foreach (gartenix.Calc.Vector2F v in lRoute.Polyline)
				lSame.AddPoint(v);
			Assert.Null(lRoute.GetTitle(1));
			Assert.Equal(new[] { lSame.Distance, lSame.WidthDegree }, new[] { lRoute.Distance, lRoute.WidthDegree });
		}

		/// <summary>
		/// A route traced in the route window between two places found by name, saved from there
		/// by the administrator as the route editor saves one drawn by hand, keeps both places.
		/// </summary>
		[Fact]
		public void RouteTracedInTheRouteWindowIsSavedWithBothPlaces()
		{
			mStandIn.Login("admin", "admin-77", "EastTrans");
			// The company's daily limit of the web services' calls is reckoned by its vehicles.
			Synced(100, 200);
			Form lWindow = null, lEdit = null;
			MapSkin.Init();
			mStandIn.mRoot.Invoke((Action)(() =>
			{
				FMain.Instance.SetMap(EMapType.GGMap);
				FMain.Instance.Show();
				new VVisicomRoute().StartEdit(null, true);
				lWindow = Application.OpenForms.OfType<GGExplorer.Client.Forms.Map.FVisicomRoute>().Single();
				lWindow.Controls.Find("cmbSearch1", true)[0].Text = "Зеленодар";
				lWindow.Controls.Find("cmbSearch2", true)[0].Text = "Озерне";
				((Button)lWindow.Controls.Find("btnTrace", true)[0]).PerformClick();
			}));
			Button lSave = (Button)lWindow.Controls.Find("btnSave", true)[0];
			mStandIn.WaitFor(() => lSave.Enabled);
			mStandIn.mRoot.Invoke((Action)(() =>
			{
				lSave.PerformClick();
				lEdit = Application.OpenForms.OfType<GGExplorer.Client.Forms.Object.FRouteEdit>().Single();
				lEdit.Controls.Find("txtSource", true)[0].Text = "Зеленодар";
				lEdit.Controls.Find("txtDestination", true)[0].Text = "Озерне";
			}));
			var lRoute = (GGRoute)FMain.Instance.CurrentMap.EditingObject;
			// A refused save ends with a message, so the click is not waited for.
			mStandIn.mRoot.BeginInvoke((Action)(() => ((Button)lEdit.Controls.Find("btnSave", true)[0]).PerformClick()));
			mStandIn.WaitFor(() => !lRoute.IsEditing);
			// The settings that the window changed are saved before the dispatcher logs in again.
			mStandIn.mRoot.Invoke((Action)(() => { FMain.Instance.Hide(); GGUser.Current.ScheduleUpdate(1); }));
			mStandIn.WaitFor(() => typeof(GGUser).GetField("mSheduleTimer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(GGUser.Current) == null);
			mStandIn.Login("dispatcher", "dispatch-1", "EastTrans");

			Assert.False(lRoute.IsEditing);
			Assert.Equal(2, lRoute.Polyline.Count);
			Assert.All(new[] { new gartenix.Calc.Vector2F(30.552f, 50.452f), new gartenix.Calc.Vector2F(30.432f, 50.508f) }.Zip(lRoute.Polyline, (a, b) => GeoTools.GetMeterDistance(GeoTools.WorldToMercator(a), b)), d => Assert.InRange(d, 0, 1));
		}

		/// <summary>
		/// The service plan lists the stand-in's visits from the query URL in its toolbar, and,
		/// closed, gives each vehicle back the visibility it had before (both were shown).
		/// </summary>
		[Fact]
		public void ServicePlanListsTheVisitsAndGivesTheVehiclesBackTheirVisibility()
		{
			GGTransport[] lVehicles = { Synced(100, 200), Synced(101, 201) };
			GGUser.Current.GuiSettings.ServiceQueryUrl = "http://127.0.0.1:" + mStandIn.WebPort + "/issues?query_id=1";
			Form lPlan = null;
			MapSkin.Init();
			mStandIn.mRoot.Invoke((Action)(() =>
			{
				FMain.Instance.SetMap(EMapType.GGMap);
				(lPlan = new GGExplorer.Client.Forms.Tool.FServicePlan()).Show();
			}));
			ListView lList = (ListView)lPlan.Controls.Find("lstItems", true)[0];
			mStandIn.WaitFor(() => lList.Items.Count > 0);

			Assert.Equal(new[] { "1203", "1201", "1202", "1204" }, lList.Items.Cast<ListViewItem>().Select(i => i.Text));
			// The field keeps its width with a URL longer than it, so it is not pushed into the overflow.
			ToolStrip lToolbar = (ToolStrip)lPlan.Controls.Find("toolStrip1", true)[0];
			mStandIn.mRoot.Invoke((Action)(() =>
			{
				lToolbar.Items["txtQueryUrl"].Text = "https://project.tracker.example/issues?query_id=332";
				lToolbar.PerformLayout();
			}));
			Assert.False(lToolbar.Items["txtQueryUrl"].IsOnOverflow);
			mStandIn.mRoot.Invoke((Action)(() => lPlan.Close()));
			Assert.All(lVehicles, v => Assert.True(v.Visible, v.Name));
		}

		/// <summary>
		/// The issue report, filled in and sent with its attachments, reaches the helpdesk's
		/// stand-in over TLS through the proxy: the issue carries the subject typed and each
		/// attachment its bytes, and the confirmation names the issue's number.
		/// </summary>
		[Fact]
		public void IssueReportReachesTheHelpdeskWithItsAttachments()
		{
			Form lReport = null, lBox = null;
			Dictionary<string, byte[]> lFiles = null;
			mStandIn.mRoot.Invoke((Action)(() =>
			{
				(lReport = new GGExplorer.Client.Forms.Tool.FIssueReport(FMain.Instance)).Show();
				Button lNext = (Button)lReport.Controls.Find("btnNext", true)[0];
				lNext.PerformClick();
				lReport.Controls.Find("subject", true)[0].Text = "Tracker is silent";
				lReport.Controls.Find("text", true)[0].Text = "No points since the morning";
				lNext.PerformClick();
				lFiles = lReport.Controls.Find("pnlFileList", true)[0].Controls.Cast<Control>().ToDictionary(c => Path.GetFileName((string)c.Tag), c => File.ReadAllBytes((string)c.Tag));
				lNext.PerformClick();
			}));
			mStandIn.WaitFor(() => (lBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null);
			string lText = (string)lBox.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(lBox);
			mStandIn.mRoot.Invoke((Action)(() => lBox.Close()));
			string lFolder = WebServices.Program.IssueFolder(int.Parse(Regex.Match(lText, "Ваш запит #(\\d+) створено").Groups[1].Value));

			Assert.Equal("Tracker is silent", (string)JObject.Parse(File.ReadAllText(Path.Combine(lFolder, "issue.json")))["issue"]["subject"]);
			Assert.NotEmpty(lFiles);
			Assert.All(lFiles, f => Assert.Equal(f.Value, File.ReadAllBytes(Path.Combine(lFolder, f.Key))));
		}

		/// <summary>
		/// A report stored from its link window, with a comment, is one of the user's previous
		/// reports, listed with its comment and opened from there in its request form.
		/// </summary>
		[Fact]
		public void StoredReportIsListedAndOpensAgain()
		{
			ReportResult lReport = DayReport(100, 200);
			mStandIn.mRoot.Invoke((Action)(() =>
			{
				using (var lStore = new FStoreReport(lReport))
				{
					lStore.Show();
					lStore.Controls.Find("txtComment", true)[0].Text = "Західний рейс";
					((Button)lStore.Controls.Find("btnSave", true)[0]).PerformClick();
				}
				var lList = new FReportList("");
				lList.Show();
				ListViewItem lItem = ((ListView)lList.Controls.Find("lstReports", true)[0]).Items.Cast<ListViewItem>().Single(i => i.Tag == lReport.Request);
				Assert.Equal("Західний рейс", lItem.SubItems[4].Text);
				lItem.Selected = true;
				((Button)lList.Controls.Find("btnOpen", true)[0]).PerformClick();
				Form lRequest = Application.OpenForms.OfType<FReportTripRequest>().Single();
				Assert.Equal(new[] { lReport.Request.TransportSingle }, ((WReportTransportList)lRequest.Controls.Find("pnlTransportList", true)[0]).SelectedTransport);
				lRequest.Close();
			}));
		}

		/// <summary>
		/// The session key is asked for with the client's public key alone, so that only the
		/// client can read the key that comes back.
		/// </summary>
		[Fact]
		public void SessionKeyIsAskedForWithThePublicKeyAlone()
		{
			int lPort = StandIn.FreePort();
			var lServer = new CommServer<KeyProbe>();
			lServer.RegisterServerFace(new TcpSerialFace(new IPEndPoint(IPAddress.Loopback, lPort), Program.MagicNumber, 0, TimeSpan.MinValue));
			lServer.Start();
			try
			{
				var lBackend = new TcpSerialBackend();
				lBackend.Connect(new CommConfig { Host = "127.0.0.1", Port = lPort, MagicNumber = Program.MagicNumber, TimeoutConnect = 2000, TimeoutRead = 2000, TimeoutRequest = 2000 });
				for (int i = 0; i < 40 && lBackend.State != ECommBackendState.Connected; i++)
					Thread.Sleep(50);
				var lClient = (GGNetwork)Activator.CreateInstance(typeof(GGNetwork), true);
				typeof(GGNetwork).GetMethod("SetChannelEncryption", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lClient, new object[] { lBackend });
				using (var lRsa = new RSACryptoServiceProvider())
				{
					lRsa.ImportCspBlob(KeyProbe.Received);
					Assert.True(lRsa.PublicOnly);
				}
			}
			finally
			{
				lServer.Stop(true);
			}
		}
	}
}
