/*
 * Loads the tracking data of one transport for a report period and computes the report from it. It
 * also exposes the results as properties and as WinForms views that are built on first use, and
 * draws the track on the map. Start creates a ReportDataLoader, and its completion handler checks
 * the data and access, then runs Calculate on a new thread. Calculate prepares DataRaw and runs
 * two helper threads. CalcThreadProc2 builds halts, distance, motohours, zones and trips, while
 * CalcThreadProc1 filters sensors and then waits on mHaltsCalcFinished before it computes fuel; an
 * asynchronous odometer request signals mOdometerCalcFinished. The Completed event is raised
 * through GGData.SyncRoot.BeginInvoke on every exit path. After a successful run the object
 * registers itself as a custom map object, and the mouse and key handlers then move Selection over
 * the drawn cells.
 */
using gartenix.Calc.Geometry2;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.Client.Map;
using GGExplorer.Client.Controls.ReportPanel;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Network;
using GGExplorer.Client.Tools;
using GGExplorer.Client.Controls;
using gartenix.Calc;
using gartenix.Core;
using gartenix.Communication.RPC;
using gartenix.Communication.Client;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Drawing;
using gartenix.GL;
using SharpSvn;
using GGExplorer.Tools;
using GGExplorer.Common;
using GGExplorer.DataLib;
using DataRow = GGExplorer.DataLib.TStabilityReportRow;

namespace GGExplorer.Client.Report
{
  /// <summary>
  /// Signature of the Completed event; the handler gets the same result object and reads State and
  /// Error to tell success, failure or cancellation apart.
  /// </summary>
  internal delegate void ReportCompleteHandler(ReportResult pResult);

  /// <summary>
  /// Объект содержит результат построения отчета по истории перемещения.
  /// </summary>
  internal class ReportResult: IDisposable, ICustomMapObject, IComparable
  {
    /// <summary>
    /// Raised through GGData.SyncRoot.BeginInvoke from mLoader_Completed on load failure, no data
    /// or denied access, and from the finally block of Calculate, so it also fires after errors and
    /// cancellation.
    /// </summary>
    public event ReportCompleteHandler Completed;
    /// <summary>
    /// Raised directly on the CalcThreadProc1 thread at the end of CalcFuelDepletion. At that point
    /// the overall fuel figures are set but FuelBySensor is not yet filled.
    /// </summary>
    public event EventHandler DepletionChanged;
    /// <summary>
    /// Raised directly from the loader completion callback before any state check, so it also fires
    /// when loading failed or was cancelled.
    /// </summary>
    public event EventHandler DataLoaded;

    /// <summary>
    /// ZoneTracking holds zone enter and exit events from TrackZones, TripTracking holds trip enter
    /// and exit events from TrackTrip, and DriveReport holds the movement stretches between halts
    /// from CollectDrive.
    /// </summary>
    public List<ZoneTrackingCell> ZoneTracking = new List<ZoneTrackingCell>();
    public List<TripTrackingCell> TripTracking = new List<TripTrackingCell>();
    public List<ReportDriveCell> DriveReport = new List<ReportDriveCell>();

    /// <summary>
    /// Supplies the transport, the DateFrom/DateTo period and the intervals used to filter the
    /// loaded data; every calculation reads its configuration through Request.TransportSingle.
    /// </summary>
    public readonly GGReport Request;
    public readonly ReportSelection Selection;
    /// <summary>
    /// Stays null for a single report; when it is set, Start does not throw on missing service
    /// access and goes on loading.
    /// </summary>
    public readonly ReportGroup GroupReport;
    public bool NeedCreateViews;
    public bool FilteredView;
    public WReportPanelBase CurrentPanel;
    /// <summary>
    /// ADC sensor -> motohour count
    /// </summary>
    public Dictionary<SensorConfigAdc, float> Motohours = new Dictionary<SensorConfigAdc, float>();
    /// <summary>
    /// Per motohour sensor, the summed duration of the intervals that CalcMotoHours counted;
    /// CalcFlowmeterConsumption, CalcFuelDepletion and GetDayDepletion divide by its hours.
    /// </summary>
    public Dictionary<SensorConfigAdc, TimeSpan> EngineWorktime = new Dictionary<SensorConfigAdc, TimeSpan>();
    /// <summary>
    /// Per flowmeter, total consumption over cells with the Operate flag; ConsumptionPerHour and
    /// ConsumptionPerMotohour only get a key when the related motohour sensor gave a positive
    /// divisor.
    /// </summary>
    public Dictionary<SensorConfigAdc, float> ConsumptionByFlowmeter = new Dictionary<SensorConfigAdc, float>();
    public Dictionary<SensorConfigAdc, float> ConsumptionPerHour = new Dictionary<SensorConfigAdc, float>();
    public Dictionary<SensorConfigAdc, float> ConsumptionPerMotohour = new Dictionary<SensorConfigAdc, float>();
    /// <summary>
    /// Outer key is a TechProcessing sensor, inner key is the sensor's string form of a value, so
    /// each distinct displayed value collects its own distance, time and area.
    /// </summary>
    public CDictionary<SensorConfigAdc, CDictionary<string, ReportTechProcess>> TechProcessTotal = new CDictionary<SensorConfigAdc, CDictionary<string, ReportTechProcess>>();
    /// <summary>
    /// One entry per calendar date from DateFrom.Date to DateTo.Date inclusive, created in
    /// Calculate before any day is filled; CalcDayResults looks days up by the cell's
    /// DEventTime.Date.
    /// </summary>
    public Dictionary<DateTime, ReportResultForDay> DayResults = new Dictionary<DateTime, ReportResultForDay>();
    /// <summary>
    /// Auto-reset gate between the helper threads. CalcThreadProc2 sets it once Distance is known
    /// and again in its finally block, and CalcThreadProc1 waits on it before it detects fuelings,
    /// which need Halts and Distance.
    /// </summary>
    private AutoResetEvent mHaltsCalcFinished = new AutoResetEvent(false);
    /// <summary>
    /// Set by OdomRequest_Completed whatever the outcome; Calculate blocks on it after the day
    /// results so that OdometerStart is final before the state becomes Completed.
    /// </summary>
    private AutoResetEvent mOdometerCalcFinished = new AutoResetEvent(false);
    /// <summary>
    /// Rows produced by the transport's stability configuration in CalcThreadProc2; the list is
    /// replaced, not appended to.
    /// </summary>
    public List<DataRow> Stability = new List<DataRow>();

    /// <summary>
    /// Fuel summary for one sensor of type Fueling, filled by CalcFuelDepletionByFuelingSensor with
    /// the same start and end windows as the overall figures.
    /// </summary>
    public class SensorFueling
    {
      public float Fueled = 0;
      public float Sinked = 0;
      public float FuelAtStart = 0;
      public float FuelAtEnd = 0;
      public float FuelDepletion = 0;
      /// <summary>
      /// Litres per 100 km after GetDepletionCorrect, NaN when Distance is zero or the result is
      /// negative.
      /// </summary>
      public float FuelDepletionPerKm = 0;
    }

    [Browsable(false)]
    public CDictionary<int, SensorFueling> FuelBySensor = new CDictionary<int, SensorFueling>();
    /// <summary>
    /// Finished zone visits from the third pass of TrackZones; a visit still open when the data
    /// ends is not added.
    /// </summary>
    public List<ZoneTrack> ZoneTracks = new List<ZoneTrack>();

    /// <summary>
    /// One visit of a zone. Enter is the first compacted cell found inside, Exit is set when a
    /// later cell lies outside, and Halts collects the halts whose replacement cells lay inside.
    /// </summary>
    public class ZoneTrack
    {
      public GGZone Zone;
      public TrackingDataCell Enter;
      public TrackingDataCell Exit;
      public List<Halt> Halts = new List<Halt>();
    }

    /// <summary>
    /// Manual-reset, so once CalcMotoHours or the CalcThreadProc2 finally block sets it, every
    /// later wait in CalcFuelDepletion passes at once before EngineWorktime is read.
    /// </summary>
    private ManualResetEvent mEngineHoursReady = new ManualResetEvent(false);
    /// <summary>
    /// Tracker path visibility saved when Calculate hides the live path; Dispose writes it back.
    /// </summary>
    private bool mPathVisibleReal = true;

    /// <summary>
    /// Selection is created before Init so that it can refer to this result; loading only begins
    /// when Start is called.
    /// </summary>
    public ReportResult(GGReport pReportRequest)
    {
      Request = pReportRequest;
      Selection = new ReportSelection(this);
      Init();
    }

    /// <summary>
    /// Runs the single-report constructor first, then sets GroupReport and again creates Selection
    /// and calls Init, so the object ends up with the newer Selection and fresh empty Halts and
    /// SpeedExcess.
    /// </summary>
    public ReportResult(GGReport pReportRequest, ReportGroup pGroupReport): this(pReportRequest)
    {
      GroupReport = pGroupReport;
      Selection = new ReportSelection(this);
      Init();
    }

    /// <summary>
    /// Gives Halts and SpeedExcess empty values so that TotalHaltTime and views can be read before
    /// Calculate; Calculate replaces both with new instances.
    /// </summary>
    private void Init()
    {
      SpeedExcess = new CustomClass();
      Halts = new List<Halt>();
    }

    [Browsable(false)]
    public TrackingDataCell FirstGPSCell { get; protected set; }

    [Browsable(false)]
    public IEnumerable<WReportAdcChart> AdcCharts
    {
      get
      {
        if (mAdcCharts == null)
          CreateAdcCharts();
        return mAdcCharts;
      }
    }

    [Browsable(false)]
    public IEnumerable<WReportDigitalChart> DigitalCharts
    {
      get
      {
        if (mDigitalCharts == null)
          CreateDigitalCharts();
        return mDigitalCharts;
      }
    }

    [Browsable(false)]
    public WReportSpeedChart SpeedChart
    {
      get
      {
        if (mSpeedChart == null)
          CreateSpeedChart();
        return mSpeedChart;
      }
    }

    [Browsable(false)]
    public WReportTachogram TachogramChart
    {
      get
      {
        if (mTachogramChart == null)
          CreateTachogramChart();
        return mTachogramChart;
      }
    }

    /// <summary>
    /// Built from HTML template files; an empty list means no template matched or the template
    /// folder is missing, and it is cached as well.
    /// </summary>
    [Browsable(false)]
    public List<WReportTripSheet> TripSheets
    {
      get
      {
        if (mTripSheets == null)
          CreateTripSheet();
        return mTripSheets;
      }
    }

    [Browsable(false)]
    public WReportSensorsTotal SensorsChart
    {
      get
      {
        if (mSensorsChart == null)
          CreateSensorsChart();
        return mSensorsChart;
      }
    }

    [Browsable(false)]
    public WHalts HaltsView
    {
      get
      {
        if (mHaltsView == null)
          CreateHaltsView();
        return mHaltsView;
      }
    }

    [Browsable(false)]
    public WReportTotalStats TotalStats
    {
      get
      {
        if (mTotalStats == null)
          CreateStatsView();
        return mTotalStats;
      }
    }

    [Browsable(false)]
    public WReportTabView TabView
    {
      get
      {
        if (mTabView == null)
          CreateTabView();
        return mTabView;
      }
    }

    [Browsable(false)]
    public WReportGsmChart GsmChart
    {
      get
      {
        if (mGsmChart == null)
          CreateGsmChart();
        return mGsmChart;
      }
    }

    [Browsable(false)]
    public WReportDrive DriveChart
    {
      get
      {
        if (mDriveChart == null)
          CreateDriveChart();
        return mDriveChart;
      }
    }

    [Browsable(false)]
    public WReportStability StabilityChart
    {
      get
      {
        if (mStabilityChart == null)
          CreateStabilityChart();
        return mStabilityChart;
      }
    }

    [Browsable(false)]
    public WReportSensorUnion SensorUnionChart
    {
      get
      {
        if (mSensorUnionChart == null)
          CreateSensorUnionChart();
        return mSensorUnionChart;
      }
    }

    /// <summary>
    /// Uses the parameterless constructor plus DataBind(this), while other views such as the drive
    /// chart take the result in their constructor.
    /// </summary>
    private void CreateStatsView()
    {
      mTotalStats = new WReportTotalStats();
      mTotalStats.DataBind(this);
      mTotalStats.Dock = DockStyle.Fill;
    }

    private void CreateDriveChart()
    {
      mDriveChart = new WReportDrive(this);
      mDriveChart.Dock = DockStyle.Fill;
    }

    private void CreateSensorUnionChart()
    {
      mSensorUnionChart = new WReportSensorUnion(this);
      mSensorUnionChart.Dock = DockStyle.Fill;
    }

    private void CreateStabilityChart()
    {
      mStabilityChart = new WReportStability(this);
      mStabilityChart.Dock = DockStyle.Fill;
    }

    /// <summary>
    /// Reads every *.html file in var/template/report under GGExplorerPath. A template is skipped
    /// when its text contains "*!" plus the vehicle type and "*", and used when it contains "*ALL*"
    /// or the type between asterisks. The exclusion is checked first: for type Truck a file holding
    /// both "*ALL*" and "*!Truck*" is skipped.
    /// </summary>
    private void CreateTripSheet()
    {
      mTripSheets = new List<WReportTripSheet>();
      string lFileDir = GGExplorerMain.GGExplorerPath + "/var/template/report";
      if (!Directory.Exists(lFileDir))
        return;
      string[] lFiles = Directory.GetFiles(lFileDir, "*.html");
      // The vehicle type's ToString text is what the template markers are compared with, so the
      // markers must match it exactly, case included.
      string lCurrentVehicleType = Request.TransportSingle.VehicleType.ToString();
      foreach (var f in lFiles)
        using (StreamReader sr = new StreamReader(f))
        {
          string lFileText = sr.ReadToEnd();
          if (lFileText.Contains("*!" + lCurrentVehicleType + "*"))
            continue;
          if (lFileText.Contains("*ALL*") || lFileText.Contains("*" + lCurrentVehicleType + "*"))
          {
            WReportTripSheet view = new WReportTripSheet();  
            // The tab title is the template file name without the .html extension.
            view.Text = Path.GetFileNameWithoutExtension(f);
            view.DataBind(this, lFileText);
            view.Dock = DockStyle.Fill;
            mTripSheets.Add(view);
          }
        }
    }

