using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls;
using GGExplorer.Client.Controls.Bar;
using GGExplorer.Client.Controls.Editor;
using GGExplorer.Client.Controls.List;
using GGExplorer.Client.Controls.Menu;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Forms.Admin;
using GGExplorer.Client.Forms.Report;
using GGExplorer.Client.Forms.Transport;
using GGExplorer.Client.Network;
using GGExplorer.Client.Properties;
using GGExplorer.DataLib;
using gartenix.Calc;
using Xunit;
using static GGExplorer.Tests.ProgramStart;

namespace GGExplorer.Tests
{
	/// <summary>
	/// A table the test makes: the data editor lists an entity type through its static GetAll and
	/// asks it CanInsertDefault, as it does GGLogicBase's rows; Update tells the clients like
	/// GGLogicBase.Update does.
	/// </summary>
	internal class TsTrip : IGGLogicBase
	{
		public static List<TsTrip> Table = new List<TsTrip>();
		public static IEnumerable GetAll() { return Table; }
		public static bool CanInsertDefault(GGCompany pCompany, IGGLogicBase pGroup, string pGroupPropName) { return true; }

		public string Name { get; set; }
		public int Km { get; set; }
		public int Saves;

		public long ID { get; set; }
		public bool Deleted { get { return false; } }
		public GGCompany Company { get { return null; } }
		public object this[string pColName]
		{
			get { return GetType().GetProperty(pColName).GetValue(this, null); }
			set { GetType().GetProperty(pColName).SetValue(this, value, null); }
		}
		public ETableID TableID { get { return ETableID.TTrip; } }
		public bool CanInsert { get { return true; } }
		public bool CanUpdate { get { return true; } }
		public bool CanDelete { get { return true; } }
		public bool CanView { get { return true; } }
		public string DisplayName { get { return Name; } }
		public string Tooltip { get { return null; } }
		public void Update()
		{
			Saves++;
			Cmd.Do(ECmd.DataTableChanged, TableID);
		}
		public void Save() { Update(); }
		public void Insert() { }
		public void Delete() { }
		public void RevertChanges() { }
		public void DropCache() { }
		public void StartEdit(Form pParentForm, bool pAllowEditLocation) { }
		public IGGLogicBase GetGroup() { return null; }
		public ISyncRow GetSyncRowCopy() { return null; }
	}

	[Collection(ProgramStart.Name)]
	public class ControlsTests
	{
		static void Raise(Control pControl, string pMethod, EventArgs pArgs)
		{
			pControl.GetType().GetMethod(pMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pControl, new object[] { pArgs });
			Application.DoEvents();
		}

		static string[] Names(WListView pList)
		{
			return Enumerable.Range(0, pList.VirtualListSize).Select(i => pList.Items[i].Text).ToArray();
		}

		[Fact]
		public void DataEditorListsFiltersSortsEditsAndSavesRows()
		{
			TsTrip.Table.Clear();
			TsTrip.Table.Add(new TsTrip { ID = 1, Name = "Beta", Km = 30 });
			TsTrip.Table.Add(new TsTrip { ID = 2, Name = "Alpha", Km = 10 });
			TsTrip.Table.Add(new TsTrip { ID = 3, Name = "Gamma", Km = 20 });
			using (Form form = new Form())
			{
				WDataEditor editor = new WDataEditor { Dock = DockStyle.Fill };
				editor.BeginInit();
				editor.EntityBind.Add(new DataEditorBindCell { PropertyName = "Name", ColumnHeader = "Назва" });
				editor.EntityBind.Add(new DataEditorBindCell { PropertyName = "Km", ColumnHeader = "Км", Filterable = false });
				editor.EntityTypeName = typeof(TsTrip).AssemblyQualifiedName;
				editor.EndInit();
				form.Controls.Add(editor);
				form.Show();
				Application.DoEvents();
				WListView list = editor.EntityList;
				Assert.Equal(new[] { "Beta", "Alpha", "Gamma" }, Names(list));
				Assert.Equal("30", list.Items[0].SubItems[1].Text);

				Raise(list, "OnColumnClick", new ColumnClickEventArgs(1));
				Assert.Equal(new[] { "Alpha", "Gamma", "Beta" }, Names(list));
				Raise(list, "OnColumnClick", new ColumnClickEventArgs(0));
				Assert.Equal(new[] { "Alpha", "Beta", "Gamma" }, Names(list));

				WFilterToolStripItem filter = editor.BottomToolBar.Items.OfType<WFilterToolStripItem>().Single();
				// The filter applies after the user's filter delay.
				filter.Text = "MM";
				WaitFor(() => list.VirtualListSize == 1);
				Assert.Equal(new[] { "Gamma" }, Names(list));
				filter.Text = "0";
				WaitFor(() => list.VirtualListSize == 0);
				Assert.Empty(Names(list));
				filter.Text = "";
				WaitFor(() => list.VirtualListSize == 3);
				Assert.Equal(3, list.VirtualListSize);

				list.SelectedIndices.Add(1);
				Raise(list, "OnAfterLabelEdit", new LabelEditEventArgs(1, "Delta"));
				Assert.Equal("Delta", TsTrip.Table[1].Name);
				Assert.Equal(1, TsTrip.Table[1].Saves);
				Assert.Equal("Delta", list.Items[1].Text);
			}
		}

