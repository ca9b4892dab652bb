/*
 * Wraps a cached odometer-correction row for one transport. Read-only properties expose the old
 * and new readings, the change time and hour, and the comment, and they look up the linked user
 * and transport on first use. New corrections are created only through the static SetNewPoint,
 * which fills a fresh row and inserts it. CanUpdate and CanDelete are both false, so an existing
 * correction cannot be updated or deleted through this object. GetByTransport filters the shared
 * row cache, and DropCache clears the cached user so it is looked up again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using GGExplorer.Common;
using GGExplorer.DataLib;

namespace GGExplorer.Client.BusinessLogic
{
    class GGOdometer : GGLogicBase<TOdometerRow, GGOdometer>
    {
        /// <summary>
        /// Cached user, cleared by DropCache. mTransport below is not cleared there, so it keeps
        /// the first transport it resolved.
        /// </summary>
        private GGUser mUser;
        private GGTransport mTransport;
        /// <summary>
        /// Looks the user up once and caches it. A row with ID 0 skips the lookup. When there is no
        /// match, the getter falls back to GGUser.UnknownRow rather than caching null.
        /// </summary>
        public GGUser User
        {
            get
            {
                if (mUser == null)
                {
                    if (ID != 0)
                    {
                        mUser = GGUser.GetByID(mRow.UserID);
                    }
                    if (mUser == null)
                    {
                        mUser = GGUser.UnknownRow;
                    }
                }
                return mUser;
            }
        }
        public override ETableID TableID
        {
            get
            {
                return ETableID.TOdometer;
            }
        }
        /// <summary>
        /// Looks the transport up on first read. A null result is not cached, so a failed lookup is
        /// repeated on every read.
        /// </summary>
        public GGTransport Transport
        {
            get
            {
                if (mTransport == null)
                {
                    mTransport = GGTransport.GetByID(mRow.TransportID);
                }
                return mTransport;
            }
        }
        public int OldValue
        {
            get
            {
                return mRow.OldValue;
            }
        }
        public int NewValue
        {
            get
            {
                return mRow.NewValue;
            }
        }
        public DateTime ChangeTime
        {
            get
            {
                return mRow.ChangeTime;
            }
        }
        public int ChangeHour
        {
            get
            {
                return mRow.ChangeHour;
            }
        }
        public string Comment
        {
            get
            {
                return mRow.Comment;
            }
        }
        /// <summary>
        /// When mInvalid is set, returns a fixed text. Otherwise returns the new reading, so a
        /// value of 12500 shows as "12500".
        /// </summary>
        public override string DisplayName
        {
            get
            {
                if (mInvalid)
                {
                    return "Невідомо";
                }
                return NewValue.ToString();
            }
        }
        public override bool CanDelete
        {
            get
            {
                return false;
            }
        }
        public override bool CanUpdate
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Turns the stored hour index back into a DateTime through TrackingDataCell. It is the
        /// counterpart of GetHourByDate, which SetNewPoint uses to fill ChangeHour.
        /// </summary>
        public DateTime ChangeHourDate
        {
            get
            {
                return TrackingDataCell.GetDateByHour(ChangeHour);
            }
        }

        /// <summary>
        /// Scans every cached row and skips deleted ones. It matches transports with ==. It returns
        /// a new read-only list on each call, which is empty when nothing matches.
        /// </summary>
        public static ReadOnlyCollection<GGOdometer> GetByTransport(GGTransport pTransport)
        {
            List<GGOdometer> result = new List<GGOdometer>();
            foreach (GGOdometer odm in mRowCache.Values)
            {
                if (!odm.Deleted && odm.Transport == pTransport)
                {
                    result.Add(odm);
                }
            }
            return result.AsReadOnly();
        }

        /// <summary>
        /// ChangeTime gets the current UTC time, not pChangeTime; pChangeTime is kept only as an
        /// hour index in ChangeHour. The int cast truncates pOld, so 1234.9 becomes 1234.
        /// pTransport must not be null, because its ID is read.
        /// </summary>
        public static void SetNewPoint(string pComment, int pNew, float pOld,DateTime pChangeTime, GGTransport pTransport)
        {
            GGOdometer odm = new GGOdometer(new TOdometerRow());
            odm.mRow.ChangeTime = DateTime.Now.ToUniversalTime();
            odm.mRow.NewValue = pNew;
            odm.mRow.OldValue = (int)pOld;
            odm.mRow.Comment = pComment;
            odm.mRow.TransportID = pTransport.ID;
            odm.mRow.UserID = GGUser.Current.ID;
            odm.mRow.ChangeHour = TrackingDataCell.GetHourByDate(pChangeTime);
            odm.Insert();

        }

        /// <summary>
        /// The same OdometerCorrect permission fills all three permission slots of the base.
        /// </summary>
        public GGOdometer(TOdometerRow pOdometer)
            : base(pOdometer, EGroupPermission.OdometerCorrect, EGroupPermission.OdometerCorrect, EGroupPermission.OdometerCorrect)
        {
        }

        public override void DropCache()
        {
            base.DropCache();
            mUser = null;
        }

        public override IGGLogicBase GetGroup()
        {
            return null;
        }

        /// <summary>
        /// Left empty, so no edit dialog opens for odometer corrections.
        /// </summary>
        public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
        }

        /// <summary>
        /// Stamps the current user on every table action, overwriting the user that SetNewPoint
        /// set.
        /// </summary>
        public override void CheckFields(ETableAction pAction)
        {
            mRow.UserID = GGUser.Current.ID;
        }
    }
}
