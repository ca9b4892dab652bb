/*
 * Maps one row of the TTrailer table to a TTrailerRow that keeps two copies of every column: the
 * current values, which callers edit, and the original values, which were last read from or
 * written to the database. Reading from a data record fills both copies. Property setters call
 * Modify and change only the current copy. Insert, Update and MakeNormal copy current into
 * original and set the row state to Normal, and RevertChanges copies original back into current.
 * Update and Delete find the stored row by the original ID. TTrailer wraps a list of these rows
 * and offers static lookups by ID and a read of the whole table.
 */
using System;
using System.Data;
using gartenix.Core;
using gartenix.Data;
using System.ComponentModel;

namespace GGExplorer.DataLib
{
	/// <summary>
	/// Serializable row object for TTrailer. Fields prefixed m hold the values being edited, and
	/// fields prefixed _m hold the values as last loaded or saved. Comparing the two sets shows
	/// what changed since then.
	/// </summary>
	[Serializable]
	internal class TTrailerRow : CRow, ICloneable, IComparable, ISyncRow
	{
		/// <summary>
		/// Current values, exposed through the properties and the indexer.
		/// </summary>
		private long	mID;
		private bool	mDeleted;
		private int	mRevision;
		private long	mCompanyID;
		private string	mStateNumber;
		private EWheelSchema	mWheelSchema;
		private double	mTonnage;
		private long	mTransportID;
		/// <summary>
		/// Original values. They are set only by the reader constructor and by CopyTo, Insert,
		/// Update, MakeNormal and Replace, and they are read by RevertChanges, GetOriginalRow,
		/// GetOriginalValue, Delete and Update.
		/// </summary>
		private long	_mID;
		private bool	_mDeleted;
		private int	_mRevision;
		private long	_mCompanyID;
		private string	_mStateNumber;
		private EWheelSchema	_mWheelSchema;
		private double	_mTonnage;
		private long	_mTransportID;
		
