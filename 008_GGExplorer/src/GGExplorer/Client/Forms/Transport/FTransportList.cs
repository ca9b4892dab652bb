/*
 * Shows a fleet window with two tabs, each hosting a WDataEditor. One tab lists transports grouped
 * by transport group, and the other lists trailers grouped by the transport they are attached to.
 * InitializeComponent sets each editor's bindings and named actions and subscribes handlers to
 * their events. The handlers answer add, edit and action events by opening edit dialogs, report
 * requests or tracker windows. A TransportClipboard kept by the form stores the transport picked
 * by CopyConfig, so that later paste actions on this form can apply its settings to the current
 * selection.
 */
namespace GGExplorer.Client.Forms.Transport
{
    using GGExplorer.Client.BusinessLogic;
    using GGExplorer.Client.Controls.Editor;
    using GGExplorer.Client.Forms.Report;
    using GGExplorer.Client.Forms.TR;
    using GGExplorer.Client.Report;
    using GGExplorer.Client.Tools;
    using GGExplorer.DataLib;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class FTransportList : FBase
    {
        private IContainer components;
        private StatusStrip barStatus;
        private ContextMenuStrip mnuTransportDetails;
        private ContextMenuStrip mnuTransportGroup;
        private TabPage tabTransport;
        private TabControl tabMain;
        private WDataEditor wdeTransport;
        private DataEditorBindCell bindTransGroupName;
        private DataEditorBindCell bindTransName;
        private DataEditorBindCell bindTransID;
        private DataEditorBindCell bindTransGroupDescr;
        private DataEditorBindCell bindTransColor;
        private DataEditorBindCell bindTransDescription;
        private DataEditorBindCell bindTransFuelNow;
        private DataEditorBindCell bindTransIgnintionNow;
        private DataEditorBindCell bindTransLastContact;
        private DataEditorBindCell bindTransSpeedNow;
        private DataEditorBindCell bindTransStateNumber;
        private DataEditorBindCell bindTransInfoDisplayName;
        private DataEditorBindCell bindTransInfoModel;
        private DataEditorBindCell bindTransInfoDescription;
        private DataEditorBindCell bindTransInfoStateNumber;
        private DataEditorBindCell bindTransInfoIgnintion;
        private DataEditorBindCell bindTransInfoFuel;
        private DataEditorBindCell bindTransInfoSpeed;
        private DataEditorBindCell bindTransInfoLastContact;
        private DataEditorBindCell bindTransInfoAlt;
        private TabPage tabTrailer;
        private WDataEditor wdeTrailer;
        private DataEditorBindCell bindTrailerStateNumber;
        private DataEditorBindCell bindTrailerTonnage;
        private DataEditorBindCell bindTrailerWheelSchema;
        private DataEditorBindCell bindTrailerTransport;
        private DataEditorBindCell bindTransportName;
        private DataEditorBindCell bindTransModel;
        private DataEditorBindCell bindTransTrackerFW;
        private DataEditorBindCell bindTransInfoTrackerFW;
        private DataEditorBindCell bindTransTransport;        
        private DataEditorBindCell bindTransType;
        /// <summary>
        /// Each form instance creates its own clipboard object, and CopyConfig and the paste
        /// actions in wdeTransport_EntityAction share it.
        /// </summary>
        private TransportClipboard mTransportClipboard = new TransportClipboard();

        public FTransportList()
        {
            // BindAll is called only for the trailer editor, after InitializeComponent has created
            // it and filled its bind lists.
            this.InitializeComponent();

            // Confuguring components
            this.wdeTrailer.BindAll();
        }

        private void FTransportList_Shown(object sender, EventArgs e)
        {
            // The check runs from the Shown event, so it happens after the form is first
            // displayed. A user without TransportView sees the error and the form closes.
            if (!GGUser.Current.Can(EGroupPermission.TransportView))
            {
                GGMessageBox.Error("У Вас немає прав для перегляду БД транспорту");
                this.Close();
            }
        }

        private void wdeTransport_EntityAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // The new transport starts in the company currently selected in the editor. ShowDialog
            // is modal, so the handler returns only after the dialog closes.
            FTransportEdit edit = new FTransportEdit(new GGTransport(this.wdeTransport.SelectedCompany));
            edit.ShowDialog();
        }

