/*
 * Represents a report request backed by a report row. The row holds the type, date range,
 * requestor and request date. The transport list, control trips, comment, edge date, stored URL
 * and interval bounds live in an XML string in ReportSettingsXml. The Single, Group and Edge
 * constructors fill these settings in memory. Rows that come from the cache fill them lazily: most
 * settings getters call LoadSettings while mTransportList is null. CheckFields runs SaveSettings
 * before each write, so the XML is rebuilt from the in-memory settings, and then checks transport
 * access. ScheduleUpdate delays saving through a five-second WinForms timer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using GGExplorer.Common;
using GGExplorer.DataLib;
using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.Client.BusinessLogic
{
    class GGReport : GGLogicBase<TReportRow, GGReport>
    {
        private string mComment = "";
        private string mStoredUrl = "";
        /// <summary>
        /// Created on demand by ScheduleUpdate and dropped after its first tick.
        /// </summary>
        private Timer tmrUpdate;
        private ReadOnlyCollection<GGTrip> mControlTrip;
        private ReadOnlyCollection<GGTransport> mTransportList;
        private GGUser mRequestorUser;
        /// <summary>
        /// Default upper interval bound. SaveSettings never writes a value of 86399 or more, so
        /// this default is what a loaded row keeps when its XML has no IntervalTo.
        /// </summary>
        private int mIntervalTo = 86400;
        /// <summary>
        /// Set by every constructor. LoadSettings replaces it when the XML has an EdgeDate element.
        /// </summary>
        private DateTime? mEdgeDate;
        private int mIntervalFrom;

        /// <summary>
        /// Returns a transport only when the list holds exactly one. For zero or several transports
        /// it returns null.
        /// </summary>
        public GGTransport TransportSingle
        {
            get
            {
                if (TransportList.Count == 1)
                {
                    return TransportList[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Parses the settings XML on first access. If LoadSettings fails, the field stays null and
        /// the getter returns null.
        /// </summary>
        public ReadOnlyCollection<GGTransport> TransportList
        {
            get
            {
                if (mTransportList == null)
                {
                    LoadSettings();
                }
                return mTransportList;
            }
        }

        public ReadOnlyCollection<GGTrip> ControlTrip
        {
            get
            {
                if (mControlTrip == null)
                {
                    LoadSettings();
                }
                return mControlTrip;
            }
        }

        /// <summary>
        /// A RequestorUserID of 0 means there is no requestor, so null is returned without a
        /// lookup. A failed lookup is tried again on the next read.
        /// </summary>
        public GGUser RequestorUser
        {
            get
            {
                if (mRequestorUser == null && mRow.RequestorUserID != 0L)
                {
                    mRequestorUser = GGUser.GetByID(mRow.RequestorUserID);
                }
                return mRequestorUser;
            }
        }

        /// <summary>
        /// The getter loads the settings first, so it does not return the initial empty string
        /// before the XML has been read. The setter changes only memory; the value reaches the row
        /// at the next SaveSettings.
        /// </summary>
        public string Comment
        {
            get
            {
                if (mTransportList == null)
                {
                    LoadSettings();
                }
                return mComment;
            }
            set
            {
                mComment = value;
            }
        }

        public string StoredUrl
        {
            get
            {
                if (mTransportList == null)
                {
                    LoadSettings();
                }
                return mStoredUrl;
            }
            set
            {
                mStoredUrl = value;
            }
        }

        public EReportType Type
        {
            get
            {
                return mRow.Type;
            }
        }
        public DateTime DateFrom
        {
            get
            {
                return mRow.DateFrom;
            }
        }
        public DateTime DateTo
        {
            get
            {
                return mRow.DateTo;
            }
        }

        /// <summary>
        /// Loads the settings first, like Comment. The value is 0 unless the XML or SetInterval
        /// sets it.
        /// </summary>
        public int IntervalFrom
        {
            get
            {
                if (mTransportList == null)
                {
                    LoadSettings();
                }
                return mIntervalFrom;
            }
        }
        public int IntervalTo
        {
            get
            {
                if (mTransportList == null)
                {
                    LoadSettings();
                }
                return mIntervalTo;
            }
        }
        /// <summary>
        /// LoadSettings sets DateTime.MinValue when the XML gives no usable date and none was set
        /// before.
        /// </summary>
        public DateTime EdgeDate
        {
            get
            {
                if (mEdgeDate == null)
                {
                    LoadSettings();
                }
                return mEdgeDate.Value;
            }
        }

        /// <summary>
        /// Stored as UTC (CheckFields uses ToUniversalTime) and returned in local time.
        /// </summary>
        public DateTime RequestDate
        {
            get
            {
                return mRow.RequestDate.ToLocalTime();
            }
        }
        public override string DisplayName
        {
            get
            {
                if (mInvalid)
                {
                    return "Невідомо";
                }
                return DateFrom.ToString();
            }
        }

        public override ETableID TableID
        {
            get { return ETableID.TReport; }
        }

        /// <summary>
        /// Requires the base permission and also that the report's company is the selected one.
        /// </summary>
        public override bool CanView
        {
            get
            {
                return base.CanView && Company.IsSelected;
            }
        }

        /// <summary>
        /// Scans the whole cache and skips deleted reports. Reading RequestorUser may trigger a
        /// user lookup for each report.
        /// </summary>
        public static ReadOnlyCollection<GGReport> GetByUser(GGUser pUser)
        {
            List<GGReport> result = new List<GGReport>();
            foreach (GGReport report in mRowCache.Values)
            {
                if (!report.Deleted && report.RequestorUser == pUser)
                {
                    result.Add(report);
                }
            }
            return result.AsReadOnly();
        }

        /// <summary>
        /// Used for stored rows. The edge date starts as DateFrom until LoadSettings reads the XML.
        /// </summary>
        public GGReport(TReportRow pRow)
            : base(pRow, EGroupPermission.ReportEdit, EGroupPermission.ReportEdit, EGroupPermission.ReportEdit)
        {
            mEdgeDate = pRow.DateFrom;

        }
        /// <summary>
        /// Chains to the Single constructor with an empty control-trip list.
        /// </summary>
        public GGReport(DateTime pFrom, DateTime pTo, GGTransport pTransport)
            : this(pFrom, pTo, pTransport, new List<GGTrip>().AsReadOnly())
        {
        }

        /// <summary>
        /// Chains to the Group constructor with an empty control-trip list.
        /// </summary>
        public GGReport(DateTime pFrom, DateTime pTo, IEnumerable<GGTransport> pTransport)
            : this(pFrom, pTo, pTransport, new List<GGTrip>().AsReadOnly())
        {
            mEdgeDate = pFrom;
        }

        /// <summary>
        /// Builds a Single report. A null transport gives an empty list, so TransportSingle then
        /// returns null.
        /// </summary>
        public GGReport(DateTime pFrom, DateTime pTo, GGTransport pTransport, ReadOnlyCollection<GGTrip> pTrips)
            : base(new TReportRow(), EGroupPermission.ReportEdit, EGroupPermission.ReportEdit, EGroupPermission.ReportEdit)
        {
            mRow.Type = EReportType.Single;
            mRow.Description = "";
            mRow.DateFrom = pFrom;
            mRow.DateTo = pTo;
            mRow.RequestorUserID = GGUser.Current.ID;
            mControlTrip = pTrips;
            List<GGTransport> lList = new List<GGTransport>();
            if (pTransport != null)
            {
                lList.Add(pTransport);
            }
            mTransportList = lList.AsReadOnly();
            mEdgeDate = pFrom;
        }

        /// <summary>
        /// Builds a Group report. The enumerable is copied into a new list, so later changes to the
        /// source do not reach the report.
        /// </summary>
        public GGReport(DateTime pFrom, DateTime pTo, IEnumerable<GGTransport> pTransport, ReadOnlyCollection<GGTrip> pTrips)
            : base(new TReportRow(), EGroupPermission.ReportEdit, EGroupPermission.ReportEdit, EGroupPermission.ReportEdit)
        {
            mRow.Type = EReportType.Group;
            mRow.Description = "";
            mRow.DateFrom = pFrom;
            mRow.DateTo = pTo;
            mRow.RequestorUserID = GGUser.Current.ID;
            mControlTrip = pTrips;
            mTransportList = new List<GGTransport>(pTransport).AsReadOnly();
            mEdgeDate = pFrom;
        }

        /// <summary>
        /// Builds an Edge report covering one hour on each side of pTime, so 12:00 gives 11:00 to
        /// 13:00. It has no control trips.
        /// </summary>
        public GGReport(DateTime pTime, IEnumerable<GGTransport> pTransport)
            : base(new TReportRow(), EGroupPermission.ReportEdit, EGroupPermission.ReportEdit, EGroupPermission.ReportEdit)
        {
            mRow.Type = EReportType.Edge;
            mRow.Description = "";
            mRow.DateFrom = pTime.AddHours(-1d);
            mRow.DateTo = pTime.AddHours(1d);
            mRow.RequestorUserID = GGUser.Current.ID;
            mTransportList = new List<GGTransport>(pTransport).AsReadOnly();
            mControlTrip = new List<GGTrip>().AsReadOnly();
            mEdgeDate = pTime;
        }

        public override IGGLogicBase GetGroup()
        {
            return null;
        }

        /// <summary>
        /// Compares the company and the deleted flag. Trips and transports are compared by count
        /// and containment, so order does not matter. DateFrom and DateTo must match within one
        /// second, so 10:00:00.4 and 10:00:00.9 count as equal. Type and interval bounds are
        /// compared too. Comment, StoredUrl, EdgeDate and the requestor are not compared. Reading
        /// the list properties may run LoadSettings on either object.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is GGReport))
            {
                return false;
            }
            GGReport cnt = (GGReport)obj;

            if (cnt.Company != Company)
            {
                return false;
            }
            if (cnt.ControlTrip.Count != ControlTrip.Count)
            {
                return false;
            }
            foreach (GGTrip trip in cnt.ControlTrip)
            {
                if (!ControlTrip.Contains(trip))
                {
                    return false;
                }
            }
            if (Math.Abs((cnt.DateFrom - DateFrom).TotalSeconds) >= 1.0)
            {
                return false;
            }
            if (Math.Abs((cnt.DateTo - DateTo).TotalSeconds) >= 1.0)
            {
                return false;
            }
            if (cnt.Deleted != Deleted)
            {
                return false;
            }
            if (cnt.TransportList.Count != TransportList.Count)
            {
                return false;
            }
            foreach (GGTransport trans in cnt.TransportList)
            {
                if (!TransportList.Contains(trans))
                {
                    return false;
                }
            }
            if (cnt.Type != Type)
            {
                return false;
            }
            if (cnt.mIntervalFrom != IntervalFrom)
            {
                return false;
            }
            if (cnt.IntervalTo != IntervalTo)
            {
                return false;
            }
            return true;

        }

        public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Ignores the call unless pFrom &lt; pTo. For example, (3600, 7200) is stored, while
        /// (7200, 3600) or two equal values leave both bounds unchanged.
        /// </summary>
        public void SetInterval(int pFrom, int pTo)
        {
            if (pFrom < pTo)
            {
                mIntervalFrom = pFrom;
                mIntervalTo = pTo;
            }
        }

        /// <summary>
        /// Writes the settings into a GGReport XML element with TransportList, ControlTripList,
        /// Comment, EdgeDate and StoredUrl, plus interval bounds that differ from their defaults.
        /// The result replaces the row's XML but does not save the row.
        /// </summary>
        protected void SaveSettings()
        {
            StringBuilder sb = new StringBuilder();

            if (TransportList == null)
            {
                LoadSettings();
            }
            XmlWriter xw = System.Xml.XmlWriter.Create(sb);
            xw.WriteStartElement("GGReport");
            xw.WriteStartElement("TransportList");
            foreach (GGTransport trans in TransportList)
            {
                xw.WriteElementString("ID", trans.ID.ToString());
            }
            xw.WriteEndElement();

            xw.WriteStartElement("ControlTripList");
            foreach (GGTrip trip in ControlTrip)
            {
                xw.WriteElementString("ID", trip.ID.ToString());
            }
            xw.WriteEndElement();

            xw.WriteElementString("Comment", mComment);
            // Written with DateTime.ToString in the current culture. LoadSettings reads it back
            // with DateTime.TryParse, also in the current culture.
            xw.WriteElementString("EdgeDate", EdgeDate.ToString());
            xw.WriteElementString("StoredUrl", mStoredUrl);
            // Interval bounds are written only when from < to. IntervalFrom is written only when
            // nonzero, and IntervalTo only when below 86399. So (0, 86400) writes neither, and
            // (3600, 7200) writes both.
            if (mIntervalFrom < mIntervalTo)
            {
                if (mIntervalFrom != 0)
                {
                    xw.WriteElementString("IntervalFrom", mIntervalFrom.ToString());
                }
                if (mIntervalTo < 86399)
                {
                    xw.WriteElementString("IntervalTo", mIntervalTo.ToString());
                }
            }

            xw.WriteEndElement();
            xw.Flush();
            xw.Close();
            mRow.ReportSettingsXml = sb.ToString();
        }
        /// <summary>
        /// Reads the row's XML child by child and ignores element names it does not know. Both
        /// TransportSingleID and TransportList entries feed the same transport list. Transport list
        /// entries and control trips whose IDs do not resolve are dropped. Any exception, such as
        /// XML that cannot be parsed, is logged. In that case the transport and trip lists are left
        /// as they were.
        /// </summary>
        protected void LoadSettings()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(mRow.ReportSettingsXml);
                XmlElement settings = doc["GGReport"];

                List<GGTransport> lTransport = new List<GGTransport>();
                List<GGTrip> lTrip = new List<GGTrip>();

                foreach (XmlElement el in settings)
                {
                    switch (el.Name)
                    {
                        case "TransportSingleID":
                            lTransport.Add(GGTransport.GetByID(CConvert.GetLong(el.InnerText)));
                            break;
                        case "TransportList":
                            foreach (XmlElement elt in el)
                            {
                                GGTransport trans = GGTransport.GetByID(CConvert.GetLong(elt.InnerText));
                                if (trans != null)
                                {
                                    lTransport.Add(trans);
                                }
                            }
                            break;
                        case "ControlTripList":
                            lTrip.Clear();
                            foreach (XmlElement elt in el)
                            {
                                GGTrip trip = GGTrip.GetByID(CConvert.GetLong(elt.InnerText));
                                if (trip != null)
                                {
                                    lTrip.Add(trip);
                                }
                            }
                            break;
                        case "Comment":
                            mComment = el.InnerText;
                            break;
                        case "EdgeDate":
                            DateTime lDate;
                            // If TryParse fails, lDate is DateTime.MinValue, and that value is
                            // stored.
                            DateTime.TryParse(el.InnerText, out lDate);
                            mEdgeDate = lDate;
                            break;
                        case "StoredUrl":
                            mStoredUrl = el.InnerText;
                            break;
                        case "IntervalTo":
                            mIntervalTo = CConvert.GetInt(el.InnerText);
                            break;
                        case "IntervalFrom":
                            mIntervalFrom = CConvert.GetInt(el.InnerText);
                            break;
                    }
                }

                if (mEdgeDate == null)
                {
                    mEdgeDate = DateTime.MinValue;
                }
                this.mStoredUrl = this.mStoredUrl ?? "";
                // Both lists are assigned only after the whole loop has finished. Comment, URL and
                // interval values may already have been changed before a failure.
                mControlTrip = lTrip.AsReadOnly();
                mTransportList = lTransport.AsReadOnly();
            }
            catch (Exception ex)
            {
                CLog.Instance.AppendError(ex);
            }
        }

        /// <summary>
        /// Clears the lists so the next access parses the XML again. Comment, URL and interval
        /// fields are re-read then too, because their getters test mTransportList. mEdgeDate is not
        /// cleared.
        /// </summary>
        public override void DropCache()
        {
            base.DropCache();
            mRequestorUser = null;
            mTransportList = null;
            mControlTrip = null;
        }

        /// <summary>
        /// SaveSettings runs first, so the row's XML is updated even if the access check below then
        /// throws. Only inserts stamp RequestDate with UTC now. Transports without a group skip the
        /// check. For any other transport, the current user's group needs Report access, or
        /// AccessDeniedException is thrown.
        /// </summary>
        public override void CheckFields(ETableAction pAction)
        {
            SaveSettings();
            if (pAction == ETableAction.Inserted)
            {
                mRow.RequestDate = DateTime.Now.ToUniversalTime();
            }
            foreach (GGTransport trans in TransportList)
            {
                if (trans.Group != null && !trans.Group.Access.Can(GGUser.Current.Group.ID, ETransportAccess.Report))
                {
                    throw new AccessDeniedException("У вас немає прав доступу для створення звіту з авто \"" + trans.DisplayName + "\"");
                }
            }
        }

        /// <summary>
        /// Restarts the timer on each call. Calls that come within 5000 ms of each other therefore
        /// lead to a single Update once the calls stop.
        /// </summary>
        public void ScheduleUpdate()
        {
            if (tmrUpdate == null)
            {
                tmrUpdate = new Timer();
                tmrUpdate.Tick += tmrUpdate_Tick;
            }
            tmrUpdate.Stop();
            tmrUpdate.Interval = 5000;
            tmrUpdate.Start();
        }

        /// <summary>
        /// Stops the timer and detaches the handler before calling Update. The next ScheduleUpdate
        /// then builds a new timer, and each schedule runs Update once.
        /// </summary>
        void tmrUpdate_Tick(object sender, EventArgs e)
        {
            tmrUpdate.Stop();
            tmrUpdate.Tick -= tmrUpdate_Tick;
            tmrUpdate = null;
            Update();
        }


    }
}
