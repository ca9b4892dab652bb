using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using GGExplorer.Client;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls.Grid;
using GGExplorer.Client.Controls.ReportPanel;
using GGExplorer.Client.Forms.Report;
using GGExplorer.Client.Report;
using GGExplorer.Client.Tools;
using GGExplorer.Common;
using GGExplorer.DataLib;
using Xunit;
using static GGExplorer.Tests.ProgramStart;

namespace GGExplorer.Tests
{
	/// <summary>
	/// A vehicle of the start's company with a tracker, a fuel sensor and the report service
	/// switched on for March 2024, a track of it in the hour files the report loader reads while
	/// the network is off, and a dispatcher of the company logged in, whose reports the billing
	/// allows; the start's administrator is logged in again after the tests.
	/// </summary>
	public class ReportTrack : IDisposable
	{
		public const long TransportID = 8100;

		public ReportTrack()
		{
			AddGroup(8001, CompanyID, "Диспетчери", EGroupPermission.Login | EGroupPermission.ReportEdit);
			AddUser(8002, CompanyID, 8001, "disp", DateTime.Now.AddYears(1));
			new TTransportRow { ID = TransportID, CompanyID = CompanyID, Name = "AA 1234 BB", StateNumber = "AA 1234 BB", MaxSpeed = 90, Description = "", IconTxt = "", CustomID = "", Settings = DataLibTests.FuelConfig(0, 0, 1000, 100).SaveV2(), AccumulatorXML = "", WearXML = "", DriversList = "" }.Insert();
			new TTrackerRow { ID = 8101, CompanyID = CompanyID, TransportID = TransportID, TrackerFace = ETrackerFace.GGTracker, Settings = "", SerialNumber = "" }.Insert();
			new TServiceRow { ID = 8102, CompanyID = CompanyID, Name = "Звіти", Description = "", Config = "", Action = (byte)EApplicationAction.Report }.Insert();
			new TApplicationRow { ID = 8103, CompanyID = CompanyID, ServiceID = 8102, TransportList = TransportID + "|", Type = EApplicationType.On, PeriodFrom = new DateTime(2024, 3, 1), PeriodTo = new DateTime(2024, 3, 31), CreatedAt = DateTime.Now, ApprovedAt = DateTime.Now, PaperizedAt = DateTime.Now, ApplicationText = "", ApproveText = "", Config = "" }.Insert();
			GGTransport.LoadData();
			GGTracker.LoadData();
			GGService.LoadData();
			GGApplication.LoadData();
			WriteHourFiles(DataLibTests.Track(TransportID));
			SaveSettings();
			LogIn("disp");
		}

		public void Dispose()
		{
			LogIn("admin");
		}

		/// <summary>
		/// The cells in the loader's cache: a file per hour in ConfigPath/db/transport.
		/// </summary>
		internal static void WriteHourFiles(List<TrackingDataCell> pCells)
		{
			string dir = GGSettings.ConfigPath + "/db/" + TransportID;
			Directory.CreateDirectory(dir);
			foreach (TrackingDataCell cell in pCells)
			{
				// The cache holds positions on the map's projection.
				cell.Position = GeoTools.WorldToMercator(cell.Position);
				using (BinaryWriter writer = new BinaryWriter(new FileStream(dir + "/" + TrackingDataCell.GetHourByDate(cell.DEventTime) + ".bin", FileMode.Append)))
					cell.WriteBin4(writer);
			}
		}
	}

