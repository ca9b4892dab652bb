/*
 * Maps rows of the TAutoMark table to objects and back. TAutoMarkRow keeps each column twice: a
 * current value that the properties and the indexer change, and an original value set when the row
 * is read, written or accepted with MakeNormal. TAutoMark wraps a list of such rows and offers
 * static reads of one row by ID or of the whole table. A row is built from a data reader, edited
 * in memory and saved with Insert, Update, Replace or Delete, where each parameterless form opens
 * its own connection from CConnectionSource and calls the overload that takes a connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using gartenix.Core;
using gartenix.Data;
using System.Windows.Forms;

namespace GGExplorer.DataLib
{
    /// <summary>
    /// One TAutoMark record with a current (m) and original (_m) field per column; Update and
    /// Delete target the record through the original ID, so the pair must stay in step with what is
    /// stored.
    /// </summary>
    [Serializable]
    class TAutoMarkRow : CRow, ISyncRow, System.ICloneable, System.IComparable
    {
        public TAutoMarkRow() { }
        /// <summary>
        /// Builds a row from the reader's current record by matching column names, so column order
        /// does not matter and extra columns are skipped; a column missing from the result leaves
        /// both copies at the type default, null for strings.
        /// </summary>
        [DataConstructor]
        public TAutoMarkRow(System.Data.IDataRecord pReader)
        {
            for (int i = 0; i < pReader.FieldCount; i++)
            {
                switch (pReader.GetName(i))
                {
                    case "ID":
                        // A NULL column becomes 0, an empty string or false, never null, and the
                        // current and original copies get the same value, so a freshly read row
                        // has nothing pending.
                        mID = _mID = (pReader.IsDBNull(i) ? 0L : pReader.GetInt64(i));
                        break;
                    case "Deleted":
                        mDeleted = _mDeleted = (!pReader.IsDBNull(i) && pReader.GetBoolean(i));
                        break;
                    case "Revision":
                        mRevision = _mRevision = (pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i));
                        break;
                    case "CompanyID":
                        mCompanyID = _mCompanyID = (pReader.IsDBNull(i) ? 0L : pReader.GetInt64(i));
                        break;
                    case "Name":
                        mName = _mName = (pReader.IsDBNull(i) ? "" : pReader.GetString(i));
                        break;
                    case "URL":
                        mURL = _mURL = (pReader.IsDBNull(i) ? "" : pReader.GetString(i));
                        break;
                    case "IconTxt":
                        mIconTxt = _mIconTxt = (pReader.IsDBNull(i) ? "" : pReader.GetString(i));
                        break;
                    case "Approved":
                        mApproved = _mApproved = (!pReader.IsDBNull(i) && pReader.GetBoolean(i));
                        break;
                    default:  
                        break;
                }
            }
            // Set only after every column is loaded, so the row begins in the Normal state
            // whatever the loop did.
            __mRowState__ =  ERowState.Normal;
        }
        /// <summary>
        /// CopyTo carries over current values, originals, RowTag and row state, so the new row has
        /// the same pending changes as the source.
        /// </summary>
        public TAutoMarkRow(TAutoMarkRow pRow)
        {
            pRow.CopyTo(this);
        }
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public long ID
        {
            get { return mID; }
            // Modify is called before the store even when the value does not change; the same
            // pattern holds for every property below.
            set { Modify(); mID = value; }
        }
        /// <summary>
        /// Original ID, used as the key in Update and Delete; it changes only in the reader
        /// constructor, CopyTo, Insert, Update, Replace and MakeNormal.
        /// </summary>
        private long mID;
        private long _mID;
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public bool Deleted
        {
            get { return mDeleted; }
            set { Modify(); mDeleted = value; }
        }
        private bool mDeleted;
        private bool _mDeleted;
        [Browsable(false)]
        [Description("Revision")]
        [Category("")]
        [ReadOnly(false)]
        public int Revision
        {
            get { return mRevision; }
            set { Modify(); mRevision = value; }
        }
        private int mRevision;
        private int _mRevision;
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public long CompanyID
        {
            get { return mCompanyID; }
            set { Modify(); mCompanyID = value; }
        }
        private long mCompanyID;
        private long _mCompanyID;
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public string Name
        {
            get { return mName; }
            set { Modify(); mName = value; }
        }
        private string mName;
        private string _mName;
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public string URL
        {
            get { return mURL; }
            set { Modify(); mURL = value; }
        }
        private string mURL;
        private string _mURL;
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public string IconTxt
        {
            get { return mIconTxt; }
            set { Modify(); mIconTxt = value; }
        }
        private string mIconTxt;
        private string _mIconTxt;
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public bool Approved
        {
            get { return mApproved; }
            set { Modify(); mApproved = value; }
        }
        private bool mApproved;
        private bool _mApproved;

        /// <summary>
        /// Reads or writes columns by name and throws ArgumentException for an unknown name, with
        /// the same names and order as the reader constructor.
        /// </summary>
        public object this[string pColName]
        {
            get
            {
                switch (pColName)
                {
                    case "ID": return mID;
                    case "Deleted": return mDeleted;
                    case "Revision": return mRevision;
                    case "CompanyID": return mCompanyID;
                    case "Name": return mName;
                    case "URL": return mURL;
                    case "IconTxt": return mIconTxt;
                    case "Approved": return mApproved;
                    default: throw new ArgumentException("Column with name " + pColName + " does not exists");
                }
            }
            // Writes fields directly without calling Modify. The cast must match exactly: an int
            // boxed and passed for "ID" throws InvalidCastException, because unboxing needs a
            // long.
            set
            {
                switch (pColName)
                {
                    case "ID":
                        mID = (long)value;
                        break;
                    case "Deleted":
                        mDeleted = (bool)value;
                        break;
                    case "Revision":
                        mRevision = (int)value;
                        break;
                    case "CompanyID":
                        mCompanyID = (long)value;
                        break;
                    case "Name":
                        mName = (string)value;
                        break;
                    case "URL":
                        mURL = (string)value;
                        break;
                    case "IconTxt":
                        mIconTxt = (string)value;
                        break;
                    case "Approved":
                        mApproved = (bool)value;
                        break;
                    default: throw new ArgumentException("Column with name " + pColName + " does not exists");
                }
            }
        }

        /// <summary>
        /// Copies originals back into the current fields; the row state is left as it is.
        /// </summary>
        public override void RevertChanges()
        {
            mID = _mID;
            mDeleted = _mDeleted;
            mRevision = _mRevision;
            mCompanyID = _mCompanyID;
            mName = _mName;
            mURL = _mURL;
            mIconTxt = _mIconTxt;
            mApproved = _mApproved;
        }

        /// <summary>
        /// Opens its own connection with GetConnection(true) and disposes it after the query, even
        /// if the query throws.
        /// </summary>
        public CRow SelectRow(long pID)
        {
            using (IDataConnection lCon = CConnectionSource.GetConnection(true))
                return SelectRow(lCon, pID);
        }

        /// <summary>
        /// Looks up pID and ignores this row's own fields; no match returns null, and if several
        /// rows match only the first is returned.
        /// </summary>
        public CRow SelectRow(IDataConnection pConnection, long pID)
        {
            // The key goes in as a named parameter whose prefix comes from the connection, so the
            // command text follows each provider's parameter syntax.
            var lCmd = new CSqlCommand("select * from TAutoMark where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            lCmd.Params.Add("___PKEY___", pID);
            CEventList<TAutoMarkRow> lRows = pConnection.Query<TAutoMarkRow>(lCmd);
            if (lRows.Count == 0)
                return null;
            else
                return lRows[0];
        }

        /// <summary>
        /// Opens a connection with GetConnection(false), as Insert, Update and Replace do.
        /// </summary>
        public override void Delete()
        {
            using (IDataConnection lCon = CConnectionSource.GetConnection(false))
                Delete(lCon);
        }

        public override void Delete(IDataConnection pConnection)
        {
            var lCmd = new CSqlCommand("delete from TAutoMark where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            // Deletes by the original ID, so a row whose ID was changed but not saved still
            // removes the stored record; fields and row state are not touched afterwards.
            lCmd.Params.Add("___PKEY___", _mID);
            pConnection.Execute(lCmd);
        }

        public override void Insert()
        {
            using (IDataConnection lCon = CConnectionSource.GetConnection(false))
                Insert(lCon);
        }

        /// <summary>
        /// Writes every column, ID included, from the current values, so the caller must set ID
        /// before inserting.
        /// </summary>
        public override void Insert(IDataConnection pConnection)
        {
            var lCmd = new CSqlCommand(string.Format("insert into TAutoMark (ID, Deleted, Revision, CompanyID, Name, URL, IconTxt, Approved) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}name, {0}url, {0}icontxt, {0}approved)", pConnection.ProcedureParamPrefix));
            lCmd.Params.Add("id", this.mID);
            lCmd.Params.Add("deleted", this.mDeleted);
            lCmd.Params.Add("revision", this.mRevision);
            lCmd.Params.Add("companyid", this.mCompanyID);
            lCmd.Params.Add("name", this.mName);
            lCmd.Params.Add("url", this.mURL);
            lCmd.Params.Add("icontxt", this.mIconTxt);
            lCmd.Params.Add("approved", this.mApproved);
            pConnection.Execute(lCmd);
            // Originals are synced only after Execute returns; if Execute throws, the row keeps
            // its pending changes and state.
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mName = mName;
            _mURL = mURL;
            _mIconTxt = mIconTxt;
            _mApproved = mApproved;
            __mRowState__ =  ERowState.Normal;
        }

        public override void Replace()
        {
            using (IDataConnection lCon = CConnectionSource.GetConnection(false))
                Replace(lCon);
        }

        /// <summary>
        /// Chooses insert or update by looking up the current ID. Example: originals say ID 5 and
        /// ID is now 7; if 7 exists it is updated, otherwise 7 is inserted, and in both cases
        /// record 5 stays.
        /// </summary>
        public override void Replace(IDataConnection pConnection)
        {
            if (SelectRow(pConnection, this.ID) == null)
                Insert(pConnection);
            else
            {
                // Points the update's WHERE at the current ID, which the lookup just found,
                // instead of the original one.
                _mID = mID;
                Update(pConnection);
            }
        }

        public override void Update()
        {
            using (IDataConnection lCon = CConnectionSource.GetConnection(false))
                Update(lCon);
        }

        /// <summary>
        /// Updates the record whose ID equals the original key, then accepts the written values as
        /// the new originals and sets the state to Normal.
        /// </summary>
        public override void Update(IDataConnection pConnection)
        {
            // ID is not in the SET list; the stored key is changed neither here nor in Insert, so
            // ID edits take effect only through Insert.
            var lCmd = new CSqlCommand(string.Format("update TAutoMark set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, Name={0}name, URL={0}url, IconTxt={0}icontxt, Approved={0}approved where ID={0}___PKEY___", pConnection.ProcedureParamPrefix));
            lCmd.Params.Add("deleted", this.mDeleted);
            lCmd.Params.Add("revision", this.mRevision);
            lCmd.Params.Add("companyid", this.mCompanyID);
            lCmd.Params.Add("name", this.mName);
            lCmd.Params.Add("url", this.mURL);
            lCmd.Params.Add("icontxt", this.mIconTxt);
            lCmd.Params.Add("approved", this.mApproved);
            // The original key picks the record, so changing ID without Replace makes this update
            // still hit the record the row was read from.
            lCmd.Params.Add("___PKEY___", this._mID);
            pConnection.Execute(lCmd);
            // Runs only when Execute succeeds; a thrown error leaves originals and state
            // unchanged.
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mName = mName;
            _mURL = mURL;
            _mIconTxt = mIconTxt;
            _mApproved = mApproved;
            __mRowState__= ERowState.Normal;
        }

        public override string ToString()
        {
            // IconTxt is cut to its first 32 characters, so a 100-character value shows only 32;
            // other strings are shown whole.
            return string.Format(
                "ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; Name={4}; URL={5}; IconTxt={6}; Approved={7}; ",
                mID, mDeleted, mRevision, mCompanyID, mName, mURL, mIconTxt != null && mIconTxt.Length > 32 ? mIconTxt.Substring(0, 32) : mIconTxt, mApproved
            );
        }

        /// <summary>
        /// Current values go through the target's setters, which call Modify there, and the last
        /// line then overwrites the target's state with the source's.
        /// </summary>
        public void CopyTo(TAutoMarkRow pTAutoMarkRow)
        {
            pTAutoMarkRow.ID = ID;
            pTAutoMarkRow._mID = _mID;
            pTAutoMarkRow.Deleted = Deleted;
            pTAutoMarkRow._mDeleted = _mDeleted;
            pTAutoMarkRow.Revision = Revision;
            pTAutoMarkRow._mRevision = _mRevision;
            pTAutoMarkRow.CompanyID = CompanyID;
            pTAutoMarkRow._mCompanyID = _mCompanyID;
            pTAutoMarkRow.Name = Name;
            pTAutoMarkRow._mName = _mName;
            pTAutoMarkRow.URL = URL;
            pTAutoMarkRow._mURL = _mURL;
            pTAutoMarkRow.IconTxt = IconTxt;
            pTAutoMarkRow._mIconTxt = _mIconTxt;
            pTAutoMarkRow.Approved = Approved;
            pTAutoMarkRow._mApproved = _mApproved;
            pTAutoMarkRow.RowTag = RowTag;
            pTAutoMarkRow.__mRowState__ = __mRowState__;
        }

        /// <summary>
        /// A row of any other type is ignored without an error.
        /// </summary>
        public void CopyTo(CRow pRow)
        {
            if (pRow is TAutoMarkRow)
                this.CopyTo((TAutoMarkRow)pRow);
        }

        /// <summary>
        /// Returns a separate row holding this row's originals.
        /// </summary>
        public CRow GetOriginalRow()
        {
            TAutoMarkRow lRow = new TAutoMarkRow() { ID = _mID, Deleted = _mDeleted, Revision = _mRevision, CompanyID = _mCompanyID, Name = _mName, URL = _mURL, IconTxt = _mIconTxt, Approved = _mApproved, RowTag = RowTag, __mRowState__ = ERowState.Normal };
            // The setters in the initializer fill only the new row's current fields, leaving its
            // originals at defaults (0, false, null); MakeNormal copies the current values into
            // the originals so both match.
            lRow.MakeNormal();
            return lRow;
        }

        /// <summary>
        /// Reads the original copy of a column by name, for comparing with the current value before
        /// a save.
        /// </summary>
        public object GetOriginalValue(string pColName)
        {
            switch (pColName)
            {
                case "ID": return _mID;
                case "Deleted": return _mDeleted;
                case "Revision": return _mRevision;
                case "CompanyID": return _mCompanyID;
                case "Name": return _mName;
                case "URL": return _mURL;
                case "IconTxt": return _mIconTxt;
                case "Approved": return _mApproved;
                // Unlike the indexer, an unknown name here throws a plain Exception rather than
                // ArgumentException.
                default: throw new Exception("Column " + pColName + " does not exists");
            }
        }

        /// <summary>
        /// Copies both value sets and the state through the copy constructor.
        /// </summary>
        public object Clone()
        {
            return new TAutoMarkRow(this);
        }

        /// <summary>
        /// Returns how many of the eight columns differ, from 0 to 8, not an ordering; 0 means
        /// equal. Strings are compared by value, so null and "" count as different.
        /// </summary>
        public int CompareTo(object pRow)
        {
            TAutoMarkRow lRow = pRow as TAutoMarkRow;
            // A null argument or one of another type gives -1.
            if (lRow == null)
                return -1;
            int lChangedCount = 0;
            if (this.ID != lRow.ID)
                lChangedCount++;
            if (this.Deleted != lRow.Deleted)
                lChangedCount++;
            if (this.Revision != lRow.Revision)
                lChangedCount++;
            if (this.CompanyID != lRow.CompanyID)
                lChangedCount++;
            if (this.Name != lRow.Name)
                lChangedCount++;
            if (this.URL != lRow.URL)
                lChangedCount++;
            if (this.IconTxt != lRow.IconTxt)
                lChangedCount++;
            if (this.Approved != lRow.Approved)
                lChangedCount++;
            return lChangedCount;
        }

        /// <summary>
        /// Accepts the current values as originals without writing to the database, so later Update
        /// and Delete calls use the current ID as the key.
        /// </summary>
        public override void MakeNormal()
        {
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mName = mName;
            _mURL = mURL;
            _mIconTxt = mIconTxt;
            _mApproved = mApproved;
            __mRowState__ = ERowState.Normal;
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema> GetColumnSchema()
        {
            return ColumnsDescription;
        }

        /// <summary>
        /// Column metadata in the same order as the insert statement. ID is the only entry with
        /// true in the flag after the three empty strings, and Revision is the only one with a
        /// non-empty description.
        /// </summary>
        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema> ColumnsDescription = new System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema>(
			new []{
				new CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Name", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("URL", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("IconTxt", EDataBaseTypes.Text, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Approved", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			}
		);

        /// <summary>
        /// Explicit interface member that forwards to GetRowState.
        /// </summary>
        ERowState ISyncRow.GetRowState()
        {
            return GetRowState();
        }
    }

    /// <summary>
    /// Typed table of TAutoMarkRow whose key column is ID; its static reads open connections with
    /// GetConnection(true).
    /// </summary>
    [DataObject(true)]
    [Serializable]
    class TAutoMark : gartenix.Data.CTable<TAutoMarkRow>
    {
        public TAutoMark()
        {
            this.mPKeyName = "ID";
            this.mTableName = "TAutoMark";
        }
        /// <summary>
        /// Sets the same key and table names as the parameterless constructor, and also stores the
        /// given row list.
        /// </summary>
        public TAutoMark(CEventList<TAutoMarkRow> pRows)
        {
            this.mRows = pRows;
            this.mPKeyName = "ID";
            this.mTableName = "TAutoMark";
        }
        public static TAutoMarkRow SelectRow(long pID)
        {
            using (IDataConnection lConnection = CConnectionSource.GetConnection(true))
                return SelectRow(lConnection, pID);
        }
        /// <summary>
        /// Same query as the row's SelectRow but static and typed; no match gives null, and several
        /// matches give the first.
        /// </summary>
        public static TAutoMarkRow SelectRow(IDataConnection pConnection, long pID)
        {
            var lCmd = new CSqlCommand("select * from " + "TAutoMark" + " where " + "ID" + "=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            lCmd.Params.Add("___PKEY___", pID);
            CEventList<TAutoMarkRow> lRows = pConnection.Query<TAutoMarkRow>(lCmd);
            if (lRows.Count == 0)
                return null;
            else
                return lRows[0];
        }
        /// <summary>
        /// Opens and disposes its own connection around the query.
        /// </summary>
        public static CEventList<TAutoMarkRow> GrabAllRows()
        {
            using (IDataConnection lConnection = CConnectionSource.GetConnection(true))
                return GrabAllRows(lConnection);
        }
        /// <summary>
        /// No WHERE clause, so rows flagged Deleted are loaded too; an empty table gives whatever
        /// Query returns for no rows.
        /// </summary>
        public static CEventList<TAutoMarkRow> GrabAllRows(IDataConnection pConnection)
        {
            CSqlCommand lCmd = new CSqlCommand("select * from TAutoMark");
            return pConnection.Query<TAutoMarkRow>(lCmd);
        }
    }
}
