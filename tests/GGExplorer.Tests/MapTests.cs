using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using gartenix.Calc;
using gartenix.Calc.Geometry2;
using gartenix.Core;
using gartenix.GL;
using GGExplorer.Client;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Forms.Map;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Map;
using GGExplorer.Client.Map.GGMap;
using GGExplorer.Client.Map.GGMap.MapProvider;
using GGExplorer.Client.Tools;
using GGExplorer.Common;
using GGExplorer.DataLib;
using Xunit;

namespace GGExplorer.Tests
{
	/// <summary>
	/// The vector map over the map file that ships with the program (map/Украина/Украина.mp), in
	/// the skins that the start loads.
	/// </summary>
	[Collection(ProgramStart.Name)]
	public class MapTests
	{
		static string MapFile { get { return GGExplorerMain.GGExplorerPath + "/map/Украина/Украина.mp"; } }

		static List<MapObject> Objects(MapDescriptor pMap)
		{
			return pMap.Zones.SelectMany(z => z.Objects.SelectMany(level => level)).ToList();
		}

		static Vector2F Mercator(float pLat, float pLng)
		{
			return GeoTools.WorldToMercator(new Vector2F(pLng, pLat));
		}

		[Fact]
		public void PolishProviderReadsTheMapFile()
		{
			MapDescriptor map = new PolishProvider().LoadMap(MapFile);
			List<MapObject> objects = Objects(map);
			Assert.Equal("Україна", map.Name);
			Assert.Equal(12, objects.Count);
			MapObject road = objects.Single(o => o.Label == "М-05");
			Assert.Equal(EMapObjectType.RoadState, road.ObjectType);
			Assert.Equal(10, road.Lines.Length); // six points, five segments
			MapObject lake = objects.Single(o => o.Label == "Світле");
			Assert.Equal(EMapObjectType.WaterLake, lake.ObjectType);
			Assert.Equal(4 * 3, lake.Triangles.Length); // a hexagon in four triangles
			Assert.Equal(2, objects.Count(o => o.Label == "Шевченка" && o.ObjectType == EMapObjectType.RoadStreetSmall)); // Data0, Data1
			Assert.Equal(EMapObjectType.UrbanVillageDot, objects.Single(o => o.Label == "Озерне").ObjectType);
			// The town's and the river's first points are one vertex in the shared table.
			Assert.True(map.Vertexes.Length < objects.Sum(o => o.GetVertexList(map).Count));
		}

		[Fact]
		public void MapDescriptorProjectsBoundsZonesAndDrawLevels()
		{
			MapDescriptor map = new PolishProvider().LoadMap(MapFile);
			// Longitude stays X, latitude becomes the Mercator Y.
			Assert.Equal(30.40f, map.Left, 3);
			Assert.Equal(30.70f, map.Right, 3);
			Assert.Equal(Mercator(50.54f, 0).Y, map.Top, 3);
			Assert.Equal(50.36f, GeoTools.MercatorToWorld(new Vector2F(0, map.Bottom)).Y, 3);
			Assert.InRange(map.Zones.Length, 1, 100);
			foreach (MapZone zone in map.Zones)
				foreach (MapObject o in zone.Objects.SelectMany(level => level))
					Assert.True(o.Left >= zone.Left && o.Left < zone.Right && o.Top <= zone.Top && o.Top > zone.Bottom, o.Label);

			MapObject town = Objects(map).Single(o => o.Label == "Зеленодар" && o.Triangles != null);
			Assert.True(town.IsInside(Mercator(50.45f, 30.55f), map));
			Assert.False(town.IsInside(Mercator(50.50f, 30.47f), map));
			Assert.Equal(6, town.AsPolygon(map).Count);

			// Every object type has a draw level, and the default skin styles each level.
			CDictionary<EMapObjectType, MapObjectColorSchema> skin = new CDictionary<EMapObjectType, MapObjectColorSchema>();
			MapObjectColorSchema.FillDefault(skin);
			foreach (EMapObjectType type in Enum.GetValues(typeof(EMapObjectType)))
				if (type != EMapObjectType.Reserved && type != EMapObjectType.Invalid)
					Assert.True(MapDescriptor.DrawOrder[(ushort)type] >= 0, type.ToString());
			foreach (EMapObjectType type in MapDescriptor.DrawOrderTypes)
				Assert.NotNull(skin[type]);
		}

