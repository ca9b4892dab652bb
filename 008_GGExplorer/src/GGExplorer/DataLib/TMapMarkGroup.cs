/*
 * Maps records of the TMapMarkGroup database table to row objects that track edits against a
 * snapshot of their last loaded or saved values, and offers per-row and table-level data access.
 * TMapMarkGroupRow keeps each column twice: a current field that the properties and indexer
 * change, and an underscore-prefixed original field. The original fields are filled when a row is
 * read from a data record, inserted, updated or made normal, and RevertChanges copies them back.
 * Delete and the WHERE clause of Update locate the stored record by the original ID. The
 * parameterless persistence methods open a connection from CConnectionSource and delegate to the
 * overloads taking an IDataConnection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.ObjectModel;
using gartenix.Data;
using gartenix.Core;
using System.ComponentModel;
using System.Linq;
using System.Data;

namespace GGExplorer.DataLib
{
    #region TMapMarkGroup

    /// <summary>
    /// Row object for one TMapMarkGroup record; the original-value fields it compares and restores
    /// against are declared near the end of the class.
    /// </summary>
    [Serializable]
    internal class TMapMarkGroupRow : CRow, ICloneable, IComparable, ISyncRow
    {
        /// <summary>
        /// Returns the shared static ColumnsDescription, so every instance reports the same
        /// six-column schema.
        /// </summary>
        public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
        {
            return TMapMarkGroupRow.ColumnsDescription;
        }
        /// <summary>
        /// Leaves numbers at zero, the flag at false and both strings null, unlike the record
        /// constructor, which turns DBNull strings into empty strings.
        /// </summary>
        public TMapMarkGroupRow()
        {
        }
        /// <summary>
        /// Columns are matched by exact, case-sensitive name; unknown columns are skipped and
        /// absent ones keep their defaults. Each value is stored as both current and original, so a
        /// freshly read row has no pending edits.
        /// </summary>
        [DataConstructor]
        public TMapMarkGroupRow(IDataRecord pReader)
        {
            for (var i = 0; i < pReader.FieldCount; i++)
            {
                var name = pReader.GetName(i);

                switch (name)
                {
                    case "ID":
                        // A DBNull key reads as ID 0.
                        this.mID = this._mID = (!pReader.IsDBNull(i) ? pReader.GetInt64(i) : (long)0);
                        break;
                    case "Deleted":
                        this.mDeleted = this._mDeleted = (!pReader.IsDBNull(i) ? pReader.GetBoolean(i) : (bool)false);
                        break;
                    case "Revision":
                        this.mRevision = this._mRevision = (!pReader.IsDBNull(i) ? pReader.GetInt32(i) : (int)0);
                        break;
                    case "CompanyID":
                        this.mCompanyID = this._mCompanyID = (!pReader.IsDBNull(i) ? pReader.GetInt64(i) : (long)0);
                        break;
                    case "Name":
                        // DBNull text becomes an empty string rather than null, so ToString and
                        // CompareTo see "" for such rows.
                        this.mName = this._mName = (!pReader.IsDBNull(i) ? pReader.GetString(i) : (string)"");
                        break;
                    case "Description":
                        this.mDescription = this._mDescription = (!pReader.IsDBNull(i) ? pReader.GetString(i) : (string)"");
                        break;
                }
            }

            // Marked Normal because current and original values agree after loading.
            this.__mRowState__ = ERowState.Normal;
        }
        /// <summary>
        /// CopyTo's last step assigns the source's row state, overriding whatever the property
        /// setters it calls did to this new row.
        /// </summary>
        public TMapMarkGroupRow(TMapMarkGroupRow pRow)
        {
            pRow.CopyTo(this);
        }
        #region Columns

        /// <summary>
        /// Current key value; its original counterpart _mID is the key that Delete and Update use
        /// to find the stored record.
        /// </summary>
        long mID;
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public long ID
        {
            get { return this.mID; }
            // Modify runs before the assignment and is called even when the new value equals the
            // old one.
            set { this.Modify(); this.mID = value; }
        }
        bool mDeleted;
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public bool Deleted
        {
            get { return this.mDeleted; }
            set { this.Modify(); this.mDeleted = value; }
        }
        int mRevision;
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public int Revision
        {
            get { return this.mRevision; }
            set { this.Modify(); this.mRevision = value; }
        }
        long mCompanyID;
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public long CompanyID
        {
            get { return this.mCompanyID; }
            set { this.Modify(); this.mCompanyID = value; }
        }
        string mName;
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public string Name
        {
            get { return this.mName; }
            set { this.Modify(); this.mName = value; }
        }
        string mDescription;
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public string Description
        {
            get { return this.mDescription; }
            set { this.Modify(); this.mDescription = value; }
        }

        /// <summary>
        /// Column access by name over the current values; both accessors accept exactly the six
        /// column names and throw ArgumentException for any other name.
        /// </summary>
        public object this[string pColName]
        {
            get
            {
                switch (pColName)
                {
                    case "ID":
                        return this.mID;
                    case "Deleted":
                        return this.mDeleted;
                    case "Revision":
                        return this.mRevision;
                    case "CompanyID":
                        return this.mCompanyID;
                    case "Name":
                        return this.mName;
                    case "Description":
                        return this.mDescription;
                    default:
                        throw new ArgumentException("Column with name " + pColName + " does not exists");
                }
            }
            set
            {
                // Unlike the typed properties, this setter writes the fields directly and never
                // calls Modify.
                switch (pColName)
                {
                    case "ID":
                        // The unboxing cast needs the exact boxed type: assigning a boxed int 5 to
                        // "ID" throws InvalidCastException, because a boxed int cannot be unboxed
                        // as long.
                        this.mID = (long)value;
                        return;
                    case "Deleted":
                        this.mDeleted = (bool)value;
                        return;
                    case "Revision":
                        this.mRevision = (int)value;
                        return;
                    case "CompanyID":
                        this.mCompanyID = (long)value;
                        return;
                    case "Name":
                        this.mName = (string)value;
                        return;
                    case "Description":
                        this.mDescription = (string)value;
                        return;
                    default:
                        throw new ArgumentException("Column with name " + pColName + " does not exists");
                }
            }
        }
        #endregion
        #region Functions
        /// <summary>
        /// Restores current values from the snapshot; the row state field is not touched here.
        /// </summary>
        public override void RevertChanges()
        {
                    this.mID = this._mID;
                    this.mDeleted = this._mDeleted;
                    this.mRevision = this._mRevision;
                    this.mCompanyID = this._mCompanyID;
                    this.mName = this._mName;
                    this.mDescription = this._mDescription;
        }
        /// <summary>
        /// Ignores this row's own values; it looks up the given ID and returns a new row object, or
        /// null when nothing matches.
        /// </summary>
        public CRow SelectRow(long pID)
        {
            using (var c = CConnectionSource.GetConnection(true))
            {
                return SelectRow(c, pID);
            }
        }
        public CRow SelectRow(IDataConnection pConnection, long pID)
        {
            // The key is sent as a parameter whose prefix comes from the connection, so the SQL
            // text is the same for every ID.
            var lSCmd = new CSqlCommand("select * from TMapMarkGroup where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            lSCmd.Params.Add("___PKEY___", pID);
            var r = pConnection.Query<TMapMarkGroupRow>(lSCmd);
            if (r.Count > 0)
            {
                // Only the first result is returned; any further matches are ignored.
                var row = r[0];
                return row;
            }
            return null;
        }
        public override void Delete()
        {
            using (var c = CConnectionSource.GetConnection(false))
            {
                Delete(c);
            }
        }
        /// <summary>
        /// Uses the original key: a row loaded with ID 5 whose ID was changed to 7 but not saved
        /// deletes record 5. Fields and row state are left as they are.
        /// </summary>
        public override void Delete(IDataConnection pConnection)
        {
            var lSCmd = new CSqlCommand("delete from TMapMarkGroup where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            lSCmd.Params.Add("___PKEY___", this._mID);
            pConnection.Execute(lSCmd);
        }

        public override void Insert()
        {
            using (var c = CConnectionSource.GetConnection(false))
            {
                Insert(c);
            }
        }
        /// <summary>
        /// Writes all six current values, including ID.
        /// </summary>
        public override void Insert(IDataConnection pConnection)
        {
            var lSCmd = new CSqlCommand(string.Format("insert into TMapMarkGroup (ID, Deleted, Revision, CompanyID, Name, Description) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}name, {0}description)", pConnection.ProcedureParamPrefix));
            lSCmd.Params.Add("id", (this.mID));
            lSCmd.Params.Add("deleted", (this.mDeleted));
            lSCmd.Params.Add("revision", (this.mRevision));
            lSCmd.Params.Add("companyid", (this.mCompanyID));
            lSCmd.Params.Add("name", (this.mName));
            lSCmd.Params.Add("description", (this.mDescription));

            pConnection.Execute(lSCmd);

            // The snapshot and row state are updated only after Execute returns, so if the command
            // throws the row keeps its previous originals and state.
            this._mID = this.mID;
            this._mDeleted = this.mDeleted;
            this._mRevision = this.mRevision;
            this._mCompanyID = this.mCompanyID;
            this._mName = this.mName;
            this._mDescription = this.mDescription;

            this.__mRowState__ = ERowState.Normal;

        }

        public override void Replace()
        {
            using (var c = CConnectionSource.GetConnection(false))
            {
                Replace(c);
            }
        }
        /// <summary>
        /// Looks up the current ID, not the original. Example: a row loaded as 5 and changed to 7
        /// inserts record 7 if none exists; otherwise it overwrites record 7. Record 5 is left
        /// untouched in both cases.
        /// </summary>
        public override void Replace(IDataConnection pConnection)
        {
            if(SelectRow(pConnection, this.ID) == null)
            {
                Insert(pConnection);
                return;
            }
            // Copies the current ID into the original so that Update's WHERE clause targets the
            // record just found.
            this._mID = this.mID;
            Update(pConnection);
        }

        public override void Update()
        {
            using (var c = CConnectionSource.GetConnection(false))
            {
                Update(c);
            }
        }
        public override void Update(IDataConnection pConnection)
        {
            // ID is not in the SET list; the record is located by the original key in _mID.
            var lSCmd = new CSqlCommand(string.Format("update TMapMarkGroup set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, Name={0}name, Description={0}description where ID={0}___PKEY___", pConnection.ProcedureParamPrefix));
            lSCmd.Params.Add("deleted", (this.mDeleted));
            lSCmd.Params.Add("revision", (this.mRevision));
            lSCmd.Params.Add("companyid", (this.mCompanyID));
            lSCmd.Params.Add("name", (this.mName));
            lSCmd.Params.Add("description", (this.mDescription));
            lSCmd.Params.Add("___PKEY___", this._mID);

            pConnection.Execute(lSCmd);

            // After the command runs, the snapshot takes all current values, including _mID.
            this._mID = this.mID;
            this._mDeleted = this.mDeleted;
            this._mRevision = this.mRevision;
            this._mCompanyID = this.mCompanyID;
            this._mName = this.mName;
            this._mDescription = this.mDescription;

            this.__mRowState__ = ERowState.Normal;

        }

        /// <summary>
        /// Description is cut to its first 32 characters; for example, a 40-character text prints
        /// only its first 32. A null description prints as empty.
        /// </summary>
        public override string ToString()
        {
            return  string.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; Name={4}; Description={5}; ",
                this.mID,
                this.mDeleted,
                this.mRevision,
                this.mCompanyID,
                this.mName,
                (this.mDescription == null ? "" : this.mDescription.Length > 32 ? this.mDescription.Substring(0, 32) : this.mDescription)
                );
        }
        /// <summary>
        /// Current values go through the target's property setters, so Modify runs on the target.
        /// Originals are copied straight into its fields, and RowTag and row state are copied last.
        /// </summary>
        public void CopyTo(TMapMarkGroupRow pTMapMarkGroupRow)
        {
            pTMapMarkGroupRow.ID = this.ID;
                pTMapMarkGroupRow._mID = this._mID;
            pTMapMarkGroupRow.Deleted = this.Deleted;
                pTMapMarkGroupRow._mDeleted = this._mDeleted;
            pTMapMarkGroupRow.Revision = this.Revision;
                pTMapMarkGroupRow._mRevision = this._mRevision;
            pTMapMarkGroupRow.CompanyID = this.CompanyID;
                pTMapMarkGroupRow._mCompanyID = this._mCompanyID;
            pTMapMarkGroupRow.Name = this.Name;
                pTMapMarkGroupRow._mName = this._mName;
            pTMapMarkGroupRow.Description = this.Description;
                pTMapMarkGroupRow._mDescription = this._mDescription;

            pTMapMarkGroupRow.RowTag = this.RowTag;
            pTMapMarkGroupRow.__mRowState__ = this.__mRowState__;
        }
        /// <summary>
        /// Rows of any other CRow type are silently ignored.
        /// </summary>
        public void CopyTo(CRow pRow)
        {
            if (pRow is TMapMarkGroupRow)
            {
                this.CopyTo((TMapMarkGroupRow)pRow);
            }
        }
        /// <summary>
        /// Builds a detached row from the snapshot, carrying this row's RowTag and always in Normal
        /// state. The initializer's setters run first, and the state assignment comes last.
        /// </summary>
        public CRow GetOriginalRow()
        {
            return new TMapMarkGroupRow ()
            {
                ID = this._mID,
                Deleted = this._mDeleted,
                Revision = this._mRevision,
                CompanyID = this._mCompanyID,
                Name = this._mName,
                Description = this._mDescription,

                RowTag = this.RowTag,
                __mRowState__ = ERowState.Normal,
            };
        }
        /// <summary>
        /// Reads the snapshot by column name; unknown names throw a plain Exception here, whereas
        /// the indexer throws ArgumentException.
        /// </summary>
        public object GetOriginalValue(string pColName)
        {
            switch (pColName)
            {
                case "ID":
                    return this._mID;
                case "Deleted":
                    return this._mDeleted;
                case "Revision":
                    return this._mRevision;
                case "CompanyID":
                    return this._mCompanyID;
                case "Name":
                    return this._mName;
                case "Description":
                    return this._mDescription;
                default:
                    throw new Exception("Column " + pColName + " does not exists");
            }
        }

        public object Clone()
        {
            return new TMapMarkGroupRow(this);
        }

        /// <summary>
        /// Returns the number of differing columns, from 0 to 6, rather than an ordering. A null
        /// argument or another type gives -1. Example: rows that differ only in Revision and Name
        /// give 2.
        /// </summary>
        public int CompareTo(object pRow)
        {
            var lRow = pRow as TMapMarkGroupRow;
            if (lRow == null)
            {
                return -1;
            }

            var ldwDiff = 0;

            if (this.ID != lRow.ID)
            {
                ldwDiff++;
            }
            if (this.Deleted != lRow.Deleted)
            {
                ldwDiff++;
            }
            if (this.Revision != lRow.Revision)
            {
                ldwDiff++;
            }
            if (this.CompanyID != lRow.CompanyID)
            {
                ldwDiff++;
            }
            // String inequality compares contents, so equal texts held in different instances
            // count as the same.
            if (this.Name != lRow.Name)
            {
                ldwDiff++;
            }
            if (this.Description != lRow.Description)
            {
                ldwDiff++;
            }

            return ldwDiff;
        }
        #endregion
        #region RowState
        /// <summary>
        /// Accepts the current values as the new originals without any database access.
        /// </summary>
        public override void MakeNormal()
        {
            this._mID = this.mID;
            this._mDeleted = this.mDeleted;
            this._mRevision = this.mRevision;
            this._mCompanyID = this.mCompanyID;
            this._mName = this.mName;
            this._mDescription = this.mDescription;
            this.__mRowState__ = ERowState.Normal;
        }
        #endregion
        /// <summary>
        /// Original values, set on load, insert, update, MakeNormal and copy, and read by
        /// RevertChanges, GetOriginalRow, GetOriginalValue and the key lookups.
        /// </summary>
        private long _mID;
        private bool _mDeleted;
        private int _mRevision;
        private long _mCompanyID;
        private string _mName;
        private string _mDescription;
        /// <summary>
        /// Shared schema of the six columns in table order. The ID entry differs from the others
        /// only in its fourteenth argument.
        /// </summary>
        public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>
        (
            new CColumnSchema[] 
            { 
                new CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ), 
                new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ), 
                new CColumnSchema("Revision", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ), 
                new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ), 
                new CColumnSchema("Name", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ), 
                new CColumnSchema("Description", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public )
            }
        );
        #region ISyncRow
        /// <summary>
        /// Explicit interface implementation that forwards to the base class row state.
        /// </summary>
        ERowState ISyncRow.GetRowState()
        {
            return base.GetRowState();
        }
        #endregion
    }
    /// <summary>
    /// Table wrapper whose rows are TMapMarkGroupRow objects; its static members read straight from
    /// the database without using any instance.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DataObject(true)]
    internal class TMapMarkGroup : CTable<TMapMarkGroupRow>
    {
        public TMapMarkGroup()
        {
            // Key column and table name for the CTable base class, set the same way in both
            // constructors.
            this.mPKeyName = "ID";
            this.mTableName = "TMapMarkGroup";
        }
        public TMapMarkGroup(CEventList<TMapMarkGroupRow> pRows)
        {
            // Adopts the given list as the table's rows.
            this.mRows = pRows;
            this.mPKeyName = "ID";
            this.mTableName = "TMapMarkGroup";
        }
        /// <summary>
        /// Typed counterpart of the row's SelectRow: it returns the first match for the ID or null.
        /// </summary>
        public static TMapMarkGroupRow SelectRow(long pID)
        {
            using (var c = CConnectionSource.GetConnection(true))
            {
                return SelectRow(c, pID);
            }
        }
        public static TMapMarkGroupRow SelectRow(IDataConnection pConnection, long pID)
        {
            var lSCmd = new CSqlCommand("select * from TMapMarkGroup where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            lSCmd.Params.Add("___PKEY___", pID);
            var r = pConnection.Query<TMapMarkGroupRow>(lSCmd);
            if (r.Count > 0)
            {
                var row = r[0];
                return row;
            }
            return null;
        }
        /// <summary>
        /// Reads the whole table with no filter on Deleted, so rows flagged as deleted are
        /// included.
        /// </summary>
        public static CEventList<TMapMarkGroupRow> GrabAllRows()
        {
            using (var c = CConnectionSource.GetConnection(true))
            {
                return GrabAllRows(c);
            }
        }
        public static CEventList<TMapMarkGroupRow> GrabAllRows(IDataConnection pConnection)
        {
            // Runs the unfiltered select and returns the query result without further processing.
            var lSCmd = new CSqlCommand("select * from TMapMarkGroup");
            var r = pConnection.Query<TMapMarkGroupRow>(lSCmd);
            return r;
        }
    }
    #endregion
} /* namespace */