	[Collection(ProgramStart.Name)]
	public class ReportTests : IClassFixture<ReportTrack>
	{
		/// <summary>
		/// Builds the report of the track's day (or of pDays after it) as FReportTripRequest starts
		/// it, waiting for Completed on the main window's thread.
		/// </summary>
		private static ReportResult BuildReport(int pDays = 0)
		{
			DateTime day = DataLibTests.Start.ToLocalTime().Date.AddDays(pDays);
			ReportResult report = new ReportResult(new GGReport(day, day.AddDays(1).AddSeconds(-1), GGTransport.GetByID(ReportTrack.TransportID)));
			bool completed = false;
			report.Completed += delegate { completed = true; };
			report.Start();
			for (int i = 0; !completed && i < 3000; i++)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Assert.True(completed);
			Assert.Null(report.Error);
			Assert.Equal(EReportState.Completed, report.State);
			return report;
		}

		/// <summary>
		/// With no cache of the vehicles' last data yet, the first read gathers each vehicle's own
		/// last data file into it and writes the cache.
		/// </summary>
		[Fact]
		public void LastDataIsGatheredFromTheVehiclesFilesWhenThereIsNoCache()
		{
			List<TrackingDataCell> track = DataLibTests.Track(ReportTrack.TransportID);
			using (BinaryWriter writer = new BinaryWriter(File.Create(ReportDataLoader.GetLastDataName(ReportTrack.TransportID))))
			{
				track[0].WriteBin4(writer);
				track[1].WriteBin4(writer);
			}
			string cache = GGSettings.ConfigPath + "/db/lastdata.cache";
			File.Delete(cache);
			typeof(ReportDataLoader).GetField("mLastDataCache", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);

			Assert.Equal(track[1].EventTime, ReportDataLoader.LoadLastData(ReportTrack.TransportID)[1].EventTime);
			Assert.True(File.Exists(cache));
		}

		/// <summary>
		/// The track's drives, its halt, its 0.15 degrees east at latitude 50 and its fuel, where
		/// the levels at the ends are means of the readings that stay within 10 l of the first.
		/// </summary>
		[Fact]
		public void ReportOfATrackFindsTheDrivesTheHaltTheDistanceAndTheFuel()
		{
			ReportResult report = BuildReport();

			Assert.Equal(40, report.DataRaw.Count);
			Halt halt = Assert.Single(report.Halts);
			Assert.Same(report.DataRaw[10], halt.StartCell);
			Assert.Equal(TimeSpan.FromMinutes(15), halt.TimeSpan);
			Assert.Equal(2, report.DriveReport.Count);
			Assert.Same(report.DataRaw[0], report.DriveReport[0].Start);
			Assert.Same(report.DataRaw[25], report.DriveReport[1].Start);
			Assert.Equal(10.72f, report.Distance / 1000, 2);
			Assert.Equal(TimeSpan.FromMinutes(24), report.RunTime);
			Assert.Equal(40, report.SpeedMax);
			Assert.Equal(39.3f, report.Fueled, 1);
			Assert.Equal(0f, report.Sinked);
			// 50.9..50.0, 50, 50 and 60 at the start; the last twenty readings at the end.
			Assert.Equal(51.12f, report.FuelAtStart, 2);
			Assert.Equal(89.4f, report.FuelAtEnd, 2);
			Assert.Equal(1.02f, report.FuelDepletion, 2);
		}

