/*
 * Maps the TTripGroup database table to typed rows and a table class. Each row keeps two copies of
 * every column: current values, edited through the properties and the indexer, and original
 * values, last read from or written to the database. The IDataRecord constructor fills both
 * copies. Insert, Update and MakeNormal copy current into original and mark the row Normal, while
 * RevertChanges copies original back into current. Update and Delete find the stored record by the
 * original ID, so a row should be loaded or inserted before those calls, and the TTripGroup class
 * adds static lookups by ID and a fetch of the whole table.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using gartenix.Data;
using System.Collections.ObjectModel;
using gartenix.Core;
using System.ComponentModel;
namespace GGExplorer.DataLib {
		/// <summary>
	/// .: TTripGroup.Row :.
	/// </summary>
	[System.Serializable()]
	internal class TTripGroupRow: CRow, ICloneable, IComparable, ISyncRow		{
		/// <summary>
		/// Returns the shared static schema, so every row instance reports the same column list.
		/// </summary>
		public ReadOnlyCollection<CColumnSchema> GetColumnSchema () { return ColumnsDescription; }
		/// <summary>
		/// ColumnsDescription ReadOnlyCollection of CColumnSchema Gives an abstraction of the table schema from the database, which will be referenced during any actual/possible transaction
		/// </summary>
		public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(new CColumnSchema[]
		{
			new CColumnSchema(  "ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public  ),
			new CColumnSchema(  "Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public  ),
			new CColumnSchema(  "Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public  ),
			new CColumnSchema(  "CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public  ),
			new CColumnSchema(  "Name", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public  ),
			new CColumnSchema(  "Description", EDataBaseTypes.Text, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public  ),
		});

		/// <summary>
		/// Original values, the ones last loaded from or saved to the database; Update and Delete
		/// use _mID as the key, RevertChanges restores the current fields from these, and
		/// GetOriginalRow and GetOriginalValue read them.
		/// </summary>
		private long _mID;
		private bool _mDeleted;
		private int _mRevision;
		private long _mCompanyID;
		private string _mName;
		private string _mDescription;

		/// <summary>
		/// Default constructor
		/// </summary>
		public TTripGroupRow () {  }

		/// <summary>
		/// Constructor which populates the class with columns of the input IDataRecord
		/// </summary> /// <param name="pReader">IDataRecord</param>
		[DataConstructorAttribute]
		public TTripGroupRow (IDataRecord pReader) {
			// Columns are matched by name, so their order in the reader does not matter; a column
			// absent from the reader leaves both copies at their default, which for Name and
			// Description is null rather than the empty string.
			for(int i = 0;i<pReader.FieldCount ;i++ ){
				switch(pReader.GetName(i))
				{
/*ID*/
					case "ID":
						// A database NULL becomes 0, false or the empty string, and the same value
						// goes into both the original and the current field, so the new row starts
						// with no pending change.
						this._mID = mID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);					break;
/*Deleted*/
					case "Deleted":
						this._mDeleted = mDeleted = pReader.IsDBNull(i) ? false : pReader.GetBoolean(i);					break;
/*Revision*/
					case "Revision":
						this._mRevision = mRevision = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i);					break;
/*CompanyID*/
					case "CompanyID":
						this._mCompanyID = mCompanyID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);					break;
/*Name*/
					case "Name":
						this._mName = mName = pReader.IsDBNull(i) ? "" : pReader.GetString(i);					break;
/*Description*/
					case "Description":
						this._mDescription = mDescription = pReader.IsDBNull(i) ? "" : pReader.GetString(i);					break;
				}
			}

			// Marks the freshly read row as matching the database.
			this.__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// Copy Constructor
		/// </summary>
		public TTripGroupRow (TTripGroupRow pRow) { pRow.CopyTo(this); }
		
/*ID*/
		private long mID; /// <summary>
		/// Property is associated with table column ID
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")][System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public long ID
		{
			get
			{
				return mID;
			}
			set
			{ Modify(); 
				mID = value;
			}
		}