        private void wdeTransport_EntityEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FTransportEdit edit = new FTransportEdit((GGTransport) pRow);
            edit.ShowDialog();
        }

        private void wdeTransport_GroupAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // The new group is created for the editor's selected company, the same way a new
            // transport is.
            FTransportGroupEdit edit = new FTransportGroupEdit(new GGTransportGroup(this.wdeTransport.SelectedCompany));
            edit.ShowDialog();
        }

        private void wdeTransport_GroupEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FTransportGroupEdit edit = new FTransportGroupEdit((GGTransportGroup) pRow);
            edit.ShowDialog();
        }

        private void wdeTrailer_EntityAdd(WDataEditor pEditor, IGGLogicBase pRow)
        {
            // The trailer editor's groups are GGTransport objects, as its GroupTypeName shows, so
            // the selected group becomes the new trailer's transport. If SelectedGroup is null,
            // the cast yields null.
            FTrailerEdit edit = new FTrailerEdit(new GGTrailer() { Transport = (GGTransport) wdeTrailer.SelectedGroup });
            edit.ShowDialog();
        }

        private void wdeTrailer_EntityEdit(WDataEditor pEditor, IGGLogicBase pRow)
        {
            FTrailerEdit edit = new FTrailerEdit((GGTrailer)pRow);
            edit.ShowDialog();
        }

        /// <summary>
        /// Copies the editor's selection into a typed list, then dispatches on the action name.
        /// Cases that set frm end in one modeless Show at the bottom. TR opens its form modally and
        /// returns early, and the clipboard cases open no form.
        /// </summary>
        private void wdeTransport_EntityAction(WDataEditor pEditor, DataEditorAction pAction)
        {
            // Collect rows
            System.Collections.Generic.List<GGTransport> rows = new System.Collections.Generic.List<GGTransport>();
            foreach (GGTransport entity in this.wdeTransport.SelectedEntities)
                rows.Add(entity);

            // Action by name
            Form frm = null;
            switch (pAction.ActionName)
            {
                // TrackTable, TR, TrackerProps and a single-selection Report act only on the first
                // selected transport.
                case "TrackTable":
                    frm = new FTrackingDataTable(rows[0].Tracker);
                    break;

                case "TR":
                    frm = new FTrEntityProps(rows[0]);
                    frm.ShowDialog();
                    return;

                case "TrackerProps":
                    // Without TrackerViewDataList, frm stays null and nothing opens, with no
                    // message shown.
                    if (GGUser.Current.Can(EGroupPermission.TrackerViewDataList))
                        frm = new FTrackerEdit(rows[0].Tracker);
                    break;

                case "Report":
                    // Only one group report may be open at a time. This guard blocks both trip and
                    // group reports while one is open.
                    if (ReportView.Instance.HasGroupReport)
                    {
                        GGMessageBox.Info("Необхідно закрити груповий звіт, перш ніж робити будь-який інший звіт.");
                        return;
                    }
                    // With more than one transport selected, a group report request covers today.
                    // For example, it runs from 00:00:00.000 to 23:59:59.999, which is midnight
                    // plus one day minus one millisecond. A single selection opens the trip report
                    // request instead.
                    if (rows.Count > 1)
                    {
                        DateTime from = DateTime.Now.Date;
                        DateTime to = DateTime.Now.Date.AddDays(1).AddMilliseconds(-1);
                        GGReport rep = new GGReport(from, to, rows);
                        frm = new FReportGroupRequest(rep);
                    }
                    else
                    {
                        frm = new FReportTripRequest(rows[0]);
                    }
                    break;

                case "CopyConfig":
                    // Copies from the first selected transport. With an empty selection the source
                    // is set to null.
                    if(wdeTransport.SelectedEntities.Length > 0)
                        mTransportClipboard.SetSource(wdeTransport.SelectedEntities[0] as GGTransport);
                    else
                        mTransportClipboard.SetSource(null);
                    break;
                // Paste actions receive the whole current selection, so one copied source can be
                // applied to many transports at once.
                case "PasteAllConfig":
                    mTransportClipboard.PasteAllConfig(wdeTransport.SelectedEntitiesCast<GGTransport>());
                    break;
                case "PasteSensorConfig":
                    mTransportClipboard.PasteSensorConfig(wdeTransport.SelectedEntitiesCast<GGTransport>());
                    break;
                case "PasteStability":
                    mTransportClipboard.PasteStability(wdeTransport.SelectedEntitiesCast<GGTransport>());
                    break;
                case "PasteTORT":
                    mTransportClipboard.PasteTORT(wdeTransport.SelectedEntitiesCast<GGTransport>());
                    break;
            }

            // Show form?
            if (frm != null)
                frm.Show();
        }

        private void wdeTransport_GroupAction(WDataEditor pEditor, DataEditorAction pAction)
        {
            // Action by name
            switch (pAction.ActionName)
            {
                // Builds the report from the transports that GGTransport.GetByCompanyAndGroup
                // returns for the editor's selected company and group. It uses the same today-only
                // window as the entity report.
                case "Report":
                    if (ReportView.Instance.HasGroupReport)
                    {
                        GGMessageBox.Info("Необхідно закрити груповий звіт, перш ніж робити будь-який інший звіт.");
                        return;
                    }
                    DateTime from = DateTime.Now.Date;
                    DateTime to = DateTime.Now.Date.AddDays(1).AddMilliseconds(-1);
                    GGReport rep = new GGReport(from, to, GGTransport.GetByCompanyAndGroup(this.wdeTransport.SelectedCompany, (GGTransportGroup)wdeTransport.SelectedGroup));
                    FReportGroupRequest frm = new FReportGroupRequest(rep);
                    frm.Show();
                    break;
            }
        }

        /// <summary>
        /// Disposing the container also disposes the context menus, which were created with it as
        /// owner.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ActionName strings set here must match the case labels in wdeTransport_EntityAction
        /// and wdeTransport_GroupAction. action9 goes into GroupActions, so it reaches the group
        /// handler even though it shares the name "Report" with the first entity action. Only
        /// wdeTransport raises action events that this form handles, and the trailer editor is
        /// wired for add and edit only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataEditorAction action = new DataEditorAction();
            DataEditorAction action2 = new DataEditorAction();
            DataEditorAction action3 = new DataEditorAction();
            DataEditorAction action4 = new DataEditorAction();
            DataEditorAction action5 = new DataEditorAction();
            DataEditorAction action6 = new DataEditorAction();
            DataEditorAction action7 = new DataEditorAction();
            DataEditorAction action8 = new DataEditorAction();
            DataEditorAction action9 = new DataEditorAction();
            this.barStatus = new System.Windows.Forms.StatusStrip();
            this.mnuTransportDetails = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuTransportGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabTransport = new System.Windows.Forms.TabPage();
            this.wdeTransport = new GGExplorer.Client.Controls.Editor.WDataEditor();
            this.bindTransID = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransName = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransStateNumber = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransColor = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransDescription = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransFuelNow = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransIgnintionNow = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransLastContact = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransSpeedNow = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransModel = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransTrackerFW = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransTransport = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransType = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransGroupName = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransGroupDescr = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransInfoDisplayName = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransInfoModel = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransInfoDescription = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransInfoStateNumber = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransInfoIgnintion = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransInfoFuel = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransInfoSpeed = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransInfoLastContact = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransInfoAlt = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransInfoTrackerFW = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabTrailer = new System.Windows.Forms.TabPage();
            this.wdeTrailer = new GGExplorer.Client.Controls.Editor.WDataEditor();
            this.bindTrailerStateNumber = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTrailerTonnage = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTrailerWheelSchema = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTrailerTransport = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.bindTransportName = new GGExplorer.Client.Controls.Editor.DataEditorBindCell();
            this.tabTransport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wdeTransport)).BeginInit();
            this.tabMain.SuspendLayout();
            this.tabTrailer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wdeTrailer)).BeginInit();
            this.SuspendLayout();
            // 
            // barStatus
            // 
            this.barStatus.Location = new System.Drawing.Point(0, 512);
            this.barStatus.Name = "barStatus";
            this.barStatus.Size = new System.Drawing.Size(797, 22);
            this.barStatus.TabIndex = 4;
            // 
            // mnuTransportDetails
            // 
            this.mnuTransportDetails.Name = "mnuTransportDetails";
            this.mnuTransportDetails.Size = new System.Drawing.Size(61, 4);
            // 
            // mnuTransportGroup
            // 
            this.mnuTransportGroup.Name = "mnuTransportGroup";
            this.mnuTransportGroup.Size = new System.Drawing.Size(61, 4);
            // 
            // tabTransport
            // 
            this.tabTransport.Controls.Add(this.wdeTransport);
            this.tabTransport.Location = new System.Drawing.Point(4, 22);
            this.tabTransport.Name = "tabTransport";
            this.tabTransport.Size = new System.Drawing.Size(779, 479);
            this.tabTransport.TabIndex = 0;
            this.tabTransport.Text = "Транспорт";
            this.tabTransport.UseVisualStyleBackColor = true;
            // 
            // wdeTransport
            // 
            action.ActionName = "Report";
            action.Image = global::GGExplorer.Client.Properties.Resources.reporttrip;
            action.Text = "Рейсовий звіт";
            action2.ActionName = "TrackTable";
            action2.Image = global::GGExplorer.Client.Properties.Resources.table;
            action2.Text = "Таблиця даних";
            action3.ActionName = "TrackerProps";
            action3.Image = global::GGExplorer.Client.Properties.Resources.tracker;
            action3.Text = "Властивості трасера";
            action4.ActionName = "TR";
            action4.Image = global::GGExplorer.Client.Properties.Resources.carmark16;
            action4.Text = "Властивості TR";
            action5.ActionName = "CopyConfig";
            action5.Image = null;
            action5.Text = "Копіювати налаштування";
            action6.ActionName = "PasteSensorConfig";
            action6.Image = null;
            action6.Text = "Вставити налаштування датчиків";
            action7.ActionName = "PasteStability";
            action7.Image = null;
            action7.Text = "Вставити налаштування стабільності";
            action8.ActionName = "PasteTORT";
            action8.Image = null;
            action8.Text = "Вставити налаштування TORT";
            this.wdeTransport.Actions.Add(action);
            this.wdeTransport.Actions.Add(action2);
            this.wdeTransport.Actions.Add(action3);
            this.wdeTransport.Actions.Add(action4);
            this.wdeTransport.Actions.Add(action5);
            this.wdeTransport.Actions.Add(action6);
            this.wdeTransport.Actions.Add(action7);
            this.wdeTransport.Actions.Add(action8);
            this.wdeTransport.AllowAllCompany = true;
            this.wdeTransport.AllowAllGroups = true;
            this.wdeTransport.AllowEditGroups = true;
            this.wdeTransport.AllowGroupChange = true;
            this.wdeTransport.AllowNoCompany = false;
            this.wdeTransport.AllowNoGroup = true;
            this.wdeTransport.CanAddEntity = true;
            this.wdeTransport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wdeTransport.EnableEntityLabelEdit = false;
            this.wdeTransport.EnableImportCSV = false;
            this.wdeTransport.EntityBind.Add(this.bindTransID);
            this.wdeTransport.EntityBind.Add(this.bindTransName);
            this.wdeTransport.EntityBind.Add(this.bindTransStateNumber);
            this.wdeTransport.EntityBind.Add(this.bindTransColor);
            this.wdeTransport.EntityBind.Add(this.bindTransDescription);
            this.wdeTransport.EntityBind.Add(this.bindTransFuelNow);
            this.wdeTransport.EntityBind.Add(this.bindTransIgnintionNow);
            this.wdeTransport.EntityBind.Add(this.bindTransLastContact);
            this.wdeTransport.EntityBind.Add(this.bindTransSpeedNow);
            this.wdeTransport.EntityBind.Add(this.bindTransModel);
            this.wdeTransport.EntityBind.Add(this.bindTransTrackerFW);
            this.wdeTransport.EntityBind.Add(this.bindTransTransport);
            this.wdeTransport.EntityBind.Add(this.bindTransType);
            this.wdeTransport.EntityDefaultView = System.Windows.Forms.View.Details;
            this.wdeTransport.EntityDeletePrompt = "Ви дійсно бажаєте видалити елемент(и)?";
            this.wdeTransport.EntityImageProperty = "Icon";
            this.wdeTransport.EntityImagesPrefix = "transport";
            this.wdeTransport.EntityName = "транспорт";
            this.wdeTransport.EntityTypeName = "GGExplorer.Client.BusinessLogic.GGTransport";
            action9.ActionName = "Report";
            action9.Image = null;
            action9.Text = "Груповий звіт";
            this.wdeTransport.GroupActions.Add(action9);
            this.wdeTransport.GroupBind.Add(this.bindTransGroupName);
            this.wdeTransport.GroupBind.Add(this.bindTransGroupDescr);
            this.wdeTransport.GroupDefaultView = System.Windows.Forms.View.Tile;
            this.wdeTransport.GroupDeletePrompt = "Ви дійсно бажаєте видалити групу(и)?";
            this.wdeTransport.GroupImageProperty = null;
            this.wdeTransport.GroupImagesPrefix = "transportgrp";
            this.wdeTransport.GroupName = "групу транспорту";
            this.wdeTransport.GroupPropertyName = "Group";
            this.wdeTransport.GroupTypeName = "GGExplorer.Client.BusinessLogic.GGTransportGroup";
            this.wdeTransport.InfoBarBind.Add(this.bindTransInfoDisplayName);
            this.wdeTransport.InfoBarBind.Add(this.bindTransInfoModel);
            this.wdeTransport.InfoBarBind.Add(this.bindTransInfoDescription);
            this.wdeTransport.InfoBarBind.Add(this.bindTransInfoStateNumber);
            this.wdeTransport.InfoBarBind.Add(this.bindTransInfoIgnintion);
            this.wdeTransport.InfoBarBind.Add(this.bindTransInfoFuel);
            this.wdeTransport.InfoBarBind.Add(this.bindTransInfoSpeed);
            this.wdeTransport.InfoBarBind.Add(this.bindTransInfoLastContact);
            this.wdeTransport.InfoBarBind.Add(this.bindTransInfoAlt);
            this.wdeTransport.InfoBarBind.Add(this.bindTransInfoTrackerFW);
            this.wdeTransport.InfoBarVisible = true;
            this.wdeTransport.LateInit = false;
            this.wdeTransport.Location = new System.Drawing.Point(0, 0);
            this.wdeTransport.Name = "wdeTransport";
            this.wdeTransport.NoGroupName = "Без групи";
            this.wdeTransport.PeriodSelectionField = "";
            this.wdeTransport.SelectedCompany = null;
            this.wdeTransport.ShowCompany = true;
            this.wdeTransport.ShowOnlyCompany = null;
            this.wdeTransport.ShowSelectButton = false;
            this.wdeTransport.Size = new System.Drawing.Size(779, 479);
            this.wdeTransport.TabIndex = 0;
            this.wdeTransport.GroupAdd += new DataEditorRowOperationHandler(this.wdeTransport_GroupAdd);
            this.wdeTransport.GroupEdit += new DataEditorRowOperationHandler(this.wdeTransport_GroupEdit);
            this.wdeTransport.EntityAdd += new DataEditorRowOperationHandler(this.wdeTransport_EntityAdd);
            this.wdeTransport.EntityEdit += new DataEditorRowOperationHandler(this.wdeTransport_EntityEdit);
            this.wdeTransport.EntityAction += new DataEditorActionHandler(this.wdeTransport_EntityAction);
            this.wdeTransport.GroupAction += new DataEditorActionHandler(this.wdeTransport_GroupAction);
            // 
            // bindTransID
            // 
            this.bindTransID.ColumnHeader = "ID";
            this.bindTransID.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransID.DefaultVisible = true;
            this.bindTransID.DefaultWidth = 150;
            this.bindTransID.Filterable = true;
            this.bindTransID.Format = "{0}";
            this.bindTransID.NullText = "Невідомо";
            this.bindTransID.PropertyName = "CustomID";
            this.bindTransID.RefreshTime = 0;
            this.bindTransID.ShowEmpty = false;
            // 
            // bindTransName
            // 
            this.bindTransName.ColumnHeader = "Назва";
            this.bindTransName.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransName.DefaultVisible = true;
            this.bindTransName.DefaultWidth = 150;
            this.bindTransName.Filterable = true;
            this.bindTransName.Format = "{0}";
            this.bindTransName.NullText = "Невідомо";
            this.bindTransName.PropertyName = "Name";
            this.bindTransName.RefreshTime = 0;
            this.bindTransName.ShowEmpty = false;
            // 
            // bindTransStateNumber
            // 
            this.bindTransStateNumber.ColumnHeader = "Держ. номер";
            this.bindTransStateNumber.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransStateNumber.DefaultVisible = true;
            this.bindTransStateNumber.DefaultWidth = 150;
            this.bindTransStateNumber.Filterable = true;
            this.bindTransStateNumber.Format = "{0}";
            this.bindTransStateNumber.NullText = "Невідомо";
            this.bindTransStateNumber.PropertyName = "StateNumber";
            this.bindTransStateNumber.RefreshTime = 0;
            this.bindTransStateNumber.ShowEmpty = false;
            // 
            // bindTransColor
            // 
            this.bindTransColor.ColumnHeader = "Колір";
            this.bindTransColor.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransColor.DefaultVisible = false;
            this.bindTransColor.DefaultWidth = 150;
            this.bindTransColor.Filterable = false;
            this.bindTransColor.Format = "{0:COLORGL}";
            this.bindTransColor.NullText = "Невідомо";
            this.bindTransColor.PropertyName = "Color";
            this.bindTransColor.RefreshTime = 0;
            this.bindTransColor.ShowEmpty = false;
            // 
            // bindTransDescription
            // 
            this.bindTransDescription.ColumnHeader = "Нотатки";
            this.bindTransDescription.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransDescription.DefaultVisible = false;
            this.bindTransDescription.DefaultWidth = 150;
            this.bindTransDescription.Filterable = false;
            this.bindTransDescription.Format = "{0}";
            this.bindTransDescription.NullText = "Невідомо";
            this.bindTransDescription.PropertyName = "Description";
            this.bindTransDescription.RefreshTime = 0;
            this.bindTransDescription.ShowEmpty = false;
            // 
            // bindTransFuelNow
            // 
            this.bindTransFuelNow.ColumnHeader = "Паливо";
            this.bindTransFuelNow.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransFuelNow.DefaultVisible = false;
            this.bindTransFuelNow.DefaultWidth = 150;
            this.bindTransFuelNow.Filterable = false;
            this.bindTransFuelNow.Format = "{0:FUEL}";
            this.bindTransFuelNow.NullText = "Невідомо";
            this.bindTransFuelNow.PropertyName = "Tracker.LastData.FuelTotal";
            this.bindTransFuelNow.RefreshTime = 10;
            this.bindTransFuelNow.ShowEmpty = false;
            // 
            // bindTransIgnintionNow
            // 
            this.bindTransIgnintionNow.ColumnHeader = "Запалювання";
            this.bindTransIgnintionNow.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransIgnintionNow.DefaultVisible = false;
            this.bindTransIgnintionNow.DefaultWidth = 150;
            this.bindTransIgnintionNow.Filterable = false;
            this.bindTransIgnintionNow.Format = "{0}";
            this.bindTransIgnintionNow.NullText = "Невідомо";
            this.bindTransIgnintionNow.PropertyName = "IgnintionState";
            this.bindTransIgnintionNow.RefreshTime = 10;
            this.bindTransIgnintionNow.ShowEmpty = false;
            // 
            // bindTransLastContact
            // 
            this.bindTransLastContact.ColumnHeader = "Останній контакт";
            this.bindTransLastContact.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransLastContact.DefaultVisible = true;
            this.bindTransLastContact.DefaultWidth = 150;
            this.bindTransLastContact.Filterable = false;
            this.bindTransLastContact.Format = "{0}";
            this.bindTransLastContact.NullText = "Невідомо";
            this.bindTransLastContact.PropertyName = "Tracker.LastData.DEventTime";
            this.bindTransLastContact.RefreshTime = 10;
            this.bindTransLastContact.ShowEmpty = false;
            // 
            // bindTransSpeedNow
            // 
            this.bindTransSpeedNow.ColumnHeader = "Швидкість";
            this.bindTransSpeedNow.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransSpeedNow.DefaultVisible = false;
            this.bindTransSpeedNow.DefaultWidth = 150;
            this.bindTransSpeedNow.Filterable = false;
            this.bindTransSpeedNow.Format = "{0:SPEED}";
            this.bindTransSpeedNow.NullText = "Невідомо";
            this.bindTransSpeedNow.PropertyName = "Tracker.LastPosition.Speed";
            this.bindTransSpeedNow.RefreshTime = 10;
            this.bindTransSpeedNow.ShowEmpty = false;
            // 
            // bindTransModel
            // 
            this.bindTransModel.ColumnHeader = "Модель";
            this.bindTransModel.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransModel.DefaultVisible = true;
            this.bindTransModel.DefaultWidth = 150;
            this.bindTransModel.Filterable = false;
            this.bindTransModel.Format = "{0}";
            this.bindTransModel.NullText = "Не указано";
            this.bindTransModel.PropertyName = "AutoModel.DisplayName";
            this.bindTransModel.RefreshTime = 0;
            this.bindTransModel.ShowEmpty = false;
            // 
            // bindTransTrackerFW
            // 
            this.bindTransTrackerFW.ColumnHeader = "Версія FW";
            this.bindTransTrackerFW.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransTrackerFW.DefaultVisible = false;
            this.bindTransTrackerFW.DefaultWidth = 150;
            this.bindTransTrackerFW.Filterable = false;
            this.bindTransTrackerFW.Format = "{0}";
            this.bindTransTrackerFW.NullText = "Невідомо";
            this.bindTransTrackerFW.PropertyName = "Tracker.GGTrackerConfig.FirmwareVersion";
            this.bindTransTrackerFW.RefreshTime = 0;
            this.bindTransTrackerFW.ShowEmpty = false;
            // 
            // bindTransTransport
            // 
            this.bindTransTransport.ColumnHeader = "Транспорт";
            this.bindTransTransport.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransTransport.DefaultVisible = true;
            this.bindTransTransport.DefaultWidth = 150;
            this.bindTransTransport.Filterable = true;
            this.bindTransTransport.Format = "{0}";
            this.bindTransTransport.NullText = "Невідомо";
            this.bindTransTransport.PropertyName = "DisplayName";
            this.bindTransTransport.RefreshTime = 0;
            this.bindTransTransport.ShowEmpty = false;
            // 
            // bindTransType
            // 
            this.bindTransType.ColumnHeader = "Тип";
            this.bindTransType.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransType.DefaultVisible = false;
            this.bindTransType.DefaultWidth = 150;
            this.bindTransType.Filterable = false;
            this.bindTransType.Format = "{0:ENUM}";
            this.bindTransType.NullText = "Невідомо";
            this.bindTransType.PropertyName = "VehicleType";
            this.bindTransType.RefreshTime = 0;
            this.bindTransType.ShowEmpty = false;
            // 
            // bindTransGroupName
            // 
            this.bindTransGroupName.ColumnHeader = "Групи";
            this.bindTransGroupName.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransGroupName.DefaultVisible = true;
            this.bindTransGroupName.DefaultWidth = 150;
            this.bindTransGroupName.Filterable = false;
            this.bindTransGroupName.Format = "{0}";
            this.bindTransGroupName.NullText = "Невідомо";
            this.bindTransGroupName.PropertyName = "Name";
            this.bindTransGroupName.RefreshTime = 0;
            this.bindTransGroupName.ShowEmpty = false;
            // 
            // bindTransGroupDescr
            // 
            this.bindTransGroupDescr.ColumnHeader = "Опис";
            this.bindTransGroupDescr.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransGroupDescr.DefaultVisible = true;
            this.bindTransGroupDescr.DefaultWidth = 150;
            this.bindTransGroupDescr.Filterable = false;
            this.bindTransGroupDescr.Format = "{0}";
            this.bindTransGroupDescr.NullText = "Невідомо";
            this.bindTransGroupDescr.PropertyName = "Description";
            this.bindTransGroupDescr.RefreshTime = 0;
            this.bindTransGroupDescr.ShowEmpty = false;
            // 
            // bindTransInfoDisplayName
            // 
            this.bindTransInfoDisplayName.ColumnHeader = null;
            this.bindTransInfoDisplayName.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransInfoDisplayName.DefaultVisible = true;
            this.bindTransInfoDisplayName.DefaultWidth = 150;
            this.bindTransInfoDisplayName.Filterable = false;
            this.bindTransInfoDisplayName.Format = "{0}";
            this.bindTransInfoDisplayName.NullText = "Невідомо";
            this.bindTransInfoDisplayName.PropertyName = "DisplayName";
            this.bindTransInfoDisplayName.RefreshTime = 0;
            this.bindTransInfoDisplayName.ShowEmpty = false;
            // 
            // bindTransInfoModel
            // 
            this.bindTransInfoModel.ColumnHeader = null;
            this.bindTransInfoModel.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransInfoModel.DefaultVisible = true;
            this.bindTransInfoModel.DefaultWidth = 150;
            this.bindTransInfoModel.Filterable = false;
            this.bindTransInfoModel.Format = "{0}";
            this.bindTransInfoModel.NullText = "Невідомо";
            this.bindTransInfoModel.PropertyName = "AutoModel.DisplayName";
            this.bindTransInfoModel.RefreshTime = 0;
            this.bindTransInfoModel.ShowEmpty = false;
            // 
            // bindTransInfoDescription
            // 
            this.bindTransInfoDescription.ColumnHeader = null;
            this.bindTransInfoDescription.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransInfoDescription.DefaultVisible = true;
            this.bindTransInfoDescription.DefaultWidth = 150;
            this.bindTransInfoDescription.Filterable = false;
            this.bindTransInfoDescription.Format = "{0}";
            this.bindTransInfoDescription.NullText = "Невідомо";
            this.bindTransInfoDescription.PropertyName = "Description";
            this.bindTransInfoDescription.RefreshTime = 0;
            this.bindTransInfoDescription.ShowEmpty = false;
            // 
            // bindTransInfoStateNumber
            // 
            this.bindTransInfoStateNumber.ColumnHeader = "Держ. номер";
            this.bindTransInfoStateNumber.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransInfoStateNumber.DefaultVisible = true;
            this.bindTransInfoStateNumber.DefaultWidth = 150;
            this.bindTransInfoStateNumber.Filterable = false;
            this.bindTransInfoStateNumber.Format = "{0}";
            this.bindTransInfoStateNumber.NullText = "Невідомо";
            this.bindTransInfoStateNumber.PropertyName = "StateNumber";
            this.bindTransInfoStateNumber.RefreshTime = 0;
            this.bindTransInfoStateNumber.ShowEmpty = false;
            // 
            // bindTransInfoIgnintion
            // 
            this.bindTransInfoIgnintion.ColumnHeader = "Запалювання";
            this.bindTransInfoIgnintion.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransInfoIgnintion.DefaultVisible = true;
            this.bindTransInfoIgnintion.DefaultWidth = 150;
            this.bindTransInfoIgnintion.Filterable = false;
            this.bindTransInfoIgnintion.Format = "{0}";
            this.bindTransInfoIgnintion.NullText = "Невідомо";
            this.bindTransInfoIgnintion.PropertyName = "IgnintionState";
            this.bindTransInfoIgnintion.RefreshTime = 10;
            this.bindTransInfoIgnintion.ShowEmpty = false;
            // 
            // bindTransInfoFuel
            // 
            this.bindTransInfoFuel.ColumnHeader = "Паливо";
            this.bindTransInfoFuel.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransInfoFuel.DefaultVisible = true;
            this.bindTransInfoFuel.DefaultWidth = 150;
            this.bindTransInfoFuel.Filterable = false;
            this.bindTransInfoFuel.Format = "{0}";
            this.bindTransInfoFuel.NullText = "Невідомо";
            this.bindTransInfoFuel.PropertyName = "Tracker.LastData.FuelTotal";
            this.bindTransInfoFuel.RefreshTime = 10;
            this.bindTransInfoFuel.ShowEmpty = false;
            // 
            // bindTransInfoSpeed
            // 
            this.bindTransInfoSpeed.ColumnHeader = "Швидкість";
            this.bindTransInfoSpeed.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransInfoSpeed.DefaultVisible = true;
            this.bindTransInfoSpeed.DefaultWidth = 150;
            this.bindTransInfoSpeed.Filterable = false;
            this.bindTransInfoSpeed.Format = "{0:SPEED}";
            this.bindTransInfoSpeed.NullText = "Невідомо";
            this.bindTransInfoSpeed.PropertyName = "Tracker.LastPosition.Speed";
            this.bindTransInfoSpeed.RefreshTime = 10;
            this.bindTransInfoSpeed.ShowEmpty = false;
            // 
            // bindTransInfoLastContact
            // 
            this.bindTransInfoLastContact.ColumnHeader = "Контакт";
            this.bindTransInfoLastContact.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransInfoLastContact.DefaultVisible = true;
            this.bindTransInfoLastContact.DefaultWidth = 150;
            this.bindTransInfoLastContact.Filterable = false;
            this.bindTransInfoLastContact.Format = "{0}";
            this.bindTransInfoLastContact.NullText = "Невідомо";
            this.bindTransInfoLastContact.PropertyName = "Tracker.LastData.DEventTime";
            this.bindTransInfoLastContact.RefreshTime = 10;
            this.bindTransInfoLastContact.ShowEmpty = false;
            // 
            // bindTransInfoAlt
            // 
            this.bindTransInfoAlt.ColumnHeader = "Висота";
            this.bindTransInfoAlt.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransInfoAlt.DefaultVisible = true;
            this.bindTransInfoAlt.DefaultWidth = 150;
            this.bindTransInfoAlt.Filterable = false;
            this.bindTransInfoAlt.Format = "{0:DISTANCE}";
            this.bindTransInfoAlt.NullText = "Невідомо";
            this.bindTransInfoAlt.PropertyName = "Tracker.LastPosition.Alt";
            this.bindTransInfoAlt.RefreshTime = 10;
            this.bindTransInfoAlt.ShowEmpty = false;
            // 
            // bindTransInfoTrackerFW
            // 
            this.bindTransInfoTrackerFW.ColumnHeader = "Версія FW:";
            this.bindTransInfoTrackerFW.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransInfoTrackerFW.DefaultVisible = true;
            this.bindTransInfoTrackerFW.DefaultWidth = 150;
            this.bindTransInfoTrackerFW.Filterable = false;
            this.bindTransInfoTrackerFW.Format = "{0}";
            this.bindTransInfoTrackerFW.NullText = "Невідомо";
            this.bindTransInfoTrackerFW.PropertyName = "Tracker.GGTrackerConfig.FirmwareVersion";
            this.bindTransInfoTrackerFW.RefreshTime = 0;
            this.bindTransInfoTrackerFW.ShowEmpty = false;
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.tabTransport);
            this.tabMain.Controls.Add(this.tabTrailer);
            this.tabMain.ItemSize = new System.Drawing.Size(150, 18);
            this.tabMain.Location = new System.Drawing.Point(5, 4);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(787, 505);
            this.tabMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabMain.TabIndex = 5;
            // 
            // tabTrailer
            // 
            this.tabTrailer.Controls.Add(this.wdeTrailer);
            this.tabTrailer.Location = new System.Drawing.Point(4, 22);
            this.tabTrailer.Name = "tabTrailer";
            this.tabTrailer.Size = new System.Drawing.Size(779, 479);
            this.tabTrailer.TabIndex = 1;
            this.tabTrailer.Text = "Причепи";
            this.tabTrailer.UseVisualStyleBackColor = true;
            // 
            // wdeTrailer
            // 
            this.wdeTrailer.AllowAllCompany = false;
            this.wdeTrailer.AllowAllGroups = true;
            this.wdeTrailer.AllowEditGroups = false;
            this.wdeTrailer.AllowGroupChange = true;
            this.wdeTrailer.AllowNoCompany = false;
            this.wdeTrailer.AllowNoGroup = true;
            this.wdeTrailer.CanAddEntity = true;
            this.wdeTrailer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wdeTrailer.EnableEntityLabelEdit = true;
            this.wdeTrailer.EnableImportCSV = false;
            this.wdeTrailer.EntityBind.Add(this.bindTrailerStateNumber);
            this.wdeTrailer.EntityBind.Add(this.bindTrailerTonnage);
            this.wdeTrailer.EntityBind.Add(this.bindTrailerWheelSchema);
            this.wdeTrailer.EntityBind.Add(this.bindTrailerTransport);
            this.wdeTrailer.EntityDefaultView = System.Windows.Forms.View.Details;
            this.wdeTrailer.EntityDeletePrompt = "Ви дійсно бажаєте видалити елемент(и)?";
            this.wdeTrailer.EntityImageProperty = null;
            this.wdeTrailer.EntityImagesPrefix = "trailer";
            this.wdeTrailer.EntityName = "Причіп";
            this.wdeTrailer.EntityTypeName = "GGExplorer.Client.BusinessLogic.GGTrailer";
            this.wdeTrailer.GroupBind.Add(this.bindTransportName);
            this.wdeTrailer.GroupDefaultView = System.Windows.Forms.View.Details;
            this.wdeTrailer.GroupDeletePrompt = "Ви дійсно бажаєте видалити групу(и)?";
            this.wdeTrailer.GroupImageProperty = "Icon";
            this.wdeTrailer.GroupImagesPrefix = "transport";
            this.wdeTrailer.GroupName = "Транспорт";
            this.wdeTrailer.GroupPropertyName = "Transport";
            this.wdeTrailer.GroupTypeName = "GGExplorer.Client.BusinessLogic.GGTransport";
            this.wdeTrailer.InfoBarVisible = false;
            this.wdeTrailer.LateInit = false;
            this.wdeTrailer.Location = new System.Drawing.Point(0, 0);
            this.wdeTrailer.Name = "wdeTrailer";
            this.wdeTrailer.NoGroupName = "Вільні";
            this.wdeTrailer.PeriodSelectionField = "";
            this.wdeTrailer.SelectedCompany = null;
            this.wdeTrailer.ShowCompany = true;
            this.wdeTrailer.ShowOnlyCompany = null;
            this.wdeTrailer.ShowSelectButton = false;
            this.wdeTrailer.Size = new System.Drawing.Size(779, 479);
            this.wdeTrailer.TabIndex = 0;
            this.wdeTrailer.EntityAdd += new DataEditorRowOperationHandler(this.wdeTrailer_EntityAdd);
            this.wdeTrailer.EntityEdit += new DataEditorRowOperationHandler(this.wdeTrailer_EntityEdit);
            // 
            // bindTrailerStateNumber
            // 
            this.bindTrailerStateNumber.ColumnHeader = "Держ. номер";
            this.bindTrailerStateNumber.DefaultSort = System.Windows.Forms.SortOrder.Ascending;
            this.bindTrailerStateNumber.DefaultVisible = true;
            this.bindTrailerStateNumber.DefaultWidth = 150;
            this.bindTrailerStateNumber.Filterable = false;
            this.bindTrailerStateNumber.Format = "{0}";
            this.bindTrailerStateNumber.NullText = "Невідомо";
            this.bindTrailerStateNumber.PropertyName = "StateNumber";
            this.bindTrailerStateNumber.RefreshTime = 0;
            this.bindTrailerStateNumber.ShowEmpty = false;
            // 
            // bindTrailerTonnage
            // 
            this.bindTrailerTonnage.ColumnHeader = "Вантажопідйомність";
            this.bindTrailerTonnage.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTrailerTonnage.DefaultVisible = true;
            this.bindTrailerTonnage.DefaultWidth = 150;
            this.bindTrailerTonnage.Filterable = false;
            this.bindTrailerTonnage.Format = "{0}";
            this.bindTrailerTonnage.NullText = "Невідомо";
            this.bindTrailerTonnage.PropertyName = "Tonnage";
            this.bindTrailerTonnage.RefreshTime = 0;
            this.bindTrailerTonnage.ShowEmpty = false;
            // 
            // bindTrailerWheelSchema
            // 
            this.bindTrailerWheelSchema.ColumnHeader = "Колісна схема";
            this.bindTrailerWheelSchema.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTrailerWheelSchema.DefaultVisible = true;
            this.bindTrailerWheelSchema.DefaultWidth = 150;
            this.bindTrailerWheelSchema.Filterable = false;
            this.bindTrailerWheelSchema.Format = "{0:ENUM}";
            this.bindTrailerWheelSchema.NullText = "Невідомо";
            this.bindTrailerWheelSchema.PropertyName = "WheelSchema";
            this.bindTrailerWheelSchema.RefreshTime = 0;
            this.bindTrailerWheelSchema.ShowEmpty = false;
            // 
            // bindTrailerTransport
            // 
            this.bindTrailerTransport.ColumnHeader = "Транспорт";
            this.bindTrailerTransport.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTrailerTransport.DefaultVisible = true;
            this.bindTrailerTransport.DefaultWidth = 150;
            this.bindTrailerTransport.Filterable = false;
            this.bindTrailerTransport.Format = "{0}";
            this.bindTrailerTransport.NullText = "Ні";
            this.bindTrailerTransport.PropertyName = "Transport.DisplayName";
            this.bindTrailerTransport.RefreshTime = 0;
            this.bindTrailerTransport.ShowEmpty = false;
            // 
            // bindTransportName
            // 
            this.bindTransportName.ColumnHeader = "Транспорт";
            this.bindTransportName.DefaultSort = System.Windows.Forms.SortOrder.None;
            this.bindTransportName.DefaultVisible = true;
            this.bindTransportName.DefaultWidth = 150;
            this.bindTransportName.Filterable = false;
            this.bindTransportName.Format = "{0}";
            this.bindTransportName.NullText = "Невідомо";
            this.bindTransportName.PropertyName = "DisplayName";
            this.bindTransportName.RefreshTime = 0;
            this.bindTransportName.ShowEmpty = false;
            // 
            // FTransportList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(797, 534);
            this.Controls.Add(this.barStatus);
            this.Controls.Add(this.tabMain);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(568, 368);
            this.Name = "FTransportList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GG-Explorer: Автопарк";
            this.Shown += new System.EventHandler(this.FTransportList_Shown);
            this.tabTransport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wdeTransport)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tabTrailer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wdeTrailer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