		[Fact]
		public void MapDrawsAFrameWithATrack()
		{
			Track track = new Track();
			track.Line.Add(Mercator(50.52f, 30.60f));
			track.Line.Add(Mercator(50.38f, 30.66f));
			using (Form form = new Form())
			{
				form.ClientSize = new Size(320, 240);
				WGGMap map = new WGGMap(new List<ICustomMapObject> { track });
				track.Map = map;
				form.Controls.Add(map);
				map.Dock = DockStyle.Fill;
				form.Show();
				map.LoadMap(MapFile);
				map.CenterAllMap();
				Bitmap frame = Frame(map);

				// The whole map fits the height.
				Assert.InRange((map.MapDescr.Top - map.MapDescr.Bottom) / map.DegreePerPixel, 239.5f, 240.5f);
				Color back = MapSkin.Current.MapBackColor;
				Assert.Equal(back.ToArgb(), Pixel(frame, map, Mercator(50.37f, 30.45f)).ToArgb());
				Color lake = Pixel(frame, map, Mercator(50.500f, 30.455f));
				Assert.True(lake.B > 240 && lake.R < 190, "lake " + lake);
				Assert.Equal(Color.Red.ToArgb(), Pixel(frame, map, (track.Line[0] + track.Line[1]) / 2).ToArgb());

				// Zooming in keeps the centre and halves the degrees per pixel.
				Vector2F centre = map.CenterCoord;
				float degreePerPixel = map.DegreePerPixel;
				map.Zoom += (float)(1 / (Math.Log(map.MapDescr.MaxScale, 2) - Math.Log(map.MapDescr.MinScale, 2)));
				Frame(map);
				Assert.Equal(degreePerPixel / 2, map.DegreePerPixel, 4);
				Assert.True((map.CenterCoord - centre).Length() < degreePerPixel, "centre");
			}
		}

