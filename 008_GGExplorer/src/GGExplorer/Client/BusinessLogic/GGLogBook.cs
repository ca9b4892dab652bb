/*
 * Wraps one logbook row of transport service events for the client: it converts stored UTC times
 * to local time, turns the event type into display text, and lazily resolves the linked transport.
 * New entries are made through Append, which builds a row and inserts it via the base class.
 * Editing and deleting are refused because CanUpdate and CanDelete return false. Entries are
 * visible only for the selected company, and MyLogBook caches those entries from the shared row
 * cache until DropCache clears it.
 */
using System;
using System.Collections.Generic;
using GGExplorer.DataLib;
using gartenix.Data;

namespace GGExplorer.Client.BusinessLogic
{
    class GGLogBook : GGLogicBase<TLogBookRow, GGLogBook>
    {
        private GGTransport mTransport;
        /// <summary>
        /// Static, so all instances share it; it is built on first read and reset to null by any
        /// instance's DropCache.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<GGLogBook> mMyLogBook;

        /// <summary>
        /// Times are written as UTC by Append and the constructors, so this converts back to local
        /// time for display.
        /// </summary>
        public DateTime EventTime { get { return mRow.EventTime.ToLocalTime(); } }

        public string Comment { get { return mRow.Comment; } }

        public DateTime CreateTime { get { return mRow.CreateTime.ToLocalTime(); } }

        public ELogBookEvent EventType { get { return mRow.EventType; } }

        public int Odometer { get { return mRow.Odometer; } }

        public string TextParam { get { return mRow.TextParam; } }

        public long IntParam1 { get { return mRow.IntParam1; } }

        public long IntParam2 { get { return mRow.IntParam2; } }

        public string EventText
        {
            get
            {
                switch (mRow.EventType)
                {
                    case ELogBookEvent.CustomEvent: return "Користувальницьке";
                    // Only this event type adds TextParam to its label.
                    case ELogBookEvent.DeviceChanged: return "Заміна параметру ТО: " + TextParam;
                    case ELogBookEvent.ExtraordinaryJob: return "Позапланові роботи";
                    case ELogBookEvent.Modernization: return "Модернізація";
                    case ELogBookEvent.ServiceMaintenance: return "Сервісне ТО";
                    // Event types with no label fall back to the enum member name.
                    default: return mRow.EventType.ToString();
                }
            }
        }

        public GGTransport Transport
        {
            get
            {
                // TransportID 0 means no transport, and the result stays null. A found transport
                // is kept until DropCache. If the lookup returns null, it is repeated on the next
                // read.
                if ((mTransport == null) && (mRow.TransportID != 0)) mTransport = GGTransport.GetByID(mRow.TransportID);
                return mTransport;
            }
        }

        public override string DisplayName
        {
            get
            {
                // mInvalid is set only on objects made by UnknownRow.
                if (mInvalid) return "Невідомо";
                return EventText;
            }
        }

        public override ETableID TableID { get { return ETableID.TLogBook; } }

        /// <summary>
        /// With both false, the base Update and Delete throw AccessDeniedException, so logbook
        /// entries can only be appended.
        /// </summary>
        public override bool CanDelete { get { return false; } }

        public override bool CanUpdate { get { return false; } }

        /// <summary>
        /// On top of the base rule that hides deleted rows, entries of companies that are not
        /// selected are hidden.
        /// </summary>
        public override bool CanView { get { return base.CanView && Company.IsSelected; } }

        public static System.Collections.ObjectModel.ReadOnlyCollection<GGLogBook> MyLogBook
        {
            get
            {
                if (mMyLogBook == null)
                {
                    List<GGLogBook> list = new List<GGLogBook>();
                    foreach (GGLogBook item in mRowCache.Values)
                    {
                        // Deleted entries stay in the base cache, so they are filtered out here.
                        if ((!item.Deleted) && item.Company.IsSelected) list.Add(item);
                    }
                    mMyLogBook = list.AsReadOnly();
                }
                return mMyLogBook;
            }
        }

        /// <summary>
        /// A null transport is stored as TransportID 0, the event time is converted to UTC, and
        /// both integer parameters are 0. Insert throws AccessDeniedException if the current user
        /// lacks LogBookAdd.
        /// </summary>
        public static void Append(DateTime pEventTime, ELogBookEvent pType, GGTransport pTransport, int pOdometer, string pComment, string pText)
        {
            GGLogBook logbook = new GGLogBook(pType, pTransport == null ? 0 : pTransport.ID, pEventTime.ToUniversalTime(), pComment, 0, 0, pText, pOdometer);
            logbook.Insert();
        }

        /// <summary>
        /// The base class calls this constructor by reflection when it loads rows or merges server
        /// changes. All three permissions are LogBookAdd.
        /// </summary>
        public GGLogBook(TLogBookRow pRow) : base(pRow, EGroupPermission.LogBookAdd, EGroupPermission.LogBookAdd, EGroupPermission.LogBookAdd) { }

        /// <summary>
        /// The base constructor gives the blank row a new ID and company. Both timestamps are set
        /// to the current time in UTC.
        /// </summary>
        public GGLogBook(ELogBookEvent pType)
            : base(new TLogBookRow(), EGroupPermission.LogBookAdd, EGroupPermission.LogBookAdd, EGroupPermission.LogBookAdd)
        {
            mRow.CreateTime = DateTime.Now.ToUniversalTime();
            mRow.EventTime = DateTime.Now.ToUniversalTime();
            mRow.EventType = pType;
        }

        public GGLogBook(ELogBookEvent pType, long pTransportID, DateTime pEventTime, string pComment, long pInt1, long pInt2, string pText, int pOdom)
            : base(new TLogBookRow(), EGroupPermission.LogBookAdd, EGroupPermission.LogBookAdd, EGroupPermission.LogBookAdd)
        {
            mRow.Comment = pComment;
            mRow.EventTime = pEventTime;
            mRow.EventType = pType;
            mRow.IntParam1 = pInt1;
            mRow.IntParam2 = pInt2;
            mRow.Revision = -1;
            mRow.TransportID = pTransportID;
            mRow.TextParam = pText;
            mRow.Odometer = pOdom;
            mRow.CreateTime = DateTime.Now.ToUniversalTime();
        }

        public override IGGLogicBase GetGroup()
        {
            return null;
        }

        /// <summary>
        /// No field rules, so Insert goes on straight after the permission check.
        /// </summary>
        public override void CheckFields(ETableAction pAction)
        {

        }

        public override void StartEdit(System.Windows.Forms.Form pParentForm, bool pAllowEditLocation)
        {

        }

        /// <summary>
        /// Clears the base caches as well as the lazily loaded transport and the shared MyLogBook
        /// list, so both are rebuilt on next access.
        /// </summary>
        public override void DropCache()
        {
            base.DropCache();
            mTransport = null;
            mMyLogBook = null;
        }
    }
}