		/// <summary>
		/// A data editor whose entity type is set after its initialization ends lists the rows.
		/// </summary>
		[Fact]
		public void DataEditorListsRowsWhenItsTypeIsSetAfterItsInit()
		{
			TsTrip.Table.Clear();
			TsTrip.Table.Add(new TsTrip { ID = 1, Name = "Beta", Km = 30 });
			TsTrip.Table.Add(new TsTrip { ID = 2, Name = "Alpha", Km = 10 });
			using (Form form = new Form())
			{
				WDataEditor editor = new WDataEditor { Dock = DockStyle.Fill };
				editor.BeginInit();
				editor.EntityBind.Add(new DataEditorBindCell { PropertyName = "Name", ColumnHeader = "Назва" });
				editor.EndInit();
				editor.EntityTypeName = typeof(TsTrip).AssemblyQualifiedName;
				form.Controls.Add(editor);
				form.Show();
				Application.DoEvents();
				Assert.Equal(new[] { "Beta", "Alpha" }, Names(editor.EntityList));
			}
		}

		[Fact]
		public void RightBarCollapsesToItsEdgeAndExpandsBack()
		{
			using (Form form = new Form { ClientSize = new System.Drawing.Size(800, 600) })
			{
				// As FMain sets barRight up.
				WBar bar = new WBar { Orientation = AnchorStyles.Right, CollapsedVisibleSize = 8, CollapseStep = 10, Size = new System.Drawing.Size(185, 460) };
				form.Controls.Add(bar);
				form.Show();
				bar.Left = form.ClientSize.Width - bar.Width;
				bool ended = false;
				bar.OnEndCollapse += delegate { ended = true; };
				bar.OnEndExpand += delegate { ended = true; };

				bar.Collapse();
				WaitFor(() => ended);
				Assert.Equal(800 - 8, bar.Left);

				ended = false;
				bar.Expand();
				WaitFor(() => ended);
				Assert.Equal(800 - 185, bar.Left);
			}
		}

		/// <summary>
		/// Opens a submenu by its button in the main window's menu and waits for it to slide out.
		/// </summary>
		static T OpenSubMenu<T>(string pButton) where T : Control
		{
			FMain main = FMain.Instance;
			Raise(main.Controls.Find(pButton, true).Single(), "OnClick", EventArgs.Empty);
			Control bar = main.Controls.Find("barSubMenu", true).Single();
			WaitFor(() => bar.Height == 2 * main.Controls.Find("barTop", true).Single().Height);
			return bar.Controls.OfType<T>().Single();
		}

		/// <summary>
		/// A dispatcher of the start's company, who sees the vehicles and the log book but neither
		/// the administration nor the billing, opens the submenu of pMenu after that of pBefore, so
		/// that it joins the bar anew as on its first opening, and clicks its button pButton, which
		/// must stand within the submenu.
		/// </summary>
		static void ClickAsDispatcher(long pGroupID, string pBefore, string pMenu, string pButton)
		{
			AddGroup(pGroupID, CompanyID, "Диспетчери", EGroupPermission.Login | EGroupPermission.TransportView | EGroupPermission.LogBookView | EGroupPermission.UserEditOwn);
			AddUser(pGroupID + 1, CompanyID, pGroupID, "disp" + pGroupID, DateTime.Now.AddYears(1));
			SaveSettings();
			LogIn("disp" + pGroupID);
			try
			{
				OpenSubMenu<Control>(pBefore);
				Control menu = OpenSubMenu<Control>(pMenu);
				Control button = menu.Controls.Find(pButton, true).Single();
				Assert.True(menu.ClientRectangle.Contains(button.Bounds));
				Raise(button, "OnClick", EventArgs.Empty);
			}
			finally
			{
				FMain.Instance.CollapseSubMenu();
				SaveSettings();
				LogIn("admin");
			}
		}

