/*
 * Wraps a SIM-card row as a business object linked to at most one tracker. The row keeps the
 * tracker as TrackerID, and the Tracker property resolves and caches that object. On validation
 * the card's CompanyID follows the tracker's company. On save, the card compares the tracker
 * stored before and after and writes log-book entries for removal and installation.
 */
using System;
using System.Windows.Forms;
using GGExplorer.DataLib;
using gartenix.Core;

namespace GGExplorer.Client.BusinessLogic
{
    class GGSimCard : GGLogicBase<TSimCardRow, GGSimCard>
    {
        private GGTracker mTracker;

        public string Account { get { return mRow.Account; } set { mRow.Account = value; } }
        public string Comment { get { return mRow.Comment; } set { mRow.Comment = value; } }
        public DateTime ModifyTime { get { return mRow.ModifyTime; } set { mRow.ModifyTime = value; } }
        public string Location { get { return mRow.Location; } set { mRow.Location = value; } }
        public string PhoneNumber { get { return mRow.PhoneNumber; } set { mRow.PhoneNumber = value; } }
        /// <summary>
        /// Stored as a string in the row and exposed as an int, converted by CConvert.GetInt.
        /// </summary>
        public int Number { get { return CConvert.GetInt(mRow.Number); } set { mRow.Number = value.ToString(); } }
        public bool Pin1Set { get { return mRow.Pin1Set; } set { mRow.Pin1Set = value; } }
        public bool Pin2Set { get { return mRow.Pin2Set; } set { mRow.Pin2Set = value; } }
        public string Tarif { get { return mRow.Tarif; } set { mRow.Tarif = value; } }
        public GGTracker Tracker 
        { 
            // Resolved from TrackerID on first access and cached until DropCache or the setter
            // replaces it.
            get 
            {
                if (mTracker != null)
                    return mTracker;
                else
                    return mTracker = GGTracker.GetByID(mRow.TrackerID);
            }
            set
            {
                mTracker = value;
                // Keeps the row's TrackerID in step with the cached object. Setting null stores 0.
                mRow.TrackerID = mTracker == null ? 0 : mTracker.ID;
            }
        }

        public override ETableID TableID
        {
            get { return ETableID.TSimCard; }
        }
        public override string DisplayName
        {
            // Shows the raw stored number string, not the int conversion.
            get { return mRow.Number; }
        }

        public GGSimCard() : base(new TSimCardRow(), EGroupPermission.TrackerActivate, EGroupPermission.TrackerActivate, EGroupPermission.TrackerActivate)
        {
            mRow.Number = mRow.Account = mRow.Tarif = mRow.Location = mRow.Comment = mRow.Extra = mRow.PhoneNumber = "";
        }
        public GGSimCard(TSimCardRow pRow)
            : base(pRow, EGroupPermission.TrackerActivate, EGroupPermission.TrackerActivate, EGroupPermission.TrackerActivate)
        {
        }

        public override IGGLogicBase GetGroup()
        {
            return null;
        }
        public override void CheckFields(ETableAction pAction)
        {
            CheckName(Number.ToString(), "Номер сім-картки");

            // The card takes its tracker's company, or CompanyID 0 when it has no tracker.
            if (Tracker != null)
                mRow.CompanyID = Tracker.Company.ID;
            else
                mRow.CompanyID = 0;
        }
        public override void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
        }
        public override void DropCache()
        {
            // Reading Tracker here may load it first, just so its cache can be dropped. Clearing
            // mTracker afterwards makes the next read resolve it again from TrackerID.
            if (Tracker != null)
                Tracker.DropCache();
            mTracker = null;
            base.DropCache();
        }
        public override void Save()
        {
            // Reads the stored row before saving to learn the previous tracker. When no stored row
            // exists, tracker ID 0 is looked up instead.
            TSimCardRow oldRow = TSimCard.SelectRow(ID);
            GGTracker oldTracker = GGTracker.GetByID(oldRow == null ? 0 : oldRow.TrackerID);

            base.Save();

            // The object casts force a reference comparison, which bypasses any overloaded
            // equality. A log entry is written only if the previous tracker is attached to a
            // transport.
            if (oldTracker != null && oldTracker.Transport != null && (object)oldTracker != (object)Tracker)
            {
                // Logs, against the old transport, that the SIM was removed from the tracker, with
                // a UTC timestamp and the current user.
                new GGLogBook(ELogBookEvent.SimChange, oldTracker.Transport.ID, DateTime.Now.ToUniversalTime(),
                    string.Format("SIM-картка '{0}' знята з трасера", DisplayName), GGUser.Current.ID, ID, "", 0).Save();
            }

            // Logs installation only when the tracker changed and the new one is attached to a
            // transport.
            if ((object)oldTracker != (object)Tracker && Tracker != null && Tracker.Transport != null)
            {
                new GGLogBook(ELogBookEvent.SimChange, Tracker.Transport.ID, DateTime.Now.ToUniversalTime(),
                    string.Format("SIM-картка '{0}' встановлена на трасер", DisplayName), GGUser.Current.ID, ID, "", 0).Save();
            }
        }
    }
}
