/*
 * Wraps one transport table row as a vehicle object for the client. It exposes the row's columns
 * as properties and lazily builds and caches derived objects: tracker, icon, model, drivers, wear
 * list, parsed configuration, sensors and billing. Before a save, CheckFields writes those cached
 * objects back into the row. Map drawing and input calls are passed straight to the linked
 * tracker. Service access is decided from company status, user permissions and billing. Monthly
 * fees are worked out per day by replaying this transport's requests in date order; the results
 * are cached per month. DropCache clears most of the lazy state so it is rebuilt from the row on
 * the next read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Map;
using GGExplorer.Client.Network;
using GGExplorer.Client.Forms.Report;
using GGExplorer.Client.Tools;
using GGExplorer.Common;
using GGExplorer.DataLib;
using GGExplorer.Client.Properties;
using System.Text;
using gartenix.Calc;
using gartenix.Communication.RPC;
using gartenix.Core;
using gartenix.Data;
using gartenix.GL;
using System.Threading;

namespace GGExplorer.Client.BusinessLogic
{
  /// <summary>
  /// Sorting and every map-object member go through Tracker, so they all need a tracker to be
  /// linked to this transport.
  /// </summary>
  internal class GGTransport : GGLogicBase<TTransportRow, GGTransport>, ICustomMapObject, IComparable
  {
    private GGTracker mTracker;
    private GGIcon mIcon;
    private GGAutoModel mAutoModel;
    private GGAccumulator mAccumulator;
    private List<GGUser> mDrivers;
    private GGTransportGroup mGroup;
    private List<GGTransportWear> mWearList;
    /// <summary>
    /// Holds the fuel sensors picked out of Config.SensorAdc, in their configuration order; it is
    /// rebuilt after DropCache.
    /// </summary>
    private ReadOnlyCollection<SensorConfigAdc> mFuelAdc;

    private TransportConfig mConfig;
    private SensorConfigDigital mIgnintion;
    private SensorConfigDigital mEngine;
    private SensorConfigDigital mBatterySensor;
    /// <summary>
    /// Marks that the battery sensor search has already run, because a null mBatterySensor is a
    /// valid answer and cannot serve as the "not searched yet" marker.
    /// </summary>
    private bool mBatterySensorFound;
    /// <summary>
    /// Holds the odometer request that is in flight; while it is non-null, no second request is
    /// started.
    /// </summary>
    private RpcRequest<float> mOdomReq;
    /// <summary>
    /// Starts as NaN and keeps the last value the server returned, so Odometer has something to
    /// return while a request is running.
    /// </summary>
    private float mOdometer = float.NaN;
    /// <summary>
    /// The clock hour when the odometer was last fetched; -1 forces a fetch on the next read.
    /// </summary>
    private int mOdomHour = -1;

    private string mDisplayNameCache;

    private ReadOnlyCollection<GGTrailer> mTrailers;

    public BillingTransport Billing
    {
      get
      {
        if (mBilling == null)
        {
          mBilling = new BillingTransport(this);
        }
        return mBilling;
      }
    }

    public string IssueReportName
    {
      get
      {
        // The state number is used first when it has visible text, then the name; otherwise
        // CustomID is returned even if it is empty.
        if (StateNumber.Trim().Length > 0) return StateNumber;
        if (Name.Trim().Length > 0) return Name;
        return CustomID;
      }
    }

    public string CustomID
    {
      get { return mRow.CustomID; }
      set { mRow.CustomID = value; }
    }

    public string Description
    {
      get { return mRow.Description; }
      set { mRow.Description = value; }
    }

    public string Name
    {
      get { return mRow.Name; }
      set { mRow.Name = value; }
    }

    private string mToolTip;
    public override string Tooltip
    {
      get
      {
        // The tooltip is built once and kept until DropCache clears mToolTip, so later config
        // changes only show after that.
        if (mToolTip != null) return mToolTip;

        // Each part is one line ending in CRLF and is left out when its source field is empty; the
        // status line adds the date the status was set.
        mToolTip = string.IsNullOrEmpty(Config.Status) ? "" : Config.Status + " з " + Config.StatusSetTime.ToShortDateString() + "\r\n";
        mToolTip += string.IsNullOrEmpty(Config.TrailerType) ? "" : "Тип: " + Config.TrailerType + "\r\n";
        mToolTip += string.IsNullOrEmpty(Config.TrailerEquipment) ? "" : "Обладнання: " + Config.TrailerEquipment + "\r\n";
        mToolTip += string.IsNullOrEmpty(Config.TrailerSections) ? "" : "Секції: " + Config.TrailerSections + "\r\n";
        string tRecurrent = Config.TripRecurrent ? " (період)" : "";
        string tMgr = string.IsNullOrEmpty(Config.TripMgr) ? "" : " (" + Config.TripMgr + ")";
        // The trip line only depends on TripFrom being set: TripTo is shown as is, followed by the
        // recurrence and manager suffixes when they apply.
        mToolTip += string.IsNullOrEmpty(Config.TripFrom) ? "" : "Рейс: " + Config.TripFrom + " - " + Config.TripTo + tRecurrent + tMgr + "\r\n";

        // A zero ScheduleAt means no end date, so the " до" suffix is only added when the date has
        // ticks.
        string at = Config.ScheduleAt.Ticks > 0 ? " до " + Config.ScheduleAt.ToShortDateString() : "";
        mToolTip += string.IsNullOrEmpty(Config.ScheduleName) ? "" : Config.ScheduleName + at + "\r\n";

        return mToolTip;
      }
    }

    public string StateNumber
    {
      get { return mRow.StateNumber; }
      set { mRow.StateNumber = value; }
    }

    public short FuelTank1
    {
      get { return mRow.FuelTank1; }
      set { mRow.FuelTank1 = value; }
    }

    public short FuelTank2
    {
      get { return mRow.FuelTank2; }
      set { mRow.FuelTank2 = value; }
    }

    public double DepletionWinter
    {
      get { return mRow.DepletionWinter; }
      set { mRow.DepletionWinter = value; }
    }

    public double DepletionSummer
    {
      get { return mRow.DepletionSummer; }
      set { mRow.DepletionSummer = value; }
    }

    public double DepletionDeviation
    {
      get { return mRow.DepletionDeviation; }
      set { mRow.DepletionDeviation = value; }
    }

    public byte MaxSpeed
    {
      get { return mRow.MaxSpeed; }
      set { mRow.MaxSpeed = value; }
    }

    public EVehicleType VehicleType
    {
      get { return mRow.VehicleType; }
      set { mRow.VehicleType = value; }
    }

    public EFuelType FuelType
    {
      get { return mRow.FuelTypeReal; }
      set { mRow.FuelTypeReal = value; }
    }

    public bool Visible
    {
      get { return Tracker.Visible; }
      set { Tracker.Visible = value; }
    }

    public Vector2F CenterDot { get { return Tracker.LastPosition.Position; } }
    public bool IsDisabled
    {
      get
      {
        // The online-access check runs once and is cached until DropCache, so billing changes only
        // show after the cache is dropped.
        if (mIsDisabled == null)
        {
          mIsDisabled = !HaveServiceAccessNow(EApplicationAction.Online);
        }
        return mIsDisabled.Value;
      }
    }
    private bool? mIsDisabled;
    public GGIcon StatusIcon
    {
      get
      {
        // A disabled transport or a missing tracker always shows the disabled icon, whatever the
        // tracker reports; any status that is not matched below shows as offline.
        if (IsDisabled || Tracker == null) return GGIcon.TrackerDisabled;
        switch (Tracker.Status)
        {
          case ETrackerStatus.NoGPS:
            return GGIcon.TrackerNoGPS;
          case ETrackerStatus.Run:
            return GGIcon.TrackerRun;
          case ETrackerStatus.Stay:
            return GGIcon.TrackerStay;
          default:
            return GGIcon.TrackerOffline;
        }
      }
    }

    public override object this[string pColName]
    {
      get
      {
        // The "Group" column goes through the Group property rather than the base indexer, so
        // setting it also keeps mRow.GroupID in step.
        if (pColName == "Group") return Group;
        return base[pColName];
      }
      set
      {
        if (pColName == "Group")
        {
          Group = (GGTransportGroup)value;
          return;
        }
        base[pColName] = value;
      }
    }

    public ReadOnlyCollection<GGTrailer> Trailers
    {
      get
      {
        if (mTrailers == null)
        {
          List<GGTrailer> s = new List<GGTrailer>();
          // The list is built by scanning all of the company's trailers and keeping those whose
          // Transport is this instance (reference comparison).
          foreach (GGTrailer t in GGTrailer.GetByCompany(Company))
          {
            if (t.Transport == this) s.Add(t);
          }
          mTrailers = s.AsReadOnly();
        }
        return mTrailers;
      }
    }
    public override string DisplayName
    {
      get
      {
        if (mDisplayNameCache == null)
        {
          // The user's name-format setting is applied once; a change to the format or to the
          // source fields only shows after DropCache.
          mDisplayNameCache = FormatDisplayName(GGUser.Current.GuiSettings.TransportNameFormat);
        }
        return mDisplayNameCache;
      }
    }
    public float Odometer
    {
      get
      {
        // Reading the value does not block. It starts an async server request when no value has
        // been fetched yet or when the clock hour has changed, and meanwhile returns the previous
        // value (NaN on first use).
        if (mOdomReq == null)
        {
          // Only the hour number is compared, so a value fetched at 10:xx one day is still treated
          // as fresh at 10:xx on another day.
          if (float.IsNaN(mOdometer) || mOdomHour != DateTime.Now.Hour)
          {
            mOdomReq = GGNetwork.Instance.GetTransportOdometer(ID, DateTime.Now.ToUniversalTime());
            mOdomReq.Completed += GetOdomReq_Completed;
            mOdomReq.StartAsync();
          }
        }
        return mOdometer;
      }
    }
    void GetOdomReq_Completed(RpcRequest<float> pRequest)
    {
      // Clearing the request lets the next Odometer read start a new fetch once the hour changes.
      mOdomReq = null;
      mOdometer = pRequest.Result;
      mOdomHour = DateTime.Now.Hour;
    }

    void WearFailPopup_OnClosed(object sender, EventArgs e)
    {
      ((VPopup)sender).OnClosed -= new EventHandler(WearFailPopup_OnClosed);
      FTechStateReport form = new FTechStateReport();
      form.Show();
    }

    public GGTracker Tracker
    {
      get
      {
        if (mTracker == null)
        {
          mTracker = GGTracker.GetByTransport(this);
        }
        return mTracker;
      }
    }
    public string IgnintionState
    {
      get
      {
        // When no ignition sensor is configured, fixed text is returned instead of a sensor
        // reading.
        return IgnintionSensor != null ? IgnintionSensor.GetValueStr(Tracker.LastData) : "Не підключено";
      }
    }

    public bool IsOnBattery
    {
      // Reports false when no battery sensor is configured.
      get { return BatterySensor != null && BatterySensor.GetValue(Tracker.LastPosition); }
    }

    public GGIcon Icon
    {
      get
      {
        if (mIcon == null)
        {
          // Decodes the icon stored as Base64 in the row, using the default transport icon when
          // the stored text cannot be used.
          mIcon = GGIcon.FromBase64(mRow.IconTxt, GGIcon.DefaultTransport);
        }
        return mIcon;
      }
      set
      {
        mIcon = value;
        // Setting null stores an empty string, which the getter maps back to the default icon.
        mRow.IconTxt = mIcon == null ? "" : mIcon.ToString();
      }
    }

    public GGAutoModel AutoModel
    {
      get
      {
        // An AutoModelID of 0 means no model, and no lookup is made.
        if (mAutoModel == null && mRow.AutoModelID != 0)
        {
          mAutoModel = GGAutoModel.GetByID(mRow.AutoModelID);
        }
        return mAutoModel;
      }
      set
      {
        mAutoModel = value;
        // Assigning null stores 0, which the getter treats as "no model".
        mRow.AutoModelID = value == null ? 0 : mAutoModel.ID;
      }
    }

    public GGAccumulator Accumulator
    {
      get
      {
        if (mAccumulator == null)
        {
          // Parsed from the row's XML on first use; SaveAccumulator writes it back during
          // CheckFields.
          mAccumulator = new GGAccumulator(mRow.AccumulatorXML);
        }
        return mAccumulator;
      }
    }


    public ColorGL Color
    {
      get { return new ColorGL(mRow.Color); }
      set { mRow.Color = value.IntARGB; }
    }

    public List<GGTransportWear> WearList
    {
      get
      {
        if (mWearList == null)
        {
          // The list is created before parsing, so malformed or empty WearXML is logged and leaves
          // an empty or partial list instead of throwing.
          mWearList = new List<GGTransportWear>();
          try
          {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(mRow.WearXML);
            // Each child element of the WearList root becomes one wear entry that is linked back
            // to this transport.
            foreach (XmlElement el in doc["WearList"])
            {
              GGTransportWear wear = new GGTransportWear(this);
              wear.Load(el);
              mWearList.Add(wear);
            }
          }
          catch (Exception exc)
          {
            CLog.Instance.AppendError(exc);
          }
        }
        return mWearList;
      }
    }

    public Image WheelSchemaImage
    {
      get
      {
        switch (mRow.WheelSchema)
        {
          default:
            return Resources.icondefault;
        }
      }
    }

    public GGTransportGroup Group
    {
      get
      {
        // A GroupID of 0 means no group; otherwise the group is looked up once and cached.
        if (mGroup == null && mRow.GroupID != 0)
        {
          mGroup = GGTransportGroup.GetByID(mRow.GroupID);
        }
        return mGroup;
      }
      set
      {
        mGroup = value;
        // Keeps the row's GroupID in step with the object: a null group is stored as 0.
        if (mGroup == null) mRow.GroupID = 0;
        else mRow.GroupID = mGroup.ID;
      }
    }

    public ReadOnlyCollection<GGUser> Drivers
    {
      get
      {
        // Drivers are parsed from the row on first use; the read-only wrapper still reflects later
        // AddDriver and RemoveDriver calls.
        LoadDrivers();
        return mDrivers.AsReadOnly();
      }
    }

    public ReadOnlyCollection<SensorConfigAdc> FuelAdc
    {
      get
      {
        if (mFuelAdc == null)
        {
          List<SensorConfigAdc> l = new List<SensorConfigAdc>();
          foreach (SensorConfigAdc sf in Config.SensorAdc)
          {
            // Only ADC sensors flagged as fuel sensors are kept; GetDefaultFuelingDetector uses
            // the first of them.
            if (sf.IsFuelSensor)
            {
              l.Add(sf);
            }
          }
          mFuelAdc = l.AsReadOnly();
        }
        return mFuelAdc;
      }
    }

    void ReloadRowSettings()
    {
      // Settings are only fetched from the table when the in-memory row has none, for example
      // after LoadConfig has blanked them.
      if (string.IsNullOrEmpty(mRow.Settings))
      {
        //Обращение выполняется из главного потока для избежания конконенции со стороны обновления, 
        //при этом метод используется и не из главного потока.

        TTransportRow r = TTransport.SelectRow(this.mRow.ID);
        // When the table has no such row, the settings stay empty and the LoadConfig call that
        // follows throws.
        if (r != null)
        {
          mRow.Settings = r.Settings;
        }
      }
    }

    void LoadConfig()
    {
      // A new config object is always created, so a throw below still leaves mConfig non-null but
      // unloaded.
      mConfig = new TransportConfig();
      if (string.IsNullOrEmpty(mRow.Settings))
      {
        throw new Exception("Transport data is empty, ID=" + this.ID);
      }
      else
      {
        mConfig.Load(mRow.Settings, ID);
        // When no company is selected, or the selected company's ID is 1, the raw settings text is
        // dropped after parsing. This includes the row's private _mSettings field, which is set by
        // reflection. A later reload after DropCache then has to go through ReloadRowSettings.
        if (GGCompany.Selected == null || GGCompany.Selected.ID == 1)
        {
          mRow.Settings = "";
          System.Reflection.FieldInfo fi = this.mRow.GetType().GetField("_mSettings",
              System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
          fi.SetValue(this.mRow, "");
        }
      }
    }

    public TransportConfig Config
    {
      get
      {
        // Locks on this instance so that only one thread parses the config and sets mConfig.
        lock (this)
        {
          if (mConfig != null)
          {
            return mConfig;
          }
          
          // A deleted transport gets an empty default config and no settings are loaded from the
          // row or the table.
          if (Deleted)
          {
            mConfig = new TransportConfig();
            return mConfig;
          }
          
          //в главном потоке пытаемся загрузить полные настройки. Годиться для всех 
          //режимов работы.
          if (System.Threading.Thread.CurrentThread.ManagedThreadId == GGExplorerMain.MainThread.ManagedThreadId)
          {
            ReloadRowSettings();
            LoadConfig();
            return mConfig;
          }
        }

        //Этот код принудительно перезагружает данные в главном потоке.
        FMain.Instance.InvokeMethod(new MethodInvoker(ReloadRowSettings));
        lock (this)
        {
          LoadConfig();
          return mConfig;
        }
      }
    }
    public SensorConfigDigital IgnintionSensor
    {
      get
      {
        // If no ignition sensor exists, the field stays null and the digital sensors are scanned
        // again on every read.
        if (mIgnintion == null)
        {
          foreach (SensorConfigDigital sd in Config.SensorDigital)
          {
            if (sd.SensorType == EDigitalSensorType.Ignition)
            {
              mIgnintion = sd;
              break;
            }
          }
        }
        return mIgnintion;
      }
    }

    public SensorConfigDigital BatterySensor
    {
      get
      {
        if (!mBatterySensorFound)
        {
          // The first digital sensor of the battery type wins; the found flag stops repeated scans
          // even when none exists.
          foreach (SensorConfigDigital sd in Config.SensorDigital)
          {
            if (sd.SensorType == EDigitalSensorType.WorkOnBattery)
            {
              mBatterySensor = sd;
              break;
            }
          }
          mBatterySensorFound = true;
        }
        return mBatterySensor;
      }
    }

    public SensorConfigDigital EngineSensor
    {
      get
      {
        if (mEngine == null)
        {
          // Like the ignition lookup, a missing engine sensor leads to a fresh scan of the digital
          // sensors on each read.
          foreach (SensorConfigDigital sd in Config.SensorDigital)
          {
            if (sd.SensorType == EDigitalSensorType.Engine)
            {
              mEngine = sd;
              break;
            }
          }
        }
        return mEngine;
      }
    }

    public string CurrentBillingStatus
    {
      get
      {
        string st = "";
        // Takes today's entry from the current month's billing; ByDay is indexed from zero, so day
        // 15 is index 14.
        BillingItem bi = Billing.GetBillingForMonth(DateTime.Now.Date).ByDay[DateTime.Now.Day - 1];
        foreach (GGService srv in bi.ServiceStatus)
        {
          GGApplication app = bi.ServiceStatus[srv].App;
          // A service counts as active when its application exists and is not of type Off.
          if (app != null && app.Type != EApplicationType.Off)
          {
            st += srv.Name + "+";
          }
        }
        if (st.Length > 0)
        {
          // Removes the trailing '+', so services A and B give "A+B"; with no active service a
          // fixed text is returned instead.
          st = st.Substring(0, st.Length - 1);
        }
        else
        {
          st = "Вимкнено";
        }
        return st;
      }
    }

    public override ETableID TableID { get { return ETableID.TTransport; } }
    public override bool CanUpdate
    {
      get
      {
        // Besides the base right, the transport must belong to the selected company, or the user
        // must have edit rights for every company's transport.
        return base.CanUpdate && (Company.IsSelected || GGUser.Current.Can(EGroupPermission.TransportAllCompanyEdit));
      }
    }

    public override bool CanView
    {
      get
      {
        if (!base.CanView)
        {
          return false;
        }
        // The checks run in order: base view right, then the all-transport permissions, then the
        // group's ViewList access, and finally membership of the selected company.
        if (GGUser.Current.Can(EGroupPermission.ViewAllTransport | EGroupPermission.TransportAllCompanyEdit))
        {
          return true;
        }
        if (Group != null && !Group.Access.Can(GGUser.Current.Group.ID, ETransportAccess.ViewList))
        {
          return false;
        }
        return Company != null && Company.IsSelected;
      }
    }

    public static GGTransport GetByCustomID(string pCustomID)
    {
      // Returns the first non-deleted cached transport with an exact, case-sensitive CustomID
      // match, or null.
      foreach (GGTransport transport in mRowCache.Values)
      {
        if (!transport.Deleted && transport.CustomID == pCustomID)
        {
          return transport;
        }
      }
      return null;
    }

    public static ReadOnlyCollection<GGTransport> GetByCompanyAndGroup(GGCompany pCompany, GGTransportGroup pGroup)
    {
      List<GGTransport> list = new List<GGTransport>();
      foreach (GGTransport transport in mRowCache.Values)
      {
        // Company and group are compared by reference; a null pGroup matches transports that have
        // no group.
        if (transport.CanView && (transport.Company == pCompany) && (transport.Group == pGroup))
        {
          list.Add(transport);
        }
      }
      return list.AsReadOnly();
    }

    /// <summary>
    /// Holds one month's fee totals plus arrays with one entry per calendar day, where index 0 is
    /// the 1st of the month.
    /// </summary>
    private class FeeCache
    {
      public float CountedFee;
      public float FailedFee;
      public float SwitchedOffFee;
      public float PlannedFee;
      public EFeeDayStatus[] DayStatus;
      public float[] DayPlanFee;
      public GGRequest[] Requests;
      public int[] HasDiscount;
    }

    /// <summary>
    /// Keyed by the exact DateTime passed in, so month-level callers need to pass the first of the
    /// month to share entries with the day-level getters.
    /// </summary>
    Dictionary<DateTime, FeeCache> mFeeCache = new Dictionary<DateTime, FeeCache>();

    public GGTransport(TTransportRow pRow)
      : base(pRow, EGroupPermission.TrackerActivate, EGroupPermission.TransportEdit, EGroupPermission.TrackerActivate)
    {
    }

    public GGTransport(GGCompany pCompany)
      : base(new TTransportRow(), EGroupPermission.TrackerActivate, EGroupPermission.TransportEdit, EGroupPermission.TrackerActivate)
    {
      mRow.CompanyID = pCompany.ID;
      // A new transport starts with a 120 speed limit and empty text fields, and its Settings are
      // set to a freshly serialized default config so that LoadConfig will not throw on it.
      mRow.MaxSpeed = 120;
      mRow.StateNumber = mRow.Name = mRow.Description = mRow.IconTxt = mRow.DriversList = "";
      TransportConfig conf = new TransportConfig();
      mRow.Settings = conf.SaveV2();
    }

    public override IGGLogicBase GetGroup()
    {
      return Group;
    }

    void SaveUsers()
    {
      // Only writes back when the drivers were loaded, so an untouched DriversList is kept as it
      // is.
      if (mDrivers != null)
      {
        mRow.DriversList = "";
        foreach (GGUser user in mDrivers)
        {
          // Stores IDs separated by '|' with a trailing separator, so users 5 and 7 become "5|7|".
          mRow.DriversList += user.ID + "|";
        }
      }
    }
    void SaveAccumulator()
    {
      mRow.AccumulatorXML = Accumulator.Save();
    }
    void SaveWearList()
    {
      // Writes every wear entry under one WearList root element, the same shape the WearList
      // getter parses.
      StringBuilder sb = new StringBuilder();
      using (XmlWriter xw = XmlWriter.Create(sb))
      {
        xw.WriteStartElement("WearList");
        foreach (GGTransportWear wear in this.WearList)
        {
          wear.Save(xw);
        }
        xw.WriteEndElement();
        xw.Flush();
        xw.Close();
      }
      mRow.WearXML = sb.ToString();
    }

    public double GetDepletionForDate(DateTime pDate)
    {
      int month = pDate.Month;
      // January to March and October to December use the winter rate and all other months use
      // summer; April, for example, returns DepletionSummer.
      if ((month == 1) || (month == 2) || (month == 3) || (month == 10) || (month == 11) || (month == 12))
      {
        return DepletionWinter;
      }
      return DepletionSummer;
    }

    public void AddDriver(GGUser pUser)
    {
      // Drivers are loaded first so that the change goes into the same list SaveUsers later writes
      // to the row.
      LoadDrivers();
      mDrivers.Add(pUser);
    }

    public void RemoveDriver(GGUser pUser)
    {
      LoadDrivers();
      mDrivers.Remove(pUser);
    }

    void LoadDrivers()
    {
      if (mDrivers != null) return;
      mDrivers = new List<GGUser>();

      // Empty pieces, such as the one after the trailing '|', are skipped, and IDs with no
      // matching user are dropped.
      foreach (string sid in mRow.DriversList.Split('|'))
      {
        if (string.IsNullOrEmpty(sid)) continue;
        GGUser user = GGUser.GetByID(CConvert.GetLong(sid));
        if (user != null) mDrivers.Add(user);
      }
    }

    public override void DropCache()
    {
      // Clears every lazily built value under the instance lock so the next read rebuilds it from
      // the row.
      base.DropCache();
      lock (this)
      {
        mAccumulator = null;
        mAutoModel = null;
        mDrivers = null;
        mIcon = null;
        mTracker = null;
        mWearList = null;
        mFuelAdc = null;
        mGroup = null;
        mConfig = null;
        mIgnintion = null;
        mEngine = null;
        mOdomHour = -1;
        mOdometer = float.NaN;
        mBatterySensor = null;
        mBatterySensorFound = false;
        mDisplayNameCache = null;
        mTrailers = null;
        mIsDisabled = null;
        mBilling = null;
        mToolTip = null;
      }
    }

    public void ChangeCompany(GGCompany pCompany)
    {
      // Nothing happens when the company does not change. Otherwise the row is saved with the new
      // company, and the cache is dropped afterwards so company-dependent values are rebuilt.
      if (mRow.CompanyID == pCompany.ID)
      {
        return;
      }
      CLog.Instance.AppendDebug("Changing company for GGTransport={0} from {1} to {2}", ID, mRow.CompanyID, pCompany.ID);
      mRow.CompanyID = pCompany.ID;
      Update();
      DropCache();
    }

    public override void CheckFields(ETableAction pAction)
    {
      // Without the right to delete requests, a transport that appears in any request cannot be
      // deleted.
      if (pAction == ETableAction.Deleted && !GGUser.Current.Can(EGroupPermission.RequestDelete))
      {
        foreach (GGRequest req in GGRequest.GetAll())
        {
          if (req.Transport.Contains(this))
          {
            throw new AccessDeniedException("За транспортом є заявки, які Ви не можете видалити");
          }
        }
      }

      if (pAction != ETableAction.Deleted && !Deleted)
      {
        // Checks and normalizes CustomID as a required field; this is skipped for deletions and
        // for rows already marked deleted.
        CustomID = CheckName(CustomID, "ID авто", true, "CustomID");
      }

      //Дополнительная проверка ID, чтобы при сохранении всех настроек (с TrackerDiag)
      //не изменять ID и не требовать прав для изменения ID, если ID не изменился.
      TTransportRow oldd = new TTransportRow();
      // A copy of the row is rolled back to its stored values so the saved CustomID can be
      // compared with the edited one.
      mRow.CopyTo(oldd);
      oldd.RevertChanges();
      if (oldd.CustomID != mRow.CustomID && !GGUser.Current.Can(EGroupPermission.TrackerActivate))
      {
        throw new AccessDeniedException(EGroupPermission.TrackerActivate);
      }

      // Cached objects are serialized into the row only after all checks have passed, just before
      // saving; the config is written in its V2 format.
      SaveWearList();
      SaveAccumulator();
      SaveUsers();
      mRow.Settings = Config.SaveV2();
      if (string.IsNullOrEmpty(mRow.Settings))
      {
        throw new Exception("Settings document is empty");
      }
    }

    public int ZIndex { get { return Tracker.ZIndex; } }

    public bool CanDraw { get { return Tracker.CanDraw; } }

    public float Alpha
    {
      get { return Tracker.Alpha; }
      set { Tracker.Alpha = value; }
    }

    public void DrawView()
    {
      Tracker.DrawView();
    }

    public void DrawEdit()
    {
      Tracker.DrawEdit();
    }

    public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
    {
      Tracker.StartEdit(pParentForm, pAllowEditLocation);
    }

    public void CancelEdit()
    {
      Tracker.CancelEdit();
    }

    public void FinishEdit()
    {
      Tracker.FinishEdit();
    }

    public void Focus()
    {
      Tracker.Focus();
    }

    public void CenterOnMap()
    {
      Tracker.CenterOnMap();
    }

    public void Highlight()
    {
      Tracker.Highlight();
    }

    public bool IsInside(Vector2F pPixel, Vector2F pDegree)
    {
      return Tracker.IsInside(pPixel, pDegree);
    }

    public bool MouseOver { get; set; }

    /// <summary>
    /// Hover enter and leave are ignored; the other input events are passed on to the tracker.
    /// </summary>
    public void OnMouseEnter(MapMouseEventArgs pArgs)
    {
    }
    public void OnMouseLeave(MapMouseEventArgs pArgs)
    {
    }

    public bool OnMouseClick(MapMouseEventArgs pArgs)
    {
      return Tracker.OnMouseClick(pArgs);
    }

    public bool OnMouseDoubleClick(MapMouseEventArgs pArgs)
    {
      return Tracker.OnMouseDoubleClick(pArgs);
    }

    public bool OnMouseDown(MapMouseEventArgs pArgs)
    {
      return Tracker.OnMouseDown(pArgs);
    }

    public bool OnMouseUp(MapMouseEventArgs pArgs)
    {
      return Tracker.OnMouseUp(pArgs);
    }

    public bool OnMouseMove(MapMouseEventArgs pArgs)
    {
      return Tracker.OnMouseMove(pArgs);
    }

    public bool OnKeyDown(MapKeyEventArgs pArgs)
    {
      return Tracker.OnKeyDown(pArgs);
    }

    public int CompareTo(object obj)
    {
      return Tracker.CompareTo(obj);
    }

    public bool Can(ETransportAccess pAccess)
    {
      // A transport without a group allows every kind of access.
      if (Group == null)
      {
        return true;
      }
      return Group.Access.Can(GGUser.Current.Group.ID, pAccess);
    }

    public float GetDepletionCorrect(float pDepletion, DateTime pDate)
    {
      return pDepletion;
    }

    FeeCache GetFeeCache(DateTime month)
    {
      FeeCache cache;
      // On a cache miss the month is computed; CalcFeeForMonth stores the result in mFeeCache
      // itself.
      if (!mFeeCache.TryGetValue(month, out cache))
      {
        cache = CalcFeeForMonth(month);
      }
      return cache;
    }

    FeeCache CalcFeeForMonth(DateTime pMonth)
    {
      FeeCache cache = new FeeCache();
      cache.CountedFee = 0;
      cache.FailedFee = 0;
      cache.SwitchedOffFee = 0;
      cache.PlannedFee = 0;
      int days = DateTime.DaysInMonth(pMonth.Year, pMonth.Month);
      cache.DayStatus = new EFeeDayStatus[days];
      cache.Requests = new GGRequest[days];
      cache.DayPlanFee = new float[days];
      cache.HasDiscount = new int[days];

      // The company fee is spread evenly over the days of the month, e.g. 300 over 30 days gives
      // 10 per day. Every day starts as not commissioned.
      float averFeePerDay = Company.Fee / cache.DayPlanFee.Length;
      for (int i = 0; i < cache.DayStatus.Length; i++)
      {
        cache.DayStatus[i] = EFeeDayStatus.NotCommissioned;
        cache.DayPlanFee[i] = averFeePerDay;
        cache.HasDiscount[i] = 0;
      }

      // The last millisecond of the month; requests starting after it cannot affect this month.
      DateTime monthEnd = pMonth.AddMonths(1).AddMilliseconds(-1);

      List<GGRequest> requests = new List<GGRequest>();
      foreach (GGRequest req in GGRequest.GetAll())
      {
        if (req.RequestDateFrom > monthEnd)
        {
          continue;
        }

        if (!req.Transport.Contains(this))
        {
          continue;
        }

        requests.Add(req);
      }
      // Sorting by start date, then creation date, lets later requests overwrite the day states
      // set by earlier ones.
      requests.Sort(ReqSort);
      for (int i = 0; i < requests.Count; i++)
      {
        GGRequest req = requests[i];
        int monthBegin = 0;
        // A request that started in an earlier month applies from day 0; otherwise it applies from
        // its own start day to the end of the month.
        if (req.RequestDateFrom.Month == pMonth.Month && req.RequestDateFrom.Year == pMonth.Year)
        {
          monthBegin = req.RequestDateFrom.Day - 1;
        }
        for (int dayi = monthBegin; dayi < cache.DayStatus.Length; dayi++)
        {
          switch (req.Type)
          {
            case ERequestType.SwitchOn:
              if (req.IsApproved)
              {
                cache.DayStatus[dayi] = EFeeDayStatus.NormalApproved;
              }
              else
              {
                cache.DayStatus[dayi] = EFeeDayStatus.NormalNotApproved;
              }
              cache.Requests[dayi] = req;
              break;

            case ERequestType.SwitchOff:
              // A switch-off followed by the next request less than 3 days later is marked too
              // short, whether or not it was approved.
              if (i < requests.Count - 1 &&
                ((requests[i + 1].RequestDateFrom - req.RequestDateFrom).TotalDays < 3))
              {
                cache.DayStatus[dayi] = EFeeDayStatus.SwitchOffTooShort;
              }
              else if (req.IsApproved)
              {
                cache.DayStatus[dayi] = EFeeDayStatus.SwitchedOffApproved;
              }
              else
              {
                cache.DayStatus[dayi] = EFeeDayStatus.SwitchedOffNotApproved;
              }
              cache.Requests[dayi] = req;
              break;

            case ERequestType.SwitchFail:
              // Days after the fault request's end date are skipped, so the state set by earlier
              // requests stays for them.
              if (pMonth.AddDays(dayi) > req.RequestDateTo)
              {
                continue;
              }
              if (req.IsApproved)
              {
                cache.DayStatus[dayi] = EFeeDayStatus.FailedApproved;
              }
              else
              {
                cache.DayStatus[dayi] = EFeeDayStatus.FailedNotApproved;
              }
              cache.Requests[dayi] = req;
              break;

            case ERequestType.Discount:
              if (pMonth.AddDays(dayi) > req.RequestDateTo)
              {
                continue;
              }
              if (req.IsApproved)
              {
                // An approved discount replaces the day's planned fee with the discount value
                // spread over the month, e.g. 150 over 30 days gives 5 per day. An unapproved one
                // only marks the day with code 2.
                cache.DayPlanFee[dayi] = req.DiscountValue / cache.DayPlanFee.Length;
                cache.HasDiscount[dayi] = 1;
              }
              else
              {
                cache.HasDiscount[dayi] = 2;
              }
              cache.Requests[dayi] = req;
              break;
          }
        }
      }

      for (int i = 0; i < cache.DayStatus.Length; i++)
      {
        // Unapproved switch-on days and not-commissioned days add nothing to the counted fee.
        // Approved failure and switch-off days go into their own totals, and every other status
        // counts the full day fee.
        switch (cache.DayStatus[i])
        {
          case EFeeDayStatus.NormalNotApproved:
            break;
          case EFeeDayStatus.NotCommissioned:
            break;
          case EFeeDayStatus.FailedApproved:
            cache.FailedFee += cache.DayPlanFee[i];
            break;
          case EFeeDayStatus.SwitchedOffApproved:
            cache.SwitchedOffFee += cache.DayPlanFee[i];
            // An approved switched-off day still counts a flat 10 spread over the month, e.g.
            // 10/30 ≈ 0.33 in a 30-day month.
            cache.CountedFee += 10f / DateTime.DaysInMonth(pMonth.Year, pMonth.Month);
            break;
          default:
            cache.CountedFee += cache.DayPlanFee[i];
            break;
        }
        // The planned total adds every day's plan fee, including discounted days, whatever the
        // day's status.
        cache.PlannedFee += cache.DayPlanFee[i];
      }

      mFeeCache[pMonth] = cache;

      return cache;
    }
    float CalcFee(FeeCache pCache, int pCounter)
    {
      // Uses the whole company fee when the count equals the number of days in the month, and
      // otherwise a 30-day daily rate times the count. Either way the result is rounded to two
      // decimals.
      return (float)(Math.Round(pCounter == pCache.DayStatus.Length ? (Company.Fee * 100) : ((Company.Fee / 30F) * pCounter * 100)) / 100.0);
    }

    //частный метод нужен только для сортировки списков заявок
    int ReqSort(GGRequest pReq1, GGRequest pReq2)
    {
      int res = pReq1.RequestDateFrom.CompareTo(pReq2.RequestDateFrom);
      if (res == 0)
      {
        res = pReq1.CreateDate.CompareTo(pReq2.CreateDate);
      }
      return res;
    }

    public float GetCountedFeeForMonth(DateTime pMonth)
    {
      return GetFeeCache(pMonth).CountedFee;
    }

    public float GetPlannedFeeForMonth(DateTime pMonth)
    {
      return GetFeeCache(pMonth).PlannedFee;
    }

    public object GetFeeForDay(DateTime pDay)
    {
      // Day-level getters normalize to the first of the month so that they all share one cache
      // entry per month.
      FeeCache cache = GetFeeCache(new DateTime(pDay.Year, pDay.Month, 1));
      return cache.DayPlanFee[pDay.Day - 1];
    }

    public EFeeDayStatus GetFeeStatusForDay(DateTime pDay)
    {
      FeeCache cache = GetFeeCache(new DateTime(pDay.Year, pDay.Month, 1));
      return cache.DayStatus[pDay.Day - 1];
    }

    public float GetSwitchedOffFeeForMonth(DateTime pMonth)
    {
      return GetFeeCache(pMonth).SwitchedOffFee;
    }

    public float GetFailedFeeForMonth(DateTime pMonth)
    {
      return GetFeeCache(pMonth).FailedFee;
    }

    public int HasDiscountForDay(DateTime pDay)
    {
      FeeCache cache = GetFeeCache(new DateTime(pDay.Year, pDay.Month, 1));
      return cache.HasDiscount[pDay.Day - 1];
    }

    public GGRequest GetFeeRequestForDay(DateTime pDay)
    {
      FeeCache cache = GetFeeCache(new DateTime(pDay.Year, pDay.Month, 1));
      return cache.Requests[pDay.Day - 1];
    }

    public void CopyFrom(GGTransport pSource, bool pSave)
    {
      // Copies vehicle data straight from the source row. The ID, company, names, state number,
      // custom ID and icon are left unchanged.
      mRow.AccumulatorXML = pSource.mRow.AccumulatorXML;
      mRow.AutoModelID = pSource.mRow.AutoModelID;
      mRow.Color = pSource.mRow.Color;
      mRow.DepletionDeviation = pSource.mRow.DepletionDeviation;
      mRow.DepletionSummer = pSource.mRow.DepletionSummer;
      mRow.DepletionWinter = pSource.mRow.DepletionWinter;
      mRow.Description = pSource.mRow.Description;
      mRow.DriversList = pSource.mRow.DriversList;
      mRow.FuelTank1 = pSource.mRow.FuelTank1;
      mRow.FuelTank2 = pSource.mRow.FuelTank2;
      mRow.FuelType = pSource.mRow.FuelType;
      mRow.FuelTypeReal = pSource.mRow.FuelTypeReal;
      mRow.MaxSpeed = pSource.mRow.MaxSpeed;
      mRow.VehicleType = pSource.mRow.VehicleType;
      mRow.WearXML = pSource.mRow.WearXML;
      mRow.WheelSchema = pSource.mRow.WheelSchema;
      // Copies only the timing, speed and detection settings from the config, then copies all
      // sensors through CopySensorsFrom, which saves when pSave is set.
      Config.AccessPhones = pSource.Config.AccessPhones;
      Config.DistCorrection = pSource.Config.DistCorrection;
      Config.DriveSendTimer = pSource.Config.DriveSendTimer;
      Config.HaltDetector = pSource.Config.HaltDetector;
      Config.IdleSendTimer = pSource.Config.IdleSendTimer;
      Config.MaxOfflineTimespan = pSource.Config.MaxOfflineTimespan;
      Config.MotohourRelation = pSource.Config.MotohourRelation;
      Config.SpeedDriveMin = pSource.Config.SpeedDriveMin;
      Config.SpeedIdleMax = pSource.Config.SpeedIdleMax;
      Config.UnrealSpeed = pSource.Config.UnrealSpeed;
      CopySensorsFrom(pSource, null, null, pSave);
    }

    public void CopySensorsFrom(GGTransport pSource,
        List<SensorConfigAdc> pAdcList,
        List<SensorConfigDigital> pDigiList,
        bool pSave)
    {
      foreach (SensorConfigAdc sa in pSource.Config.SensorAdc)
      {
        // A null filter list copies every sensor; otherwise only source sensors that the list
        // contains are copied.
        if (pAdcList == null || (pAdcList.Contains(sa)))
        {
          // Each clone goes into the slot with the same Index, replacing the sensor that was
          // configured there.
          Config.SensorAdc[(int)sa.Index] = sa.Clone();
        }
      }
      foreach (SensorConfigDigital sd in pSource.Config.SensorDigital)
      {
        if (pDigiList == null || (pDigiList.Contains(sd)))
        {
          Config.SensorDigital[(int)sd.Index] = sd.Clone();
        }
      }
      // Flags the config so the changed sensor setup is marked for sending.
      Config.NeedSendHarvester = true;
      if (pSave)
      {
        Save();
      }
    }
    
    public void CopyIOIDFrom(GGTransport pSource)
    {
      foreach (SensorConfigAdc sa in pSource.Config.SensorAdc)
      {
        // Copies only the IO event IDs, slot by slot, and does not save.
        Config.SensorAdc[(int)sa.Index].IOEventID = sa.IOEventID;
      }
      foreach (SensorConfigDigital sd in pSource.Config.SensorDigital)
      {
        Config.SensorDigital[(int)sd.Index].IOEventID = sd.IOEventID;
      }
    }

    private GGRequest mFirstRequest;
    public GGRequest GetFirstRequest()
    {
      mFirstRequest = null;
      // Scans all requests and keeps the last SwitchOn request in GetAll order that includes this
      // transport, or null.
      foreach (GGRequest r in GGRequest.GetAll())
      {
        if (r.Type != ERequestType.SwitchOn) continue;
        if (r.Transport.Contains(this)) mFirstRequest = r;
      }
      return mFirstRequest;
    }

    public void CopyStabilityFrom(GGTransport pSource, bool pSave)
    {
      // The stability config is cloned, and the stability fields of each ADC sensor are copied
      // into the slot with the same Index.
      Config.StabilityConfig = pSource.Config.StabilityConfig.Clone();
      foreach (SensorConfigAdc sa in pSource.Config.SensorAdc)
      {
        SensorConfigAdc t = Config.SensorAdc[(int)sa.Index];
        t.StabilityCheckEnabled = sa.StabilityCheckEnabled;
        t.StabilityFailCount = sa.StabilityFailCount;
        t.StabilityFailTime = sa.StabilityFailTime;
        t.StabilityRangeLow = sa.StabilityRangeLow;
        t.StabilityRangeHigh = sa.StabilityRangeHigh;
        t.StabilityRangeFailCount = sa.StabilityRangeFailCount;
        t.StabilityRangeFailTime = sa.StabilityRangeFailTime;
        t.StabilityCheckEnabled = sa.StabilityCheckEnabled;
      }
      if (pSave)
      {
        Save();
      }
    }

    /// <summary>
    /// Форматтер для имени транспорта;%n - имя, %i - ИД, %u - пользователь %c - компания %t - прибор 
    /// %s - гос.номер %r - прицеп %m - авто-модель %y - вид транспорта %f - версия прошивки %g - группа
    /// </summary>
    public string FormatDisplayName(string pFormat)
    {
      // A transport flagged invalid always shows fixed text instead of a formatted name.
      if (mInvalid)
      {
        return "Невідомо";
      }
      // With no format given, the name is used, then the state number, then CustomID.
      if (string.IsNullOrEmpty(pFormat))
      {
        if (!string.IsNullOrEmpty(Name)) return Name;
        if (!string.IsNullOrEmpty(StateNumber)) return StateNumber;
        return CustomID;
      }
      string tServerName = null;
      // The server name is only looked up when %v is used; the raw server ID is shown when the
      // server is not known.
      if (pFormat.Contains("%v"))
      {
        tServerName = "";
        if (Tracker != null && Tracker.LastData != null)
        {
          GGServer server = GGServer.GetByID(Tracker.LastData.ServerID);
          tServerName = server == null ? Tracker.LastData.ServerID.ToString() : server.Name;
        }
      }
      string ret = "";
      // Tokens are replaced one after another, so text brought in by an earlier token, such as a
      // name containing "%s", is also replaced by later tokens. Besides the tokens in the summary,
      // %v, %q and %h are also handled.
      ret = pFormat;
      if (ret.Contains("%n"))
      {
        ret = ret.Replace("%n", Name);
      }
      if (ret.Contains("%i"))
      {
        ret = ret.Replace("%i", CustomID);
      }
      if (ret.Contains("%u"))
      {
        // Uses the first driver's display name, or an empty string when there are no drivers.
        ret = ret.Replace("%u", Drivers.Count > 0 ? (Drivers[0] == null ? "" : Drivers[0].DisplayName) : "");
      }
      if (ret.Contains("%c"))
      {
        ret = ret.Replace("%c", Company == null ? "" : Company.Name);
      }
      if (ret.Contains("%t"))
      {
        ret = ret.Replace("%t", Tracker == null ? "" : Tracker.SerialNumber);
      }
      if (ret.Contains("%s"))
      {
        ret = ret.Replace("%s", StateNumber);
      }
      if (ret.Contains("%r"))
      {
        ret = ret.Replace("%r", Trailers.Count > 0 ? Trailers[0].DisplayName : "");
      }
      if (ret.Contains("%m"))
      {
        ret = ret.Replace("%m", AutoModel == null ? "" : AutoModel.DisplayName);
      }
      if (ret.Contains("%y"))
      {
        ret = ret.Replace("%y", Format.GetEnumFieldDescription(VehicleType));
      }
      if (ret.Contains("%f"))
      {
        ret = ret.Replace("%f", Tracker == null || Tracker.GGTrackerConfig == null ? "" : Tracker.GGTrackerConfig.FirmwareVersion);
      }
      if (ret.Contains("%g"))
      {
        ret = ret.Replace("%g", Group == null ? "" : Group.Name);
      }
      if (ret.Contains("%v"))
      {
        ret = ret.Replace("%v", tServerName);
      }
      if (ret.Contains("%q"))
      {
        ret = ret.Replace("%q", Tracker == null ? "" : Tracker.PhoneNumbers);
      }
      if (ret.Contains("%h"))
      {
        ret = ret.Replace("%h", Tracker == null || Tracker.GGTrackerConfig == null ? "" :  Tracker.GGTrackerConfig.HardwareVersion);
      }
      return ret;
    }

    public void CopyExtConfigFrom(GGTransport pCopy, bool pSave)
    {
      // Copies the extended config and flags it for sending; the row is saved only when pSave is
      // set.
      Config.Ext.CopyFrom(pCopy.Config.Ext);
      Config.NeedSendHarvester = true;
      if (pSave) Save();
    }

    public bool HaveServiceAccessNow(EApplicationAction pAction)
    {
      // Access rules are checked in order: no company denies access; a SwitchOffNoApplication time
      // later than now grants it; a demo company or a bypass permission grants it; otherwise
      // billing decides.
      if (Company == null)
      {
        return false;
      }
      if (DateTime.Now < Config.SwitchOffNoApplication)
      {
        return true;
      }
      if (Company.Status == ECompanyStatus.Demo || GGUser.Current.Can(EGroupPermission.ViewTrackDataBypassRequest))
      {
        return true;
      }
      // Every bit of the requested action must be present in today's billing access.
      return (Billing.GetNowAccess() & pAction) == pAction;
    }

    public bool HaveServiceAccess(byte pAction, DateTime pFrom, DateTime pTo)
    {
      return HaveServiceAccess((EApplicationAction)pAction, pFrom, pTo);
    }
    public bool HaveServiceAccess(EApplicationAction pAction, DateTime pFrom, DateTime pTo)
    {
      // An empty action needs no access.
      if (((byte)pAction) == 0) return true;
      if (Company.Status == ECompanyStatus.Demo || GGUser.Current.Can(EGroupPermission.ViewTrackDataBypassRequest))
      {
        return true;
      }
      // A range that starts and ends before the SwitchOffNoApplication time is always allowed.
      if (pTo < Config.SwitchOffNoApplication && pFrom < Config.SwitchOffNoApplication)
      {
        return true;
      }
      // Every calendar day from pFrom's date through pTo must have at least one switched-on
      // service that offers the action; one day without such a service denies the whole range.
      for (DateTime d = pFrom.Date; d <= pTo; d = d.AddDays(1))
      {
        bool found = false;
        BillingItem bi = Billing.GetBillingForDate(d);
        foreach (GGService srv in bi.ServiceStatus)
        {
          BillingServiceStatus status = bi.ServiceStatus[srv];
          if (status == null) continue;
          if (status.App.Service.HasAction(pAction) && status.App.Type == EApplicationType.On)
          {
            found = true;
            break;
          }
        }
        if (!found) return false;
      }
      return true;
    }

    private BillingTransport mBilling;

    public IFuelingDetector GetDefaultFuelingDetector()
    {
      // Returns null when no fuel sensor is configured; otherwise the first fuel sensor's
      // detector.
      if (FuelAdc.Count == 0)
      {
        return null;
      }
      return FuelAdc[0].FuelingDetector;
    }
  }
}