    private void CreateTabView()
    {
      mTabView = new WReportTabView();
      mTabView.DataBind(this);
      mTabView.Dock = DockStyle.Fill;
    }

    private void CreateHaltsView()
    {
      mHaltsView = new WHalts();
      mHaltsView.DataBind(this);
      mHaltsView.Dock = DockStyle.Fill;
    }

    private void CreateSensorsChart()
    {
      mSensorsChart = new WReportSensorsTotal(this);
      mSensorsChart.Dock = DockStyle.Fill;
    }

    private void CreateTachogramChart()
    {
      mTachogramChart = new WReportTachogram();
      mTachogramChart.DataBind(this);
      mTachogramChart.Dock = DockStyle.Fill;
    }

    private void CreateSpeedChart()
    {
      mSpeedChart = new WReportSpeedChart(this);
      mSpeedChart.Dock = DockStyle.Fill;
    }

    private void CreateGsmChart()
    {
      mGsmChart = new WReportGsmChart(this);
      mGsmChart.Dock = DockStyle.Fill;
    }

    /// <summary>
    /// One chart per enabled digital sensor, in the order of the transport configuration.
    /// </summary>
    private void CreateDigitalCharts()
    {
      mDigitalCharts = new List<WReportDigitalChart>();
      foreach (SensorConfigDigital d in Request.TransportSingle.Config.SensorDigital)
        if (d.Enabled)
        {
          WReportDigitalChart chart = new WReportDigitalChart(this, d);
          mDigitalCharts.Add(chart);
          chart.Dock = DockStyle.Fill;
        }
    }

    /// <summary>
    /// One chart per enabled ADC sensor in configuration order.
    /// </summary>
    private void CreateAdcCharts()
    {
      mAdcCharts = new List<WReportAdcChart>();
      foreach (SensorConfigAdc a in Request.TransportSingle.Config.SensorAdc)
      {
        if (a.Enabled)
        {
          WReportAdcChart chart = new WReportAdcChart(this, a);
          mAdcCharts.Add(chart);
          chart.Dock = DockStyle.Fill;
        }
        // Every ADC sensor, enabled or not, is marked Allowed here, which replaces the value
        // SetSensorAccessibility set during Calculate.
        a.Allowed = true;
      }
    }

    /// <summary>
    /// Meters, including the DistCorrection percentage, set by CalcRunTimeAndDistance; the
    /// per-100-km figures divide it by 1000 to get kilometres.
    /// </summary>
    [Category("Пробіг"), Description("Відстань пройдена автомобілем за вибраний період"), DisplayName("Пробіг")]
    [TypeConverter(typeof(DistanceConverter))]
    public float Distance { get; protected set; }

    /// <summary>
    /// Sum of the GPS segments whose starting cell had ignition off and was not a halt replacement,
    /// with the same DistCorrection percentage added.
    /// </summary>
    [Category("Пробіг"), Description("Відстань пройдена автомобілем з вимкненим запалюванням"), DisplayName("Пробіг")]
    [TypeConverter(typeof(DistanceConverter))]
    public float DistanceNoIgnintion { get; protected set; }

    /// <summary>
    /// Total length of the stretches between a non-halt compacted cell and the next halt cell, plus
    /// an open stretch up to the last cell.
    /// </summary>
    [Category("Пробіг"), Description("Кількість часу який авто перебував у русі"), DisplayName("Час руху")]
    [TypeConverter(typeof(TimeSpanCustomConverter))]
    public TimeSpan RunTime { get; protected set; }

    /// <summary>
    /// Comes from the asynchronous GetTransportOdometer request for DateFrom; it stays 0 when the
    /// request ends in error.
    /// </summary>
    [Category("Пробіг"), Description("Показання одометра початку періоду"), DisplayName("Одометр на початку")]
    [TypeConverter(typeof(DistanceConverter))]
    public float OdometerStart { get; protected set; }

    /// <summary>
    /// Derived on each read, so it is only meaningful once both OdometerStart and Distance are set;
    /// both use the same unit.
    /// </summary>
    [Category("Пробіг"), Description("Покази одометра на кінець періоду"), DisplayName("Одометр наприкінці")]
    [TypeConverter(typeof(DistanceConverter))]
    public float OdometerEnd { get { return OdometerStart + Distance; }}

    /// <summary>
    /// Average of the first FuelTotalFiltered reading and the readings that follow it within the
    /// CalcFuelDepletion start window.
    /// </summary>
    [Category("Паливо"), Description("Кількість палива на початок періоду"), DisplayName("Паливо на початку")]
    [TypeConverter(typeof(FuelConverter))]
    public float FuelAtStart { get; protected set; }

    [Category("Паливо"), Description("Кількість палива на кінець періоду"), DisplayName("Паливо наприкінці")]
    [TypeConverter(typeof(FuelConverter))]
    public float FuelAtEnd { get; protected set; }

    /// <summary>
    /// Can be NaN when no readings exist; Calculate then uses the first flowmeter's consumption
    /// instead.
    /// </summary>
    [Category("Паливо"), Description("Сумарна витрата палива"), DisplayName("Загальна витрата палива")]
    [TypeConverter(typeof(FuelConverter))]
    public float FuelDepletion { get; protected set; }

    /// <summary>
    /// Norm rate for DateFrom times kilometres over 100. Example: a rate of 25 and a Distance of
    /// 120000 m give 25 * 120 / 100 = 30.
    /// </summary>
    [Category("Паливо"), Description("Розрахункова витрата палива"), DisplayName("Розрахункова витрата палива")]
    [TypeConverter(typeof(FuelConverter))]
    public float NormFuelDepletion { get; protected set; }

    /// <summary>
    /// Despite the name this is per 100 km, computed as FuelDepletion / km * 100 and passed through
    /// GetDepletionCorrect.
    /// </summary>
    [Category("Паливо"), Description("Середня витрата палива"), DisplayName("Середня витрата")]
    [TypeConverter(typeof(FuelDeplConverter))]
    public float FuelDepletionPerKm { get; protected set; }

    [Category("Паливо"), Description("Середня розрахункова витрата палива"), DisplayName("Середня розрахункова витрата палива")]
    [TypeConverter(typeof(FuelConverter))]
    public float NormFuelDepletionPerKm { get; protected set; }

    /// <summary>
    /// FuelDepletion divided by the worktime hours of the first enabled motohour sensor that has
    /// any, or the flowmeter rate in the fallback; NaN when neither applies.
    /// </summary>
    [Category("Паливо"), Description("Середня витрата палива"), DisplayName("Середня витрата")]
    [TypeConverter(typeof(FuelDeplPerHourConverter))]
    public float FuelDepletionPerHour { get; protected set; }

    [Category("Паливо"), Description("Усього заправлено палива"), DisplayName("Заправлено")]
    [TypeConverter(typeof(FuelConverter))]
    public float Fueled { get; protected set; }

    [Category("Паливо"), Description("Усього злито палива"), DisplayName("Злито")]
    [TypeConverter(typeof(FuelConverter))]
    public float Sinked { get; protected set; }

    [Category("Швидкість"), Description("Максимальна швидкість"), DisplayName("Макс. швидкість")]
    [TypeConverter(typeof(SpeedConverter))]
    public float SpeedMax { get; protected set; }

    [Category("Швидкість"), Description("Середня швидкість"), DisplayName("Середня швидкість")]
    [TypeConverter(typeof(SpeedConverter))]
    public float SpeedAvg { get; protected set; }

