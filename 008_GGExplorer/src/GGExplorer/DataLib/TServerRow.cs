/*
 * Holds one record of the TServer table and moves it to and from the database. Every column is
 * kept twice: an m-field with the current value and an _m-field with the value as last loaded or
 * saved. The reader constructor, Insert, Update and MakeNormal make the two sets equal and mark
 * the row Normal. RevertChanges copies the snapshot back over the current values. Delete and
 * Update find the stored record by the snapshot ID, so an ID edited in memory still reaches the
 * record it came from. The column names are written out by hand in the schema list, reader switch,
 * indexer and SQL text, so adding a column means changing each of them.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.DataLib {
  [Serializable()]
  internal class TServerRow : CRow, ICloneable, IComparable, ISyncRow {
		/// <summary>
		/// Current values, changed through the properties, the indexer, CopyTo and RevertChanges.
		/// </summary>
		private long mID;
		private bool mDeleted;
		private int mRevision;
		private long mCompanyID;
		private string mName;
		private string mHostName;
		private int mPort;
		private int mLastMachineID;
		private bool mLocalEnabled;

		/// <summary>
		/// Snapshot of the values as last read or written. Delete and Update use _mID as the key,
		/// and GetOriginalValue and GetOriginalRow read from here.
		/// </summary>
		private long _mID;
		private bool _mDeleted;
		private int _mRevision;
		private long _mCompanyID;
		private string _mName;
		private string _mHostName;
		private int _mPort;
		private int _mLastMachineID;
		private bool _mLocalEnabled;
		
		public ReadOnlyCollection<CColumnSchema> GetColumnSchema() { return ColumnsDescription; }
		
		public TServerRow()
		: base() {
		} // constructor

		#region поля
		[Browsable(false)]
		[Description("ID (реально використовуються тільки нижні 4 біти)")]
		[Category("")]
		[ReadOnly(false)]
		public long ID {
			get { return mID; }
			set {
				Modify();
				mID = value;
			} // set
		} // ID

		[Browsable(false)]
		[Description("Вилучений?")]
		[Category("")]
		[ReadOnly(false)]
		public bool Deleted {
			get { return mDeleted; }
			set {
				Modify();
				mDeleted = value;
			} // set
		} // Deleted

		[Browsable(false)]
		[Description("Revision")]
		[Category("")]
		[ReadOnly(false)]
		public int Revision {
			get { return mRevision; }
			set {
				Modify();
				mRevision = value;
			} // set
		} // Revision

		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public long CompanyID {
			get { return mCompanyID; }
			set {
				Modify();
				mCompanyID = value;
			} // set
		} // CompanyID

		[Browsable(false)]
		[Description("Назва")]
		[Category("")]
		[ReadOnly(false)]
		public string Name {
			get { return mName; }
			set {
				Modify();
				mName = value;
			} // set
		} // Name

		[Browsable(false)]
		[Description("Хост")]
		[Category("")]
		[ReadOnly(false)]
		public string HostName {
			get { return mHostName; }
			set {
				Modify();
				mHostName = value;
			} // set
		} // HostName

		[Browsable(false)]
		[Description("Порт")]
		[Category("")]
		[ReadOnly(false)]
		public int Port {
			get { return mPort; }
			set {
				Modify();
				mPort = value;
			} // set
		} // Port

		[Browsable(false)]
		[Description("Останній ID клієнтської машини виданий даними сервер")]
		[Category("")]
		[ReadOnly(false)]
		public int LastMachineID {
			get { return mLastMachineID; }
			set {
				Modify();
				mLastMachineID = value;
			} // set
		} // LastMachineID

		[Browsable(false)]
		[Description("Показує чи використовувати цей сервер для цього хоста.")]
		[Category("")]
		[ReadOnly(false)]
		public bool LocalEnabled {
			get { return mLocalEnabled; }
			set {
				Modify();
				mLocalEnabled = value;
			} // set
		} // LocalEnabled
		#endregion ПОЛЯ

		/// <summary>
		/// One schema entry per column, in the same order as the INSERT column list. Keep it in
		/// step with the fields and the name switches when a column changes.
		/// </summary>
		public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(
			new CColumnSchema[] {
				new CColumnSchema("ID", EDataBaseTypes.Int64, "ID (реально використовуються тільки нижні 4 біти)", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "Вилучений?", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Name", EDataBaseTypes.String, "Назва", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("HostName", EDataBaseTypes.String, "Хост", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Port", EDataBaseTypes.Int32, "Порт", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("LastMachineID", EDataBaseTypes.Int32, "Останній ID клієнтської машини виданий даними сервер", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("LocalEnabled", EDataBaseTypes.Boolean, "Показує чи використовувати цей сервер для цього хоста.", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
			});

		#region конструктори
		/// <summary>
		/// Columns are matched by name, so their order in the result set does not matter and
		/// unknown columns are skipped. A DBNull Name becomes "", but a Name column missing from
		/// the reader leaves mName null. Both value sets are filled, so the new row starts with no
		/// pending changes.
		/// </summary>
		[DataConstructorAttribute()]
		public TServerRow(IDataRecord pReader)
		: this() {
			for (int i = 0; i < pReader.FieldCount; i++) {
				switch (pReader.GetName(i)) {
					case "ID":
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
					case "Name":
						mName = _mName = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;
					case "HostName":
						mHostName = _mHostName = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;
					case "Port":
						mPort = _mPort = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i);
						break;
					case "LastMachineID":
						mLastMachineID = _mLastMachineID = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i);
						break;
					case "LocalEnabled":
						mLocalEnabled = _mLocalEnabled = pReader.IsDBNull(i) ? false : pReader.GetBoolean(i);
						break;
				} // switch
			} // for

			// Set last, after the fields, so the row ends up Normal whatever the field loading
			// did.
			__mRowState__ = ERowState.Normal;
		} // constructor

    /// <summary>
    /// CopyTo goes through the setters, which call Modify on this new row, and then copies the row
    /// state last, so the clone ends up in the source's state.
    /// </summary>
    public TServerRow(TServerRow pRow) {
      pRow.CopyTo(this);
    } // constructor
		#endregion конструктори

		#region доступ до полів по імени
		/// <summary>
		/// Names must match exactly, including case. Unknown names throw ArgumentException.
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
					case "Name":
						return mName;
					case "HostName":
						return mHostName;
					case "Port":
						return mPort;
					case "LastMachineID":
						return mLastMachineID;
					case "LocalEnabled":
						return mLocalEnabled;
					default:
						throw new ArgumentException("Column with name " + pColName + " does not exists");
				} // switch
			} // get
			// Writes straight to the field without going through Modify. Each cast is an unboxing,
			// so the boxed type must match exactly: a boxed int assigned to "ID" throws
			// InvalidCastException, because ID expects a long.
			set {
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
					case "Name":
						mName = (string)value;
						break;
					case "HostName":
						mHostName = (string)value;
						break;
					case "Port":
						mPort = (int)value;
						break;
					case "LastMachineID":
						mLastMachineID = (int)value;
						break;
					case "LocalEnabled":
						mLocalEnabled = (bool)value;
						break;
					default:
						throw new ArgumentException("Column with name " + pColName + " does not exists");
				} // switch
			} // set
		} // this[ key ]
		#endregion доступ до полів по імени

		#region загальне
		/// <summary>
		/// Restores every current value from the snapshot. The row state is not set here.
		/// </summary>
		public override void RevertChanges() {
			mID = _mID;
			mDeleted = _mDeleted;
			mRevision = _mRevision;
			mCompanyID = _mCompanyID;
			mName = _mName;
			mHostName = _mHostName;
			mPort = _mPort;
			mLastMachineID = _mLastMachineID;
			mLocalEnabled = _mLocalEnabled;

		} // RevertChanges

		public CRow SelectRow(long pID) {
			using (IDataConnection connection = CConnectionSource.GetConnection(true)) {
				return SelectRow(connection, pID);
			}
		}

		/// <summary>
		/// Does the same lookup as TServer.SelectRow and returns a new row loaded from the
		/// database, not this instance. Returns null when no record has that ID.
		/// </summary>
		public CRow SelectRow(IDataConnection pConnection, long pID) {
			CSqlCommand sqlCommand = new CSqlCommand("select * from TServer where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			sqlCommand.Params.Add("___PKEY___", pID);
			CEventList<TServerRow> rows = pConnection.Query<TServerRow>(sqlCommand);
			if (rows.Count <= 0) { return null; }
			return rows[0];
		}

		public override void Delete() {
			using (IDataConnection connection = CConnectionSource.GetConnection(false)) {
				Delete(connection);
			} // using
		} // Delete

		public override void Delete(IDataConnection pConnection) {
			CSqlCommand sqlCommand = new CSqlCommand("delete from TServer where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			// Keyed on the snapshot ID. If the ID was loaded as 5 and then set to 7, the record
			// with ID 5 is deleted.
			sqlCommand.Params.Add("___PKEY___", _mID);
			pConnection.Execute(sqlCommand);
		} // Delete

		public override void Insert() {
			using (IDataConnection connection = CConnectionSource.GetConnection(false)) {
				Insert(connection);
			} // using
		} // Insert

		public override void Insert(IDataConnection pConnection) {
			// Unlike Update, this statement writes ID too. The parameter names are lower case and
			// use the same prefix as the markers in the SQL.
			CSqlCommand sqlCommand = new CSqlCommand(string.Format("insert into TServer (ID, Deleted, Revision, CompanyID, Name, HostName, Port, LastMachineID, LocalEnabled) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}name, {0}hostname, {0}port, {0}lastmachineid, {0}localenabled)", pConnection.ProcedureParamPrefix));
			sqlCommand.Params.Add("id", mID);
			sqlCommand.Params.Add("deleted", mDeleted);
			sqlCommand.Params.Add("revision", mRevision);
			sqlCommand.Params.Add("companyid", mCompanyID);
			sqlCommand.Params.Add("name", mName);
			sqlCommand.Params.Add("hostname", mHostName);
			sqlCommand.Params.Add("port", mPort);
			sqlCommand.Params.Add("lastmachineid", mLastMachineID);
			sqlCommand.Params.Add("localenabled", mLocalEnabled);
			pConnection.Execute(sqlCommand);

			// Runs only after Execute returns. If Execute throws, the snapshot and the row state
			// stay as they were.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mHostName = mHostName;
			_mPort = mPort;
			_mLastMachineID = mLastMachineID;
			_mLocalEnabled = mLocalEnabled;

			__mRowState__ = ERowState.Normal;
		} // Insert

		public override void Replace() {
			using (IDataConnection connection = CConnectionSource.GetConnection(false)) {
				Replace(connection);
			} // using
		} // Replace

		/// <summary>
		/// Existence is checked by the current ID. Update, however, matches on the original ID, so
		/// that is set to the current ID first and the record checked is the one updated.
		/// </summary>
		public override void Replace(IDataConnection pConnection) {
			// The existence check uses the connection passed in, so it shares whatever context the
			// caller opened.
			CRow row = SelectRow(pConnection, ID);
			if (row == null ) {
				Insert(pConnection);
			} else {
				_mID = mID;
				Update(pConnection);
			}
		} // Replace

		public override void Update() {
			using (IDataConnection connection = CConnectionSource.GetConnection(false)) {
				Update(connection);
			}; // using
		} // Update

		public override void Update(IDataConnection pConnection) {
			// ID is not in the SET list. The WHERE clause matches the snapshot ID through the
			// ___PKEY___ parameter.
			CSqlCommand sqlCommand = new CSqlCommand(string.Format("update TServer set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, Name={0}name, HostName={0}hostname, Port={0}port, LastMachineID={0}lastmachineid, LocalEnabled={0}localenabled where ID={0}___PKEY___", pConnection.ProcedureParamPrefix));
			sqlCommand.Params.Add("deleted", mDeleted);
			sqlCommand.Params.Add("revision", mRevision);
			sqlCommand.Params.Add("companyid", mCompanyID);
			sqlCommand.Params.Add("name", mName);
			sqlCommand.Params.Add("hostname", mHostName);
			sqlCommand.Params.Add("port", mPort);
			sqlCommand.Params.Add("lastmachineid", mLastMachineID);
			sqlCommand.Params.Add("localenabled", mLocalEnabled);
			sqlCommand.Params.Add("___PKEY___", _mID);
			pConnection.Execute(sqlCommand);

			// After a successful write, the current values become the new snapshot, so a later
			// RevertChanges returns to what was just saved.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mHostName = mHostName;
			_mPort = mPort;
			_mLastMachineID = mLastMachineID;
			_mLocalEnabled = mLocalEnabled;

			__mRowState__ = ERowState.Normal;
		} // Update

		public override string ToString() {
			// Shows the current values only, not the snapshot.
			return string.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; Name={4}; HostName={5}; Port={6}; LastMachineID={7}; LocalEnabled={8}; ", mID, mDeleted, mRevision, mCompanyID, mName, mHostName, mPort, mLastMachineID, mLocalEnabled);
		} // ToString

    public void CopyTo(TServerRow pTServerRow) {
      // Each pair first sets the target's current value through its setter, then copies the
      // snapshot value directly, so the target keeps this row's pending changes.
      pTServerRow.ID = ID; pTServerRow._mID = _mID;
      pTServerRow.Deleted = Deleted; pTServerRow._mDeleted = _mDeleted;
      pTServerRow.Revision = Revision; pTServerRow._mRevision = _mRevision;
      pTServerRow.CompanyID = CompanyID; pTServerRow._mCompanyID = _mCompanyID;
      pTServerRow.Name = Name; pTServerRow._mName = _mName;
      pTServerRow.HostName = HostName; pTServerRow._mHostName = _mHostName;
      pTServerRow.Port = Port; pTServerRow._mPort = _mPort;
      pTServerRow.LastMachineID = LastMachineID; pTServerRow._mLastMachineID = _mLastMachineID;
      pTServerRow.LocalEnabled = LocalEnabled; pTServerRow._mLocalEnabled = _mLocalEnabled;

      pTServerRow.RowTag = RowTag;
      // Copied last so that the Modify calls made by the setters above do not decide the target's
      // final state.
      pTServerRow.__mRowState__ = __mRowState__;
    } // CopyTo

    public void CopyTo(CRow pRow) {
      // Any other type, or null, is ignored without an error.
      if (pRow is TServerRow) { CopyTo((TServerRow)pRow); }
    } // CopyTo

    public CRow GetOriginalRow() {
      // The initializer assigns members in the order listed, so the Normal state set last
      // overrides whatever the setters' Modify calls did. Only the current values are filled: the
      // new row's own snapshot fields stay at 0, false or null.
      return new TServerRow() {
        ID = _mID,
        Deleted = _mDeleted,
        Revision = _mRevision,
        CompanyID = _mCompanyID,
        Name = _mName,
        HostName = _mHostName,
        Port = _mPort,
        LastMachineID = _mLastMachineID,
        LocalEnabled = _mLocalEnabled,

        RowTag = RowTag,
        __mRowState__ = ERowState.Normal
      };
    } // GetOriginalRow

    /// <summary>
    /// Reads the snapshot instead of the current values. An unknown name throws a plain Exception,
    /// unlike the indexer's ArgumentException.
    /// </summary>
    public object GetOriginalValue(string pColName) {
      switch (pColName) {
        case "ID":
          return _mID;
        case "Deleted":
          return _mDeleted;
        case "Revision":
          return _mRevision;
        case "CompanyID":
          return _mCompanyID;
        case "Name":
          return _mName;
        case "HostName":
          return _mHostName;
        case "Port":
          return _mPort;
        case "LastMachineID":
          return _mLastMachineID;
        case "LocalEnabled":
          return _mLocalEnabled;
        default:
          throw new Exception("Column " + pColName + " does not exists");
      } // swithc
    } // GetOriginalValue
		#endregion загальне

		#region ICloneable, IComparable, ISyncRow
		/// <summary>
		/// Builds the clone through the copy constructor, so it carries the same values, snapshot,
		/// RowTag and state.
		/// </summary>
		public object Clone() { return new TServerRow(this); }
    /// <summary>
    /// Returns how many of the nine columns differ, from 0 to 9, and -1 when the argument is null
    /// or not a TServerRow. For example, rows that differ only in Name and Port give 2. Two
    /// TServerRows never give a negative result, so this measures difference, not sort order. The
    /// strings are compared by value, so a null Name and "" count as different.
    /// </summary>
    public int CompareTo(object pRow) {
      TServerRow row = pRow as TServerRow;
      if (row == null) { return -1; }
      int result = 0;
      if (ID != row.ID) { result++; }
      if (Deleted != row.Deleted) { result++; }
      if (Revision != row.Revision) { result++; }
      if (CompanyID != row.CompanyID) { result++; }
      if (Name != row.Name) { result++; }
      if (HostName != row.HostName) { result++; }
      if (Port != row.Port) { result++; }
      if (LastMachineID != row.LastMachineID) { result++; }
      if (LocalEnabled != row.LocalEnabled) { result++; }
      return result;
    } // CompareTo
    /// <summary>
    /// Explicit implementation that passes the call on to the inherited GetRowState.
    /// </summary>
    ERowState ISyncRow.GetRowState() { return GetRowState(); }

    /// <summary>
    /// Accepts the current values as the new snapshot without writing anything to the database.
    /// </summary>
    public override void MakeNormal() {
      _mID = mID;
      _mDeleted = mDeleted;
      _mRevision = mRevision;
      _mCompanyID = mCompanyID;
      _mName = mName;
      _mHostName = mHostName;
      _mPort = mPort;
      _mLastMachineID = mLastMachineID;
      _mLocalEnabled = mLocalEnabled;

      __mRowState__ = ERowState.Normal;
    } // MakeNormal
		#endregion ICloneable, IComparable, ISyncRow

	} // type TServerRow
} // namespace
