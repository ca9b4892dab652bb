/*
 * Maps the TAutoPlan database table to objects and reads and writes its records with parameterized
 * SQL. TAutoPlanRow keeps two copies of every column: the current values that the properties and
 * the indexer change, and the underscore-prefixed values last read from or written to the
 * database. The data constructor, Insert, Update and MakeNormal make the two copies equal and set
 * the row state to Normal, and RevertChanges copies the stored values back over the current ones.
 * Delete and Update find the record by the stored ID, so changing ID in memory does not change
 * which record they touch. TAutoPlan is the table wrapper; it names the key column and has static
 * queries that return TAutoPlanRow lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using gartenix.Data;
using gartenix.Core;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace GGExplorer.DataLib
{
    [Serializable]
    class TAutoPlanRow : CRow, ICloneable, IComparable, ISyncRow
    {
        /// <summary>
        /// Current column values, one field per column in schema order. The public properties, the
        /// indexer, Insert, Update, ToString and CompareTo all read or write these fields.
        /// </summary>
        private long mID;
        private bool mDeleted;
        private int mRevision;
        private long mCompanyID;
        private long mTrackerID;
        private DateTime mDateFrom;
        private DateTime mDateTo;
        private long mAdvRouteID;
        private long mDriver1ID;
        private long mDriver2ID;
        private string mName;
        private string mDescription;
        /// <summary>
        /// Stored copies of the columns, as last read or saved. Delete and Update use _mID as the
        /// key, and GetOriginalValue and GetOriginalRow read from these fields. RevertChanges
        /// copies them back into the current fields.
        /// </summary>
        private long _mID;
        private bool _mDeleted;
        private int _mRevision;
        private long _mCompanyID;
        private long _mTrackerID;
        private DateTime _mDateFrom;
        private DateTime _mDateTo;
        private long _mAdvRouteID;
        private long _mDriver1ID;
        private long _mDriver2ID;
        private string _mName;
        private string _mDescription;

        /// <summary>
        /// Holds one schema entry per column (twelve in all), in the same order as the fields. Each
        /// entry's name must match the column name used in the data constructor switch, the indexer
        /// and the SQL text, because those lookups compare plain strings.
        /// </summary>
        public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>((IList<CColumnSchema>)new CColumnSchema[12]
    {
      new CColumnSchema("ID", EDataBaseTypes.Int64, "ID", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "Вилучений?", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "Компанія", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("TrackerID", EDataBaseTypes.Int64, "Авто", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("DateFrom", EDataBaseTypes.DateTime, "Дата початку події", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("DateTo", EDataBaseTypes.DateTime, "Дата кінця події", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("AdvRouteID", EDataBaseTypes.Int64, "Розширений маршрут за подією", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("Driver1ID", EDataBaseTypes.Int64, "Перший водій", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("Driver2ID", EDataBaseTypes.Int64, "Другий водій", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("Name", EDataBaseTypes.String, "Заголовок події", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("Description", EDataBaseTypes.Text, "Опис події", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
    });

        public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
        {
            // Every instance returns the same shared static schema.
            return ColumnsDescription;
        }

        /// <summary>
        /// Leaves every field at its default: zero IDs and revision, false for Deleted,
        /// DateTime.MinValue for the dates, and null for Name and Description.
        /// </summary>
        public TAutoPlanRow()
        {
        }

        /// <summary>
        /// Builds a row from one database record by matching each result column by name. A NULL
        /// becomes 0, false, DateTime.MinValue or an empty string, and the same value goes into
        /// both the current and the stored field.
        /// </summary>
        [DataConstructor]
        public TAutoPlanRow(System.Data.IDataRecord pReader)
        {
            // Loops over the columns the reader actually has, not over the schema. Any column
            // missing from the result keeps its default, so Name and Description stay null if
            // those columns are not selected.
            for (int loopIndex = 0; loopIndex < pReader.FieldCount; loopIndex++)
            {
                string FieldName = pReader.GetName(loopIndex);
                switch (FieldName)
                {
                    case "ID":
                        mID = _mID = pReader.IsDBNull(loopIndex) ? (long)0 : pReader.GetInt64(loopIndex);
                        break;
                    case "Deleted":
                        mDeleted = _mDeleted = (!pReader.IsDBNull(loopIndex) && pReader.GetBoolean(loopIndex));
                        break;
                    case "Revision":
                        mRevision = _mRevision = pReader.IsDBNull(loopIndex) ? (int)0 : pReader.GetInt32(loopIndex);
                        break;
                    case "CompanyID":
                        mCompanyID = _mCompanyID = pReader.IsDBNull(loopIndex) ? (long)0 : pReader.GetInt64(loopIndex);
                        break;
                    case "TrackerID":
                        mTrackerID = _mTrackerID = pReader.IsDBNull(loopIndex) ? (long)0 : pReader.GetInt64(loopIndex);
                        break;
                    case "DateFrom":
                        mDateFrom = _mDateFrom = pReader.IsDBNull(loopIndex) ? DateTime.MinValue : pReader.GetDateTime(loopIndex);
                        break;
                    case "DateTo":
                        mDateTo = _mDateTo = pReader.IsDBNull(loopIndex) ? DateTime.MinValue : pReader.GetDateTime(loopIndex);
                        break;
                    case "AdvRouteID":
                        mAdvRouteID = _mAdvRouteID = pReader.IsDBNull(loopIndex) ? (long)0 : pReader.GetInt64(loopIndex);
                        break;
                    case "Driver1ID":
                        mDriver1ID = _mDriver1ID = pReader.IsDBNull(loopIndex) ? (long)0 : pReader.GetInt64(loopIndex);
                        break;
                    case "Driver2ID":
                        mDriver2ID = _mDriver2ID = pReader.IsDBNull(loopIndex) ? (long)0 : pReader.GetInt64(loopIndex);
                        break;
                    case "Name":
                        mName = _mName = pReader.IsDBNull(loopIndex) ? "" : pReader.GetString(loopIndex);
                        break;
                    case "Description":
                        mDescription = _mDescription = pReader.IsDBNull(loopIndex) ? "" : pReader.GetString(loopIndex);
                        break;
                    default:
                        // Skips result columns the row does not know about.
                        continue; // Стовбець не передбачений
                }
            }
            // Set after the loop so that a freshly read row counts as unchanged.
            __mRowState__ = ERowState.Normal;
        }

        /// <summary>
        /// Copies every current and stored value, the RowTag and the row state from pRow through
        /// CopyTo. A null pRow throws at the CopyTo call.
        /// </summary>
        public TAutoPlanRow(TAutoPlanRow pRow)
        {
            pRow.CopyTo(this);
        }

        [Browsable(false), DescriptionAttribute("ID"), CategoryAttribute(""), ReadOnly(false)]
        public long ID
        {
            // Each property setter calls the inherited Modify before it stores the value. The
            // indexer setter further down assigns the field directly and does not call Modify.
            set { Modify(); mID = value; }
            get { return mID; }
        } //end prop ID

        [Browsable(false), DescriptionAttribute("Вилучений?"), CategoryAttribute(""), ReadOnly(false)]
        public bool Deleted
        {
            set { Modify(); mDeleted = value; }
            get { return mDeleted; }
        } //end prop Deleted

        [Browsable(false), DescriptionAttribute("Revision"), CategoryAttribute(""), ReadOnly(false)]
        public int Revision
        {
            set { Modify(); mRevision = value; }
            get { return mRevision; }
        } //end prop Revision

        [Browsable(false), DescriptionAttribute("Компанія"), CategoryAttribute(""), ReadOnly(false)]
        public long CompanyID
        {
            set { Modify(); mCompanyID = value; }
            get { return mCompanyID; }
        } //end prop CompanyID

        [Browsable(false), DescriptionAttribute("Авто"), CategoryAttribute(""), ReadOnly(false)]
        public long TrackerID
        {
            set { Modify(); mTrackerID = value; }
            get { return mTrackerID; }
        } //end prop TrackerID

        [Browsable(false), DescriptionAttribute("Дата початку події"), CategoryAttribute(""), ReadOnly(false)]
        public DateTime DateFrom
        {
            set { Modify(); mDateFrom = value; }
            get { return mDateFrom; }
        } //end prop DateFrom

        [Browsable(false), DescriptionAttribute("Дата кінця події"), CategoryAttribute(""), ReadOnly(false)]
        public DateTime DateTo
        {
            set { Modify(); mDateTo = value; }
            get { return mDateTo; }
        } //end prop DateTo

        [Browsable(false), DescriptionAttribute("Розширений маршрут за подією"), CategoryAttribute(""), ReadOnly(false)]
        public long AdvRouteID
        {
            set { Modify(); mAdvRouteID = value; }
            get { return mAdvRouteID; }
        } //end prop AdvRouteID

        [Browsable(false), DescriptionAttribute("Перший водій"), CategoryAttribute(""), ReadOnly(false)]
        public long Driver1ID
        {
            set { Modify(); mDriver1ID = value; }
            get { return mDriver1ID; }
        } //end prop Driver1ID

        [Browsable(false), DescriptionAttribute("Другий водій"), CategoryAttribute(""), ReadOnly(false)]
        public long Driver2ID
        {
            set { Modify(); mDriver2ID = value; }
            get { return mDriver2ID; }
        } //end prop Driver2ID

        [Browsable(false), DescriptionAttribute("Заголовок події"), CategoryAttribute(""), ReadOnly(false)]
        public string Name
        {
            set { Modify(); mName = value; }
            get { return mName; }
        } //end prop Name

        [Browsable(false), DescriptionAttribute("Опис події"), CategoryAttribute(""), ReadOnly(false)]
        public string Description
        {
            set { Modify(); mDescription = value; }
            get { return mDescription; }
        } //end prop Description

        /// <summary>
        /// Gives access to a column by its schema name. The getter returns the current value boxed
        /// as object.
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
                    case "TrackerID": return mTrackerID;
                    case "DateFrom": return mDateFrom;
                    case "DateTo": return mDateTo;
                    case "AdvRouteID": return mAdvRouteID;
                    case "Driver1ID": return mDriver1ID;
                    case "Driver2ID": return mDriver2ID;
                    case "Name": return mName;
                    case "Description": return mDescription;
                }
                // Any name not listed above, including a name that differs only in case, ends here
                // with an ArgumentException.
                throw new System.ArgumentException("Column with name " + pColName + " does not exists");
            }
            set
            {
                // The setter unboxes value to the field's exact type. For example, a boxed int 5
                // passed for "ID" throws InvalidCastException, because it must be a boxed long; a
                // null for any column except Name or Description throws as well.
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
                    case "TrackerID":
                        mTrackerID = (long)value;
                        break;
                    case "DateFrom":
                        mDateFrom = (DateTime)value;
                        break;
                    case "DateTo":
                        mDateTo = (DateTime)value;
                        break;
                    case "AdvRouteID":
                        mAdvRouteID = (long)value;
                        break;
                    case "Driver1ID":
                        mDriver1ID = (long)value;
                        break;
                    case "Driver2ID":
                        mDriver2ID = (long)value;
                        break;
                    case "Name":
                        mName = (string)value;
                        break;
                    case "Description":
                        mDescription = (string)value;
                        break;
                    default:
                        throw new System.ArgumentException("Column with name " + pColName + " does not exists");
                }
            }
        }

        /// <summary>
        /// Restores every current value from its stored copy. It does not change the row state.
        /// </summary>
        public override void RevertChanges()
        {
            mID = _mID;
            mDeleted = _mDeleted;
            mRevision = _mRevision;
            mCompanyID = _mCompanyID;
            mTrackerID = _mTrackerID;
            mDateFrom = _mDateFrom;
            mDateTo = _mDateTo;
            mAdvRouteID = _mAdvRouteID;
            mDriver1ID = _mDriver1ID;
            mDriver2ID = _mDriver2ID;
            mName = _mName;
            mDescription = _mDescription;
        }

        /// <summary>
        /// Looks up a record by pID and ignores this row's own fields. It opens its own connection
        /// with GetConnection(true) and disposes it when the lookup returns.
        /// </summary>
        public CRow SelectRow(long pID)
        {
            using (IDataConnection connection = CConnectionSource.GetConnection(true))
            {
                return SelectRow(connection, pID);
            }
        }

        /// <summary>
        /// Runs a parameterized select by primary key and returns the first row found, or null if
        /// none matches. The placeholder ___PKEY___ gets the provider's ProcedureParamPrefix so the
        /// same text works with any connection.
        /// </summary>
        public CRow SelectRow(IDataConnection pConnection, long pID)
        {
            CSqlCommand command = new CSqlCommand("select * from TAutoPlan where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            command.Params.Add("___PKEY___", pID);
            CEventList<TAutoPlanRow> SelectResults = pConnection.Query<TAutoPlanRow>(command);
            if (SelectResults.Count > 0)
                return SelectResults[0];
            return null;
        }

        /// <summary>
        /// Opens a connection with GetConnection(false), which all the write methods without a
        /// connection argument use, and disposes it once the delete has run.
        /// </summary>
        public override void Delete()
        {
            using (IDataConnection connection = CConnectionSource.GetConnection(false))
            {
                Delete(connection);
            }
        }

        /// <summary>
        /// Deletes by the stored _mID, not the current ID. For example, a row loaded with ID 5 and
        /// then given ID 7 still deletes record 5. The row's fields and state are not changed.
        /// </summary>
        public override void Delete(IDataConnection pConnection)
        {
            CSqlCommand command = new CSqlCommand("delete from TAutoPlan where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            command.Params.Add("___PKEY___", _mID);
            pConnection.Execute(command);
        }

        public override void Insert()
        {
            using (IDataConnection connection = CConnectionSource.GetConnection(false))
            {
                Insert(connection);
            }
        }

        /// <summary>
        /// Writes all twelve columns, ID included, so the caller must set ID before inserting. The
        /// command's parameter names are the lowercase column names that follow the prefix in the
        /// SQL text.
        /// </summary>
        public override void Insert(IDataConnection pConnection)
        {
            CSqlCommand command = new CSqlCommand(
                string.Format("insert into TAutoPlan (ID, Deleted, Revision, CompanyID, TrackerID, DateFrom, DateTo, AdvRouteID, Driver1ID, Driver2ID, Name, Description) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}trackerid, {0}datefrom, {0}dateto, {0}advrouteid, {0}driver1id, {0}driver2id, {0}name, {0}description)"
                    , pConnection.ProcedureParamPrefix));
            command.Params.Add("id", mID);
            command.Params.Add("deleted", mDeleted);
            command.Params.Add("revision", mRevision);
            command.Params.Add("companyid", mCompanyID);
            command.Params.Add("trackerid", mTrackerID);
            command.Params.Add("datefrom", mDateFrom);
            command.Params.Add("dateto", mDateTo);
            command.Params.Add("advrouteid", mAdvRouteID);
            command.Params.Add("driver1id", mDriver1ID);
            command.Params.Add("driver2id", mDriver2ID);
            command.Params.Add("name", mName);
            command.Params.Add("description", mDescription);
            pConnection.Execute(command);
            // Only runs after Execute returns, so the stored copies and the Normal state match
            // what was written. If Execute throws, the row keeps its earlier stored values and
            // state.
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mTrackerID = mTrackerID;
            _mDateFrom = mDateFrom;
            _mDateTo = mDateTo;
            _mAdvRouteID = mAdvRouteID;
            _mDriver1ID = mDriver1ID;
            _mDriver2ID = mDriver2ID;
            _mName = mName;
            _mDescription = mDescription;
            __mRowState__ = ERowState.Normal;
        }

        public override void Replace()
        {
            using (IDataConnection connection = CConnectionSource.GetConnection(false))
            {
                Replace(connection);
            }
        }

        /// <summary>
        /// Works as an upsert keyed on the current ID. The existence check and the write that
        /// follows both run on pConnection.
        /// </summary>
        public override void Replace(IDataConnection pConnection)
        {
            // Existence is checked with the current ID, and Update then matches on _mID, so _mID is
            // set to the current ID first and the update targets the record found by the select.
            if (SelectRow(pConnection, ID) == null)
                Insert(pConnection);
            else
            {
                _mID = mID;
                Update(pConnection);
            }
        }

        public override void Update()
        {
            using (IDataConnection connection = CConnectionSource.GetConnection(false))
            {
                Update(connection);
            }
        }

        /// <summary>
        /// The set list leaves out ID, and the where clause matches the stored _mID. A change to ID
        /// in memory is therefore not written, and the record that was loaded is the one updated.
        /// </summary>
        public override void Update(IDataConnection pConnection)
        {
            CSqlCommand command = new CSqlCommand(
                string.Format("update TAutoPlan set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, TrackerID={0}trackerid, DateFrom={0}datefrom, DateTo={0}dateto, AdvRouteID={0}advrouteid, Driver1ID={0}driver1id, Driver2ID={0}driver2id, Name={0}name, Description={0}description where ID={0}___PKEY___"
                      , pConnection.ProcedureParamPrefix));
            command.Params.Add("deleted", mDeleted);
            command.Params.Add("revision", mRevision);
            command.Params.Add("companyid", mCompanyID);
            command.Params.Add("trackerid", mTrackerID);
            command.Params.Add("datefrom", mDateFrom);
            command.Params.Add("dateto", mDateTo);
            command.Params.Add("advrouteid", mAdvRouteID);
            command.Params.Add("driver1id", mDriver1ID);
            command.Params.Add("driver2id", mDriver2ID);
            command.Params.Add("name", mName);
            command.Params.Add("description", mDescription);
            command.Params.Add("___PKEY___", _mID);
            pConnection.Execute(command);
            // Runs after a successful Execute. It copies the current values, including the current
            // ID, into the stored fields and marks the row Normal.
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mTrackerID = mTrackerID;
            _mDateFrom = mDateFrom;
            _mDateTo = mDateTo;
            _mAdvRouteID = mAdvRouteID;
            _mDriver1ID = mDriver1ID;
            _mDriver2ID = mDriver2ID;
            _mName = mName;
            _mDescription = mDescription;
            __mRowState__ = ERowState.Normal;
        }

        public override string ToString()
        {
            // Shows every current value. Description is cut to its first 32 characters, so a
            // 40-character description prints as its first 32, and a null prints as empty. A null
            // Name prints as empty through string.Format.
            return string.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; TrackerID={4}; DateFrom={5}; DateTo={6}; AdvRouteID={7}; Driver1ID={8}; Driver2ID={9}; Name={10}; Description={11}; "
                , mID, mDeleted, mRevision, mCompanyID, mTrackerID, mDateFrom, mDateTo, mAdvRouteID, mDriver1ID, mDriver2ID, mName, mDescription == null ? "" : mDescription.Length > 32 ? mDescription.Substring(0, 32) : mDescription);
        }

        /// <summary>
        /// Copies current values through the target's property setters, so the target's Modify
        /// runs, and then writes the stored fields straight into the target. The row state is
        /// assigned last, so the target ends with the source's state whatever the setters did.
        /// </summary>
        public void CopyTo(TAutoPlanRow pTAutoPlanRow)
        {
            pTAutoPlanRow.ID = ID;
            pTAutoPlanRow._mID = _mID;
            pTAutoPlanRow.Deleted = Deleted;
            pTAutoPlanRow._mDeleted = _mDeleted;
            pTAutoPlanRow.Revision = Revision;
            pTAutoPlanRow._mRevision = _mRevision;
            pTAutoPlanRow.CompanyID = CompanyID;
            pTAutoPlanRow._mCompanyID = _mCompanyID;
            pTAutoPlanRow.TrackerID = TrackerID;
            pTAutoPlanRow._mTrackerID = _mTrackerID;
            pTAutoPlanRow.DateFrom = DateFrom;
            pTAutoPlanRow._mDateFrom = _mDateFrom;
            pTAutoPlanRow.DateTo = DateTo;
            pTAutoPlanRow._mDateTo = _mDateTo;
            pTAutoPlanRow.AdvRouteID = AdvRouteID;
            pTAutoPlanRow._mAdvRouteID = _mAdvRouteID;
            pTAutoPlanRow.Driver1ID = Driver1ID;
            pTAutoPlanRow._mDriver1ID = _mDriver1ID;
            pTAutoPlanRow.Driver2ID = Driver2ID;
            pTAutoPlanRow._mDriver2ID = _mDriver2ID;
            pTAutoPlanRow.Name = Name;
            pTAutoPlanRow._mName = _mName;
            pTAutoPlanRow.Description = Description;
            pTAutoPlanRow._mDescription = _mDescription;
            pTAutoPlanRow.RowTag = RowTag;
            pTAutoPlanRow.__mRowState__ = __mRowState__;
        }

        /// <summary>
        /// Does nothing when pRow is not a TAutoPlanRow, including when it is null.
        /// </summary>
        public void CopyTo(CRow pRow)
        {
            if (pRow is TAutoPlanRow)
            {
                CopyTo((TAutoPlanRow)pRow);
            }
        }

        /// <summary>
        /// Returns a new row whose current values are this row's stored values and whose state is
        /// set to Normal. The object initializer assigns in order, so the state assignment comes
        /// after the setters. The new row's own stored fields stay at their defaults, because the
        /// initializer only uses the public properties.
        /// </summary>
        public CRow GetOriginalRow()
        {
            return new TAutoPlanRow()
            {
                ID = _mID,
                Deleted = _mDeleted,
                Revision = _mRevision,
                CompanyID = _mCompanyID,
                TrackerID = _mTrackerID,
                DateFrom = _mDateFrom,
                DateTo = _mDateTo,
                AdvRouteID = _mAdvRouteID,
                Driver1ID = _mDriver1ID,
                Driver2ID = _mDriver2ID,
                Name = _mName,
                Description = _mDescription,
                RowTag = RowTag,
                __mRowState__ = ERowState.Normal
            };
        }

        /// <summary>
        /// Returns the stored value for a column name. An unknown name throws a plain Exception
        /// here, while the indexer throws an ArgumentException.
        /// </summary>
        public object GetOriginalValue(string pColName)
        {
            switch (pColName)
            {
                case "ID": return _mID;
                case "Deleted": return _mDeleted;
                case "Revision": return _mRevision;
                case "CompanyID": return _mCompanyID;
                case "TrackerID": return _mTrackerID;
                case "DateFrom": return _mDateFrom;
                case "DateTo": return _mDateTo;
                case "AdvRouteID": return _mAdvRouteID;
                case "Driver1ID": return _mDriver1ID;
                case "Driver2ID": return _mDriver2ID;
                case "Name": return _mName;
                case "Description": return _mDescription;
            }
            throw new Exception("Column " + pColName + " does not exists");
        }

        /// <summary>
        /// Builds a full copy through the copy constructor, so the copy gets the stored values,
        /// RowTag and row state as well.
        /// </summary>
        public object Clone()
        {
            return new TAutoPlanRow(this);
        }

        /// <summary>
        /// Counts how many current column values differ instead of ordering the rows. It returns -1
        /// when pRow is null or not a TAutoPlanRow, and otherwise 0 to 12. For example, two rows
        /// that differ only in Name and DateTo give 2, and identical rows give 0.
        /// </summary>
        public int CompareTo(object pRow)
        {
            TAutoPlanRow row = pRow as TAutoPlanRow;
            if (row == null)
                return -1;
            int compCount = 0;
            if (ID != row.ID)
                compCount++;
            if (Deleted != row.Deleted)
                compCount++;
            if (Revision != row.Revision)
                compCount++;
            if (CompanyID != row.CompanyID)
                compCount++;
            if (TrackerID != row.TrackerID)
                compCount++;
            if (DateFrom != row.DateFrom)
                compCount++;
            if (DateTo != row.DateTo)
                compCount++;
            if (AdvRouteID != row.AdvRouteID)
                compCount++;
            if (Driver1ID != row.Driver1ID)
                compCount++;
            if (Driver2ID != row.Driver2ID)
                compCount++;
            // String != compares contents, so two equal strings that are different objects count
            // as the same. A null and an empty string count as different.
            if (Name != row.Name)
                compCount++;
            if (Description != row.Description)
                compCount++;
            return compCount;
        }

        /// <summary>
        /// Takes the current values as the new stored state without touching the database. After it
        /// runs, Delete and Update target the current ID.
        /// </summary>
        public override void MakeNormal()
        {
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mTrackerID = mTrackerID;
            _mDateFrom = mDateFrom;
            _mDateTo = mDateTo;
            _mAdvRouteID = mAdvRouteID;
            _mDriver1ID = mDriver1ID;
            _mDriver2ID = mDriver2ID;
            _mName = mName;
            _mDescription = mDescription;
            __mRowState__ = ERowState.Normal;
        }

        /// <summary>
        /// Explicit ISyncRow member that returns the state from the CRow base.
        /// </summary>
        ERowState ISyncRow.GetRowState()
        {
            return base.GetRowState();
        }
    }

    /// <summary>
    /// Table wrapper for TAutoPlanRow. It sets the key column and table name that the CTable base
    /// reads from mPKeyName and mTableName.
    /// </summary>
    [Serializable, DataObject(true)]
    class TAutoPlan : CTable<TAutoPlanRow>
    {
        public TAutoPlan()
        {
            mPKeyName = "ID";
            mTableName = "TAutoPlan";
        }

        /// <summary>
        /// Uses the given list as its row collection by reference, without copying it.
        /// </summary>
        public TAutoPlan(CEventList<TAutoPlanRow> pRows)
        {
            mRows = pRows;
            mPKeyName = "ID";
            mTableName = "TAutoPlan";
        }

        /// <summary>
        /// Static key lookup that opens and disposes its own connection with GetConnection(true).
        /// It gives the same result as the row's instance SelectRow, but its return type is
        /// TAutoPlanRow, so callers do not need a cast.
        /// </summary>
        public static TAutoPlanRow SelectRow(long pID)
        {
            using (IDataConnection connection = CConnectionSource.GetConnection(true))
            {
                return SelectRow(connection, pID);
            }
        }

        /// <summary>
        /// Returns the first row with a matching ID, or null. There is no filter on Deleted, so a
        /// row whose Deleted flag is true is still returned.
        /// </summary>
        public static TAutoPlanRow SelectRow(IDataConnection pConnection, long pID)
        {
            CSqlCommand command = new CSqlCommand("select * from TAutoPlan where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            command.Params.Add("___PKEY___", pID);
            CEventList<TAutoPlanRow> SelectResults = pConnection.Query<TAutoPlanRow>(command);
            if (SelectResults.Count > 0)
                return SelectResults[0];
            return null;
        }

        /// <summary>
        /// Opens its own connection and returns the whole table.
        /// </summary>
        public static CEventList<TAutoPlanRow> GrabAllRows()
        {
            using (IDataConnection connection = CConnectionSource.GetConnection(true))
            {
                return GrabAllRows(connection);
            }
        }

        /// <summary>
        /// Selects every record with no where clause and no order by. Rows whose Deleted flag is
        /// true are included, and the order is whatever the database returns.
        /// </summary>
        public static CEventList<TAutoPlanRow> GrabAllRows(IDataConnection pConnection)
        {
            CSqlCommand command = new CSqlCommand("select * from TAutoPlan");
            return pConnection.Query<TAutoPlanRow>(command);
        }

    }
}