		/// <summary>
		/// The exported track's fuel, carried forward from the last point that gives it, stays
		/// within the 0.2 l that the export leaves out while the level falls 0.1 l a point.
		/// </summary>
		[Fact]
		public void ExportedTrackKeepsAFuelLevelThatFallsSlowly()
		{
			ReportResult report = BuildReport();
			var data = (Newtonsoft.Json.Linq.JArray)typeof(ReportExportJSON).GetMethod("ExportData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(new ReportExportJSON(report), null);

			float fuel = float.NaN;
			for (int i = 0; i < data.Count; i++)
			{
				if (data[i]["f"] != null)
					fuel = (float)data[i]["f"];
				Assert.InRange(fuel, report.DataRaw[i].FuelTotalFiltered - 0.201f, report.DataRaw[i].FuelTotalFiltered + 0.201f);
			}
		}

		/// <summary>
		/// The shown report's drive panel draws its day row, whose chart cell holds the two drives,
		/// and a click on a drive's bar lists the day's drives.
		/// </summary>
		[Fact]
		public void DrivePanelDrawsTheDaysDrivesAndABarClickListsThem()
		{
			ReportResult report = BuildReport();
			ReportView.Instance.ShowReport(report);
			try
			{
				report.TabView.ActivatePanel(report.DriveChart);
				DataGridView grid = Find<DataGridView>(report.DriveChart, "grdDriveByDay");
				List<DataGridViewPeriodBarValue> bars = (List<DataGridViewPeriodBarValue>)grid.Rows[0].Cells["Bar"].Value;
				Assert.Equal(2, bars.Count);
				grid.DrawToBitmap(new Bitmap(grid.Width, grid.Height), new Rectangle(Point.Empty, grid.Size));

				// A click as the window system brings it: the pointer on the bar, down, up and click.
				Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["Bar"].Index, 0, false);
				Point point = new Point(cell.X + (int)((bars[0].From + bars[0].To) / 2 * cell.Width), cell.Y + cell.Height / 2);
				Cursor.Position = grid.PointToScreen(point);
				foreach (string method in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
					typeof(DataGridView).GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
						.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
				Assert.Equal(2, Find<DataGridView>(report.DriveChart, "grdDetails").Rows.Count);
			}
			finally
			{
				ReportView.Instance.CloseAll(false);
			}
		}

		/// <summary>
		/// The speed chart keeps each stretch of the same speed flat: the drive, the halt and the
		/// second drive each from their first to their last cell.
		/// </summary>
		[Fact]
		public void SpeedChartDrawsStretchesOfTheSameSpeedFlat()
		{
			ReportResult report = BuildReport();
			ReportView.Instance.ShowReport(report);
			try
			{
				report.TabView.ActivatePanel(report.SpeedChart);
				var points = Find<System.Windows.Forms.DataVisualization.Charting.Chart>(report.SpeedChart, "chtSensor").Series["serDate"].Points;
				Assert.Equal(new[] { 0, 9, 10, 24, 25, 39 }.Select(i => report.DataRaw[i].DEventTime.ToOADate()), points.Select(p => p.XValue));
				Assert.Equal(new[] { 40.0, 40, 0, 0, 40, 40 }, points.Select(p => p.YValues[0]));
			}
			finally
			{
				ReportView.Instance.CloseAll(false);
			}
		}

		/// <summary>
		/// The sensors' panel of a vehicle whose one analog sensor gives one unit shows it.
		/// </summary>
		[Fact]
		public void SensorUnionPanelShowsASingleUnit()
		{
			ReportResult report = BuildReport();
			ReportView.Instance.ShowReport(report);
			try
			{
				report.TabView.ActivatePanel(report.SensorUnionChart);
				ToolStripItemCollection right = ((ToolStripDropDownButton)Find<ToolStrip>(report.SensorUnionChart, "barReport").Items["btnSensorsRight"]).DropDownItems;
				Assert.True(((ToolStripMenuItem)Assert.Single(right)).Checked);
			}
			finally
			{
				ReportView.Instance.CloseAll(false);
			}
		}

		/// <summary>
		/// The report's pages are restored and activated after the tab view's handle is made anew.
		/// </summary>
		[Fact]
		public void ReportTabsAreRestoredAfterTheHandleIsRecreated()
		{
			ReportResult report = BuildReport();
			ReportView.Instance.ShowReport(report);
			try
			{
				typeof(Control).GetMethod("RecreateHandle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(report.TabView, null);
				report.TabView.RestoreReportTabs();
				report.TabView.ActivatePanel(report.DriveChart);
				Assert.Same(report.DriveChart, report.TabView.CurrentPanel);
			}
			finally
			{
				ReportView.Instance.CloseAll(false);
			}
		}

		/// <summary>
		/// The group report window draws its trip grid without asking for it to be drawn again, which
		/// under Mono drew it on and on.
		/// </summary>
		[Fact]
		public void GroupReportDrawsItsTripGridOnce()
		{
			using (FReportGroup form = ShowGroupReport())
			{
				DataGridView grid = Find<DataGridView>(form, "grdGroupTripReport");
				Assert.Equal("AA 1234 BB", grid.Rows[0].Cells["Transport"].Value);
				// The first drawing lays the grid out; a second one asks for no other.
				grid.DrawToBitmap(new Bitmap(grid.Width, grid.Height), new Rectangle(Point.Empty, grid.Size));
				int invalidated = 0;
				grid.Invalidated += delegate { invalidated++; };
				grid.DrawToBitmap(new Bitmap(grid.Width, grid.Height), new Rectangle(Point.Empty, grid.Size));
				Assert.Equal(0, invalidated);
			}
		}

		/// <summary>
		/// The group report's days, picked in its window: the vehicle's day with its distance in
		/// km and its average speed to two places, and no column of the report objects.
		/// </summary>
		[Fact]
		public void GroupReportByDaysShowsTheDayFormatted()
		{
			using (FReportGroup form = ShowGroupReport())
			{
				((ToolStripDropDownButton)Find<ToolStrip>(form, "barMain").Items["btnViewType"]).DropDownItems["mnuTripReportByDay"].PerformClick();
				DataGridView grid = Find<WReportGroupTripByDay>(form, "pnlTripReportByDay").Controls.OfType<DataGridView>().Single();
				Assert.False(grid.Columns["Report"].Visible);
				Assert.Equal("10.72", grid.Rows[0].Cells["Пробіг, км"].FormattedValue);
				// The mean of the moving cells, all at 40 km/h.
				Assert.Equal("40.00", grid.Rows[0].Cells["Сер. швидкість"].FormattedValue);
			}
		}

		/// <summary>
		/// The group report's stability view of a day whose track jumps 3.5 km east at minute 30 and
		/// whose last point has no GPS: a row with the break, the point and the 39 minutes online,
		/// under the columns' captions, and the break's two cells listed when its count is picked.
		/// </summary>
		[Fact]
		public void GroupStabilityCountsABreakAndAPointWithoutGPS()
		{
			List<TrackingDataCell> track = DataLibTests.Track(ReportTrack.TransportID);
			foreach (TrackingDataCell cell in track)
			{
				cell.EventTime += 86400;
				cell.ReceivedTime += 86400;
			}
			for (int i = 30; i < track.Count; i++)
				track[i].Position = new gartenix.Calc.Vector2F(track[i].Position.X + 0.05f, track[i].Position.Y);
			track[39].SatelliteCount = 0;
			ReportTrack.WriteHourFiles(track);
			using (FReportGroup form = ShowGroupReport(1))
			{
				((ToolStripDropDownButton)Find<ToolStrip>(form, "barMain").Items["btnViewType"]).DropDownItems["mnuStabilityControl"].PerformClick();
				WReportGroupStability panel = Find<WReportGroupStability>(form, "pnlStabilityReport");
				DataGridView grid = Find<DataGridView>(panel, "grdReport");
				DataGridViewRow row = grid.Rows[0];
				Assert.Equal("Прострілів", grid.Columns["BreakCount"].HeaderText);
				Assert.Equal("0:39:00 (3%)", row.Cells["OnlineTime"].Value);
				Assert.Equal(new object[] { 0, 0, 1, 0, 1, 0 }, new[] { "InitCount", "InitBreak", "BreakCount", "LowGSM", "NoGPS", "SensorFail" }.Select(c => row.Cells[c].Value));
				grid.CurrentCell = row.Cells["BreakCount"];
				Assert.Equal(new[] { track[29].EventTime, track[30].EventTime },
					Find<DataGridView>(panel, "grdFailCell").Rows.Cast<DataGridViewRow>().Select(r => ((TrackingDataCell)r.Cells["Cell"].Value).EventTime));
			}
		}

		/// <summary>
		/// A group report over a day without the report service (February 29, before the service
		/// starts) tells why, as a trip report does, and opens no report of zeros.
		/// </summary>
		[Fact]
		public void GroupReportWithoutTheServiceSaysWhy()
		{
			DateTime day = DataLibTests.Start.ToLocalTime().Date;
			string text = null;
			Answer(f => f.GetType().Name == "MessageBoxForm", f =>
			{
				text = (string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
				f.DialogResult = DialogResult.No;
			}, () =>
			{
				FReportGroupProgress progress = new FReportGroupProgress(new GGReport(day.AddDays(-4), day.AddDays(1).AddSeconds(-1), new[] { GGTransport.GetByID(ReportTrack.TransportID) }));
				progress.Show();
				WaitFor(() => progress.IsDisposed);
				Assert.Empty(Application.OpenForms.OfType<FReportGroup>());
			});
			Assert.Contains("'AA 1234 BB' не передбачають можливості перегляду звітів", text);
		}

		/// <summary>
		/// A zone round the track's halt is visited from the halt's start to its last cell, which
		/// the compacted track hides behind the halt's one cell.
		/// </summary>
		[Fact]
		public void ZoneVisitWithAHaltInsideEndsAtTheHaltsLastCell()
		{
			// The halt stands at 30.06 E, the cells before and after it 0.006 degrees west and east.
			gartenix.Calc.Vector2F a = GeoTools.WorldToMercator(new gartenix.Calc.Vector2F(30.057f, 49.99f)), b = GeoTools.WorldToMercator(new gartenix.Calc.Vector2F(30.063f, 50.01f));
			TZoneRow zone = new TZoneRow { ID = 8110, CompanyID = CompanyID, Name = "Стоянка", Description = "", PolygonTxt = a.X + ";" + a.Y + "|" + b.X + ";" + a.Y + "|" + b.X + ";" + b.Y + "|" + a.X + ";" + b.Y + "|" };
			zone.Insert();
			GGZone.LoadData();
			try
			{
				ReportResult report = BuildReport();
				ReportResult.ZoneTrack visit = Assert.Single(report.ZoneTracks);
				Assert.Equal(report.DataRaw[10].EventTime, visit.Enter.EventTime);
				Assert.Same(report.DataRaw[24], visit.Exit);
			}
			finally
			{
				zone.Delete();
				GGZone.LoadData();
			}
		}

		/// <summary>
		/// Two motohour sensors on channels the track doesn't give count no engine hours, and the
		/// report of the spent fuel still completes, with no rate per engine hour.
		/// </summary>
		[Fact]
		public void ReportWithTwoMotohourSensorsWithoutHoursCompletes()
		{
			TransportConfig config = GGTransport.GetByID(ReportTrack.TransportID).Config;
			for (int i = 1; i <= 2; i++)
			{
				config.SensorAdc[i].Enabled = true;
				config.SensorAdc[i].SensorType = EAdcSensorType.Motohour;
			}
			try
			{
				ReportResult report = BuildReport();
				Assert.Equal(1.02f, report.FuelDepletion, 2);
				Assert.Equal(TimeSpan.Zero, report.EngineWorktime[config.SensorAdc[2]]);
				Assert.True(float.IsNaN(report.FuelDepletionPerHour));
			}
			finally
			{
				for (int i = 1; i <= 2; i++)
				{
					config.SensorAdc[i].Enabled = false;
					config.SensorAdc[i].SensorType = EAdcSensorType.Generic;
				}
			}
		}

		/// <summary>
		/// A vehicle whose fuel sensor is a flowmeter, with no level sensor, spends the fuel that
		/// the flowmeter counted.
		/// </summary>
		[Fact]
		public void FlowmeterWithoutALevelSensorGivesTheSpentFuel()
		{
			GGTransport vehicle = GGTransport.GetByID(ReportTrack.TransportID);
			System.Reflection.FieldInfo fuelAdc = typeof(GGTransport).GetField("mFuelAdc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			SensorConfigAdc adc = vehicle.Config.SensorAdc[0];
			adc.SensorType = EAdcSensorType.Flowmeter;
			fuelAdc.SetValue(vehicle, null);
			try
			{
				ReportResult report = BuildReport();
				Assert.True(report.ConsumptionByFlowmeter[adc] > 0);
				Assert.Equal(report.ConsumptionByFlowmeter[adc], report.FuelDepletion);
			}
			finally
			{
				adc.SensorType = EAdcSensorType.Fueling;
				fuelAdc.SetValue(vehicle, null);
			}
		}

		/// <summary>
		/// A day whose fuel readings are off the sensor's table for three points at its start and
		/// at its end: the fuel sensor's own levels and spent fuel are those of the whole vehicle,
		/// which leaves the points without a level out.
		/// </summary>
		[Fact]
		public void SensorsFuelLeavesOutThePointsWithoutALevel()
		{
			List<TrackingDataCell> track = DataLibTests.Track(ReportTrack.TransportID);
			foreach (TrackingDataCell cell in track)
			{
				cell.EventTime += 2 * 86400;
				cell.ReceivedTime += 2 * 86400;
			}
			foreach (int i in new[] { 2, 3, 4, 37, 38, 39 })
				track[i].ADC = new ushort[] { 1500 };
			ReportTrack.WriteHourFiles(track);

			ReportResult report = BuildReport(2);
			ReportResult.SensorFueling sensor = report.FuelBySensor[0];
			Assert.False(float.IsNaN(sensor.FuelDepletion));
			Assert.Equal(new[] { report.FuelAtStart, report.FuelAtEnd, report.FuelDepletion }, new[] { sensor.FuelAtStart, sensor.FuelAtEnd, sensor.FuelDepletion });
		}

		/// <summary>
		/// An edge report opened again from the previous reports and composed unchanged shows the
		/// vehicle at the moment it was asked for, not an hour before.
		/// </summary>
		[Fact]
		public void EdgeReportOpenedAgainShowsTheSameMoment()
		{
			// On a half hour, which the report's time bar keeps.
			DateTime time = DataLibTests.Start.ToLocalTime().AddMinutes(30);
			FReportEdgeRequest request = new FReportEdgeRequest(new GGReport(time, new[] { GGTransport.GetByID(ReportTrack.TransportID) }));
			request.Show();
			Click(request, "btnCompose");
			WaitFor(() => Application.OpenForms.OfType<FReportGroup>().Any());
			using (FReportGroup form = Application.OpenForms.OfType<FReportGroup>().Single())
			{
				DataGridView grid = Find<WReportGroupEdge>(form, "pnlEdgeReport").Controls.OfType<DataGridView>().Single();
				Assert.Equal(time, ((DataTable)grid.DataSource).Rows[0]["EventTime"]);
			}
		}

		/// <summary>
		/// The fee report shows the vehicles of the company picked in its list, and again when the
		/// total row is picked next.
		/// </summary>
		[Fact]
		public void FeeReportShowsTheVehiclesOfEachCompanyPicked()
		{
			FFeeReport form = new FFeeReport();
			form.Show();
			try
			{
				DataGridView companies = Find<DataGridView>(form, "grdCompany"), vehicles = Find<DataGridView>(form, "grdReport");
				WaitFor(() => companies.Rows.Count > 0);
				companies.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Company"].Value == GGCompany.Selected).Selected = true;
				Assert.Equal("AA 1234 BB", vehicles.Rows[0].Cells["TransportName"].Value);
				companies.Rows[companies.Rows.Count - 1].Selected = true;
				Assert.Equal("AA 1234 BB", vehicles.Rows[0].Cells["TransportName"].Value);
			}
			finally
			{
				form.Close();
			}
		}

		/// <summary>
		/// The fee report's total export from November to February has a column for each of the
		/// four months.
		/// </summary>
		[Fact]
		public void FeeReportTotalExportOverTheNewYearHasEachMonth()
		{
			string file = Path.Combine(Path.GetTempPath(), "gg-fee-" + Guid.NewGuid().ToString("N") + ".xls");
			FFeeReport form = new FFeeReport();
			form.Show();
			try
			{
				WaitFor(() => Find<DataGridView>(form, "grdCompany").Rows.Count > 0);
				typeof(FFeeReport).GetMethod("ExportTotal", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { file, new DateTime(2023, 11, 1), new DateTime(2024, 2, 1) });
			}
			finally
			{
				form.Close();
			}
			string text = File.ReadAllText(file);
			Assert.All(new[] { "11.2023", "12.2023", "01.2024", "02.2024" }, m => Assert.Contains(m, text));
		}

		/// <summary>
		/// The group report of the track's day (or of pDays after it) for its vehicle, shown as
		/// FReportGroupProgress shows it.
		/// </summary>
		private static FReportGroup ShowGroupReport(int pDays = 0)
		{
			DateTime day = DataLibTests.Start.ToLocalTime().Date.AddDays(pDays);
			ReportGroup group = new ReportGroup(new GGReport(day, day.AddDays(1).AddSeconds(-1), new[] { GGTransport.GetByID(ReportTrack.TransportID) }));
			bool completed = false;
			group.OnCompleted += delegate { completed = true; };
			group.Start();
			WaitFor(() => completed);
			FReportGroup form = new FReportGroup(group);
			form.Show();
			return form;
		}

		/// <summary>
		/// The program started with --exportXmlReport writes the day of each vehicle, its events
		/// and the references between overlapping events.
		/// </summary>
		[Fact]
		public void XmlExportWritesTheVehiclesDayAndItsEvents()
		{
			string file = Path.Combine(Path.GetTempPath(), "gg-rep-" + Guid.NewGuid().ToString("N") + ".xml");
			typeof(GGExplorerMain).GetProperty("Args").SetValue(null, new List<string> { "--exportXmlReport", file, "--date", DataLibTests.Start.ToLocalTime().ToString("yyyy-MM-dd") }, null);

			ReportExportXML.AutoExport();
			for (int i = 0; !File.Exists(file) && i < 3000; i++)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}

			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			// The export has a report for each vehicle of the company; this is the track's.
			XmlElement report = (XmlElement)doc.SelectSingleNode("/export/report[@statenum='AA 1234 BB']");
			Assert.Equal("AA 1234 BB", report.GetAttribute("statenum"));
			Assert.Equal("11", report.GetAttribute("mileage"));
			Assert.Equal(39.3f, float.Parse(report.GetAttribute("fueled")), 2);
			Assert.Equal(1.02f, float.Parse(report.GetAttribute("consumption")), 2);
			Assert.Equal(new[] { "halt", "fueling", "drive", "drive" }, Array.ConvertAll(Events(report), e => e.GetAttribute("type")));
			XmlElement halt = Events(report)[0], fueling = Events(report)[1];
			Assert.Equal("00:14:00", halt.GetAttribute("duration"));
			Assert.Equal(DataLibTests.Start.AddMinutes(10).ToLocalTime().ToString("HH:mm:ss"), ((XmlElement)halt["start"]).GetAttribute("time"));
			Assert.NotNull(halt.SelectSingleNode("ref[@id='" + fueling.GetAttribute("id") + "']"));
		}

		private static XmlElement[] Events(XmlElement pReport)
		{
			List<XmlElement> events = new List<XmlElement>();
			foreach (XmlElement e in pReport.SelectNodes("event"))
				events.Add(e);
			return events.ToArray();
		}
	}
}
