/*
 * Main window of the client: a full-screen map surrounded by four collapsible bars (left object
 * accordion, right compact report, bottom log tabs, top menu with a pop-out submenu). Startup runs
 * in stages driven by a timer after the form is shown, and the window also reacts to commands
 * broadcast through Cmd (login, data changes, sync). Bar sizes are stored as fractions of the
 * window in the user's GUI settings and written back when the user resizes a bar. After the first
 * sync it fetches tracker positions, keys and messages, and it shows payment and service alerts
 * based on the selected company's status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Management;
using System.Text;
using System.Windows.Forms;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Controls.Bar;
using GGExplorer.Client.Controls.Button;
using GGExplorer.Client.Controls.Editor;
using GGExplorer.Client.Controls.List;
using GGExplorer.Client.Controls.Menu;
using GGExplorer.Client.Controls.Panel;
using GGExplorer.Client.Controls.ReportPanel;
using GGExplorer.Client.Forms.Admin;
using GGExplorer.Client.Forms.Report;
using GGExplorer.Client.Forms.Service;
using GGExplorer.Client.Forms.Tool;
using GGExplorer.Client.Map;
using GGExplorer.Client.Map.GGMap;
using GGExplorer.Client.Map.WebMap;
using GGExplorer.Client.Report;
using GGExplorer.Client.Tools;
using GGExplorer.Common;
using GGExplorer.Client.Network;
using GGExplorer.Client.Properties;
using GGExplorer;
using GGExplorer.DataLib;
using gartenix.Communication.RPC;
using gartenix.Core;
using gartenix.Calc;
using System.Net.Sockets;
using System.Security.Principal;
using System.Net.NetworkInformation;
using gartenix.Core.EncryptionProviders;
using System.Security.Cryptography;

namespace GGExplorer.Client.Forms
{
    partial class FMain : Form, ICmdClient
    {
        #region Singleton implementation
        /// <summary>
        /// Built once, when the type is first used; the constructor is protected, so this is the
        /// only instance and static code such as HandleGlobalHotkey reaches the map through it.
        /// </summary>
        public static readonly FMain Instance = new FMain();
        #endregion

        #region Static constants
        /// <summary>
        /// Pixels added or removed from the submenu bar height on each animation tick.
        /// </summary>
        private const int SubMenuAnimStep = 10;
        /// <summary>
        /// Gap left and right of a submenu control inside barSubMenu; the bar width is the control
        /// width plus twice this.
        /// </summary>
        private const int SubMenuHorzControlMargin = 10;
        /// <summary>
        /// Gap between the bottom of a submenu control and the bottom edge of barSubMenu.
        /// </summary>
        private const int SubMenuVertControlMargin = 7;
        #endregion

        #region Fields
        /// <summary>
        /// Map control now shown; switched only by SetMap, and used by the bar and submenu handlers
        /// to pause and resume redrawing.
        /// </summary>
        private MapBase mCurrentMap = null;

        /// <summary>
        /// Created lazily by SetMap the first time its map type is requested, then kept and reused.
        /// </summary>
        public WGGMap mapRenvaLin = null;
        public WWebMap mapGoogle = null;
        public WWebMap mapOSM = null;
        public WWebMap mapYandex = null;
        public WWebMap mapVisicom = null;

        /// <summary>
        /// Name of the open submenu; set to an empty string on collapse, so a click on the same
        /// menu name toggles it closed.
        /// </summary>
        private string mCurrentSubMenuName = null;
        /// <summary>
        /// Each submenu control is created once and swapped into barSubMenu by SetSubMenuControl.
        /// </summary>
        private WSubMenuMap mSubMenuMap = new WSubMenuMap();
        private WSubMenuDb mSubMenuDb = new WSubMenuDb();
        private WSubMenuReports mSubMenuReports = new WSubMenuReports();
        private WSubMenuConsole mSubMenuConsole = new WSubMenuConsole();
        private WSubMenuSettings mSubMenuSettings = new WSubMenuSettings();
        private WSubMenuNetwork mSubMenuNetwork = new WSubMenuNetwork();
        private WSubMenuHelp mSubMenuHelp = new WSubMenuHelp();
        private WSubMenuMapTools mSubMenuMapTools = new WSubMenuMapTools();
        /// <summary>
        /// These three pages become the log bar tabs in InitLogBar.
        /// </summary>
        private WLogBarDotInfo mDotInfo = new WLogBarDotInfo();
        private WLogBarLog mLogInfo = new WLogBarLog();
        private WLogBarRuntimeReport mRuntimeReport = new WLogBarRuntimeReport();
        /// <summary>
        /// Tells tmrExpandSubMenu_Tick which way to animate; flipped only when an animation
        /// finishes.
        /// </summary>
        private bool mSubMenuCollapsed = true;
        /// <summary>
        /// Popup shown at startup stage 4; SyncProcessed closes it and nulls it, which also marks
        /// the first-sync work as done.
        /// </summary>
        private VPopup mFirstSyncPopup = null;
        /// <summary>
        /// True while code sizes the bars, so bar_OnResized does not save those sizes as user
        /// choices.
        /// </summary>
        private bool mSuspendBarResize = false;
        /// <summary>
        /// Current startup stage for tmrStartTimer_Tick, counted from 0 to 5.
        /// </summary>
        private int mStartState = 0;
        /// <summary>
        /// NaN means not yet measured; CurrentDPIScale fills it on first read.
        /// </summary>
        private float mCurrentDPIScale = float.NaN;
        #endregion

        #region Construct
        protected FMain()
        {
            InitializeComponent();
            // Set after InitializeComponent, so the font scaling in the designer setup applies
            // once and no further auto scaling happens.
            AutoScaleMode = AutoScaleMode.None;
            // Registers the form as a command client, so Command receives the commands listed in
            // AcceptedCommands.
            BusinessLogic.Cmd.AddClient(this);

            Icon = Resources.gg_tech;

            InitLogBar();
        }
        #endregion

        #region Properties
        public bool IsActive { get; protected set; }

        /// <summary>
        /// True when the running program is the Visual Studio IDE, judged by the executable path
        /// containing devenv.exe.
        /// </summary>
        public static bool IsDesignerMode
        {
            get
            {
                return Application.ExecutablePath.ToLower().Contains("devenv.exe");
            }
        }

        public MapBase CurrentMap
        {
            get { return mCurrentMap; }
        }
        /// <summary>
        /// Horizontal DPI divided by 96, read once from a Graphics object and cached; for example
        /// 120 DPI gives 1.25, and later DPI changes are not seen.
        /// </summary>
        public float CurrentDPIScale
        {
            get
            {
                if (float.IsNaN(mCurrentDPIScale))
                    using (var gr = this.CreateGraphics())
                        mCurrentDPIScale = (float)gr.DpiX / 96f;
                return mCurrentDPIScale;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Runs the delegate on the UI thread: queued without waiting when called from another
        /// thread, run at once otherwise.
        /// </summary>
        public void StartInvoke(MethodInvoker method)
        {
            if (InvokeRequired)
                BeginInvoke(method);
            else
                method();
        }
        /// <summary>
        /// Like StartInvoke, but blocks until the delegate has run and returns its result.
        /// </summary>
        public object InvokeMethod(Delegate method, params object[] args)
        {
            if (InvokeRequired)
                return Invoke(method, args);
            else
                return method.DynamicInvoke(args);
        }
        /// <summary>
        /// Stops the network subsystem first, then tells the user how to reconnect and shows the
        /// last error text.
        /// </summary>
        public void ShowNetworkFail(Exception pError)
        {
            GGNetwork.Instance.StopNetwork();
            GGMessageBox.Warning("Останнім часом відбулося понад 5 безуспішних спроб з'єднання з сервером. Мережа підсистема буде вимкнена. Щоб спробувати увімкнути мережу, натисніть 'Мережа'->'Підключити'. Остання помилка мережі:\r\n" + pError.Message);
        }

        /// <summary>
        /// Adds the three log bar tabs in this order, each tied to its page control.
        /// </summary>
        private void InitLogBar()
        {
            WImageButton fBtn = pnlLogBar.CreateStyledTabButton("Журнал");
            pnlLogBar.AddTabButton(fBtn, mLogInfo);

            fBtn = pnlLogBar.CreateStyledTabButton("Показники");
            pnlLogBar.AddTabButton(fBtn, mRuntimeReport);

            fBtn = pnlLogBar.CreateStyledTabButton("Точка");
            pnlLogBar.AddTabButton(fBtn, mDotInfo);
        }

        /// <summary>
        /// Startup work is left to tmrStartTimer, so it runs after the window is on screen and in
        /// small steps between ticks.
        /// </summary>
        private void FMain_Shown(object sender, EventArgs e)
        {
            tmrStartTimer.Start();
        }

        /// <summary>
        /// Sizes and places each bar from the saved fractions of the client area, for example a
        /// width fraction of 0.2 on a 1600-pixel client gives 320 pixels. Left and right bars are
        /// centred vertically, the bottom bar horizontally, and the top bar keeps its size and is
        /// centred at the top. Each bar's BarSettings object goes in its Tag for later use by the
        /// resize and auto-hide handlers.
        /// </summary>
        public void InitBarLocation()
        {
            mSuspendBarResize = true;

            pnlLogBar.RestorePage();

            //Initialize the left bar
            BarSettings fSettings = GGUser.Current.GuiSettings.GetBarSettings(DockStyle.Left);
            barLeft.Width = (int)(ClientSize.Width * fSettings.Width);
            barLeft.Height = (int)(ClientSize.Height * fSettings.Height);
            // Centres the bar vertically: a client height of 900 and bar height of 460 give a top
            // of 220.
            barLeft.Top = (ClientSize.Height - barLeft.Height) / 2;
            barRight.Left = 0;
            barLeft.AutoCollapse = fSettings.AutoHide;
            barLeft.Tag = fSettings;
            if (barLeft.AutoCollapse)
                barLeft.Collapse();
            else
                barLeft.Expand();
            //Initialize the right bar
            fSettings = GGUser.Current.GuiSettings.GetBarSettings(DockStyle.Right);
            barRight.Width = (int)(ClientSize.Width * fSettings.Width);
            barRight.Height = (int)(ClientSize.Height * fSettings.Height);
            barRight.Top = (ClientSize.Height - barRight.Height) / 2;
            barRight.Left = ClientSize.Width - barRight.Width;
            barRight.AutoCollapse = fSettings.AutoHide;
            barRight.Tag = fSettings;
            if (barRight.AutoCollapse)
                barRight.Collapse();
            else
                barRight.Expand();
            //Initialize the top bar
            fSettings = GGUser.Current.GuiSettings.GetBarSettings(DockStyle.Top);
            barTop.AutoCollapse = fSettings.AutoHide;
            barTop.Tag = fSettings;
            barTop.Left = (ClientSize.Width - barTop.Width) / 2;
            barTop.Top = 0;
            // barSubMenu sits exactly over barTop and grows downward from it when a submenu opens.
            barSubMenu.Left = barTop.Left;
            barSubMenu.Top = 0;
            barSubMenu.Width = barTop.Width;
            barSubMenu.Height = barTop.Height;
            if (barTop.AutoCollapse)
                barTop.Collapse();
            else
                barTop.Expand();
            //Initialize the bottom bar
            fSettings = GGUser.Current.GuiSettings.GetBarSettings(DockStyle.Bottom);
            barBottom.Width = (int)(ClientSize.Width * fSettings.Width);
            barBottom.Height = (int)(ClientSize.Height * fSettings.Height);
            barBottom.Left = (ClientSize.Width - barBottom.Width) / 2;
            barBottom.Top = ClientSize.Height - barBottom.Height;
            barBottom.AutoCollapse = fSettings.AutoHide;
            barBottom.Tag = fSettings;
            if (barBottom.AutoCollapse)
                barBottom.Collapse();
            else
                barBottom.Expand();

            mSuspendBarResize = false;
        }
        /// <summary>
        /// Rebuilds the left accordion from scratch with one cell per object kind, storing each
        /// returned cell in the Tag of its matching context menu item. mnuAccordion_Opening and the
        /// UserLoggedIn command read those Tags back, so every menu item must get a cell here.
        /// </summary>
        private void FillAccordion()
        {
            pnlAccordion.ClearCells();

            // Gas stations are grouped by provider; stations without a provider go under the
            // NoGroupTitle heading.
            WAccObjects<GGGasStation, GGGasProvider> fGas = new WAccObjects<GGGasStation, GGGasProvider>("GasProvider", "Icon", "Icon", Resources.gasstation16, Resources.gasprovider16, ETableID.TGasStation, ETableID.TGasProvider);
            fGas.NoGroupTitle = "Свої заправки";
            mnuGas.Tag = pnlAccordion.AddCell(fGas, "АЗС");
            WAccObjects<GGRoute, GGRouteGroup> fRoute = new WAccObjects<GGRoute, GGRouteGroup>("Group", "", "", Resources.route16, Resources.routegrp16, ETableID.TRoute, ETableID.TRouteGroup);
            mnuRoutes.Tag = pnlAccordion.AddCell(fRoute, "Маршрути");
            WAccObjects<GGMapMark, GGMapMarkGroup> fMapMark = new WAccObjects<GGMapMark, GGMapMarkGroup>("Group", "", "", Resources.mapmark16, Resources.mapmark16, ETableID.TMapMark, ETableID.TMapMarkGroup);
            fMapMark.NoGroupTitle = "Без групи";
            mnuMarks.Tag = pnlAccordion.AddCell(fMapMark, "Мітки");
            WAccObjects<GGZone, GGZoneGroup> fZone = new WAccObjects<GGZone, GGZoneGroup>("Group", "", "", Resources.zone16, Resources.zonegrp16, ETableID.TZone, ETableID.TZoneGroup);
            mnuZones.Tag = pnlAccordion.AddCell(fZone, "Зони");

            // With this permission transport is grouped by company; otherwise by transport group.
            // In both cases the transport cell is opened, visible by default, draggable, hides
            // empty groups and gets a report menu item.
            if (GGUser.Current.Can(EGroupPermission.ViewAllTransport))
            {
                WAccObjects<GGTransport, GGCompany> fTransport = new WAccObjects<GGTransport, GGCompany>("Company", "StatusIcon", "Icon", Resources.transport16, Resources.transportgrp16, ETableID.TTransport, ETableID.TTransportGroup);
                mnuTransport.Tag = pnlAccordion.AddCell(fTransport, "Автомобілі");
                fTransport.DefaultVisible = true;
                fTransport.EnableDrag = true;
                fTransport.ShowEmptyGroups = false;
                pnlAccordion.ActivateCell(fTransport, true);
                fTransport.AddContextMenuItem("Звіт", "Report");
            }
            else
            {
                WAccObjects<GGTransport, GGTransportGroup> fTransport = new WAccObjects<GGTransport, GGTransportGroup>("Group", "StatusIcon", "", Resources.transport16, Resources.transportgrp16, ETableID.TTransport, ETableID.TTransportGroup);
                mnuTransport.Tag = pnlAccordion.AddCell(fTransport, "Автомобили");
                fTransport.DefaultVisible = true;
                fTransport.EnableDrag = true;
                fTransport.ShowEmptyGroups = false;
                pnlAccordion.ActivateCell(fTransport, true);
                fTransport.AddContextMenuItem("Звіт", "Report");
            }

            // Removes and re-adds the accordion host so it becomes the last control in barLeft's
            // collection.
            barLeft.Controls.Remove(pnlAccordionBack);
            barLeft.Controls.Add(pnlAccordionBack);

            barLeft.Height++;//To correct visual defect which appears due to .net bug
        }

        /// <summary>
        /// Shows the requested map. Asking for the map already shown only makes it visible and
        /// reloads it, and the saved map type is not touched. Otherwise the old map's viewport is
        /// saved and it is hidden, the new map control is created on first use and sent behind the
        /// bars, custom map object caches are dropped, and the choice is saved to settings.
        /// </summary>
        public void SetMap(EMapType pMapType)
        {
            if (mCurrentMap != null)
                if (mCurrentMap.Type == pMapType)// тоже самое?
                {
                    mCurrentMap.Visible = true;
                    mCurrentMap.Reload();//Reset timer
                    return;
                }
                else
                {//Сохранить текущую карту, если карта была другой
                    mCurrentMap.SaveMapViewPort();
                    mCurrentMap.HideMap();
                }

            switch (pMapType)
            {
                case EMapType.GGMap:
                    if (mapRenvaLin == null)
                    {
                        mapRenvaLin = new WGGMap(CustomMapObjects);
                        this.Controls.Add(mapRenvaLin);
                        mapRenvaLin.SendToBack();

                        // Uses the last opened map file; if none is stored or the file is gone,
                        // falls back to the map under the program folder.
                        string fMapFile = GGSettings.Instance.LastGGMapUrl;
                        if (string.IsNullOrEmpty(fMapFile) || !System.IO.File.Exists(fMapFile))
                            fMapFile = GGExplorerMain.GGExplorerPath + "/map/Украина/Украина.mp";

                        mCurrentMap = mapRenvaLin;
                        try
                        {
                            // mCurrentMap is set to mapRenvaLin before this call because LoadMap
                            // only acts when the current map's type is GGMap.
                            LoadMap(fMapFile);
                        }
                        catch (System.IO.DirectoryNotFoundException fEx)
                        {
                            // When the map folder is missing, the error is logged and the user
                            // told, and the method switches to the Visicom map by calling itself
                            // and stops, so the code after the switch runs in that call.
                            CLog.Instance.AppendError(fEx);
                            GGMessageBox.Error("Мапа України не знайдена");
                            SetMap(EMapType.Visicom);
                            return;
                        }
                    }
                    mCurrentMap = mapRenvaLin;
                    break;
                case EMapType.Google:
                    if (mapGoogle == null)
                    {
                        mapGoogle = new WWebMap(CustomMapObjects, pMapType);
                        this.Controls.Add(mapGoogle);
                        mapGoogle.SendToBack();
                    }
                    mCurrentMap = mapGoogle;
                    break;
                case EMapType.Visicom:
                    if (mapVisicom == null)
                    {
                        mapVisicom = new WWebMap(CustomMapObjects, pMapType);
                        this.Controls.Add(mapVisicom);
                        mapVisicom.SendToBack();
                    }
                    mCurrentMap = mapVisicom;
                    break;
                // These three types share the one mapOSM control, which is created with whichever
                // of them is requested first.
                case EMapType.OpenStreetMap:
                case EMapType.Microsoft:
                case EMapType.Yandex:
                    if (mapOSM == null)
                    {
                        mapOSM = new WWebMap(CustomMapObjects, pMapType);
                        this.Controls.Add(mapOSM);
                        mapOSM.SendToBack();
                    }
                    mCurrentMap = mapOSM;
                    break;
            }
            // Drops cached data in every custom map object except trackers, so they are rebuilt
            // for the new map; null entries are skipped.
            for (int i = 0; i < CustomMapObjects.Count; i++)
            {
                ICustomMapObject fCustomMapObject = CustomMapObjects[i];
                if (fCustomMapObject == null)
                    continue;
                if (fCustomMapObject is GGTracker)
                    continue;
                fCustomMapObject.DropCache();
            }
            GGSettings.Instance.LastMapType = pMapType;
            GGSettings.Instance.Save();
            mCurrentMap.Dock = DockStyle.Fill;
            mCurrentMap.Init();
            mCurrentMap.Visible = true;
            mCurrentMap.SuppressRedraw = false;
        }
        /// <summary>
        /// Only the GGMap control loads map files; for other map types, or with no map shown, the
        /// call does nothing.
        /// </summary>
        public void LoadMap(string pMapURL)
        {
            if (mCurrentMap == null)
                return;
            switch (mCurrentMap.Type)
            {
                case EMapType.GGMap:
                    mapRenvaLin.LoadMap(pMapURL);
                    break;
            }
        }

        /// <summary>
        /// Same layout steps as InitBarLocation, but reads the separate report bar settings, so bar
        /// sizes for report mode are kept apart from the normal ones.
        /// </summary>
        public void SetBarReportSizes()
        {
            mSuspendBarResize = true;

            //Initialize the left bar
            BarSettings fSettings = GGUser.Current.GuiSettings.GetReportBarSettings(DockStyle.Left);
            barLeft.Width = (int)(ClientSize.Width * fSettings.Width);
            barLeft.Height = (int)(ClientSize.Height * fSettings.Height);
            barLeft.Top = (ClientSize.Height - barLeft.Height) / 2;
            barRight.Left = 0;
            barLeft.AutoCollapse = fSettings.AutoHide;
            barLeft.Tag = fSettings;
            if (barLeft.AutoCollapse)
                barLeft.Collapse();
            else
                barLeft.Expand();
            //Initialize the right bar
            fSettings = GGUser.Current.GuiSettings.GetReportBarSettings(DockStyle.Right);
            barRight.Width = (int)(ClientSize.Width * fSettings.Width);
            barRight.Height = (int)(ClientSize.Height * fSettings.Height);
            barRight.Top = (ClientSize.Height - barRight.Height) / 2;
            barRight.Left = ClientSize.Width - barRight.Width;
            barRight.AutoCollapse = fSettings.AutoHide;
            barRight.Tag = fSettings;
            if (barRight.AutoCollapse)
                barRight.Collapse();
            else
                barRight.Expand();
            //Initialize the top bar
            fSettings = GGUser.Current.GuiSettings.GetReportBarSettings(DockStyle.Top);
            barTop.AutoCollapse = fSettings.AutoHide;
            barTop.Tag = fSettings;
            barTop.Left = (ClientSize.Width - barTop.Width) / 2;
            barTop.Top = 0;
            barSubMenu.Left = barTop.Left;
            barSubMenu.Top = 0;
            barSubMenu.Width = barTop.Width;
            barSubMenu.Height = barTop.Height;
            if (barTop.AutoCollapse)
                barTop.Collapse();
            else
                barTop.Expand();
            //Initialize the bottom bar
            fSettings = GGUser.Current.GuiSettings.GetReportBarSettings(DockStyle.Bottom);
            barBottom.Width = (int)(ClientSize.Width * fSettings.Width);
            barBottom.Height = (int)(ClientSize.Height * fSettings.Height);
            barBottom.Left = (ClientSize.Width - barBottom.Width) / 2;
            barBottom.Top = ClientSize.Height - barBottom.Height;
            barBottom.AutoCollapse = fSettings.AutoHide;
            barBottom.Tag = fSettings;
            if (barBottom.AutoCollapse)
                barBottom.Collapse();
            else
                barBottom.Expand();

            mSuspendBarResize = false;
        }

        /// <summary>
        /// Wired to both the start of expanding and the start of collapsing on every bar, so the
        /// map stops redrawing while a bar animates.
        /// </summary>
        private void bar_OnStartCollapse(object sender, EventArgs e)
        {
            CurrentMap.SuppressRedraw = true;
        }
        /// <summary>
        /// Wired to the end of both animations; turns map redrawing back on and repaints once.
        /// </summary>
        private void bar_OnEndCollapse(object sender, EventArgs e)
        {
            CurrentMap.SuppressRedraw = false;
            CurrentMap.Refresh();
        }

        /// <summary>
        /// A minimized window is left alone; a normal window is forced back to maximized. Each
        /// time, bars are kept 20 pixels short of the client area, for example a 1600-pixel client
        /// allows top and bottom bars up to 1580 wide.
        /// </summary>
        private void FMain_Resize(object sender, EventArgs e)
        {
            // This is a stub. We should not restore window state on drag since we could not
            // return to maximized state 
            if (WindowState == FormWindowState.Minimized)
                return;
            if (WindowState == FormWindowState.Normal)
                WindowState = FormWindowState.Maximized;
            barTop.MaxWidth = barBottom.MaxWidth = ClientSize.Width - 20;
            barLeft.MaxHeight = barRight.MaxHeight = ClientSize.Height - 20;
        }

        /// <summary>
        /// Remembers which bar asked for the menu in its Tag and shows that bar's auto-hide state
        /// as the check mark.
        /// </summary>
        private void bar_OnContext(object sender, EventArgs e)
        {
            mnuBarContext.Tag = sender;

            mnuBarAutohide.Checked = ((WBar)sender).AutoCollapse;

            mnuBarContext.Show(Control.MousePosition);
        }
        /// <summary>
        /// CheckOnClick has already flipped Checked when Click fires, so the new value is applied
        /// to the bar and to its saved settings, and a user settings update is scheduled.
        /// </summary>
        private void mnuBarAutohide_Click(object sender, EventArgs e)
        {
            WBar fBar = mnuBarContext.Tag as WBar;
            fBar.AutoCollapse = mnuBarAutohide.Checked;
            ((BarSettings)fBar.Tag).AutoHide = mnuBarAutohide.Checked;
            BusinessLogic.GGUser.Current.ScheduleUpdate();
        }

        /// <summary>
        /// Saves a bar's size as fractions of the form size after the user resizes it. Nothing is
        /// saved while sizes are being set by code, while minimized, or for a bar with no settings
        /// in its Tag. When the compact report is visible the report bar settings for the same side
        /// are changed instead.
        /// </summary>
        private void bar_OnResized(object sender, EventArgs e)
        {
            if (mSuspendBarResize)
                return;
            if (WindowState == FormWindowState.Minimized)
                return;
            WBar fBar = (WBar)sender;
            BarSettings fSettings = (BarSettings)fBar.Tag;

            if (fSettings == null)
                return;

            if (pnlCompactReport.Visible)
                fSettings = GGUser.Current.GuiSettings.GetReportBarSettings(fSettings.Dock);
            // For example a 185-pixel bar on a 900-pixel form gives about 0.2056; a fraction under
            // 0.001 is taken as a bar with no real size and nothing is saved.
            float fWidth = (float)fBar.Width / (float)Width;
            if (fWidth < 0.001)
            {
                return;
            }
            float fHeight = (float)fBar.Height / (float)Height;
            if (fHeight < 0.001)
            {
                return;
            }
            // A fraction above 1 is replaced by one half.
            if (fHeight > 1)
                fHeight = 1f / 2;
            if (fWidth > 1)
                fWidth = 1f / 2;
            fSettings.Width = fWidth;
            fSettings.Height = fHeight;

            BusinessLogic.GGUser.Current.ScheduleUpdate();
        }

        /// <summary>
        /// Keeps the submenu bar on top of barTop when barTop moves.
        /// </summary>
        private void barTop_Move(object sender, EventArgs e)
        {
            barSubMenu.Left = barTop.Left;
            barSubMenu.Top = barTop.Top;
        }

        /// <summary>
        /// Clicking the menu that is already open closes its submenu. Any other name highlights its
        /// button, puts the matching submenu into barSubMenu and opens it if closed; if a submenu
        /// is already open its content is swapped in place. Names not listed still become current
        /// and are highlighted, but the contents stay as they were.
        /// </summary>
        private void pnlToolbar_OnMenuClick(WMenuPanel pSender, WMenuButton pButton, string pMenuClicked)
        {
            if (mCurrentSubMenuName == pMenuClicked)
                CollapseSubMenu();
            else
            {
                mCurrentSubMenuName = pMenuClicked;
                pnlMainMenu.HighlightButton(pMenuClicked);
                switch (pMenuClicked)
                {
                    case "Maps":
                        SetSubMenuControl(mSubMenuMap, pButton, mSubMenuMap);
                        break;
                    case "Settings":
                        SetSubMenuControl(mSubMenuSettings, pButton, mSubMenuSettings);
                        break;
                    case "Network":
                        SetSubMenuControl(mSubMenuNetwork, pButton, mSubMenuNetwork);
                        break;
                    case "Console":
                        SetSubMenuControl(mSubMenuConsole, pButton, mSubMenuConsole);
                        break;
                    case "Reports":
                        SetSubMenuControl(mSubMenuReports, pButton, mSubMenuReports);
                        break;
                    case "DataBase":
                        SetSubMenuControl(mSubMenuDb, pButton, mSubMenuDb);
                        break;
                    case "Help":
                        SetSubMenuControl(mSubMenuHelp, pButton, mSubMenuHelp);
                        break;
                    case "MapTools":
                        SetSubMenuControl(mSubMenuMapTools, pButton, mSubMenuMapTools);
                        break;
                }
                if (mSubMenuCollapsed)
                    ExpandSubMenu();
            }
        }
        /// <summary>
        /// Swaps the submenu content and centres the bar under the clicked button. pCtrl and pMenu
        /// are the same object seen as a control and as a submenu. Mouse handlers are taken off the
        /// old controls before they are cleared and put on the new tree after, so each control has
        /// one handler and moving over any part keeps the submenu open.
        /// </summary>
        private void SetSubMenuControl(Control pCtrl, WMenuButton pButton, ISubMenu pMenu)
        {
            pMenu.OnPreExpand();

            UnsubscribeSubMenuMouseOver(barSubMenu);

            barSubMenu.SuspendLayout();
            barSubMenu.Controls.Clear();
            barSubMenu.Controls.Add(pCtrl);

            // The bar is as wide as the control plus a 10-pixel margin on each side, for example a
            // 280-pixel control gives 300.
            int fWidth = pCtrl.Width + SubMenuHorzControlMargin * 2;
            barSubMenu.Width = fWidth;
            pCtrl.Left = SubMenuHorzControlMargin;
            pCtrl.Top = barSubMenu.Height - pCtrl.Height - SubMenuVertControlMargin;
            pCtrl.Anchor = AnchorStyles.Bottom;

            // Centres the bar on the clicked button, then keeps it within barTop. With barTop at
            // 240 and 426 wide, the menu at 10, a button at 100 and 40 wide and a 300-wide bar:
            // 240+10+100+20-150 = 220, which is left of 240, so 240 is used; the right edge 540
            // stays inside 666.
            int fLeft = barTop.Left + pnlMainMenu.Left + pButton.Left + pButton.Width / 2 - fWidth / 2;
            if (fLeft < barTop.Left)
                fLeft = barTop.Left;
            if (fLeft + fWidth > barTop.Left + barTop.Width)
                fLeft = barTop.Left + barTop.Width - fWidth;

            barSubMenu.Left = fLeft;
            barSubMenu.ResumeLayout(false);

            SubscribeSubMenuMouseOver(barSubMenu);
            // A call with a synthetic mouse event restarts the auto-close countdown when the
            // submenu is already open.
            SubMenuControls_MouseMove(this, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
        }
        /// <summary>
        /// Walks the whole control tree, so every nested child of the submenu gets the handler.
        /// </summary>
        private void SubscribeSubMenuMouseOver(Control pCtrl)
        {
            pCtrl.MouseMove += new MouseEventHandler(SubMenuControls_MouseMove);
            foreach (Control ctrl in pCtrl.Controls)
                SubscribeSubMenuMouseOver(ctrl);
        }
        private void UnsubscribeSubMenuMouseOver(Control pCtrl)
        {
            pCtrl.MouseMove -= new MouseEventHandler(SubMenuControls_MouseMove);
            foreach (Control ctrl in pCtrl.Controls)
                UnsubscribeSubMenuMouseOver(ctrl);
        }
        /// <summary>
        /// Any mouse movement over the open submenu restarts the 15-second timer that closes it.
        /// </summary>
        private void SubMenuControls_MouseMove(object sender, MouseEventArgs e)
        {
            if (mSubMenuCollapsed)
                return;
            tmrToCollapseSubMenu.Stop();
            tmrToCollapseSubMenu.Start();
        }
        /// <summary>
        /// Starts the opening animation unless one is running or the submenu is already open.
        /// Auto-hide on barTop is turned off so the top bar stays out while the submenu hangs from
        /// it, and map redrawing is paused until the animation ends.
        /// </summary>
        private void ExpandSubMenu()
        {
            if (tmrExpandSubMenu.Enabled)
                return;
            if (!mSubMenuCollapsed)
                return;
            barTop.AutoCollapse = false;
            CurrentMap.SuppressRedraw = true;
            tmrExpandSubMenu.Start();
        }
        /// <summary>
        /// Starts the closing animation on the same timer as opening; the tick picks the direction
        /// from mSubMenuCollapsed. It clears the current name and highlight and gives barTop back
        /// its saved auto-hide setting. Calls while animating or when already closed do nothing, so
        /// the auto-close timer firing again later is harmless.
        /// </summary>
        public void CollapseSubMenu()
        {
            if (tmrExpandSubMenu.Enabled)
                return;
            if (mSubMenuCollapsed)
                return;
            mCurrentSubMenuName = "";
            pnlMainMenu.HighlightButton("");
            barTop.AutoCollapse = GGUser.Current.GuiSettings.GetBarSettings(DockStyle.Top).AutoHide;
            CurrentMap.SuppressRedraw = true;
            tmrExpandSubMenu.Start();
        }
        /// <summary>
        /// Opening grows barSubMenu by 10 pixels per tick up to twice barTop's height, then stops,
        /// marks it open, resumes drawing and starts the auto-close timer. With barTop 57 high: 57,
        /// 67 … 107, then 117 would pass 114, so 114 is set. Closing shrinks it the same way down
        /// to barTop's height: 114, 104 … 64, then 54 would be below 57, so 57 is set.
        /// </summary>
        private void tmrExpandSubMenu_Tick(object sender, EventArgs e)
        {
            if (mSubMenuCollapsed)
            {
                if (barSubMenu.Height + SubMenuAnimStep > barTop.Height * 2)
                {
                    barSubMenu.Height = barTop.Height * 2;
                    tmrExpandSubMenu.Stop();
                    mSubMenuCollapsed = false;
                    CurrentMap.SuppressRedraw = false;
                    tmrToCollapseSubMenu.Start();
                }
                else
                    barSubMenu.Height += SubMenuAnimStep;
            }
            else
            {
                if (barSubMenu.Height - SubMenuAnimStep < barTop.Height)
                {
                    barSubMenu.Height = barTop.Height;
                    tmrExpandSubMenu.Stop();
                    mSubMenuCollapsed = true;
                    CurrentMap.SuppressRedraw = false;
                }
                else
                    barSubMenu.Height -= SubMenuAnimStep;
            }
        }
        private void tmrToCollapseSubMenu_Tick(object sender, EventArgs e)
        {
            CollapseSubMenu();
        }
        private void barTop_Click(object sender, EventArgs e)
        {
            CollapseSubMenu();
        }

        private void tmrUpdateCheck_Tick(object sender, EventArgs e)
        {
            switch (UpdateManager.Instance.State)
            {
                case EUpdateManagerState.NeedUpdate:
                    // Polls once a second until the update state is resolved, then stops. It is
                    // started at stage 0 whatever the state is then.
                    tmrUpdateCheck.Stop();
                    UpdateManager.Instance.WarnUpdate();
                    break;
                case EUpdateManagerState.NoUpdate:
                    tmrUpdateCheck.Stop();
                    break;
            }
        }
        /// <summary>
        /// Clears the stored auto-login name and password so the next start asks for them again,
        /// then closes the main window.
        /// </summary>
        public void NetworkLoginFailed(ELoginResult pResult)
        {
            GGMessageBox.Error("Сервер повідомив про невдалий вхід у систему з використаними Вами логіном та паролем.\r\nЦе може бути в тому випадку, якщо Ваш пароль змінив хтось із Ваших колег.\r\nРобота програми буде припинена.\r\nПричина невдалого входу: " + pResult.ToString());
            GGSettings.Instance.AutoLogin = "";
            GGSettings.Instance.AutoPasswordEx = "";
            GGSettings.Instance.Save();
            Close();
        }

        /// <summary>
        /// Always sends an app-close statistic with the running time; after an out-of-memory
        /// condition it skips the closing command and the user save.
        /// </summary>
        private void FMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            GGNetwork.Instance.StatReport(
                "AppClose",
                Name,
                Text,
                (DateTime.Now - GGExplorerMain.StartTime).ToString(),
                "");
            if (GGExplorerMain.WasOutOfMemory)
                return;
            Cmd.Do(ECmd.AppClosing);
            GGUser.Current.Save();
        }

        /// <summary>
        /// Runs one startup stage per tick, at the timer's default 100 ms interval. Stage 0
        /// restores the map view, lays out the bars, sets the title and starts update checking; 1
        /// restores the last accordion filter; 2 starts the point info page; 3 loads the object
        /// lists and registers the map cursor for commands; 4 shows the first-sync popup, registers
        /// report views and schedules a GC; 5 adds the cursor to the map and stops the timer.
        /// </summary>
        private void tmrStartTimer_Tick(object sender, EventArgs e)
        {
            switch (mStartState)
            {
                case 0:
                    if (mapRenvaLin != null)
                        mapRenvaLin.RestoreMapView();
                    InitBarLocation();
                    Text = "GG-Explorer - " + GGCompany.Selected.DisplayName;
                    tmrUpdateCheck.Start();
                    break;
                case 1:
                    if (!string.IsNullOrEmpty(GGUser.Current.GuiSettings.LastAccordionFilter))
                    {
                        // SetWaterColor(false) is called after filling in a saved filter, so the
                        // text is not drawn as the grey placeholder.
                        txtFilter.Text = GGUser.Current.GuiSettings.LastAccordionFilter;
                        txtFilter.SetWaterColor(false);
                    }
                    break;

                case 2:
                    mDotInfo.Init();
                    break;

                case 3:
                    GGZone.GetAll();
                    GGRoute.GetAll();
                    GGGasStation.GetAll();
                    GGMapMark.GetAll();
                    GGTransport.GetAll();
                    GGTracker.GetAll();
                    GGFuelingStatus.GetAll();
                    Cmd.AddClient(MapCursor);

                    break;
                case 4:
                    mFirstSyncPopup = new VPopup(default(ELogStatus), 0, "Оновлення даних", "Виконується синхронізація даних із сервером.\n\nЦе може тривати кілька хвилин", false);
                    ReportView.Instance.RegisterView(new FReportTrip());
                    ReportView.Instance.RegisterView(pnlCompactReport);
                    ScheduleGC();
                    break;
                case 5:
                    CustomMapObjects.Add(MapCursor);
                    // If the update system failed to load, the user is told and a download link is
                    // opened in the browser.
                    if (UpdateManager.Instance.SvnLoadFailed)
                    {
                        GGMessageBox.Error("Увага! Відбувся збій ініціалізації системи оновлень програми\r\nЗараз буде відкритий Ваш Internet-браузер,\r\nде вам буде запропоновано завантажити та встановити програмний компонент, покликаний усунути проблему");
                        GGExplorerMain.StartProcess("http://gg-tech.example/vc.exe");
                    }
                    tmrStartTimer.Stop();
                    break;
            }
            // Incremented after every stage, so the value after the last stage is 6 and the timer
            // is already stopped.
            mStartState += 1;
        }

        /// <summary>
        /// Passes keys to the hotkeys shared by all forms.
        /// </summary>
        private void FMain_KeyUp(object sender, KeyEventArgs e)
        {
            HandleGlobalHotkey(e, this);
            if (e.KeyCode == Keys.Escape && ReportView.Instance.CurrentReport != null)
                if (ReportView.Instance.CurrentReport.Selection.HasSelection)
                    return;
        }
        /// <summary>
        /// Static so other forms can use the same hotkeys with themselves as parent. F10 opens
        /// billing if a user is logged in, the parent is not an alert form and billing view is
        /// allowed; Ctrl+F9 opens the feedback report dialog and plain F9 the issue form; Alt+C
        /// copies the map coordinates under the mouse cursor.
        /// </summary>
        public static void HandleGlobalHotkey(KeyEventArgs e, Form pParent)
        {
            if (e.KeyCode == Keys.F10)
            {
                if (BusinessLogic.GGUser.Current != null && pParent.GetType() != typeof(FAlert) && GGUser.Current.Can(EGroupPermission.BillingReportView))
                {
                    FBilling fBilling = new FBilling();
                    fBilling.ShowDialog();
                }
            }
            if (e.KeyCode == Keys.F9)
            {
                if (e.Control)
                {
                    FFeedbackReport fReport = new FFeedbackReport(pParent);
                    fReport.ShowDialog();
                }
                else
                {
                    ShowFeedbackForm(pParent);
                }
            }
            if (e.KeyCode == Keys.C && e.Alt && Instance != null && Instance.CurrentMap != null)
                MapBase.CopyCoords(Instance.CurrentMap.PixelToDegree(new Vector2F((Vector2F)Cursor.Position)));
        }

        /// <summary>
        /// Shown without blocking, unlike the F10 and Ctrl+F9 dialogs.
        /// </summary>
        private static void ShowFeedbackForm(Form pParent)
        {
            FIssueReport fIssue = new FIssueReport(pParent);
            fIssue.Show();
        }

        /// <summary>
        /// Filters accordion cells by the lower-cased text, using TextNoWater rather than Text.
        /// </summary>
        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            pnlAccordion.ApplyFilter(txtFilter.TextNoWater.ToLower());
        }

        /// <summary>
        /// Ticks each menu item when its accordion cell is visible, using the cell stored in the
        /// item's Tag by FillAccordion.
        /// </summary>
        private void mnuAccordion_Opening(object sender, CancelEventArgs e)
        {
            foreach (ToolStripMenuItem item in mnuAccordion.Items)
                item.Checked = ((WAccordionCell)item.Tag).Visible;
        }
        #endregion
        #region ICmdClient implementation

        /// <summary>
        /// Flag mask of the commands delivered to Command; others are not sent to this form.
        /// </summary>
        public ECmd AcceptedCommands
        {
            get { return ECmd.DataRowChanged | ECmd.DataTableChanged | ECmd.UserLoggedIn | ECmd.SyncProcessed; }
        }
        /// <summary>
        /// Message table changes check for unread messages, row changes drop caches, login rebuilds
        /// the accordion and applies saved cell visibility and map skin, and each sync runs
        /// SyncProcessed.
        /// </summary>
        public void Command(Cmd pCmd)
        {
            switch (pCmd.Command)
            {
                case ECmd.DataTableChanged:
                    if (pCmd.TableID == ETableID.TMessage)
                        CheckNewMessages();
                    break;
                case ECmd.DataRowChanged:
                    DropCaches(pCmd);
                    break;
                case ECmd.UserLoggedIn:
                    FillAccordion();
                    // Cell visibility is looked up by the menu item's Name, with true when the
                    // settings have no entry for it.
                    foreach (ToolStripMenuItem fMenuItem in mnuAccordion.Items)
                        ((WAccordionCell)fMenuItem.Tag).Visible = GGUser.Current.GuiSettings.AccordionVisibility.TryGetValue(fMenuItem.Name, true);
                    MapSkin.Current = MapSkin.GetByName(GGUser.Current.GuiSettings.MapSkin);                        
                    break;
                case ECmd.SyncProcessed:
                    SyncProcessed();
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Asks the server for a key asynchronously; GotGKey handles the reply.
        /// </summary>
        private void GetKeys()
        {
            RpcRequest<string> fReq = GGNetwork.Instance.GetGKey();
            fReq.Completed += new RpcCallHandler<string>(GotGKey);
            fReq.StartAsync();
        }
        /// <summary>
        /// Encrypts the received key with an XOR keyed by the map hash and stores it as Base64;
        /// settings are saved only when the stored value changes. An empty or null reply is
        /// ignored.
        /// </summary>
        private void GotGKey(RpcRequest<String> pRequest)
        {
            if (!string.IsNullOrEmpty(pRequest.Result))
            {
                string fNewKey = Convert.ToBase64String(new CXorEncryption(Encoding.UTF8.GetBytes(WWebMap.GMapHash)).EncryptBlock(Encoding.UTF8.GetBytes(pRequest.Result)));
                if (fNewKey != GGSettings.Instance.GKey)
                {
                    GGSettings.Instance.GKey = fNewKey;
                    GGSettings.Instance.Save();
                }
            }
        }

        /// <summary>
        /// A changed application row drops the caches of its transports and of its company, if it
        /// has one; a changed service row drops the caches of all transport and all companies.
        /// Other tables do nothing here.
        /// </summary>
        private void DropCaches(Cmd pCmd)
        {
            if (pCmd.TableID == ETableID.TApplication)
            {
                GGApplication app = pCmd.DataRow as GGApplication;
                foreach (GGTransport transport in app.TransportList)
                    transport.DropCache();
                if (app.Company != null)
                    app.Company.DropCache();
            }
            else if (pCmd.TableID == ETableID.TService)
            {
                foreach (GGTransport transport in GGTransport.GetAll())
                    transport.DropCache();
                foreach (GGCompany company in GGCompany.GetAll())
                    company.DropCache();
            }
        }

        /// <summary>
        /// The first-sync steps run once: only after FirstSync has gone false while the startup
        /// popup is still open. They close the popup, request the last tracker positions, check
        /// messages, send a statistic, broadcast FirstSyncProcessed, run auto export, fetch keys
        /// and start the service debt timer for five minutes. Company status is checked on every
        /// sync.
        /// </summary>
        private void SyncProcessed()
        {
            if (!GGSync.FirstSync)
            {
                if (mFirstSyncPopup != null)
                {
                    mFirstSyncPopup.Close();
                    mFirstSyncPopup = null;

                    RpcRequest<TrackingDataCell[]> fReq = GGNetwork.Instance.GetLastTrackerPositionsForAllTransport();
                    fReq.Completed += new RpcCallHandler<TrackingDataCell[]>(reqGetLastTrackerPositionsForAllTransport_Completed);
                    fReq.StartAsync();

                    CheckNewMessages();
                    GGNetwork.Instance.StatReport(
                        "AppSync",
                        Name,
                        Text,
                        (DateTime.Now - GGExplorerMain.StartTime).ToString(),
                        "");
                    BusinessLogic.Cmd.Do(ECmd.FirstSyncProcessed);
                    ReportExportXML.AutoExport();
                    GetKeys();
                    tmrServiceDebt.Interval = 300000;//5 МИНУТ РЕКЛАМНОЙ ПАУЗЫ
                    tmrServiceDebt.Start();
                }
            }
            CheckDebtors();
        }

        /// <summary>
        /// Asks for consent only while it has not been given. Yes stores the consent; No adds one
        /// to the decline count; the user is saved in both cases.
        /// </summary>
        private void CheckDataCollectAgreement()
        {
            if (!GGUser.Current.GuiSettings.AcceptedDataCollection)
            {
                if (GGMessageBox.Confirm("Согласно ЗУ «О защите персональных данных» (№ 2297-VI от 01.06.2010) с целью обеспечения документооборота и оперативного взаимодействия со структурами нашей компании (техническая поддержка, бухгалтерия, абонентский отдел) просим подтверждения вашего согласия на обработку персональных данных, указанных в свойствах пользователя (телефон, e-mail и т. п.) Данные могут быть использованы нашей компанией только с целью предоставления сервиса и не будут переданы третьим лицам.\r\nВы подтверждаете свое согласие на обработку персональных данных пользователей?"))
                {
                    GGUser.Current.GuiSettings.AcceptedDataCollection = true;
                }
                else
                {
                    GGUser.Current.GuiSettings.DataCollectionDeclineCount += 1;
                }
                GGUser.Current.Update();
            }
        }

        /// <summary>
        /// Обработка нечитанных сообщений
        /// </summary>
        private void CheckNewMessages()
        {
            // Shows one popup at most, then returns at the first unread message that is still
            // current.
            foreach (GGMessage fMessage in GGMessage.GetMessagesForMe())
                if (fMessage.Unread && !fMessage.IsOutOfDate)
                {
                    VPopup popup = new VPopup(default(ELogStatus), 0, "Вам повідомлення!", "Для Вас надійшли нові повідомлення! Натисніть тут, щоб прочитати", true);
                    popup.OnClosed += new EventHandler(ShowMessagePopup_OnClosed);
                    return;
                }
        }

        /// <summary>
        /// Removes itself from the popup, then marks as read every unread message that is still
        /// current.
        /// </summary>
        private void ShowMessagePopup_OnClosed(object pSender, EventArgs pArgs)
        {
            ((VPopup)pSender).OnClosed -= ShowMessagePopup_OnClosed;
            foreach (GGMessage fMessage in GGMessage.GetMessagesForMe())
                if (fMessage.Unread && !fMessage.IsOutOfDate)
                    fMessage.Read();
        }

        /// <summary>
        /// Normal companies get no alert, and the warning date is left unchanged. Debtor and
        /// Limited get at most one alert per calendar day. Disabled and Archive get one on every
        /// sync with no wait, and the main form closes after the dialog. Any other status still
        /// stores today's date.
        /// </summary>
        private void CheckDebtors()
        {
            if (GGCompany.Selected.Status == ECompanyStatus.Normal)
                return;
            FAlert f = null;
            int fWait = 10;
            switch (GGCompany.Selected.Status)
            {
                case ECompanyStatus.Debtor:
                    if (GGSettings.Instance.LastWarningShowDate.Date == DateTime.Now.Date)
                        return;
                    f = FAlert.Prepare(
                        PrepareCompanyStatusText(Resources.StatusDebtor),
                        "Увага!", false, MessageBoxButtons.OKCancel, Resources.givememymoney);
                    fWait = 10;
                    break;
                case ECompanyStatus.Disabled:
                case ECompanyStatus.Archive:
                    f = FAlert.Prepare(
                        PrepareCompanyStatusText(Resources.StatusDisabled),
                        "Увага!", false, MessageBoxButtons.OKCancel, Resources.givememymoney);
                    fWait = 0;
                    break;
                case ECompanyStatus.Limited:
                    if (GGSettings.Instance.LastWarningShowDate.Date == DateTime.Now.Date)
                        return;
                    f = FAlert.Prepare(
                        PrepareCompanyStatusText(Resources.StatusLimited),
                        "Увага!", false, MessageBoxButtons.OKCancel, Resources.givememymoney);
                    fWait = 15;
                    break;
            }
            // The pay button has DialogResult None, so clicking it runs the payment and leaves the
            // alert open. A positive fWait is passed to StartEnableTimer, 10 seconds for debtors
            // and 15 for limited. With no wait the main form is closed after the dialog.
            if (f != null)
            {
                f.btnPairLeft.Text = "Сплата";
                f.btnPairLeft.Click += new EventHandler(btnPay_Click);
                f.btnPairLeft.DialogResult = DialogResult.None;
                f.btnPairRight.Text = "Закрити";
                if (fWait > 0)
                    f.StartEnableTimer(fWait, false);
                f.ShowDialog();
                if (fWait <= 0)
                    Close();
            }
            // Saved after the check for any non-Normal status, shown or not, which is what limits
            // the daily alerts.
            GGSettings.Instance.LastWarningShowDate = DateTime.Now.Date;
            GGSettings.Instance.Save();
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            PayAction();
        }
        /// <summary>
        /// If the company's agent accepts online payment, the amount is shown with two decimals and
        /// the payment URL opened on confirmation. Otherwise a bill is built from a template, with
        /// the company Tag set to today's date as yyMMdd, a slash and the contract number, and
        /// loaded into a new hidden browser whose print preview opens when the page has loaded.
        /// </summary>
        public void PayAction()
        {
            PaymentInfo payInfo = GGCompany.Selected.Billing.GetPaymentInfo();
            if (GGCompany.Selected.Agent.CanPayOnline)
            {
                if (GGMessageBox.Confirm(string.Concat("Сума до оплати складає ", payInfo.ToPay.ToString("f2"), "грн. Оплатити зараз?")))
                {
                    GGExplorerMain.StartProcess(payInfo.Url);
                }
            }
            else
            {
                GGCompany.Selected.Tag = DateTime.Now.ToString("yyMMdd") + "/" + GGCompany.Selected.ContractNumber;
                string fBill = FBillingDocs.ProcessTemplate(GGCompany.Selected, DateTime.Now.Date, EBillingDocType.Bill);
                WebBrowser fBrowser = new WebBrowser();
                Controls.Add(fBrowser);
                fBrowser.DocumentCompleted += wb_DocumentCompleted;
                fBrowser.Width = 1024;
                fBrowser.Height = 768;
                fBrowser.DocumentText = fBill;
            }
        }

        /// <summary>
        /// Opens print preview for the loaded bill, then takes that browser off the form.
        /// </summary>
        void wb_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            WebBrowser fBrowser = (WebBrowser)sender;
            fBrowser.ShowPrintPreviewDialog();
            Controls.Remove(fBrowser);
        }

        /// <summary>
        /// Unsubscribes itself so it runs once. Only positions for transport with both tracking and
        /// list access are converted to Mercator and fed to their trackers, but the full result is
        /// broadcast. After that the usage statistics question is asked once while the setting is
        /// below zero (1 agree, 0 decline), and the login change dialog is shown if flagged.
        /// </summary>
        private void reqGetLastTrackerPositionsForAllTransport_Completed(RpcRequest<TrackingDataCell[]> pRequest)
        {
            pRequest.Completed -= new RpcCallHandler<TrackingDataCell[]>(reqGetLastTrackerPositionsForAllTransport_Completed);
            if (pRequest.Result != null)
            {
                foreach (TrackingDataCell fCell in pRequest.Result)
                    if (fCell.Transport != null && fCell.Transport.Can(ETransportAccess.Tracking) && fCell.Transport.Can(ETransportAccess.ViewList))
                    {
                        fCell.Position = GeoTools.WorldToMercator(fCell.Position);
                        fCell.Tracker.NewTrackingCell(fCell);
                    }
                BusinessLogic.Cmd.Do(ECmd.TrackerDataUpdated, pRequest.Result);
            }

            if (GGUser.Current.GuiSettings.UserStatReport < 0)
            {
                switch (MessageBox.Show("Для покращення якості продукту включено модуль збору статистики використання GG-Explorer.\r\nЦя статистика дозволить Вам брати участь у розвитку наступної версії програми,\r\nпосилюючи акценти розробників на потрібних функціях.\r\nКонфіденційні дані не збиратимуться.\r\n\r\nНатисніть\r\nТак – якщо згодні на збір даних про використання програми\r\nНі - якщо не хочете підказати розробникам як покращити продукт\r\n\r\nЦе меню можна змінити в меню програми: 'Налаштування'->'Система'.\r\nЯкщо сумніваєтеся у виборі, докладніше пояснить фахівець тих. підтримки:\r\n+38(000)123-45-67 (у голосовому меню вибрати цифру 2).",
                    "Увага!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        GGNetwork.Instance.StatReport("UsageStatAgree", Name, Text, "Yes", "");
                        GGUser.Current.GuiSettings.UserStatReport = 1;
                        break;

                    case DialogResult.No:
                        GGNetwork.Instance.StatReport("UsageStatAgree", Name, Text, "No", "");
                        GGUser.Current.GuiSettings.UserStatReport = 0;
                        break;
                }
                GGUser.Current.ScheduleUpdate();
            }

            if (GGUser.Current.GuiSettings.NeedToChangeLogin)
            {
                FChangeLogin fCtrl = new FChangeLogin(GGUser.Current);
                fCtrl.ShowDialog();
            }
        }

        /// <summary>
        /// Replaces [client] with the user's display name and [date] with the first day of next
        /// month as dd.MM.yyyy; in December AddMonths rolls the year forward too.
        /// </summary>
        private string PrepareCompanyStatusText(string pText)
        {
            return
                pText.Replace(@"[client]", BusinessLogic.GGUser.Current.DisplayName).Replace(@"[date]", new DateTime(DateTime.Now.AddMonths(1).Year, DateTime.Now.AddMonths(1).Month, 1).ToString("dd.MM.yyyy"));
        }

        /// <summary>
        /// IsActive follows the form's activation, so other code can tell whether the main window
        /// has focus.
        /// </summary>
        private void FMain_Deactivate(object sender, EventArgs e)
        {
            IsActive = false;
        }

        private void FMain_Activated(object sender, EventArgs e)
        {
            IsActive = true;
        }

        /// <summary>
        /// Stops itself on the first tick after 2 seconds.
        /// </summary>
        private void tmrFilter_Tick(object sender, EventArgs e)
        {
            tmrFilter.Stop();
        }

        /// <summary>
        /// Starts a one-shot 5-second timer that then forces a full garbage collection.
        /// </summary>
        public void ScheduleGC()
        {
            tmrScheduleGC.Start();
        }
        private void tmrScheduleGC_Tick(object sender, EventArgs e)
        {
            tmrScheduleGC.Stop();
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
            CLog.Instance.AppendDebug("GC.Collected");
        }

        /// <summary>
        /// Runs once per start. The alert shows only if the service debt is over 0.01 and at least
        /// 3 whole days have passed since it was last shown. Yes asks for the bill again, No asks
        /// for a manager, anything else reports it closed; the date is saved whatever the choice.
        /// </summary>
        private void tmrServiceDebt_Tick(object sender, EventArgs e)
        {
            tmrServiceDebt.Stop();
            if (BusinessLogic.GGCompany.Selected.ServiceDebt > 0.01m)
                if ((DateTime.Now.Date - GGSettings.Instance.LastServiceDebtShowDate).TotalDays >= 3)
                {
                    FAlert f = FAlert.Prepare("Ваше замовлення виконане!\r\n\r\nНаші спеціалісти провели обслуговування системи GPS моніторингу на вашому транспорті. Ми дуже прагнемо оперативно реагувати на ваші заявки та будемо вдячні за швидку оплату рахунку.\r\nЯкщо у вас виникли питання – задайте їх менеджеру.\r\nЗ повагою, команда GG-Tech.", "Інформування про проведений сервіс",false,  MessageBoxButtons.YesNo, Resources.givememymoney);
                    f.btnPairLeft.Text = "Повторити рахунок";
                    f.btnPairRight.Text = "Питання";
                    f.StartEnableTimer(10, false);
                    switch (f.ShowDialog())
                    {
                        case DialogResult.Yes:
                            GGNetwork.Instance.ServiceDebtResult("repeat").StartAsync();
                            GGMessageBox.Info("Дякую! Рахунок буде повторно надіслано електронною поштою протягом дня!");
                            break;
                        case DialogResult.No:
                            GGNetwork.Instance.ServiceDebtResult("question").StartAsync();
                            GGMessageBox.Info("Дякую! Провідний менеджер зв'яжеться з Вами протягом дня!");
                            break;
                        default:
                            GGNetwork.Instance.ServiceDebtResult("closed").StartAsync();
                            break;
                    }
                    GGSettings.Instance.LastServiceDebtShowDate = DateTime.Now.Date;
                    GGSettings.Instance.Save();
                }
        }

        /// <summary>
        /// Opens the filter menu above the button only when it is not already shown.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e)
        {
            if (!LogistFilter.Menu.Visible)
                LogistFilter.CreateFilterMenu().Show(btnFilter, new Point(0, 0), ToolStripDropDownDirection.AboveRight);
        }




        /// <summary>
        /// Shared by all map controls; SetMap passes CustomMapObjects to each new map and drops its
        /// caches on a switch.
        /// </summary>
        public readonly GeoEngine GeoRegions = new GeoEngine();
        public readonly CustomMapObjectList CustomMapObjects = new CustomMapObjectList();
        /// <summary>
        /// Registered as a command client at startup stage 3 and added to the map objects at stage
        /// 5.
        /// </summary>
        public readonly VCursor MapCursor = new VCursor();
        public readonly LogistFilter LogistFilter = new LogistFilter();

        /// <summary>
        /// The filter button is shown only when the selected accordion cell lists transport,
        /// grouped either by transport group or by company.
        /// </summary>
        private void pnlAccordion_SelectedCellChanged()
        {
            btnFilter.Visible = pnlAccordion.SelectedCell.Content is WAccObjects<GGTransport, GGTransportGroup> || pnlAccordion.SelectedCell.Content is WAccObjects<GGTransport, GGCompany>;
        }
    }
}
