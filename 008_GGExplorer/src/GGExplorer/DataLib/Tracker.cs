/*
 * Maps the TTracker table to an in-memory row type with change tracking, plus a table wrapper with
 * static lookups. Each column is held twice: a current value, changed by the property setters
 * after they call Modify, and an original copy. The reader constructor fills the originals,
 * Insert, Update and MakeNormal reset them to the current values, and RevertChanges copies them
 * back. Update and Delete find the stored row by the original ID, while Replace picks Insert or
 * Update by whether the current ID already exists. Methods without a connection argument get one
 * from CConnectionSource (reads pass true, writes pass false) and dispose it after delegating.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.DataLib {
    /// <summary>
    /// Row of the TTracker table with twelve columns. The schema list, both field sets, the name
    /// switches and the SQL column lists all use the same column order, so a new column must be
    /// added to each of them.
    /// </summary>
    [Serializable]
    internal class TTrackerRow : CRow, ICloneable, IComparable, ISyncRow {
        /// <summary>Column schema description</summary>
        public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(new[] {
            new CColumnSchema("ID", EDataBaseTypes.Int64, "ID", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
            , new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "Вилучений?", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
            , new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
            , new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "Компанія якої належить прилад", false, false, 0, 1, false, 0, true, "ID", "TCompany", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
            , new CColumnSchema("IMEI", EDataBaseTypes.Int64, "IMEI приладу", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
            , new CColumnSchema("Phone", EDataBaseTypes.Int64, "Телефонний номер приладу", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
            , new CColumnSchema("Settings", EDataBaseTypes.Text, "Налаштування трекера (XML)", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
            , new CColumnSchema("Blocked", EDataBaseTypes.Boolean, "Заблоковано", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
            , new CColumnSchema("TrackerFace", EDataBaseTypes.Byte, "Використовуваний клас зв'язку з трекерами", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "ETrackerFace", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
            , new CColumnSchema("SerialNumber", EDataBaseTypes.String, "Серійний номер", false, false, 0, 1, false, 0, false, "", "", "", false, false, true, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
            , new CColumnSchema("TransportID", EDataBaseTypes.Int64, "ID транспортного засобу на якому встановлено трассер", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
            , new CColumnSchema("DeviceID", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
        });
        /// <summary>
        /// Returns the single static, read-only schema list that all rows share, with one entry per
        /// column in field order. Only the CompanyID entry fills the slots holding "ID" and
        /// "TCompany", and only TrackerFace names the type ETrackerFace.
        /// </summary>
        public ReadOnlyCollection<CColumnSchema> GetColumnSchema() { return ColumnsDescription; }

        /// <summary>
        /// Current values: the reader constructor, the property setters, the indexer and CopyTo
        /// write these, and the SQL commands send them.
        /// </summary>
        private long mID;
        private System.Boolean mDeleted;
        private int mRevision;
        private long mCompanyID;
        private long mIMEI;
        private long mPhone;
        private System.String mSettings;
        private System.Boolean mBlocked;
        private ETrackerFace mTrackerFace;
        private System.String mSerialNumber;
        private long mTransportID;
        private System.Int32 mDeviceID;
        /// <summary>
        /// Original values, the last state matched with the database: filled alongside the current
        /// fields from a reader, refreshed after Insert, Update and MakeNormal, and copied back by
        /// RevertChanges; _mID is the key Update and Delete use.
        /// </summary>
        private long _mID;
        private System.Boolean _mDeleted;
        private int _mRevision;
        private long _mCompanyID;
        private long _mIMEI;
        private long _mPhone;
        private System.String _mSettings;
        private System.Boolean _mBlocked;
        private ETrackerFace _mTrackerFace;
        private System.String _mSerialNumber;
        private long _mTransportID;
        private System.Int32 _mDeviceID;
        /// <summary>
        /// Leaves every field at its default (0, false, null strings, TrackerFace 0) and does not
        /// set the row state.
        /// </summary>
        public TTrackerRow() { }
        /// <summary>
        /// Fills both current and original fields from the record's columns, matched by exact name;
        /// unknown names are skipped and absent columns keep their defaults. DBNull becomes 0,
        /// false or an empty string, so a NULL Settings reads as "" while a missing Settings column
        /// stays null.
        /// </summary>
        [DataConstructorAttribute]
        public TTrackerRow(IDataRecord pReader) {
            for (int _fieldCount = 0; _fieldCount < pReader.FieldCount; _fieldCount++) {
                switch (pReader.GetName(_fieldCount)) {
                    case "ID": mID = _mID = pReader.IsDBNull(_fieldCount) ? (long)0 : pReader.GetInt64(_fieldCount); break;
                    case "Deleted": mDeleted = _mDeleted = pReader.IsDBNull(_fieldCount) ? false : pReader.GetBoolean(_fieldCount); break;
                    case "Revision": mRevision = _mRevision = pReader.IsDBNull(_fieldCount) ? (int)0 : pReader.GetInt32(_fieldCount); break;
                    case "CompanyID": mCompanyID = _mCompanyID = pReader.IsDBNull(_fieldCount) ? (long)0 : pReader.GetInt64(_fieldCount); break;
                    case "IMEI": mIMEI = _mIMEI = pReader.IsDBNull(_fieldCount) ? (long)0 : pReader.GetInt64(_fieldCount); break;
                    case "Phone": mPhone = _mPhone = pReader.IsDBNull(_fieldCount) ? (long)0 : pReader.GetInt64(_fieldCount); break;
                    case "Settings": mSettings = _mSettings = pReader.IsDBNull(_fieldCount) ? "" : pReader.GetString(_fieldCount); break;
                    case "Blocked": mBlocked = _mBlocked = pReader.IsDBNull(_fieldCount) ? false : pReader.GetBoolean(_fieldCount); break;
                    // Read as a single byte and cast to the enum; the cast does not check that the
                    // byte is a named member.
                    case "TrackerFace": mTrackerFace = _mTrackerFace = (ETrackerFace)(pReader.IsDBNull(_fieldCount) ? (byte)0 : pReader.GetByte(_fieldCount)); break;
                    case "SerialNumber": mSerialNumber = _mSerialNumber = pReader.IsDBNull(_fieldCount) ? "" : pReader.GetString(_fieldCount); break;
                    case "TransportID": mTransportID = _mTransportID = pReader.IsDBNull(_fieldCount) ? (long)0 : pReader.GetInt64(_fieldCount); break;
                    case "DeviceID": mDeviceID = _mDeviceID = pReader.IsDBNull(_fieldCount) ? (int)0 : pReader.GetInt32(_fieldCount); break;
                }
            }
            // Marked Normal because the values were just read from the database.
            __mRowState__ = ERowState.Normal;
        }

        /// <summary>
        /// Takes current values, original values, RowTag and row state from pRow through CopyTo;
        /// Clone relies on this constructor.
        /// </summary>
        public TTrackerRow(TTrackerRow pRow) {
            pRow.CopyTo(this);
        }
        /// <summary>
        /// Each setter calls Modify before storing, with no equality check, so Modify runs even
        /// when the new value equals the old one.
        /// </summary>
        [System.ComponentModel.Browsable(false), System.ComponentModel.ReadOnly(false), System.ComponentModel.Description("ID"), System.ComponentModel.Category("")]
        public long ID { get { return mID; } set { Modify(); mID = value; } }
        [System.ComponentModel.Browsable(false), System.ComponentModel.ReadOnly(false), System.ComponentModel.Description("Вилучений?"), System.ComponentModel.Category("")]
        public System.Boolean Deleted { get { return mDeleted; } set { Modify(); mDeleted = value; } }
        [System.ComponentModel.Browsable(false), System.ComponentModel.ReadOnly(false), System.ComponentModel.Description("Revision"), System.ComponentModel.Category("")]
        public int Revision { get { return mRevision; } set { Modify(); mRevision = value; } }
        [System.ComponentModel.Browsable(false), System.ComponentModel.ReadOnly(false), System.ComponentModel.Description("Компанія якої належить прилад"), System.ComponentModel.Category("")]
        public long CompanyID { get { return mCompanyID; } set { Modify(); mCompanyID = value; } }
        [System.ComponentModel.Browsable(false), System.ComponentModel.ReadOnly(false), System.ComponentModel.Description("IMEI приладу"), System.ComponentModel.Category("")]
        public long IMEI { get { return mIMEI; } set { Modify(); mIMEI = value; } }
        [System.ComponentModel.Browsable(false), System.ComponentModel.ReadOnly(false), System.ComponentModel.Description("Телефонний номер приладу"), System.ComponentModel.Category("")]
        public long Phone { get { return mPhone; } set { Modify(); mPhone = value; } }
        [System.ComponentModel.Browsable(false), System.ComponentModel.ReadOnly(false), System.ComponentModel.Description("Налаштування трекера (XML)"), System.ComponentModel.Category("")]
        public System.String Settings { get { return mSettings; } set { Modify(); mSettings = value; } }
        [System.ComponentModel.Browsable(false), System.ComponentModel.ReadOnly(false), System.ComponentModel.Description("Заблоковано"), System.ComponentModel.Category("")]
        public System.Boolean Blocked { get { return mBlocked; } set { Modify(); mBlocked = value; } }
        [System.ComponentModel.Browsable(false), System.ComponentModel.ReadOnly(false), System.ComponentModel.Description("Використовуваний клас зв'язку з трекерами"), System.ComponentModel.Category("")]
        public ETrackerFace TrackerFace { get { return mTrackerFace; } set { Modify(); mTrackerFace = value; } }
        [System.ComponentModel.Browsable(false), System.ComponentModel.ReadOnly(false), System.ComponentModel.Description("Серійний номер"), System.ComponentModel.Category("")]
        public System.String SerialNumber { get { return mSerialNumber; } set { Modify(); mSerialNumber = value; } }
        [System.ComponentModel.Browsable(false), System.ComponentModel.ReadOnly(false), System.ComponentModel.Description("ID транспортного засобу на якому встановлено трассер"), System.ComponentModel.Category("")]
        public long TransportID { get { return mTransportID; } set { Modify(); mTransportID = value; } }
        [System.ComponentModel.Browsable(false), System.ComponentModel.ReadOnly(false), System.ComponentModel.Description(""), System.ComponentModel.Category("")]
        public int DeviceID { get { return mDeviceID; } set { Modify(); mDeviceID = value; } }

        /// <summary>
        /// Name-based access to current values with exact, case-sensitive column names; an unknown
        /// name throws ArgumentException.
        /// </summary>
        public object this[string pColName] {
            get {
                switch (pColName) {
                    case "ID": return mID;
                    case "Deleted": return mDeleted;
                    case "Revision": return mRevision;
                    case "CompanyID": return mCompanyID;
                    case "IMEI": return mIMEI;
                    case "Phone": return mPhone;
                    case "Settings": return mSettings;
                    case "Blocked": return mBlocked;
                    case "TrackerFace": return mTrackerFace;
                    case "SerialNumber": return mSerialNumber;
                    case "TransportID": return mTransportID;
                    case "DeviceID": return mDeviceID;
                    default: throw new ArgumentException("Column with name " + pColName + " does not exists");
                }
            }
            // Unboxes to the exact column type, so a boxed int for "ID" or a boxed long for
            // "Revision" throws InvalidCastException, and null throws for every value-type column.
            set {
                switch (pColName) {
                    case "ID": mID = (long)value; break;
                    case "Deleted": mDeleted = (bool)value; break;
                    case "Revision": mRevision = (int)value; break;
                    case "CompanyID": mCompanyID = (long)value; break;
                    case "IMEI": mIMEI = (long)value; break;
                    case "Phone": mPhone = (long)value; break;
                    case "Settings": mSettings = (string)value; break;
                    case "Blocked": mBlocked = (bool)value; break;
                    case "TrackerFace": mTrackerFace = (ETrackerFace)value; break;
                    case "SerialNumber": mSerialNumber = (string)value; break;
                    case "TransportID": mTransportID = (long)value; break;
                    case "DeviceID": mDeviceID = (int)value; break;
                    default: throw new ArgumentException("Column with name " + pColName + " does not exists");
                }
            }
        }

        /// <summary>
        /// Discards in-memory edits by copying each original column value back to its current
        /// field.
        /// </summary>
        public override void RevertChanges() {
            mID = _mID;
            mDeleted = _mDeleted;
            mRevision = _mRevision;
            mCompanyID = _mCompanyID;
            mIMEI = _mIMEI;
            mPhone = _mPhone;
            mSettings = _mSettings;
            mBlocked = _mBlocked;
            mTrackerFace = _mTrackerFace;
            mSerialNumber = _mSerialNumber;
            mTransportID = _mTransportID;
            mDeviceID = _mDeviceID;
        }
        /// <summary>
        /// Looks up the given ID, not this row's own ID, and returns null when nothing matches;
        /// Replace uses the connection overload to test whether a row exists.
        /// </summary>
        public CRow SelectRow(long pID) {
            using (IDataConnection _conn = CConnectionSource.GetConnection(true)) {
                return SelectRow(_conn, pID);
            }
        }
        public CRow SelectRow(IDataConnection pConnection, long pID) {
            CSqlCommand cmd = new CSqlCommand("select * from TTracker where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            cmd.Params.Add("___PKEY___", pID);
            CEventList<TTrackerRow> _list = pConnection.Query<TTrackerRow>(cmd);
            if (_list.Count <= 0) { return null; }
            return _list[0];
        }
        public override void Delete() {
            using (IDataConnection _conn = CConnectionSource.GetConnection(false)) {
                Delete(_conn);
            }
        }
        /// <summary>
        /// Deletes by the original ID _mID, so after ID is changed in memory the row stored under
        /// the read or last-saved ID is the one removed. The in-memory fields and row state are not
        /// changed.
        /// </summary>
        public override void Delete(IDataConnection pConnection) {
            CSqlCommand _command = new CSqlCommand("delete from TTracker where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            _command.Params.Add("___PKEY___", _mID);
            pConnection.Execute(_command);
        }
        public override void Insert() {
            using (IDataConnection _conn = CConnectionSource.GetConnection(false)) {
                Insert(_conn);
            }
        }
        /// <summary>
        /// Writes every column, ID included, from the current values. Params receives the
        /// lower-case names without the ProcedureParamPrefix that the SQL text places before them.
        /// </summary>
        public override void Insert(IDataConnection pConnection) {
            CSqlCommand _command = new CSqlCommand(String.Format("insert into TTracker (ID, Deleted, Revision, CompanyID, IMEI, Phone, Settings, Blocked, TrackerFace, SerialNumber, TransportID, DeviceID) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}imei, {0}phone, {0}settings, {0}blocked, {0}trackerface, {0}serialnumber, {0}transportid, {0}deviceid)", pConnection.ProcedureParamPrefix));
            _command.Params.Add("id", mID);
            _command.Params.Add("deleted", mDeleted);
            _command.Params.Add("revision", mRevision);
            _command.Params.Add("companyid", mCompanyID);
            _command.Params.Add("imei", mIMEI);
            _command.Params.Add("phone", mPhone);
            _command.Params.Add("settings", mSettings);
            _command.Params.Add("blocked", mBlocked);
            _command.Params.Add("trackerface", mTrackerFace);
            _command.Params.Add("serialnumber", mSerialNumber);
            _command.Params.Add("transportid", mTransportID);
            _command.Params.Add("deviceid", mDeviceID);
            pConnection.Execute(_command);
            // Reached only when Execute returns; if it throws, the row keeps its previous
            // originals and state.
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mIMEI = mIMEI;
            _mPhone = mPhone;
            _mSettings = mSettings;
            _mBlocked = mBlocked;
            _mTrackerFace = mTrackerFace;
            _mSerialNumber = mSerialNumber;
            _mTransportID = mTransportID;
            _mDeviceID = mDeviceID;
            __mRowState__ = ERowState.Normal;
        }
        public override void Replace() {
            using (IDataConnection _conn = CConnectionSource.GetConnection(false)) {
                Replace(_conn);
            }
        }
        public override void Replace(IDataConnection pConnection) {
            // The lookup uses the current ID, while Update matches on the original ID, so that is
            // set to the current ID first.
            if (SelectRow(pConnection, ID) == null) {
                // No stored row has the current ID, so the full row, ID included, is inserted.
                Insert(pConnection);
            } else {
                _mID = mID;
                Update(pConnection);
            }
        }
        public override void Update() {
            using (IDataConnection _conn = CConnectionSource.GetConnection(false)) {
                Update(_conn);
            }
        }
        /// <summary>
        /// The SET list leaves ID out and the WHERE clause uses the original ID, so the statement
        /// targets the row this object was read or last saved as.
        /// </summary>
        public override void Update(IDataConnection pConnection) {
            CSqlCommand _command = new CSqlCommand(String.Format("update TTracker set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, IMEI={0}imei, Phone={0}phone, Settings={0}settings, Blocked={0}blocked, TrackerFace={0}trackerface, SerialNumber={0}serialnumber, TransportID={0}transportid, DeviceID={0}deviceid where ID={0}___PKEY___", pConnection.ProcedureParamPrefix));
            _command.Params.Add("deleted", mDeleted);
            _command.Params.Add("revision", mRevision);
            _command.Params.Add("companyid", mCompanyID);
            _command.Params.Add("imei", mIMEI);
            _command.Params.Add("phone", mPhone);
            _command.Params.Add("settings", mSettings);
            _command.Params.Add("blocked", mBlocked);
            _command.Params.Add("trackerface", mTrackerFace);
            _command.Params.Add("serialnumber", mSerialNumber);
            _command.Params.Add("transportid", mTransportID);
            _command.Params.Add("deviceid", mDeviceID);
            _command.Params.Add("___PKEY___", _mID);
            pConnection.Execute(_command);
            // The originals, _mID included, take the current values, so a following Update, Delete
            // or RevertChanges works from what was just written.
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mIMEI = mIMEI;
            _mPhone = mPhone;
            _mSettings = mSettings;
            _mBlocked = mBlocked;
            _mTrackerFace = mTrackerFace;
            _mSerialNumber = mSerialNumber;
            _mTransportID = mTransportID;
            _mDeviceID = mDeviceID;
            __mRowState__ = ERowState.Normal;
        }
        /// <summary>
        /// Settings is cut to its first 32 characters (a 100-character XML shows 32) and null shows
        /// as empty. Null SerialNumber also prints empty, because String.Format writes null
        /// arguments as empty text.
        /// </summary>
        public override string ToString() {
            return String.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; IMEI={4}; Phone={5}; Settings={6}; Blocked={7}; TrackerFace={8}; SerialNumber={9}; TransportID={10}; DeviceID={11}; ", mID, mDeleted, mRevision, mCompanyID, mIMEI, mPhone, mSettings == null ? "" : mSettings.Length > 32 ? mSettings.Substring(0, 32) : mSettings, mBlocked, mTrackerFace, mSerialNumber, mTransportID, mDeviceID);
        }
        /// <summary>
        /// Current values go through the target's setters, so Modify runs on the target once per
        /// column. Row state is copied last, so the target ends with this row's state whatever
        /// those calls did.
        /// </summary>
        public void CopyTo(TTrackerRow pTTrackerRow) {
            pTTrackerRow.ID = ID; pTTrackerRow._mID = _mID;
            pTTrackerRow.Deleted = Deleted; pTTrackerRow._mDeleted = _mDeleted;
            pTTrackerRow.Revision = Revision; pTTrackerRow._mRevision = _mRevision;
            pTTrackerRow.CompanyID = CompanyID; pTTrackerRow._mCompanyID = _mCompanyID;
            pTTrackerRow.IMEI = IMEI; pTTrackerRow._mIMEI = _mIMEI;
            pTTrackerRow.Phone = Phone; pTTrackerRow._mPhone = _mPhone;
            pTTrackerRow.Settings = Settings; pTTrackerRow._mSettings = _mSettings;
            pTTrackerRow.Blocked = Blocked; pTTrackerRow._mBlocked = _mBlocked;
            pTTrackerRow.TrackerFace = TrackerFace; pTTrackerRow._mTrackerFace = _mTrackerFace;
            pTTrackerRow.SerialNumber = SerialNumber; pTTrackerRow._mSerialNumber = _mSerialNumber;
            pTTrackerRow.TransportID = TransportID; pTTrackerRow._mTransportID = _mTransportID;
            pTTrackerRow.DeviceID = DeviceID; pTTrackerRow._mDeviceID = _mDeviceID;
            pTTrackerRow.RowTag = RowTag; pTTrackerRow.__mRowState__ = __mRowState__;
        }
        /// <summary>
        /// Copies only when pRow is a TTrackerRow; any other CRow, or null, is ignored.
        /// </summary>
        public void CopyTo(CRow pRow) { if (pRow is TTrackerRow) { CopyTo(pRow as TTrackerRow); } }
        /// <summary>
        /// Builds a detached row whose current values are this row's originals, with the same
        /// RowTag. Initializer assignments run in order, so the setters' Modify calls happen first
        /// and the final assignment marks the row Normal.
        /// </summary>
        public CRow GetOriginalRow() {
            return new TTrackerRow() { ID = _mID, Deleted = _mDeleted, Revision = _mRevision, CompanyID = _mCompanyID, IMEI = _mIMEI, Phone = _mPhone, Settings = _mSettings, Blocked = _mBlocked, TrackerFace = _mTrackerFace, SerialNumber = _mSerialNumber, TransportID = _mTransportID, DeviceID = _mDeviceID, RowTag = RowTag, __mRowState__ = ERowState.Normal };
        }
        /// <summary>
        /// Original-value counterpart of the indexer getter; an unknown name throws a plain
        /// Exception rather than ArgumentException.
        /// </summary>
        public object GetOriginalValue(string pColName) {
            switch (pColName) {
                case "ID": return _mID;
                case "Deleted": return _mDeleted;
                case "Revision": return _mRevision;
                case "CompanyID": return _mCompanyID;
                case "IMEI": return _mIMEI;
                case "Phone": return _mPhone;
                case "Settings": return _mSettings;
                case "Blocked": return _mBlocked;
                case "TrackerFace": return _mTrackerFace;
                case "SerialNumber": return _mSerialNumber;
                case "TransportID": return _mTransportID;
                case "DeviceID": return _mDeviceID;
                default: throw new Exception("Column " + pColName + " does not exists");
            }
        }
        /// <summary>
        /// The copy shares the same immutable string instances.
        /// </summary>
        public object Clone() { return new TTrackerRow(this); }
        /// <summary>
        /// Returns -1 when pRow is null or not a TTrackerRow, otherwise the number of current
        /// column values that differ, from 0 to 12. Rows differing only in Phone and Blocked give
        /// 2. Strings compare by value, and originals, RowTag and row state are ignored.
        /// </summary>
        public int CompareTo(object pRow) {
            TTrackerRow _row = pRow as TTrackerRow;
            if (_row == null) { return -1; }
            int _count = 0;
            if (ID != _row.ID) { _count++; }
            if (Deleted != _row.Deleted) { _count++; }
            if (Revision != _row.Revision) { _count++; }
            if (CompanyID != _row.CompanyID) { _count++; }
            if (IMEI != _row.IMEI) { _count++; }
            if (Phone != _row.Phone) { _count++; }
            if (Settings != _row.Settings) { _count++; }
            if (Blocked != _row.Blocked) { _count++; }
            if (TrackerFace != _row.TrackerFace) { _count++; }
            if (SerialNumber != _row.SerialNumber) { _count++; }
            if (TransportID != _row.TransportID) { _count++; }
            if (DeviceID != _row.DeviceID) { _count++; }
            return _count;
        }
        /// <summary>
        /// Accepts the current values as the new baseline without touching the database. Afterwards
        /// RevertChanges returns to these values, and Update and Delete target the current ID.
        /// </summary>
        public override void MakeNormal() {
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mIMEI = mIMEI;
            _mPhone = mPhone;
            _mSettings = mSettings;
            _mBlocked = mBlocked;
            _mTrackerFace = mTrackerFace;
            _mSerialNumber = mSerialNumber;
            _mTransportID = mTransportID;
            _mDeviceID = mDeviceID;

            __mRowState__ = ERowState.Normal;
        }
        /// <summary>
        /// Explicit ISyncRow implementation that forwards to the inherited GetRowState.
        /// </summary>
        ERowState ISyncRow.GetRowState() { return GetRowState(); }
    }
    /// <summary>
    /// Wraps the TTracker table: both constructors set the primary key column and table name on the
    /// CTable base, and the second also adopts pRows as the row list.
    /// </summary>
    [Serializable, System.ComponentModel.DataObject(true)]
    internal class TTracker : CTable<TTrackerRow> {
        public TTracker() { mPKeyName = "ID"; mTableName = "TTracker"; }
        public TTracker(CEventList<TTrackerRow> pRows) { mRows = pRows; mPKeyName = "ID"; mTableName = "TTracker"; }

        public static TTrackerRow SelectRow(long pID) {
            using (IDataConnection _conn = CConnectionSource.GetConnection(true)) {
                return SelectRow(_conn, pID);
            }
        }
        /// <summary>
        /// Static lookup typed as TTrackerRow; returns null when nothing matches and the first row
        /// if several share the ID.
        /// </summary>
        public static TTrackerRow SelectRow(IDataConnection pConnection, long pID) {
            CSqlCommand cmd = new CSqlCommand("select * from TTracker where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            cmd.Params.Add("___PKEY___", pID);
            CEventList<TTrackerRow> _list = pConnection.Query<TTrackerRow>(cmd);
            if (_list.Count <= 0) { return null; }
            return _list[0];
        }

        public static CEventList<TTrackerRow> GrabAllRows() {
            using (IDataConnection _conn = CConnectionSource.GetConnection(true)) {
                return GrabAllRows(_conn);
            }
        }
        /// <summary>
        /// Reads the whole table with no filter, so rows whose Deleted flag is set are returned
        /// too.
        /// </summary>
        public static CEventList<TTrackerRow> GrabAllRows(IDataConnection pConnection) {
            CSqlCommand _command = new CSqlCommand("select * from TTracker");
            return pConnection.Query<TTrackerRow>(_command);
        }
    }
}