		/// <summary>
		/// Eight column descriptions, one for each column that the reader constructor, the indexer
		/// and the SQL text handle. WheelSchema is described as a Byte column together with the
		/// enum name EWheelSchema, which matches the byte read and the enum cast in the reader
		/// constructor.
		/// </summary>
		public static readonly System.Collections.ObjectModel.ReadOnlyCollection < CColumnSchema > ColumnsDescription = new System.Collections.ObjectModel.ReadOnlyCollection < CColumnSchema >( new CColumnSchema[] {
				new CColumnSchema( "ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "",  EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
				new CColumnSchema( "Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "",  EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
				new CColumnSchema( "Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "",  EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
				new CColumnSchema( "CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "",  EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
				new CColumnSchema( "StateNumber", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "",  EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
				new CColumnSchema( "WheelSchema", EDataBaseTypes.Byte, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "EWheelSchema",  EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
				new CColumnSchema( "Tonnage", EDataBaseTypes.Double, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "",  EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
				new CColumnSchema( "TransportID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "",  EColumnAccessModifier.Public, EColumnAccessModifier.Public )
		});
		
		public System.Collections.ObjectModel.ReadOnlyCollection < CColumnSchema > GetColumnSchema()
		{
			return ColumnsDescription;
		}
		
		public TTrailerRow()
		{
		}

		/// <summary>
		/// Matches each reader column by name, so column order does not matter, and unknown columns
		/// are skipped. A database null becomes 0, false or an empty string. A column missing from
		/// the result keeps the field default, so StateNumber is then null rather than empty. Both
		/// the current and the original copies get the same value, so the new row shows no pending
		/// change.
		/// </summary>
		[DataConstructorAttribute()]
		public TTrailerRow( IDataRecord	pReader )
		{
			for( int lpIter = 0; lpIter < pReader.FieldCount; lpIter++ )
			{
				string lFieldName = pReader.GetName( lpIter );
				switch( lFieldName )
				{
				case "ID":
					this.mID	=	this._mID =	pReader.IsDBNull( lpIter ) ? (long)0 : pReader.GetInt64( lpIter );
				break;
				case "Deleted":
					this.mDeleted	=	this._mDeleted =	!(pReader.IsDBNull( lpIter ))  && pReader.GetBoolean( lpIter );
				break;
				case "Revision":
					this.mRevision	=	this._mRevision =	pReader.IsDBNull( lpIter ) ? (int)0 : pReader.GetInt32( lpIter );
				break;
				case "CompanyID":
					this.mCompanyID	=	this._mCompanyID =	pReader.IsDBNull( lpIter ) ? (long)0 : pReader.GetInt64( lpIter );
				break;
				case "StateNumber":
					this.mStateNumber	=	this._mStateNumber =	pReader.IsDBNull( lpIter ) ? (string)"" : pReader.GetString( lpIter );
				break;
				case "WheelSchema":
					// The byte is cast to the enum without a range check, and a database null
					// gives enum value 0.
					this.mWheelSchema	=	this._mWheelSchema =	(EWheelSchema)( ( pReader.IsDBNull( lpIter ) ) ? (byte)0 : pReader.GetByte( lpIter ) );
				break;
				case "Tonnage":
					this.mTonnage	=	this._mTonnage =	pReader.IsDBNull( lpIter ) ? (double)0 : pReader.GetDouble( lpIter );
				break;
				case "TransportID":
					this.mTransportID	=	this._mTransportID =	pReader.IsDBNull( lpIter ) ? (long)0 : pReader.GetInt64( lpIter );
				break;
				}
			}
			this.__mRowState__	=	ERowState.Normal;
		}

		/// <summary>
		/// Goes through CopyTo, which ends by copying the source's row state, so the clone has the
		/// same state as the source row.
		/// </summary>
		public TTrailerRow( TTrailerRow pRow )
		{
			pRow.CopyTo( this );
		}

		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public long ID
		{
			get {
				return	this.mID;
			}
			set {
				this.Modify();
				this.mID	=	value;
			}
		}

		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public bool Deleted
		{
			get {
				return	this.mDeleted;
			}
			set {
				this.Modify();
				this.mDeleted	=	value;
			}
		}

		[Browsable(false)]
		[Description("Revision")]
		[Category("")]
		[ReadOnly(false)]
		public int Revision
		{
			get {
				return	this.mRevision;
			}
			set {
				this.Modify();
				this.mRevision	=	value;
			}
		}

		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public long CompanyID
		{
			get {
				return	this.mCompanyID;
			}
			set {
				this.Modify();
				this.mCompanyID	=	value;
			}
		}

		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public string StateNumber
		{
			get {
				return	this.mStateNumber;
			}
			set {
				this.Modify();
				this.mStateNumber	=	value;
			}
		}

		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public EWheelSchema WheelSchema
		{
			get {
				return	this.mWheelSchema;
			}
			set {
				this.Modify();
				this.mWheelSchema	=	value;
			}
		}

		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public double Tonnage
		{
			get {
				return	this.mTonnage;
			}
			set {
				this.Modify();
				this.mTonnage	=	value;
			}
		}

		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public long TransportID
		{
			get {
				return	this.mTransportID;
			}
			set {
				this.Modify();
				this.mTransportID	=	value;
			}
		}

		/// <summary>
		/// Access by column name. The setter writes the current field directly and does not call
		/// Modify. It unboxes to the exact field type: setting "ID" with a boxed int 5 throws
		/// InvalidCastException because the field needs a long. An unknown name throws
		/// ArgumentException in both the getter and the setter.
		/// </summary>
		public Object this[ string pColName ]
		{
			get {
				switch( pColName )
				{
				case "ID":
					return	this.mID;
				case "Deleted":
					return	this.mDeleted;
				case "Revision":
					return	this.mRevision;
				case "CompanyID":
					return	this.mCompanyID;
				case "StateNumber":
					return	this.mStateNumber;
				case "WheelSchema":
					return	this.mWheelSchema;
				case "Tonnage":
					return	this.mTonnage;
				case "TransportID":
					return	this.mTransportID;
				default:
					throw new ArgumentException( "Column with name " + pColName + " does not exists" );
				}
			}
			set {
				switch( pColName )
				{
				case "ID":
					this.mID = (long) value;
				break;
				case "Deleted":
					this.mDeleted = (bool) value;
				break;
				case "Revision":
					this.mRevision = (int) value;
				break;
				case "CompanyID":
					this.mCompanyID = (long) value;
				break;
				case "StateNumber":
					this.mStateNumber = (string) value;
				break;
				case "WheelSchema":
					this.mWheelSchema = (EWheelSchema) value;
				break;
				case "Tonnage":
					this.mTonnage = (double) value;
				break;
				case "TransportID":
					this.mTransportID = (long) value;
				break;
				default:
					throw new ArgumentException( "Column with name " + pColName + " does not exists" );
				}
			}
		}

		/// <summary>
		/// Restores every current value from the original copy. The row state is left as it is.
		/// </summary>
		public override void RevertChanges()
		{

			this.mID	=	this._mID;
			this.mDeleted	=	this._mDeleted;
			this.mRevision	=	this._mRevision;
			this.mCompanyID	=	this._mCompanyID;
			this.mStateNumber	=	this._mStateNumber;
			this.mWheelSchema	=	this._mWheelSchema;
			this.mTonnage	=	this._mTonnage;
			this.mTransportID	=	this._mTransportID;
		}

		/// <summary>
		/// Opens its own connection with the same true argument that the other read helpers use. It
		/// returns a separate row object and does not change this one.
		/// </summary>
		public CRow SelectRow( long pID )
		{
			using( IDataConnection lConnection = CConnectionSource.GetConnection( true ) )
			{
				return	this.SelectRow( lConnection, pID );
			}
		}

		public CRow SelectRow( IDataConnection pConnection, long pID )
		{
			// The key is passed as a parameter named ___PKEY___, prefixed with the connection's
			// ProcedureParamPrefix, and is not pasted into the SQL text.
			CSqlCommand	lCommand	=	new CSqlCommand( "select * from TTrailer where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___" );
			lCommand.Params.Add( "___PKEY___", pID );

			CEventList < TTrailerRow >	lTable	=	pConnection.Query < TTrailerRow>( lCommand );
			if( lTable.Count > 0 )
				return	lTable[0];
			return	null;
		}

		/// <summary>
		/// Opens its own connection with the argument false, like the other write methods.
		/// </summary>
		public override void Delete()
		{
			using( IDataConnection lConnection = CConnectionSource.GetConnection( false ) )
			{
				Delete( lConnection );
			}
		}

		/// <summary>
		/// Matches on _mID, the original key, so the stored row is deleted even if ID was edited
		/// since loading. No field or row state is changed here.
		/// </summary>
		public override void Delete( IDataConnection pConnection )
		{
			CSqlCommand	lCommand	=	new CSqlCommand( "delete from TTrailer where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___" );
			lCommand.Params.Add( "___PKEY___", this._mID );
			pConnection.Execute( lCommand );
		}

		public override void Insert()
		{
			using( IDataConnection lConnection = CConnectionSource.GetConnection( false ) )
			{
				Insert( lConnection );
			}
		}

		public override void Insert( IDataConnection pConnection )
		{
			// Writes all eight current values, including ID. The original copy and the row state
			// are updated only after Execute returns, so if the insert throws, the row still
			// counts as unsaved.
			CSqlCommand	lCommand	=	new CSqlCommand( String.Format( "insert into TTrailer (ID, Deleted, Revision, CompanyID, StateNumber, WheelSchema, Tonnage, TransportID) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}statenumber, {0}wheelschema, {0}tonnage, {0}transportid)", pConnection.ProcedureParamPrefix ) );
			lCommand.Params.Add( "id", this.mID );
			lCommand.Params.Add( "deleted", this.mDeleted );
			lCommand.Params.Add( "revision", this.mRevision );
			lCommand.Params.Add( "companyid", this.mCompanyID );
			lCommand.Params.Add( "statenumber", this.mStateNumber );
			lCommand.Params.Add( "wheelschema", this.mWheelSchema );
			lCommand.Params.Add( "tonnage", this.mTonnage );
			lCommand.Params.Add( "transportid", this.mTransportID );
			pConnection.Execute( lCommand );

			this._mID	=	this.mID;
			this._mDeleted	=	this.mDeleted;
			this._mRevision	=	this.mRevision;
			this._mCompanyID	=	this.mCompanyID;
			this._mStateNumber	=	this.mStateNumber;
			this._mWheelSchema	=	this.mWheelSchema;
			this._mTonnage	=	this.mTonnage;
			this._mTransportID	=	this.mTransportID;
			this.__mRowState__	=	ERowState.Normal;
		}

		public override void Replace()
		{
			using( IDataConnection lConnection = CConnectionSource.GetConnection( false ) )
			{
				Replace( lConnection );
			}
		}

		public override void Replace( IDataConnection pConnection )
		{
			// Replace chooses insert or update by looking up the current ID. Update matches on _mID,
			// so _mID is set to the current ID first and Update writes to the row found here.
			CRow	lOriginalRow	=	this.SelectRow( pConnection, this.ID );
			if( lOriginalRow == null )
				this.Insert( pConnection );
			else
			{
				this._mID	=	this.mID;
				this.Update( pConnection );
			}
		}

		public override void Update()
		{
			using( IDataConnection lConnection = CConnectionSource.GetConnection( false ) )
			{
				Update( lConnection );
			}
		}

		public override void Update( IDataConnection pConnection )
		{
			// ID is not in the set list. The row is found by _mID, the key as it was last loaded
			// or saved.
			CSqlCommand	lCommand	=	new CSqlCommand( String.Format( "update TTrailer set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, StateNumber={0}statenumber, WheelSchema={0}wheelschema, Tonnage={0}tonnage, TransportID={0}transportid where ID={0}___PKEY___", pConnection.ProcedureParamPrefix ) );
			lCommand.Params.Add( "deleted", this.mDeleted );
			lCommand.Params.Add( "revision", this.mRevision );
			lCommand.Params.Add( "companyid", this.mCompanyID );
			lCommand.Params.Add( "statenumber", this.mStateNumber );
			lCommand.Params.Add( "wheelschema", this.mWheelSchema );
			lCommand.Params.Add( "tonnage", this.mTonnage );
			lCommand.Params.Add( "transportid", this.mTransportID );
			lCommand.Params.Add( "___PKEY___", this._mID );
			pConnection.Execute( lCommand );

			// After a successful update the current values become the originals, and the row state
			// becomes Normal.
			this._mID	=	this.mID;
			this._mDeleted	=	this.mDeleted;
			this._mRevision	=	this.mRevision;
			this._mCompanyID	=	this.mCompanyID;
			this._mStateNumber	=	this.mStateNumber;
			this._mWheelSchema	=	this.mWheelSchema;
			this._mTonnage	=	this.mTonnage;
			this._mTransportID	=	this.mTransportID;
			this.__mRowState__	=	ERowState.Normal;
		}

		/// <summary>
		/// Lists the current values only, in schema order.
		/// </summary>
		public override String ToString()
		{
			return String.Format ("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; StateNumber={4}; WheelSchema={5}; Tonnage={6}; TransportID={7}; ", this.mID, this.mDeleted, this.mRevision, this.mCompanyID, this.mStateNumber, this.mWheelSchema, this.mTonnage, this.mTransportID);
		}

		/// <summary>
		/// Copies both the current and the original values, plus RowTag. Current values go through
		/// the property setters, so Modify runs on the target. The row state is copied last, so the
		/// target ends with the source's state.
		/// </summary>
		public void CopyTo( TTrailerRow pTTrailerRow)
		{
			pTTrailerRow.ID	=	this.ID;
			pTTrailerRow._mID	=	this._mID;
			pTTrailerRow.Deleted	=	this.Deleted;
			pTTrailerRow._mDeleted	=	this._mDeleted;
			pTTrailerRow.Revision	=	this.Revision;
			pTTrailerRow._mRevision	=	this._mRevision;
			pTTrailerRow.CompanyID	=	this.CompanyID;
			pTTrailerRow._mCompanyID	=	this._mCompanyID;
			pTTrailerRow.StateNumber	=	this.StateNumber;
			pTTrailerRow._mStateNumber	=	this._mStateNumber;
			pTTrailerRow.WheelSchema	=	this.WheelSchema;
			pTTrailerRow._mWheelSchema	=	this._mWheelSchema;
			pTTrailerRow.Tonnage	=	this.Tonnage;
			pTTrailerRow._mTonnage	=	this._mTonnage;
			pTTrailerRow.TransportID	=	this.TransportID;
			pTTrailerRow._mTransportID	=	this._mTransportID;
			pTTrailerRow.RowTag	=	this.RowTag;
			pTTrailerRow.__mRowState__	=	this.__mRowState__;
		}

		/// <summary>
		/// Does nothing when pRow is not a TTrailerRow.
		/// </summary>
		public void CopyTo( CRow pRow )
		{
			if( pRow is TTrailerRow )
				this.CopyTo( (TTrailerRow) pRow );
		}

		/// <summary>
		/// Builds a detached row from the original values with state Normal, for example to show
		/// what the database holds before an update.
		/// </summary>
		public CRow GetOriginalRow()
		{
			return	new TTrailerRow() { 
				ID	=	this._mID, 
				Deleted	=	this._mDeleted, 
				Revision	=	this._mRevision, 
				CompanyID	=	this._mCompanyID, 
				StateNumber	=	this._mStateNumber, 
				WheelSchema	=	this._mWheelSchema, 
				Tonnage	=	this._mTonnage, 
				TransportID	=	this._mTransportID, 
				RowTag		= this.RowTag,
				__mRowState__	=	ERowState.Normal
			};
		}

		/// <summary>
		/// Same column names as the indexer, but reads the original copy. An unknown name throws a
		/// plain Exception here, not an ArgumentException.
		/// </summary>
		public Object GetOriginalValue( string pColName )
		{
			switch( pColName )
			{
			case "ID":
				return	this._mID;
			case "Deleted":
				return	this._mDeleted;
			case "Revision":
				return	this._mRevision;
			case "CompanyID":
				return	this._mCompanyID;
			case "StateNumber":
				return	this._mStateNumber;
			case "WheelSchema":
				return	this._mWheelSchema;
			case "Tonnage":
				return	this._mTonnage;
			case "TransportID":
				return	this._mTransportID;
			default:
				throw new Exception( "Column " + pColName + " does not exists" );
			}
		}
		/// <summary>
		/// Gives an independent TTrailerRow through the copy constructor, including the original
		/// values and the row state.
		/// </summary>
		public Object Clone()
		{
			return	new TTrailerRow( this );
		}
		
		/// <summary>
		/// Counts the columns whose current values differ, so it is not an ordering. It returns 0
		/// when all eight match. Two rows that differ only in Tonnage and StateNumber return 2. A
		/// null argument or a non-TTrailerRow returns -1. StateNumber is compared by string value.
		/// </summary>
		public int CompareTo( object pRow )
		{
			TTrailerRow	lRow	=	pRow as TTrailerRow;
			if( lRow == null )
				return	-1;
			int lCounter = 0;
			if( this.ID != lRow.ID )
				++lCounter;
			if( this.Deleted != lRow.Deleted )
				++lCounter;
			if( this.Revision != lRow.Revision )
				++lCounter;
			if( this.CompanyID != lRow.CompanyID )
				++lCounter;
			if( this.StateNumber != lRow.StateNumber )
				++lCounter;
			if( this.WheelSchema != lRow.WheelSchema )
				++lCounter;
			if( this.Tonnage != lRow.Tonnage )
				++lCounter;
			if( this.TransportID != lRow.TransportID )
				++lCounter;
			return	lCounter;
		}

		/// <summary>
		/// Accepts the current values as the originals without touching the database. After this,
		/// RevertChanges and GetOriginalRow reflect these values.
		/// </summary>
		public override void MakeNormal()
		{
			this._mID	=	this.mID;
			this._mDeleted	=	this.mDeleted;
			this._mRevision	=	this.mRevision;
			this._mCompanyID	=	this.mCompanyID;
			this._mStateNumber	=	this.mStateNumber;
			this._mWheelSchema	=	this.mWheelSchema;
			this._mTonnage	=	this.mTonnage;
			this._mTransportID	=	this.mTransportID;
			this.__mRowState__	=	ERowState.Normal;
		}

		/// <summary>
		/// Explicit ISyncRow implementation that forwards to the base class row state.
		/// </summary>
		ERowState ISyncRow.GetRowState ()
		{
			return base.GetRowState ();
		}
	}
	
	/// <summary>
	/// Table wrapper for TTrailerRow, with ID as the key column and TTrailer as the table name.
	/// </summary>
	[Serializable]
	[DataObject(true)]
	internal class TTrailer : CTable < TTrailerRow >
	{
		public TTrailer():
			base()
		{
			this.mPKeyName = "ID";
			this.mTableName = "TTrailer";
		}

		/// <summary>
		/// Keeps the given list object itself as its rows.
		/// </summary>
		public TTrailer( CEventList < TTrailerRow > pRows ):
			base()
		{
			this.mRows = pRows;
			this.mPKeyName = "ID";
			this.mTableName = "TTrailer";
		}

		/// <summary>
		/// Static counterpart of TTrailerRow.SelectRow that returns the typed row, or null when no
		/// row has that ID.
		/// </summary>
		public static TTrailerRow SelectRow( long pID )
		{
			using( IDataConnection lConnection = CConnectionSource.GetConnection( true ) )
			{
				return	SelectRow( lConnection, pID );
			}
		}

		/// <summary>
		/// Only the first result is returned. The query matches on ID alone.
		/// </summary>
		public static TTrailerRow SelectRow( IDataConnection pConnection, long pID )
		{
			CSqlCommand	lCommand	=	new CSqlCommand( "select * from TTrailer where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___" );
			lCommand.Params.Add( "___PKEY___", pID );

			CEventList < TTrailerRow >	lTable	=	pConnection.Query < TTrailerRow>( lCommand );
			
			if( lTable.Count > 0 )
				return	lTable[0];
			return	null;
		}

		/// <summary>
		/// Reads every row of the table on its own connection. There is no filter, so rows with
		/// Deleted set are included.
		/// </summary>
		public static CEventList < TTrailerRow > GrabAllRows()
		{
			using( IDataConnection lConnection = CConnectionSource.GetConnection( true ) )
			{
				return	GrabAllRows( lConnection );
			}
		}
		
		public static CEventList < TTrailerRow > GrabAllRows( IDataConnection pConnection )
		{
			CSqlCommand	lCommand	=	new CSqlCommand( "select * from TTrailer" );

			CEventList < TTrailerRow >	lTable	=	pConnection.Query < TTrailerRow>( lCommand );

			return	lTable;
		}
	}
}
