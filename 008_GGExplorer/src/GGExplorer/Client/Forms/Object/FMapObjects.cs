/*
 * A tabbed window for editing map objects: zones, routes, trips, gas stations with their
 * providers, and map marks. Each of these tabs holds a WDataEditor whose add, edit and selection
 * events are wired in InitializeComponent to the handlers here. Those handlers open edit dialogs,
 * call StartEdit on the object, or center and highlight it on the map. An access tab, kept only
 * for users with CompanyOwnEdit, shows a matrix of object groups against user groups; the matrix
 * can be filtered, toggled in bulk and saved to the selected company. Two editor actions are
 * handled here: the zone editor replaces a zone outline from a KML file, and the route editor
 * assigns a route to chosen GGDroid transports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using gartenix.Calc;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls.Editor;
using GGExplorer.Client.Forms.Transport;
using GGExplorer.Client.Tools;
using GGExplorer.Common;
using GGExplorer.DataLib;
using gartenix.Core;

namespace GGExplorer.Client.Forms.Object
{
    /// <summary>
    /// Форма объектов карты.
    /// </summary>
    internal class FMapObjects : FBase
    {
        #region Fields
        private IContainer components;
        /// <summary>
        /// Bind cells map a PropertyName on the listed business object to a header and a Format;
        /// InitializeComponent adds them to an editor's EntityBind, GroupBind or InfoBarBind
        /// collection.
        /// </summary>
        private DataEditorBindCell bindZoneGroupName;
        private DataEditorBindCell bindZoneGroupDescription;
        private TabControl tabMain;
        private TabPage tabZones;
        private TabPage tabRoute;
        private TabPage tabTrip;
        private TabPage tabFueling;
        private TabPage tabNotes;
        private Panel pnlMain;
        /// <summary>
        /// One editor per tab; its EntityTypeName and GroupTypeName strings name the classes it
        /// lists, and its events reach the handlers below.
        /// </summary>
        private WDataEditor wdeZones;
        private WDataEditor wdeRoutes;
        private DataEditorBindCell bindZoneGroupIsSystem;
        private DataEditorBindCell bindZoneGroupIsTransparent;
        private DataEditorBindCell bindZoneName;
        private DataEditorBindCell bindZoneGroupColor;
        private DataEditorBindCell bindZoneColor;
        private DataEditorBindCell bindZoneInfoName;
        private DataEditorBindCell bindZoneInfoDescription;
        private DataEditorBindCell bindZoneInfoColor;
        private DataEditorBindCell bindRouteSource;
        private DataEditorBindCell bindRouteDestination;
        private DataEditorBindCell bindRouteDistance;
        private DataEditorBindCell bindRouteSystem;
        private DataEditorBindCell bindRouteApproved;
        private DataEditorBindCell bindRouteInfo;
        private DataEditorBindCell bindRouteInfoDistance;
        private DataEditorBindCell bindRouteWidth;
        private DataEditorBindCell bindRouteInfoApproved;
        private DataEditorBindCell bindRouteInfoIsSystem;
        private DataEditorBindCell bindRouteInfoWidth;
        private DataEditorBindCell bindRouteMinWidth;
        private DataEditorBindCell bindRouteDescription;
        private DataEditorBindCell bindRouteInfoMinWidth;
        private DataEditorBindCell bindRouteInfoDescription;
        private DataEditorBindCell bindRouteColor;
        private DataEditorBindCell bindRouteInfoColor;
        private DataEditorBindCell bindRouteGroupName;
        private DataEditorBindCell bindRouteGroupDescr;
        private DataEditorBindCell bindRouteGroupColor;
        private WDataEditor wdeTrips;
        private DataEditorBindCell bindTripName;
        private DataEditorBindCell bindTripDescription;
        private DataEditorBindCell bindTripZones;
        private DataEditorBindCell bindTripRoutes;
        private DataEditorBindCell bindTripGroupName;
        private DataEditorBindCell bindTripGroupDescription;
        private DataEditorBindCell bindTripInfoName;
        private DataEditorBindCell bindTripInfoDescription;
        private DataEditorBindCell bindTripInfoZones;
        private DataEditorBindCell bindTripInfoRoutes;
        private WDataEditor wdeGas;
        private DataEditorBindCell bindGasStationAddress;
        private DataEditorBindCell bindGasStationDescription;
        private DataEditorBindCell bindGasStationRadius;
        private DataEditorBindCell bindGasStationPhone;
        private DataEditorBindCell bindGasStationApproved;
        private DataEditorBindCell bindGasProviderName;
        private DataEditorBindCell bindGasProviderDescription;
        private DataEditorBindCell bindGasProviderColor;
        private DataEditorBindCell bindGasProviderApproved;
        private DataEditorBindCell bindGasProviderMainOfficeAddress;
        private DataEditorBindCell bindGasProviderMainOfficePhone;
        private DataEditorBindCell bindGasProviderMainOfficeEmail;
        private DataEditorBindCell bindGasProviderMainOfficeFax;
        private WDataEditor wdeMapMarks;
        private DataEditorBindCell bindMapMarkLabel;
        private DataEditorBindCell bindMapMarkDescription;
        private DataEditorBindCell bindMapMarkApproved;
        private DataEditorBindCell bindMapMarkInfoLabel;
        private DataEditorBindCell bindMapMarkInfoDescription;
        private DataEditorBindCell bindMapMarkInfoApproved;
        private DataEditorBindCell bindZoneAppoved;
        private DataEditorBindCell dataZoneInfoApproved;
        private DataEditorBindCell bindZoneDescription;
        private DataEditorBindCell bindRouteGroupIsSystem;
        private DataEditorBindCell bindGasStationInfoAddress;
        private DataEditorBindCell bindGasStationInfoApproved;
        private DataEditorBindCell bindGasStationInfoDescription;
        private DataEditorBindCell bindGasStationInfoRadius;
        private DataEditorBindCell bindGasStationInfoPhone;
        private DataEditorBindCell bindMapMarkGroupName;
        private DataEditorBindCell bindMapMarkGroupDescription;
        private DataEditorBindCell bindMapMarkGroupSystem;
        private TabPage tabAccess;
        /// <summary>
        /// Bound to the DataTable from BindAccess; btnSave_Click and AccessFilter read that table
        /// back through DataSource.
        /// </summary>
        private DataGridView grdAccess;
        private Button btnSave;
        private ToolStrip toolStrip1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        /// <summary>
        /// The Checked state of these three items decides which Тип values AccessFilter keeps; all
        /// start checked and toggle on click.
        /// </summary>
        private ToolStripMenuItem mnuZone;
        private ToolStripMenuItem mnuRoute;
        private ToolStripMenuItem mnuMarks;
        /// <summary>
        /// Its Text is the name substring that AccessFilter matches, and FilterChanged reapplies
        /// the filter.
        /// </summary>
        private WFilterToolStripItem pnlFilter;
        private ToolStripLabel toolStripLabel1;
        #endregion

        #region Constructors
        public FMapObjects()
        {
            this.InitializeComponent();

            // Without the permission the access tab is removed and BindAccess never runs, so
            // grdAccess keeps no DataSource.
            if (GGUser.Current.Can(EGroupPermission.CompanyOwnEdit))
                this.BindAccess();
            else
                this.tabMain.TabPages.Remove(this.tabAccess);
        }
        #endregion

        #region Background events handlers
        #region Zones
        private void pnlZones_GroupAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // Adding passes null where editing passes the clicked row cast with as, which also
            // yields null for a row of another type.
            FZoneGroupEdit fGroupEdit = new FZoneGroupEdit(null);
            fGroupEdit.ShowDialog();
        }

        private void pnlZones_GroupEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FZoneGroupEdit fGroupEdit = new FZoneGroupEdit(pRow as GGZoneGroup);
            fGroupEdit.ShowDialog();
        }

        private void pnlZones_EntityAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // Opened modeless, unlike the group dialogs, and this window is then minimized;
            // SelectedGroup becomes null through as when it is not a GGZoneGroup.
            FZoneAdd fZoneAdd = new FZoneAdd(wdeZones.SelectedGroup as GGZoneGroup, this);
            fZoneAdd.Show();
            this.WindowState = FormWindowState.Minimized;
        }

        private void pnlZones_EntityEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            GGZone fZone = pRow as GGZone;
            fZone.StartEdit(this, true);
        }

        private void pnlZones_EntitySelected(WDataEditor pEditor, IGGLogicBase[] pRows)
        {
            // Acts on the first selected zone only; an empty selection does nothing.
            if (pRows.Length > 0)
            {
                GGZone fZone = pRows[0] as GGZone;
                fZone.CenterOnMap();
                fZone.Highlight();
            }
        }
        #endregion
        #region Routes
        /// <summary>
        /// Same modeless pattern as zones, but this window stays open; note the argument order
        /// differs from FZoneAdd.
        /// </summary>
        private void pnlRoutes_EntityAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FRouteAdd tForm = new FRouteAdd(this, wdeRoutes.SelectedGroup as GGRouteGroup);
            tForm.Show();
        }
        private void pnlRoutes_EntityEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            GGRoute fRoute = pRow as GGRoute;
            fRoute.StartEdit(this, true);
        }
        private void pnlRoutes_EntitySelected(WDataEditor pEditor, IGGLogicBase[] pRows)
        {
            if (pRows.Length > 0)
            {
                GGRoute fRoute = pRows[0] as GGRoute;
                fRoute.CenterOnMap();
                fRoute.Highlight();
            }
        }
        private void pnlRoutes_GroupAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FRouteGroupEdit fGroupEdit = new FRouteGroupEdit(null);
            fGroupEdit.ShowDialog();
        }
        private void pnlRoutes_GroupEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FRouteGroupEdit fGroupEdit = new FRouteGroupEdit(pRow as GGRouteGroup);
            fGroupEdit.ShowDialog();
        }
        #endregion
        #region Trips
        private void wdeTrips_EntityAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // The trip object is created here, in the selected company and group, before the modal
            // dialog opens.
            GGTrip trip = new GGTrip(GGCompany.Selected, wdeTrips.SelectedGroup as GGTripGroup);
            FTripEdit form = new FTripEdit(trip);
            form.ShowDialog();
        }
        private void wdeTrips_EntityEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FTripEdit form = new FTripEdit(pRow as GGTrip);
            form.ShowDialog();
        }
        private void wdeTrips_GroupAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // A new group is built for the selected company and handed to the dialog, unlike zone
            // and route groups, which pass null.
            GGTripGroup tGroup = new GGTripGroup(GGCompany.Selected);
            FTripGroupEdit fGroupEdit = new FTripGroupEdit(tGroup);
            fGroupEdit.ShowDialog();
        }
        private void wdeTrips_GroupEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FTripGroupEdit fGroupEdit = new FTripGroupEdit(pRow as GGTripGroup);
            fGroupEdit.ShowDialog();
        }
        #endregion
        #region Trips
        private void wdeTrips_EntitySelected(WDataEditor pEditor, IGGLogicBase[] pRows)
        {
            // Reacts only to exactly one selected trip and only highlights it, without centering;
            // zones and routes act on the first of any selection.
            if (pRows.Length == 1)
                (pRows[0] as GGTrip).Highlight();
        }
        #endregion
        #region Gas
        private void wdeGas_EntityAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // The new station takes the editor's selected provider as its group and goes straight
            // to StartEdit, with no separate add form.
            GGGasStation gasStation = new GGGasStation(pEditor.SelectedGroup as GGGasProvider);
            gasStation.StartEdit(this, true);
        }
        private void wdeGas_EntityEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            (pRow as GGGasStation).StartEdit(this, true);
        }
        private void wdeGas_GroupAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // The provider dialog gets a fresh GGGasProvider, not null.
            FGasProviderEdit form = new FGasProviderEdit(new GGGasProvider());
            form.ShowDialog();
        }
        private void wdeGas_GroupEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FGasProviderEdit form = new FGasProviderEdit(pRow as GGGasProvider);
            form.ShowDialog();
        }
        #endregion
        #region Gas
        private void wdeGas_EntitySelected(WDataEditor pEditor, IGGLogicBase[] pRows)
        {
            if (pRows.Length == 1)
            {
                ((GGGasStation)pRows[0]).Highlight();
                ((GGGasStation)pRows[0]).CenterOnMap();
            }
        }
        #endregion
        #region Nots
        private void wdeMapMarks_EntityAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // A new mark gets no group, unlike gas stations and trips.
            GGMapMark mapMark = new GGMapMark();
            mapMark.StartEdit(this, true);
        }
        private void wdeMapMarks_EntityEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            GGMapMark form = pRow as GGMapMark;
            form.StartEdit(this, true);
        }
        private void wdeMapMarks_EntitySelected(WDataEditor pEditor, IGGLogicBase[] pRows)
        {
            if (pRows.Length == 1)
            {
                ((GGMapMark)pRows[0]).Highlight();
                ((GGMapMark)pRows[0]).CenterOnMap();
            }
        }
        private void wdeMapMarks_GroupAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FMapMarkGroupEdit form = new FMapMarkGroupEdit(new GGMapMarkGroup(false));
            form.ShowDialog();
        }
        private void wdeMapMarks_GroupEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FMapMarkGroupEdit form = new FMapMarkGroupEdit(pRow as GGMapMarkGroup);
            form.ShowDialog();
        }
        #endregion
        #endregion

        /// <summary>
        /// Builds the access matrix: columns ID, Тип and Найменування, then one Boolean column per
        /// user group; rows are zone groups, route groups and map mark groups in that order, and
        /// each cell comes from GetMapObjectAccess.
        /// </summary>
        private void BindAccess()
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID", typeof(Int64));
            table.Columns.Add("Тип", typeof(String));
            table.Columns.Add("Найменування", typeof(String));
            foreach (GGUserGroup userGroup in GGUserGroup.GetByCompanyWithSystem(GGCompany.Selected))
            {
                // The column name is the user group ID as text so btnSave_Click can parse it back;
                // e.g. group 17 gives column "17", captioned with its display name.
                DataColumn tColumn = table.Columns.Add(userGroup.ID.ToString(), typeof(Boolean));
                tColumn.Caption = userGroup.DisplayName;
            }
            foreach (GGZoneGroup gGZoneGroup in GGZoneGroup.GetAll())
            {
                DataRow tRow = table.NewRow();
                tRow["ID"] = gGZoneGroup.ID;
                // These Тип strings must match the literals in AccessFilter exactly, or the type
                // filter would hide these rows.
                tRow["Тип"] = "Зона";
                tRow["Найменування"] = gGZoneGroup.DisplayName;
                foreach (GGUserGroup userGroup in GGUserGroup.GetByCompanyWithSystem(GGCompany.Selected))
                    tRow[userGroup.ID.ToString()] = GGCompany.Selected.GetMapObjectAccess(gGZoneGroup, userGroup.ID);
                table.Rows.Add(tRow);
            }
            foreach (GGRouteGroup gGRouteGroup in GGRouteGroup.GetAll())
            {
                DataRow tRow = table.NewRow();
                tRow["ID"] = gGRouteGroup.ID;
                tRow["Тип"] = "Маршрут";
                tRow["Найменування"] = gGRouteGroup.DisplayName;
                foreach (GGUserGroup userGroup in GGUserGroup.GetByCompanyWithSystem(GGCompany.Selected))
                    tRow[userGroup.ID.ToString()] = GGCompany.Selected.GetMapObjectAccess(gGRouteGroup, userGroup.ID);
                table.Rows.Add(tRow);
            }
            foreach (GGMapMarkGroup gGMapMarkGroup in GGMapMarkGroup.GetAll())
            {
                DataRow tRow = table.NewRow();
                tRow["ID"] = gGMapMarkGroup.ID;
                tRow["Тип"] = "Мітка";
                tRow["Найменування"] = gGMapMarkGroup.DisplayName;
                foreach (GGUserGroup userGroup in GGUserGroup.GetByCompanyWithSystem(GGCompany.Selected))
                    tRow[userGroup.ID.ToString()] = GGCompany.Selected.GetMapObjectAccess(gGMapMarkGroup, userGroup.ID);
                table.Rows.Add(tRow);
            }
            // The grid generates its columns from the table; the Boolean columns become checkbox
            // columns, which grdAccess_CellDoubleClick tests for.
            this.grdAccess.DataSource = table;
            // Generated headers show the column name, so each caption is copied over to show user
            // group names instead of IDs.
            foreach (DataGridViewColumn tColumn in this.grdAccess.Columns)
                tColumn.HeaderText = table.Columns[tColumn.Name].Caption;
            // The ID column is hidden and the two text columns are read-only, which leaves only
            // the checkboxes editable.
            this.grdAccess.Columns["ID"].Visible = false;
            this.grdAccess.Columns["Тип"].ReadOnly = true;
            this.grdAccess.Columns["Найменування"].ReadOnly = true;
        }

        private void grdAccess_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still being edited; without it, the last click would be missing
            // from the table read below.
            this.grdAccess.EndEdit();
            DataTable table = (DataTable)this.grdAccess.DataSource;
            table.AcceptChanges();
            // Outer key: object group ID; inner key: user group ID. Only checked cells are added,
            // so a group with no access gets an empty inner dictionary.
            CDictionary<Int64, CDictionary<Int64, Boolean>> rights = new CDictionary<long, CDictionary<long, bool>>();
            // table.Rows ignores DefaultView, so rows hidden by the filter are saved too.
            foreach (DataRow tRow in table.Rows)
            {
                CDictionary<Int64, Boolean> tVal = new CDictionary<long, bool>();
                foreach (DataColumn tColumn in table.Columns)
                {
                    // Only the Boolean columns are user groups; DBNull is not equal to true, so it
                    // counts as no access.
                    if (tColumn.DataType == typeof(Boolean))
                        if (true.Equals(tRow[tColumn]))
                            tVal[CConvert.GetLong(tColumn.ColumnName)] = true;
                }
                // Keyed by ID alone; if a zone group and a route group share an ID, the later row
                // in the order zones, routes, marks replaces the earlier one.
                rights[(Int64)tRow["ID"]] = tVal;
            }
            // Rights are set first, then the company is saved and its cache dropped.
            GGCompany.Selected.SetMapObjectAccess(rights);
            GGCompany.Selected.Save();
            GGCompany.Selected.DropCache();
            GGMessageBox.Info("Збережено");
        }

        private void pnlFilter_FilterChanged(object sender, EventArgs e)
        {
            this.AccessFilter();
        }

        private void AccessFilter()
        {
            DataTable table = this.grdAccess.DataSource as DataTable;
            if (table != null)
            {
                // Starts with "(false" so each checked type can be appended as an "or" term; with
                // none checked, the filter is (false) and no row shows. E.g. zones and routes
                // checked give (false or Тип='Маршрут' or Тип='Зона').
                String tFilter = "(false";
                if (mnuMarks.Checked)
                    tFilter += " or Тип='Мітка'";
                if (mnuRoute.Checked)
                    tFilter += " or Тип='Маршрут'";
                if (mnuZone.Checked)
                    tFilter += " or Тип='Зона'";
                tFilter += ")";
                // The name text is ANDed as a substring LIKE; e.g. A%'B becomes Найменування LIKE
                // '%A[%]''B%'.
                if (pnlFilter.Text.Length > 0)
                    tFilter = tFilter + " and Найменування LIKE '%" + EscapeLikeValue(pnlFilter.Text) + "%'";
                table.DefaultView.RowFilter = tFilter;
            }
        }

        /// <summary>
        /// Escapes text for a DataView LIKE literal: *, %, [ and ] are wrapped in brackets, and a
        /// single quote is doubled so it cannot end the string literal.
        /// </summary>
        private static String EscapeLikeValue(String pValue)
        {
            StringBuilder tResult = new StringBuilder(pValue.Length);
            foreach (Char tChar in pValue)
            {
                if (tChar == '*' || tChar == '%' || tChar == '[' || tChar == ']')
                    tResult.Append('[').Append(tChar).Append(']');
                else if (tChar == '\'')
                    tResult.Append("''");
                else
                    tResult.Append(tChar);
            }
            return tResult.ToString();
        }

        /// <summary>
        /// Each of the three type items only reapplies the filter, reading all three Checked states
        /// again.
        /// </summary>
        private void mnuZone_Click(object sender, EventArgs e)
        {
            this.AccessFilter();
        }

        private void mnuRoute_Click(object sender, EventArgs e)
        {
            this.AccessFilter();
        }

        private void mnuMarks_Click(object sender, EventArgs e)
        {
            this.AccessFilter();
        }

        private void grdAccess_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking the name column (index 2, from the column order in BindAccess) of a
            // data row clears every checkbox in that row if all are checked; otherwise it checks
            // them all.
            if (e.ColumnIndex == 2 && e.RowIndex >= 0)
            {
                Boolean val = true;
                for (Int32 i = 0; i < grdAccess.Columns.Count; i++)
                    if (grdAccess.Columns[i] is DataGridViewCheckBoxColumn)
                        val &= true.Equals(grdAccess.Rows[e.RowIndex].Cells[i].Value);
                for (Int32 i = 0; i < grdAccess.Columns.Count; i++)
                    if (grdAccess.Columns[i] is DataGridViewCheckBoxColumn)
                        grdAccess.Rows[e.RowIndex].Cells[i].Value = !val;

            }
            // Double-clicking the header of a user group column does the same down that column,
            // over the grid rows, which are only the rows the filter lets through. E.g. 3 of 5
            // checked gives all 5 checked; 5 of 5 gives none.
            if (e.RowIndex < 0 && e.ColumnIndex > 2)
            {
                Boolean val = true;
                for (Int32 i = 0; i < grdAccess.Rows.Count; i++)
                    if (grdAccess.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                        val &= true.Equals(grdAccess.Rows[i].Cells[e.ColumnIndex].Value);
                for (Int32 i = 0; i < grdAccess.Rows.Count; i++)
                    if (grdAccess.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                        grdAccess.Rows[i].Cells[e.ColumnIndex].Value = !val;

            }
        }

        #region Routes

        /// <summary>
        /// The route editor's action assigns the first selected route to each transport picked in
        /// the dialog, by setting Config.CurrentRouteID and saving that transport.
        /// </summary>
        private void wdeRoutes_EntityAction(WDataEditor pEditor, DataEditorAction pAction)
        {
            if (this.wdeRoutes.SelectedEntities.Length == 0)
                return;
            GGRoute route = (this.wdeRoutes.SelectedEntities[0] as GGRoute);
            FSelectTransport form = new FSelectTransport();
            // The filter is hooked before BindAll so the list is filled with the filter already in
            // place.
            form.wdeTransport.FilterEntity += new DataEditorRowFilterHandler(wdeTransport_FilterEntity);
            form.wdeTransport.BindAll();
            // Transports change only when the dialog returns OK.
            if (form.ShowDialog() == DialogResult.OK)
            {
                foreach (GGTransport transport in form.SelectedTransport)
                {
                    transport.Config.CurrentRouteID = route.ID;
                    transport.Save();
                }
            }
        }

        private void wdeTransport_FilterEntity(WDataEditor pEditor, IGGLogicBase pRow, CancelEventArgs pCancel)
        {
            GGTransport transport = (GGTransport)pRow;
            // Cancel is set for every transport whose TrackerFace is not GGDroid and cleared for
            // GGDroid ones.
            pCancel.Cancel = transport.Tracker.TrackerFace != ETrackerFace.GGDroid;
        }

        #endregion

        #region Import KML
        /// <summary>
        /// ImportKML, the zone editor's only action: the outline of the selected zone is replaced
        /// by the first ring of a KML file, whose points are "longitude,latitude[,altitude]".
        /// </summary>
        private void wdeZones_EntityAction(WDataEditor pEditor, DataEditorAction pAction)
        {
            GGZone zone = (GGZone)pEditor.SelectedEntities[0];
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "KML (*.kml)|*.kml";
            // Cancelling the file dialog returns before anything is changed.
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                XmlDocument document = new XmlDocument();
                document.Load(dialog.FileName);
                XmlNodeList rings = document.GetElementsByTagName("coordinates");
                // Thrown before the polygon is cleared, so a file without coordinates leaves the
                // zone as it was; the catch shows the message.
                if (rings.Count == 0)
                    throw new Exception("У файлі немає координат");
                // From here the zone is changed in place; any later exception, such as a point
                // with fewer than two parts, is undone by RevertChanges in the catch.
                zone.Polygon.Clear();
                // Points are separated by any whitespace; RemoveEmptyEntries drops the empty
                // pieces that indentation and line breaks leave.
                foreach (string point in rings[0].InnerText.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] coords = point.Split(',');
                    // Index 0 is longitude and 1 is latitude, and any altitude is ignored; e.g.
                    // "30.5,50.4,0" gives Vector2F(30.5, 50.4) before the Mercator projection.
                    zone.Polygon.Add(GeoTools.WorldToMercator(new Vector2F(CConvert.GetFloat(coords[0]), CConvert.GetFloat(coords[1]))));
                }
                // A KML ring ends with its first point again.
                if (zone.Polygon.Count > 1 && zone.Polygon.FirstValue == zone.Polygon.LastValue)
                    zone.Polygon.Remove(zone.Polygon.Last);
                // Saved only after every point has parsed.
                zone.Save();
            }
            catch (Exception ex)
            {
                zone.RevertChanges();
                GGMessageBox.Error(ex.Message);
            }
        }
        #endregion

        #region Import CSV
        private void wdeZones_ImportCSV(object sender, EventArgs e)
        {
            // Only the zone and map mark editors set EnableImportCSV; each opens the import form
            // with its own table ID.
            FImportData form = new FImportData(ETableID.TZone);
            form.ShowDialog();
        }
        private void wdeMapMarks_ImportCSV(object sender, EventArgs e)
        {
            FImportData form = new FImportData(ETableID.TMapMark);
            form.ShowDialog();
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. wdeZones gets the ImportKML action and wdeRoutes gets SendToGGDroid,
        /// and each has EntityAction wired, which is how those actions reach the handlers above.
        /// wdeGas groups by the GasProvider property, while the other editors use Group.
        /// </summary>
        private void InitializeComponent()
        {
            DataEditorAction actionImportKml = new DataEditorAction();
            DataEditorAction actionSendToDroid = new DataEditorAction();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FMapObjects));
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            this.bindZoneGroupName = new DataEditorBindCell();
            this.bindZoneGroupDescription = new DataEditorBindCell();
            this.tabMain = new TabControl();
            this.tabZones = new TabPage();
            this.wdeZones = new WDataEditor();
            this.bindZoneName = new DataEditorBindCell();
            this.bindZoneDescription = new DataEditorBindCell();
            this.bindZoneColor = new DataEditorBindCell();
            this.bindZoneAppoved = new DataEditorBindCell();
            this.bindZoneGroupIsSystem = new DataEditorBindCell();
            this.bindZoneGroupIsTransparent = new DataEditorBindCell();
            this.bindZoneGroupColor = new DataEditorBindCell();
            this.bindZoneInfoName = new DataEditorBindCell();
            this.bindZoneInfoDescription = new DataEditorBindCell();
            this.bindZoneInfoColor = new DataEditorBindCell();
            this.dataZoneInfoApproved = new DataEditorBindCell();
            this.tabRoute = new TabPage();
            this.wdeRoutes = new WDataEditor();
            this.bindRouteSource = new DataEditorBindCell();
            this.bindRouteDestination = new DataEditorBindCell();
            this.bindRouteDistance = new DataEditorBindCell();
            this.bindRouteSystem = new DataEditorBindCell();
            this.bindRouteApproved = new DataEditorBindCell();
            this.bindRouteWidth = new DataEditorBindCell();
            this.bindRouteMinWidth = new DataEditorBindCell();
            this.bindRouteDescription = new DataEditorBindCell();
            this.bindRouteColor = new DataEditorBindCell();
            this.bindRouteGroupName = new DataEditorBindCell();
            this.bindRouteGroupDescr = new DataEditorBindCell();
            this.bindRouteGroupColor = new DataEditorBindCell();
            this.bindRouteGroupIsSystem = new DataEditorBindCell();
            this.bindRouteInfo = new DataEditorBindCell();
            this.bindRouteInfoDescription = new DataEditorBindCell();
            this.bindRouteInfoDistance = new DataEditorBindCell();
            this.bindRouteInfoIsSystem = new DataEditorBindCell();
            this.bindRouteInfoApproved = new DataEditorBindCell();
            this.bindRouteInfoWidth = new DataEditorBindCell();
            this.bindRouteInfoMinWidth = new DataEditorBindCell();
            this.bindRouteInfoColor = new DataEditorBindCell();
            this.tabTrip = new TabPage();
            this.wdeTrips = new WDataEditor();
            this.bindTripName = new DataEditorBindCell();
            this.bindTripDescription = new DataEditorBindCell();
            this.bindTripZones = new DataEditorBindCell();
            this.bindTripRoutes = new DataEditorBindCell();
            this.bindTripGroupName = new DataEditorBindCell();
            this.bindTripGroupDescription = new DataEditorBindCell();
            this.bindTripInfoName = new DataEditorBindCell();
            this.bindTripInfoDescription = new DataEditorBindCell();
            this.bindTripInfoZones = new DataEditorBindCell();
            this.bindTripInfoRoutes = new DataEditorBindCell();
            this.tabFueling = new TabPage();
            this.wdeGas = new WDataEditor();
            this.bindGasStationAddress = new DataEditorBindCell();
            this.bindGasStationDescription = new DataEditorBindCell();
            this.bindGasStationRadius = new DataEditorBindCell();
            this.bindGasStationPhone = new DataEditorBindCell();
            this.bindGasStationApproved = new DataEditorBindCell();
            this.bindGasProviderName = new DataEditorBindCell();
            this.bindGasProviderDescription = new DataEditorBindCell();
            this.bindGasProviderColor = new DataEditorBindCell();
            this.bindGasProviderApproved = new DataEditorBindCell();
            this.bindGasProviderMainOfficeAddress = new DataEditorBindCell();
            this.bindGasProviderMainOfficePhone = new DataEditorBindCell();
            this.bindGasProviderMainOfficeEmail = new DataEditorBindCell();
            this.bindGasProviderMainOfficeFax = new DataEditorBindCell();
            this.bindGasStationInfoAddress = new DataEditorBindCell();
            this.bindGasStationInfoApproved = new DataEditorBindCell();
            this.bindGasStationInfoDescription = new DataEditorBindCell();
            this.bindGasStationInfoRadius = new DataEditorBindCell();
            this.bindGasStationInfoPhone = new DataEditorBindCell();
            this.tabNotes = new TabPage();
            this.wdeMapMarks = new WDataEditor();
            this.bindMapMarkLabel = new DataEditorBindCell();
            this.bindMapMarkDescription = new DataEditorBindCell();
            this.bindMapMarkApproved = new DataEditorBindCell();
            this.bindMapMarkGroupName = new DataEditorBindCell();
            this.bindMapMarkGroupDescription = new DataEditorBindCell();
            this.bindMapMarkGroupSystem = new DataEditorBindCell();
            this.bindMapMarkInfoLabel = new DataEditorBindCell();
            this.bindMapMarkInfoDescription = new DataEditorBindCell();
            this.bindMapMarkInfoApproved = new DataEditorBindCell();
            this.tabAccess = new TabPage();
            this.toolStrip1 = new ToolStrip();
            this.toolStripDropDownButton1 = new ToolStripDropDownButton();
            this.mnuZone = new ToolStripMenuItem();
            this.mnuRoute = new ToolStripMenuItem();
            this.mnuMarks = new ToolStripMenuItem();
            this.pnlFilter = new WFilterToolStripItem();
            this.toolStripLabel1 = new ToolStripLabel();
            this.btnSave = new Button();
            this.grdAccess = new DataGridView();
            this.pnlMain = new Panel();
            this.tabMain.SuspendLayout();
            this.tabZones.SuspendLayout();
            ((ISupportInitialize)(this.wdeZones)).BeginInit();
            this.tabRoute.SuspendLayout();
            ((ISupportInitialize)(this.wdeRoutes)).BeginInit();
            this.tabTrip.SuspendLayout();
            ((ISupportInitialize)(this.wdeTrips)).BeginInit();
            this.tabFueling.SuspendLayout();
            ((ISupportInitialize)(this.wdeGas)).BeginInit();
            this.tabNotes.SuspendLayout();
            ((ISupportInitialize)(this.wdeMapMarks)).BeginInit();
            this.tabAccess.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.grdAccess)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // bindZoneGroupName
            // 
            this.bindZoneGroupName.ColumnHeader = "Групи";
            this.bindZoneGroupName.DefaultSort = SortOrder.Descending;
            this.bindZoneGroupName.DefaultVisible = true;
            this.bindZoneGroupName.DefaultWidth = 150;
            this.bindZoneGroupName.Filterable = false;
            this.bindZoneGroupName.Format = "{0}";
            this.bindZoneGroupName.NullText = "Невідомо";
            this.bindZoneGroupName.PropertyName = "Name";
            this.bindZoneGroupName.RefreshTime = 0;
            this.bindZoneGroupName.ShowEmpty = false;
            // 
            // bindZoneGroupDescription
            // 
            this.bindZoneGroupDescription.ColumnHeader = "Опис";
            this.bindZoneGroupDescription.DefaultSort = SortOrder.None;
            this.bindZoneGroupDescription.DefaultVisible = false;
            this.bindZoneGroupDescription.DefaultWidth = 150;
            this.bindZoneGroupDescription.Filterable = false;
            this.bindZoneGroupDescription.Format = "{0}";
            this.bindZoneGroupDescription.NullText = "Невідомо";
            this.bindZoneGroupDescription.PropertyName = "Description";
            this.bindZoneGroupDescription.RefreshTime = 0;
            this.bindZoneGroupDescription.ShowEmpty = false;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabZones);
            this.tabMain.Controls.Add(this.tabRoute);
            this.tabMain.Controls.Add(this.tabTrip);
            this.tabMain.Controls.Add(this.tabFueling);
            this.tabMain.Controls.Add(this.tabNotes);
            this.tabMain.Controls.Add(this.tabAccess);
            this.tabMain.Dock = DockStyle.Fill;
            this.tabMain.ItemSize = new Size(120, 18);
            this.tabMain.Location = new Point(0, 5);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new Size(855, 552);
            this.tabMain.SizeMode = TabSizeMode.Fixed;
            this.tabMain.TabIndex = 0;
            // 
            // tabZones
            // 
            this.tabZones.Controls.Add(this.wdeZones);
            this.tabZones.Location = new Point(4, 22);
            this.tabZones.Name = "tabZones";
            this.tabZones.Size = new Size(847, 526);
            this.tabZones.TabIndex = 0;
            this.tabZones.Text = "Зони";
            this.tabZones.UseVisualStyleBackColor = true;
            // 
            // wdeZones
            // 
            actionImportKml.ActionName = "ImportKML";
            actionImportKml.Image = GGExplorer.Client.Properties.Resources.arrowright;
            actionImportKml.Text = "Імпортувати з KML";
            this.wdeZones.Actions.Add(actionImportKml);
            this.wdeZones.AllowAllCompany = false;
            this.wdeZones.AllowAllGroups = true;
            this.wdeZones.AllowEditGroups = true;
            this.wdeZones.AllowGroupChange = true;
            this.wdeZones.AllowNoCompany = false;
            this.wdeZones.AllowNoGroup = true;
            this.wdeZones.CanAddEntity = true;
            this.wdeZones.Dock = DockStyle.Fill;
            this.wdeZones.EnableEntityLabelEdit = true;
            this.wdeZones.EnableImportCSV = true;
            this.wdeZones.EntityBind.Add(this.bindZoneName);
            this.wdeZones.EntityBind.Add(this.bindZoneDescription);
            this.wdeZones.EntityBind.Add(this.bindZoneColor);
            this.wdeZones.EntityBind.Add(this.bindZoneAppoved);
            this.wdeZones.EntityDefaultView = View.Details;
            this.wdeZones.EntityDeletePrompt = "Ви дійсно бажаєте видалити елемент(и)?";
            this.wdeZones.EntityImageProperty = null;
            this.wdeZones.EntityImagesPrefix = "zone";
            this.wdeZones.EntityName = "зону";
            this.wdeZones.EntityTypeName = "GGExplorer.Client.BusinessLogic.GGZone";
            this.wdeZones.GroupBind.Add(this.bindZoneGroupName);
            this.wdeZones.GroupBind.Add(this.bindZoneGroupDescription);
            this.wdeZones.GroupBind.Add(this.bindZoneGroupIsSystem);
            this.wdeZones.GroupBind.Add(this.bindZoneGroupIsTransparent);
            this.wdeZones.GroupBind.Add(this.bindZoneGroupColor);
            this.wdeZones.GroupDefaultView = View.Tile;
            this.wdeZones.GroupDeletePrompt = "Ви дійсно бажаєте видалити групу(и)?";
            this.wdeZones.GroupImageProperty = null;
            this.wdeZones.GroupImagesPrefix = "zonegrp";
            this.wdeZones.GroupName = "групу зон";
            this.wdeZones.GroupPropertyName = "Group";
            this.wdeZones.GroupTypeName = "GGExplorer.Client.BusinessLogic.GGZoneGroup";
            this.wdeZones.InfoBarBind.Add(this.bindZoneInfoName);
            this.wdeZones.InfoBarBind.Add(this.bindZoneInfoDescription);
            this.wdeZones.InfoBarBind.Add(this.bindZoneInfoColor);
            this.wdeZones.InfoBarBind.Add(this.dataZoneInfoApproved);
            this.wdeZones.InfoBarVisible = true;
            this.wdeZones.LateInit = false;
            this.wdeZones.Location = new Point(0, 0);
            this.wdeZones.Name = "wdeZones";
            this.wdeZones.NoGroupName = "Без групи";
            this.wdeZones.PeriodSelectionField = "";
            this.wdeZones.SelectedCompany = null;
            this.wdeZones.ShowCompany = false;
            this.wdeZones.ShowOnlyCompany = null;
            this.wdeZones.ShowSelectButton = false;
            this.wdeZones.Size = new Size(847, 526);
            this.wdeZones.TabIndex = 1;
            this.wdeZones.GroupAdd += new DataEditorRowOperationHandler(this.pnlZones_GroupAdd);
            this.wdeZones.GroupEdit += new DataEditorRowOperationHandler(this.pnlZones_GroupEdit);
            this.wdeZones.EntityAdd += new DataEditorRowOperationHandler(this.pnlZones_EntityAdd);
            this.wdeZones.EntityEdit += new DataEditorRowOperationHandler(this.pnlZones_EntityEdit);
            this.wdeZones.EntitySelected += new DataEditorSelectionHandler(this.pnlZones_EntitySelected);
            this.wdeZones.ImportCSV += new EventHandler(this.wdeZones_ImportCSV);
            this.wdeZones.EntityAction += new DataEditorActionHandler(this.wdeZones_EntityAction);
            // 
            // bindZoneName
            // 
            this.bindZoneName.ColumnHeader = "Назва";
            this.bindZoneName.DefaultSort = SortOrder.None;
            this.bindZoneName.DefaultVisible = true;
            this.bindZoneName.DefaultWidth = 150;
            this.bindZoneName.Filterable = false;
            this.bindZoneName.Format = "{0}";
            this.bindZoneName.NullText = "Невідомо";
            this.bindZoneName.PropertyName = "Name";
            this.bindZoneName.RefreshTime = 0;
            this.bindZoneName.ShowEmpty = false;
            // 
            // bindZoneDescription
            // 
            this.bindZoneDescription.ColumnHeader = "Опис";
            this.bindZoneDescription.DefaultSort = SortOrder.None;
            this.bindZoneDescription.DefaultVisible = false;
            this.bindZoneDescription.DefaultWidth = 150;
            this.bindZoneDescription.Filterable = false;
            this.bindZoneDescription.Format = "{0}";
            this.bindZoneDescription.NullText = "Невідомо";
            this.bindZoneDescription.PropertyName = "Description";
            this.bindZoneDescription.RefreshTime = 0;
            this.bindZoneDescription.ShowEmpty = false;
            // 
            // bindZoneColor
            // 
            this.bindZoneColor.ColumnHeader = "Колір";
            this.bindZoneColor.DefaultSort = SortOrder.None;
            this.bindZoneColor.DefaultVisible = true;
            this.bindZoneColor.DefaultWidth = 150;
            this.bindZoneColor.Filterable = false;
            this.bindZoneColor.Format = "{0:COLORGL}";
            this.bindZoneColor.NullText = "Невідомо";
            this.bindZoneColor.PropertyName = "Color";
            this.bindZoneColor.RefreshTime = 0;
            this.bindZoneColor.ShowEmpty = false;
            // 
            // bindZoneAppoved
            // 
            this.bindZoneAppoved.ColumnHeader = "Опубліковано";
            this.bindZoneAppoved.DefaultSort = SortOrder.None;
            this.bindZoneAppoved.DefaultVisible = false;
            this.bindZoneAppoved.DefaultWidth = 150;
            this.bindZoneAppoved.Filterable = false;
            this.bindZoneAppoved.Format = "{0:BOOL}";
            this.bindZoneAppoved.NullText = "Невідомо";
            this.bindZoneAppoved.PropertyName = "Approved";
            this.bindZoneAppoved.RefreshTime = 0;
            this.bindZoneAppoved.ShowEmpty = false;
            // 
            // bindZoneGroupIsSystem
            // 
            this.bindZoneGroupIsSystem.ColumnHeader = "Системна";
            this.bindZoneGroupIsSystem.DefaultSort = SortOrder.None;
            this.bindZoneGroupIsSystem.DefaultVisible = false;
            this.bindZoneGroupIsSystem.DefaultWidth = 150;
            this.bindZoneGroupIsSystem.Filterable = false;
            this.bindZoneGroupIsSystem.Format = "{0:BOOL}";
            this.bindZoneGroupIsSystem.NullText = "Невідомо";
            this.bindZoneGroupIsSystem.PropertyName = "IsSystem";
            this.bindZoneGroupIsSystem.RefreshTime = 0;
            this.bindZoneGroupIsSystem.ShowEmpty = false;
            // 
            // bindZoneGroupIsTransparent
            // 
            this.bindZoneGroupIsTransparent.ColumnHeader = "Прозорі";
            this.bindZoneGroupIsTransparent.DefaultSort = SortOrder.None;
            this.bindZoneGroupIsTransparent.DefaultVisible = false;
            this.bindZoneGroupIsTransparent.DefaultWidth = 150;
            this.bindZoneGroupIsTransparent.Filterable = false;
            this.bindZoneGroupIsTransparent.Format = "{0:BOOL}";
            this.bindZoneGroupIsTransparent.NullText = "Невідомо";
            this.bindZoneGroupIsTransparent.PropertyName = "IsTransparent";
            this.bindZoneGroupIsTransparent.RefreshTime = 0;
            this.bindZoneGroupIsTransparent.ShowEmpty = false;
            // 
            // bindZoneGroupColor
            // 
            this.bindZoneGroupColor.ColumnHeader = "Колір";
            this.bindZoneGroupColor.DefaultSort = SortOrder.None;
            this.bindZoneGroupColor.DefaultVisible = true;
            this.bindZoneGroupColor.DefaultWidth = 150;
            this.bindZoneGroupColor.Filterable = false;
            this.bindZoneGroupColor.Format = "{0:COLORGL}";
            this.bindZoneGroupColor.NullText = "Невідомо";
            this.bindZoneGroupColor.PropertyName = "Color";
            this.bindZoneGroupColor.RefreshTime = 0;
            this.bindZoneGroupColor.ShowEmpty = false;
            // 
            // bindZoneInfoName
            // 
            this.bindZoneInfoName.ColumnHeader = null;
            this.bindZoneInfoName.DefaultSort = SortOrder.None;
            this.bindZoneInfoName.DefaultVisible = true;
            this.bindZoneInfoName.DefaultWidth = 150;
            this.bindZoneInfoName.Filterable = false;
            this.bindZoneInfoName.Format = "{0}";
            this.bindZoneInfoName.NullText = "Невідомо";
            this.bindZoneInfoName.PropertyName = "Name";
            this.bindZoneInfoName.RefreshTime = 0;
            this.bindZoneInfoName.ShowEmpty = false;
            // 
            // bindZoneInfoDescription
            // 
            this.bindZoneInfoDescription.ColumnHeader = null;
            this.bindZoneInfoDescription.DefaultSort = SortOrder.None;
            this.bindZoneInfoDescription.DefaultVisible = true;
            this.bindZoneInfoDescription.DefaultWidth = 150;
            this.bindZoneInfoDescription.Filterable = false;
            this.bindZoneInfoDescription.Format = "{0}";
            this.bindZoneInfoDescription.NullText = "Невідомо";
            this.bindZoneInfoDescription.PropertyName = "Description";
            this.bindZoneInfoDescription.RefreshTime = 0;
            this.bindZoneInfoDescription.ShowEmpty = false;
            // 
            // bindZoneInfoColor
            // 
            this.bindZoneInfoColor.ColumnHeader = null;
            this.bindZoneInfoColor.DefaultSort = SortOrder.None;
            this.bindZoneInfoColor.DefaultVisible = true;
            this.bindZoneInfoColor.DefaultWidth = 150;
            this.bindZoneInfoColor.Filterable = false;
            this.bindZoneInfoColor.Format = "{0:COLORGL}";
            this.bindZoneInfoColor.NullText = "Невідомо";
            this.bindZoneInfoColor.PropertyName = "Color";
            this.bindZoneInfoColor.RefreshTime = 0;
            this.bindZoneInfoColor.ShowEmpty = false;
            // 
            // dataZoneInfoApproved
            // 
            this.dataZoneInfoApproved.ColumnHeader = "Опубліковано";
            this.dataZoneInfoApproved.DefaultSort = SortOrder.None;
            this.dataZoneInfoApproved.DefaultVisible = true;
            this.dataZoneInfoApproved.DefaultWidth = 150;
            this.dataZoneInfoApproved.Filterable = false;
            this.dataZoneInfoApproved.Format = "{0:BOOL}";
            this.dataZoneInfoApproved.NullText = "Невідомо";
            this.dataZoneInfoApproved.PropertyName = "Approved";
            this.dataZoneInfoApproved.RefreshTime = 0;
            this.dataZoneInfoApproved.ShowEmpty = false;
            // 
            // tabRoute
            // 
            this.tabRoute.Controls.Add(this.wdeRoutes);
            this.tabRoute.Location = new Point(4, 22);
            this.tabRoute.Name = "tabRoute";
            this.tabRoute.Size = new Size(847, 526);
            this.tabRoute.TabIndex = 1;
            this.tabRoute.Text = "Маршрути";
            this.tabRoute.UseVisualStyleBackColor = true;
            // 
            // wdeRoutes
            // 
            actionSendToDroid.ActionName = "SendToGGDroid";
            actionSendToDroid.Image = null;
            actionSendToDroid.Text = "Надіслати на GG-Droid";
            this.wdeRoutes.Actions.Add(actionSendToDroid);
            this.wdeRoutes.AllowAllCompany = false;
            this.wdeRoutes.AllowAllGroups = true;
            this.wdeRoutes.AllowEditGroups = true;
            this.wdeRoutes.AllowGroupChange = true;
            this.wdeRoutes.AllowNoCompany = false;
            this.wdeRoutes.AllowNoGroup = true;
            this.wdeRoutes.CanAddEntity = true;
            this.wdeRoutes.Dock = DockStyle.Fill;
            this.wdeRoutes.EnableEntityLabelEdit = false;
            this.wdeRoutes.EnableImportCSV = false;
            this.wdeRoutes.EntityBind.Add(this.bindRouteSource);
            this.wdeRoutes.EntityBind.Add(this.bindRouteDestination);
            this.wdeRoutes.EntityBind.Add(this.bindRouteDistance);
            this.wdeRoutes.EntityBind.Add(this.bindRouteSystem);
            this.wdeRoutes.EntityBind.Add(this.bindRouteApproved);
            this.wdeRoutes.EntityBind.Add(this.bindRouteWidth);
            this.wdeRoutes.EntityBind.Add(this.bindRouteMinWidth);
            this.wdeRoutes.EntityBind.Add(this.bindRouteDescription);
            this.wdeRoutes.EntityBind.Add(this.bindRouteColor);
            this.wdeRoutes.EntityDefaultView = View.Details;
            this.wdeRoutes.EntityDeletePrompt = "Ви дійсно бажаєте видалити елемент(и)?";
            this.wdeRoutes.EntityImageProperty = null;
            this.wdeRoutes.EntityImagesPrefix = "route";
            this.wdeRoutes.EntityName = "маршрут";
            this.wdeRoutes.EntityTypeName = "GGExplorer.Client.BusinessLogic.GGRoute";
            this.wdeRoutes.GroupBind.Add(this.bindRouteGroupName);
            this.wdeRoutes.GroupBind.Add(this.bindRouteGroupDescr);
            this.wdeRoutes.GroupBind.Add(this.bindRouteGroupColor);
            this.wdeRoutes.GroupBind.Add(this.bindRouteGroupIsSystem);
            this.wdeRoutes.GroupDefaultView = View.Tile;
            this.wdeRoutes.GroupDeletePrompt = "Ви дійсно бажаєте видалити групу(и)?";
            this.wdeRoutes.GroupImageProperty = "";
            this.wdeRoutes.GroupImagesPrefix = "routegrp";
            this.wdeRoutes.GroupName = "групу маршрутів";
            this.wdeRoutes.GroupPropertyName = "Group";
            this.wdeRoutes.GroupTypeName = "GGExplorer.Client.BusinessLogic.GGRouteGroup";
            this.wdeRoutes.InfoBarBind.Add(this.bindRouteInfo);
            this.wdeRoutes.InfoBarBind.Add(this.bindRouteInfoDescription);
            this.wdeRoutes.InfoBarBind.Add(this.bindRouteInfoDistance);
            this.wdeRoutes.InfoBarBind.Add(this.bindRouteInfoIsSystem);
            this.wdeRoutes.InfoBarBind.Add(this.bindRouteInfoApproved);
            this.wdeRoutes.InfoBarBind.Add(this.bindRouteInfoWidth);
            this.wdeRoutes.InfoBarBind.Add(this.bindRouteInfoMinWidth);
            this.wdeRoutes.InfoBarBind.Add(this.bindRouteInfoColor);
            this.wdeRoutes.InfoBarVisible = false;
            this.wdeRoutes.LateInit = false;
            this.wdeRoutes.Location = new Point(0, 0);
            this.wdeRoutes.Name = "wdeRoutes";
            this.wdeRoutes.NoGroupName = "Без групи";
            this.wdeRoutes.PeriodSelectionField = "";
            this.wdeRoutes.SelectedCompany = null;
            this.wdeRoutes.ShowCompany = false;
            this.wdeRoutes.ShowOnlyCompany = null;
            this.wdeRoutes.ShowSelectButton = false;
            this.wdeRoutes.Size = new Size(847, 526);
            this.wdeRoutes.TabIndex = 2;
            this.wdeRoutes.GroupAdd += new DataEditorRowOperationHandler(this.pnlRoutes_GroupAdd);
            this.wdeRoutes.GroupEdit += new DataEditorRowOperationHandler(this.pnlRoutes_GroupEdit);
            this.wdeRoutes.EntityAdd += new DataEditorRowOperationHandler(this.pnlRoutes_EntityAdd);
            this.wdeRoutes.EntityEdit += new DataEditorRowOperationHandler(this.pnlRoutes_EntityEdit);
            this.wdeRoutes.EntityAction += new DataEditorActionHandler(this.wdeRoutes_EntityAction);
            this.wdeRoutes.EntitySelected += new DataEditorSelectionHandler(this.pnlRoutes_EntitySelected);
            // 
            // bindRouteSource
            // 
            this.bindRouteSource.ColumnHeader = "Пункт відправлення";
            this.bindRouteSource.DefaultSort = SortOrder.None;
            this.bindRouteSource.DefaultVisible = true;
            this.bindRouteSource.DefaultWidth = 150;
            this.bindRouteSource.Filterable = false;
            this.bindRouteSource.Format = "{0}";
            this.bindRouteSource.NullText = "Невідомо";
            this.bindRouteSource.PropertyName = "Source";
            this.bindRouteSource.RefreshTime = 0;
            this.bindRouteSource.ShowEmpty = false;
            // 
            // bindRouteDestination
            // 
            this.bindRouteDestination.ColumnHeader = "Пункт призначення";
            this.bindRouteDestination.DefaultSort = SortOrder.None;
            this.bindRouteDestination.DefaultVisible = true;
            this.bindRouteDestination.DefaultWidth = 150;
            this.bindRouteDestination.Filterable = false;
            this.bindRouteDestination.Format = "{0}";
            this.bindRouteDestination.NullText = "Невідомо";
            this.bindRouteDestination.PropertyName = "Destination";
            this.bindRouteDestination.RefreshTime = 0;
            this.bindRouteDestination.ShowEmpty = false;
            // 
            // bindRouteDistance
            // 
            this.bindRouteDistance.ColumnHeader = "Відстань";
            this.bindRouteDistance.DefaultSort = SortOrder.None;
            this.bindRouteDistance.DefaultVisible = true;
            this.bindRouteDistance.DefaultWidth = 150;
            this.bindRouteDistance.Filterable = false;
            this.bindRouteDistance.Format = "{0:DISTANCE}";
            this.bindRouteDistance.NullText = "Невідомо";
            this.bindRouteDistance.PropertyName = "Distance";
            this.bindRouteDistance.RefreshTime = 0;
            this.bindRouteDistance.ShowEmpty = false;
            // 
            // bindRouteSystem
            // 
            this.bindRouteSystem.ColumnHeader = "Загальний";
            this.bindRouteSystem.DefaultSort = SortOrder.None;
            this.bindRouteSystem.DefaultVisible = false;
            this.bindRouteSystem.DefaultWidth = 150;
            this.bindRouteSystem.Filterable = false;
            this.bindRouteSystem.Format = "{0:BOOL}";
            this.bindRouteSystem.NullText = "Невідомо";
            this.bindRouteSystem.PropertyName = "IsSystem";
            this.bindRouteSystem.RefreshTime = 0;
            this.bindRouteSystem.ShowEmpty = false;
            // 
            // bindRouteApproved
            // 
            this.bindRouteApproved.ColumnHeader = "Опубліковано";
            this.bindRouteApproved.DefaultSort = SortOrder.None;
            this.bindRouteApproved.DefaultVisible = false;
            this.bindRouteApproved.DefaultWidth = 150;
            this.bindRouteApproved.Filterable = false;
            this.bindRouteApproved.Format = "{0}";
            this.bindRouteApproved.NullText = "Невідомо";
            this.bindRouteApproved.PropertyName = "Approved";
            this.bindRouteApproved.RefreshTime = 0;
            this.bindRouteApproved.ShowEmpty = false;
            // 
            // bindRouteWidth
            // 
            this.bindRouteWidth.ColumnHeader = "Ширина";
            this.bindRouteWidth.DefaultSort = SortOrder.None;
            this.bindRouteWidth.DefaultVisible = false;
            this.bindRouteWidth.DefaultWidth = 150;
            this.bindRouteWidth.Filterable = false;
            this.bindRouteWidth.Format = "{0:DISTANCE}";
            this.bindRouteWidth.NullText = "Невідомо";
            this.bindRouteWidth.PropertyName = "Width";
            this.bindRouteWidth.RefreshTime = 0;
            this.bindRouteWidth.ShowEmpty = false;
            // 
            // bindRouteMinWidth
            // 
            this.bindRouteMinWidth.ColumnHeader = "мін. ширина";
            this.bindRouteMinWidth.DefaultSort = SortOrder.None;
            this.bindRouteMinWidth.DefaultVisible = false;
            this.bindRouteMinWidth.DefaultWidth = 150;
            this.bindRouteMinWidth.Filterable = false;
            this.bindRouteMinWidth.Format = "{0}";
            this.bindRouteMinWidth.NullText = "Невідомо";
            this.bindRouteMinWidth.PropertyName = "MinWidth";
            this.bindRouteMinWidth.RefreshTime = 0;
            this.bindRouteMinWidth.ShowEmpty = false;
            // 
            // bindRouteDescription
            // 
            this.bindRouteDescription.ColumnHeader = "Опис";
            this.bindRouteDescription.DefaultSort = SortOrder.None;
            this.bindRouteDescription.DefaultVisible = false;
            this.bindRouteDescription.DefaultWidth = 150;
            this.bindRouteDescription.Filterable = false;
            this.bindRouteDescription.Format = "{0}";
            this.bindRouteDescription.NullText = "Невідомо";
            this.bindRouteDescription.PropertyName = "Description";
            this.bindRouteDescription.RefreshTime = 0;
            this.bindRouteDescription.ShowEmpty = false;
            // 
            // bindRouteColor
            // 
            this.bindRouteColor.ColumnHeader = "Колір";
            this.bindRouteColor.DefaultSort = SortOrder.None;
            this.bindRouteColor.DefaultVisible = true;
            this.bindRouteColor.DefaultWidth = 150;
            this.bindRouteColor.Filterable = false;
            this.bindRouteColor.Format = "{0:COLORGL}";
            this.bindRouteColor.NullText = "Невідомо";
            this.bindRouteColor.PropertyName = "Color";
            this.bindRouteColor.RefreshTime = 0;
            this.bindRouteColor.ShowEmpty = false;
            // 
            // bindRouteGroupName
            // 
            this.bindRouteGroupName.ColumnHeader = "Групи";
            this.bindRouteGroupName.DefaultSort = SortOrder.None;
            this.bindRouteGroupName.DefaultVisible = true;
            this.bindRouteGroupName.DefaultWidth = 150;
            this.bindRouteGroupName.Filterable = false;
            this.bindRouteGroupName.Format = "{0}";
            this.bindRouteGroupName.NullText = "Невідомо";
            this.bindRouteGroupName.PropertyName = "Name";
            this.bindRouteGroupName.RefreshTime = 0;
            this.bindRouteGroupName.ShowEmpty = false;
            // 
            // bindRouteGroupDescr
            // 
            this.bindRouteGroupDescr.ColumnHeader = "Опис";
            this.bindRouteGroupDescr.DefaultSort = SortOrder.None;
            this.bindRouteGroupDescr.DefaultVisible = true;
            this.bindRouteGroupDescr.DefaultWidth = 150;
            this.bindRouteGroupDescr.Filterable = false;
            this.bindRouteGroupDescr.Format = "{0}";
            this.bindRouteGroupDescr.NullText = "Невідомо";
            this.bindRouteGroupDescr.PropertyName = "Description";
            this.bindRouteGroupDescr.RefreshTime = 0;
            this.bindRouteGroupDescr.ShowEmpty = false;
            // 
            // bindRouteGroupColor
            // 
            this.bindRouteGroupColor.ColumnHeader = "Колір";
            this.bindRouteGroupColor.DefaultSort = SortOrder.None;
            this.bindRouteGroupColor.DefaultVisible = false;
            this.bindRouteGroupColor.DefaultWidth = 150;
            this.bindRouteGroupColor.Filterable = false;
            this.bindRouteGroupColor.Format = "{0:COLORGL}";
            this.bindRouteGroupColor.NullText = "Невідомо";
            this.bindRouteGroupColor.PropertyName = "Color";
            this.bindRouteGroupColor.RefreshTime = 0;
            this.bindRouteGroupColor.ShowEmpty = false;
            // 
            // bindRouteGroupIsSystem
            // 
            this.bindRouteGroupIsSystem.ColumnHeader = "Системна";
            this.bindRouteGroupIsSystem.DefaultSort = SortOrder.None;
            this.bindRouteGroupIsSystem.DefaultVisible = true;
            this.bindRouteGroupIsSystem.DefaultWidth = 150;
            this.bindRouteGroupIsSystem.Filterable = false;
            this.bindRouteGroupIsSystem.Format = "{0:BOOL}";
            this.bindRouteGroupIsSystem.NullText = "Невідомо";
            this.bindRouteGroupIsSystem.PropertyName = "IsSystem";
            this.bindRouteGroupIsSystem.RefreshTime = 0;
            this.bindRouteGroupIsSystem.ShowEmpty = false;
            // 
            // bindRouteInfo
            // 
            this.bindRouteInfo.ColumnHeader = null;
            this.bindRouteInfo.DefaultSort = SortOrder.None;
            this.bindRouteInfo.DefaultVisible = true;
            this.bindRouteInfo.DefaultWidth = 150;
            this.bindRouteInfo.Filterable = false;
            this.bindRouteInfo.Format = "{0}";
            this.bindRouteInfo.NullText = "Невідомо";
            this.bindRouteInfo.PropertyName = "DisplayName";
            this.bindRouteInfo.RefreshTime = 0;
            this.bindRouteInfo.ShowEmpty = false;
            // 
            // bindRouteInfoDescription
            // 
            this.bindRouteInfoDescription.ColumnHeader = null;
            this.bindRouteInfoDescription.DefaultSort = SortOrder.None;
            this.bindRouteInfoDescription.DefaultVisible = true;
            this.bindRouteInfoDescription.DefaultWidth = 150;
            this.bindRouteInfoDescription.Filterable = false;
            this.bindRouteInfoDescription.Format = "{0}";
            this.bindRouteInfoDescription.NullText = "Невідомо";
            this.bindRouteInfoDescription.PropertyName = "Description";
            this.bindRouteInfoDescription.RefreshTime = 0;
            this.bindRouteInfoDescription.ShowEmpty = false;
            // 
            // bindRouteInfoDistance
            // 
            this.bindRouteInfoDistance.ColumnHeader = "Відстань";
            this.bindRouteInfoDistance.DefaultSort = SortOrder.None;
            this.bindRouteInfoDistance.DefaultVisible = true;
            this.bindRouteInfoDistance.DefaultWidth = 150;
            this.bindRouteInfoDistance.Filterable = false;
            this.bindRouteInfoDistance.Format = "{0:DISTANCE}";
            this.bindRouteInfoDistance.NullText = "Невідомо";
            this.bindRouteInfoDistance.PropertyName = "Distance";
            this.bindRouteInfoDistance.RefreshTime = 0;
            this.bindRouteInfoDistance.ShowEmpty = false;
            // 
            // bindRouteInfoIsSystem
            // 
            this.bindRouteInfoIsSystem.ColumnHeader = "Загальний";
            this.bindRouteInfoIsSystem.DefaultSort = SortOrder.None;
            this.bindRouteInfoIsSystem.DefaultVisible = true;
            this.bindRouteInfoIsSystem.DefaultWidth = 150;
            this.bindRouteInfoIsSystem.Filterable = false;
            this.bindRouteInfoIsSystem.Format = "{0:BOOL}";
            this.bindRouteInfoIsSystem.NullText = "Невідомо";
            this.bindRouteInfoIsSystem.PropertyName = "IsSystem";
            this.bindRouteInfoIsSystem.RefreshTime = 0;
            this.bindRouteInfoIsSystem.ShowEmpty = false;
            // 
            // bindRouteInfoApproved
            // 
            this.bindRouteInfoApproved.ColumnHeader = "Опубліковано";
            this.bindRouteInfoApproved.DefaultSort = SortOrder.None;
            this.bindRouteInfoApproved.DefaultVisible = true;
            this.bindRouteInfoApproved.DefaultWidth = 100;
            this.bindRouteInfoApproved.Filterable = false;
            this.bindRouteInfoApproved.Format = "{0:BOOL}";
            this.bindRouteInfoApproved.NullText = "Невідомо";
            this.bindRouteInfoApproved.PropertyName = "Approved";
            this.bindRouteInfoApproved.RefreshTime = 0;
            this.bindRouteInfoApproved.ShowEmpty = false;
            // 
            // bindRouteInfoWidth
            // 
            this.bindRouteInfoWidth.ColumnHeader = "Ширина";
            this.bindRouteInfoWidth.DefaultSort = SortOrder.None;
            this.bindRouteInfoWidth.DefaultVisible = true;
            this.bindRouteInfoWidth.DefaultWidth = 150;
            this.bindRouteInfoWidth.Filterable = false;
            this.bindRouteInfoWidth.Format = "{0:DISTANCE}";
            this.bindRouteInfoWidth.NullText = "Невідомо";
            this.bindRouteInfoWidth.PropertyName = "Width";
            this.bindRouteInfoWidth.RefreshTime = 0;
            this.bindRouteInfoWidth.ShowEmpty = false;
            // 
            // bindRouteInfoMinWidth
            // 
            this.bindRouteInfoMinWidth.ColumnHeader = "мін. ширина";
            this.bindRouteInfoMinWidth.DefaultSort = SortOrder.None;
            this.bindRouteInfoMinWidth.DefaultVisible = true;
            this.bindRouteInfoMinWidth.DefaultWidth = 150;
            this.bindRouteInfoMinWidth.Filterable = false;
            this.bindRouteInfoMinWidth.Format = "{0}";
            this.bindRouteInfoMinWidth.NullText = "Невідомо";
            this.bindRouteInfoMinWidth.PropertyName = "MinWidth";
            this.bindRouteInfoMinWidth.RefreshTime = 0;
            this.bindRouteInfoMinWidth.ShowEmpty = false;
            // 
            // bindRouteInfoColor
            // 
            this.bindRouteInfoColor.ColumnHeader = null;
            this.bindRouteInfoColor.DefaultSort = SortOrder.None;
            this.bindRouteInfoColor.DefaultVisible = true;
            this.bindRouteInfoColor.DefaultWidth = 150;
            this.bindRouteInfoColor.Filterable = false;
            this.bindRouteInfoColor.Format = "{0:COLORGL}";
            this.bindRouteInfoColor.NullText = "Невідомо";
            this.bindRouteInfoColor.PropertyName = "Color";
            this.bindRouteInfoColor.RefreshTime = 0;
            this.bindRouteInfoColor.ShowEmpty = false;
            // 
            // tabTrip
            // 
            this.tabTrip.Controls.Add(this.wdeTrips);
            this.tabTrip.Location = new Point(4, 22);
            this.tabTrip.Name = "tabTrip";
            this.tabTrip.Size = new Size(847, 526);
            this.tabTrip.TabIndex = 2;
            this.tabTrip.Text = "Рейси";
            this.tabTrip.UseVisualStyleBackColor = true;
            // 
            // wdeTrips
            // 
            this.wdeTrips.AllowAllCompany = false;
            this.wdeTrips.AllowAllGroups = true;
            this.wdeTrips.AllowEditGroups = true;
            this.wdeTrips.AllowGroupChange = true;
            this.wdeTrips.AllowNoCompany = false;
            this.wdeTrips.AllowNoGroup = true;
            this.wdeTrips.CanAddEntity = true;
            this.wdeTrips.Dock = DockStyle.Fill;
            this.wdeTrips.EnableEntityLabelEdit = true;
            this.wdeTrips.EnableImportCSV = false;
            this.wdeTrips.EntityBind.Add(this.bindTripName);
            this.wdeTrips.EntityBind.Add(this.bindTripDescription);
            this.wdeTrips.EntityBind.Add(this.bindTripZones);
            this.wdeTrips.EntityBind.Add(this.bindTripRoutes);
            this.wdeTrips.EntityDefaultView = View.Details;
            this.wdeTrips.EntityDeletePrompt = "Ви дійсно бажаєте видалити елемент(и)?";
            this.wdeTrips.EntityImageProperty = null;
            this.wdeTrips.EntityImagesPrefix = "trip";
            this.wdeTrips.EntityName = "рейс";
            this.wdeTrips.EntityTypeName = "GGExplorer.Client.BusinessLogic.GGTrip";
            this.wdeTrips.GroupBind.Add(this.bindTripGroupName);
            this.wdeTrips.GroupBind.Add(this.bindTripGroupDescription);
            this.wdeTrips.GroupDefaultView = View.Tile;
            this.wdeTrips.GroupDeletePrompt = "Ви дійсно бажаєте видалити групу(и)?";
            this.wdeTrips.GroupImageProperty = null;
            this.wdeTrips.GroupImagesPrefix = "tripgrp";
            this.wdeTrips.GroupName = null;
            this.wdeTrips.GroupPropertyName = "Group";
            this.wdeTrips.GroupTypeName = "GGExplorer.Client.BusinessLogic.GGTripGroup";
            this.wdeTrips.InfoBarBind.Add(this.bindTripInfoName);
            this.wdeTrips.InfoBarBind.Add(this.bindTripInfoDescription);
            this.wdeTrips.InfoBarBind.Add(this.bindTripInfoZones);
            this.wdeTrips.InfoBarBind.Add(this.bindTripInfoRoutes);
            this.wdeTrips.InfoBarVisible = false;
            this.wdeTrips.LateInit = false;
            this.wdeTrips.Location = new Point(0, 0);
            this.wdeTrips.Name = "wdeTrips";
            this.wdeTrips.NoGroupName = "Без групи";
            this.wdeTrips.PeriodSelectionField = "";
            this.wdeTrips.SelectedCompany = null;
            this.wdeTrips.ShowCompany = false;
            this.wdeTrips.ShowOnlyCompany = null;
            this.wdeTrips.ShowSelectButton = false;
            this.wdeTrips.Size = new Size(847, 526);
            this.wdeTrips.TabIndex = 3;
            this.wdeTrips.GroupAdd += new DataEditorRowOperationHandler(this.wdeTrips_GroupAdd);
            this.wdeTrips.GroupEdit += new DataEditorRowOperationHandler(this.wdeTrips_GroupEdit);
            this.wdeTrips.EntityAdd += new DataEditorRowOperationHandler(this.wdeTrips_EntityAdd);
            this.wdeTrips.EntityEdit += new DataEditorRowOperationHandler(this.wdeTrips_EntityEdit);
            this.wdeTrips.EntitySelected += new DataEditorSelectionHandler(this.wdeTrips_EntitySelected);
            // 
            // bindTripName
            // 
            this.bindTripName.ColumnHeader = "Назва";
            this.bindTripName.DefaultSort = SortOrder.None;
            this.bindTripName.DefaultVisible = true;
            this.bindTripName.DefaultWidth = 150;
            this.bindTripName.Filterable = false;
            this.bindTripName.Format = "{0}";
            this.bindTripName.NullText = "Невідомо";
            this.bindTripName.PropertyName = "Name";
            this.bindTripName.RefreshTime = 0;
            this.bindTripName.ShowEmpty = false;
            // 
            // bindTripDescription
            // 
            this.bindTripDescription.ColumnHeader = "Опис";
            this.bindTripDescription.DefaultSort = SortOrder.None;
            this.bindTripDescription.DefaultVisible = true;
            this.bindTripDescription.DefaultWidth = 150;
            this.bindTripDescription.Filterable = false;
            this.bindTripDescription.Format = "{0}";
            this.bindTripDescription.NullText = "Невідомо";
            this.bindTripDescription.PropertyName = "Description";
            this.bindTripDescription.RefreshTime = 0;
            this.bindTripDescription.ShowEmpty = false;
            // 
            // bindTripZones
            // 
            this.bindTripZones.ColumnHeader = "Зони";
            this.bindTripZones.DefaultSort = SortOrder.None;
            this.bindTripZones.DefaultVisible = true;
            this.bindTripZones.DefaultWidth = 150;
            this.bindTripZones.Filterable = false;
            this.bindTripZones.Format = "{0:NOBR}";
            this.bindTripZones.NullText = "Невідомо";
            this.bindTripZones.PropertyName = "ZonesString";
            this.bindTripZones.RefreshTime = 0;
            this.bindTripZones.ShowEmpty = false;
            // 
            // bindTripRoutes
            // 
            this.bindTripRoutes.ColumnHeader = "Маршрути";
            this.bindTripRoutes.DefaultSort = SortOrder.None;
            this.bindTripRoutes.DefaultVisible = true;
            this.bindTripRoutes.DefaultWidth = 150;
            this.bindTripRoutes.Filterable = false;
            this.bindTripRoutes.Format = "{0:NOBR}";
            this.bindTripRoutes.NullText = "Невідомо";
            this.bindTripRoutes.PropertyName = "RoutesString";
            this.bindTripRoutes.RefreshTime = 0;
            this.bindTripRoutes.ShowEmpty = false;
            // 
            // bindTripGroupName
            // 
            this.bindTripGroupName.ColumnHeader = "Групи";
            this.bindTripGroupName.DefaultSort = SortOrder.None;
            this.bindTripGroupName.DefaultVisible = true;
            this.bindTripGroupName.DefaultWidth = 150;
            this.bindTripGroupName.Filterable = false;
            this.bindTripGroupName.Format = "{0}";
            this.bindTripGroupName.NullText = "Невідомо";
            this.bindTripGroupName.PropertyName = "Name";
            this.bindTripGroupName.RefreshTime = 0;
            this.bindTripGroupName.ShowEmpty = false;
            // 
            // bindTripGroupDescription
            // 
            this.bindTripGroupDescription.ColumnHeader = "Опис";
            this.bindTripGroupDescription.DefaultSort = SortOrder.None;
            this.bindTripGroupDescription.DefaultVisible = true;
            this.bindTripGroupDescription.DefaultWidth = 150;
            this.bindTripGroupDescription.Filterable = false;
            this.bindTripGroupDescription.Format = "{0}";
            this.bindTripGroupDescription.NullText = "Невідомо";
            this.bindTripGroupDescription.PropertyName = "Description";
            this.bindTripGroupDescription.RefreshTime = 0;
            this.bindTripGroupDescription.ShowEmpty = false;
            // 
            // bindTripInfoName
            // 
            this.bindTripInfoName.ColumnHeader = null;
            this.bindTripInfoName.DefaultSort = SortOrder.None;
            this.bindTripInfoName.DefaultVisible = true;
            this.bindTripInfoName.DefaultWidth = 150;
            this.bindTripInfoName.Filterable = false;
            this.bindTripInfoName.Format = "{0}";
            this.bindTripInfoName.NullText = "Невідомо";
            this.bindTripInfoName.PropertyName = "Name";
            this.bindTripInfoName.RefreshTime = 0;
            this.bindTripInfoName.ShowEmpty = false;
            // 
            // bindTripInfoDescription
            // 
            this.bindTripInfoDescription.ColumnHeader = null;
            this.bindTripInfoDescription.DefaultSort = SortOrder.None;
            this.bindTripInfoDescription.DefaultVisible = true;
            this.bindTripInfoDescription.DefaultWidth = 150;
            this.bindTripInfoDescription.Filterable = false;
            this.bindTripInfoDescription.Format = "{0}";
            this.bindTripInfoDescription.NullText = "Невідомо";
            this.bindTripInfoDescription.PropertyName = "Description";
            this.bindTripInfoDescription.RefreshTime = 0;
            this.bindTripInfoDescription.ShowEmpty = false;
            // 
            // bindTripInfoZones
            // 
            this.bindTripInfoZones.ColumnHeader = "Зони";
            this.bindTripInfoZones.DefaultSort = SortOrder.None;
            this.bindTripInfoZones.DefaultVisible = true;
            this.bindTripInfoZones.DefaultWidth = 150;
            this.bindTripInfoZones.Filterable = false;
            this.bindTripInfoZones.Format = "{0:PREBR}";
            this.bindTripInfoZones.NullText = "Невідомо";
            this.bindTripInfoZones.PropertyName = "ZonesString";
            this.bindTripInfoZones.RefreshTime = 0;
            this.bindTripInfoZones.ShowEmpty = false;
            // 
            // bindTripInfoRoutes
            // 
            this.bindTripInfoRoutes.ColumnHeader = "Маршрути";
            this.bindTripInfoRoutes.DefaultSort = SortOrder.None;
            this.bindTripInfoRoutes.DefaultVisible = true;
            this.bindTripInfoRoutes.DefaultWidth = 150;
            this.bindTripInfoRoutes.Filterable = false;
            this.bindTripInfoRoutes.Format = "{0:PREBR}";
            this.bindTripInfoRoutes.NullText = "Невідомо";
            this.bindTripInfoRoutes.PropertyName = "RoutesString";
            this.bindTripInfoRoutes.RefreshTime = 0;
            this.bindTripInfoRoutes.ShowEmpty = false;
            // 
            // tabFueling
            // 
            this.tabFueling.Controls.Add(this.wdeGas);
            this.tabFueling.Location = new Point(4, 22);
            this.tabFueling.Name = "tabFueling";
            this.tabFueling.Size = new Size(847, 526);
            this.tabFueling.TabIndex = 3;
            this.tabFueling.Text = "АЗС";
            this.tabFueling.UseVisualStyleBackColor = true;
            // 
            // wdeGas
            // 
            this.wdeGas.AllowAllCompany = false;
            this.wdeGas.AllowAllGroups = true;
            this.wdeGas.AllowEditGroups = true;
            this.wdeGas.AllowGroupChange = true;
            this.wdeGas.AllowNoCompany = false;
            this.wdeGas.AllowNoGroup = true;
            this.wdeGas.CanAddEntity = true;
            this.wdeGas.Dock = DockStyle.Fill;
            this.wdeGas.EnableEntityLabelEdit = true;
            this.wdeGas.EnableImportCSV = false;
            this.wdeGas.EntityBind.Add(this.bindGasStationAddress);
            this.wdeGas.EntityBind.Add(this.bindGasStationDescription);
            this.wdeGas.EntityBind.Add(this.bindGasStationRadius);
            this.wdeGas.EntityBind.Add(this.bindGasStationPhone);
            this.wdeGas.EntityBind.Add(this.bindGasStationApproved);
            this.wdeGas.EntityDefaultView = View.Details;
            this.wdeGas.EntityDeletePrompt = "Ви дійсно бажаєте видалити елемент(и)?";
            this.wdeGas.EntityImageProperty = "GasProvider.Icon";
            this.wdeGas.EntityImagesPrefix = "gasstation";
            this.wdeGas.EntityName = "АЗС";
            this.wdeGas.EntityTypeName = "GGExplorer.Client.BusinessLogic.GGGasStation";
            this.wdeGas.GroupBind.Add(this.bindGasProviderName);
            this.wdeGas.GroupBind.Add(this.bindGasProviderDescription);
            this.wdeGas.GroupBind.Add(this.bindGasProviderColor);
            this.wdeGas.GroupBind.Add(this.bindGasProviderApproved);
            this.wdeGas.GroupBind.Add(this.bindGasProviderMainOfficeAddress);
            this.wdeGas.GroupBind.Add(this.bindGasProviderMainOfficePhone);
            this.wdeGas.GroupBind.Add(this.bindGasProviderMainOfficeEmail);
            this.wdeGas.GroupBind.Add(this.bindGasProviderMainOfficeFax);
            this.wdeGas.GroupDefaultView = View.Tile;
            this.wdeGas.GroupDeletePrompt = "Ви дійсно бажаєте видалити групу(и)?";
            this.wdeGas.GroupImageProperty = "Icon";
            this.wdeGas.GroupImagesPrefix = "gasprovider";
            this.wdeGas.GroupName = "торгову марку";
            this.wdeGas.GroupPropertyName = "GasProvider";
            this.wdeGas.GroupTypeName = "GGExplorer.Client.BusinessLogic.GGGasProvider";
            this.wdeGas.InfoBarBind.Add(this.bindGasStationInfoAddress);
            this.wdeGas.InfoBarBind.Add(this.bindGasStationInfoApproved);
            this.wdeGas.InfoBarBind.Add(this.bindGasStationInfoDescription);
            this.wdeGas.InfoBarBind.Add(this.bindGasStationInfoRadius);
            this.wdeGas.InfoBarBind.Add(this.bindGasStationInfoPhone);
            this.wdeGas.InfoBarVisible = false;
            this.wdeGas.LateInit = false;
            this.wdeGas.Location = new Point(0, 0);
            this.wdeGas.Name = "wdeGas";
            this.wdeGas.NoGroupName = "Власні АЗС";
            this.wdeGas.PeriodSelectionField = "";
            this.wdeGas.SelectedCompany = null;
            this.wdeGas.ShowCompany = false;
            this.wdeGas.ShowOnlyCompany = null;
            this.wdeGas.ShowSelectButton = false;
            this.wdeGas.Size = new Size(847, 526);
            this.wdeGas.TabIndex = 0;
            this.wdeGas.GroupAdd += new DataEditorRowOperationHandler(this.wdeGas_GroupAdd);
            this.wdeGas.GroupEdit += new DataEditorRowOperationHandler(this.wdeGas_GroupEdit);
            this.wdeGas.EntityAdd += new DataEditorRowOperationHandler(this.wdeGas_EntityAdd);
            this.wdeGas.EntityEdit += new DataEditorRowOperationHandler(this.wdeGas_EntityEdit);
            this.wdeGas.EntitySelected += new DataEditorSelectionHandler(this.wdeGas_EntitySelected);
            // 
            // bindGasStationAddress
            // 
            this.bindGasStationAddress.ColumnHeader = "Адреса";
            this.bindGasStationAddress.DefaultSort = SortOrder.None;
            this.bindGasStationAddress.DefaultVisible = true;
            this.bindGasStationAddress.DefaultWidth = 150;
            this.bindGasStationAddress.Filterable = false;
            this.bindGasStationAddress.Format = "{0}";
            this.bindGasStationAddress.NullText = "Невідомо";
            this.bindGasStationAddress.PropertyName = "Address";
            this.bindGasStationAddress.RefreshTime = 0;
            this.bindGasStationAddress.ShowEmpty = false;
            // 
            // bindGasStationDescription
            // 
            this.bindGasStationDescription.ColumnHeader = "Опис";
            this.bindGasStationDescription.DefaultSort = SortOrder.None;
            this.bindGasStationDescription.DefaultVisible = true;
            this.bindGasStationDescription.DefaultWidth = 150;
            this.bindGasStationDescription.Filterable = false;
            this.bindGasStationDescription.Format = "{0}";
            this.bindGasStationDescription.NullText = "Невідомо";
            this.bindGasStationDescription.PropertyName = "Description";
            this.bindGasStationDescription.RefreshTime = 0;
            this.bindGasStationDescription.ShowEmpty = false;
            // 
            // bindGasStationRadius
            // 
            this.bindGasStationRadius.ColumnHeader = "Радіус";
            this.bindGasStationRadius.DefaultSort = SortOrder.None;
            this.bindGasStationRadius.DefaultVisible = true;
            this.bindGasStationRadius.DefaultWidth = 150;
            this.bindGasStationRadius.Filterable = false;
            this.bindGasStationRadius.Format = "{0}";
            this.bindGasStationRadius.NullText = "Невідомо";
            this.bindGasStationRadius.PropertyName = "Radius";
            this.bindGasStationRadius.RefreshTime = 0;
            this.bindGasStationRadius.ShowEmpty = false;
            // 
            // bindGasStationPhone
            // 
            this.bindGasStationPhone.ColumnHeader = "Телефон";
            this.bindGasStationPhone.DefaultSort = SortOrder.None;
            this.bindGasStationPhone.DefaultVisible = true;
            this.bindGasStationPhone.DefaultWidth = 150;
            this.bindGasStationPhone.Filterable = false;
            this.bindGasStationPhone.Format = "{0}";
            this.bindGasStationPhone.NullText = "Невідомо";
            this.bindGasStationPhone.PropertyName = "Phone";
            this.bindGasStationPhone.RefreshTime = 0;
            this.bindGasStationPhone.ShowEmpty = false;
            // 
            // bindGasStationApproved
            // 
            this.bindGasStationApproved.ColumnHeader = "Опубліковано";
            this.bindGasStationApproved.DefaultSort = SortOrder.None;
            this.bindGasStationApproved.DefaultVisible = true;
            this.bindGasStationApproved.DefaultWidth = 150;
            this.bindGasStationApproved.Filterable = false;
            this.bindGasStationApproved.Format = "{0:BOOL}";
            this.bindGasStationApproved.NullText = "Невідомо";
            this.bindGasStationApproved.PropertyName = "Approved";
            this.bindGasStationApproved.RefreshTime = 0;
            this.bindGasStationApproved.ShowEmpty = false;
            // 
            // bindGasProviderName
            // 
            this.bindGasProviderName.ColumnHeader = "Торгові марки";
            this.bindGasProviderName.DefaultSort = SortOrder.None;
            this.bindGasProviderName.DefaultVisible = true;
            this.bindGasProviderName.DefaultWidth = 150;
            this.bindGasProviderName.Filterable = false;
            this.bindGasProviderName.Format = "{0}";
            this.bindGasProviderName.NullText = "Невідомо";
            this.bindGasProviderName.PropertyName = "Name";
            this.bindGasProviderName.RefreshTime = 0;
            this.bindGasProviderName.ShowEmpty = false;
            // 
            // bindGasProviderDescription
            // 
            this.bindGasProviderDescription.ColumnHeader = "Опис";
            this.bindGasProviderDescription.DefaultSort = SortOrder.None;
            this.bindGasProviderDescription.DefaultVisible = true;
            this.bindGasProviderDescription.DefaultWidth = 150;
            this.bindGasProviderDescription.Filterable = false;
            this.bindGasProviderDescription.Format = "{0}";
            this.bindGasProviderDescription.NullText = "Невідомо";
            this.bindGasProviderDescription.PropertyName = "Description";
            this.bindGasProviderDescription.RefreshTime = 0;
            this.bindGasProviderDescription.ShowEmpty = false;
            // 
            // bindGasProviderColor
            // 
            this.bindGasProviderColor.ColumnHeader = "Колір";
            this.bindGasProviderColor.DefaultSort = SortOrder.None;
            this.bindGasProviderColor.DefaultVisible = true;
            this.bindGasProviderColor.DefaultWidth = 150;
            this.bindGasProviderColor.Filterable = false;
            this.bindGasProviderColor.Format = "{0:COLORGL}";
            this.bindGasProviderColor.NullText = "Невідомо";
            this.bindGasProviderColor.PropertyName = "Color";
            this.bindGasProviderColor.RefreshTime = 0;
            this.bindGasProviderColor.ShowEmpty = false;
            // 
            // bindGasProviderApproved
            // 
            this.bindGasProviderApproved.ColumnHeader = "Опубліковано";
            this.bindGasProviderApproved.DefaultSort = SortOrder.None;
            this.bindGasProviderApproved.DefaultVisible = true;
            this.bindGasProviderApproved.DefaultWidth = 150;
            this.bindGasProviderApproved.Filterable = false;
            this.bindGasProviderApproved.Format = "{0:BOOL}";
            this.bindGasProviderApproved.NullText = "Невідомо";
            this.bindGasProviderApproved.PropertyName = "Approved";
            this.bindGasProviderApproved.RefreshTime = 0;
            this.bindGasProviderApproved.ShowEmpty = false;
            // 
            // bindGasProviderMainOfficeAddress
            // 
            this.bindGasProviderMainOfficeAddress.ColumnHeader = "Адреса";
            this.bindGasProviderMainOfficeAddress.DefaultSort = SortOrder.None;
            this.bindGasProviderMainOfficeAddress.DefaultVisible = true;
            this.bindGasProviderMainOfficeAddress.DefaultWidth = 150;
            this.bindGasProviderMainOfficeAddress.Filterable = false;
            this.bindGasProviderMainOfficeAddress.Format = "{0}";
            this.bindGasProviderMainOfficeAddress.NullText = "Невідомо";
            this.bindGasProviderMainOfficeAddress.PropertyName = "MainOfficeAddress";
            this.bindGasProviderMainOfficeAddress.RefreshTime = 0;
            this.bindGasProviderMainOfficeAddress.ShowEmpty = false;
            // 
            // bindGasProviderMainOfficePhone
            // 
            this.bindGasProviderMainOfficePhone.ColumnHeader = "Телефон";
            this.bindGasProviderMainOfficePhone.DefaultSort = SortOrder.None;
            this.bindGasProviderMainOfficePhone.DefaultVisible = true;
            this.bindGasProviderMainOfficePhone.DefaultWidth = 150;
            this.bindGasProviderMainOfficePhone.Filterable = false;
            this.bindGasProviderMainOfficePhone.Format = "{0}";
            this.bindGasProviderMainOfficePhone.NullText = "Невідомо";
            this.bindGasProviderMainOfficePhone.PropertyName = "MainOfficePhone";
            this.bindGasProviderMainOfficePhone.RefreshTime = 0;
            this.bindGasProviderMainOfficePhone.ShowEmpty = false;
            // 
            // bindGasProviderMainOfficeEmail
            // 
            this.bindGasProviderMainOfficeEmail.ColumnHeader = "E-mail";
            this.bindGasProviderMainOfficeEmail.DefaultSort = SortOrder.None;
            this.bindGasProviderMainOfficeEmail.DefaultVisible = true;
            this.bindGasProviderMainOfficeEmail.DefaultWidth = 150;
            this.bindGasProviderMainOfficeEmail.Filterable = false;
            this.bindGasProviderMainOfficeEmail.Format = "{0}";
            this.bindGasProviderMainOfficeEmail.NullText = "Невідомо";
            this.bindGasProviderMainOfficeEmail.PropertyName = "MainOfficeEmail";
            this.bindGasProviderMainOfficeEmail.RefreshTime = 0;
            this.bindGasProviderMainOfficeEmail.ShowEmpty = false;
            // 
            // bindGasProviderMainOfficeFax
            // 
            this.bindGasProviderMainOfficeFax.ColumnHeader = "Факс";
            this.bindGasProviderMainOfficeFax.DefaultSort = SortOrder.None;
            this.bindGasProviderMainOfficeFax.DefaultVisible = true;
            this.bindGasProviderMainOfficeFax.DefaultWidth = 150;
            this.bindGasProviderMainOfficeFax.Filterable = false;
            this.bindGasProviderMainOfficeFax.Format = "{0}";
            this.bindGasProviderMainOfficeFax.NullText = "Невідомо";
            this.bindGasProviderMainOfficeFax.PropertyName = "MainOfficeFax";
            this.bindGasProviderMainOfficeFax.RefreshTime = 0;
            this.bindGasProviderMainOfficeFax.ShowEmpty = false;
            // 
            // bindGasStationInfoAddress
            // 
            this.bindGasStationInfoAddress.ColumnHeader = null;
            this.bindGasStationInfoAddress.DefaultSort = SortOrder.None;
            this.bindGasStationInfoAddress.DefaultVisible = true;
            this.bindGasStationInfoAddress.DefaultWidth = 150;
            this.bindGasStationInfoAddress.Filterable = false;
            this.bindGasStationInfoAddress.Format = "{0}";
            this.bindGasStationInfoAddress.NullText = "Невідомо";
            this.bindGasStationInfoAddress.PropertyName = "Address";
            this.bindGasStationInfoAddress.RefreshTime = 0;
            this.bindGasStationInfoAddress.ShowEmpty = false;
            // 
            // bindGasStationInfoApproved
            // 
            this.bindGasStationInfoApproved.ColumnHeader = "Опубліковано";
            this.bindGasStationInfoApproved.DefaultSort = SortOrder.None;
            this.bindGasStationInfoApproved.DefaultVisible = true;
            this.bindGasStationInfoApproved.DefaultWidth = 150;
            this.bindGasStationInfoApproved.Filterable = false;
            this.bindGasStationInfoApproved.Format = "{0:BOOL}";
            this.bindGasStationInfoApproved.NullText = "Невідомо";
            this.bindGasStationInfoApproved.PropertyName = "Approved";
            this.bindGasStationInfoApproved.RefreshTime = 0;
            this.bindGasStationInfoApproved.ShowEmpty = false;
            // 
            // bindGasStationInfoDescription
            // 
            this.bindGasStationInfoDescription.ColumnHeader = "";
            this.bindGasStationInfoDescription.DefaultSort = SortOrder.None;
            this.bindGasStationInfoDescription.DefaultVisible = true;
            this.bindGasStationInfoDescription.DefaultWidth = 150;
            this.bindGasStationInfoDescription.Filterable = false;
            this.bindGasStationInfoDescription.Format = "{0}";
            this.bindGasStationInfoDescription.NullText = "Невідомо";
            this.bindGasStationInfoDescription.PropertyName = "Description";
            this.bindGasStationInfoDescription.RefreshTime = 0;
            this.bindGasStationInfoDescription.ShowEmpty = false;
            // 
            // bindGasStationInfoRadius
            // 
            this.bindGasStationInfoRadius.ColumnHeader = "Радіус";
            this.bindGasStationInfoRadius.DefaultSort = SortOrder.None;
            this.bindGasStationInfoRadius.DefaultVisible = true;
            this.bindGasStationInfoRadius.DefaultWidth = 150;
            this.bindGasStationInfoRadius.Filterable = false;
            this.bindGasStationInfoRadius.Format = "{0:DISTANCE}";
            this.bindGasStationInfoRadius.NullText = "Невідомо";
            this.bindGasStationInfoRadius.PropertyName = "Radius";
            this.bindGasStationInfoRadius.RefreshTime = 0;
            this.bindGasStationInfoRadius.ShowEmpty = false;
            // 
            // bindGasStationInfoPhone
            // 
            this.bindGasStationInfoPhone.ColumnHeader = "Телефон";
            this.bindGasStationInfoPhone.DefaultSort = SortOrder.None;
            this.bindGasStationInfoPhone.DefaultVisible = true;
            this.bindGasStationInfoPhone.DefaultWidth = 150;
            this.bindGasStationInfoPhone.Filterable = false;
            this.bindGasStationInfoPhone.Format = "{0}";
            this.bindGasStationInfoPhone.NullText = "Невідомо";
            this.bindGasStationInfoPhone.PropertyName = "Phone";
            this.bindGasStationInfoPhone.RefreshTime = 0;
            this.bindGasStationInfoPhone.ShowEmpty = false;
            // 
            // tabNotes
            // 
            this.tabNotes.Controls.Add(this.wdeMapMarks);
            this.tabNotes.Location = new Point(4, 22);
            this.tabNotes.Name = "tabNotes";
            this.tabNotes.Padding = new Padding(3);
            this.tabNotes.Size = new Size(847, 526);
            this.tabNotes.TabIndex = 4;
            this.tabNotes.Text = "Мітки на мапі";
            this.tabNotes.UseVisualStyleBackColor = true;
            // 
            // wdeMapMarks
            // 
            this.wdeMapMarks.AllowAllCompany = false;
            this.wdeMapMarks.AllowAllGroups = true;
            this.wdeMapMarks.AllowEditGroups = true;
            this.wdeMapMarks.AllowGroupChange = true;
            this.wdeMapMarks.AllowNoCompany = false;
            this.wdeMapMarks.AllowNoGroup = true;
            this.wdeMapMarks.CanAddEntity = true;
            this.wdeMapMarks.Dock = DockStyle.Fill;
            this.wdeMapMarks.EnableEntityLabelEdit = true;
            this.wdeMapMarks.EnableImportCSV = true;
            this.wdeMapMarks.EntityBind.Add(this.bindMapMarkLabel);
            this.wdeMapMarks.EntityBind.Add(this.bindMapMarkDescription);
            this.wdeMapMarks.EntityBind.Add(this.bindMapMarkApproved);
            this.wdeMapMarks.EntityDefaultView = View.Tile;
            this.wdeMapMarks.EntityDeletePrompt = "Ви дійсно бажаєте видалити елемент(и)?";
            this.wdeMapMarks.EntityImageProperty = null;
            this.wdeMapMarks.EntityImagesPrefix = "mapmark";
            this.wdeMapMarks.EntityName = "мітку";
            this.wdeMapMarks.EntityTypeName = "GGExplorer.Client.BusinessLogic.GGMapMark";
            this.wdeMapMarks.GroupBind.Add(this.bindMapMarkGroupName);
            this.wdeMapMarks.GroupBind.Add(this.bindMapMarkGroupDescription);
            this.wdeMapMarks.GroupBind.Add(this.bindMapMarkGroupSystem);
            this.wdeMapMarks.GroupDefaultView = View.Tile;
            this.wdeMapMarks.GroupDeletePrompt = "Ви дійсно бажаєте видалити групу(и)?";
            this.wdeMapMarks.GroupImageProperty = null;
            this.wdeMapMarks.GroupImagesPrefix = "mapmark";
            this.wdeMapMarks.GroupName = "";
            this.wdeMapMarks.GroupPropertyName = "Group";
            this.wdeMapMarks.GroupTypeName = "GGExplorer.Client.BusinessLogic.GGMapMarkGroup";
            this.wdeMapMarks.InfoBarBind.Add(this.bindMapMarkInfoLabel);
            this.wdeMapMarks.InfoBarBind.Add(this.bindMapMarkInfoDescription);
            this.wdeMapMarks.InfoBarBind.Add(this.bindMapMarkInfoApproved);
            this.wdeMapMarks.InfoBarVisible = false;
            this.wdeMapMarks.LateInit = false;
            this.wdeMapMarks.Location = new Point(3, 3);
            this.wdeMapMarks.Name = "wdeMapMarks";
            this.wdeMapMarks.NoGroupName = "Без групи";
            this.wdeMapMarks.PeriodSelectionField = "";
            this.wdeMapMarks.SelectedCompany = null;
            this.wdeMapMarks.ShowCompany = false;
            this.wdeMapMarks.ShowOnlyCompany = null;
            this.wdeMapMarks.ShowSelectButton = false;
            this.wdeMapMarks.Size = new Size(841, 520);
            this.wdeMapMarks.TabIndex = 0;
            this.wdeMapMarks.GroupAdd += new DataEditorRowOperationHandler(this.wdeMapMarks_GroupAdd);
            this.wdeMapMarks.GroupEdit += new DataEditorRowOperationHandler(this.wdeMapMarks_GroupEdit);
            this.wdeMapMarks.EntityAdd += new DataEditorRowOperationHandler(this.wdeMapMarks_EntityAdd);
            this.wdeMapMarks.EntityEdit += new DataEditorRowOperationHandler(this.wdeMapMarks_EntityEdit);
            this.wdeMapMarks.EntitySelected += new DataEditorSelectionHandler(this.wdeMapMarks_EntitySelected);
            this.wdeMapMarks.ImportCSV += new EventHandler(this.wdeMapMarks_ImportCSV);
            // 
            // bindMapMarkLabel
            // 
            this.bindMapMarkLabel.ColumnHeader = "Підпис";
            this.bindMapMarkLabel.DefaultSort = SortOrder.None;
            this.bindMapMarkLabel.DefaultVisible = true;
            this.bindMapMarkLabel.DefaultWidth = 150;
            this.bindMapMarkLabel.Filterable = false;
            this.bindMapMarkLabel.Format = "{0}";
            this.bindMapMarkLabel.NullText = "Невідомо";
            this.bindMapMarkLabel.PropertyName = "Label";
            this.bindMapMarkLabel.RefreshTime = 0;
            this.bindMapMarkLabel.ShowEmpty = false;
            // 
            // bindMapMarkDescription
            // 
            this.bindMapMarkDescription.ColumnHeader = "Опис";
            this.bindMapMarkDescription.DefaultSort = SortOrder.None;
            this.bindMapMarkDescription.DefaultVisible = true;
            this.bindMapMarkDescription.DefaultWidth = 150;
            this.bindMapMarkDescription.Filterable = false;
            this.bindMapMarkDescription.Format = "{0}";
            this.bindMapMarkDescription.NullText = "Невідомо";
            this.bindMapMarkDescription.PropertyName = "Description";
            this.bindMapMarkDescription.RefreshTime = 0;
            this.bindMapMarkDescription.ShowEmpty = false;
            // 
            // bindMapMarkApproved
            // 
            this.bindMapMarkApproved.ColumnHeader = "Опубліковано";
            this.bindMapMarkApproved.DefaultSort = SortOrder.None;
            this.bindMapMarkApproved.DefaultVisible = true;
            this.bindMapMarkApproved.DefaultWidth = 150;
            this.bindMapMarkApproved.Filterable = false;
            this.bindMapMarkApproved.Format = "{0:BOOL}";
            this.bindMapMarkApproved.NullText = "Невідомо";
            this.bindMapMarkApproved.PropertyName = "Approved";
            this.bindMapMarkApproved.RefreshTime = 0;
            this.bindMapMarkApproved.ShowEmpty = false;
            // 
            // bindMapMarkGroupName
            // 
            this.bindMapMarkGroupName.ColumnHeader = "Назва";
            this.bindMapMarkGroupName.DefaultSort = SortOrder.None;
            this.bindMapMarkGroupName.DefaultVisible = true;
            this.bindMapMarkGroupName.DefaultWidth = 150;
            this.bindMapMarkGroupName.Filterable = false;
            this.bindMapMarkGroupName.Format = "{0}";
            this.bindMapMarkGroupName.NullText = "Невідомо";
            this.bindMapMarkGroupName.PropertyName = "Name";
            this.bindMapMarkGroupName.RefreshTime = 0;
            this.bindMapMarkGroupName.ShowEmpty = false;
            // 
            // bindMapMarkGroupDescription
            // 
            this.bindMapMarkGroupDescription.ColumnHeader = "Опис";
            this.bindMapMarkGroupDescription.DefaultSort = SortOrder.None;
            this.bindMapMarkGroupDescription.DefaultVisible = true;
            this.bindMapMarkGroupDescription.DefaultWidth = 150;
            this.bindMapMarkGroupDescription.Filterable = false;
            this.bindMapMarkGroupDescription.Format = "{0}";
            this.bindMapMarkGroupDescription.NullText = "Невідомо";
            this.bindMapMarkGroupDescription.PropertyName = "Description";
            this.bindMapMarkGroupDescription.RefreshTime = 0;
            this.bindMapMarkGroupDescription.ShowEmpty = false;
            // 
            // bindMapMarkGroupSystem
            // 
            this.bindMapMarkGroupSystem.ColumnHeader = "Системна";
            this.bindMapMarkGroupSystem.DefaultSort = SortOrder.None;
            this.bindMapMarkGroupSystem.DefaultVisible = true;
            this.bindMapMarkGroupSystem.DefaultWidth = 150;
            this.bindMapMarkGroupSystem.Filterable = false;
            this.bindMapMarkGroupSystem.Format = "{0:BOOL}";
            this.bindMapMarkGroupSystem.NullText = "Невідомо";
            this.bindMapMarkGroupSystem.PropertyName = "IsSystem";
            this.bindMapMarkGroupSystem.RefreshTime = 0;
            this.bindMapMarkGroupSystem.ShowEmpty = false;
            // 
            // bindMapMarkInfoLabel
            // 
            this.bindMapMarkInfoLabel.ColumnHeader = null;
            this.bindMapMarkInfoLabel.DefaultSort = SortOrder.None;
            this.bindMapMarkInfoLabel.DefaultVisible = true;
            this.bindMapMarkInfoLabel.DefaultWidth = 150;
            this.bindMapMarkInfoLabel.Filterable = false;
            this.bindMapMarkInfoLabel.Format = "{0}";
            this.bindMapMarkInfoLabel.NullText = "Невідомо";
            this.bindMapMarkInfoLabel.PropertyName = "Label";
            this.bindMapMarkInfoLabel.RefreshTime = 0;
            this.bindMapMarkInfoLabel.ShowEmpty = false;
            // 
            // bindMapMarkInfoDescription
            // 
            this.bindMapMarkInfoDescription.ColumnHeader = null;
            this.bindMapMarkInfoDescription.DefaultSort = SortOrder.None;
            this.bindMapMarkInfoDescription.DefaultVisible = true;
            this.bindMapMarkInfoDescription.DefaultWidth = 150;
            this.bindMapMarkInfoDescription.Filterable = false;
            this.bindMapMarkInfoDescription.Format = "{0}";
            this.bindMapMarkInfoDescription.NullText = "Невідомо";
            this.bindMapMarkInfoDescription.PropertyName = "Description";
            this.bindMapMarkInfoDescription.RefreshTime = 0;
            this.bindMapMarkInfoDescription.ShowEmpty = false;
            // 
            // bindMapMarkInfoApproved
            // 
            this.bindMapMarkInfoApproved.ColumnHeader = "Опубліковано";
            this.bindMapMarkInfoApproved.DefaultSort = SortOrder.None;
            this.bindMapMarkInfoApproved.DefaultVisible = true;
            this.bindMapMarkInfoApproved.DefaultWidth = 150;
            this.bindMapMarkInfoApproved.Filterable = false;
            this.bindMapMarkInfoApproved.Format = "{0:BOOL}";
            this.bindMapMarkInfoApproved.NullText = "Невідомо";
            this.bindMapMarkInfoApproved.PropertyName = "Approved";
            this.bindMapMarkInfoApproved.RefreshTime = 0;
            this.bindMapMarkInfoApproved.ShowEmpty = true;
            // 
            // tabAccess
            // 
            this.tabAccess.Controls.Add(this.toolStrip1);
            this.tabAccess.Controls.Add(this.btnSave);
            this.tabAccess.Controls.Add(this.grdAccess);
            this.tabAccess.Location = new Point(4, 22);
            this.tabAccess.Name = "tabAccess";
            this.tabAccess.Padding = new Padding(3);
            this.tabAccess.Size = new Size(847, 526);
            this.tabAccess.TabIndex = 5;
            this.tabAccess.Text = "Права доступу";
            this.tabAccess.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.pnlFilter,
            this.toolStripLabel1});
            this.toolStrip1.Location = new Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(841, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] {
            this.mnuZone,
            this.mnuRoute,
            this.mnuMarks});
            this.toolStripDropDownButton1.Image = ((Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new Size(96, 22);
            this.toolStripDropDownButton1.Text = "Відображення";
            // 
            // mnuZone
            // 
            this.mnuZone.Checked = true;
            this.mnuZone.CheckOnClick = true;
            this.mnuZone.CheckState = CheckState.Checked;
            this.mnuZone.Name = "mnuZone";
            this.mnuZone.Size = new Size(136, 22);
            this.mnuZone.Text = "Зони";
            this.mnuZone.Click += new EventHandler(this.mnuZone_Click);
            // 
            // mnuRoute
            // 
            this.mnuRoute.Checked = true;
            this.mnuRoute.CheckOnClick = true;
            this.mnuRoute.CheckState = CheckState.Checked;
            this.mnuRoute.Name = "mnuRoute";
            this.mnuRoute.Size = new Size(136, 22);
            this.mnuRoute.Text = "Маршрути";
            this.mnuRoute.Click += new EventHandler(this.mnuRoute_Click);
            // 
            // mnuMarks
            // 
            this.mnuMarks.Checked = true;
            this.mnuMarks.CheckOnClick = true;
            this.mnuMarks.CheckState = CheckState.Checked;
            this.mnuMarks.Name = "mnuMarks";
            this.mnuMarks.Size = new Size(136, 22);
            this.mnuMarks.Text = "Мітки";
            this.mnuMarks.Click += new EventHandler(this.mnuMarks_Click);
            // 
            // pnlFilter
            // 
            this.pnlFilter.Alignment = ToolStripItemAlignment.Right;
            this.pnlFilter.BackColor = Color.Transparent;
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new Size(123, 22);
            this.pnlFilter.FilterChanged += new EventHandler(this.pnlFilter_FilterChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(51, 22);
            this.toolStripLabel1.Text = "Фільтр:";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom;
            this.btnSave.Location = new Point(386, 495);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Зберегти";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // grdAccess
            // 
            this.grdAccess.AllowUserToAddRows = false;
            this.grdAccess.AllowUserToDeleteRows = false;
            this.grdAccess.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.grdAccess.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.grdAccess.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.grdAccess.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdAccess.Location = new Point(8, 43);
            this.grdAccess.Name = "grdAccess";
            this.grdAccess.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdAccess.Size = new Size(831, 446);
            this.grdAccess.TabIndex = 3;
            this.grdAccess.CellClick += new DataGridViewCellEventHandler(this.grdAccess_CellClick);
            this.grdAccess.CellDoubleClick += new DataGridViewCellEventHandler(this.grdAccess_CellDoubleClick);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tabMain);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new Padding(0, 5, 0, 0);
            this.pnlMain.Size = new Size(855, 557);
            this.pnlMain.TabIndex = 2;
            // 
            // FMapObjects
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(855, 557);
            this.Controls.Add(this.pnlMain);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MinimumSize = new Size(652, 477);
            this.Name = "FMapObjects";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "GG-Explorer: Об'єкти";
            this.tabMain.ResumeLayout(false);
            this.tabZones.ResumeLayout(false);
            ((ISupportInitialize)(this.wdeZones)).EndInit();
            this.tabRoute.ResumeLayout(false);
            ((ISupportInitialize)(this.wdeRoutes)).EndInit();
            this.tabTrip.ResumeLayout(false);
            ((ISupportInitialize)(this.wdeTrips)).EndInit();
            this.tabFueling.ResumeLayout(false);
            ((ISupportInitialize)(this.wdeGas)).EndInit();
            this.tabNotes.ResumeLayout(false);
            ((ISupportInitialize)(this.wdeMapMarks)).EndInit();
            this.tabAccess.ResumeLayout(false);
            this.tabAccess.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.grdAccess)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
