/*
 * Holds one TReport record in memory and moves it to and from the database. Every column is kept
 * twice: the m fields hold current values and the _m fields hold the values last read or written,
 * so RevertChanges, GetOriginalRow and GetOriginalValue can return to them and Delete and Update
 * can find the stored record by its original ID. The reader constructor, Insert, Update and
 * MakeNormal each set both copies equal and mark the row Normal, while property setters change
 * only the current copy after calling Modify(). The no-argument database methods open a
 * connection, call the overload that takes one, and dispose it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Collections.ObjectModel;
using gartenix.Data;

namespace GGExplorer.DataLib {

    [Serializable]
    internal class TReportRow : CRow, ICloneable, IComparable, ISyncRow {
        #region Поля

        /// <summary>
        /// Current values, read and written by the properties and the indexer, and sent as
        /// parameters by Insert and Update.
        /// </summary>
        private Int64 mID;
        private Boolean mDeleted;
        private Int32 mRevision;
        private Int64 mCompanyID;
        private String mDescription;
        private DateTime mDateFrom;
        private DateTime mDateTo;
        private String mReportSettingsXml;
        private Int64 mRequestorUserID;
        private DateTime mRequestDate;
        private EReportType mType;

        /// <summary>
        /// Original values as last loaded, inserted, updated or committed by MakeNormal; they are
        /// the baseline for RevertChanges and the key for Delete and Update, and CopyTo carries
        /// them over too.
        /// </summary>
        private Int64 _mID;
        private Boolean _mDeleted;
        private Int32 _mRevision;
        private Int64 _mCompanyID;
        private String _mDescription;
        private DateTime _mDateFrom;
        private DateTime _mDateTo;
        private String _mReportSettingsXml;
        private Int64 _mRequestorUserID;
        private DateTime _mRequestDate;
        private EReportType _mType;
        #endregion

        #region ColumnsDescription

        /// <summary>
        /// Schema entries for the eleven columns, in the same order as the Insert and ToString
        /// column lists; Type is declared as a Byte column whose last argument names EReportType,
        /// matching the byte read in the reader constructor.
        /// </summary>
        public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(new[] {

            new CColumnSchema("ID", EDataBaseTypes.Int64, "ID", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, ""),
            new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "Вилучений?", false, false, 0, 1, false, 0, false, "", "", "", false),
            new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, true),
            new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "Компанія в якій проводився звіт", false, false, 0, 1, false, 0, true),
            new CColumnSchema("Description", EDataBaseTypes.String, "Опис", false, false, 0, 1, false, 0),
            new CColumnSchema("DateFrom", EDataBaseTypes.DateTime, "Дата початку звіту", false, false, 0, 1, false, 0),
            new CColumnSchema("DateTo", EDataBaseTypes.DateTime, "Дата кінця звіту", false, false, 0, 1, false, 0),
            new CColumnSchema("ReportSettingsXml", EDataBaseTypes.Text, "Налаштування звіту", false, false, 0, 1, false, 0),
            new CColumnSchema("RequestorUserID", EDataBaseTypes.Int64, "Хто запитав звіт", false, false, 0, 1, false, 0),
            new CColumnSchema("RequestDate", EDataBaseTypes.DateTime, "Коли запитали звіт", false, false, 0, 1, false, 0, true),
            new CColumnSchema("Type", EDataBaseTypes.Byte, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "EReportType")
        });

        /// <summary>
        /// Returns the shared static list, so every row hands out the same read-only schema
        /// instance.
        /// </summary>
        public ReadOnlyCollection<CColumnSchema> GetColumnSchema() {
            return ColumnsDescription;
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every field at its default: numbers 0, flags false, dates DateTime.MinValue,
        /// strings null; this constructor does not set __mRowState__.
        /// </summary>
        public TReportRow() {
        }

        /// <summary>
        /// Fills a row from a data reader by matching each column name; unknown columns are
        /// skipped, and columns absent from the result leave their fields at defaults, so a missing
        /// Description stays null while a NULL one becomes "". Both copies get the same value, so
        /// the new row starts with current equal to original.
        /// </summary>
        [DataConstructor()]
        public TReportRow(IDataRecord pReader) {
            for (int i = 0; i < pReader.FieldCount; i++) {
                String lColName = pReader.GetName(i);
                switch (lColName) {
                    case "ID":
                        // NULL maps to a zero value: 0 for numbers, false for flags,
                        // DateTime.MinValue for dates and "" for strings.
                        mID = _mID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
                        break;

                    case "Deleted":
                        mDeleted = _mDeleted = pReader.IsDBNull(i) ? false : pReader.GetBoolean(i);
                        break;

                    case "Revision":
                        mRevision = _mRevision = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i);
                        break;

                    case "CompanyID":
                        mCompanyID = _mCompanyID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
                        break;

                    case "Description":
                        mDescription = _mDescription = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
                        break;

                    case "DateFrom":
                        mDateFrom = _mDateFrom = pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i);
                        break;

                    case "DateTo":
                        mDateTo = _mDateTo = pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i);
                        break;

                    case "ReportSettingsXml":
                        mReportSettingsXml = _mReportSettingsXml = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
                        break;

                    case "RequestorUserID":
                        mRequestorUserID = _mRequestorUserID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
                        break;

                    case "RequestDate":
                        mRequestDate = _mRequestDate = pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i);
                        break;

                    case "Type":
                        // Read as a byte and then cast; a NULL becomes the enum value 0, and a
                        // byte with no named member is kept as it is.
                        mType = _mType = (EReportType)(pReader.IsDBNull(i) ? 0 : pReader.GetByte(i));
                        break;

                }
            }

            // Set after the loop so the freshly loaded row is Normal.
            __mRowState__ = ERowState.Normal;
        }

        /// <summary>
        /// Copies current and original values, RowTag and __mRowState__ from pRow, which must not
        /// be null. The current values go through this row's setters, so Modify() runs on the new
        /// row before its state is overwritten from pRow at the end.
        /// </summary>
        public TReportRow(TReportRow pRow) {
            pRow.CopyTo(this);
        }
        #endregion

        #region Свойства

        /// <summary>
        /// Like every property below, the setter calls Modify() before storing the value, whereas
        /// the indexer setter writes the fields without that call; Browsable(false) keeps all of
        /// them out of property grids.
        /// </summary>
        [Browsable(false), Description("ID"), Category(""), ReadOnly(false)]
        public Int64 ID {
            get {
                return mID;
            }
            set {
                Modify();
                mID = value;
            }
        }
        [Browsable(false), Description("Вилучений?"), Category(""), ReadOnly(false)]
        public Boolean Deleted {
            get {
                return mDeleted;
            }
            set {
                Modify();
                mDeleted = value;
            }
        }
        [Browsable(false), Description("Revision"), Category(""), ReadOnly(false)]
        public Int32 Revision {
            get {
                return mRevision;
            }
            set {
                Modify();
                mRevision = value;
            }
        }
        [Browsable(false), Description("Компанія в якій проводився звіт"), Category(""), ReadOnly(false)]
        public Int64 CompanyID {
            get {
                return mCompanyID;
            }
            set {
                Modify();
                mCompanyID = value;
            }
        }
        [Browsable(false), Description("Опис"), Category(""), ReadOnly(false)]
        public String Description {
            get {
                return mDescription;
            }
            set {
                Modify();
                mDescription = value;
            }
        }
        [Browsable(false), Description("Дата початку звіту"), Category(""), ReadOnly(false)]
        public DateTime DateFrom {
            get {
                return mDateFrom;
            }
            set {
                Modify();
                mDateFrom = value;
            }
        }
        [Browsable(false), Description("Дата початку звіту"), Category(""), ReadOnly(false)]
        public DateTime DateTo {
            get {
                return mDateTo;
            }
            set {
                Modify();
                mDateTo = value;
            }
        }
        [Browsable(false), Description("Налаштування звіту"), Category(""), ReadOnly(false)]
        public String ReportSettingsXml {
            get {
                return mReportSettingsXml;
            }
            set {
                Modify();
                mReportSettingsXml = value;
            }
        }
        [Browsable(false), Description("Хто запитав звіт"), Category(""), ReadOnly(false)]
        public Int64 RequestorUserID {
            get {
                return mRequestorUserID;
            }
            set {
                Modify();
                mRequestorUserID = value;
            }
        }
        [Browsable(false), Description("Коли запитали звіт"), Category(""), ReadOnly(false)]
        public DateTime RequestDate {
            get {
                return mRequestDate;
            }
            set {
                Modify();
                mRequestDate = value;
            }
        }
        [Browsable(false), Description(""), Category(""), ReadOnly(false)]
        public EReportType Type {
            get {
                return mType;
            }
            set {
                Modify();
                mType = value;
            }
        }
        #endregion

        #region Индексатор

        /// <summary>
        /// Access by column name with the exact case used in ColumnsDescription; an unknown name
        /// throws ArgumentException. Values come back boxed, Type as EReportType.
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
                    case "Description":
                        return mDescription;
                    case "DateFrom":
                        return mDateFrom;
                    case "DateTo":
                        return mDateTo;
                    case "ReportSettingsXml":
                        return mReportSettingsXml;
                    case "RequestorUserID":
                        return mRequestorUserID;
                    case "RequestDate":
                        return mRequestDate;
                    case "Type":
                        return mType;

                    default:
                        throw new ArgumentException("Column with name " + pColName + " does not exists");
                }
            }
            // Unboxes to the field's exact type, so a boxed int passed for ID throws
            // InvalidCastException; the field is assigned directly, without Modify().
            set {
                switch (pColName) {
                    case "ID":
                        mID = (Int64)value;
                        break;
                    case "Deleted":
                        mDeleted = (Boolean)value;
                        break;
                    case "Revision":
                        mRevision = (Int32)value;
                        break;
                    case "CompanyID":
                        mCompanyID = (Int64)value;
                        break;
                    case "Description":
                        mDescription = (String)value;
                        break;
                    case "DateFrom":
                        mDateFrom = (DateTime)value;
                        break;
                    case "DateTo":
                        mDateTo = (DateTime)value;
                        break;
                    case "ReportSettingsXml":
                        mReportSettingsXml = (String)value;
                        break;
                    case "RequestorUserID":
                        mRequestorUserID = (Int64)value;
                        break;
                    case "RequestDate":
                        mRequestDate = (DateTime)value;
                        break;
                    case "Type":
                        mType = (EReportType)value;
                        break;

                    default:
                        throw new ArgumentException("Column with name " + pColName + " does not exists");
                }
            }
        }
        #endregion

        #region RevertChanges

        /// <summary>
        /// Copies every original value back over the current one, undoing property and indexer
        /// writes since the last load or save; no database call is made.
        /// </summary>
        public override void RevertChanges() {
            mID = _mID;
            mDeleted = _mDeleted;
            mRevision = _mRevision;
            mCompanyID = _mCompanyID;
            mDescription = _mDescription;
            mDateFrom = _mDateFrom;
            mDateTo = _mDateTo;
            mReportSettingsXml = _mReportSettingsXml;
            mRequestorUserID = _mRequestorUserID;
            mRequestDate = _mRequestDate;
            mType = _mType;
        }
        #endregion

        #region SelectRow

        /// <summary>
        /// Looks a record up by key without changing this row: it returns a separate row, or null
        /// if no record has that ID. Replace uses it to choose between Insert and Update.
        /// </summary>
        public CRow SelectRow(long pID) {
            using (IDataConnection Connection = CConnectionSource.GetConnection(true)) {
                return SelectRow(Connection, pID);
            }
        }

        public CRow SelectRow(IDataConnection pConnection, long pID) {
            CSqlCommand Sql = new CSqlCommand("select * from TReport where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");

            Sql.Params.Add("___PKEY___", pID);
            var lRows = pConnection.Query<TReportRow>(Sql);
            if (lRows.Count <= 0) {
                return null;
            }
            return lRows[0];
        }
        #endregion

        #region Delete

        public override void Delete() {
            using (IDataConnection Connection = CConnectionSource.GetConnection(false)) {
                Delete(Connection);
            }
        }

        /// <summary>
        /// Deletes by _mID, the original key, so a row whose ID was changed in memory still removes
        /// the record it was read from; the row's own fields and state stay as they are.
        /// </summary>
        public override void Delete(IDataConnection pConnection) {
            CSqlCommand Sql = new CSqlCommand("delete from TReport where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            Sql.Params.Add("___PKEY___", _mID);
            pConnection.Execute(Sql);
        }
        #endregion

        #region Insert

        public override void Insert() {
            using (IDataConnection Connection = CConnectionSource.GetConnection(false)) {
                Insert(Connection);
            }
        }

        /// <summary>
        /// Writes all eleven columns including ID, so the caller must have set the key first;
        /// parameter names are lowercase behind the connection's ProcedureParamPrefix.
        /// </summary>
        public override void Insert(IDataConnection pConnection) {
            CSqlCommand Sql = new CSqlCommand(String.Format("insert into TReport (ID, Deleted, Revision, CompanyID, Description, DateFrom, DateTo, ReportSettingsXml, RequestorUserID, RequestDate, Type) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}description, {0}datefrom, {0}dateto, {0}reportsettingsxml, {0}requestoruserid, {0}requestdate, {0}type)", pConnection.ProcedureParamPrefix));
            Sql.Params.Add("id", mID);
            Sql.Params.Add("deleted", mDeleted);
            Sql.Params.Add("revision", mRevision);
            Sql.Params.Add("companyid", mCompanyID);
            Sql.Params.Add("description", mDescription);
            Sql.Params.Add("datefrom", mDateFrom);
            Sql.Params.Add("dateto", mDateTo);
            Sql.Params.Add("reportsettingsxml", mReportSettingsXml);
            Sql.Params.Add("requestoruserid", mRequestorUserID);
            Sql.Params.Add("requestdate", mRequestDate);
            Sql.Params.Add("type", mType);

            pConnection.Execute(Sql);
            // Reached only if Execute returns; if it throws, the originals and state stay as they
            // were. Copying the current values makes them the new baseline for RevertChanges and
            // the key for later Delete and Update.
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mDescription = mDescription;
            _mDateFrom = mDateFrom;
            _mDateTo = mDateTo;
            _mReportSettingsXml = mReportSettingsXml;
            _mRequestorUserID = mRequestorUserID;
            _mRequestDate = mRequestDate;
            _mType = mType;
            __mRowState__ = ERowState.Normal;
        }
        #endregion

        #region Replace

        public override void Replace() {
            using (IDataConnection Connection = CConnectionSource.GetConnection(false)) {
                Replace(Connection);
            }
        }

        /// <summary>
        /// Looks the row up by the current ID; Update matches on the original ID, so that is set to
        /// the current ID first and the check and the write point at the same record.
        /// </summary>
        public override void Replace(IDataConnection pConnection) {
            if (SelectRow(pConnection, ID) == null) {
                // Insert writes ID as given, so the new record gets the key that was just looked
                // up.
                Insert(pConnection);
            } else {
                _mID = mID;
                Update(pConnection);
            }
        }
        #endregion

        #region Update

        public override void Update() {
            using (IDataConnection Connection = CConnectionSource.GetConnection(false)) {
                Update(Connection);
            }
        }

        /// <summary>
        /// ID is not in the set list; the record is matched by _mID, the key it had when it was
        /// loaded or last saved.
        /// </summary>
        public override void Update(IDataConnection pConnection) {
            CSqlCommand Sql = new CSqlCommand(String.Format("update TReport set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, Description={0}description, DateFrom={0}datefrom, DateTo={0}dateto, ReportSettingsXml={0}reportsettingsxml, RequestorUserID={0}requestoruserid, RequestDate={0}requestdate, Type={0}type where ID={0}___PKEY___", pConnection.ProcedureParamPrefix));
            Sql.Params.Add("deleted", mDeleted);
            Sql.Params.Add("revision", mRevision);
            Sql.Params.Add("companyid", mCompanyID);
            Sql.Params.Add("description", mDescription);
            Sql.Params.Add("datefrom", mDateFrom);
            Sql.Params.Add("dateto", mDateTo);
            Sql.Params.Add("reportsettingsxml", mReportSettingsXml);
            Sql.Params.Add("requestoruserid", mRequestorUserID);
            Sql.Params.Add("requestdate", mRequestDate);
            Sql.Params.Add("type", mType);
            Sql.Params.Add("___PKEY___", _mID);

            pConnection.Execute(Sql);
            // As in Insert, these run only after Execute returns and make the written values the
            // new originals.
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mDescription = mDescription;
            _mDateFrom = mDateFrom;
            _mDateTo = mDateTo;
            _mReportSettingsXml = mReportSettingsXml;
            _mRequestorUserID = mRequestorUserID;
            _mRequestDate = mRequestDate;
            _mType = mType;
            __mRowState__ = ERowState.Normal;
        }
        #endregion

        #region ToString

        /// <summary>
        /// Lists every current value in column order; ReportSettingsXml is cut to its first 32
        /// characters, so a 100-character XML shows only 32 of them, and a null one shows as empty.
        /// </summary>
        public override String ToString() {
            return String.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; Description={4}; DateFrom={5}; DateTo={6}; ReportSettingsXml={7}; RequestorUserID={8}; RequestDate={9}; Type={10}; ", mID, mDeleted, mRevision, mCompanyID, mDescription, mDateFrom, mDateTo, mReportSettingsXml == null ? "" : mReportSettingsXml.Length > 32 ? mReportSettingsXml.Substring(0, 32) : mReportSettingsXml, mRequestorUserID, mRequestDate, mType);
        }
        #endregion

        #region CopyTo

        /// <summary>
        /// Copies both copies of every column, RowTag and __mRowState__ into pTReportRow, which
        /// must not be null. Current values go through the target's setters, so Modify() runs
        /// there, but __mRowState__ is copied last and ends equal to this row's.
        /// </summary>
        public void CopyTo(TReportRow pTReportRow) {
            pTReportRow.ID = ID;
            pTReportRow._mID = _mID;
            pTReportRow.Deleted = Deleted;
            pTReportRow._mDeleted = _mDeleted;
            pTReportRow.Revision = Revision;
            pTReportRow._mRevision = _mRevision;
            pTReportRow.CompanyID = CompanyID;
            pTReportRow._mCompanyID = _mCompanyID;
            pTReportRow.Description = Description;
            pTReportRow._mDescription = _mDescription;
            pTReportRow.DateFrom = DateFrom;
            pTReportRow._mDateFrom = _mDateFrom;
            pTReportRow.DateTo = DateTo;
            pTReportRow._mDateTo = _mDateTo;
            pTReportRow.ReportSettingsXml = ReportSettingsXml;
            pTReportRow._mReportSettingsXml = _mReportSettingsXml;
            pTReportRow.RequestorUserID = RequestorUserID;
            pTReportRow._mRequestorUserID = _mRequestorUserID;
            pTReportRow.RequestDate = RequestDate;
            pTReportRow._mRequestDate = _mRequestDate;
            pTReportRow.Type = Type;
            pTReportRow._mType = _mType;
            pTReportRow.RowTag = RowTag;
            pTReportRow.__mRowState__ = __mRowState__;
        }

        /// <summary>
        /// Does nothing when pRow is null or of another row type.
        /// </summary>
        public void CopyTo(CRow pRow) {
            if (pRow is TReportRow) {
                CopyTo((TReportRow)pRow);
            }
        }
        #endregion

        #region GetOriginalRow

        /// <summary>
        /// Builds a new row from the original values, marked Normal; through the initializer each
        /// setter calls Modify() before __mRowState__ is set last.
        /// </summary>
        public CRow GetOriginalRow() {
            return new TReportRow {
                ID = _mID,
                Deleted = _mDeleted,
                Revision = _mRevision,
                CompanyID = _mCompanyID,
                Description = _mDescription,
                DateFrom = _mDateFrom,
                DateTo = _mDateTo,
                ReportSettingsXml = _mReportSettingsXml,
                RequestorUserID = _mRequestorUserID,
                RequestDate = _mRequestDate,
                Type = _mType,
                RowTag = RowTag,
                __mRowState__ = ERowState.Normal
            };
        }
        #endregion

        #region GetOriginalValue

        /// <summary>
        /// Same lookup as the indexer getter but over the original fields; an unknown name throws a
        /// plain Exception rather than ArgumentException, so a handler for the indexer's error does
        /// not catch this one.
        /// </summary>
        public object GetOriginalValue(String pColName) {
            switch (pColName) {
                case "ID":
                    return _mID;
                case "Deleted":
                    return _mDeleted;
                case "Revision":
                    return _mRevision;
                case "CompanyID":
                    return _mCompanyID;
                case "Description":
                    return _mDescription;
                case "DateFrom":
                    return _mDateFrom;
                case "DateTo":
                    return _mDateTo;
                case "ReportSettingsXml":
                    return _mReportSettingsXml;
                case "RequestorUserID":
                    return _mRequestorUserID;
                case "RequestDate":
                    return _mRequestDate;
                case "Type":
                    return _mType;

                default:
                    throw new Exception("Column " + pColName + " does not exists");
            }
        }
        #endregion

        #region Clone

        /// <summary>
        /// Builds the copy through the copy constructor, so originals, RowTag and state are copied
        /// too.
        /// </summary>
        public object Clone() {
            return new TReportRow(this);
        }
        #endregion

        #region CompareTo

        /// <summary>
        /// Returns a count of differing properties: 0 means all eleven are equal and each mismatch
        /// adds one, so rows differing only in Description and Type give 2. Anything that is not a
        /// TReportRow, including null, gives -1. Strings compare by value with !=, so null and ""
        /// count as different.
        /// </summary>
        public int CompareTo(object pRow) {
            var lRow1 = pRow as TReportRow;
            if (lRow1 == null) {
                return -1;
            }

            int lRes = 0;
            if (ID != lRow1.ID) lRes++;
            if (Deleted != lRow1.Deleted) lRes++;
            if (Revision != lRow1.Revision) lRes++;
            if (CompanyID != lRow1.CompanyID) lRes++;
            if (Description != lRow1.Description) lRes++;
            if (DateFrom != lRow1.DateFrom) lRes++;
            if (DateTo != lRow1.DateTo) lRes++;
            if (ReportSettingsXml != lRow1.ReportSettingsXml) lRes++;
            if (RequestorUserID != lRow1.RequestorUserID) lRes++;
            if (RequestDate != lRow1.RequestDate) lRes++;
            if (Type != lRow1.Type) lRes++;

            return lRes;
        }
        #endregion

        #region MakeNormal

        /// <summary>
        /// Accepts the current values as the originals and marks the row Normal without touching
        /// the database, so a later RevertChanges returns to these values and Delete and Update use
        /// the current ID as their key.
        /// </summary>
        public override void MakeNormal() {
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mDescription = mDescription;
            _mDateFrom = mDateFrom;
            _mDateTo = mDateTo;
            _mReportSettingsXml = mReportSettingsXml;
            _mRequestorUserID = mRequestorUserID;
            _mRequestDate = mRequestDate;
            _mType = mType;
            __mRowState__ = ERowState.Normal;
        }
        #endregion

        #region ISyncRow

        /// <summary>
        /// Explicit ISyncRow member that passes through to CRow's GetRowState, so it is reachable
        /// only through an ISyncRow reference.
        /// </summary>
        ERowState ISyncRow.GetRowState() {
            return base.GetRowState();
        }
        #endregion

    }
}
