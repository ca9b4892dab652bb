/*
 * Tracks a wearing part of a vehicle: its name, a service life given either as distance or as
 * time, and a history of replacements that is serialized to and from XML. Replace records a new
 * replacement, appends it to the history and writes a log book event. Load rebuilds the history
 * from XML and sorts it oldest first, so LastReplace is the latest entry. The wear, remaining-life
 * and resource methods all measure from LastReplace and choose distance or time mode by the sign
 * of DistanceResource.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using gartenix.Core;
using GGExplorer.Client.Tools;
using GGExplorer.DataLib;

namespace GGExplorer.Client.BusinessLogic
{
    /// <summary>
    /// One replacement record: who did it, who registered it, when each happened, the odometer
    /// reading and a comment. User objects are resolved from their IDs on first access.
    /// </summary>
    class GGTransportWearHistory
    {
        GGUser mRegisterUser;
        GGUser mReplaceUser;
        long mRegisterUserID;
        long mReplaceUserID;
        public readonly DateTime ReplaceTime;
        public readonly DateTime RegisterReplaceTime;
        public readonly int Odometer;
        public readonly string Comments;

        public GGUser RegisterUser
        {
            get
            {
                if (mRegisterUser == null)
                {
                    mRegisterUser = GGUser.GetByID(mRegisterUserID);
                }
                return mRegisterUser;
            }
        }
        public GGUser ReplaceUser
        {
            get
            {
                if (mReplaceUser == null)
                {
                    mReplaceUser = GGUser.GetByID(mReplaceUserID);
                }
                return mReplaceUser;
            }
        }

        /// <summary>
        /// The registering user is the current user, and the registration time is the moment of
        /// construction, independent of the replacement time passed in.
        /// </summary>
        public GGTransportWearHistory(GGUser pWhoReplaced, int pOdometer, DateTime pReplaceTime, string pComment)
        {
            Comments = pComment;
            
            mRegisterUser = GGUser.Current;
            mRegisterUserID = mRegisterUser.ID;

            mReplaceUser = pWhoReplaced;
            mReplaceUserID = mReplaceUser.ID;
            Odometer = pOdometer;
            RegisterReplaceTime = DateTime.Now;
            ReplaceTime = pReplaceTime;
        }

        /// <summary>
        /// Every attribute must be present, since a missing one makes the indexer return null and
        /// reading Value throws. Users stay unresolved until RegisterUser or ReplaceUser is read.
        /// </summary>
        public GGTransportWearHistory(XmlElement pXml)
        {
            Comments = pXml.Attributes["Comments"].Value;
            Odometer = CConvert.GetInt(pXml.Attributes["Odometer"].Value);
            ReplaceTime = CConvert.GetDateTime(pXml.Attributes["ReplaceTime"].Value);
            RegisterReplaceTime = CConvert.GetDateTime(pXml.Attributes["RegisterReplaceTime"].Value);
            mReplaceUserID = CConvert.GetLong(pXml.Attributes["ReplaceUserID"].Value);
            mRegisterUserID = CConvert.GetLong(pXml.Attributes["RegisterUserID"].Value);
        }

        /// <summary>
        /// Writes one "Hst" element using the attribute names the XML constructor reads back. Times
        /// and numbers use their default ToString form.
        /// </summary>
        public void Save(XmlWriter pWr)
        {
            pWr.WriteStartElement("Hst");

            pWr.WriteAttributeString("ReplaceTime", ReplaceTime.ToString());
            pWr.WriteAttributeString("RegisterReplaceTime", RegisterReplaceTime.ToString());
            pWr.WriteAttributeString("RegisterUserID", mRegisterUserID.ToString());
            pWr.WriteAttributeString("ReplaceUserID", mReplaceUserID.ToString());
            pWr.WriteAttributeString("Comments", Comments);
            pWr.WriteAttributeString("Odometer", Odometer.ToString());

            pWr.WriteEndElement();
        }

    }

    class GGTransportWear
    {
        #region Fields
        /// <summary>
        /// Kept in ReplaceTime order after Load. Replace appends at the end without re-sorting.
        /// </summary>
        readonly List<GGTransportWearHistory> mHistory = new List<GGTransportWearHistory>();
        #endregion

        #region Properties
        public IEnumerable<GGTransportWearHistory> History
        {
            get
            {
                return mHistory;
            }
        }

        public GGTransportWearHistory LastReplace
        {
            get
            {
                if (mHistory.Count != 0)
                {
                    return mHistory[mHistory.Count - 1];
                }
                return null;
            }
        }

        public string Name;

        /// <summary>
        /// DateResource is the allowed time between replacements and DistanceResource the allowed
        /// distance. Each method decides which one applies from DistanceResource.
        /// </summary>
        public TimeSpan DateResource;
        public int DistanceResource;

        public readonly GGTransport Transport;
        #endregion
        
        public GGTransportWear(GGTransport pTransport)
        {
            Transport = pTransport;
        }

        /// <summary>
        /// The replacement time is converted to UTC before it is logged, stored in the history and
        /// passed to the log book, so all three see the same value.
        /// </summary>
        public void Replace(GGUser pWhoReplaced, int pOdometer, DateTime pReplaceTime, string pComment)
        {
            pReplaceTime = pReplaceTime.ToUniversalTime();
            CLog.Instance.AppendDebug("GGTransportWear::Replace by {0}; Odom={1}; ReplaceTime={2}; Comment={3}", pWhoReplaced.ID, pOdometer, pReplaceTime, pComment);
            GGTransportWearHistory h = new GGTransportWearHistory(pWhoReplaced, pOdometer, pReplaceTime, pComment);
            mHistory.Add(h);

            GGLogBook.Append(pReplaceTime, ELogBookEvent.DeviceChanged, Transport, pOdometer, pComment, Name);
        }

        public void Save(XmlWriter pWr)
        {
            pWr.WriteStartElement("TransportWear");
            pWr.WriteAttributeString("Name", Name);
            pWr.WriteAttributeString("DistanceResource", DistanceResource.ToString());
            pWr.WriteAttributeString("DateResource", DateResource.ToString());

            pWr.WriteStartElement("History");
            foreach (GGTransportWearHistory item in History)
            {
                item.Save(pWr);
            }
            pWr.WriteEndElement();

            pWr.WriteEndElement();
        }

        public void Load(XmlElement pEl)
        {
            Name = pEl.Attributes["Name"].Value;
            DistanceResource = CConvert.GetInt(pEl.Attributes["DistanceResource"].Value);
            DateResource = CConvert.GetTimeSpan(pEl.Attributes["DateResource"].Value);

            // A missing History child leaves the history as it was. Each child node is treated as
            // one history element.
            pEl = pEl["History"];
            if (pEl != null)
            {
                foreach (XmlNode item in pEl.ChildNodes)
                {
                    GGTransportWearHistory h = new GGTransportWearHistory((XmlElement)item);
                    mHistory.Add(h);
                }

                mHistory.Sort(HistorySort);
            }
        }

        /// <summary>
        /// Sorts ascending by ReplaceTime, so the oldest replacement comes first and the newest is
        /// last.
        /// </summary>
        int HistorySort(GGTransportWearHistory pH1, GGTransportWearHistory pH2)
        {
            if (pH1.ReplaceTime == pH2.ReplaceTime)
                return 0;
            if (pH2.ReplaceTime > pH1.ReplaceTime)
                return -1;
            return 1;
        }

        /// <summary>
        /// Returns 0 when there has been no replacement. With DistanceResource of zero or less and
        /// a non-zero DateResource, the time since the last replacement is given as a percentage of
        /// DateResource: 25 days of a 100-day resource gives 25. Otherwise the distance since the
        /// last replacement is the percentage: resource 10000, last odometer 50000 and current
        /// 57500 give 75, while current 62000 gives 120. Results below zero are clamped to 0, but
        /// values above 100 are kept.
        /// </summary>
        public float GetWearPercent(int pOdometer)
        {
            if (LastReplace == null)
                return 0;
            if (DistanceResource <= 0)
            {
                if (DateResource.Ticks == 0)
                    return 0;

                TimeSpan ts = DateTime.Now - LastReplace.ReplaceTime;
                return (float)((double)ts.Ticks / (double)DateResource.Ticks) * 100;
            }
            else
            {
                float p = ((float)(pOdometer - LastReplace.Odometer) / (float)DistanceResource) * 100;
                if (p < 0)
                    p = 0;
                return p;
            }
        }

        /// <summary>
        /// Time mode here requires DistanceResource below zero and returns the due date or the
        /// overdue span. Distance mode computes the remaining distance, for example 10000 - (57500
        /// - 50000) = 2500, shown as 2 after integer division by 1000. A remaining distance of zero
        /// or less is reported as overdue by its absolute value divided by 1000.
        /// </summary>
        public string GetEnduranceString(int pOdometer)
        {
            if (LastReplace == null)
                return "Заміни не було";
            if (DistanceResource < 0)
            {
                DateTime nextReplaceTime = LastReplace.ReplaceTime.Add(DateResource);
                if (nextReplaceTime > DateTime.Now)
                {
                    return "До " + nextReplaceTime.ToString("dd.MM.yyyy");
                }
                else
                {
                    return "Перезношування " + Format.GetTimeSpan(DateTime.Now - nextReplaceTime);
                }
            }
            else
            {
                int diff = DistanceResource - (pOdometer - LastReplace.Odometer);
                if (diff > 0)
                {
                    return (diff / 1000).ToString() + " км";
                }
                else
                {
                    return "Перезношування " + (-diff / 1000).ToString() + " км";
                }
            }
        }

        /// <summary>
        /// Uses the same mode test as GetEnduranceString: a negative DistanceResource shows the
        /// time resource, anything else shows the distance.
        /// </summary>
        public string GetResourceString()
        {
            if (DistanceResource < 0)
            {
                return Format.GetTimeSpan(DateResource);
            }
            else
            {
                return Format.GetDistance(DistanceResource);
            }
        }

        /// <summary>
        /// Copies only the name and resource settings to a part for another vehicle; the
        /// replacement history starts empty.
        /// </summary>
        public GGTransportWear Clone(GGTransport pTransport)
        {
            GGTransportWear res = new GGTransportWear(pTransport);
            res.DistanceResource = DistanceResource;
            res.DateResource = DateResource;
            res.Name = Name;
            return res;
        }

    }
}
