/*
 * Represents a named, described group of trips that belongs to a company. Its trips are not stored
 * on the group but are found on each read by scanning the loaded trips, and that list decides
 * whether the group may be deleted. Editing opens a modal form, and CheckFields normalizes the
 * name before saving.
 */
using GGExplorer.DataLib;
using gartenix.Core;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using GGExplorer.Client.Forms.Object;

namespace GGExplorer.Client.BusinessLogic
{
    class GGTripGroup : GGLogicBase<TTripGroupRow, GGTripGroup>
    {
        #region Properties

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
        /// Computed on every access by GGTrip.GetByGroup, so it reflects the cache at that moment
        /// and costs a full scan each time.
        /// </summary>
        public ReadOnlyCollection<GGTrip> Trips
        {
            get
            {
                return GGTrip.GetByGroup(this);
            }
        }

        /// <summary>
        /// Shows a fixed placeholder when the base class marks the record invalid.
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
        /// A group that still has any non-deleted trip cannot be deleted, even when the base
        /// permission allows it.
        /// </summary>
        public override bool CanDelete
        {
            get
            {
                return base.CanDelete && Trips.Count == 0;
            }
        }

        public override ETableID TableID
        {
            get
            {
                return ETableID.TTripGroup;
            }
        }

        #endregion Properties
        
        public GGTripGroup(TTripGroupRow pRow)
            : base(pRow, EGroupPermission.TripEdit, EGroupPermission.TripEdit, EGroupPermission.TripEdit)
        {

        }

        /// <summary>
        /// A new group is tied to its company by ID only.
        /// </summary>
        public GGTripGroup(GGCompany pCompany)
            : base(new TTripGroupRow(), EGroupPermission.TripEdit, EGroupPermission.TripEdit, EGroupPermission.TripEdit)
        {
            mRow.CompanyID = pCompany.ID;
        }

        public override IGGLogicBase GetGroup()
        {
            return null;
        }

        public override void DropCache()
        {
            base.DropCache();
        }

        /// <summary>
        /// Unlike trip editing, this waits for the dialog to close before returning.
        /// </summary>
        public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
            CLog.Instance.AppendDebug("Going edit GGTripGroup ID={0}", ID);
            FTripGroupEdit f = new FTripGroupEdit(this);
            f.ShowDialog();
        }

        /// <summary>
        /// The value returned by CheckName replaces Name, so any adjustment it makes is kept.
        /// </summary>
        public override void CheckFields(ETableAction pAction)
        {
            Name = CheckName(Name, "Назва", true, "Name");
        }
    }
}
