using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using gartenix.Calc;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls.List;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Forms.Object;
using GGExplorer.Client.Map;
using GGExplorer.DataLib;
using Xunit;
using static GGExplorer.Tests.ProgramStart;

namespace GGExplorer.Tests
{
	/// <summary>
	/// Map objects edited in their forms, on the map of the main window that the start shows.
	/// </summary>
	[Collection(ProgramStart.Name)]
	public class ObjectFormsTests
	{
		[Fact]
		public void MarkEditedOnTheMapIsSavedWithItsFormFields()
		{
			GGMapMarkGroup group = new GGMapMarkGroup(false) { Name = "Склади", Description = "" };
			group.Save();
			GGMapMark mark = new GGMapMark { Location = new Vector2F(30.5f, 56.1f), Color = Color.Red };
			mark.Save();
			// As the mark's "Змінити" item of the map's menu does.
			mark.StartEdit(null, true);
			FMapMarkEdit form = Application.OpenForms.OfType<FMapMarkEdit>().Single();
			form.Controls["txtLabel"].Text = "Склад 1";
			ComboBox groups = (ComboBox)form.Controls["cmbGroup"];
			groups.SelectedIndex = groups.FindStringExact("Склади");
			form.Controls["btnColor"].BackColor = Color.FromArgb(255, 10, 20, 30);
			Click(form, "btnSave");
			WaitFor(() => form.IsDisposed);

			GGMapMark.LoadData();
			GGMapMark saved = GGMapMark.GetByID(mark.ID);
			Assert.Equal("Склад 1", saved.Label);
			Assert.Equal(group.ID, saved.Group.ID);
			// The new group drops the mark's cached settings; the colour must not be read back over.
			Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), saved.Color.ToArgb());
		}

		/// <summary>
		/// A colour given to a saved mark is kept when the mark then moves to another group.
		/// </summary>
		[Fact]
		public void MarkMovedToAnotherGroupKeepsItsNewColour()
		{
			GGMapMarkGroup group = new GGMapMarkGroup(false) { Name = "Стоянки", Description = "" };
			group.Save();
			GGMapMark mark = new GGMapMark { Location = new Vector2F(30.5f, 56.2f), Color = Color.Red };
			mark.Save();
			mark.Color = Color.Blue;
			mark.Group = group;
			mark.Save();

			GGMapMark.LoadData();
			Assert.Equal(Color.Blue.ToArgb(), GGMapMark.GetByID(mark.ID).Color.ToArgb());
		}

		/// <summary>
		/// A mark made from the map's menu (Створити → Мітку) stands where the map was
		/// right-clicked, wherever the mouse then moves over the map.
		/// </summary>
		[Fact]
		public void MarkMadeFromTheMapMenuStandsAtTheRightClickedPoint()
		{
			MapBase map = FMain.Instance.CurrentMap;
			Vector2F point = new Vector2F(30.6f, 58.6f), elsewhere = new Vector2F(30.7f, 58.65f);
			ContextMenuStrip menu = new ContextMenuStrip();
			MapBase.AppendCreateMenu(menu, point);
			((ToolStripMenuItem)menu.Items[0]).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Мітку").PerformClick();
			GGMapMark mark = (GGMapMark)map.EditingObject;
			mark.OnMouseMove(new MapMouseEventArgs(elsewhere, map.DegreeToPixel(elsewhere), MouseButtons.None));
			Assert.Equal(point, mark.Location);
			mark.CancelEdit();
		}

		[Fact]
		public void ImportSavesGoodLinesAndKeepsTheOthersWithTheReason()
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "Label,Lng,Lat\nКПП,30.5,50.4\nСклад,30.6,північ\n", Encoding.Default);
			FImportData form = new FImportData(ETableID.TMapMark);
			form.Show();
			form.LoadFile(file);
			Click(form, "btnImport");

			Assert.Equal(1, GGMapMark.GetAllRaw().Count(m => m.Label == "КПП"));
			Assert.Equal(0, GGMapMark.GetAllRaw().Count(m => m.Label == "Склад"));
			DataTable rest = (DataTable)((DataGridView)form.Controls["grdData"]).DataSource;
			Assert.Equal(2, rest.Rows.Count);
			Assert.Equal("Склад", rest.Rows[1][0]);
			Assert.NotEmpty(rest.Rows[1]["Помилка"].ToString());
			form.Close();
		}

		[Fact]
		public void ZoneGroupAddedFromTheListIsSystemOnlyWhenTicked()
		{
			// The list opens the form without a group when a group is added.
			FZoneGroupEdit form = new FZoneGroupEdit(null);
			form.Show();
			form.Controls["txtName"].Text = "Поля";
			((CheckBox)form.Controls["chkSystem"]).Checked = true;
			Click(form, "btnSave");

			GGZoneGroup saved = GGZoneGroup.GetAllRaw().Single(g => g.Name == "Поля");
			Assert.True(saved.IsSystem);
			Assert.Equal(DialogResult.OK, form.DialogResult);
			form.Close();
		}

		[Fact]
		public void TripIsSavedWithTheCheckedZonesAndRoutes()
		{
			GGZone zone = new GGZone("Поле 1", null) { Description = "" };
			zone.Polygon.Add(new Vector2F(30, 50));
			zone.Polygon.Add(new Vector2F(30.1f, 50));
			zone.Polygon.Add(new Vector2F(30, 50.1f));
			zone.Save();
			GGRoute route = new GGRoute((GGRouteGroup)null) { Source = "Київ", Destination = "Житомир", Description = "" };
			route.AddPoint(new Vector2F(30.5f, 50.4f));
			route.AddPoint(new Vector2F(28.6f, 50.2f));
			route.Save();
			GGTrip trip = new GGTrip(GGCompany.Selected, null);
			FTripEdit form = new FTripEdit(trip);
			form.Show();
			form.Controls["txtName"].Text = "Рейс 1";
			CheckedListBox zones = (CheckedListBox)form.Controls["clbZones"];
			zones.SetItemChecked(zones.FindStringExact("Поле 1"), true);
			CheckedListBox routes = (CheckedListBox)form.Controls["clbRoutes"];
			routes.SetItemChecked(routes.FindStringExact("Київ - Житомир"), true);
			Click(form, "btnSave");

			GGTrip.LoadData();
			GGTrip saved = GGTrip.GetByID(trip.ID);
			Assert.Equal("Рейс 1", saved.Name);
			Assert.Equal(new long[] { zone.ID }, saved.Zones.Select(z => z.ID));
			Assert.Equal(new long[] { route.ID }, saved.Routes.Select(r => r.ID));
		}

		[Fact]
		public void TripRenamedWithoutReadingItsZonesKeepsThem()
		{
			GGZone zone = new GGZone("Поле 3", null) { Description = "" };
			zone.Polygon.Add(new Vector2F(30, 50));
			zone.Polygon.Add(new Vector2F(30.1f, 50));
			zone.Polygon.Add(new Vector2F(30, 50.1f));
			zone.Save();
			GGTrip trip = new GGTrip(GGCompany.Selected, null) { Name = "Рейс 2", Description = "" };
			trip.Zones.Add(zone);
			trip.Save();

			GGTrip.LoadData();
			GGTrip renamed = GGTrip.GetByID(trip.ID);
			renamed.Name = "Рейс 3";
			renamed.Save();

			GGTrip.LoadData();
			Assert.Equal("Рейс 3", GGTrip.GetByID(trip.ID).Name);
			Assert.Equal(new long[] { zone.ID }, GGTrip.GetByID(trip.ID).Zones.Select(z => z.ID));
		}

		[Fact]
		public void ZoneSavedForTheFirstTimeShowsInTheZonesPanel()
		{
			Func<GGZone> save = () =>
			{
				GGZone zone = new GGZone("Луг " + Guid.NewGuid().ToString("N"), null) { Description = "" };
				zone.Polygon.Add(new Vector2F(30, 50));
				zone.Polygon.Add(new Vector2F(30.1f, 50));
				zone.Polygon.Add(new Vector2F(30, 50.1f));
				zone.Save();
				return zone;
			};
			Func<Control, IEnumerable<Control>> all = null;
			all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
			var panel = all(FMain.Instance).OfType<WAccObjects<GGZone, GGZoneGroup>>().Single();
			TreeView tree = panel.Controls.OfType<TreeView>().Single();
			Func<GGZone, bool> shown = z => tree.Nodes.Cast<TreeNode>().Any(g => g.Nodes.Cast<TreeNode>().Any(n => n.Tag == z));
			GGZone first = save();
			panel.DataBind();
			WaitFor(() => shown(first));

			Assert.True(shown(save()));
		}

		/// <summary>
		/// A new zone drawn as the map's menu starts it: a click on each corner, the cursor
		/// passing over each before.
		/// </summary>
		static GGZone DrawZone(params Vector2F[] pCorners)
		{
			MapBase map = FMain.Instance.CurrentMap;
			GGZone zone = new GGZone();
			zone.StartEdit(null, true);
			foreach (Vector2F corner in pCorners)
			{
				MapMouseEventArgs args = new MapMouseEventArgs(corner, map.DegreeToPixel(corner), MouseButtons.Left);
				zone.OnMouseMove(args);
				zone.OnMouseClick(args);
			}
			return zone;
		}

		/// <summary>
		/// A zone refused for its empty name is then named and saved with all its corners, and the
		/// map is free for the next object.
		/// </summary>
		[Fact]
		public void ZoneRefusedForItsEmptyNameIsNamedAndSavedWithAllItsCorners()
		{
			Vector2F[] corners = { new Vector2F(30.6f, 58.6f), new Vector2F(30.7f, 58.6f), new Vector2F(30.7f, 58.7f), new Vector2F(30.6f, 58.7f) };
			GGZone zone = DrawZone(corners);
			FZoneEdit form = Application.OpenForms.OfType<FZoneEdit>().Single();
			Answer(f => f.GetType().Name == "MessageBoxForm", f => f.Close(), () => Click(form, "btnSave"));
			form.Controls["txtName"].Text = "Поле 2";
			Click(form, "btnSave");

			Assert.Null(FMain.Instance.CurrentMap.EditingObject);
			GGZone.LoadData();
			Assert.Equal(corners, GGZone.GetByID(zone.ID).Polygon);
		}

		/// <summary>
		/// A parallelogram of a few hundred metres takes its fourth corner: its opposite sides are
		/// parallel, not crossing.
		/// </summary>
		[Fact]
		public void ParallelogramZoneTakesItsFourthCorner()
		{
			Vector2F o = new Vector2F(30.6f, 58.6f);
			GGZone zone = DrawZone(o, o + new Vector2F(0.002f, 0.0005f), o + new Vector2F(0.006f, 0.0045f), o + new Vector2F(0.004f, 0.004f));
			Assert.Equal(5, zone.Polygon.Count); // the corners and the vertex that follows the cursor
			zone.CancelEdit();
		}
	}
}
