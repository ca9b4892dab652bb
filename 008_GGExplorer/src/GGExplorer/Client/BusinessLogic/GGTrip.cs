/*
 * Represents a trip as a named set of zones and routes that belongs to a company and optionally to
 * a trip group. The linked items are stored in the row as one delimited text field. The Zones and
 * Routes getters parse it together on first use, and CheckFields rebuilds it from the in-memory
 * lists, so list edits reach the row only through a field check. Display strings and the group are
 * cached, and DropCache clears all of these caches. Highlight and IsDotInside work over both
 * lists, and GetByGroup scans the cached trips for one group.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GGExplorer.Client.BusinessLogic;
using GGExplorer.DataLib;
using GGExplorer.Client.Forms.Object;
using gartenix.Core;
using System.Windows.Forms;
using gartenix.Calc;
using System.Collections.ObjectModel;

namespace GGExplorer.Client.BusinessLogic
{
    class GGTrip : GGLogicBase<TTripRow, GGTrip>
    {
        #region Fields
        /// <summary>
        /// LoadTripData creates both lists together, so either being null means neither has been
        /// loaded.
        /// </summary>
        List<GGRouteBase> mRoutes;
        List<GGZone> mZones;

        GGTripGroup mGroup;

        string mZonesString;
        string mRoutesString;
        #endregion Fields

        #region Properties

        public override ETableID TableID
        {
            get
            {
                return ETableID.TTrip;
            }
        }

        public string Name
        {
            get
            {
                return mRow.Name;
            }
            set
            {
                mRow.Name = value;
            }
        }

        public string Description
        {
            get
            {
                return mRow.Description;
            }
            set
            {
                mRow.Description = value;
            }
        }

        /// <summary>
        /// The group is loaded lazily from GroupID. Setting null stores GroupID 0.
        /// </summary>
        public GGTripGroup Group
        {
            get
            {
                if (mGroup == null)
                {
                    mGroup = GGTripGroup.GetByID(mRow.GroupID);
                }
                return mGroup;
            }
            set
            {
                mGroup = value;
                mRow.GroupID = mGroup == null ? 0 : mGroup.ID;
            }
        }

        /// <summary>
        /// Reading either Zones or Routes fills both lists from the stored text on first access.
        /// </summary>
        public List<GGZone> Zones
        {
            get
            {
                if (mZones == null)
                {
                    LoadTripData();
                }
                return mZones;
            }
        }

        public List<GGRouteBase> Routes
        {
            get
            {
                if (mRoutes == null)
                {
                    LoadTripData();
                }
                return mRoutes;
            }
        }

        /// <summary>
        /// When the base class marks the record invalid, a fixed placeholder is shown instead of
        /// the name.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                if (mInvalid)
                {
                    return "Невідомо";
                }
                return Name;
            }
        }

        public override bool CanView
        {
            get
            {
                return base.CanView && Company.IsSelected;
            }
        }

        /// <summary>
        /// Joins zone display names with CRLF and removes the trailing separator: zones A and B
        /// give "A\r\nB", and no zones give an empty string. The text is cached until DropCache, so
        /// list changes are not reflected until then.
        /// </summary>
        public string ZonesString
        {
            get
            {
                if (mZonesString == null)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (GGZone item in Zones)
                    {
                        sb.Append(item.DisplayName);
                        sb.Append("\r\n");
                    }
                    if (sb.Length > 0)
                        sb.Remove(sb.Length - 2, 2);
                    mZonesString = sb.ToString();
                }
                return mZonesString;
            }
        }

        /// <summary>
        /// Built the same way as ZonesString from the route names, with the same caching.
        /// </summary>
        public string RoutesString
        {
            get
            {
                if (mRoutesString == null)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (GGRouteBase item in Routes)
                    {
                        sb.Append(item.DisplayName);
                        sb.Append("\r\n");
                    }
                    if (sb.Length > 0)
                        sb.Remove(sb.Length - 2, 2);
                    mRoutesString = sb.ToString();
                }
                return mRoutesString;
            }
        }

        #endregion Properties

        public GGTrip(TTripRow pTrip)
            : base(pTrip, EGroupPermission.TripEdit, EGroupPermission.TripEdit, EGroupPermission.TripEdit)
        {

        }

        /// <summary>
        /// A new trip takes its company ID directly. Assigning Group through the property sets
        /// GroupID as well.
        /// </summary>
        public GGTrip(GGCompany pCompany, GGTripGroup pGroup)
            : base(new TTripRow(), EGroupPermission.TripEdit, EGroupPermission.TripEdit, EGroupPermission.TripEdit)
        {
            mRow.CompanyID = pCompany.ID;
            Group = pGroup;
        }

        public override IGGLogicBase GetGroup()
        {
            return Group;
        }

        /// <summary>
        /// Clearing the lists drops any unsaved list edits, because the stored text is only rebuilt
        /// from lists that are loaded.
        /// </summary>
        public override void DropCache()
        {
            base.DropCache();
            mZones = null;
            mRoutes = null;
            mGroup = null;
            mZonesString = null;
            mRoutesString = null;
        }

        /// <summary>
        /// CheckName's result is written back to Name. SaveData then copies the zone and route
        /// lists into the row so the save that follows stores them.
        /// </summary>
        public override void CheckFields(ETableAction pAction)
        {
            Name = CheckName(Name, "Назва", true, "Name");

            SaveData();
        }

        /// <summary>
        /// Format: "Z" or "R" plus the ID, each followed by "|", e.g. "Z12|R7|". Deleted items are
        /// left out. If the lists were never loaded, the stored data is kept as it is.
        /// </summary>
        void SaveData()
        {
            if (mZones == null && mRoutes == null)
                return;
            StringBuilder sb = new StringBuilder();
            if (mZones != null)
            {
                foreach (GGZone item in mZones)
                {
                    if (!item.Deleted)
                    {
                        sb.Append("Z");
                        sb.Append(item.ID);
                        sb.Append("|");
                    }
                }
            }
            if (mRoutes != null)
            {
                foreach (GGRouteBase item in mRoutes)
                {
                    if (!item.Deleted)
                    {
                        sb.Append("R");
                        sb.Append(item.ID);
                        sb.Append("|");
                    }
                }
            }
            mRow.TripData = sb.ToString();
        }

        /// <summary>
        /// Entries are split on "|", and empty pieces from the trailing separator are skipped. The
        /// first character picks the kind and the rest is the ID, so "Z12|R7|" looks up zone 12 and
        /// route 7. IDs that do not resolve, or that resolve to deleted items, are dropped, and
        /// other prefixes are ignored. With no stored text both lists stay empty rather than null.
        /// </summary>
        void LoadTripData()
        {
            mRoutes = new List<GGRouteBase>();
            mZones = new List<GGZone>();

            if (string.IsNullOrEmpty(mRow.TripData))
                return;

            foreach (string item in mRow.TripData.Split('|'))
            {
                if (!string.IsNullOrEmpty(item))
                {
                    if (item[0] == 'R')
                    {
                        GGRoute r = GGRoute.GetByID(CConvert.GetLong(item.Substring(1)));
                        if (r != null && !r.Deleted)
                            mRoutes.Add(r);
                    }
                    if (item[0] == 'Z')
                    {
                        GGZone z = GGZone.GetByID(CConvert.GetLong(item.Substring(1)));
                        if (z != null && !z.Deleted)
                            mZones.Add(z);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the edit form modeless and returns immediately.
        /// </summary>
        public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
            CLog.Instance.AppendDebug("Going edit GGTrip ID={0}", ID);
            FTripEdit f = new FTripEdit(this);
            f.Show();
        }

        /// <summary>
        /// Each route is cast to GGRoute; LoadTripData only adds GGRoute instances.
        /// </summary>
        public void Highlight()
        {
            foreach (GGZone item in Zones)
            {
                item.Highlight();
            }
            foreach (GGRouteBase item in Routes)
            {
                ((GGRoute)item).Highlight();
            }
        }

        /// <summary>
        /// Zones are tested before routes, and the first hit returns true.
        /// </summary>
        public bool IsDotInside(Vector2F pDot)
        {
            foreach (GGZone item in Zones)
            {
				if (item.IsDotInside(pDot))
					return true;
            }
            foreach (GGRouteBase item in Routes)
            {
				if (item.IsDotInside(pDot))
					return true;
            }
            return false;
        }

        /// <summary>
        /// Scans every cached trip, skipping deleted ones, and compares each trip's lazily loaded
        /// group with the given one using ==.
        /// </summary>
        public static ReadOnlyCollection<GGTrip> GetByGroup(GGTripGroup pTripGroup)
        {
            List<GGTrip> l = new List<GGTrip>();

            foreach (GGTrip item in mRowCache.Values)
            {
                if (!item.Deleted && item.Group == pTripGroup)
                    l.Add(item);
            }

            return l.AsReadOnly();
        }
    }
}
