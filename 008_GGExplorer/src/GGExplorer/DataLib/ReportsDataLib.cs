using System;
using System.Collections.Generic;
using System.ComponentModel;
using gartenix.Core;
using gartenix.Data;
using System.Windows.Forms;

namespace GGExplorer.DataLib
{
#if false // a stale copy with other columns: TApplicationRow builds from GGExplorer/DataLib/TApplicationRow.cs
    /// <summary>
    /// Row for the TApplication table. Each column is kept twice: the m-field holds the current
    /// value and the _m-field holds the value last read from or written to the database, so changes
    /// can be reverted and updates can target the stored key.
    /// </summary>
    [DataObject(true)]
    [Serializable]
    class TApplicationRow : CRow, ISyncRow, System.ICloneable, System.IComparable
    {
        public TApplicationRow() { }
        [DataConstructor]
        public TApplicationRow(System.Data.IDataRecord pReader)
        {
            // Columns are matched by name, so column order in the result set does not matter and
            // unknown columns are ignored. A column absent from the result leaves both copies at
            // their defaults.
            for (int i = 0; i < pReader.FieldCount; i++)
            {
                switch (pReader.GetName(i))
                {
                    case "ID":
                        // A NULL column becomes 0, an empty string or false, never null, and both
                        // the current and the original copy get the same value so a freshly read
                        // row has no pending changes.
                        mID = _mID = (pReader.IsDBNull(i) ? 0L : pReader.GetInt64(i));
                        break;
                    case "Deleted":
                        mDeleted = _mDeleted = (!pReader.IsDBNull(i) && (Boolean)pReader.GetBoolean(i));
                        break;
                    case "Revision":
                        mRevision = _mRevision = (pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i));
                        break;
                    case "Name":
                        mName = _mName = (pReader.IsDBNull(i) ? "" : pReader.GetString(i));
                        break;
                    case "XackTagContent":
                        mXackTagContent = _mXackTagContent = (pReader.IsDBNull(i) ? "" : pReader.GetString(i));
                        break;
                    default:
                        break;
                }
            }
            // Set last, after every field is loaded, so the row starts out unmodified.
            __mRowState__ = ERowState.Normal;
        }
        public TApplicationRow(TApplicationRow pRow)
        {
            // CopyTo carries over both the current values and the original values, plus RowTag and
            // row state, so the new row has the same pending changes as the source.
            pRow.CopyTo(this);
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public long ID
        {
            get { return mID; }
            // Modify is called before the assignment, even when the value is unchanged, so any set
            // marks the row as changed.
            set { Modify(); mID = value; }
        }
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
        public string XackTagContent
        {
            get { return mXackTagContent; }
            set { Modify(); mXackTagContent = value; }
        }
        private string mXackTagContent;
        private string _mXackTagContent;

        /// <summary>
        /// Unlike the properties, this indexer writes the fields directly without calling Modify,
        /// so values set through it leave the row state untouched. A wrong value type throws
        /// InvalidCastException from the cast, and an unknown column name throws ArgumentException.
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
                    case "Name": return mName;
                    case "XackTagContent": return mXackTagContent;
                    default: throw new ArgumentException("Column with name " + pColName + " does not exists");
                }
            }
            set
            {
                switch (pColName)
                {
                    case "ID": mID = (long)value; break;
                    case "Deleted": mDeleted = (bool)value; break;
                    case "Revision": mRevision = (int)value; break;
                    case "Name": mName = (string)value; break;
                    case "XackTagContent": mXackTagContent = (string)value; break;
                    default: throw new ArgumentException("Column with name " + pColName + " does not exists");
                }
            }
        }

        /// <summary>
        /// Restores the current values from the original copies. The row state is not reset here.
        /// </summary>
        public override void RevertChanges()
        {
            mID = _mID;
            mDeleted = _mDeleted;
            mRevision = _mRevision;
            mName = _mName;
            mXackTagContent = _mXackTagContent;
        }

        public CRow SelectRow(long pID)
        {
            using (IDataConnection lCon = CConnectionSource.GetConnection())
                return SelectRow(lCon, pID);
        }

        public CRow SelectRow(IDataConnection pConnection, long pID)
        {
            // The key is passed as a parameter whose prefix comes from the connection, so the same
            // text works with each provider's parameter syntax.
            var lCmd = new CSqlCommand("select * from TApplication where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            lCmd.Params.Add("___PKEY___", pID);
            CEventList<TApplicationRow> lRows = pConnection.Query<TApplicationRow>(lCmd);
            // Only the first matching row is returned. No match gives null.
            if (lRows.Count == 0)
                return null;
            else
                return lRows[0];
        }

        /// <summary>
        /// The connection comes from GetConnection(false), while the table-level reads use true.
        /// </summary>
        public override void Delete()
        {
            using (IDataConnection lCon = CConnectionSource.GetConnection(false))
                Delete(lCon);
        }

        public override void Delete(IDataConnection pConnection)
        {
            var lCmd = new CSqlCommand("delete from TApplication where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            // Deletes by the original key, so a row whose ID was changed but not saved still
            // removes the stored record.
            lCmd.Params.Add("___PKEY___", _mID);
            pConnection.Execute(lCmd);
        }

        public override void Insert()
        {
            using (IDataConnection lCon = CConnectionSource.GetConnection(false))
                Insert(lCon);
        }

        public override void Insert(IDataConnection pConnection)
        {
            // Every column, ID included, is written from the current values. The key is not
            // generated by the database here.
            var lCmd = new CSqlCommand(string.Format("insert into TApplication (ID, Deleted, Revision, Name, XackTagContent) values ({0}id, {0}deleted, {0}revision, {0}name, {0}xacktagcontent)", pConnection.ProcedureParamPrefix));
            lCmd.Params.Add("id", this.mID);
            lCmd.Params.Add("deleted", this.mDeleted);
            lCmd.Params.Add("revision", this.mRevision);
            lCmd.Params.Add("name", this.mName);
            lCmd.Params.Add("xacktagcontent", this.mXackTagContent);
            pConnection.Execute(lCmd);
            // The originals are synced only after Execute returns. If Execute throws, the row
            // keeps its pending changes.
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mName = mName;
            _mXackTagContent = mXackTagContent;
            __mRowState__= ERowState.Normal;
        }

        public override void Replace()
        {
            using (IDataConnection lCon = CConnectionSource.GetConnection(false))
                Replace(lCon);
        }

        /// <summary>
        /// Chooses between insert and update by looking up the current ID. With a changed, unsaved
        /// ID, a missing new ID leads to an insert, while the stored record under the old ID
        /// remains.
        /// </summary>
        public override void Replace(IDataConnection pConnection)
        {
            if (SelectRow(pConnection, this.ID) == null)
                Insert(pConnection);
            else
                Update(pConnection);
        }

        public override void Update()
        {
            using (IDataConnection lCon = CConnectionSource.GetConnection(false))
                Update(lCon);
        }

        public override void Update(IDataConnection pConnection) 
        {
            var lCmd = new CSqlCommand(string.Format("update TApplication set Deleted={0}deleted, Revision={0}revision, Name={0}name, XackTagContent={0}xacktagcontent where ID={0}___PKEY___", pConnection.ProcedureParamPrefix));
            lCmd.Params.Add("deleted", this.mDeleted);
            lCmd.Params.Add("revision", this.mRevision);
            lCmd.Params.Add("name", this.mName);
            lCmd.Params.Add("xacktagcontent", this.mXackTagContent);
            // The WHERE clause uses the original key, so ID itself is not part of the SET list.
            // After the update, _mID takes the new value.
            lCmd.Params.Add("___PKEY___", this._mID);
            pConnection.Execute(lCmd);
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mName = mName;
            _mXackTagContent = mXackTagContent;
            __mRowState__= ERowState.Normal;
        }

        public override string ToString()
        {
            return string.Format(
                "ID={0}; Deleted={1}; Revision={2}; Name={3}; XackTagContent={4}; ",
                mID, mDeleted, mRevision, mName, mXackTagContent != null && mXackTagContent.Length > 32 ? mXackTagContent.Substring(0, 32) : mXackTagContent
            );
        }

        /// <summary>
        /// Properties are set through their setters, which call Modify on the target, and then
        /// __mRowState__ is overwritten with the source state, so the target ends with the source's
        /// state.
        /// </summary>
        public void CopyTo(TApplicationRow pTApplicationRow)
        {
            pTApplicationRow.ID = ID;
            pTApplicationRow._mID = _mID;
            pTApplicationRow.Deleted = Deleted;
            pTApplicationRow._mDeleted = _mDeleted;
            pTApplicationRow.Revision = Revision;
            pTApplicationRow._mRevision = _mRevision;
            pTApplicationRow.Name = Name;
            pTApplicationRow._mName = _mName;
            pTApplicationRow.XackTagContent = XackTagContent;
            pTApplicationRow._mXackTagContent = _mXackTagContent;
            pTApplicationRow.RowTag = RowTag;
            pTApplicationRow.__mRowState__ = __mRowState__;
        }

        public void CopyTo(CRow pRow)
        {
            // A row of another type is ignored without error.
            if (pRow is TApplicationRow)
                this.CopyTo((TApplicationRow)pRow);
        }

        /// <summary>
        /// Builds a detached row from the original values. The property setters call Modify, and
        /// the state is then set back to Normal by the last initializer entry.
        /// </summary>
        public CRow GetOriginalRow()
        {
            return new TApplicationRow() { ID = _mID, Deleted = _mDeleted, Revision = _mRevision, Name = _mName, XackTagContent = _mXackTagContent, RowTag = RowTag, __mRowState__ = ERowState.Normal };
        }

        public object GetOriginalValue(string pColName)
        {
            switch (pColName)
            {
                case "ID": return _mID;
                case "Deleted": return _mDeleted;
                case "Revision": return _mRevision;
                case "Name": return _mName;
                case "XackTagContent": return _mXackTagContent;
                // Unlike the indexer, an unknown name here throws a plain Exception.
                default: throw new Exception("Column " + pColName + " does not exists");
            }
        }

        public object Clone()
        {
            return new TApplicationRow(this);
        }

        /// <summary>
        /// Returns the number of differing columns, from 0 to 5, rather than an ordering. 0 means
        /// equal, and a null or foreign-type argument gives -1. Strings are compared by value, so a
        /// null and an empty string count as different.
        /// </summary>
        public int CompareTo(object pRow)
        {
            TApplicationRow lRow = pRow as TApplicationRow;
            if (lRow == null)
                return -1;
            int lChangedCount = 0;
            if (this.ID != lRow.ID)
                lChangedCount++;
            if (this.Deleted != lRow.Deleted)
                lChangedCount++;
            if (this.Revision != lRow.Revision)
                lChangedCount++;
            if (this.Name != lRow.Name)
                lChangedCount++;
            if (this.XackTagContent != lRow.XackTagContent)
                lChangedCount++;
            return lChangedCount;
        }

        /// <summary>
        /// Accepts the current values as the new originals without writing anything to the
        /// database.
        /// </summary>
        public override void MakeNormal()
        {
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mName = mName;
            _mXackTagContent = mXackTagContent;
            __mRowState__ = ERowState.Normal;
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema> GetColumnSchema()
        {
            return ColumnsDescription;
        }

        /// <summary>
        /// Column metadata in the same order as the insert statement. Only ID carries true in the
        /// flag after the three empty strings, which matches its role as key.
        /// </summary>
        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema> ColumnsDescription = new System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema>(
			new []{
				new CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Name", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("XackTagContent", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			}
		);

        ERowState ISyncRow.GetRowState()
        {
            return GetRowState();
        }

    }
#endif

    /// <summary>
    /// Table wrapper for TApplication with ID as primary key. Its static reads open connections
    /// with GetConnection(true).
    /// </summary>
    [DataObject(true)]
    [Serializable]
    class TApplication : gartenix.Data.CTable<TApplicationRow>
    {
        public TApplication()
        {
            this.mPKeyName = "ID";
            this.mTableName = "TApplication";
        }

        public TApplication(CEventList<TApplicationRow> pRows)
        {
            // The list is stored as given, not copied, so changes made through the table are seen
            // by the caller's list.
            this.mRows = pRows;
            this.mPKeyName = "ID";
            this.mTableName = "TApplication";
        }

        public static TApplicationRow SelectRow(long pID)
        {
            using (IDataConnection lConnection = CConnectionSource.GetConnection(true))
                return SelectRow(lConnection, pID);
        }

        public static TApplicationRow SelectRow(IDataConnection pConnection, long pID)
        {
            var lCmd = new CSqlCommand("select * from " + "TApplication" + " where " + "ID" + "=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            lCmd.Params.Add("___PKEY___", pID);

            CEventList<TApplicationRow> lRows = pConnection.Query<TApplicationRow>(lCmd);
            if (lRows.Count == 0)
                return null;
            else
                return lRows[0];
        }

        /// <summary>
        /// Loads the whole table, including rows flagged Deleted, because no filter is applied.
        /// </summary>
        public static CEventList<TApplicationRow> GrabAllRows()
        {
            using (IDataConnection lConnection = CConnectionSource.GetConnection(true))
                return GrabAllRows(lConnection);
        }

        public static CEventList<TApplicationRow> GrabAllRows(IDataConnection pConnection)
        {
            CSqlCommand lCmd = new CSqlCommand("select * from TApplication");
            return pConnection.Query<TApplicationRow>(lCmd);
        }
    }
}
