using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.ComponentModel;
using gartenix.Core;
using gartenix.Data ;
using System.Collections.ObjectModel;
using gartenix;

namespace GGExplorer.DataLib
{
    /// <summary>
    /// Row object for one odometer record, carrying both current values and the values last read or
    /// saved, so edits can be reverted or compared with the stored record.
    /// </summary>
    [Serializable]
    class TOdometerRow : CRow,  ICloneable, IComparable, ISyncRow
    {
        /// <summary>
        /// Schema for the eleven columns, in the same order as the fields and the insert column
        /// list; the read-only wrapper stops callers from replacing entries in this shared list.
        /// </summary>
        public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(
        new CColumnSchema[]
        {
        new gartenix.Data.CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Private, EColumnAccessModifier.Private) ,
        new gartenix.Data.CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, (int)0, (int)1, false, (int)0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Private, EColumnAccessModifier.Private) ,
        new gartenix.Data.CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Private, EColumnAccessModifier.Private) ,
        new gartenix.Data.CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, (int)0, (int)1, false, (int)0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Private, EColumnAccessModifier.Private) ,
        new gartenix.Data.CColumnSchema("TransportID", EDataBaseTypes.Int64, "", false, false, (int)0, (int)1, false, (int)0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Private, EColumnAccessModifier.Private) ,
        new gartenix.Data.CColumnSchema("OldValue", EDataBaseTypes.Int32, "", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Private, EColumnAccessModifier.Private) ,
        new gartenix.Data.CColumnSchema("NewValue", EDataBaseTypes.Int32, "", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Private, EColumnAccessModifier.Private) ,
        new gartenix.Data.CColumnSchema("Comment", EDataBaseTypes.String, "", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Private, EColumnAccessModifier.Private) ,
        new gartenix.Data.CColumnSchema("ChangeTime", EDataBaseTypes.DateTime, "", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Private, EColumnAccessModifier.Private) ,
        new gartenix.Data.CColumnSchema("UserID", EDataBaseTypes.Int64, "", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Private, EColumnAccessModifier.Private) ,
        new gartenix.Data.CColumnSchema("ChangeHour", EDataBaseTypes.Int32, "", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Private, EColumnAccessModifier.Private) 
         }
         );

        /// <summary>
        /// Returns the one static schema shared by every instance.
        /// </summary>
        public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
        {
            return TOdometerRow.ColumnsDescription;
        }

        /// <summary>
        /// Current values: read and written by the properties and the indexer, and sent to the
        /// database by Insert and Update.
        /// </summary>
        long mID;
        bool mDeleted;
        int mRevision;
        long mCompanyID;
        long mTransportID;
        int mOldValue;
        int mNewValue;
        string mComment;
        DateTime mChangeTime;
        long mUserID;
        int mChangeHour; 
        /// <summary>
        /// Leaves every field at its default (0, false, null Comment, DateTime.MinValue) and sets
        /// no row state here; GetOriginalRow starts from this constructor.
        /// </summary>
        public TOdometerRow() {
        }
        
        /// <summary>
        /// Builds a row from a data reader positioned on a record and matches columns by exact,
        /// case-sensitive name; columns not in the switch are ignored, and columns absent from the
        /// query keep their defaults.
        /// </summary>
        [DataConstructorAttribute]
        public TOdometerRow( IDataRecord pReader ) {
            int i, n;
            string lColumnName;

            n = pReader.FieldCount;
            for( i = 0 ; i < n ; i++ ) {
            lColumnName = pReader.GetName( i );
            switch( lColumnName ) {
            case "ID" :
                // Each case stores the same value in the current and the snapshot field, so a
                // freshly read row has no pending change; a database NULL becomes 0 instead of
                // reaching GetInt64.
                mID = _mID = (pReader.IsDBNull( i )?(long)0:pReader.GetInt64( i ));
                break;
            case "Deleted" :
                // NULL reads as false because the short-circuit skips GetBoolean when IsDBNull is
                // true.
                mDeleted = _mDeleted = (!pReader.IsDBNull( i ) && pReader.GetBoolean( i ));
                break;
            case "Revision" :
                mRevision = _mRevision = (pReader.IsDBNull( i )?(int)0:pReader.GetInt32( i ));
                break;
            case "CompanyID" :
                mCompanyID = _mCompanyID = (pReader.IsDBNull( i )?(long)0:pReader.GetInt64( i ));
                break;
            case "TransportID" :
                mTransportID = _mTransportID = (pReader.IsDBNull( i )?(long)0:pReader.GetInt64( i ));
                break;
            case "OldValue" :
                mOldValue = _mOldValue = (pReader.IsDBNull( i )?(int)0:pReader.GetInt32( i ));
                break;
            case "NewValue" :
                mNewValue = _mNewValue = (pReader.IsDBNull( i )?(int)0:pReader.GetInt32( i ));
                break;
            case "Comment" :
                // NULL text becomes an empty string, so Comment is non-null after a read even
                // though a default-constructed row holds null.
                mComment = _mComment = (pReader.IsDBNull( i )?"":pReader.GetString( i ));
                break;
            case "ChangeTime" :
                // NULL time becomes DateTime.MinValue, and Insert or Update would later send that
                // as an ordinary value.
                mChangeTime = _mChangeTime = (pReader.IsDBNull( i )?DateTime.MinValue:pReader.GetDateTime( i ));
                break;
            case "UserID" :
                mUserID = _mUserID = (pReader.IsDBNull( i )?(long)0:pReader.GetInt64( i ));
                break;
            case "ChangeHour" :
                mChangeHour = _mChangeHour = (pReader.IsDBNull( i )?(int)0:pReader.GetInt32( i ));
                break;
            }
            }

            // Set only after all columns are read, marking the row as matching the record it came
            // from.
            __mRowState__ = ERowState.Normal;
        }
        
        /// <summary>
        /// Goes through CopyTo, so the new row takes pRow's current values, snapshot, RowTag and
        /// row state; Clone relies on this.
        /// </summary>
        public TOdometerRow( TOdometerRow pRow ) {
            pRow.CopyTo( this );
        }

        /// <summary>
        /// Each property setter calls Modify before storing the value, so assignments made through
        /// properties, including those in CopyTo and GetOriginalRow, all pass through Modify; every
        /// column below repeats this pattern.
        /// </summary>
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public long ID {
            get { return mID;  }
            set {
            Modify();
            mID = value;
            }
        }
        
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public bool Deleted {
            get { return mDeleted;  }
            set {
            Modify();
            mDeleted = value;
            }
        }
        
        [Browsable(false)]
        [Description("Revision")]
        [Category("")]
        [ReadOnly(false)]
        public int Revision {
            get { return mRevision;  }
            set {
            Modify();
            mRevision = value;
            }
        }
        
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public long CompanyID {
            get { return mCompanyID;  }
            set {
            Modify();
            mCompanyID = value;
            }
        }
        
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public long TransportID {
            get { return mTransportID;  }
            set {
            Modify();
            mTransportID = value;
            }
        }
        
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public int OldValue {
            get { return mOldValue;  }
            set {
            Modify();
            mOldValue = value;
            }
        }
        
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public int NewValue {
            get { return mNewValue;  }
            set {
            Modify();
            mNewValue = value;
            }
        }
        
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public string Comment {
            get { return mComment;  }
            set {
            Modify();
            mComment = value;
            }
        }
        
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public DateTime ChangeTime {
            get { return mChangeTime;  }
            set {
            Modify();
            mChangeTime = value;
            }
        }
        
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public long UserID {
            get { return mUserID;  }
            set {
            Modify();
            mUserID = value;
            }
        }
        
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public int ChangeHour {
            get { return mChangeHour;  }
            set {
            Modify();
            mChangeHour = value;
            }
        }
         
        /// <summary>
        /// Column access by name, using the same names as ColumnsDescription; an unknown name
        /// throws ArgumentException in both get and set.
        /// </summary>
        public object this[string pColName] {
            get {
            switch (pColName) {
            case "ID":
                return mID;
            case "Deleted":
                return mDeleted;
            case "Revision":
                return mRevision;
            case "CompanyID":
                return mCompanyID;
            case "TransportID":
                return mTransportID;
            case "OldValue":
                return mOldValue;
            case "NewValue":
                return mNewValue;
            case "Comment":
                return mComment;
            case "ChangeTime":
                return mChangeTime;
            case "UserID":
                return mUserID;
            case "ChangeHour":
                return mChangeHour;
            default: 
                throw new ArgumentException( "Column with name " + pColName + " does not exists" );
            }
            }set {
            // Casts object to the exact field type, so a boxed value of another type fails: an int
            // 5 passed for "ID" throws InvalidCastException because unboxing needs a long. This
            // setter writes the field directly and does not call Modify.
            switch (pColName) {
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
            case "TransportID":
                mTransportID = (long)value;
                break;
            case "OldValue":
                mOldValue = (int)value;
                break;
            case "NewValue":
                mNewValue = (int)value;
                break;
            case "Comment":
                mComment = (string)value;
                break;
            case "ChangeTime":
                mChangeTime = (DateTime)value;
                break;
            case "UserID":
                mUserID = (long)value;
                break;
            case "ChangeHour":
                mChangeHour = (int)value;
                break;
            default: 
                throw new ArgumentException( "Column with name " + pColName + " does not exists" );
            }}
        }
        
        /// <summary>
        /// Restores every current field from the snapshot; the row state is not changed here.
        /// </summary>
        public override void RevertChanges() {
            mID = _mID;
            mDeleted = _mDeleted;
            mRevision = _mRevision;
            mCompanyID = _mCompanyID;
            mTransportID = _mTransportID;
            mOldValue = _mOldValue;
            mNewValue = _mNewValue;
            mComment = _mComment;
            mChangeTime = _mChangeTime;
            mUserID = _mUserID;
            mChangeHour = _mChangeHour;
        }

        /// <summary>
        /// Snapshot values: set by the reader constructor, after a successful Insert or Update, and
        /// by MakeNormal and CopyTo; Update and Delete take their key from _mID.
        /// </summary>
        long _mID;
        bool _mDeleted;
        int _mRevision;
        long _mCompanyID;
        long _mTransportID;
        int _mOldValue;
        int _mNewValue;
        string _mComment;
        DateTime _mChangeTime;
        long _mUserID;
        int _mChangeHour;

        public CRow SelectRow( long pID )    
        {
            using (IDataConnection lConn = CConnectionSource.GetConnection(true))
            {
                return this.SelectRow(lConn, pID);
            }
        }

        public CRow SelectRow(IDataConnection pConnection, long pID)
        {
            CSqlCommand lCommand;
            CEventList<TOdometerRow> lRows;

            // With a connection prefix of @, the text reads "where ID=@___PKEY___", and the next
            // line binds the value to that placeholder.
            lCommand = new CSqlCommand(
            "select * from TOdometer where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___"
            );
            lCommand.Params.Add("___PKEY___", pID);
            lRows = pConnection.Query<TOdometerRow>(lCommand);
            // An empty result gives null; with several matches only the first is returned.
            if (lRows.Count == 0)
                return null;
            return lRows[0];
        }

        /// <summary>
        /// Opens its own connection and disposes it after the delete; the connection overload lets
        /// several writes share one connection.
        /// </summary>
        public override void Delete()
        {
            using (IDataConnection lConn = CConnectionSource.GetConnection(false))
            {
                this.Delete(lConn);
            }
        }

        /// <summary>
        /// Deletes by the snapshot ID, so a row whose ID property was changed but not saved still
        /// removes the record it was loaded as; this row's fields and state are left unchanged.
        /// </summary>
        public override void Delete(IDataConnection pConnection)
        {

            CSqlCommand lCommand;
            lCommand = new CSqlCommand(
            "delete from TOdometer where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___"
            );
            
            lCommand.Params.Add("___PKEY___", _mID);

            pConnection.Execute(lCommand);
        }

        public override void Insert()
        {
            using (IDataConnection lConn = CConnectionSource.GetConnection(false))
            {
                this.Insert(lConn);
            }
        }

        /// <summary>
        /// Sends all eleven current values, ID included, as parameters whose names match the
        /// placeholders; the prefix appears only in the SQL text, through {0}.
        /// </summary>
        public override void Insert(IDataConnection pConnection)
        {

            CSqlCommand lCommand;
            lCommand = new CSqlCommand(String.Format(
            "insert into TOdometer (ID, Deleted, Revision, CompanyID, TransportID, OldValue, NewValue, Comment, ChangeTime, UserID, ChangeHour) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}transportid, {0}oldvalue, {0}newvalue, {0}comment, {0}changetime, {0}userid, {0}changehour)",
            pConnection.ProcedureParamPrefix));
            lCommand.Params.Add("id", mID);
            lCommand.Params.Add("deleted", mDeleted);
            lCommand.Params.Add("revision", mRevision);
            lCommand.Params.Add("companyid", mCompanyID);
            lCommand.Params.Add("transportid", mTransportID);
            lCommand.Params.Add("oldvalue", mOldValue);
            lCommand.Params.Add("newvalue", mNewValue);
            lCommand.Params.Add("comment", mComment);
            lCommand.Params.Add("changetime", mChangeTime);
            lCommand.Params.Add("userid", mUserID);
            lCommand.Params.Add("changehour", mChangeHour);


            // The snapshot and state are refreshed only after Execute returns, so if it throws,
            // the row keeps its previous snapshot and state.
            pConnection.Execute(lCommand);
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mTransportID = mTransportID;
            _mOldValue = mOldValue;
            _mNewValue = mNewValue;
            _mComment = mComment;
            _mChangeTime = mChangeTime;
            _mUserID = mUserID;
            _mChangeHour = mChangeHour;
            __mRowState__ = ERowState.Normal;
        }

        /// <summary>
        /// Opens one connection for both the existence check and the write, so the two steps run on
        /// the same connection.
        /// </summary>
        public override void Replace()
        {
            using (IDataConnection lConn = CConnectionSource.GetConnection(false))
            {
                this.Replace(lConn);
            }
        }

        /// <summary>
        /// Upsert keyed on the current ID: it queries once, inserts when nothing is found and
        /// otherwise updates.
        /// </summary>
        public override void Replace(IDataConnection pConnection)
        {
            if (this.SelectRow(pConnection, this.ID) == null)
                this.Insert(pConnection);
            else 
            {
                // Update matches on the snapshot ID, so that ID is first aligned with the current
                // one. For example, a row loaded as ID 5 and then set to ID 7, when record 7
                // exists, updates record 7 rather than record 5.
                _mID = mID;
                this.Update(pConnection);
            }
        }

        public override void Update()
        {
            using (IDataConnection lConn = CConnectionSource.GetConnection(false))
            {
                this.Update(lConn);
            }
        }

        /// <summary>
        /// Writes the ten non-key columns; ID is not in the set list, and the where clause binds
        /// the snapshot ID.
        /// </summary>
        public override void Update(IDataConnection pConnection)
        {

            CSqlCommand lCommand;
            lCommand = new CSqlCommand(String.Format(
            "update TOdometer set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, TransportID={0}transportid, OldValue={0}oldvalue, NewValue={0}newvalue, Comment={0}comment, ChangeTime={0}changetime, UserID={0}userid, ChangeHour={0}changehour where ID={0}___PKEY___",
            pConnection.ProcedureParamPrefix));
            lCommand.Params.Add("deleted", mDeleted);
            lCommand.Params.Add("revision", mRevision);
            lCommand.Params.Add("companyid", mCompanyID);
            lCommand.Params.Add("transportid", mTransportID);
            lCommand.Params.Add("oldvalue", mOldValue);
            lCommand.Params.Add("newvalue", mNewValue);
            lCommand.Params.Add("comment", mComment);
            lCommand.Params.Add("changetime", mChangeTime);
            lCommand.Params.Add("userid", mUserID);
            lCommand.Params.Add("changehour", mChangeHour);
            lCommand.Params.Add("___PKEY___", _mID);

            // As in Insert, the snapshot and the Normal state are set only after Execute succeeds.
            pConnection.Execute(lCommand);
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mTransportID = mTransportID;
            _mOldValue = mOldValue;
            _mNewValue = mNewValue;
            _mComment = mComment;
            _mChangeTime = mChangeTime;
            _mUserID = mUserID;
            _mChangeHour = mChangeHour;
            __mRowState__ = ERowState.Normal;
        }

        /// <summary>
        /// Formats every column as Name=value with a semicolon after each, e.g. "ID=5;
        /// Deleted=False; ... ChangeHour=0; ", trailing separator included.
        /// </summary>
        public override String ToString() {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("ID={0}; ", mID);
            sb.AppendFormat("Deleted={0}; ", mDeleted);
            sb.AppendFormat("Revision={0}; ", mRevision);
            sb.AppendFormat("CompanyID={0}; ", mCompanyID);
            sb.AppendFormat("TransportID={0}; ", mTransportID);
            sb.AppendFormat("OldValue={0}; ", mOldValue);
            sb.AppendFormat("NewValue={0}; ", mNewValue);
            sb.AppendFormat("Comment={0}; ", mComment);
            sb.AppendFormat("ChangeTime={0}; ", mChangeTime);
            sb.AppendFormat("UserID={0}; ", mUserID);
            sb.AppendFormat("ChangeHour={0}; ", mChangeHour);
            return sb.ToString();
        }

        /// <summary>
        /// Copies each column twice, the current value through its property and the snapshot
        /// directly, then RowTag and row state. The state is assigned last, so the target ends with
        /// the source's state whatever the setters' Modify calls did to it.
        /// </summary>
        public void CopyTo(TOdometerRow pTOdometerRow) {
            pTOdometerRow.ID = this.ID;
            pTOdometerRow._mID = _mID;
            pTOdometerRow.Deleted = this.Deleted;
            pTOdometerRow._mDeleted = _mDeleted;
            pTOdometerRow.Revision = this.Revision;
            pTOdometerRow._mRevision = _mRevision;
            pTOdometerRow.CompanyID = this.CompanyID;
            pTOdometerRow._mCompanyID = _mCompanyID;
            pTOdometerRow.TransportID = this.TransportID;
            pTOdometerRow._mTransportID = _mTransportID;
            pTOdometerRow.OldValue = this.OldValue;
            pTOdometerRow._mOldValue = _mOldValue;
            pTOdometerRow.NewValue = this.NewValue;
            pTOdometerRow._mNewValue = _mNewValue;
            pTOdometerRow.Comment = this.Comment;
            pTOdometerRow._mComment = _mComment;
            pTOdometerRow.ChangeTime = this.ChangeTime;
            pTOdometerRow._mChangeTime = _mChangeTime;
            pTOdometerRow.UserID = this.UserID;
            pTOdometerRow._mUserID = _mUserID;
            pTOdometerRow.ChangeHour = this.ChangeHour;
            pTOdometerRow._mChangeHour = _mChangeHour;
            pTOdometerRow.RowTag = this.RowTag;
            pTOdometerRow.__mRowState__ = this.__mRowState__;
        }

        public void CopyTo(CRow pRow) {
            if (pRow is TOdometerRow) {
                this.CopyTo((TOdometerRow) pRow);
            }
        }

        /// <summary>
        /// Builds a new row whose current values are this row's snapshot and forces its state to
        /// Normal after the setters have run; this row is not changed.
        /// </summary>
        public CRow GetOriginalRow() {
            TOdometerRow lRow = new TOdometerRow();
            lRow.ID = this._mID;
            lRow.Deleted = this._mDeleted;
            lRow.Revision = this._mRevision;
            lRow.CompanyID = this._mCompanyID;
            lRow.TransportID = this._mTransportID;
            lRow.OldValue = this._mOldValue;
            lRow.NewValue = this._mNewValue;
            lRow.Comment = this._mComment;
            lRow.ChangeTime = this._mChangeTime;
            lRow.UserID = this._mUserID;
            lRow.ChangeHour = this._mChangeHour;
            lRow.RowTag = this.RowTag;
            lRow.__mRowState__ = ERowState.Normal;
            return lRow;
        }

        /// <summary>
        /// Snapshot counterpart of the indexer getter; here an unknown name throws a plain
        /// Exception instead of ArgumentException.
        /// </summary>
        public object GetOriginalValue(string pColName) {
            switch (pColName) {
            case "ID":
                return this._mID;
            case "Deleted":
                return this._mDeleted;
            case "Revision":
                return this._mRevision;
            case "CompanyID":
                return this._mCompanyID;
            case "TransportID":
                return this._mTransportID;
            case "OldValue":
                return this._mOldValue;
            case "NewValue":
                return this._mNewValue;
            case "Comment":
                return this._mComment;
            case "ChangeTime":
                return this._mChangeTime;
            case "UserID":
                return this._mUserID;
            case "ChangeHour":
                return this._mChangeHour;
            default: 
                throw new Exception("Column " + pColName + " does not exists");
            }
        }

        /// <summary>
        /// Returns a new row made by the copy constructor, with the same values, snapshot, RowTag
        /// and state.
        /// </summary>
        public object Clone()
        {
            return (object)new TOdometerRow(this);
        }
        public int CompareTo(object pRow) {
            TOdometerRow lTOdometerRow = pRow as TOdometerRow;
            if (lTOdometerRow == null) return -1;
            int i;
            i = 0;
            
            if (this.ID != lTOdometerRow.ID)
                i++;
            if (this.Deleted != lTOdometerRow.Deleted)
                i++;
            if (this.Revision != lTOdometerRow.Revision)
                i++;
            if (this.CompanyID != lTOdometerRow.CompanyID)
                i++;
            if (this.TransportID != lTOdometerRow.TransportID)
                i++;
            if (this.OldValue != lTOdometerRow.OldValue)
                i++;
            if (this.NewValue != lTOdometerRow.NewValue)
                i++;
            // Strings are compared with ==, which compares text, so equal text in distinct string
            // objects counts as equal, while null and "" count as different.
            if (this.Comment != lTOdometerRow.Comment)
                i++;
            if (this.ChangeTime != lTOdometerRow.ChangeTime)
                i++;
            if (this.UserID != lTOdometerRow.UserID)
                i++;
            if (this.ChangeHour != lTOdometerRow.ChangeHour)
                i++;
            return i;
        }

        /// <summary>
        /// Accepts the current values as the new baseline without touching the database: it copies
        /// them into the snapshot and marks the row Normal.
        /// </summary>
        public override void MakeNormal() { 
        this._mID = this.mID;
        this._mDeleted = this.mDeleted;
        this._mRevision = this.mRevision;
        this._mCompanyID = this.mCompanyID;
        this._mTransportID = this.mTransportID;
        this._mOldValue = this.mOldValue;
        this._mNewValue = this.mNewValue;
        this._mComment = this.mComment;
        this._mChangeTime = this.mChangeTime;
        this._mUserID = this.mUserID;
        this._mChangeHour = this.mChangeHour;
        this.__mRowState__ = ERowState.Normal;
        }

        /// <summary>
        /// Explicit ISyncRow member that forwards to the GetRowState the row itself exposes.
        /// </summary>
        ERowState ISyncRow.GetRowState() {
            return GetRowState();
        }
    }
}