		[Fact]
		public void DataBaseSubMenuOpensAdministration()
		{
			WSubMenuDb menu = OpenSubMenu<WSubMenuDb>("btnDataBase");
			Raise(menu.Controls.Find("btnAdminMenu", true).Single(), "OnClick", EventArgs.Empty);
			FAdmin admin = Application.OpenForms.OfType<FAdmin>().Single();
			admin.Close();
		}

		[Fact]
		public void DataBaseSubMenuShowsTheLogBookToADispatcher()
		{
			ClickAsDispatcher(8301, "btnReports", "btnDataBase", "btnLogBook");
			Application.OpenForms.OfType<FLogBook>().Single().Close();
		}

		[Fact]
		public void ReportsSubMenuShowsTheStabilityReportWithoutTheBilling()
		{
			ClickAsDispatcher(8303, "btnDataBase", "btnReports", "btnStability");
			Application.OpenForms.OfType<FStabilityReport>().Single().Close();
		}

		/// <summary>
		/// A vehicle picked with the add button of the log bar's "Показники" page is kept in the
		/// user's profiles, which the next login fills the page from.
		/// </summary>
		[Fact]
		public void VehicleAddedToTheIndicatorsIsKeptInTheProfile()
		{
			GGTransport transport = new GGTransport(GGCompany.Selected) { CustomID = "П-1" };
			transport.Save();
			Control page = (Control)typeof(FMain).GetField("mRuntimeReport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(FMain.Instance);
			WRuntimeReport report = page.Controls.OfType<WRuntimeReport>().Single();
			ToolStripButton add = (ToolStripButton)typeof(WRuntimeReport).GetField("btnAddTransport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(report);
			Answer(f => f is FSelectTransport, f =>
			{
				WDataEditor editor = Find<WDataEditor>(f, "wdeTransport");
				WListView list = editor.EntityList;
				list.SelectedIndices.Add(Enumerable.Range(0, list.VirtualListSize).Single(i => list.Items[i].Tag == transport));
				editor.BottomToolBar.Items["btnSelect"].PerformClick();
			}, add.PerformClick);

			var settings = GGUser.Current.GuiSettings;
			var profiles = new[] { settings.RuntimeReportProfile1, settings.RuntimeReportProfile2, settings.RuntimeReportProfile3, settings.RuntimeReportProfile4 };
			Assert.Contains(profiles, p => p.Transport.Any(t => t.TransportID == transport.ID));
		}

		/// <summary>
		/// The login fills the "Показники" page from the profiles also without a connection, when
		/// a vehicle's data is read from disk at once.
		/// </summary>
		[Fact]
		public void IndicatorsOfTheProfileOpenAtTheLoginWithoutAConnection()
		{
			GGTransport transport = new GGTransport(GGCompany.Selected) { CustomID = "П-2" };
			transport.Save();
			GGUser.Current.GuiSettings.RuntimeReportProfile4.Transport.Add(new RuntimeReportTransport { TransportID = transport.ID });
			SaveSettings();
			// A request made while the network is stopped leaves it connecting, so data is read from
			// disk.
			GGNetwork.Instance.GetHourLastChangeTime(transport.ID, 0, 1).StartAsync();

			LogIn("admin");
			Control page = (Control)typeof(FMain).GetField("mRuntimeReport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(FMain.Instance);
			Assert.Contains(page.Controls.Find("pnlFlow4", true).Single().Controls.Cast<Control>(), c => c.Tag == GGTransport.GetByID(transport.ID));
		}

		/// <summary>
		/// A user who does not see all transport gets the vehicles panel by vehicle group, whose
		/// menu on a group offers the group's properties.
		/// </summary>
		[Fact]
		public void VehicleGroupMenuOffersPropertiesToAUserWhoDoesNotSeeAllTransport()
		{
			GGTransportGroup group = new GGTransportGroup(GGCompany.Selected) { Name = "Колона", Description = "" };
			group.Save();
			new GGTransport(GGCompany.Selected) { CustomID = "Л-1", Group = group }.Save();
			AddGroup(8305, CompanyID, "Логісти", EGroupPermission.Login | EGroupPermission.TransportGroupEdit);
			AddUser(8306, CompanyID, 8305, "logist", DateTime.Now.AddYears(1));
			SaveSettings();
			LogIn("logist");
			try
			{
				Func<Control, IEnumerable<Control>> all = null;
				all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
				var panel = all(FMain.Instance).OfType<WAccObjects<GGTransport, GGTransportGroup>>().Single();
				TreeView tree = panel.Controls.OfType<TreeView>().Single();
				panel.DataBind();
				WaitFor(() => tree.Nodes.Cast<TreeNode>().Any(n => n.Tag == group));
				tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Tag == group);
				ContextMenuStrip menu = tree.ContextMenuStrip;
				Raise(menu, "OnOpening", new System.ComponentModel.CancelEventArgs());

				Assert.True(menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Властивості").Available);
			}
			finally
			{
				SaveSettings();
				LogIn("admin");
			}
		}

		/// <summary>
		/// An objects panel made with a group property that its objects lack lists them all under
		/// the no-group node; a zone saved after the bind joins that node.
		/// </summary>
		[Fact]
		public void PanelWithoutAGroupPropertyTakesAZoneSavedAfterItsBind()
		{
			using (var panel = new WAccObjects<GGZone, GGZoneGroup>("Folder", "", "", Resources.zone16, Resources.zonegrp16, ETableID.TZone, ETableID.TZoneGroup))
			{
				TreeView tree = panel.Controls.OfType<TreeView>().Single();
				panel.DataBind();
				WaitFor(() => tree.Nodes.Count == 1);
				GGZone zone = new GGZone("Сад", null) { Description = "" };
				zone.Polygon.Add(new Vector2F(31, 51));
				zone.Polygon.Add(new Vector2F(31.1f, 51));
				zone.Polygon.Add(new Vector2F(31, 51.1f));
				zone.Save();

				Assert.Contains(tree.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Tag == zone);
			}
		}

		/// <summary>
		/// "Зняти позначки" in an objects panel's menu hides its zones and has the map drawn again.
		/// </summary>
		[Fact]
		public void UncheckAllHasTheMapDrawnAgain()
		{
			GGZone zone = new GGZone("Поле", null) { Description = "" };
			zone.Polygon.Add(new Vector2F(32, 51));
			zone.Polygon.Add(new Vector2F(32.1f, 51));
			zone.Polygon.Add(new Vector2F(32, 51.1f));
			zone.Save();
			Timer refresh = (Timer)typeof(GGExplorer.Client.Map.MapBase).GetField("mRefreshTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(FMain.Instance.CurrentMap);
			using (var panel = new WAccObjects<GGZone, GGZoneGroup>("Folder", "", "", Resources.zone16, Resources.zonegrp16, ETableID.TZone, ETableID.TZoneGroup))
			{
				TreeView tree = panel.Controls.OfType<TreeView>().Single();
				panel.DataBind();
				WaitFor(() => tree.Nodes.Count == 1);
				Func<string, ToolStripItem> item = text => tree.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == text);
				refresh.Stop();
				item("Зняти позначки").PerformClick();

				Assert.False(zone.Visible);
				Assert.True(refresh.Enabled);
				item("Відзначити все").PerformClick();
			}
		}

		/// <summary>
		/// Another user logged in after the administrator finds on the "Показники" page only the
		/// vehicles of their own profiles.
		/// </summary>
		[Fact]
		public void IndicatorsOfTheEarlierLoginAreDroppedAtTheNextOne()
		{
			GGTransport transport = new GGTransport(GGCompany.Selected) { CustomID = "П-3" };
			transport.Save();
			GGUser.Current.GuiSettings.RuntimeReportProfile1.Transport.Add(new RuntimeReportTransport { TransportID = transport.ID });
			SaveSettings();
			LogIn("admin");
			AddGroup(8307, CompanyID, "Диспетчери", EGroupPermission.Login | EGroupPermission.TransportView);
			AddUser(8308, CompanyID, 8307, "disp8307", DateTime.Now.AddYears(1));
			SaveSettings();
			LogIn("disp8307");
			Control page = (Control)typeof(FMain).GetField("mRuntimeReport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(FMain.Instance);
			Control[] shown = page.Controls.Find("pnlFlow1", true).Single().Controls.Cast<Control>().ToArray();
			SaveSettings();
			LogIn("admin");

			Assert.DoesNotContain(shown, c => c.Tag == transport);
		}

		[Fact]
		public void AboutShowsItsOkButtonBelowTheCopyright()
		{
			using (FAbout about = new FAbout())
				Assert.False(Find<Label>(about, "lblCopyright").Bounds.IntersectsWith(Find<Button>(about, "btnOK").Bounds));
		}
	}
}