/*Deleted*/
		private bool mDeleted; /// <summary>
		/// Property is associated with table column Deleted
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")][System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public bool Deleted
		{
			get
			{
				return mDeleted;
			}
			set
			{ Modify(); 
				mDeleted = value;
			}
		}
/*Revision*/
		private int mRevision; /// <summary>
		/// Property is associated with table column Revision
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Revision")][System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public int Revision
		{
			get
			{
				return mRevision;
			}
			set
			{ Modify(); 
				mRevision = value;
			}
		}
/*CompanyID*/
		private long mCompanyID; /// <summary>
		/// Property is associated with table column CompanyID
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")][System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public long CompanyID
		{
			get
			{
				return mCompanyID;
			}
			set
			{ Modify(); 
				mCompanyID = value;
			}
		}
/*Name*/
		private string mName; /// <summary>
		/// Property is associated with table column Name
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")][System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public string Name
		{
			get
			{
				return mName;
			}
			set
			{ Modify(); 
				mName = value;
			}
		}
/*Description*/
		private string mDescription; /// <summary>
		/// Property is associated with table column Description
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")][System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public string Description
		{
			get
			{
				return mDescription;
			}
			set
			{ Modify(); 
				mDescription = value;
			}
		}
		

		/// <summary>
		/// Indexer for columns
		/// <param name="pColName">Name of column</param>
		/// </summary>
		public new object this[string pColName]
		{
			get
			{
				// Names are matched exactly and case-sensitively by the string switch; an unknown
				// name falls out of the switch to the exception below.
				switch(pColName)
				{

/*ID*/
					case "ID":
						return this.mID;
/*Deleted*/
					case "Deleted":
						return this.mDeleted;
/*Revision*/
					case "Revision":
						return this.mRevision;
/*CompanyID*/
					case "CompanyID":
						return this.mCompanyID;
/*Name*/
					case "Name":
						return this.mName;
/*Description*/
					case "Description":
						return this.mDescription;
				}
				throw new System.ArgumentException("Column with name " + pColName + " does not exists");
			}
			set
			{
				switch(pColName)
				{
/*ID*/
					case "ID":
						// Assigns the backing fields directly, bypassing the properties and
						// Modify, and unboxes the value, so it must be of the exact column type: a
						// boxed int passed for ID throws InvalidCastException, and null throws for
						// every column except Name and Description.
						this.mID = (long)value;
						break;
/*Deleted*/
					case "Deleted":
						this.mDeleted = (bool)value;
						break;
/*Revision*/
					case "Revision":
						this.mRevision = (int)value;
						break;
/*CompanyID*/
					case "CompanyID":
						this.mCompanyID = (long)value;
						break;
/*Name*/
					case "Name":
						this.mName = (string)value;
						break;
/*Description*/
					case "Description":
						this.mDescription = (string)value;
						break;
					default:
					throw new System.ArgumentException("Column with name " + pColName + " does not exists");
				}
			}
		}

		/// <summary>
		/// Discards edits by copying the original values back; the row state field is left as it
		/// is.
		/// </summary>
		public override void RevertChanges(){
/*ID*/
			mID = _mID; /*Deleted*/
			mDeleted = _mDeleted; /*Revision*/
			mRevision = _mRevision; /*CompanyID*/
			mCompanyID = _mCompanyID; /*Name*/
			mName = _mName; /*Description*/
			mDescription = _mDescription; 
		}

		/// <summary>
		/// This method populates the CRow with Column value
		/// </summary>
		public CRow SelectRow( long pID) {
			IDataConnection lDC;
			// Opens a connection just for this lookup and disposes it when the call returns.
			using (lDC = CConnectionSource.GetConnection(true))
				return SelectRow(lDC,pID);
		}

		/// <summary>
		/// This method populates the CRow with Column value
		/// </summary>
		public CRow SelectRow(IDataConnection pConnection, long pID){
			// The key travels as a parameter named with the connection's prefix instead of being
			// concatenated into the SQL text.
			CSqlCommand lcSqlCommand = new CSqlCommand("select * from TTripGroup where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			lcSqlCommand.Params.Add( "___PKEY___", pID);
			
			CEventList<TTripGroupRow> lTmp_rows = pConnection.Query<TTripGroupRow>(lcSqlCommand);
			// This instance is not filled; a new row object comes from the query, no match yields
			// null, and with several matches only the first is returned.
			if (lTmp_rows.Count <= 0)
				return null;

			return lTmp_rows[0];
		}
		
		public override void Delete(){
			IDataConnection lDC;
			using (lDC = CConnectionSource.GetConnection(false))
				Delete(lDC);
		}

		public override void Delete(IDataConnection pConnection)
		{
			CSqlCommand lSqlCommand = new CSqlCommand("delete from TTripGroup where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			// Deletes by the original ID, so a row whose ID property was changed still removes the
			// record it was loaded as.
			lSqlCommand.Params.Add("___PKEY___",_mID);
			
			pConnection.Execute(lSqlCommand);
		}	
		
		public override void Insert(){
			IDataConnection lDC;
			using (lDC = CConnectionSource.GetConnection(false))
				Insert(lDC);
		}

		public override void Insert(IDataConnection pConnection)
		{
			// All six columns are written, ID included, so the caller must set the key before
			// inserting.
			CSqlCommand lSqlCommand = new CSqlCommand(
				"insert into TTripGroup (ID, Deleted, Revision, CompanyID, Name, Description) values ("
				+ pConnection.ProcedureParamPrefix + "id, "
				+ pConnection.ProcedureParamPrefix + "deleted, "
				+ pConnection.ProcedureParamPrefix + "revision, "
				+ pConnection.ProcedureParamPrefix + "companyid, "
				+ pConnection.ProcedureParamPrefix + "name, "
				+ pConnection.ProcedureParamPrefix + "description)"
				
			);
/*ID*/
			lSqlCommand.Params.Add("id",mID );/*Deleted*/
			lSqlCommand.Params.Add("deleted",mDeleted );/*Revision*/
			lSqlCommand.Params.Add("revision",mRevision );/*CompanyID*/
			lSqlCommand.Params.Add("companyid",mCompanyID );/*Name*/
			lSqlCommand.Params.Add("name",mName );/*Description*/
			lSqlCommand.Params.Add("description",mDescription );	
			// If Execute throws, the copying below never runs, so the originals and the row state
			// stay as they were.
			pConnection.Execute(lSqlCommand);
			/*ID*/
			_mID = mID;
			/*Deleted*/
			_mDeleted = mDeleted;
			/*Revision*/
			_mRevision = mRevision;
			/*CompanyID*/
			_mCompanyID = mCompanyID;
			/*Name*/
			_mName = mName;
			/*Description*/
			_mDescription = mDescription;

			__mRowState__ = ERowState.Normal;
		}
		
		public override void Replace(){
			IDataConnection lDC;
			using (lDC = CConnectionSource.GetConnection(false))
				Replace(lDC);
		}

		public override void Replace(IDataConnection pConnection)
		{
			// Existence is tested by the current ID on the same connection; when a record is
			// found, _mID takes that ID so that Update targets it rather than the record the row
			// was loaded as.
			if (SelectRow(pConnection, ID) == null)
				Insert(pConnection);
			else 
			{
				_mID = mID;
				Update(pConnection);
			}
		}
		
		public override void Update(){
			IDataConnection lDC;
			using (lDC = CConnectionSource.GetConnection(false))
				Update(lDC);
		}

		public override void Update(IDataConnection pConnection)
		{
			// ID is not in the set list; the where clause uses the original ID, and afterwards
			// _mID takes the current ID.
			CSqlCommand lSqlCommand = new CSqlCommand(
				"update TTripGroup set"
				+ " Deleted=" + pConnection.ProcedureParamPrefix + "deleted,"
				+ " Revision=" + pConnection.ProcedureParamPrefix + "revision,"
				+ " CompanyID=" + pConnection.ProcedureParamPrefix + "companyid,"
				+ " Name=" + pConnection.ProcedureParamPrefix + "name,"
				+ " Description=" + pConnection.ProcedureParamPrefix + "description"
				+ " where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___"
			);
/*Deleted*/
			lSqlCommand.Params.Add("deleted",mDeleted );/*Revision*/
			lSqlCommand.Params.Add("revision",mRevision );/*CompanyID*/
			lSqlCommand.Params.Add("companyid",mCompanyID );/*Name*/
			lSqlCommand.Params.Add("name",mName );/*Description*/
			lSqlCommand.Params.Add("description",mDescription );/*ID*/
			lSqlCommand.Params.Add("___PKEY___",_mID);
				
			pConnection.Execute(lSqlCommand);
			/*ID*/
			_mID = mID;
			/*Deleted*/
			_mDeleted = mDeleted;
			/*Revision*/
			_mRevision = mRevision;
			/*CompanyID*/
			_mCompanyID = mCompanyID;
			/*Name*/
			_mName = mName;
			/*Description*/
			_mDescription = mDescription;

			__mRowState__ = ERowState.Normal;
		}

		public override string ToString()
		{
			// Description is cut to its first 32 characters, so a 40-character text shows
			// characters 0 to 31 only, and null shows as empty; a null Name is also formatted as
			// empty by string.Format.
			return string.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; Name={4}; Description={5}; ",
			/*ID*/
			mID
			,
			/*Deleted*/
			mDeleted
			,
			/*Revision*/
			mRevision
			,
			/*CompanyID*/
			mCompanyID
			,
			/*Name*/
			mName
			,
			/*Description*/
			mDescription == null ? "" : (mDescription.Length > 32 ? mDescription.Substring(0,32) : mDescription)
			);
		}

		/// <summary>
		/// This method does not creates an object copy and just copies a single property to the input object
		/// </summary>
		/// <param name="pTTripGroupRow">destination</param>
		public void CopyTo(TTripGroupRow pTTripGroupRow){
/*ID*/
			pTTripGroupRow.ID = ID;
			// Each column is set through the target's property, which calls Modify on the target,
			// and then the target's original value is copied too.
			pTTripGroupRow._mID = _mID;/*Deleted*/
			pTTripGroupRow.Deleted = Deleted;
			pTTripGroupRow._mDeleted = _mDeleted;/*Revision*/
			pTTripGroupRow.Revision = Revision;
			pTTripGroupRow._mRevision = _mRevision;/*CompanyID*/
			pTTripGroupRow.CompanyID = CompanyID;
			pTTripGroupRow._mCompanyID = _mCompanyID;/*Name*/
			pTTripGroupRow.Name = Name;
			pTTripGroupRow._mName = _mName;/*Description*/
			pTTripGroupRow.Description = Description;
			pTTripGroupRow._mDescription = _mDescription;

			pTTripGroupRow.RowTag = RowTag;
			// Copying the state last replaces whatever state Modify left on the target, so the
			// copy carries the source's state.
			pTTripGroupRow.__mRowState__ = __mRowState__;
		}

		public void CopyTo(CRow pRow){
			// Any other row type is ignored without error.
			if (pRow is TTripGroupRow)
				CopyTo((TTripGroupRow)pRow);
		}

		public CRow GetOriginalRow(){
			// The initializer goes through the properties, so only the current fields of the new
			// row are filled and its own original fields keep their defaults; the state is set to
			// Normal after those setters have run.
			return new TTripGroupRow{
/*ID*/
ID = this._mID,/*Deleted*/
Deleted = this._mDeleted,/*Revision*/
Revision = this._mRevision,/*CompanyID*/
CompanyID = this._mCompanyID,/*Name*/
Name = this._mName,/*Description*/
Description = this._mDescription,
			RowTag = this.RowTag,
			__mRowState__ = ERowState.Normal
			};
		}

		public object GetOriginalValue(string pColName){
			switch(pColName){

/*ID*/
				case "ID":
					return this._mID;
/*Deleted*/
				case "Deleted":
					return this._mDeleted;
/*Revision*/
				case "Revision":
					return this._mRevision;
/*CompanyID*/
				case "CompanyID":
					return this._mCompanyID;
/*Name*/
				case "Name":
					return this._mName;
/*Description*/
				case "Description":
					return this._mDescription;
			}
			// Unlike the indexer, which throws ArgumentException, an unknown name here raises a
			// plain Exception.
			throw new System.Exception("Column " + pColName + " does not exists");
		}

		public object Clone(){
			return new TTripGroupRow(this);
		}

		/// <summary>
		/// Returns how many columns differ, from 0 to 6, not an ordering: two rows that differ only
		/// in Name and Revision give 2. Anything that is not a TTripGroupRow, null included, gives
		/// -1.
		/// </summary>
		public int CompareTo(object pRow){
			int lTotal = 0;
			var lcRow = pRow as TTripGroupRow;
			if (lcRow == null)
				return -1;
/*ID*/
				if(this.ID != (lcRow.ID))
				++lTotal;/*Deleted*/
				if(this.Deleted != (lcRow.Deleted))
				++lTotal;/*Revision*/
				if(this.Revision != (lcRow.Revision))
				++lTotal;/*CompanyID*/
				if(this.CompanyID != (lcRow.CompanyID))
				++lTotal;/*Name*/
				// String inequality compares contents, so equal texts held in separate instances
				// count as equal.
				if(this.Name != (lcRow.Name))
				++lTotal;/*Description*/
				if(this.Description != (lcRow.Description))
				++lTotal;			return lTotal;
		}

		/// <summary>
		/// Takes the current values as the new originals and marks the row Normal without touching
		/// the database.
		/// </summary>
		public override void MakeNormal()
		{
/*ID*/
			this._mID = this.mID; /*Deleted*/
			this._mDeleted = this.mDeleted; /*Revision*/
			this._mRevision = this.mRevision; /*CompanyID*/
			this._mCompanyID = this.mCompanyID; /*Name*/
			this._mName = this.mName; /*Description*/
			this._mDescription = this.mDescription; 

			this.__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// Explicit interface member forwarding to the inherited GetRowState.
		/// </summary>
		ERowState ISyncRow.GetRowState(){
			return this.GetRowState();
		}
	}


	/// <summary>
	/// .: TTripGroup :.
	/// </summary>
	[System.Serializable()][DataObject(true)]
	internal class TTripGroup: CTable<TTripGroupRow>		{
	
		/// <summary>
		/// Default Constructor
		/// </summary>
		public TTripGroup() 
		{
		// Key column and table name are stored in inherited fields.
		mPKeyName="ID";
		mTableName="TTripGroup";
		}

		/// <summary>
		/// Constructor with data
		/// </summary>
		public TTripGroup(CEventList<TTripGroupRow> pRows)
		{
			// The passed list is stored by reference, not copied.
			this.mRows = pRows;
		mPKeyName="ID";
		mTableName="TTripGroup";
		}

		/// <summary>
		/// This method populates the CRow with Column value
		/// </summary>
		public static TTripGroupRow SelectRow( long pID) {
			// Same lookup as the row-level SelectRow, callable without a row instance.
			IDataConnection lDC;
			using (lDC = CConnectionSource.GetConnection(true))
				return SelectRow(lDC,pID);
		}

		/// <summary>
		/// This method populates the CRow with Column value
		/// </summary>
		public static TTripGroupRow SelectRow(IDataConnection pConnection, long pID){
			CSqlCommand lcSqlCommand = new CSqlCommand("select * from TTripGroup where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			lcSqlCommand.Params.Add( "___PKEY___", pID);
			
			CEventList<TTripGroupRow> lTmp_rows = pConnection.Query<TTripGroupRow>(lcSqlCommand);
			if (lTmp_rows.Count <= 0)
				return null;

			return lTmp_rows[0];
		}
		
		public static CEventList<TTripGroupRow> GrabAllRows() 
		{
			IDataConnection lDC;
			using (lDC = CConnectionSource.GetConnection(true))
				return GrabAllRows(lDC);
		}

		public static CEventList<TTripGroupRow> GrabAllRows(IDataConnection pConnection)
		{
			// No where clause, so rows whose Deleted flag is true are returned as well.
			CSqlCommand lSqlCommand = new CSqlCommand("select * from TTripGroup");
			
			return pConnection.Query<TTripGroupRow>(lSqlCommand);
		}
	}
}