    /// <summary>
    /// One entry per run of compacted cells above MaxSpeed, named by the time of the run's first
    /// cell and holding that cell, so a long excess is listed once.
    /// </summary>
    [Category("Швидкість"), Description("Список фактів перевищення швидкості"), DisplayName("Перевищення")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public CustomClass SpeedExcess { get; protected set; }

    /// <summary>
    /// Compacted GPS cell that had the highest speed; it stays null when no GPS cell has a positive
    /// speed.
    /// </summary>
    [Browsable(false)]
    public TrackingDataCell SpeedMaxCell { get; protected set; }


    [Browsable(false)]
    public List<TrackingDataCell> DataRaw
    {
      get
      {
        if (mLoader != null)
          return mLoader.Data;
        else return null;
      }
    }

    /// <summary>
    /// Raw cells in order, with the cells of each detected halt replaced by the halt's single
    /// ReplacementCell; map drawing, distance and zone tracking use this list.
    /// </summary>
    [Browsable(false)]
    public List<TrackingDataCell> DataCompactedHalts { get; protected set; }

    /// <summary>
    /// Detected halts in data order, filled by CollectHalts; CollectDrive relies on that order.
    /// </summary>
    [Browsable(false)]
    public List<Halt> Halts { get; protected set; }

    /// <summary>
    /// Fueling and sink events from all fuel sensors, created on halts by CalcFueling; events with
    /// Enabled false are left out of every sum.
    /// </summary>
    [Browsable(false)]
    public List<FuelingSink> Fueling { get; protected set; }

    [Category("Пробіг"), Description("Час який автомобіль простоював"), DisplayName("Час простою")]
    [TypeConverter(typeof(TimeSpanCustomConverter))]
    public TimeSpan TotalHaltTime 
    {
      get
      {
        TimeSpan ts = new TimeSpan();
        foreach (Halt h in Halts)
          ts += h.TimeSpan;
        return ts;
      }
    }

    #region Loader
    /// <summary>
    /// Current data loader; Start replaces it, and State and DataRaw read through it.
    /// </summary>
    private ReportDataLoader mLoader;
    /// <summary>
    /// The report's own state. It is shown only after the loader reaches DataLoaded or after
    /// Cancel, and is otherwise hidden behind the loader's state.
    /// </summary>
    private EReportState mState;
    /// <summary>
    /// mCalcWorker runs Calculate, and the two numbered threads run the calculation halves that
    /// Calculate joins.
    /// </summary>
    private Thread mCalcWorker;
    private Thread mCalcThread1;
    private Thread mCalcThread2;

    /// <summary>
    /// Cached views created on first access by the properties above; Dispose releases some of them.
    /// </summary>
    private List<WReportAdcChart> mAdcCharts;
    private List<WReportDigitalChart> mDigitalCharts;
    private WReportSpeedChart mSpeedChart;
    private WReportTachogram mTachogramChart;
    private WReportSensorsTotal mSensorsChart;
    private WHalts mHaltsView;
    private WReportTabView mTabView;
    private List<WReportTripSheet> mTripSheets;
    private WReportTotalStats mTotalStats;
    private WReportGsmChart mGsmChart;
    private WReportDrive mDriveChart;
    private WReportStability mStabilityChart;
    private WReportSensorUnion mSensorUnionChart;

    


    [Browsable(false)]
    public EReportState State
    {
      get
      {
        if (mLoader == null) return EReportState.Idle;
        else if (mState == EReportState.Cancelled) return mState;
        else if (mLoader.State == EReportState.DataLoaded) return mState;
        else return mLoader.State;
      }
    }

    [Browsable(false)]
    public string StateString
    {
      get
      {
        return GetReportStateString(State);
      }
    }

    [Browsable(false)]
    public int Progress
    {
      get
      {
        switch (State)
        {
          case EReportState.Calculating: return 90;
          case EReportState.Cancelled: return 0;
          case EReportState.Completed: return 100;
          case EReportState.Error: return 0;
          case EReportState.Idle: return 0;
          case EReportState.DownloadingHourList:
          case EReportState.DownloadingData:
          case EReportState.LoadingData:
          case EReportState.DataLoaded: return (int)(mLoader.Progress * 0.8);
          default: return 0;
        }
      }
    }

    [Browsable(false)]
    public Exception Error { get; protected set; }

    /// <summary>
    /// Maps each state to the user-facing text, with a fallback text for unknown values.
    /// </summary>
    public static string GetReportStateString(EReportState pReportState)
    {
      switch (pReportState)
      {
        case EReportState.Calculating: return "Обробка даних";
        case EReportState.DataLoaded: return "Дані завантажені";
        case EReportState.DownloadingData: return "Завантаження даних із сервера";
        case EReportState.DownloadingHourList: return "Завантаження списку даних";
        case EReportState.Error: return "Помилка";
        case EReportState.Idle: return "Простий";
        case EReportState.LoadingData: return "Завантаження даних із диска";
        case EReportState.Completed: return "Готово";
        case EReportState.Cancelled: return "Скасовано";
        default: return "Невідомо";
      }
    }

    /// <summary>
    /// Marks the report cancelled first so that State returns Cancelled at once.
    /// </summary>
    public void Cancel()
    {
      mState = EReportState.Cancelled;
      if (mLoader == null)
      {
        return;
      }
      EReportState lState = mLoader.State;
      // The loader is only told to cancel while it is still fetching or reading; once data is
      // loaded, cancellation works through the calculation thread.
      switch (lState)
      {
        case EReportState.DownloadingHourList:
        case EReportState.DownloadingData:
        case EReportState.LoadingData:
          mLoader.Cancel();
          break;
      }
      mState = EReportState.Cancelled;
      // Aborting the worker raises ThreadAbortException inside Calculate, whose finally block
      // still stops the helper threads and raises Completed.
      if (mCalcWorker != null)
        mCalcWorker.Abort();
    }

    #endregion

    public void Start()
    {
      // Group reports skip the throw and keep loading; mLoader_Completed checks access again after
      // loading and reports a denial through Error instead.
      if (!Request.TransportSingle.HaveServiceAccess(EApplicationAction.Report, Request.DateFrom, Request.DateTo))
      {
        string lMessage = String.Format("Підключені сервіси транспорту '{0}' не передбачають можливості перегляду звітів", Request.TransportSingle.DisplayName);
        if (GroupReport == null)
          throw new AccessDeniedException(lMessage, false, true);
      }
      // Detaching from an earlier loader means only the newest loader's completion reaches
      // mLoader_Completed when Start is called again.
      if (mLoader != null)
        mLoader.Completed -= new DataLoaderHandler(mLoader_Completed);
      mLoader = new ReportDataLoader();
      mLoader.Completed += new DataLoaderHandler(mLoader_Completed);
      // The local DateFrom and DateTo are converted to UTC for the server request.
      mLoader.LoadData(Request.TransportSingle.ID, Request.DateFrom.ToUniversalTime(), Request.DateTo.ToUniversalTime());
    }

    /// <summary>
    /// Runs when the current loader finishes in any state and decides whether to start the
    /// calculation or to finish with an error.
    /// </summary>
    private void mLoader_Completed(ReportDataLoader pLoader)
    {
      // The handler unsubscribes itself, so each loader reports at most once.
      mLoader.Completed -= new DataLoaderHandler(mLoader_Completed);
      if (DataLoaded != null)
        DataLoaded(this, EventArgs.Empty);
      // A Cancel that arrived during loading is kept; otherwise the loader's final state is taken
      // over.
      if (mState != EReportState.Cancelled)
        mState = pLoader.State;
      // After a cancellation State returns Cancelled, so control goes to the else branch and
      // Completed fires with the loader's error.
      if (State == EReportState.DataLoaded)
      {
        // The interval filter runs before the emptiness check, so data that lies only outside the
        // requested intervals counts as no data.
        mLoader.FilterByIntervals(Request.IntervalFrom, Request.IntervalTo);
        if (DataRaw.Count == 0) // нет данных за период
        {
          Error = new NoDataException();
          mState = EReportState.Error;
          if (Completed != null)
            GGData.SyncRoot.BeginInvoke(Completed, new object[] { this });
          return;
        }
        if (!Request.TransportSingle.HaveServiceAccess(EApplicationAction.Report, Request.DateFrom, Request.DateTo))
        {
          string lMessage = String.Format("Підключені сервіси транспорту '{0}' не передбачають можливості перегляду звітів", Request.TransportSingle.DisplayName);
          Error = new AccessDeniedException(lMessage, false);
          mState = EReportState.Error;
          if (Completed != null)
            GGData.SyncRoot.BeginInvoke(Completed, new object[] { this });
          return;
        }
        // Calculation runs on its own thread so that the loader callback returns at once.
        mCalcWorker = new Thread(Calculate);
        mCalcWorker.Start();
      }
      else
      {
        Error = pLoader.Error;
        if (Completed != null)
          GGData.SyncRoot.BeginInvoke(Completed, new object[] { this });
      }
    }

    /// <summary>
    /// Runs the full calculation on the worker thread. The steps are data preparation, the two
    /// parallel calculation threads, the flowmeter fallback, the day results, and then a wait for
    /// the odometer.
    /// </summary>
    private void Calculate()
    {
      DateTime lTimeStart = DateTime.Now;
      try
      {
        SetSensorAccessibility();
        // The odometer request starts first and runs in parallel with everything below;
        // mOdometerCalcFinished joins it back in.
        var TransportOdometerResponse = GGNetwork.Instance.GetTransportOdometer(Request.TransportSingle.ID, Request.DateFrom);
        TransportOdometerResponse.Completed += OdomRequest_Completed;
        TransportOdometerResponse.StartAsync();

        mState = EReportState.Calculating;

        // Example: DateFrom on the 3rd at 22:00 and DateTo on the 5th at 01:00 create entries for
        // the 3rd, 4th and 5th.
        for (DateTime lCurDate = Request.DateFrom.Date; lCurDate <= Request.DateTo.Date; lCurDate = lCurDate.AddDays(1))
        {
          ReportResultForDay lDayResult = new ReportResultForDay();
          lDayResult.Date = lCurDate.Date;
          DayResults.Add(lCurDate.Date, lDayResult);
        }

        // Order matters. Sorting must come before duplicate removal and GPS blocking, and the
        // Prev/Next links are filled last, after the list is final, because halts, zones, days and
        // cursor keys walk those links.
        ReportDataLoader.SortDataByTime(DataRaw);
        mLoader.RemoveDuplicatePoints();
        ReportDataLoader.BlockGPS(DataRaw, Request.TransportSingle.Config.BlockGPSMaxDist);
        ReportDataLoader.FillPrevNextLinks(DataRaw);
        // Fresh collections for this run; CalcThreadProc2 fills DataCompactedHalts and Halts, and
        // CalcThreadProc1 fills Fueling.
        DataCompactedHalts = new List<TrackingDataCell>();
        Fueling = new List<FuelingSink>();
        Halts = new List<Halt>();
        SpeedExcess = new CustomClass();

        SensorConfigDigital lIgnSensor = Request.TransportSingle.IgnintionSensor;
        // Reads the filtered value of each enabled ADC sensor for every raw cell once on this
        // thread, with the ignition sensor, before the helper threads start reading the same
        // cells.
        foreach (SensorConfigAdc a in Request.TransportSingle.Config.SensorAdc)
          if (a.Enabled)
            foreach (TrackingDataCell d in DataRaw)
              a.GetValueFiltered(d, lIgnSensor);

        // The two threads run in parallel: CalcThreadProc1 filters sensors and then waits for
        // CalcThreadProc2 to publish halts and distance before it computes fuel.
        mCalcThread1 = new Thread(CalcThreadProc1);
        mCalcThread2 = new Thread(CalcThreadProc2);
        mCalcThread1.Start();
        mCalcThread2.Start();

        // Both must finish before the fallback and CalcDayResults, which read Fueling, Halts,
        // Distance and EngineWorktime.
        mCalcThread1.Join();
        mCalcThread2.Join();
        // Fallback used when level sensors produce no depletion, or there are none. Only the first
        // flowmeter in the dictionary is used, because the loop breaks after one pass. For
        // example, 30 L over a Distance of 150000 m gives 30 / 150 * 100 = 20 L per 100 km.
        if ((Single.IsNaN(FuelDepletion) || Request.TransportSingle.FuelAdc.Count == 0) && ConsumptionByFlowmeter.Keys.Count > 0)
          foreach (SensorConfigAdc adc in ConsumptionByFlowmeter.Keys)
          {
            FuelDepletion = ConsumptionByFlowmeter[adc];
            float lTemp = 0;
            ConsumptionPerHour.TryGetValue(adc, out lTemp);
            FuelDepletionPerHour = lTemp;
            if (Distance > 0)
              FuelDepletionPerKm = (ConsumptionByFlowmeter[adc] / (Distance / 1000)) * 100f;
            break;
          }
        // Needs Halts, Fueling and the distances written on cells, so it runs after both joins.
        CalcDayResults();
        mOdometerCalcFinished.WaitOne();

        // Either helper thread stores its exception in Error, and then the whole report ends as
        // failed without being put on the map.
        if (Error != null)
        {
          mState = EReportState.Error;
          return;
        }
        // DataRaw is known to be non-empty here because mLoader_Completed stopped on an empty
        // list.
        Selection.Cursor = DataRaw[0];
        Selection.From = null;
        Selection.To = null;

        mState = EReportState.Completed;
        mCalcWorker = null;
        // The report is drawn on the map from now on, and the tracker's live path is hidden;
        // Dispose restores the saved visibility.
        FMain.Instance.CustomMapObjects.Add(this);
        mPathVisibleReal = Request.TransportSingle.Tracker.PathVisible;
        Request.TransportSingle.Tracker.PathVisible = false;

      }
      catch (ThreadAbortException) // отменен
      {
        // Cancel aborted this thread; returning here still runs the finally block, so listeners
        // get Completed with state Cancelled.
        return;
      }
      catch (Exception e)
      {
        CLog.Instance.AppendError(e);
        Error = e;
        mState = EReportState.Error;
      }
      finally
      {
        // Stops helper threads still running after an abort or error, raises Completed for every
        // outcome, and sends a statistics record with the elapsed milliseconds and the period
        // length in hours.
        if (mCalcThread1 != null && mCalcThread1.IsAlive)
          mCalcThread1.Abort();
        if (mCalcThread2 != null && mCalcThread2.IsAlive)
          mCalcThread2.Abort();
        if (Completed != null)
          GGData.SyncRoot.BeginInvoke(Completed, new object[] { this });
        GGNetwork.Instance.StatReport("ReportCalc", "", "", (DateTime.Now - lTimeStart).TotalMilliseconds.ToString(), 
          (Request.DateTo - Request.DateFrom).TotalHours.ToString());
      }
    }

    /// <summary>
    /// Marks each ADC sensor allowed or not from the transport's service access for that sensor's
    /// action code over the report period.
    /// </summary>
    private void SetSensorAccessibility()
    {
      foreach (SensorConfigAdc a in Request.TransportSingle.Config.SensorAdc)
        a.Allowed = Request.TransportSingle.HaveServiceAccess(a.ActionCode, Request.DateFrom, Request.DateTo);
    }

    /// <summary>
    /// filter adc data, fueling
    /// </summary>
    private void CalcThreadProc1()
    {
      // FilterAdc does not depend on halts and runs at once. Fueling detection needs Halts, and
      // CalcFuelDepletion needs Distance, so both wait for the gate. Exceptions are stored in
      // Error and not rethrown.
      try
      {
        CLog.Instance.AppendDebug("CalcThreadProc1");
        FilterAdc();
        CLog.Instance.AppendDebug("CalcThreadProc1: fuel filtered. Wait halts");
        mHaltsCalcFinished.WaitOne(); // wait halts calculation
        CLog.Instance.AppendDebug("CalcThreadProc1: start to calc fueling");
        CalcFueling();
        DisableFuelingFromReportInfo();
        CompensateFueling();
        CalcFuelDepletion();
      }
      catch (ThreadAbortException)
      { }
      catch (Exception e)
      {
        Error = e;
      }
    }

    /// <summary>
    /// Collect halts, drive report, motohours, consumption, zone and trip tracking, stability, tech processes
    /// </summary>
    private void CalcThreadProc2()
    {
      // CutSpeed runs before halts and distance so that replaced speeds feed halt detection,
      // maximum speed and speed excess. The gate is set right after CalcRunTimeAndDistance because
      // CalcThreadProc1 reads Distance. Zone tracking and the rest then run while fuel is
      // calculated.
      try
      {
        CLog.Instance.AppendDebug("CalcThreadProc2");
        CutSpeed();
        CollectHalts();
        CollectDrive();
        CLog.Instance.AppendDebug("CalcThreadProc2: halts collected");
        CalcRunTimeAndDistance();
        // Releases CalcThreadProc1 now; the finally block sets the gate again in case this line
        // was never reached.
        mHaltsCalcFinished.Set();
        CalcMotoHours();
        CalcConsumption(); // надо всегда после CalcMotoHours
        SetHaltRegions();
        TrackZones();
        TrackTrips();
        Stability = Request.TransportSingle.Config.StabilityConfig.Collect(DataRaw, Request.TransportSingle.GetRowCopy(), Request.TransportSingle.Config,
          Request.TransportSingle.Tracker.TrackerFace, Request.DateFrom, Request.DateTo);
        CalcTechProcess();
      }
      catch (ThreadAbortException)
      { }
      catch (Exception e)
      {
        Error = e;
      }
      finally
      {
        // Both events are set in the finally block too, so that CalcThreadProc1 never waits
        // forever on an error or abort that happens before the earlier Set calls.
        mHaltsCalcFinished.Set(); // даже в случае аборта или ошибки запускаем CalcFuelDepletion
        mEngineHoursReady.Set();
      }
    }

    /// <summary>
    /// For each TechProcessing sensor, steps between consecutive cells with the Operate flag count
    /// only when the value is positive and equal, within 1e-5, to the previous Operate reading.
    /// Each counted step adds its distance, its time and distance times value as area to the entry
    /// for that value's text. Example: value 3 on two cells 100 m apart adds 100 m and an area of
    /// 300.
    /// </summary>
    private void CalcTechProcess()
    {
      foreach (SensorConfigAdc ldAdc in Request.TransportSingle.Config.SensorAdc)
        if (ldAdc.SensorType == EAdcSensorType.TechProcessing)
        {
          CDictionary<string, ReportTechProcess> lTechProcDict = new CDictionary<string, ReportTechProcess>();
          TechProcessTotal[ldAdc] = lTechProcDict;
          float lArea = 0f;
          float lPrevVal = 0f;
          TrackingDataCell lPrevCell = null;
          foreach (TrackingDataCell lCell in DataRaw)
          {
            if (lCell.Area == null)
              lCell.Area = new Dictionary<int, float>();
            // Each cell records the running area reached before its own step, whether or not the
            // cell has the Operate flag.
            lCell.Area[(int)ldAdc.Index] = lArea;
            if (lCell.HasFlag(ETrackingDataFlags.Operate))
            {
              // The first Operate cell only becomes the reference; its value is not read, so
              // lPrevVal starts at 0 and the first compared step cannot match a positive value.
              if (lPrevCell != null)
              {
                float lVal = ldAdc.GetValueFiltered(lCell, Request.TransportSingle.IgnintionSensor);
                string lStringValue = ldAdc.GetStringValue(lVal);
                if (lVal > 0 && Math.Abs(lVal - lPrevVal) < 1e-05f)
                {
                  // The dictionary indexer yields null for a value text not seen yet, which
                  // creates its entry.
                  ReportTechProcess lTechProc = lTechProcDict[lStringValue];
                  if (lTechProc == null)
                  {
                    lTechProc = new ReportTechProcess();
                    lTechProcDict[lStringValue] = lTechProc;
                  }
                  float deltaDist = lCell.Distance - lPrevCell.Distance;
                  lTechProc.Distance += deltaDist;
                  lTechProc.Time += lCell.EventTime - lPrevCell.EventTime;
                  float deltaArea = deltaDist * lVal;
                  lArea += deltaArea;
                  lTechProc.Area += deltaArea;
                }
                // A changed value is not counted, but it becomes the reference, so counting
                // resumes on the next equal reading.
                lPrevVal = lVal;
              }
              lPrevCell = lCell;
            }
          }
        }
    }

    /// <summary>
    /// Runs TrackTrip for each control trip in the request; trips are tracked independently and
    /// their events are appended to TripTracking in that order.
    /// </summary>
    private void TrackTrips()
    {
      if (Request.ControlTrip.Count > 0)
      {
        foreach (var lZone in Request.ControlTrip)
        {
          TrackTrip(lZone);
        }
      }
    }

    /// <summary>
    /// The start state comes from the first compacted cell's position without a GPS check, and
    /// later cells without GPS are skipped. An event is added only when the inside or outside state
    /// flips. Example: outside, inside, inside, outside gives one entry at the second GPS cell and
    /// one exit at the fourth.
    /// </summary>
    private void TrackTrip(GGTrip pTrip)
    {
      bool lLastInside = pTrip.IsDotInside(DataCompactedHalts[0].Position);
      for (int i = 1; i < DataCompactedHalts.Count; i++)
      {
        TrackingDataCell a = DataCompactedHalts[i];
        if (!a.HasGPS)
          continue;
        if (pTrip.IsDotInside(a.Position))
        {
          if (!lLastInside)
          {
            TripTracking.Add(new TripTrackingCell(a, true, pTrip));
            lLastInside = true;
          }
        }
        else
          if (lLastInside)
          {
            TripTracking.Add(new TripTrackingCell(a, false, pTrip));
            lLastInside = false;
          }
      }
    }

    /// <summary>
    /// Ведение перемещений по зонам
    /// </summary>
    private void TrackZones()
    {
      // Three passes. The first takes the zones that contain the first GPS cell as already
      // entered, with no entry event. The second adds exit and entry events for every later GPS
      // cell. The third builds ZoneTracks visits over all compacted cells.
      List<GGZone> lCurrentZones = new List<GGZone>();
      ReadOnlyCollection<GGZone> lAllZones = GGZone.GetAll();
      TrackingDataCell lPrevCell = null;
      foreach (TrackingDataCell lCell in DataCompactedHalts)
      {
        if (!lCell.HasGPS)
          continue;
        for (int i = 0; i < lAllZones.Count; i++)
        {
          GGZone lZone = lAllZones[i];
          if (lZone.IsDotInside(lCell.Position))
          {
            lCurrentZones.Add(lZone);
          }
        }
        // Only the first GPS cell sets the starting zones.
        break;
      }
      foreach (TrackingDataCell lCell in DataCompactedHalts)
      {
        if (!lCell.HasGPS)
          continue;

        for (int i = 0; i < lCurrentZones.Count; i++)
        {
          GGZone lZone = lCurrentZones[i];
          if (!lZone.IsDotInside(lCell.Position))
          {
            ZoneTracking.Add(new ZoneTrackingCell(lCell, false, lZone));
            // Decrementing i after RemoveAt keeps the loop from skipping the zone that moved into
            // the removed slot.
            lCurrentZones.RemoveAt(i--);
          }
        }
        for (int i = 0; i < lAllZones.Count; i++)
        {
          GGZone lZone = lAllZones[i];
          if (!lCurrentZones.Contains(lZone) && lZone.IsDotInside(lCell.Position))
          {
            // Entry needs the previous GPS cell to be outside the zone, so the first GPS cell
            // never produces an entry; its zones came from the first pass.
            if (lPrevCell != null && !lZone.IsDotInside(lPrevCell.Position))
            {
              ZoneTracking.Add(new ZoneTrackingCell(lCell, true, lZone));
              lCurrentZones.Add(lZone);
            }
          }
        }
        lPrevCell = lCell;      
      }

      // This pass checks every compacted cell, including those without GPS, and keeps open visits
      // by zone ID; the indexer yields null for a zone with no open visit.
      CDictionary<long, ZoneTrack> lTempZoneTracks = new CDictionary<long, ZoneTrack>();
      foreach (TrackingDataCell lCell in DataCompactedHalts)
      {
        GGZone lZone;
        for (int i = 0; i < lAllZones.Count; i++)
        {
          lZone = lAllZones[i];
          ZoneTrack lZoneTrack = lTempZoneTracks[lZone.ID];
          if (lZone.IsDotInside(lCell.Position))
          {
            if (lZoneTrack == null)
            {
              lZoneTrack = new ZoneTrack();
              lZoneTrack.Enter = lCell;
              lZoneTrack.Zone = lZone;
              lTempZoneTracks[lZone.ID] = lZoneTrack;
            }
            // Halts are attached through the cell's Halt reference, which the halt's replacement
            // cell in the compacted list carries.
            if (lCell.Halt != null)
              lZoneTrack.Halts.Add(lCell.Halt);
          }
          else
            if (lZoneTrack != null)
            {
              // A visit ends at the last cell that was still inside, the last of a halt's cells
              // where a halt ends it. Visits still open when the data ends are left in
              // lTempZoneTracks and are not added to ZoneTracks.
              lZoneTrack.Exit = lCell.Prev.Halt != null ? lCell.Prev.Halt.EndCell : lCell.Prev;
              lTempZoneTracks.Remove(lZone.ID);
              ZoneTracks.Add(lZoneTrack);
            }
        }
      }
    }

    /// <summary>
    /// Only enabled flowmeter sensors are summed. This must follow CalcMotoHours because the
    /// per-hour figures read EngineWorktime and Motohours.
    /// </summary>
    private void CalcConsumption()
    {
      foreach (SensorConfigAdc lAdc in Request.TransportSingle.Config.SensorAdc)
        if (lAdc.Enabled && lAdc.SensorType == EAdcSensorType.Flowmeter)
          CalcFlowmeterConsumption(lAdc);
    }

    /// <summary>
    /// A differential flowmeter adds every positive reading. A cumulative one adds each rise
    /// between consecutive Operate readings and skips drops. Example: 100, 103, 2, 5 gives 3 + 3 =
    /// 6. A NaN reading also stops the next rise from being counted.
    /// </summary>
    private void CalcFlowmeterConsumption(SensorConfigAdc pAdc)
    {
      float lTotal = 0;
      float a = Single.NaN;
      for (int i = 0; i < DataRaw.Count; i++)
      {
        TrackingDataCell lCurrentCell = DataRaw[i];
        if (lCurrentCell.HasFlag(ETrackingDataFlags.Operate))
        {
          float b = pAdc.GetValue(lCurrentCell);
          if (pAdc.DifferentialFlowmeter)
          {
            if (!Single.IsNaN(b) && b > 0)
              lTotal += b;
          }
          else
          {
            if (!Single.IsNaN(b) && !Single.IsNaN(a) && b >= a)
              lTotal += b - a; // понять бы логику из old map converter, но я не понял
            a = b;
          }
        }
      }
      ConsumptionByFlowmeter[pAdc] = lTotal;
      if (pAdc.RelatedMotohourAdcID >= 0) // считать расход на основе моточасов если они заданы
      {
        // RelatedMotohourAdcID is used directly as an index into the sensor list, so it has to be
        // a valid position there.
        SensorConfigAdc lMotoHourAdc = Request.TransportSingle.Config.SensorAdc[pAdc.RelatedMotohourAdcID];
        if (lMotoHourAdc.Enabled)
        {
          TimeSpan ts;
          EngineWorktime.TryGetValue(lMotoHourAdc, out ts);
          // Example: 40 L with 8 h of worktime gives 5 L/h. A zero divisor leaves the key absent,
          // and the Calculate fallback then reads 0 through TryGetValue.
          if (ts.TotalHours > 0)
            ConsumptionPerHour[pAdc] = (float)(lTotal / ts.TotalHours);
          float ftemp;
          Motohours.TryGetValue(lMotoHourAdc, out ftemp);
          if (ftemp > 0)
            ConsumptionPerMotohour[pAdc] = (float)(lTotal / ftemp);
        }
      }
    }

    /// <summary>
    /// Sets mEngineHoursReady after the last sensor so that CalcFuelDepletion on the other thread
    /// can read EngineWorktime.
    /// </summary>
    private void CalcMotoHours()
    {
      foreach (SensorConfigAdc a in Request.TransportSingle.Config.SensorAdc)
        if (a.Enabled && a.SensorType == EAdcSensorType.Motohour)
          CalcMotoHours(a);
      mEngineHoursReady.Set();
    }

    /// <summary>
    /// Integrates the sensor value over time in hours between consecutive Operate cells. An
    /// interval counts only when it is shorter than OfflineTimeout seconds and both ends read at
    /// least 0.001. Example: a value of 1.0 over a 30-minute gap adds 0.5, and a value of 0.5 adds
    /// 0.25. The first raw cell is the reference whatever its flags, so DataRaw must not be empty.
    /// </summary>
    private void CalcMotoHours(SensorConfigAdc pAdc)
    {
      float lCount = 0f;
      TimeSpan lTotalWorktime = new TimeSpan();
      TrackingDataCell lPrevCell = DataRaw[0];
      for (int i = 1; i < DataRaw.Count; i++)
      {
        TrackingDataCell lCurrentCell = DataRaw[i];
        if (lCurrentCell.HasFlag(ETrackingDataFlags.Operate))
        {
          TimeSpan ts = lCurrentCell.DEventTime - lPrevCell.DEventTime;
          if (ts.TotalSeconds < Request.TransportSingle.Config.OfflineTimeout)
          {
            float curVal = pAdc.GetValue(lCurrentCell);
            if(curVal >= 0.001 && pAdc.GetValue(lPrevCell) >= 0.001)
            {
              lCount += (float)(curVal * ts.TotalHours);
              lTotalWorktime += ts;
            }          
          }
          // The running count stored per Operate cell is what GetCellByMotohour searches; cells
          // without the flag keep whatever their Motohour entry held.
          lCurrentCell.Motohour[(int)pAdc.Index] = lCount;
          lPrevCell = lCurrentCell;
        }
      }
      Motohours[pAdc] = lCount;
      EngineWorktime[pAdc] = lTotalWorktime;
    }

    /// <summary>
    /// Replaces each speed at or above UnrealSpeed, in place, with the average of up to five nearby
    /// valid speeds. Cells replaced earlier now count as valid for later ones. Example with a limit
    /// of 200: speeds 60, 62, 250 turn the 250 into 61.
    /// </summary>
    private void CutSpeed()
    {
      byte unreal = Request.TransportSingle.Config.UnrealSpeed;
      for (int i = 0; i < DataRaw.Count; i++)
      {
        TrackingDataCell lCurrentCell = DataRaw[i];
        if (lCurrentCell.Speed >= unreal)
        {
          lCurrentCell.Speed = CalcAvgSpeed(i, unreal);
        }
      }
    }

    /// <summary>
    /// Looks back from pIndex for up to five speeds below the limit, and looks forward only when
    /// none were found behind.
    /// </summary>
    private ushort CalcAvgSpeed(int pIndex, byte pUnreal)
    {
      float lResult = 0;
      int lCount = 0;
      for (int i = pIndex - 1; i >= 0; i--)
      {
        TrackingDataCell a = DataRaw[i];
        if (a.Speed < pUnreal)
        {
          lResult += a.Speed;
          lCount++;
        }
        if (lCount >= 5)
          break;
      }
      if (lCount == 0)
        for (int i = pIndex + 1; i < DataRaw.Count; i++)
        {
          TrackingDataCell a = DataRaw[i];
          if (a.Speed < pUnreal)
          {
            lResult += a.Speed;
            lCount++;
          }
          if (lCount >= 5)
            break;
        }
      // The cast truncates the average, and with no valid speed on either side the result is 0.
      return (ushort)(lCount != 0 ? (lResult / lCount) : 0);
    }

    /// <summary>
    /// Each halt's region name comes from the map's geo regions at its replacement cell, after
    /// converting that position from Mercator to world coordinates.
    /// </summary>
    private void SetHaltRegions()
    {
      foreach (Halt halt in Halts)
      {
        halt.Region =
          FMain.Instance.GeoRegions.GetObjectByPoint(
            GGExplorer.Common.GeoTools.MercatorToWorld(halt.ReplacementCell.Position)).Name;
      }
    }

    /// <summary>
    /// Each fuel sensor's detector reviews the shared Fueling list after detection.
    /// </summary>
    private void CompensateFueling()
    {
      foreach (SensorConfigAdc lAdc in Request.TransportSingle.FuelAdc)
        lAdc.FuelingDetector.CheckCompensation(Fueling);
    }

    /// <summary>
    /// Fuelings are only looked for inside halts. Tripping sensors are resolved by index, and a
    /// negative index means none. Events from all fuel sensors go into the one shared Fueling list.
    /// </summary>
    private void CalcFueling()
    {
      foreach (SensorConfigAdc lAdc in Request.TransportSingle.FuelAdc)
        if (lAdc.FuelingDetector.Enabled)
        {
          if (lAdc.FuelingDetector.TrippingSensorIdx >= 0)
            lAdc.FuelingDetector.TrippingSensor = Request.TransportSingle.Config.SensorAdc[lAdc.FuelingDetector.TrippingSensorIdx];
          if (lAdc.FuelingDetector.TrippingDigiSensorIdx >= 0)
            lAdc.FuelingDetector.TrippingDigiSensor = Request.TransportSingle.Config.SensorDigital[lAdc.FuelingDetector.TrippingDigiSensorIdx];
          foreach (Halt halt in Halts)
            Fueling.AddRange(lAdc.FuelingDetector.Detect(halt));
        }
    }

    /// <summary>
    /// Applies the stored per-event status, so events switched off for this transport drop out of
    /// all fuel sums.
    /// </summary>
    private void DisableFuelingFromReportInfo()
    {
      foreach (FuelingSink f in Fueling)
        f.Enabled = GGFuelingStatus.IsEnabled(f, Request.TransportSingle);
    }

    /// <summary>
    /// The odometer event is set for every outcome; on error only a log entry is written and
    /// OdometerStart stays 0.
    /// </summary>
    private void OdomRequest_Completed(RpcRequest<float> pRequest)
    {
      switch (pRequest.State)
      {
        case ECommRequestState.Completed:
          OdometerStart = pRequest.Result;
          break;
        case ECommRequestState.Error:
          CLog.Instance.AppendError(pRequest.Error);
          break;
      }
      mOdometerCalcFinished.Set();
    }

    /// <summary>
    /// The ignition sensor is assigned to each enabled sensor's filter before the filter runs over
    /// the whole raw list.
    /// </summary>
    private void FilterAdc()
    {
      SensorConfigDigital lIgnSensor = Request.TransportSingle.IgnintionSensor;
      foreach (SensorConfigAdc f in Request.TransportSingle.Config.SensorAdc)
        if (f.Enabled)
        {
          f.Filter.Ignintion = lIgnSensor;
          f.Filter.ApplyFilter(DataRaw);
        }
    }
    #region Fuel depletion

    /// <summary>
    /// The norm figures are always computed. Without fuel-level sensors the method returns early
    /// and leaves the measured figures to the flowmeter fallback in Calculate.
    /// </summary>
    public void CalcFuelDepletion()
    {
      NormFuelDepletion = (float)(Request.TransportSingle.GetDepletionForDate(Request.DateFrom) * (Distance / 1000) / 100);
      if (Distance > 0)
        NormFuelDepletionPerKm = Request.TransportSingle.GetDepletionCorrect(NormFuelDepletion / (Distance / 1000) * 100, Request.DateFrom);
      if (Request.TransportSingle.FuelAdc.Count == 0) 
        return; // если датчиков расхода у ТО нет, то дальше высчитывать нечего
      // Start window: the first non-NaN FuelTotalFiltered reading is averaged with the non-NaN
      // readings among the next 19 cells. The window stops at the first one more than 10 away from
      // that first reading. Example: 50, 51, 62 stops at 62 and gives 50.5.
      float lFuel = 0;
      float lPrevFuel = 0;
      int lCount = 0;
      FuelDepletion = 0;
      FuelAtStart = 0;
      FuelAtEnd = 0;
      Fueled = 0;
      Sinked = 0;
      // fuel at start and depletion start
      for (int i = 0; i < DataRaw.Count; i++)
      {
        lFuel = DataRaw[i].FuelTotalFiltered;
        if (!Single.IsNaN(lFuel))
        {
          lPrevFuel = lFuel;
          FuelAtStart = lFuel;
          lCount = 1;
          for (int j = i + 1; j < i + 20; j++)
          {
            if (j >= DataRaw.Count)
              break;
            lFuel = DataRaw[j].FuelTotalFiltered;
            if (!Single.IsNaN(lFuel))
            {
              if (Math.Abs(lPrevFuel - lFuel) > 10)
                break;
              FuelAtStart += lFuel;
              lCount++;
            }
          }
          FuelAtStart /= lCount;
          break;
        }
      }

      // A fueling adds its level rise to depletion, because fuel put in was also burned when the
      // end level is lower. Example: start 60, end 40 and a fueling from 30 to 70 give 20 + 40 =
      // 60. A sink's drop is already part of start minus end, so its value only goes to Sinked.
      foreach (FuelingSink lSink in Fueling)
        if (lSink.Enabled)
        {
          if (lSink.IsSink)
            Sinked += lSink.Value;
          else
          {
            Fueled += lSink.Value;
            FuelDepletion += lSink.FuelTo - lSink.FuelFrom;
          }
        }

      // generate fuel at end
      lFuel = 0;
      // Takes the last non-NaN reading. If every reading is NaN, FuelAtEnd stays NaN and so does
      // FuelDepletion, which makes Calculate use the flowmeter values.
      int lCurIndex = DataRaw.Count - 1;
      for (; lCurIndex >= 0; lCurIndex--)
      {
        lPrevFuel = DataRaw[lCurIndex].FuelTotalFiltered;
        FuelAtEnd = lPrevFuel;
        if (!Single.IsNaN(lPrevFuel))
          break;
      }
      lCount = 1;

      // End window: up to 19 earlier cells, each compared with the last reading rather than with
      // its neighbour.
      for (int j = lCurIndex - 1; j > lCurIndex - 20; j--)
      {
        if (j < 0)
          break;
        lFuel = DataRaw[j].FuelTotalFiltered;
        if (!Single.IsNaN(lFuel))
        {
          if (Math.Abs(lPrevFuel - lFuel) > 10)
            break;
          CLog.Instance.AppendDebug("TotalFuelAtEnd, begin: {0}, {1}", lFuel, DataRaw[j].DEventTime);
          FuelAtEnd += lFuel;
          lCount++;
        }
      }
      CLog.Instance.AppendDebug("TotalFuelAtEnd, end: {0}, {1}", FuelAtEnd, lCount);
      FuelAtEnd /= lCount;
      FuelDepletion += FuelAtStart - FuelAtEnd;
      // With this company setting, sinks are subtracted and the result is not allowed to go below
      // zero.
      if (Request.TransportSingle.Company.ExcludeSinkFromDepletion)
        FuelDepletion = Math.Max(FuelDepletion - Sinked, 0);
      FuelDepletionPerKm = Single.NaN;
      FuelDepletionPerHour = Single.NaN;
      if (Distance > 0)
        FuelDepletionPerKm = Request.TransportSingle.GetDepletionCorrect(FuelDepletion / (Distance / 1000) * 100, Request.DateFrom);

      // Uses the first enabled motohour sensor with positive worktime, after waiting for
      // CalcMotoHours. Example: 60 L over 12 h gives 5 L/h.
      if (!Single.IsNaN(FuelDepletion) && FuelDepletion > 0)
      {
        foreach (SensorConfigAdc lAdc in Request.TransportSingle.Config.SensorAdc)
          if (lAdc.Enabled && lAdc.SensorType == EAdcSensorType.Motohour)
          {
            mEngineHoursReady.WaitOne();
            float lTotalHours = (float)(EngineWorktime[lAdc].TotalHours);
            if (lTotalHours > 0)
            {
              FuelDepletionPerHour = (float)(FuelDepletion / lTotalHours);
              break;
            }
          }
      }
      // Negative results become NaN so that views show no value instead of a negative one.
      if (FuelDepletion < 0)
        FuelDepletion = Single.NaN;
      if (FuelDepletionPerKm < 0)
        FuelDepletionPerKm = Single.NaN;
      if (DepletionChanged != null)
        DepletionChanged(this, EventArgs.Empty);
      // Per-sensor figures are stored after DepletionChanged has fired.
      foreach (SensorConfigAdc lAdc in Request.TransportSingle.Config.SensorAdc)
      {
        if (lAdc.Enabled && lAdc.SensorType == EAdcSensorType.Fueling)
          CalcFuelDepletionByFuelingSensor(lAdc);
      }
    }

    /// <summary>
    /// Uses the same windows as CalcFuelDepletion, but on this sensor's filtered values and only
    /// with fueling events from the same sensor index. A NaN reading inside a window is skipped
    /// instead of checked, so it does not end the window.
    /// </summary>
    public void CalcFuelDepletionByFuelingSensor(SensorConfigAdc pAdc)
    {
      float lFuel = 0;
      float lPrevFuel = 0;
      int lCount = 0;
      SensorFueling lFuelng = new SensorFueling();
      SensorConfigDigital lIgnSensor = Request.TransportSingle.IgnintionSensor;
      for (int i = 0; i < DataRaw.Count; i++)
      {
        lFuel = pAdc.GetValueFiltered(DataRaw[i], lIgnSensor);
        if (!Single.IsNaN(lFuel))
        {
          lPrevFuel = lFuel;
          lFuelng.FuelAtStart = lFuel;
          lCount = 1;
          for (int j = i + 1; j < i + 20; j++)
          {
            if (j >= DataRaw.Count)
              break;
            lFuel = pAdc.GetValueFiltered(DataRaw[j], lIgnSensor);
            if (Single.IsNaN(lFuel))
              continue;
            if (Math.Abs(lPrevFuel - lFuel) > 10)
              break;
            lFuelng.FuelAtStart += lFuel;
            lCount++;
          }
          lFuelng.FuelAtStart /= lCount;
          break;
        }
      }

      foreach (FuelingSink lSink in Fueling)
        if (lSink.Enabled && lSink.Adc.Index == pAdc.Index)
        {
          if (lSink.IsSink)
            lFuelng.Sinked += lSink.Value;
          else
          {
            lFuelng.Fueled += lSink.Value;
            lFuelng.FuelDepletion += lSink.FuelTo - lSink.FuelFrom;
          }
        }

      // generate fuel at end
      lFuel = 0;
      // As in the overall window, the end is the last cell with a value and cells without one
      // are skipped.
      int lCurIndex = DataRaw.Count - 1;
      while (lCurIndex > 0 && Single.IsNaN(pAdc.GetValueFiltered(DataRaw[lCurIndex], lIgnSensor)))
        lCurIndex--;
      // If no cell has a value, the loop stops at index 0 and FuelAtEnd becomes that cell's NaN.
      lPrevFuel = pAdc.GetValueFiltered(DataRaw[lCurIndex], lIgnSensor);
      lFuelng.FuelAtEnd = lPrevFuel;
      lCount = 1;

      for (int j = lCurIndex - 1; j > lCurIndex - 20; j--)
      {
        if (j < 0)
          break;
        lFuel = pAdc.GetValueFiltered(DataRaw[j], lIgnSensor);
        if (Single.IsNaN(lFuel))
          continue;
        if (Math.Abs(lPrevFuel - lFuel) > 10)
          break;
        lFuelng.FuelAtEnd += lFuel;
        lCount++;
      }
      lFuelng.FuelAtEnd /= lCount;
      lFuelng.FuelDepletion +=  lFuelng.FuelAtStart - lFuelng.FuelAtEnd;
      if (Request.TransportSingle.Company.ExcludeSinkFromDepletion)
        lFuelng.FuelDepletion = Math.Max(lFuelng.FuelDepletion - lFuelng.Sinked, 0);
      lFuelng.FuelDepletionPerKm = Single.NaN;

      if (Distance > 0)
        lFuelng.FuelDepletionPerKm = Request.TransportSingle.GetDepletionCorrect(lFuelng.FuelDepletion / (Distance / 1000) * 100, Request.DateFrom);
      if (lFuelng.FuelDepletion < 0)
        lFuelng.FuelDepletion = Single.NaN;
      if (lFuelng.FuelDepletionPerKm < 0)
        lFuelng.FuelDepletionPerKm = Single.NaN;
      // Replaces any earlier entry for this sensor index.
      FuelBySensor[(int) pAdc.Index] = lFuelng;
    }
    #endregion

    /// <summary>
    /// The first pass assigns each day its first raw cell and ends the previous day at the cell
    /// before it. Every cell's date must exist in DayResults. Days without data keep a null
    /// FirstCell and are skipped in the second pass, which computes fuel, distance, speed and
    /// counts for each day.
    /// </summary>
    private void CalcDayResults()
    {
      ReportResultForDay lCurrentDayResult = null;
      foreach (TrackingDataCell lCell in DataRaw)
      {
        if (lCurrentDayResult == null || lCell.DEventTime.Date != lCurrentDayResult.Date)
        {
          ReportResultForDay lNextDayResult = DayResults[lCell.DEventTime.Date];
          lNextDayResult.FirstCell = lCell;
          if (lCurrentDayResult != null)
            lCurrentDayResult.LastCell = lCell.Prev;
          lCurrentDayResult = lNextDayResult;
        }
      }
      // The last day with data ends at the last raw cell, which needs DataRaw to be non-empty.
      lCurrentDayResult.LastCell = DataRaw[DataRaw.Count - 1];

      foreach (ReportResultForDay lDayResult in DayResults.Values)
        if (lDayResult.FirstCell != null)
        {
          TrackingDataCell lCell = lDayResult.FirstCell;
          // Skips NaN fuel readings forward. A step that lands on a halt replacement cell jumps to
          // the halt's start cell.
          while (lCell != null && Single.IsNaN(lCell.FuelTotalFiltered))
          {
            lCell = lCell.Next;
            if (lCell != null && lCell.HasFlag(ETrackingDataFlags.HaltReplacement))
              //если после ячейки стоянки есть еще хотя бы одна точка с тем же состоянием датчиков то ФЛ - перемещен в 1ю точку новой стоянки
              lCell = lCell.Halt.StartCell;
          }
          if (lCell != null)
          {
            float lPrevFuel = lDayResult.FuelAtStart = lCell.FuelTotalFiltered;
            int lCount = 1;
            lCell = lCell.Next;
            if (lCell != null && lCell.HasFlag(ETrackingDataFlags.HaltReplacement))
              lCell = lCell.Halt.StartCell;
            // Start window of up to 20 cells, each compared with the day's first reading.
            while (lCell != null && lCount < 20)
            {
              float lFuel = lCell.FuelTotalFiltered;
              if (Math.Abs(lPrevFuel - lFuel) > 10)
                break;
              lDayResult.FuelAtStart += lFuel;
              lCount++;
              lCell = lCell.Next;
              if (lCell != null && lCell.HasFlag(ETrackingDataFlags.HaltReplacement))
              {
                lCell = lCell.Halt.StartCell;
              }
            }

            lDayResult.FuelAtStart = lDayResult.FuelAtStart / lCount;
          }
          lCell = lDayResult.LastCell;
          while (lCell != null && Single.IsNaN(lCell.FuelTotalFiltered))
          {
            lCell = lCell.Prev;
            if (lCell != null && lCell.HasFlag(ETrackingDataFlags.HaltReplacement))
              //если после ячейки стоянки есть еще хотя бы одна точка с тем же состоянием датчиков то ФЛ - перемещен в 1ю точку новой стоянки
              lCell = lCell.Halt.EndCell;
          }
          if (lCell != null)
          {
            int lCount = 1;
            float lPrevFuel = lDayResult.FuelAtEnd = lCell.FuelTotalFiltered;
            lCell = lCell.Prev;
            if (lCell != null && lCell.HasFlag(ETrackingDataFlags.HaltReplacement))
              lCell = lCell.Halt.EndCell;
            // End window of up to 19 cells walking back, and here each reading is compared with
            // the one after it, because lPrevFuel moves along.
            while (lCell != null && lCount < 19)
            {
              float lFuel = lCell.FuelTotalFiltered;
              if (Math.Abs(lPrevFuel - lFuel) > 10)
                break;
              lDayResult.FuelAtEnd += lFuel;
              lCount++;
              lPrevFuel = lFuel;
              lCell = lCell.Prev;
              if (lCell != null && lCell.HasFlag(ETrackingDataFlags.HaltReplacement))
              {
                lCell = lCell.Halt.EndCell;
              }
            }
            lDayResult.FuelAtEnd = lDayResult.FuelAtEnd / lCount;
          }
          // Uses the running distances written on cells by CalcRunTimeAndDistance; the offsets are
          // the day's start and end on that running scale.
          lDayResult.Distance = lDayResult.LastCell.Distance - lDayResult.FirstCell.Distance;
          lDayResult.OffsetDistanceStart = lDayResult.FirstCell.Distance;
          lDayResult.OffsetDistanceEnd = lDayResult.LastCell.Distance;
          GetDayRunTimeAndSpeed(lDayResult);
          GetDayDepletion(lDayResult);
          // Halts are counted on the day they start; IsStop ones count as stops and the rest as
          // halts.
          foreach (Halt lHalt in Halts)
            if (lHalt.StartTime.Date == lDayResult.Date)
            {
              if (lHalt.IsStop)
                lDayResult.Stops++;
              else
                lDayResult.Halts++;
            }
        }
    }

    /// <summary>
    /// Walks Next from the day's first cell until the date changes. It counts each run above
    /// MaxSpeed once, averages speed over cells without a halt, and sums moving stretches. Stay
    /// time is a full day minus run time. Example: moving 08:00 to 09:30 gives 5400 s run and 81000
    /// s stay.
    /// </summary>
    private void GetDayRunTimeAndSpeed(ReportResultForDay pDayResult)
    {
      int lCurrentMovingStart = -1;
      int lTotalMovingTime = 0;
      int lDummyTotal = 0;
      bool lInSpeedExcess = false;
      pDayResult.SpeedAvg = 0;
      pDayResult.SpeedExcess = 0;
      TrackingDataCell lCell = pDayResult.FirstCell;
      int lLastEventTime;
      do
      {
        lLastEventTime = lCell.EventTime;
        if (lCell.Speed > Request.TransportSingle.MaxSpeed)
        {
          if (!lInSpeedExcess)
          {
            pDayResult.SpeedExcess++;
            lInSpeedExcess = true;
          }
        }
        else
          lInSpeedExcess = false;
        if (lCell.Halt == null)
        {
          pDayResult.SpeedAvg += lCell.Speed;
          lDummyTotal++;
        }
        if (lCell.Halt == null && lCurrentMovingStart < 0)
        {
          lCurrentMovingStart = lCell.EventTime;
        }
        else
          if (lCell.Halt != null && lCurrentMovingStart >= 0)
          {
            lTotalMovingTime += (lCell.EventTime - lCurrentMovingStart);
            lCurrentMovingStart = -1;
          }
        lCell = lCell.Next;
        if (lCell == null)
          break;
      } while (lCell.DEventTime.Date == pDayResult.FirstCell.DEventTime.Date);
      // A stretch still open when the day ends is closed at the day's last event time.
      if (lCurrentMovingStart > 0 && lLastEventTime > 0 && lLastEventTime > lCurrentMovingStart)
        lTotalMovingTime += lLastEventTime - lCurrentMovingStart;
      pDayResult.RunTime = new TimeSpan(0, 0, lTotalMovingTime);
      pDayResult.StayTime = new TimeSpan(0, 0, 86400 - lTotalMovingTime);
      pDayResult.SpeedAvg = lDummyTotal == 0 ? 0 : pDayResult.SpeedAvg / lDummyTotal;
    }

    /// <summary>
    /// Start minus end plus the level rise of the day's fuelings, where an event is placed on the
    /// day of its CellFrom. The per-hour figure divides by the motohour sensor's worktime for the
    /// whole report period.
    /// </summary>
    private void GetDayDepletion(ReportResultForDay pDayResult)
    {
      pDayResult.Depletion = pDayResult.FuelAtStart - pDayResult.FuelAtEnd;
      pDayResult.Fueled = 0;
      pDayResult.Sinked = 0;
      foreach (FuelingSink lSink in Fueling)
        if (lSink.Enabled && lSink.CellFrom.DEventTime.Date == pDayResult.Date)
        {
          if (lSink.IsSink)
            pDayResult.Sinked += lSink.Value;
          else
          {
            pDayResult.Fueled += lSink.Value;
            pDayResult.Depletion += lSink.FuelTo - lSink.FuelFrom;
          }
        }
      if (Request.TransportSingle.Company.ExcludeSinkFromDepletion)
        pDayResult.Depletion = Math.Max(pDayResult.Depletion - pDayResult.Sinked, 0);
      if (pDayResult.Distance > 0)
        pDayResult.DepletionPerKm = Request.TransportSingle.GetDepletionCorrect(pDayResult.Depletion / (pDayResult.Distance / 1000) * 100, Request.DateFrom);
      if (!Single.IsNaN(pDayResult.Depletion) && pDayResult.Depletion > 0)
      {
        foreach (SensorConfigAdc lAdc in Request.TransportSingle.Config.SensorAdc)
          if (lAdc.Enabled && lAdc.SensorType == EAdcSensorType.Motohour)
          {
            float lTotalHours = (float)(EngineWorktime[lAdc].TotalHours);
            if (lTotalHours > 0)
            {
              pDayResult.DepletionPerHour = (float)(pDayResult.Depletion / lTotalHours);
              break;
            }
          }
      }
    }

    /// <summary>
    /// пробег за вычетом простоя и время в пути. Также определяется максимальная скорость
    /// </summary>
    private void CalcRunTimeAndDistance()
    {
      // Walks the compacted list once. It records speed excess runs, moving stretches, GPS segment
      // lengths including altitude, ignition-off distance, maximum and average speed, and the
      // corrected running distance on each cell and halt.
      Distance = 0;
      DistanceNoIgnintion = 0;
      int lCurrentMovingStart = -1;
      int lTotalMovingTime = 0;
      int lAvgSpeedCount = 0;
      // DistCorrection is a percentage. Example: 2 gives 0.02, so 1000 m becomes 1020 m.
      double lDistanceCorrect = ((double)Request.TransportSingle.Config.DistCorrection) / 100;
      bool lInSpeedExcess = false;
      TrackingDataCell lLastCell = null;
      SensorConfigDigital lIgnSensor = Request.TransportSingle.IgnintionSensor;
      int end = 0;
      for (int i = 0; i < DataCompactedHalts.Count; i++)
      {
        TrackingDataCell lCell = DataCompactedHalts[i];
        end = lCell.EventTime;
        if (lCell.Speed > Request.TransportSingle.MaxSpeed)
        {
          if (!lInSpeedExcess)
          {
            SpeedExcess.Add(new CustomProperty(lCell.DEventTime.ToString(), Format.GetSpeed(lCell.Speed),
                                               typeof(String), true, true, lCell));
            lInSpeedExcess = true;
          }
        }
        else
          lInSpeedExcess = false;
        if (lCell.Halt == null && lCurrentMovingStart < 0)
        {
          lCurrentMovingStart = lCell.EventTime;
        }
        else
          if (lCell.Halt != null && lCurrentMovingStart >= 0)
          {
            lTotalMovingTime += (lCell.EventTime - lCurrentMovingStart);
            lCurrentMovingStart = -1;
          }
        if (lCell.HasGPS)
        {
          if (lLastCell != null)
          {
            float dist = (float)GGExplorer.Common.GeoTools.GetMeterDistance(lCell.Position, lLastCell.Position, lCell.Alt, true);
            Distance += dist;
            // A segment counts as driven with ignition off according to the state at its starting
            // cell; halt replacement cells are left out.
            if (lIgnSensor != null && !lIgnSensor.GetValue(lLastCell) && !lLastCell.HasFlag(ETrackingDataFlags.HaltReplacement))
            {
              DistanceNoIgnintion += dist;
            }
          }
          lLastCell = lCell;
          if (SpeedMax < lCell.Speed)
          {
            SpeedMax = lCell.Speed;
            SpeedMaxCell = lCell;
          }
          SpeedAvg += lCell.Speed;
          lAvgSpeedCount++;
        }
        // Each compacted cell gets the corrected distance so far, and a halt gets the distance at
        // its replacement cell; later day and distance lookups read these values.
        lCell.Distance = (float)(Distance + Distance * lDistanceCorrect);
        if (lCell.Halt != null)
          lCell.Halt.Distance = lCell.Distance;
      }
      // A moving stretch still open at the end is closed at the last cell's event time.
      if (end > 0 && lCurrentMovingStart > 0)
        lTotalMovingTime += (end - lCurrentMovingStart);
      Distance += (float)(Distance * lDistanceCorrect);
      DistanceNoIgnintion += (float)(DistanceNoIgnintion * lDistanceCorrect);
      // The last cell is set to exactly the final corrected Distance.
      if (DataCompactedHalts.Count > 0)
        DataCompactedHalts[DataCompactedHalts.Count - 1].Distance = Distance;
      // The average is taken over GPS cells only, halts included, and is 0 when there are none.
      SpeedAvg = (lAvgSpeedCount == 0 ? 0 : SpeedAvg / lAvgSpeedCount);
      RunTime = new TimeSpan(0, 0, lTotalMovingTime);
    }

    /// <summary>
    /// At each raw index the halt detector either returns a halt starting there or null. A halt
    /// puts its replacement cell in the compacted list and the loop jumps past its cells. Example:
    /// a 10-cell halt found at index 5 sets i to 14, and the loop goes on at 15. With the detector
    /// off, the compacted list is a copy of the raw list.
    /// </summary>
    private void CollectHalts()
    {
      if (Request.TransportSingle.Config.HaltDetector.Enabled)
      {
        Request.TransportSingle.Config.HaltDetector.Ignintion = Request.TransportSingle.IgnintionSensor;
        for (int i = 0; i < DataRaw.Count; i++)
        {
          Halt lHalt = Request.TransportSingle.Config.HaltDetector.CheckForHalt(DataRaw, i);
          if (lHalt != null)
          {
            DataCompactedHalts.Add(lHalt.ReplacementCell);
            i += (lHalt.Data.Count - 1);
            Halts.Add(lHalt);
          }
          else
          {
            DataCompactedHalts.Add(DataRaw[i]);
          }
        }
      }
      else
      {
        DataCompactedHalts.AddRange(DataRaw);
      }
      FirstGPSCell = null;
      for (int i = 0; i < DataRaw.Count; i++)
      {
        if (DataRaw[i].HasGPS)
        {
          FirstGPSCell = DataRaw[i];
          break;
        }
      }
    }


    /// <summary>
    /// Drives are the gaps between consecutive halts, each ending at the next halt's start cell.
    /// Without halts the whole data range is one drive. A trailing drive after the last halt is
    /// added only when the next cell is before DateTo.
    /// </summary>
    private void CollectDrive()
    {
      if (Halts.Count == 0)
      {
        AddDrive(DataRaw[0], DataRaw[DataRaw.Count - 1]);        
        return;
      }

      TrackingDataCell lCurrentCell = DataRaw[0];
      for (int i = 0; i < Halts.Count; i++)
      {
        Halt h = Halts[i];

        if (h.StartCell.EventTime > lCurrentCell.EventTime)
        {
          AddDrive(lCurrentCell, h.StartCell);
          
        }
        // Next is null when a halt ends the data, and then no trailing drive is added.
        lCurrentCell = h.EndCell.Next;
      }
      if (lCurrentCell != null && lCurrentCell.DEventTime < Request.DateTo)
      {
        AddDrive(lCurrentCell, DataRaw[DataRaw.Count - 1]);
      }
    }

    /// <summary>
    /// Drives shorter than the halt detector's StopTime, compared in milliseconds, are dropped.
    /// </summary>
    private void AddDrive(TrackingDataCell pFrom, TrackingDataCell pTo)
    {
      ReportDriveCell drive = new ReportDriveCell();
      drive.Start = pFrom;
      drive.End = pTo;  
      if (drive.MoveTime.TotalMilliseconds >= Request.TransportSingle.Config.HaltDetector.StopTime)
        DriveReport.Add(drive);
    }

    #region Accessors
    /// <summary>
    /// Получение ячейки по времени.
    /// </summary>
    /// <param name="pTime">Локальное время для поиска.</param>
    public TrackingDataCell GetCellByDateTime(DateTime pTime)
    {
      // Returns the first cell whose EventTime is at or after pTime as a Unix timestamp, or the
      // last cell when pTime is later than all data; a time with unspecified kind is treated as
      // local.
      if (DataRaw == null || DataRaw.Count == 0)
        return null;
      
      int lCount = DataRaw.Count;
      int lTimestamp = CConvert.DateTimeToUnixTime(pTime.Kind == DateTimeKind.Utc ? pTime : pTime.ToUniversalTime());
      for (int i = 0; i < lCount; i++)
      {
        if ((DataRaw[i].EventTime) >= lTimestamp)
        {
          return DataRaw[i];
        }
      }
      if (DataRaw[0].EventTime > lTimestamp)
        return DataRaw[0];
      if (DataRaw[DataRaw.Count - 1].EventTime < lTimestamp)
        return DataRaw[DataRaw.Count - 1];
      return null;
    }

    /// <summary>
    /// Получение ячейки с позицией по времени.
    /// </summary>
    /// <param name="pTime">Локальное время для поиска.</param>
    public TrackingDataCell GetGPSCellByDateTime(DateTime pTime)
    {
      // Steps back through Prev links to the nearest cell with a position, and returns null if
      // none exists before it.
      TrackingDataCell lCell = GetCellByDateTime(pTime);
      while (lCell != null)
      {
        if (lCell.HasGPS)
          break;
        lCell = lCell.Prev;
      }
      return lCell;
    }

    /// <summary>
    /// Найти ячейку по значению пробега, указанного в метрах.
    /// </summary>
    /// <param name="pDistance">Проег в метрах.</param>
    public TrackingDataCell GetCellByDistance(float pDistance)
    {
      // Returns the first raw cell whose running Distance in meters reaches pDistance, or the last
      // cell beyond the end; DataRaw must be loaded.
      int lCount = DataRaw.Count;
      for (int i = 0; i < lCount; i++)
      {
        if (DataRaw[i].Distance >= pDistance)
        {
          return DataRaw[i];
        }
      }
      if (pDistance <= DataRaw[0].Distance)
        return DataRaw[0];
      if (DataRaw[DataRaw.Count - 1].Distance < pDistance)
        return DataRaw[DataRaw.Count - 1];
      return null;
    }
    #endregion

    #region Dispose
    public void Dispose()
    {
      // Releases the views that were created, removes the result from the map, restores the
      // tracker path and refreshes the map; it can run whether or not the calculation completed.
      if (mHaltsView != null)
        mHaltsView.Dispose();
      mHaltsView = null;
      if (mAdcCharts != null)
      {
        foreach (IDisposable d in mAdcCharts)
          d.Dispose();
        mAdcCharts.Clear();
      }
      if (mDigitalCharts != null)
      {
        foreach (IDisposable d in mDigitalCharts)
          d.Dispose();
        mDigitalCharts.Clear();
      }
      if (mSensorsChart != null)
        mSensorsChart.Dispose();
      mSensorsChart = null;
      if (mSpeedChart != null)
        mSpeedChart.Dispose();
      mSpeedChart = null;
      if (mTabView != null)
        mTabView.Dispose();
      mTabView = null;
      if (mTachogramChart != null)
        mTachogramChart.Dispose();
      mTachogramChart = null;
      Selection.Dispose();
      FMain.Instance.CustomMapObjects.Remove(this);

      if (Request.TransportSingle.Tracker != null)
        Request.TransportSingle.Tracker.PathVisible = mPathVisibleReal;
      FMain.Instance.CurrentMap.Refresh();
    }

    #endregion


    #region Motohourly

    /// <summary>
    /// Searches the running motohour values written by CalcMotoHours for sensor pAdcIndex; a value
    /// past the end returns the last cell.
    /// </summary>
    public TrackingDataCell GetCellByMotohour(float pMotohour, int pAdcIndex)
    {
      int lCount = DataRaw.Count;
      for (int i = 0; i < lCount; i++)
      {
        if (DataRaw[i].Motohour[pAdcIndex] >= pMotohour)
        {
          return DataRaw[i];
        }
      }
      if (pMotohour <= DataRaw[0].Motohour[pAdcIndex])
        return DataRaw[0];
      if (DataRaw[DataRaw.Count - 1].Motohour[pAdcIndex] < pMotohour)
        return DataRaw[DataRaw.Count - 1];
      return null;
    }
    #endregion

    /// <summary>
    /// Requests an address for each halt, and for stops only when pIncludeStops is set.
    /// </summary>
    public void CollectHaltAddress(bool pIncludeStops)
    {
      foreach (Halt halt in Halts)
      {
        if (!halt.IsStop || pIncludeStops)
        {
          halt.GetAddress();
        }
      }      
    }

    /// <summary>
    /// Returns the cached tab view without creating it, so it is null until TabView has been read.
    /// </summary>
    public Control GetTabView()
    {
      return mTabView;
    }

    #region ICustomMapObject
    [Browsable(false)]
    public float Alpha { get; set; }

    [Browsable(false)]
    public bool IsEditing { get; protected set; }

    [Browsable(false)]
    public int ZIndex
    {
      get
      {
        return 100;
      }
    }

    [Browsable(false)]
    public bool CanDraw
    {
      get
      {
        if(!ReportView.Instance.HasGroupReport)
          return ReportView.Instance.CurrentReport == this;
        else
          return Visible;
      }
    }

    [Browsable(false)]
    public Vector2F CenterDot
    {
      get
      {
        return DataCompactedHalts[0].Position;
      }
    }

    /// <summary>
    /// Extent in degrees of the cells drawn by the last DrawView; IsInside tests against it.
    /// </summary>
    private Bounds2F mBounds;

    /// <summary>
    /// Chooses between drawing the compacted list and the raw list; the P key toggles it.
    /// </summary>
    private bool mDrawHaltsCollected = true;

    /// <summary>
    /// One reusable point buffer; every drawing method clears it after each flush so that no points
    /// carry over.
    /// </summary>
    private Polyline2F mDrawingLine = new Polyline2F();
    /// <summary>
    /// 16-bit stipple mask rotated left by one bit on each redraw while a selection exists, which
    /// makes the selected part appear to move. Example: 0x8001 becomes 0x0003.
    /// </summary>
    private ushort mSelectionMask = MapSkin.Current.ReportSelectionMask;
    /// <summary>
    /// Three-point triangle reused for every direction arrow.
    /// </summary>
    private Polygon2F mArrowPoly = new Polygon2F(3);

    /// <summary>
    /// Set from the active report tab, so outlines in VisibleOnActiveReportTab mode only show for
    /// the sensor whose tab is open.
    /// </summary>
    public SensorConfigAdc CurrentViewAdc;
    public SensorConfigDigital CurrentViewDigital;
    public bool Visible;

    /// <summary>
    /// Отрисовка представления.
    /// </summary>
    public void DrawView()
    {
      // Draws sensor outlines first and the track over them, then dots and arrows in a second
      // pass. The degree length of one pixel converts pixel settings to map degrees. Example: a
      // minimum dot distance of 5 px at 0.0001 degree per pixel is 0.0005 degree.
      MapBase lMap = FMain.Instance.CurrentMap;
      lMap.ApplyDegreeMatrix();
      Vector2F zero = new Vector2F(0, 0);
      Vector2F one = new Vector2F(1, 0);
      float lDegPerPixel = (lMap.PixelToDegree(zero) - lMap.PixelToDegree(one)).Length();
      float lMinDist = GGUser.Current.GuiSettings.MinTrackingDotDistance*lDegPerPixel;

      Bounds2F lBounds = lMap.GetGeoBounds();
      foreach (SensorConfigAdc a in Request.TransportSingle.Config.SensorAdc)
        if (a.Enabled)
          if (a.OutlineMode == EOutlineMode.Visible ||
            (a.OutlineMode == EOutlineMode.VisibleOnActiveReportTab && CurrentViewAdc == a))
          {
            DrawAdcOutline(a, lBounds, lMap, lDegPerPixel, lMinDist);
          }
      foreach (SensorConfigDigital a in Request.TransportSingle.Config.SensorDigital)
        if (a.Enabled)
          if (a.OutlineMode == EOutlineMode.Visible ||
            (a.OutlineMode == EOutlineMode.VisibleOnActiveReportTab && CurrentViewDigital == a))
          {
            DrawDigiOutline(a, lBounds, lMap, lDegPerPixel, lMinDist);
          }

      
      // With a range selected the whole track starts dimmed by ReportSelectionBlend, and only the
      // selected part is drawn at full alpha.
      SetDrawColor(lMap, Selection.HasSelection && !Selection.HaltSelected ? MapSkin.Current.ReportSelectionBlend : 1);
      SetLineWidth(lMap);
      if (Selection.HasSelection)
        mSelectionMask = (ushort)((mSelectionMask << 1) | (mSelectionMask >> 15));
      bool lInLine = false;
      bool lInSelection = false;
      TrackingDataCell lLastCell = null;
      List<TrackingDataCell> lDataForDraw = mDrawHaltsCollected ? DataCompactedHalts : DataRaw;
      for (int i = 0; i < lDataForDraw.Count; i++)
      {
        TrackingDataCell lCurrentCell = lDataForDraw[i];
        // Only the selection endpoints start out visible; cells that get drawn become visible
        // below. The marker pass and OnMouseClick only use visible cells.
        lCurrentCell.Visible = (Selection.From == lCurrentCell || Selection.To == lCurrentCell);
        if (!lCurrentCell.HasGPS)
          continue;
        // The first GPS cell resets the bounds and is the start point for the first segment.
        if (lLastCell == null)
        {
          mBounds.Left = lCurrentCell.Position.X;
          mBounds.Top = lCurrentCell.Position.Y;
          mBounds.Right = lCurrentCell.Position.X;
          mBounds.Bottom = lCurrentCell.Position.Y;
          lLastCell = lCurrentCell;
          continue;
        }
        // A segment whose bounding box misses the viewport ends the current polyline and is
        // skipped, so off-screen parts are not sent for drawing.
        if (!lBounds.IsInsideOrIntersect(new Bounds2F(Math.Min(lCurrentCell.Position.X, lLastCell.Position.X),
                                                     Math.Max(lCurrentCell.Position.X, lLastCell.Position.X),
                                                     Math.Max(lCurrentCell.Position.Y, lLastCell.Position.Y),
                                                     Math.Min(lCurrentCell.Position.Y, lLastCell.Position.Y))))
        {
          if (lInLine)
          {
            lMap.DrawPolyline(mDrawingLine);
            mDrawingLine.Clear();
            lInLine = false;
          }
          lLastCell = lCurrentCell;
          continue;
        }
        // Entering the selection flushes the dimmed line up to this cell and switches to full
        // colour with the moving stipple mask.
        if (Selection.HasSelection && !Selection.HaltSelected && !lInSelection && lCurrentCell.EventTime >= Selection.From.EventTime &&
          lCurrentCell.EventTime <= Selection.To.EventTime)
        {
          lInSelection = true;
          if (lInLine)
          {
            mDrawingLine.Add(lCurrentCell.Position);
            lMap.DrawPolyline(mDrawingLine);
            mDrawingLine.Clear();
            SetDrawColor(lMap, 1);
            lMap.SetBrushMask(mSelectionMask);
          }
          else
          {
            SetDrawColor(lMap, 1);
            lMap.SetBrushMask(mSelectionMask);
          }
        }
        // Leaving the selection flushes the selected line, restores the dimmed colour and solid
        // mask, and restarts the line at the previous cell so there is no gap.
        if (Selection.HasSelection & lInSelection && lCurrentCell.EventTime > Selection.To.EventTime)
        {
          lInSelection = false;
          if (lInLine)
          {
            lMap.DrawPolyline(mDrawingLine);
            mDrawingLine.Clear();
            SetDrawColor(lMap, MapSkin.Current.ReportSelectionBlend);
            lMap.SetBrushMask(0xFFFF);
            mDrawingLine.Add(lLastCell.Position);
          }
          else
          {
            SetDrawColor(lMap, MapSkin.Current.ReportSelectionBlend);
            lMap.SetBrushMask(0xFFFF);
           }
        }
        // A new polyline starts at the previous cell, which thereby becomes visible and part of
        // the bounds.
        if (!lInLine)
        {
          lInLine = true;
          mDrawingLine.Add(lLastCell.Position);
          lLastCell.Visible = true;
          mBounds.Extend(lLastCell.Position);
        }
        // Cells without a halt that are closer than the minimum distance to the last drawn point
        // are skipped, unless they are selection endpoints; lLastCell stays put, so the gap keeps
        // being measured from the last drawn point.
        if (lCurrentCell.Halt == null)
        {
          Vector2F lDist = lCurrentCell.Position - lLastCell.Position;
          if (lDist.Length() < lMinDist && lCurrentCell != Selection.From && lCurrentCell != Selection.To)
          {
            continue;
          }
        }
        mDrawingLine.Add(lCurrentCell.Position);
        mBounds.Extend(lCurrentCell.Position);
        lCurrentCell.Visible = true;
        lLastCell = lCurrentCell;
      }
      lMap.SetBrushMask(0xFFFF);
      if (lInLine)
      {
        lMap.DrawPolyline(mDrawingLine);
        mDrawingLine.Clear();
      }
      float lAlpha = 1;
      int lArrowFreq = MapSkin.Current.TrackingLineArrowFreq;
      for (int i = 0; i < lDataForDraw.Count; i++)
      {
        TrackingDataCell lCurrentCell = lDataForDraw[i];
        if (!lCurrentCell.Visible)
          continue;
        if (Selection.HasSelection && !Selection.HaltSelected)
          lAlpha = (lCurrentCell.EventTime >= Selection.From.EventTime && lCurrentCell.EventTime <= Selection.To.EventTime) ? 1 : MapSkin.Current.ReportSelectionBlend;
        if (lCurrentCell.Halt == null)
        {
          // A dot is drawn while the arrow counter is positive, and each dot counts it down. Once
          // it reaches zero, an arrow is placed at the first cell with a next neighbour whose
          // corner passes CanPlaceArrow, and the counter is reset. Example: a frequency of 3 draws
          // three dots and then tries an arrow.
          if (lArrowFreq > 0 || i >= lDataForDraw.Count - 1 || !CanPlaceArrow(lDataForDraw[i - 1].Position, lDataForDraw[i].Position, lDataForDraw[i + 1].Position))
          {
            lMap.DrawBitmap(lCurrentCell.Position, MapSkin.Current.TrackingDotDefault, lAlpha, true);
            lArrowFreq--;
          }
          else
          {
            // The arrow's tip is the current cell. Its other two corners are built from points 5
            // and 10 pixels back toward the cell's Prev, turned by -90 and 90 degrees, so it
            // points along the direction of travel.
            lArrowFreq = MapSkin.Current.TrackingLineArrowFreq;
            Vector2F lStart = lCurrentCell.Position;
            Vector2F lEnd = lCurrentCell.Prev.Position;
            Vector2F lDifference = lEnd - lStart;
            Vector2F lArrowLength = lDifference.Normalize()*10*lDegPerPixel + lStart;
            mArrowPoly.FirstValue = lStart;
            lDifference = lEnd - lStart;
            lStart = lDifference.Normalize() * 5 * lDegPerPixel + lStart;
            lEnd = lStart;
            lEnd.Rotate(lArrowLength, -90);
            mArrowPoly.First.Next.Value = lEnd;
            lEnd = lStart;
            lEnd.Rotate(lArrowLength, 90);
            mArrowPoly.First.Next.Next.Value = lEnd;
            SetDrawColor(lMap, lAlpha);
            lMap.DrawPolygon(mArrowPoly);
          }
        }
        else if (lCurrentCell.Halt.TimeSpan.TotalMinutes > 2)
          lMap.DrawBitmap(lCurrentCell.Position, MapSkin.Current.TrackingDotHalt, lAlpha, true);
        else
          lMap.DrawBitmap(lCurrentCell.Position, MapSkin.Current.TrackingDotStop, lAlpha, true);
      }
    }

    /// <summary>
    /// Converts OutlineWidth from meters to pixels using the ratio of the viewport diagonal in
    /// degrees to its length in meters, with OutlineMinWidth as the floor. It then draws polylines
    /// through the stretches where the digital sensor equals NormalState, with the same culling and
    /// thinning as the track.
    /// </summary>
    private void DrawDigiOutline(SensorConfigDigital pDigi, Bounds2F pBounds, MapBase pMap, float pDegPerPx, float pMinDist)
    {
      TrackingDataCell lLastCell = null;
      bool lInLine = false;

      double lRegionExtentMeterPerDegree = (pBounds.A - pBounds.C).Length() /
                                           GGExplorer.Common.GeoTools.GetMeterDistance(pBounds.A, pBounds.C, 0, true);
      float lOutlineWidthInDegree = (float)(pDigi.OutlineWidth * lRegionExtentMeterPerDegree);
      float lTmpWidth = pMap.DegreeToPixel(lOutlineWidthInDegree);
      if (lTmpWidth < pDigi.OutlineMinWidth)
        lTmpWidth = pDigi.OutlineMinWidth;
      pMap.SetLineWidth((int)lTmpWidth);
      pMap.SetColor((ColorGL)pDigi.OutlineColor);

      for (int i = 0; i < DataCompactedHalts.Count; i++)
      {
        TrackingDataCell lCurrentCell = DataCompactedHalts[i];
        if (!lCurrentCell.HasGPS)
          continue;
        if (lLastCell == null)
        {
          lLastCell = lCurrentCell;
          continue;
        }
        if (!pBounds.IsInsideOrIntersect(new Bounds2F(Math.Min(lCurrentCell.Position.X, lLastCell.Position.X),
                                                      Math.Max(lCurrentCell.Position.X, lLastCell.Position.X),
                                                      Math.Max(lCurrentCell.Position.Y, lLastCell.Position.Y),
                                                      Math.Min(lCurrentCell.Position.Y, lLastCell.Position.Y))))
        {
          if (lInLine)
          {
            pMap.DrawPolyline(mDrawingLine);
            mDrawingLine.Clear();
            lInLine = false;
          }
          lLastCell = lCurrentCell;
          continue;
        }
        
        // A cell in any other state ends the current stretch.
        if (pDigi.GetValue(lCurrentCell) == pDigi.NormalState)
        {
          if (!lInLine)
          {
            lInLine = true;
            mDrawingLine.Add(lLastCell.Position);
          }
          if (lCurrentCell.Halt == null)
          {
            Vector2F lDist = lCurrentCell.Position - lLastCell.Position;
            if (lDist.Length() < pMinDist)
            {
              continue;
            }
          }
          mDrawingLine.Add(lCurrentCell.Position);
        }
        else if (lInLine)
        {
          pMap.DrawPolyline(mDrawingLine);
          mDrawingLine.Clear();
          lInLine = false;
        }
        lLastCell = lCurrentCell;
      }
      if (lInLine)
      {
        pMap.DrawPolyline(mDrawingLine);
      }
      mDrawingLine.Clear();
    }

    /// <summary>
    /// Draws one ADC sensor's outline in colours from the sensor per cell. A transparent colour
    /// means no outline there, and each colour change ends the polyline at the current cell and
    /// starts a new one.
    /// </summary>
    private void DrawAdcOutline(SensorConfigAdc pAdc, Bounds2F pBounds, MapBase pMap, float pDegPerPx, float pMinDist)
    {
      TrackingDataCell lLastCell = null;
      bool lInLine = false;

      double lRegionExtentMeterPerDegree = (pBounds.A - pBounds.C).Length()/GGExplorer.Common.GeoTools.GetMeterDistance(pBounds.A, pBounds.C, 0, true);
      float lOutlineWidthInDegree = (float)(pAdc.OutlineWidth * lRegionExtentMeterPerDegree);
      float lTmpWidth = pMap.DegreeToPixel(lOutlineWidthInDegree);
      if (lTmpWidth < pAdc.OutlineMinWidth)
        lTmpWidth = pAdc.OutlineMinWidth;
      pMap.SetLineWidth((int)lTmpWidth);

      ColorGL lDefaultColor = new ColorGL(0);
      ColorGL lLastColor = lDefaultColor;
      float lLastW = 0;

      SensorConfigDigital lIgnSensor = Request.TransportSingle.IgnintionSensor;
      for (int i = 0; i < DataCompactedHalts.Count; i++)
      {
        TrackingDataCell lCurrentCell = DataCompactedHalts[i];
        if (!lCurrentCell.HasGPS)
          continue;
        if (lLastCell == null)
        {
          lLastCell = lCurrentCell;
          continue;
        }
        else
        {
          // When the line width follows the value, a width change of more than 1e-5 px flushes the
          // line through this cell and continues at the new width.
          if (pAdc.UseValAsOutlineWidth)
          {
            float lOutlineWidth = (float) (pAdc.GetValueFiltered(lCurrentCell, lIgnSensor));
            lTmpWidth = (float) (lOutlineWidth*lRegionExtentMeterPerDegree);
            lOutlineWidthInDegree = pMap.DegreeToPixel(lTmpWidth);
            if (Math.Abs(lOutlineWidthInDegree - lLastW) > 1e-05f)
            {
              mDrawingLine.Add(lCurrentCell.Position);
              pMap.DrawPolyline(mDrawingLine);
              mDrawingLine.Clear();
              pMap.SetLineWidth((int) lOutlineWidthInDegree);
              lLastW = lOutlineWidthInDegree;
              mDrawingLine.Add(lCurrentCell.Position);
            }
          }
        }
        if (!pBounds.IsInsideOrIntersect(new Bounds2F(Math.Min(lCurrentCell.Position.X, lLastCell.Position.X),
                                                      Math.Max(lCurrentCell.Position.X, lLastCell.Position.X),
                                                      Math.Max(lCurrentCell.Position.Y, lLastCell.Position.Y),
                                                      Math.Min(lCurrentCell.Position.Y, lLastCell.Position.Y))))
        {
          if (lInLine)
          {
            pMap.DrawPolyline(mDrawingLine);
            mDrawingLine.Clear();
            lInLine = false;
          }
          lLastCell = lCurrentCell;
          continue;
        }
        ColorGL lColor;
        // Colours are worked out once per cell for every enabled sensor that is not Hidden and
        // then reused on later redraws; sensor indexes must be below 32.
        if (lCurrentCell.ADCOutlineColors == null)
        {
          lCurrentCell.ADCOutlineColors = new ColorGL[32];
          foreach (SensorConfigAdc a in Request.TransportSingle.Config.SensorAdc)
            if (a.Enabled && a.OutlineMode != EOutlineMode.Hidden)
            {
              lCurrentCell.ADCOutlineColors[(int)a.Index] = a.GetOutlineColor(lCurrentCell);
            }
        }
        lColor = lCurrentCell.ADCOutlineColors[(int)pAdc.Index];
        if (lColor.A != 0)
        {
          if (!lInLine)
          {
            lInLine = true;
            mDrawingLine.Add(lLastCell.Position);
          }
          // The closing point is only added when the previous colour was drawn; coming from a
          // transparent stretch there is nothing to close.
          if (lColor != lLastColor)
          {
            if (lLastColor.A != 0)
            {
              mDrawingLine.Add(lCurrentCell.Position);
              pMap.DrawPolyline(mDrawingLine);
              mDrawingLine.Clear();
            }
            lLastColor = lColor;
            pMap.SetColor(lColor);
          }
          if (lCurrentCell.Halt == null)
          {
            Vector2F lDist = lCurrentCell.Position - lLastCell.Position;
            if (lDist.Length() < pMinDist)
            {
              continue;
            }
          }
          mDrawingLine.Add(lCurrentCell.Position);
        }
        else if (lInLine)
        {
          mDrawingLine.Add(lCurrentCell.Position);
          pMap.DrawPolyline(mDrawingLine);
          mDrawingLine.Clear();
          lInLine = false;
        }
        lLastCell = lCurrentCell;
      }
      if (lInLine)
      {
        pMap.DrawPolyline(mDrawingLine);
      }
      mDrawingLine.Clear();
    }

    /// <summary>
    /// Measures the angle at the current cell between the directions to its neighbours. An arrow
    /// fits when the track is nearly straight, above 150 degrees, or folds back sharply, below 30.
    /// Example: 170 passes and 90 does not.
    /// </summary>
    private bool CanPlaceArrow(Vector2F pPrevCell, Vector2F pCurrCell, Vector2F pNextCell)
    {
      float angle = Math.Abs(Formula.RadianToDegree(Vector2F.Angle(pPrevCell - pCurrCell, pNextCell - pCurrCell)));
      return angle < 30 || angle > 150;
    }

    /// <summary>
    /// A user-set custom width wins; otherwise the skin's track width is used.
    /// </summary>
    private void SetLineWidth(MapBase pMap)
    {
      ETrackingLineMode lMode = GGUser.Current.GuiSettings.TrackingLineWidthMode;
      if (lMode == ETrackingLineMode.Custom)
        pMap.SetLineWidth((int)GGUser.Current.GuiSettings.TrackingLineCustomWidth);
      else
        pMap.SetLineWidth((int)MapSkin.Current.TrackingLineWidth);
    }

    /// <summary>
    /// Starts from the skin colour, then uses the transport's colour or the user's custom colour by
    /// setting; the alpha always comes from pAlpha.
    /// </summary>
    private void SetDrawColor(MapBase pMap, float pAlpha)
    {
      ColorGL lColor = MapSkin.Current.TrackingLineColor;
      ETrackingLineMode lMode = GGUser.Current.GuiSettings.TrackingLineColorMode;
      switch (lMode)
      {
        case ETrackingLineMode.Transport:
          lColor = Request.TransportSingle.Color;
          break;
        case ETrackingLineMode.Custom:
          lColor = GGUser.Current.GuiSettings.TrackingLineCustomColor;
          break;
      }
      lColor.fA = pAlpha;
      pMap.SetColor(lColor);
    }

    /// <summary>
    /// Editing is not supported for a report; these interface members throw.
    /// </summary>
    public void DrawEdit() { throw new NotSupportedException(); }
    public void StartEdit(System.Windows.Forms.Form pParentForm, bool pAllowEditVisual)
    { throw new NotSupportedException(); }
    public void CancelEdit() { throw new NotSupportedException(); }
    public void FinishEdit() { throw new NotSupportedException(); }
    public void DropCache() { }

    public void Focus() { }
    public void CenterOnMap() { }
    public void Highlight() { }

    /// <summary>
    /// Tests only the degree position against the bounds of the last DrawView; the pixel position
    /// is not used.
    /// </summary>
    public bool IsInside(Vector2F pPixel, Vector2F pDegree)
    {
      return mBounds.IsInsideOrOnEdge(pDegree);
    }

    public bool MouseOver { get; set; }

    public void OnMouseEnter(MapMouseEventArgs pArgs)
    {
    }

    public void OnMouseLeave(MapMouseEventArgs pArgs)
    {
    }

    /// <summary>
    /// Hit-tests a square whose side is the degree length of six pixels, centred on each visible
    /// compacted cell; the first match in list order wins. A plain click moves the cursor, and a
    /// Shift click selects from the cursor to the clicked cell in time order.
    /// </summary>
    public bool OnMouseClick(MapMouseEventArgs pArgs)
    {
      if (!CanDraw)
        return false;
      MapBase lMap = FMain.Instance.CurrentMap;
      float lDegPerPixel = (lMap.PixelToDegree(new Vector2F(0, 0)) - lMap.PixelToDegree(new Vector2F(6, 0))).Length();
      Bounds2F lBounds = new Bounds2F(new Vector2F(0, 0), lDegPerPixel, lDegPerPixel);
      for (int i = 0; i < DataCompactedHalts.Count; i++)
      {
        TrackingDataCell lCell = DataCompactedHalts[i];
        if (!lCell.Visible)
          continue;
        lBounds.SetCenter(lCell.Position);
        if (lBounds.IsInsideOrOnEdge(pArgs.CoordDg))
        {
          // Only Shift alone counts; Shift together with another modifier acts as a plain click.
          if (Control.ModifierKeys != Keys.Shift)
          {
            Selection.Cursor = lCell;
          }
          else
          {
            TrackingDataCell lFirstCell = Selection.Cursor;
            if (lFirstCell.EventTime < lCell.EventTime)
            {
              Selection.From = lFirstCell;
              Selection.To = lCell;
            }
            else
            {
              Selection.From = lCell;
              Selection.To = lFirstCell;
            }
          }
          return true;
        }
      }
      return false;
    }

    public bool OnMouseDoubleClick(MapMouseEventArgs pArgs)
    {
      return false;
    }

    public bool OnMouseDown(MapMouseEventArgs pArgs)
    {
      return false;
    }

    public bool OnMouseUp(MapMouseEventArgs pArgs)
    {
      return false;
    }

    public bool OnMouseMove(MapMouseEventArgs pArgs)
    {
      return false;
    }

    /// <summary>
    /// PageDown (Keys.Next) moves the cursor to the previous cell, and PageUp (Keys.Prior) moves it
    /// to the next one. Escape clears the selection, and P switches between compacted and raw
    /// drawing. These keys report handled even when nothing moved.
    /// </summary>
    public bool OnKeyDown(MapKeyEventArgs pArgs)
    {
      if (!CanDraw)
        return false;
      CLog.Instance.AppendDebug("ReportResultVisual::OnKeyDown({0})", pArgs.KeyCode);
      switch (pArgs.KeyCode)
      {
        case Keys.Next:
          if (Selection.Cursor.Prev != null)
          {
            CLog.Instance.AppendDebug("ReportResultVisual::OnKeyDown: Moving back");
            Selection.Cursor = Selection.Cursor.Prev;
          }
          return true;
        case Keys.Prior:
          if (Selection.Cursor.Next != null)
          {
            CLog.Instance.AppendDebug("ReportResultVisual::OnKeyDown: Moving forward");
            Selection.Cursor = Selection.Cursor.Next;
          }
          return true;
        case Keys.Escape:
          if (Selection.HasSelection)
          {
            Selection.ResetSelection();
          }
          return true;
        case Keys.P:
          mDrawHaltsCollected = !mDrawHaltsCollected;
          FMain.Instance.CurrentMap.Refresh();
          return true;
      }
      return false;
    }
    /// <summary>
    /// Orders map objects by ZIndex; an object that is not a map object compares as equal.
    /// </summary>
    public int CompareTo(object pObj)
    {
      ICustomMapObject lObj = pObj as ICustomMapObject;
      if (lObj != null)
        return ZIndex.CompareTo(lObj.ZIndex);
      return 0;
    }
    #endregion
  }
}
