/*
 * Maps one record of the TGasProvider table to an object with fourteen typed columns, and moves it
 * between that table and memory. Each column keeps two values: a current field, changed by the
 * property setters and the indexer, and an underscore-prefixed snapshot that holds the value as
 * read, inserted, updated or last accepted. Rows come from an IDataRecord or from SelectRow, are
 * edited through properties, and are written with Insert, Update, Replace or Delete. Insert and
 * Update then copy the current values into the snapshot and mark the row Normal. RevertChanges,
 * GetOriginalRow and GetOriginalValue read the snapshot, while Delete and Update find the stored
 * record by the snapshot ID.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.DataLib {
	#region Класс записи в таблице TGasProvider
	[Serializable]
	internal class TGasProviderRow : CRow, ICloneable, IComparable, ISyncRow {
		/// <summary>
		/// Returns the shared static schema, so every instance reports the same fourteen column
		/// descriptions in table order.
		/// </summary>
		public ReadOnlyCollection<CColumnSchema> GetColumnSchema() {
			return ColumnsDescription;
		}

		/// <summary>
		/// Fields are left at their CLR defaults: strings are null rather than empty, numbers are 0
		/// and flags are false. The snapshot is not set and the row state is not assigned here.
		/// </summary>
		public TGasProviderRow()
		: base() {

		}

		#region Конструктор на основе текущей записи IDataRecord
		/// <summary>
		/// Fills both the current field and its snapshot from the reader's current record, so a
		/// freshly read row has nothing to revert. The row is then marked Normal.
		/// </summary>
		[DataConstructor]
		public TGasProviderRow(IDataRecord pReader)
		: base() {
			// Columns are matched by exact, case-sensitive name, in whatever order the reader
			// returns them. A column the query did not return keeps its default, so a missing Name
			// stays null, while a NULL Name becomes an empty string.
			for (int vCnt = 0; vCnt < pReader.FieldCount; vCnt++) {
				string vName = pReader.GetName(vCnt);
				// A database NULL maps to 0, false or "" according to the column type. For
				// example, NULL in Color yields 0 and NULL in Approved yields false.
				switch (vName) {
					case "ID":
						mID = _mID = pReader.IsDBNull(vCnt) ? 0 : pReader.GetInt64(vCnt);
						break;
					case "Deleted":
						mDeleted = _mDeleted = pReader.IsDBNull(vCnt) ? false : pReader.GetBoolean(vCnt);
						break;
					case "Revision":
						mRevision = _mRevision = pReader.IsDBNull(vCnt) ? 0 : pReader.GetInt32(vCnt);
						break;
					case "CompanyID":
						mCompanyID = _mCompanyID = pReader.IsDBNull(vCnt) ? 0 : pReader.GetInt64(vCnt);
						break;
					case "Name":
						mName = _mName = pReader.IsDBNull(vCnt) ? "" : pReader.GetString(vCnt);
						break;
					case "Description":
						mDescription = _mDescription = pReader.IsDBNull(vCnt) ? "" : pReader.GetString(vCnt);
						break;
					case "IconTxt":
						mIconTxt = _mIconTxt = pReader.IsDBNull(vCnt) ? "" : pReader.GetString(vCnt);
						break;
					case "Color":
						mColor = _mColor = pReader.IsDBNull(vCnt) ? 0 : pReader.GetInt32(vCnt);
						break;
					case "Approved":
						mApproved = _mApproved = pReader.IsDBNull(vCnt) ? false : pReader.GetBoolean(vCnt);
						break;
					case "MainOfficeAddress":
						mMainOfficeAddress = _mMainOfficeAddress = pReader.IsDBNull(vCnt) ? "" : pReader.GetString(vCnt);
						break;
					case "MainOfficePhone":
						mMainOfficePhone = _mMainOfficePhone = pReader.IsDBNull(vCnt) ? "" : pReader.GetString(vCnt);
						break;
					case "MainOfficeURL":
						mMainOfficeURL = _mMainOfficeURL = pReader.IsDBNull(vCnt) ? "" : pReader.GetString(vCnt);
						break;
					case "MainOfficeEmail":
						mMainOfficeEmail = _mMainOfficeEmail = pReader.IsDBNull(vCnt) ? "" : pReader.GetString(vCnt);
						break;
					case "MainOfficeFax":
						mMainOfficeFax = _mMainOfficeFax = pReader.IsDBNull(vCnt) ? "" : pReader.GetString(vCnt);
						break;
					// Extra columns in the result set are ignored, so wider queries or joins can
					// still build this row.
					default:
						break;
				}
			};

			// The state is set after the loop because the reader path assigns fields directly and
			// never goes through the property setters.
			__mRowState__ = ERowState.Normal;
		}
		#endregion

		#region Конструктор копирования
		/// <summary>
		/// Copies both the current values and the snapshot from pRow, and also its RowTag and row
		/// state, so the new row matches pRow even when pRow has unsaved edits. Clone relies on
		/// this.
		/// </summary>
		public TGasProviderRow(TGasProviderRow pRow)
		: base() {
			pRow.CopyTo(this);
		}
		#endregion

		#region Скалярные поля класса и их свойства
		/// <summary>
		/// Current value of the key. Changing it does not move the stored record until Update or
		/// Replace runs, because Delete and Update use the snapshot key _mID.
		/// </summary>
		private Int64 mID;
		[Browsable( false )]
		[Description( "ID" )]
		[Category( "" )]
		[ReadOnly( false )]
		public Int64 ID {
			get { return mID; }
			// Modify is called before the store on every property setter, so any tracking it does
			// sees the row before the new value lands.
			set { Modify(); mID = value; }
		}

		private Boolean mDeleted;
		[Browsable( false )]
		[Description( "Вилучений?" )]
		[Category( "" )]
		[ReadOnly( false )]
		public Boolean Deleted {
			get { return mDeleted; }
			set { Modify(); mDeleted = value; }
		}

		private Int32 mRevision;
		[Browsable( false )]
		[Description( "Revision" )]
		[Category( "" )]
		[ReadOnly( false )]
		public Int32 Revision {
			get { return mRevision; }
			set { Modify(); mRevision = value; }
		}

		private Int64 mCompanyID;
		[Browsable( false )]
		[Description( "" )]
		[Category( "" )]
		[ReadOnly( false )]
		public Int64 CompanyID {
			get { return mCompanyID; }
			set { Modify(); mCompanyID = value; }
		}

		private String mName;
		[Browsable( false )]
		[Description( "Назва" )]
		[Category( "" )]
		[ReadOnly( false )]
		public String Name {
			get { return mName; }
			set { Modify(); mName = value; }
		}

		private String mDescription;
		[Browsable( false )]
		[Description( "Опис" )]
		[Category( "" )]
		[ReadOnly( false )]
		public String Description {
			get { return mDescription; }
			set { Modify(); mDescription = value; }
		}

		private String mIconTxt;
		[Browsable( false )]
		[Description( "Іконка" )]
		[Category( "" )]
		[ReadOnly( false )]
		public String IconTxt {
			get { return mIconTxt; }
			set { Modify(); mIconTxt = value; }
		}

		private Int32 mColor;
		[Browsable( false )]
		[Description( "" )]
		[Category( "" )]
		[ReadOnly( false )]
		public Int32 Color {
			get { return mColor; }
			set { Modify(); mColor = value; }
		}

		private Boolean mApproved;
		[Browsable( false )]
		[Description( "" )]
		[Category( "" )]
		[ReadOnly( false )]
		public Boolean Approved {
			get { return mApproved; }
			set { Modify(); mApproved = value; }
		}

		private String mMainOfficeAddress;
		[Browsable( false )]
		[Description( "" )]
		[Category( "" )]
		[ReadOnly( false )]
		public String MainOfficeAddress {
			get { return mMainOfficeAddress; }
			set { Modify(); mMainOfficeAddress = value; }
		}

		private String mMainOfficePhone;
		[Browsable( false )]
		[Description( "" )]
		[Category( "" )]
		[ReadOnly( false )]
		public String MainOfficePhone {
			get { return mMainOfficePhone; }
			set { Modify(); mMainOfficePhone = value; }
		}

		private String mMainOfficeURL;
		[Browsable( false )]
		[Description( "" )]
		[Category( "" )]
		[ReadOnly( false )]
		public String MainOfficeURL {
			get { return mMainOfficeURL; }
			set { Modify(); mMainOfficeURL = value; }
		}

		private String mMainOfficeEmail;
		[Browsable( false )]
		[Description( "" )]
		[Category( "" )]
		[ReadOnly( false )]
		public String MainOfficeEmail {
			get { return mMainOfficeEmail; }
			set { Modify(); mMainOfficeEmail = value; }
		}

		private String mMainOfficeFax;
		[Browsable( false )]
		[Description( "" )]
		[Category( "" )]
		[ReadOnly( false )]
		public String MainOfficeFax {
			get { return mMainOfficeFax; }
			set { Modify(); mMainOfficeFax = value; }
		}

		#endregion

		#region Индексатор класса
		/// <summary>
		/// Индексатор класса
		/// </summary>
		public Object this[string pColName] {
			// Returns the current, not the original, value boxed as object. For example,
			// row["Color"] yields a boxed Int32.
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
					case "Description":
						return mDescription;
					case "IconTxt":
						return mIconTxt;
					case "Color":
						return mColor;
					case "Approved":
						return mApproved;
					case "MainOfficeAddress":
						return mMainOfficeAddress;
					case "MainOfficePhone":
						return mMainOfficePhone;
					case "MainOfficeURL":
						return mMainOfficeURL;
					case "MainOfficeEmail":
						return mMainOfficeEmail;
					case "MainOfficeFax":
						return mMainOfficeFax;
					default:
						// Unknown names, including names that differ only by case, raise
						// ArgumentException rather than returning null.
						throw (new ArgumentException( "Column with name " + pColName + " does not exists" ));
				}
			}
			// Writes the fields directly and skips Modify, unlike the property setters, so changes
			// made through the indexer are not reported the way property changes are.
			set {
				switch (pColName) {
					case "ID":
						// The casts unbox, so the boxed value must be exactly the column type. For
						// example, assigning a boxed Int32 to "ID" throws InvalidCastException,
						// because ID needs an Int64.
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
					case "Name":
						mName = (String)value;
						break;
					case "Description":
						mDescription = (String)value;
						break;
					case "IconTxt":
						mIconTxt = (String)value;
						break;
					case "Color":
						mColor = (Int32)value;
						break;
					case "Approved":
						mApproved = (Boolean)value;
						break;
					case "MainOfficeAddress":
						mMainOfficeAddress = (String)value;
						break;
					case "MainOfficePhone":
						mMainOfficePhone = (String)value;
						break;
					case "MainOfficeURL":
						mMainOfficeURL = (String)value;
						break;
					case "MainOfficeEmail":
						mMainOfficeEmail = (String)value;
						break;
					case "MainOfficeFax":
						mMainOfficeFax = (String)value;
						break;
					default:
						throw (new ArgumentException( "Column with name " + pColName + " does not exists" ));
				}
			}
		}
		#endregion

		#region Скалярные поля класса со значениями, соответствующими состиянию объекта на момент выборки из
		//источника данных либо на момент начала модификаций или начала существования объекта
		private Int64 _mID;
		/// <summary>
		/// The snapshot fields, _mID among them, are set by the reader constructor, Insert, Update,
		/// MakeNormal and CopyTo. The property setters never touch them.
		/// </summary>
		private Boolean _mDeleted;
		private Int32 _mRevision;
		private Int64 _mCompanyID;
		private String _mName;
		private String _mDescription;
		private String _mIconTxt;
		private Int32 _mColor;
		private Boolean _mApproved;
		private String _mMainOfficeAddress;
		private String _mMainOfficePhone;
		private String _mMainOfficeURL;
		private String _mMainOfficeEmail;
		private String _mMainOfficeFax;
		#endregion

		#region Встроенные методы класса
		/// <summary>
		/// Restores every current field from the snapshot. The row state is left as it is, and
		/// nothing is written to the database.
		/// </summary>
		public override void RevertChanges() {
			mID = _mID;
			mDeleted = _mDeleted;
			mRevision = _mRevision;
			mCompanyID = _mCompanyID;
			mName = _mName;
			mDescription = _mDescription;
			mIconTxt = _mIconTxt;
			mColor = _mColor;
			mApproved = _mApproved;
			mMainOfficeAddress = _mMainOfficeAddress;
			mMainOfficePhone = _mMainOfficePhone;
			mMainOfficeURL = _mMainOfficeURL;
			mMainOfficeEmail = _mMainOfficeEmail;
			mMainOfficeFax = _mMainOfficeFax;
		}

		/// <summary>
		/// Opens its own connection for the lookup and disposes it when the call returns. The
		/// instance's own fields play no part in the result.
		/// </summary>
		public CRow SelectRow(Int64 pID) { // PKEY select SQL
			using (IDataConnection cnt = CConnectionSource.GetConnection( true )) {
				return SelectRow( cnt, pID );
			}
		}

		/// <summary>
		/// Looks up a record by key through a named parameter whose prefix comes from the
		/// connection, so the same text serves any provider prefix.
		/// </summary>
		public CRow SelectRow(IDataConnection pConnection, Int64 pID) { // PKEY select SQL
			CSqlCommand cr = new CSqlCommand( @"select * from TGasProvider where ID=" + pConnection.ProcedureParamPrefix + @"___PKEY___" );
			cr.Params.Add( "___PKEY___", pID );
			CEventList<TGasProviderRow> tbl = pConnection.Query<TGasProviderRow>( cr );
			// Only the first match is returned, and a missing key yields null rather than an
			// exception. Replace depends on that null.
			if (tbl.Count > 0) return tbl[0];
			else return null;
		}

		/// <summary>
		/// Uses a connection of its own that is disposed after the single statement.
		/// </summary>
		public override void Delete() { // PKEY Delete SQL
			using (IDataConnection cnt = CConnectionSource.GetConnection(false)) {
				Delete(cnt);
			}
		}

		/// <summary>
		/// The key bound here is the snapshot _mID, so a row whose ID was edited but not saved
		/// still deletes the record it was read as. The in-memory row and its state are left
		/// unchanged.
		/// </summary>
		public override void Delete(IDataConnection pConnection) { // PKEY Delete SQL
			CSqlCommand cr = new CSqlCommand( @"delete from TGasProvider where ID=" + pConnection.ProcedureParamPrefix + @"___PKEY___" );
			cr.Params.Add( "___PKEY___", _mID );
			pConnection.Execute( cr );
		}

		/// <summary>
		/// Opens a connection that is disposed once the insert completes.
		/// </summary>
		public override void Insert() { // Insert SQL
			using (IDataConnection cnt = CConnectionSource.GetConnection(false)) {
				this.Insert(cnt);
			}
		}

		public override void Insert(IDataConnection pConnection) { // Insert SQL
			// All fourteen columns are written, ID included. Parameter names are lower-case copies
			// of the column names prefixed by the connection's marker; for example, with a marker
			// of @ the first value slot becomes @id.
			CSqlCommand cr = new CSqlCommand( String.Format( @"insert into TGasProvider (ID, Deleted, Revision, CompanyID, Name, Description, IconTxt, Color, Approved, MainOfficeAddress, MainOfficePhone, MainOfficeURL, MainOfficeEmail, MainOfficeFax) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}name, {0}description, {0}icontxt, {0}color, {0}approved, {0}mainofficeaddress, {0}mainofficephone, {0}mainofficeurl, {0}mainofficeemail, {0}mainofficefax)", pConnection.ProcedureParamPrefix ) );
			cr.Params.Add( "id", mID );
			cr.Params.Add( "deleted", mDeleted );
			cr.Params.Add( "revision", mRevision );
			cr.Params.Add( "companyid", mCompanyID );
			cr.Params.Add( "name", mName );
			cr.Params.Add( "description", mDescription );
			cr.Params.Add( "icontxt", mIconTxt );
			cr.Params.Add( "color", mColor );
			cr.Params.Add( "approved", mApproved );
			cr.Params.Add( "mainofficeaddress", mMainOfficeAddress );
			cr.Params.Add( "mainofficephone", mMainOfficePhone );
			cr.Params.Add( "mainofficeurl", mMainOfficeURL );
			cr.Params.Add( "mainofficeemail", mMainOfficeEmail );
			cr.Params.Add( "mainofficefax", mMainOfficeFax );
			// The snapshot is refreshed only after Execute returns. If the statement throws, the
			// snapshot and the state keep their earlier values.
			pConnection.Execute( cr );
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mDescription = mDescription;
			_mIconTxt = mIconTxt;
			_mColor = mColor;
			_mApproved = mApproved;
			_mMainOfficeAddress = mMainOfficeAddress;
			_mMainOfficePhone = mMainOfficePhone;
			_mMainOfficeURL = mMainOfficeURL;
			_mMainOfficeEmail = mMainOfficeEmail;
			_mMainOfficeFax = mMainOfficeFax;
			// Marks the row as matching the database after the snapshot is aligned.
			__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// Opens a connection that is disposed after the existence check and the write.
		/// </summary>
		public override void Replace() { // Replace SQL
			using (IDataConnection cnt = CConnectionSource.GetConnection(false)) {
				this.Replace(cnt);
			}
		}

		public override void Replace(IDataConnection pConnection) { // Replace SQL
			// Inserts when no record has the current ID. Otherwise it first moves the snapshot key
			// to the current ID, so Update's where clause targets that record; without this, an
			// edited ID would update the record under the old key instead.
			if (SelectRow(pConnection, ID) == null) Insert(pConnection); else { _mID = mID; Update(pConnection); }
		}

		/// <summary>
		/// Opens a connection that is disposed after the update.
		/// </summary>
		public override void Update() { // Update SQL
			using (IDataConnection cnt = CConnectionSource.GetConnection(false)) {
				Update(cnt);
			}
		}

		public override void Update(IDataConnection pConnection) { // Update SQL
			// ID is absent from the set list, so this statement never changes a stored key. The
			// record is chosen by the ___PKEY___ parameter alone.
			CSqlCommand cr = new CSqlCommand( String.Format( @"update TGasProvider set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, Name={0}name, Description={0}description, IconTxt={0}icontxt, Color={0}color, Approved={0}approved, MainOfficeAddress={0}mainofficeaddress, MainOfficePhone={0}mainofficephone, MainOfficeURL={0}mainofficeurl, MainOfficeEmail={0}mainofficeemail, MainOfficeFax={0}mainofficefax where ID={0}___PKEY___", pConnection.ProcedureParamPrefix ) );
			cr.Params.Add( "deleted", mDeleted );
			cr.Params.Add( "revision", mRevision );
			cr.Params.Add( "companyid", mCompanyID );
			cr.Params.Add( "name", mName );
			cr.Params.Add( "description", mDescription );
			cr.Params.Add( "icontxt", mIconTxt );
			cr.Params.Add( "color", mColor );
			cr.Params.Add( "approved", mApproved );
			cr.Params.Add( "mainofficeaddress", mMainOfficeAddress );
			cr.Params.Add( "mainofficephone", mMainOfficePhone );
			cr.Params.Add( "mainofficeurl", mMainOfficeURL );
			cr.Params.Add( "mainofficeemail", mMainOfficeEmail );
			cr.Params.Add( "mainofficefax", mMainOfficeFax );
			// The snapshot key, not the current ID, selects the record. For example, a row read
			// with ID 5 and then edited to 7 updates record 5.
			cr.Params.Add( "___PKEY___", _mID );
			pConnection.Execute( cr );
			// After the write the snapshot takes every current value, ID included, so a later
			// Delete or Update uses the new ID.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mDescription = mDescription;
			_mIconTxt = mIconTxt;
			_mColor = mColor;
			_mApproved = mApproved;
			_mMainOfficeAddress = mMainOfficeAddress;
			_mMainOfficePhone = mMainOfficePhone;
			_mMainOfficeURL = mMainOfficeURL;
			_mMainOfficeEmail = mMainOfficeEmail;
			_mMainOfficeFax = mMainOfficeFax;
			__mRowState__ = ERowState.Normal;
		}

		#endregion

		#region Переопределенные методы класса
		/// <summary>
		/// Description and IconTxt are cut to 32 characters, and null in either prints as empty.
		/// For example, a 40-character description shows only its first 32 characters; the other
		/// strings print in full.
		/// </summary>
		public override String ToString() {
			return String.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; Name={4}; Description={5}; IconTxt={6}; Color={7}; Approved={8}; MainOfficeAddress={9}; MainOfficePhone={10}; MainOfficeURL={11}; MainOfficeEmail={12}; MainOfficeFax={13}; ", new Object[] { mID, mDeleted, mRevision, mCompanyID, mName, (mDescription == null ? "" : (mDescription.Length > 32 ? mDescription.Substring(0, 32) : mDescription)), (mIconTxt == null ? "" : (mIconTxt.Length > 32 ? mIconTxt.Substring(0, 32) : mIconTxt)), mColor, mApproved, mMainOfficeAddress, mMainOfficePhone, mMainOfficeURL, mMainOfficeEmail, mMainOfficeFax } );
		}

		/// <summary>
		/// The current values go through the target's property setters, so Modify runs on the
		/// target for each column. The snapshot fields are then assigned directly.
		/// </summary>
		public void CopyTo(TGasProviderRow pTGasProviderRow) {
			pTGasProviderRow.ID = this.ID;
			pTGasProviderRow._mID = this._mID;
			pTGasProviderRow.Deleted = this.Deleted;
			pTGasProviderRow._mDeleted = this._mDeleted;
			pTGasProviderRow.Revision = this.Revision;
			pTGasProviderRow._mRevision = this._mRevision;
			pTGasProviderRow.CompanyID = this.CompanyID;
			pTGasProviderRow._mCompanyID = this._mCompanyID;
			pTGasProviderRow.Name = this.Name;
			pTGasProviderRow._mName = this._mName;
			pTGasProviderRow.Description = this.Description;
			pTGasProviderRow._mDescription = this._mDescription;
			pTGasProviderRow.IconTxt = this.IconTxt;
			pTGasProviderRow._mIconTxt = this._mIconTxt;
			pTGasProviderRow.Color = this.Color;
			pTGasProviderRow._mColor = this._mColor;
			pTGasProviderRow.Approved = this.Approved;
			pTGasProviderRow._mApproved = this._mApproved;
			pTGasProviderRow.MainOfficeAddress = this.MainOfficeAddress;
			pTGasProviderRow._mMainOfficeAddress = this._mMainOfficeAddress;
			pTGasProviderRow.MainOfficePhone = this.MainOfficePhone;
			pTGasProviderRow._mMainOfficePhone = this._mMainOfficePhone;
			pTGasProviderRow.MainOfficeURL = this.MainOfficeURL;
			pTGasProviderRow._mMainOfficeURL = this._mMainOfficeURL;
			pTGasProviderRow.MainOfficeEmail = this.MainOfficeEmail;
			pTGasProviderRow._mMainOfficeEmail = this._mMainOfficeEmail;
			pTGasProviderRow.MainOfficeFax = this.MainOfficeFax;
			pTGasProviderRow._mMainOfficeFax = this._mMainOfficeFax;
			pTGasProviderRow.RowTag = this.RowTag;
			// The state is copied last, which overrides whatever the setter calls above left on
			// the target, so the target ends in the same state as the source.
			pTGasProviderRow.__mRowState__ = this.__mRowState__;
		}

		/// <summary>
		/// Any row that is not a TGasProviderRow, null included, is ignored without an error.
		/// </summary>
		public void CopyTo(CRow pRow) {
			if (pRow is TGasProviderRow) CopyTo((TGasProviderRow)pRow);
		}

		/// <summary>
		/// Builds a detached row from the snapshot values and marks it Normal; the state assignment
		/// comes last in the initializer, after the setters have run. The new row's own snapshot
		/// fields are left at their defaults.
		/// </summary>
		public CRow GetOriginalRow() {
			return new TGasProviderRow() { ID = _mID, Deleted = _mDeleted, Revision = _mRevision, CompanyID = _mCompanyID, Name = _mName, Description = _mDescription, IconTxt = _mIconTxt, Color = _mColor, Approved = _mApproved, MainOfficeAddress = _mMainOfficeAddress, MainOfficePhone = _mMainOfficePhone, MainOfficeURL = _mMainOfficeURL, MainOfficeEmail = _mMainOfficeEmail, MainOfficeFax = _mMainOfficeFax, RowTag = this.RowTag, __mRowState__ = ERowState.Normal };
		}

		/// <summary>
		/// Mirrors the indexer getter but reads the snapshot. An unknown name throws a plain
		/// Exception here, where the indexer throws ArgumentException.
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
				case "Description":
					return _mDescription;
				case "IconTxt":
					return _mIconTxt;
				case "Color":
					return _mColor;
				case "Approved":
					return _mApproved;
				case "MainOfficeAddress":
					return _mMainOfficeAddress;
				case "MainOfficePhone":
					return _mMainOfficePhone;
				case "MainOfficeURL":
					return _mMainOfficeURL;
				case "MainOfficeEmail":
					return _mMainOfficeEmail;
				case "MainOfficeFax":
					return _mMainOfficeFax;
				default:
					throw (new Exception("Column " + pColName + " does not exists"));
			}

		}

		#endregion

		#region Интерфейс клонирования
		/// <summary>
		/// The copy goes through the copy constructor, so the clone keeps the snapshot, RowTag and
		/// row state as well as the current values.
		/// </summary>
		public object Clone() {
			return new TGasProviderRow(this);
		}
		#endregion

		#region Интерфейс IComparable
		/// <summary>
		/// Counts differing columns instead of ordering rows. The result is 0 for equal rows, up to
		/// 14, or -1 when pRow is null or another type. For example, rows that differ only in Name
		/// and Color return 2.
		/// </summary>
		public int CompareTo(object pRow) {
			TGasProviderRow vT = pRow as TGasProviderRow;
			if (vT == null) return -1;
			Int32 vRez = 0;

			if (ID != vT.ID) ++vRez;
			if (Deleted != vT.Deleted) ++vRez;
			if (Revision != vT.Revision) ++vRez;
			if (CompanyID != vT.CompanyID) ++vRez;
			// The string comparisons use == and != on String, which compare content; null equals
			// only null, so null and "" count as different.
			if (Name != vT.Name) ++vRez;
			if (Description != vT.Description) ++vRez;
			if (IconTxt != vT.IconTxt) ++vRez;
			if (Color != vT.Color) ++vRez;
			if (Approved != vT.Approved) ++vRez;
			if (MainOfficeAddress != vT.MainOfficeAddress) ++vRez;
			if (MainOfficePhone != vT.MainOfficePhone) ++vRez;
			if (MainOfficeURL != vT.MainOfficeURL) ++vRez;
			if (MainOfficeEmail != vT.MainOfficeEmail) ++vRez;
			if (MainOfficeFax != vT.MainOfficeFax) ++vRez;

			return vRez;
		}
		#endregion

		/// <summary>
		/// Accepts the current values as the new baseline without any database write. After this,
		/// RevertChanges has nothing to undo.
		/// </summary>
		public override void MakeNormal() {
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mDescription = mDescription;
			_mIconTxt = mIconTxt;
			_mColor = mColor;
			_mApproved = mApproved;
			_mMainOfficeAddress = mMainOfficeAddress;
			_mMainOfficePhone = mMainOfficePhone;
			_mMainOfficeURL = mMainOfficeURL;
			_mMainOfficeEmail = mMainOfficeEmail;
			_mMainOfficeFax = mMainOfficeFax;
			__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// One schema entry per column, in the same order as the fields, the indexer and the insert
		/// column list, with the same captions as the Description attributes. The remaining
		/// constructor arguments are passed as shown.
		/// </summary>
		public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(new CColumnSchema[] {
			new CColumnSchema("ID", EDataBaseTypes.Int64, "ID", false, false, 0, 1, false, 0, false, @"", @"", @"", true,false,false,false,@"",EColumnAccessModifier.Public,EColumnAccessModifier.Public)
			,new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "Вилучений?", false, false, 0, 1, false, 0, false, @"", @"", @"", false,false,false,false,@"",EColumnAccessModifier.Public,EColumnAccessModifier.Public)
			,new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, true, @"", @"", @"", false,false,false,false,@"",EColumnAccessModifier.Public,EColumnAccessModifier.Public)
			,new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, true, @"", @"", @"", false,false,false,false,@"",EColumnAccessModifier.Public,EColumnAccessModifier.Public)
			,new CColumnSchema("Name", EDataBaseTypes.String, "Назва", false, false, 0, 1, false, 0, false, @"", @"", @"", false,false,false,false,@"",EColumnAccessModifier.Public,EColumnAccessModifier.Public)
			,new CColumnSchema("Description", EDataBaseTypes.Text, "Опис", false, false, 0, 1, false, 0, false, @"", @"", @"", false,false,false,false,@"",EColumnAccessModifier.Public,EColumnAccessModifier.Public)
			,new CColumnSchema("IconTxt", EDataBaseTypes.Text, "Іконка", false, false, 0, 1, false, 0, false, @"", @"", @"", false,false,false,false,@"",EColumnAccessModifier.Public,EColumnAccessModifier.Public)
			,new CColumnSchema("Color", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, @"", @"", @"", false,false,false,false,@"",EColumnAccessModifier.Public,EColumnAccessModifier.Public)
			,new CColumnSchema("Approved", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, @"", @"", @"", false,false,false,false,@"",EColumnAccessModifier.Public,EColumnAccessModifier.Public)
			,new CColumnSchema("MainOfficeAddress", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, @"", @"", @"", false,false,false,false,@"",EColumnAccessModifier.Public,EColumnAccessModifier.Public)
			,new CColumnSchema("MainOfficePhone", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, @"", @"", @"", false,false,false,false,@"",EColumnAccessModifier.Public,EColumnAccessModifier.Public)
			,new CColumnSchema("MainOfficeURL", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, @"", @"", @"", false,false,false,false,@"",EColumnAccessModifier.Public,EColumnAccessModifier.Public)
			,new CColumnSchema("MainOfficeEmail", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, @"", @"", @"", false,false,false,false,@"",EColumnAccessModifier.Public,EColumnAccessModifier.Public)
			,new CColumnSchema("MainOfficeFax", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, @"", @"", @"", false,false,false,false,@"",EColumnAccessModifier.Public,EColumnAccessModifier.Public)
		});


		#region ISyncRow Members

		/// <summary>
		/// The explicit interface method forwards to the base class, so ISyncRow callers and CRow
		/// callers see the same state.
		/// </summary>
		ERowState ISyncRow.GetRowState() {
			return base.GetRowState();
		}

		#endregion
	}
	#endregion
}
