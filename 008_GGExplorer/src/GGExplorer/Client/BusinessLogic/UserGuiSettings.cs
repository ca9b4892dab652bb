/*
 * Holds one user's GUI preferences in a shape XmlSerializer can read and write: public fields
 * become XML attributes or child elements, and fields marked XmlIgnore stay in memory only. Grids,
 * forms and data editors are matched to saved entries by name and read or written through the
 * Load/Save and Get/Set methods, and the grid and form methods report changes through the owning
 * User, so User must be set before they run. Map-object visibility lives in a nested dictionary
 * that is not serialized. OnPreSerialize flattens it into a string map before saving, and
 * OnDeserialized rebuilds it after loading, so both calls must surround every save and load. Dock
 * bar layouts are filled lazily with defaults when a requested side is missing.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Text;
using GGExplorer.Client.Common;
using GGExplorer.Client.Controls.Editor;
using GGExplorer.Client.Forms;
using GGExplorer.Common;
using GGExplorer.DataLib;
using gartenix.Core;
using gartenix.Data;
using gartenix.GL;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace GGExplorer.Client.BusinessLogic {
   /// <summary>
   /// Snapshot of one DataGridView column; Order holds the column's DisplayIndex, not its position
   /// in the Columns collection.
   /// </summary>
   public class GridColumnSettings {
      [XmlAttribute]
      public string ColName;
      [XmlAttribute]
      public int Width;
      [XmlAttribute]
      public int Order;
      [XmlAttribute]
      public bool Visible;
   }

   /// <summary>
   /// Saved layout of one grid, looked up by GridName; SortedColumn holds the name of the sort
   /// column, or the empty string when the grid was unsorted.
   /// </summary>
   public class GridViewSettings {
      [XmlAttribute]
      public SortOrder SortOrder;
      [XmlAttribute]
      public string GridName;
      [XmlAttribute]
      public string SortedColumn = "";
      public List<GridColumnSettings> Columns = new List<GridColumnSettings>();
   }

   /// <summary>
   /// Sensor ids chosen for one transport inside a runtime report profile.
   /// </summary>
   public class RuntimeReportTransport {
      public List<int> Sensors = new List<int>();
      [XmlAttribute]
      public long TransportID;
   }

   public class RuntimeReportProfile {
      public List<RuntimeReportTransport> Transport = new List<RuntimeReportTransport>();
   }
   public class UserGuiSettings {
      /// <summary>
      /// Owner that is told about changes; it is excluded from XML, so whoever loads these settings
      /// must assign it before SaveDataGridView, LoadForm or SaveForm runs.
      /// </summary>
      [XmlIgnore]
      internal GGUser User;

      public List<long> ReadMessages = new List<long>();
      public List<string> SentCommands = new List<string>();
      /// <summary>
      /// Entries are matched by EntityTypeName; see GetDataEditorSettings and
      /// SetDataEditorSettings.
      /// </summary>
      public List<DataEditorSettings> DataEditorConfing = new List<DataEditorSettings>();
      public List<FormViewSettings> FormViewConf = new List<FormViewSettings>();
      public List<GridViewSettings> GridViewConfig = new List<GridViewSettings>();
      [XmlAttribute]
      public bool ShowCompactReportByDefault;
      /// <summary>
      /// Maps Type.ToString() to per-object visibility flags; it is not written to XML and is
      /// rebuilt from MapObjectsVisibilityValue in OnDeserialized.
      /// </summary>
      [XmlIgnore]
      public CDictionary<string, CDictionary<long, bool>> MapObjectsVisibility = new CDictionary<string, CDictionary<long, bool>>();
      /// <summary>
      /// Serialized form of MapObjectsVisibility, one string per type, e.g. "5:1|7:0|" for object 5
      /// visible and object 7 hidden.
      /// </summary>
      public CDictionary<string, string> MapObjectsVisibilityValue = new CDictionary<string, string>();
      public CDictionary<string, bool> AccordionVisibility = new CDictionary<string, bool>();
      public CDictionary<string, bool> GroupReportGridColumns = new CDictionary<string, bool>();
      public CDictionary<long, bool> AccordionExpand = new CDictionary<long, bool>();
      public CDictionary<string, List<GridColumnSettings>> TrackingDataTablePresets = new CDictionary<string, List<GridColumnSettings>>();
      [XmlAttribute]
      public string MapSkin = "atlas";
      [XmlAttribute]
      public string LastAccordionFilter = "";
      [XmlAttribute]
      public int TailMaxSize = 50;
      [XmlAttribute]
      public int TailShadeSize = 20;
      [XmlAttribute]
      public ETransportShowType TransportShowType;
      [XmlAttribute]
      public ETrackingLineMode TrackingLineColorMode;
      [XmlAttribute]
      public ETrackingLineMode TrackingLineWidthMode;
      public ColorGL TrackingLineCustomColor;
      [XmlAttribute]
      public float TrackingLineCustomWidth = 2;
      [XmlAttribute]
      public ETrackingDotMode TrackingDotMode;
      public ColorGL TrackingDotCustomColor;
      [XmlAttribute]
      public float TrackingDotCustomSize;
      [XmlAttribute]
      public int MinTrackingDotDistance = 10;


      public ColorGL ReportAxisColor = new ColorGL(255, 0, 0, 0);
      public ColorGL ReportBackColor = new ColorGL(255, 255, 255, 255);
      public ColorGL ReportGridColor = new ColorGL(255, 200, 200, 200);

      [XmlAttribute]
      public int FilterRefreshInterval = 1000;
      public ToolStripItemDisplayStyle ToolStripButtonsStyle = ToolStripItemDisplayStyle.Image;
      [XmlAttribute]
      public bool GoogleAgreement = false;
      [XmlAttribute]
      public int GoogleAgreementValue = 0;

      [XmlAttribute]
      public bool ShowNightInReports = true;
      /// <summary>
      /// System.Drawing colors convert implicitly to ColorGL here.
      /// </summary>
      public ColorGL ReportSelectionColor = Color.LightSkyBlue;
      public ColorGL ReportSpeedChartColor = Color.Orange;
      public ColorGL ReportGSMChartColor = Color.Coral;
      public int ReportShortInfoWidth = 200;
      [XmlAttribute]
      public bool ReportShortInfoVisible;
      public CDictionary<char, string> ImportZone = new CDictionary<char, string>();
      public CDictionary<char, string> ImportMark = new CDictionary<char, string>();

      [XmlAttribute]
      public System.DateTime VisicomLimitDate;
      [XmlAttribute]
      public int VisicomCounter;
      [XmlAttribute]
      public DateTime LastEdgeReportTime;
      [XmlAttribute]
      public string LastLogbarPage;
      [XmlAttribute]
      public string TrackingDataLastPreset = "";
      [XmlAttribute]
      public long LastRoutedTransport;
      [XmlAttribute]
      public int LastAdminTab;
      /// <summary>
      /// The default depends on CSystemTools.GetCpuClock(0) at construction: 0.5 when it reports
      /// more than 2000, otherwise 0; a value read from XML replaces it.
      /// </summary>
      [XmlAttribute]
      public float TrackerDriveAnimationTimer = CSystemTools.GetCpuClock(0) > 2000 ? 0.5f : 0;
      /// <summary>
      /// Same kind of default with an inclusive threshold of 1500: 2.0 at or above it, otherwise 0.
      /// </summary>
      [XmlAttribute]
      public float MapMoveTime = (CSystemTools.GetCpuClock(0) >= 1500) ? 2.0f : 0.0f;
      [XmlAttribute]
      public float TravelCostCoef = 1;
      [XmlAttribute]
      public float TravelCostFuelCost = 8;
      [XmlAttribute]
      public bool NeedToChangeLogin = false;
      [XmlAttribute]
      public float DriveReportDetailsHeightPerc = 0.5f;
      [XmlAttribute]
      public bool ShowTransporTitle = true;
      [XmlAttribute]
      public string TransportNameFormat = "";
      [XmlAttribute]
      public EStabilityEventType StabilityFilter = EStabilityEventType.BreakByDistance;
      [XmlAttribute]
      public string LastEmailDestination = "";
      /// <summary>
      /// Подтверждение на сбор статистики согласия на использование данных
      /// </summary>
      [XmlAttribute]
      public bool AcceptedDataCollection = false;
      /// <summary>
      /// Количество попыток отключить сбор статистики согласия на использование данных
      /// </summary>
      [XmlAttribute]
      public int DataCollectionDeclineCount = 0;

      [XmlAttribute]
      public bool OpenRequestsAfterAdd = true;
      [XmlAttribute]
      public DateTime LastActivity;

      [XmlAttribute]
      public int CurrentRuntimeReportProfile = 1;
      /// <summary>
      /// Four fixed profile slots next to CurrentRuntimeReportProfile, which starts at 1.
      /// </summary>
      public RuntimeReportProfile RuntimeReportProfile1 = new RuntimeReportProfile();
      public RuntimeReportProfile RuntimeReportProfile2 = new RuntimeReportProfile();
      public RuntimeReportProfile RuntimeReportProfile3 = new RuntimeReportProfile();
      public RuntimeReportProfile RuntimeReportProfile4 = new RuntimeReportProfile();
      /// <summary>
      /// One entry per dock side is expected; FillDefault rebuilds either list when its count is
      /// not 4.
      /// </summary>
      public List<BarSettings> BarSettings = new List<BarSettings>();
      public List<BarSettings> ReportBarSettings = new List<BarSettings>();

      [XmlAttribute]
      public float RuntimeReportBarHeight = 0.3f;
      [XmlAttribute]
      public float RuntimeReportPrevBarHeight = 0.2f;
      [XmlAttribute]
      public float RuntimeReportBarWidth = 0.5f;
      [XmlAttribute]
      public float RuntimeReportPrevBarWidth = 0.3f;

      [XmlAttribute]
      public int UserStatReport = -1;
      [XmlAttribute]
      public long LastActivateTrackerCopy = -1;
      [XmlAttribute]
      public int TrackerFlashTimeout = 60;
      [XmlAttribute]
      public int TrackerFlashTryCount = 10;
      public string ServiceQueryUrl = "https://project.tracker.example/issues?query_id=332";

      /// <summary>
      /// Rebuilds the report bars as copies of the main bars for left, right, top and bottom, so
      /// the report layout starts from the user's current main layout. GetBarSettings may fill the
      /// main defaults first if a side is missing. The bottom and right report bars then get fixed
      /// sizes and stay pinned.
      /// </summary>
      private void FillReportBar() {
         ReportBarSettings.Clear();
         ReportBarSettings.Add(GetBarSettings(DockStyle.Left).CloneSettings());
         ReportBarSettings.Add(GetBarSettings(DockStyle.Right).CloneSettings());
         ReportBarSettings.Add(GetBarSettings(DockStyle.Top).CloneSettings());
         ReportBarSettings.Add(GetBarSettings(DockStyle.Bottom).CloneSettings());

         BarSettings bar = GetReportBarSettings(DockStyle.Bottom);
         bar.AutoHide = false;
         bar.Width = 0.5f;
         bar.Height = 0.3f;

         BarSettings bar2 = GetReportBarSettings(DockStyle.Right);
         bar2.AutoHide = false;
         bar2.Height = 0.5f;
         bar2.Width = 0.20f;
      }

      /// <summary>
      /// Returns the first bar docked on pDock. If none matches, the whole list is replaced with
      /// the four defaults and the lookup runs again, so existing custom bars are discarded, not
      /// merged.
      /// </summary>
      public BarSettings GetBarSettings(DockStyle pDock) {
         foreach (BarSettings settings in BarSettings) {
            if (settings.Dock == pDock) {
               return settings;
            }
         }
         FillDefaultBar();
         return GetBarSettings(pDock);
      }

      /// <summary>
      /// Same lookup for report bars; a miss rebuilds them all from the main bars through
      /// FillReportBar.
      /// </summary>
      public BarSettings GetReportBarSettings(DockStyle pDock) {
         foreach (BarSettings settings in ReportBarSettings) {
            if (settings.Dock == pDock) {
               return settings;
            }
         }
         FillReportBar();
         return GetReportBarSettings(pDock);
      }
      /// <summary>
      /// Default layout for top, right, bottom and left, none auto-hidden. Width and Height are
      /// fractions; the top bar keeps whatever sizes a new BarSettings starts with.
      /// </summary>
      private void FillDefaultBar() {
         BarSettings.Clear();
         BarSettings data = new BarSettings();
         data.AutoHide = false;
         data.Dock = DockStyle.Top;
         BarSettings.Add(data);

         data = new BarSettings();
         data.AutoHide = false;
         data.Dock = DockStyle.Right;
         data.Height = 0.3f;
         data.Width = 0.1f;
         BarSettings.Add(data);

         data = new BarSettings();
         data.AutoHide = false;
         data.Dock = DockStyle.Bottom;
         data.Height = 0.1f;
         data.Width = 0.4f;
         BarSettings.Add(data);

         data = new BarSettings();
         data.AutoHide = false;
         data.Dock = DockStyle.Left;
         data.Height = 0.77f;
         data.Width = 0.12f;
         BarSettings.Add(data);
      }

      /// <summary>
      /// Concatenates the Name of the control and of each ancestor, innermost first, with no
      /// separator; e.g. a button "ok" on a form "main" gives "okmain".
      /// </summary>
      private string GetControlFullName(Control pCtrl) {
         string fullPath = "";
         while (pCtrl != null) {
            fullPath += pCtrl.Name;
            pCtrl = pCtrl.Parent;
         }
         return fullPath;
      }

      /// <summary>
      /// Creates or reuses the entry named after the grid and replaces its column list wholesale,
      /// so columns no longer on the grid drop out of the settings. It then asks User to schedule
      /// an update.
      /// </summary>
      public void SaveDataGridView(DataGridView pGrid) {
         GridViewSettings settings = GridViewConfig.Find(pSett => pSett.GridName == pGrid.Name);
         if (settings == null) {
            settings = new GridViewSettings();
            settings.GridName = pGrid.Name;
            GridViewConfig.Add(settings);
         }
         settings.Columns.Clear();
         foreach (DataGridViewColumn column in pGrid.Columns) {
            GridColumnSettings columnSettings = new GridColumnSettings();
            columnSettings.ColName = column.Name;
            columnSettings.Order = column.DisplayIndex;
            columnSettings.Width = column.Width;
            columnSettings.Visible = column.Visible;
            settings.Columns.Add(columnSettings);
         }

         settings.SortOrder = pGrid.SortOrder;
         // SortedColumn is null when the grid is unsorted; the empty name is stored in that case.
         settings.SortedColumn = pGrid.SortedColumn == null ? "" : pGrid.SortedColumn.Name;
         settings.SortOrder = pGrid.SortOrder;
         User.ScheduleUpdate();
      }   

      /// <summary>
      /// Applies the saved width, order and visibility to columns that still exist by name; saved
      /// columns missing from the grid are skipped. The same grid instance is returned, untouched
      /// when no entry exists. Any exception is logged and swallowed, which can leave the grid
      /// partly restored.
      /// </summary>
      public DataGridView LoadDataGridView(DataGridView pGrid) {
         try {
            GridViewSettings settings = GridViewConfig.Find(pSett => pSett.GridName == pGrid.Name); 
            if (settings == null) {
               return pGrid;
            }
            foreach (GridColumnSettings columnSettings in settings.Columns) {
               if (pGrid.Columns.Contains(columnSettings.ColName)) {
                  DataGridViewColumn column = pGrid.Columns[columnSettings.ColName];
                  column.Width = columnSettings.Width;
                  // DataGridView rejects a DisplayIndex outside 0..Count-1, so with 5 columns a
                  // saved Order of 7 leaves that column where it is.
                  if (columnSettings.Order < pGrid.Columns.Count) {
                     column.DisplayIndex = columnSettings.Order;
                  }
                  column.Visible = columnSettings.Visible;
               }
            }
            // The grid is re-sorted only if the saved sort column exists; any SortOrder other than
            // Ascending sorts descending.
            if (pGrid.Columns.Contains(settings.SortedColumn)) {
               pGrid.Sort(pGrid.Columns[settings.SortedColumn], settings.SortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
            }
         } catch (Exception ex) {
            CLog.Instance.AppendError(ex);
         }
         return pGrid;
      }

      /// <summary>
      /// Keyed by the form's runtime class name, so every instance of one form class shares a
      /// single entry. The first time a class is seen, its current size and opacity are recorded
      /// and User is updated; after that, the stored values are applied. Position is not stored.
      /// </summary>
      public void LoadForm(Form pForm) {
         string formType = pForm.GetType().Name;
         FormViewSettings settings = FormViewConf.Find(pSett => pSett.FormName == formType);
         if (settings == null) {
            settings = new FormViewSettings();
            settings.Width = pForm.Width;
            settings.Height = pForm.Height;
            settings.FormName = formType;
            settings.Opacity = pForm.Opacity;
            FormViewConf.Add(settings);
            User.Update();
         } else {
            pForm.Width = settings.Width;
            pForm.Height = settings.Height;
            pForm.Opacity = settings.Opacity;
         }
      }

      /// <summary>
      /// User is updated only when a value actually changed. Opacity is a double, so it is compared
      /// with a 0.00001 tolerance rather than exactly.
      /// </summary>
      public void SaveForm(Form pForm) {
         string formType = pForm.GetType().Name;
         FormViewSettings settings = FormViewConf.Find(pSett => pSett.FormName == formType);
         if (settings == null) {
            settings = new FormViewSettings();
            settings.Width = pForm.Width;
            settings.Height = pForm.Height;
            settings.FormName = formType;
            settings.Opacity = pForm.Opacity;
            FormViewConf.Add(settings);
            User.Update();
         } else if (settings.Height != pForm.Height || settings.Width != pForm.Width || Math.Abs(settings.Opacity - pForm.Opacity) > 0.00001) {
            settings.Width = pForm.Width;
            settings.Height = pForm.Height;
            settings.Opacity = pForm.Opacity;
            User.Update();
         }
      }
     
      /// <summary>
      /// Rebuilds either bar list unless it holds exactly four entries.
      /// </summary>
      public void FillDefault() {
         if (BarSettings.Count != 4) {
            FillDefaultBar();
         }
         if (ReportBarSettings.Count != 4) {
            FillReportBar();
         }
      }

      /// <summary>
      /// Call after XML deserialization. It repairs bar sizes, creates report bars if there are
      /// none, lets each data editor entry finish its own loading, and rebuilds
      /// MapObjectsVisibility from the string form.
      /// </summary>
      public void OnDeserialized() {
         foreach (BarSettings barSettings in BarSettings) {
            // Main bar sizes must be fractions in (0.001, 1]; a value outside that range, e.g. 0
            // or 1.5, becomes 0.5. Report bars are not checked here.
            if (barSettings.Width <= 0.001) {
               barSettings.Width = 0.5f;
            }
            if (barSettings.Height <= 0.001) {
               barSettings.Height = 0.5f;
            }
            if (barSettings.Width > 1) {
               barSettings.Width = 0.5f;
            }
            if (barSettings.Height > 1) {
               barSettings.Height = 0.5f;
            }
         }

         if (ReportBarSettings.Count == 0) {
            FillReportBar();
         }
         foreach (DataEditorSettings settings in DataEditorConfing) {
            settings.OnDeserialized();
         }
         MapObjectsVisibility.Clear();
         // Enumerating a CDictionary yields its keys, as used throughout this class.
         foreach (string entityTypeName in MapObjectsVisibilityValue) {
            // "5:1|7:0|" splits into "5:1", "7:0" and an empty tail. The tail and any piece
            // without exactly one colon are skipped, and only "1" counts as visible.
            string[] values = MapObjectsVisibilityValue[entityTypeName].Split('|');
            CDictionary<long, bool> details = new CDictionary<long, bool>();
            foreach (string value in values) {
               string[] items = value.Split(':');
               if (items.Length != 2) {
                  continue;
               }
               details[CConvert.GetLong(items[0])] = items[1] == "1";
            }
            MapObjectsVisibility[entityTypeName] = details;
         }
      }

      /// <summary>
      /// Call before XML serialization. It lets data editor entries prepare and flattens
      /// MapObjectsVisibility into MapObjectsVisibilityValue. The target is cleared first, so a
      /// type with an empty or null map is dropped.
      /// </summary>
      public void OnPreSerialize() {
         foreach (DataEditorSettings settings in DataEditorConfing) {
            settings.OnPreSerialize();
         }
         MapObjectsVisibilityValue.Clear();
         foreach (string entityTypeName in MapObjectsVisibility) {
            CDictionary<long, bool> details = MapObjectsVisibility[entityTypeName];
            if (details != null && details.Count > 0) {
               // Pre-sized at 25 characters per entry; e.g. {5: true, 7: false} yields "5:1|7:0|",
               // whose trailing separator the parser skips.
               StringBuilder sb = new StringBuilder(25 * details.Count);
               foreach (long id in details) {
                  bool visible = details[id];
                  sb.Append(id);
                  sb.Append(":");
                  sb.Append(visible ? "1|" : "0|");
               }
               MapObjectsVisibilityValue[entityTypeName] = sb.ToString();
            }
         }
      }

      /// <summary>
      /// Returns null when no entry has that name.
      /// </summary>
      public DataEditorSettings GetDataEditorSettings(string pEntityTypeName) {
         return DataEditorConfing.Find(pSett => pSett.EntityTypeName == pEntityTypeName);
      }

      /// <summary>
      /// Stamps the name onto pSettings, then either replaces the first entry with that name or
      /// appends, so the list holds the given instance itself.
      /// </summary>
      public void SetDataEditorSettings(string pEntityTypeName, DataEditorSettings pSettings) {
         pSettings.EntityTypeName = pEntityTypeName;
         for (int i = 0; i < DataEditorConfing.Count; i++) {
            if (DataEditorConfing[i].EntityTypeName == pEntityTypeName) {
               DataEditorConfing[i] = pSettings;
               return;
            }
         }
         DataEditorConfing.Add(pSettings);
      }

      public bool GetObjectVisibility(Type pType, long pID) {
         return GetObjectVisibility(pType, pID, false);
      }
      /// <summary>
      /// The type key is pType.ToString(), the full type name. pDefault is returned when either the
      /// type or the id has no entry.
      /// </summary>
      public  bool GetObjectVisibility(Type pType, long pID, bool pDefault) {
         CDictionary<long, bool> details = MapObjectsVisibility.TryGetValue(pType.ToString());
         if (details != null) {
            return details.TryGetValue(pID, pDefault);
         }
         return pDefault;
      }      

      /// <summary>
      /// Creates the per-type map on first use. The change lives in memory only until
      /// OnPreSerialize copies it into the serialized string form.
      /// </summary>
      public void SetObjectVisibility(Type pType, long pID, bool pVisible) {
         CDictionary<long, bool> details = MapObjectsVisibility.TryGetValue(pType.ToString());
         if (details == null) {
            details = new CDictionary<long, bool>();
            MapObjectsVisibility[pType.ToString()] = details;
         }
         details[pID] = pVisible;
      }

      [XmlAttribute]
      public string IPMask;

      [XmlAttribute]
      public string GGVersion;
   }
}