		/// <summary>
		/// A pan of the main window's map whose ticks come late, as when the window is held up,
		/// ends short of its target and pans on from where it stopped; at the end the map is back
		/// at the zoom it had before the pan.
		/// </summary>
		[Fact]
		public void PanThatEndsShortOfItsTargetKeepsTheZoomItStartedAt()
		{
			MapBase map = FMain.Instance.CurrentMap;
			var pan = (System.Windows.Forms.Timer)typeof(MapBase).GetField("mMoveTimer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(map);
			ProgramStart.WaitFor(() => !pan.Enabled); // a pan that another case started
			Vector2F centre = map.CenterCoord, end = Mercator(50.50f, 30.65f);
			float zoom = map.Zoom, moveTime = GGUser.Current.GuiSettings.MapMoveTime;
			GGUser.Current.GuiSettings.MapMoveTime = 0;
			map.CenterMap(Mercator(50.40f, 30.45f));
			map.Zoom = 0.6f;
			Pump(0.2);
			GGUser.Current.GuiSettings.MapMoveTime = 1;
			map.CenterMap(end);
			Pump(0.5);
			// The window is held up past the pan's end, so its next tick finds the map halfway.
			System.Threading.Thread.Sleep(1000);
			ProgramStart.WaitFor(() => !pan.Enabled);
			Assert.True((end - map.CenterCoord).Length() < 0.005, "centre " + map.CenterCoord); // the pan's snap distance
			Assert.Equal(0.6f, map.Zoom, 3);
			GGUser.Current.GuiSettings.MapMoveTime = 0;
			map.Zoom = zoom;
			map.CenterMap(centre);
			GGUser.Current.GuiSettings.MapMoveTime = moveTime;
		}

		/// <summary>
		/// The search that the tools menu opens finds the road by a part of its name on the main
		/// window's map, and choosing the result puts the cursor on the road.
		/// </summary>
		[Fact]
		public void MapSearchFindsARoadByPartOfItsName()
		{
			MapDescriptor map = ((WGGMap)FMain.Instance.CurrentMap).MapDescr;
			MapObject road = Objects(map).Single(o => o.Label == "М-05");
			FMapSearch search = new FMapSearch();
			search.Show();
			search.Controls.OfType<TextBox>().Single().Text = "05";
			search.Controls.OfType<Button>().Single().PerformClick();
			ListBox results = search.Controls.OfType<ListBox>().Single();
			ProgramStart.WaitFor(() => results.Items.Count > 0);
			Assert.Equal("траса М-05", results.Items.Cast<object>().Single().ToString());
			results.SelectedIndex = 0;
			Vector2F cursor = FMain.Instance.MapCursor.Position;
			Assert.InRange(cursor.X, road.Left, road.Right);
			Assert.InRange(cursor.Y, road.Bottom, road.Top);
			search.Close();
		}

		/// <summary>
		/// The distance measure of the tools menu on the main window's map: three clicks, the
		/// last of them the end that follows the mouse; its window counts the fixed part and its
		/// fuel at 10 l/100 km and 50 a litre, and reads zero after Скинути.
		/// </summary>
		[Fact]
		public void DistanceMeasureCountsTheFixedPointsAndTheirFuelCost()
		{
			MapBase map = FMain.Instance.CurrentMap;
			VDistanceMeasure measure = new VDistanceMeasure();
			measure.StartEdit(null, true);
			FTravelCost form = Application.OpenForms.OfType<FTravelCost>().Single();
			Func<string, object> member = name => typeof(FTravelCost).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
			Func<string, NumericUpDown> field = name => (NumericUpDown)member(name);
			Vector2F a = Mercator(50.45f, 30.45f), b = Mercator(50.45f, 30.60f), c = Mercator(50.50f, 30.60f);
			foreach (Vector2F point in new[] { a, b, c })
				measure.OnMouseClick(new MapMouseEventArgs(point, map.DegreeToPixel(point), MouseButtons.Left));
			ProgramStart.WaitFor(() => field("numDistance").Value > 0);
			double ab = GeoTools.GetMeterDistance(a, b) / 1000;
			Assert.Equal(ab, (double)field("numDistance").Value, 2);
			Assert.Equal(ab + GeoTools.GetMeterDistance(b, c) / 1000, measure.Distance / 1000, 2);
			field("numAvgDepl").Value = 10;
			field("numFuelCost").Value = 50;
			Assert.Equal(ab * 5, (double)field("numCost").Value, 1);
			// Скинути clears the line and the window's figures.
			((Button)member("btnReset")).PerformClick();
			Assert.Equal(Format.GetDistanceRound(0), ((Label)member("lblDistance")).Text);
			Assert.Equal(0, field("numDistance").Value);
			Assert.Equal(0, field("numCost").Value);
			form.Close();
			Assert.False(measure.IsEditing);
		}

		/// <summary>
		/// A point clicked closer to the one before than the measure spaces its dots gets no dot
		/// of its own, yet the line through it counts in full, as drawn, at any zoom.
		/// </summary>
		[Fact]
		public void DistanceMeasureCountsAPointTooCloseForADotOfItsOwn()
		{
			VDistanceMeasure measure = new VDistanceMeasure();
			ClickThroughAPointTooCloseForADot(measure, () => measure.Distance);
			Application.OpenForms.OfType<FTravelCost>().Single().Close();
		}

		/// <summary>
		/// The route window's ruler, too, counts a point clicked too close for a marker of its own
		/// in full.
		/// </summary>
		[Fact]
		public void RouteRulerCountsAPointTooCloseForAMarkerOfItsOwn()
		{
			VVisicomRoute route = new VVisicomRoute();
			ClickThroughAPointTooCloseForADot(route, () => route.Distance);
			Application.OpenForms.OfType<FVisicomRoute>().Single().Close();
		}

		/// <summary>
		/// Starts pRuler's edit, clicks a point, one ten pixels above it and a far one, and checks
		/// that pDistance gives the whole line through the three.
		/// </summary>
		static void ClickThroughAPointTooCloseForADot(ICustomMapObject pRuler, Func<float> pDistance)
		{
			MapBase map = FMain.Instance.CurrentMap;
			pRuler.StartEdit(null, true);
			Vector2F a = Mercator(50.45f, 30.45f), c = Mercator(50.45f, 30.60f);
			Vector2F b = map.PixelToDegree(map.DegreeToPixel(a) - new Vector2F(0, 10)); // ten pixels above a
			foreach (Vector2F point in new[] { a, b, c })
				pRuler.OnMouseClick(new MapMouseEventArgs(point, map.DegreeToPixel(point), MouseButtons.Left));
			ProgramStart.WaitFor(() => pDistance() > 0);
			Assert.Equal((GeoTools.GetMeterDistance(a, b) + GeoTools.GetMeterDistance(b, c)) / 1000, pDistance() / 1000, 2);
		}

		/// <summary>
		/// A vehicle's tracker, loaded as the main window's start loads them once the user is in,
		/// is drawn on the map at the last position that comes for it.
		/// </summary>
		[Fact]
		public void TrackerLoadedAfterTheLoginIsDrawnAtItsLastPosition()
		{
			GGTransport transport = new GGTransport(GGCompany.Selected) { CustomID = "М-1" };
			transport.Save();
			new TTrackerRow { ID = 9901, CompanyID = ProgramStart.CompanyID, TransportID = transport.ID, TrackerFace = ETrackerFace.GGTracker, Settings = "", SerialNumber = "М-1" }.Insert();
			GGTracker.LoadData();
			GGTracker tracker = GGTracker.GetByID(9901);
			tracker.NewTrackingCell(new TrackingDataCell { TrackerID = 9901, EventTime = CConvert.DateTimeToUnixTime(DateTime.UtcNow), Position = Mercator(50.45f, 30.55f), SatelliteCount = 8, GPSAccuracy = 1 });
			Assert.True(tracker.CanDraw);
		}

		/// <summary>
		/// A dot of a vehicle's trail clicked on the main window's map shows in the log bar's
		/// "Точка" page, its position as latitude and longitude in degrees.
		/// </summary>
		[Fact]
		public void TrailDotClickedOnTheMapShowsItsLatitudeInThePointPage()
		{
			new TTrackerRow { ID = 9902, CompanyID = ProgramStart.CompanyID, TrackerFace = ETrackerFace.GGTracker, Settings = "", SerialNumber = "Т-2" }.Insert();
			GGTracker.LoadData();
			GGTracker tracker = GGTracker.GetByID(9902);
			tracker.Visible = true;
			int time = CConvert.DateTimeToUnixTime(DateTime.UtcNow) - 60;
			TrackingDataCell[] trail = Enumerable.Range(0, 3).Select(i => new TrackingDataCell { TrackerID = 9902, EventTime = time + i * 10, Position = Mercator(50.45f, 30.50f + i * 0.01f), SatelliteCount = 8, GPSAccuracy = 1 }).ToArray();
			foreach (TrackingDataCell cell in trail)
				tracker.NewTrackingCell(cell);
			MapBase map = FMain.Instance.CurrentMap;
			map.Refresh();
			// Only the dots that the map has drawn take clicks.
			ProgramStart.WaitFor(() => trail[0].Visible);
			Assert.True(tracker.OnMouseClick(new MapMouseEventArgs(trail[0].Position, map.DegreeToPixel(trail[0].Position), MouseButtons.Left)));

			Control page = (Control)typeof(FMain).GetField("mDotInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(FMain.Instance);
			ListViewItem coords = page.Controls.OfType<ListView>().Single().Items[3];
			Assert.Equal("Координати", coords.Text);
			Assert.Equal(50.45, double.Parse(coords.SubItems[1].Text.Split(',')[0]), 3);
		}

		static Bitmap Frame(WGGMap pMap)
		{
			Pump(0.5);
			return pMap.TakeScreenShot();
		}

		static void Pump(double pSeconds)
		{
			DateTime end = DateTime.Now.AddSeconds(pSeconds);
			while (DateTime.Now < end)
				Application.DoEvents();
		}

		static Color Pixel(Bitmap pFrame, WGGMap pMap, Vector2F pPoint)
		{
			Vector2F px = pMap.DegreeToPixel(pPoint);
			return pFrame.GetPixel((int)px.X, (int)px.Y);
		}

		/// <summary>
		/// A track as the map's objects draw theirs: a red polyline four pixels wide.
		/// </summary>
		class Track : ICustomMapObject
		{
			public MapBase Map;
			public readonly Polyline2F Line = new Polyline2F();
			public int ZIndex { get { return MapBase.ZIndexPath; } }
			public bool IsEditing { get { return false; } }
			public bool CanDraw { get { return true; } }
			public float Alpha { get; set; }
			public Vector2F CenterDot { get { return Line[0]; } }
			public bool MouseOver { get; set; }
			public void DrawView()
			{
				Map.SetLineWidth(4);
				Map.SetColor(new ColorGL(Color.Red));
				Map.DrawPolyline(Line);
			}
			public void DrawEdit() { }
			public void StartEdit(Form pParentForm, bool pAllowEditLocation) { }
			public void CancelEdit() { }
			public void FinishEdit() { }
			public void DropCache() { }
			public void Focus() { }
			public void CenterOnMap() { }
			public void Highlight() { }
			public bool IsInside(Vector2F pPixel, Vector2F pDegree) { return false; }
			public bool OnMouseClick(MapMouseEventArgs pArgs) { return false; }
			public bool OnMouseDoubleClick(MapMouseEventArgs pArgs) { return false; }
			public bool OnMouseDown(MapMouseEventArgs pArgs) { return false; }
			public bool OnMouseUp(MapMouseEventArgs pArgs) { return false; }
			public bool OnMouseMove(MapMouseEventArgs pArgs) { return false; }
			public void OnMouseEnter(MapMouseEventArgs pArgs) { }
			public void OnMouseLeave(MapMouseEventArgs pArgs) { }
			public bool OnKeyDown(MapKeyEventArgs pArgs) { return false; }
			public int CompareTo(object pObj) { return ZIndex.CompareTo(((ICustomMapObject)pObj).ZIndex); }
		}
	}
}
