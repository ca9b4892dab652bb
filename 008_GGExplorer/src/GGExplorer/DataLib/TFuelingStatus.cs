/*
 * Maps rows of the TFuelingStatus database table to typed objects and reads and writes them.
 * TFuelingStatusRow keeps two copies of every column: working fields (mX) that the properties and
 * the indexer change, and shadow fields (_mX) holding the values last loaded or saved.
 * RevertChanges copies shadow into working, while Insert, Update and MakeNormal copy working into
 * shadow and set the row state to Normal. Each database operation has an overload that opens and
 * disposes its own connection from CConnectionSource and one that takes an open connection and
 * builds parameterized SQL using that connection's ProcedureParamPrefix. TFuelingStatus is the
 * table wrapper, naming ID as its key and offering static reads by ID or of the whole table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections.ObjectModel;
using System.ComponentModel; 
using System.Linq;


using gartenix.Core;
using gartenix.Data;
using gartenix.GL;

#pragma warning disable 0618
#pragma warning disable 1591


namespace GGExplorer.DataLib
{
#pragma warning restore 1591 
	[Serializable]
	
	internal class TFuelingStatusRow : CRow, ICloneable, IComparable, ISyncRow
	{
		
		/// <summary>
		/// One schema entry per column, seven in all, in the same order as the column list of the
		/// insert statement; only Revision carries a non-empty description, matching the
		/// Description attribute on its property.
		/// </summary>
		public readonly static ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(new CColumnSchema[]{
new CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", (EColumnAccessModifier)0, (EColumnAccessModifier)0), 
new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", (EColumnAccessModifier)0, (EColumnAccessModifier)0), 
new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", (EColumnAccessModifier)0, (EColumnAccessModifier)0), 
new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", (EColumnAccessModifier)0, (EColumnAccessModifier)0), 
new CColumnSchema("TransportID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", (EColumnAccessModifier)0, (EColumnAccessModifier)0), 
new CColumnSchema("FuelingTime", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", (EColumnAccessModifier)0, (EColumnAccessModifier)0), 
new CColumnSchema("Enabled", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", (EColumnAccessModifier)0, (EColumnAccessModifier)0)

		});

		public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
		{
			return TFuelingStatusRow.ColumnsDescription;
		}


		/// <summary>
		/// Working values, as read and changed through the properties and the indexer.
		/// </summary>
		private long mID;
		private bool mDeleted;
		private int mRevision;
		private long mCompanyID;
		private long mTransportID;
		private int mFuelingTime;
		private bool mEnabled;


		/// <summary>
		/// Shadow values from the last load or save; Delete and Update put _mID in their WHERE
		/// clause, so a row whose ID property was changed still targets the key it was stored
		/// under.
		/// </summary>
		private long _mID;
		private bool _mDeleted;
		private int _mRevision;
		private long _mCompanyID;
		private long _mTransportID;
		private int _mFuelingTime;
		private bool _mEnabled;

		
		public TFuelingStatusRow()
		{
		}
		
		/// <summary>
		/// Matches reader columns by exact name, so column order does not matter, columns with
		/// other names are skipped, and absent columns keep 0 or false; DBNull also becomes 0 or
		/// false. Both copies get the same value, so a freshly read row has no pending changes.
		/// </summary>
		[DataConstructor]
		public TFuelingStatusRow(IDataRecord pReader)
		{			
			int vFieldCount = pReader.FieldCount;
		
			for(int i=0; i<vFieldCount; i++)
			{
				string vName = pReader.GetName( i );
			
			    

				switch(vName)
				{
					case "ID":

 					mID = _mID = pReader.IsDBNull(i) ? 0L : pReader.GetInt64(i);
											

						break;
					case "Deleted":

 					mDeleted = _mDeleted = pReader.IsDBNull(i) ? false : pReader.GetBoolean(i);
											

						break;
					case "Revision":

 					mRevision = _mRevision = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i);
											

						break;
					case "CompanyID":

 					mCompanyID = _mCompanyID = pReader.IsDBNull(i) ? 0L : pReader.GetInt64(i);
											

						break;
					case "TransportID":

 					mTransportID = _mTransportID = pReader.IsDBNull(i) ? 0L : pReader.GetInt64(i);
											

						break;
					case "FuelingTime":

 					mFuelingTime = _mFuelingTime = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i);
											

						break;
					case "Enabled":

 					mEnabled = _mEnabled = pReader.IsDBNull(i) ? false : pReader.GetBoolean(i);
											

						break;

				}
			}
			__mRowState__ = ERowState.Normal;

		}

		/// <summary>
		/// Copies through CopyTo, so the new row also takes the source's shadow values, RowTag and
		/// row state.
		/// </summary>
		public TFuelingStatusRow(TFuelingStatusRow pRow)
		{
			pRow.CopyTo(this);
		}


		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public long ID
		{
			get
			{
				return mID;
			}
			set
			{
				// Modify runs on every assignment, even one that repeats the current value, while
				// the shadow _mID is left as it was.
				Modify();
				mID = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public bool Deleted
		{
			get
			{
				
				return mDeleted;
			}
			set
			{
				Modify();
				mDeleted = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		
		[System.ComponentModel.Description("Revision")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public int Revision
		{
			get
			{
				
				return mRevision;
			}
			set
			{
				Modify();
				mRevision = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public long CompanyID
		{
			get
			{
				
				return mCompanyID;
			}
			set
			{
				Modify();
				mCompanyID = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public long TransportID
		{
			get
			{
				
				return mTransportID;
			}
			set
			{
				Modify();
				mTransportID = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public int FuelingTime
		{
			get
			{
				
				return mFuelingTime;
			}
			set
			{
				Modify();
				mFuelingTime = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public bool Enabled
		{
			get
			{
				
				return mEnabled;
			}
			set
			{
				Modify();
				mEnabled = value;
			}
		}



		/// <summary>
		/// Reads and writes working fields by exact, case-sensitive column name; any other name
		/// throws ArgumentException. Unlike the properties, the setter does not call Modify.
		/// </summary>
		public object this[string pColName]
		{
			get
			{
				switch( pColName )
				{
		
					case "ID":
						return this.mID;
		
					case "Deleted":
						return this.mDeleted;
		
					case "Revision":
						return this.mRevision;
		
					case "CompanyID":
						return this.mCompanyID;
		
					case "TransportID":
						return this.mTransportID;
		
					case "FuelingTime":
						return this.mFuelingTime;
		
					case "Enabled":
						return this.mEnabled;
		

					default:
						throw new System.ArgumentException("Column with name " + pColName + " does not exists");
				}
			}
			set
			{
				
				switch( pColName )
				{
		
					case "ID":
						// The casts unbox, so the boxed value must have exactly the column's type:
						// this["ID"] = 5 boxes an int and throws InvalidCastException, while 5L
						// works.
						mID = (long) value;
					break;
		
					case "Deleted":
						mDeleted = (bool) value;
					break;
		
					case "Revision":
						mRevision = (int) value;
					break;
		
					case "CompanyID":
						mCompanyID = (long) value;
					break;
		
					case "TransportID":
						mTransportID = (long) value;
					break;
		
					case "FuelingTime":
						mFuelingTime = (int) value;
					break;
		
					case "Enabled":
						mEnabled = (bool) value;
					break;
		

					default:
						throw new System.ArgumentException("Column with name " + pColName + " does not exists");
				}
				
			}
		}

		/// <summary>
		/// Undoes unsaved changes by copying each shadow value back into its working field; the row
		/// state is not touched here.
		/// </summary>
		public override void RevertChanges()
		{
			mID = _mID;

			mDeleted = _mDeleted;

			mRevision = _mRevision;

			mCompanyID = _mCompanyID;

			mTransportID = _mTransportID;

			mFuelingTime = _mFuelingTime;

			mEnabled = _mEnabled;

		}

	
		
		
		
		
        /// <summary>
        /// Selects current row
        /// </summary>

		
		
		public CRow SelectRow(long pID )
		{
			
			// Read paths in this file pass true to GetConnection, while Delete, Insert, Replace
			// and Update pass false.
			using(IDataConnection vDataConnection = CConnectionSource.GetConnection( true ))
			{
				return SelectRow( vDataConnection, pID  );
			}
		}

		/// <summary>
		/// Uses only pID, not this row's fields, and leaves this row unchanged; it returns a
		/// separate row, or null when no record has that key.
		/// </summary>
		public CRow SelectRow(IDataConnection pConnection, long pID )
		{ 
			// The key is bound as a parameter named ___PKEY___; with a prefix of "@" the text
			// reads "where ID=@___PKEY___".
			string vQuery = "select * from TFuelingStatus where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___";
			CSqlCommand vSelectSqlCommand = new CSqlCommand( vQuery );
			
			vSelectSqlCommand.Params.Add("___PKEY___", pID);

    	    var vList = pConnection.Query<TFuelingStatusRow>( vSelectSqlCommand );
			// When several records match, only the first is returned.
			return vList.Count == 0 ? null : vList[ 0 ];
		}
		
		
		
		
		
        /// <summary>
        /// Deletes current row
        /// </summary>

		
		
		public override void Delete()
		{
			
			using(IDataConnection vDataConnection = CConnectionSource.GetConnection( false ))
			{
				Delete( vDataConnection );
			}
		}

		/// <summary>
		/// Targets the stored key _mID rather than the current ID, and changes neither the fields
		/// nor the row state of this object.
		/// </summary>
		public override void Delete(IDataConnection pConnection)
		{ 
			string vQuery = "delete from TFuelingStatus where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___";
			CSqlCommand vDeleteSqlCommand = new CSqlCommand( vQuery );
			
			vDeleteSqlCommand.Params.Add("___PKEY___", this._mID);

            pConnection.Execute( vDeleteSqlCommand );
		}
		
		
		
		
		
        /// <summary>
        /// Inserts current row
        /// </summary>

		
		
		public override void Insert()
		{
			
			using(IDataConnection vDataConnection = CConnectionSource.GetConnection( false ))
			{
				Insert( vDataConnection );
			}
		}

		public override void Insert(IDataConnection pConnection)
		{ 
			// Writes all seven columns from the working values; each parameter name is the
			// lowercase column name.
			string vQuery = "insert into TFuelingStatus (ID, Deleted, Revision, CompanyID, TransportID, FuelingTime, Enabled)" + " values (" + pConnection.ProcedureParamPrefix + "id" + ", " + pConnection.ProcedureParamPrefix + "deleted" + ", " + pConnection.ProcedureParamPrefix + "revision" + ", " + pConnection.ProcedureParamPrefix + "companyid" + ", " + pConnection.ProcedureParamPrefix + "transportid" + ", " + pConnection.ProcedureParamPrefix + "fuelingtime" + ", " + pConnection.ProcedureParamPrefix + "enabled" + ")";
			CSqlCommand vInsertSqlCommand = new CSqlCommand( vQuery );
			
			vInsertSqlCommand.Params.Add("id", this.mID);

			vInsertSqlCommand.Params.Add("deleted", this.mDeleted);

			vInsertSqlCommand.Params.Add("revision", this.mRevision);

			vInsertSqlCommand.Params.Add("companyid", this.mCompanyID);

			vInsertSqlCommand.Params.Add("transportid", this.mTransportID);

			vInsertSqlCommand.Params.Add("fuelingtime", this.mFuelingTime);

			vInsertSqlCommand.Params.Add("enabled", this.mEnabled);


			pConnection.Execute(vInsertSqlCommand);
			
			// Shadows are copied only after Execute returns, so if it throws, the shadows and row
			// state stay as they were.
			_mID = this.mID;
			_mDeleted = this.mDeleted;
			_mRevision = this.mRevision;
			_mCompanyID = this.mCompanyID;
			_mTransportID = this.mTransportID;
			_mFuelingTime = this.mFuelingTime;
			_mEnabled = this.mEnabled;

			__mRowState__ = ERowState.Normal;
		}
		
		
		
		
		
        /// <summary>
        /// Replaces current row
        /// </summary>

		
		
		public override void Replace()
		{
			
			using(IDataConnection vDataConnection = CConnectionSource.GetConnection( false ))
			{
				Replace( vDataConnection );
			}
		}

		public override void Replace(IDataConnection pConnection)
		{ 
		    
		    // Looks up the current working ID, not the stored one, and does so in a separate
		    // statement before the write.
		    CRow vRow = SelectRow( pConnection, this.ID );
		    if ( vRow == null ) 
			{
		        Insert( pConnection );
		    }
		    else 
			{
		        // Pointing the shadow key at the ID just found makes Update's WHERE clause hit
		        // that record. Example: a row loaded with ID 7 and changed to 9 updates record 9
		        // when it exists, leaving 7 untouched, and otherwise inserts 9.
		        _mID = mID;
		        Update( pConnection );
			}
		}
		
		
		
		
		
        /// <summary>
        /// Updates current row
        /// </summary>

		
		
		public override void Update()
		{
			
			using(IDataConnection vDataConnection = CConnectionSource.GetConnection( false ))
			{
				Update( vDataConnection );
			}
		}

		public override void Update(IDataConnection pConnection)
		{ 
			// ID is not in the SET list; the record is found through _mID, and only the other six
			// columns are written.
			string vQuery = "update TFuelingStatus set Deleted=" + pConnection.ProcedureParamPrefix + "deleted" + ", Revision=" + pConnection.ProcedureParamPrefix + "revision" + ", CompanyID=" + pConnection.ProcedureParamPrefix + "companyid" + ", TransportID=" + pConnection.ProcedureParamPrefix + "transportid" + ", FuelingTime=" + pConnection.ProcedureParamPrefix + "fuelingtime" + ", Enabled=" + pConnection.ProcedureParamPrefix + "enabled" + " where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___";
			CSqlCommand vUpdateSqlCommand = new CSqlCommand( vQuery );
			
			vUpdateSqlCommand.Params.Add("deleted", this.mDeleted);

			vUpdateSqlCommand.Params.Add("revision", this.mRevision);

			vUpdateSqlCommand.Params.Add("companyid", this.mCompanyID);

			vUpdateSqlCommand.Params.Add("transportid", this.mTransportID);

			vUpdateSqlCommand.Params.Add("fuelingtime", this.mFuelingTime);

			vUpdateSqlCommand.Params.Add("enabled", this.mEnabled);


			vUpdateSqlCommand.Params.Add("___PKEY___", this._mID);

			pConnection.Execute(vUpdateSqlCommand);
			
			_mID = this.mID;
			_mDeleted = this.mDeleted;
			_mRevision = this.mRevision;
			_mCompanyID = this.mCompanyID;
			_mTransportID = this.mTransportID;
			_mFuelingTime = this.mFuelingTime;
			_mEnabled = this.mEnabled;

			__mRowState__ = ERowState.Normal;
		}

		
		public override string ToString() 
		{
		    // Shows working values only, each followed by "; ", including after the last.
		    return String.Format( "ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; TransportID={4}; FuelingTime={5}; Enabled={6}; ", mID, mDeleted, mRevision, mCompanyID, mTransportID, mFuelingTime, mEnabled);
		}

		/// <summary>
		/// Copies working and shadow values, RowTag and state. The property setters call Modify on
		/// the target, so the state assignment must stay last for the target to end with the
		/// source's state.
		/// </summary>
		public void CopyTo(TFuelingStatusRow pTFuelingStatusRow)
		{
			pTFuelingStatusRow.ID = this.ID;
			pTFuelingStatusRow._mID = this._mID;
			pTFuelingStatusRow.Deleted = this.Deleted;
			pTFuelingStatusRow._mDeleted = this._mDeleted;
			pTFuelingStatusRow.Revision = this.Revision;
			pTFuelingStatusRow._mRevision = this._mRevision;
			pTFuelingStatusRow.CompanyID = this.CompanyID;
			pTFuelingStatusRow._mCompanyID = this._mCompanyID;
			pTFuelingStatusRow.TransportID = this.TransportID;
			pTFuelingStatusRow._mTransportID = this._mTransportID;
			pTFuelingStatusRow.FuelingTime = this.FuelingTime;
			pTFuelingStatusRow._mFuelingTime = this._mFuelingTime;
			pTFuelingStatusRow.Enabled = this.Enabled;
			pTFuelingStatusRow._mEnabled = this._mEnabled;
			pTFuelingStatusRow.RowTag = this.RowTag;
			pTFuelingStatusRow.__mRowState__ = this.__mRowState__;
		}

		public void CopyTo(CRow pRow)
		{
			// A row of any other type is ignored without error.
			TFuelingStatusRow target = pRow as TFuelingStatusRow;
			if ( target != null ) 
			{
				CopyTo((TFuelingStatusRow) target);
			}
		}

		/// <summary>
		/// Builds a new row whose working values are this row's shadow values. Its own shadows stay
		/// at 0 and false because the properties set only working fields, while its state is forced
		/// to Normal.
		/// </summary>
		public CRow GetOriginalRow()
		{
			TFuelingStatusRow vTFuelingStatus = new TFuelingStatusRow(); 
			
			vTFuelingStatus.ID = _mID;

			vTFuelingStatus.Deleted = _mDeleted;

			vTFuelingStatus.Revision = _mRevision;

			vTFuelingStatus.CompanyID = _mCompanyID;

			vTFuelingStatus.TransportID = _mTransportID;

			vTFuelingStatus.FuelingTime = _mFuelingTime;

			vTFuelingStatus.Enabled = _mEnabled;
			vTFuelingStatus.RowTag = this.RowTag;
			vTFuelingStatus.__mRowState__ = ERowState.Normal;
			
			return vTFuelingStatus;
		}
		
		/// <summary>
		/// Same names as the indexer, but an unknown name throws System.Exception instead of
		/// ArgumentException.
		/// </summary>
		public object GetOriginalValue(string pColName)
		{
			switch(pColName)
			{
			
				case "ID":
					return _mID;

				case "Deleted":
					return _mDeleted;

				case "Revision":
					return _mRevision;

				case "CompanyID":
					return _mCompanyID;

				case "TransportID":
					return _mTransportID;

				case "FuelingTime":
					return _mFuelingTime;

				case "Enabled":
					return _mEnabled;

				default:
					throw new System.Exception("Column " + pColName + " does not exists" );
			}
		}
	
		
		/// <summary>
		/// Every column is a value type, so the clone shares no field state with this row.
		/// </summary>
		public object Clone() 
		{
			return new TFuelingStatusRow(this); 
		}
		
		/// <summary>
		/// Returns how many of the seven working values differ, not an ordering: 0 means all equal,
		/// and rows differing in Revision and Enabled give 2. A null or non-TFuelingStatusRow
		/// argument gives -1.
		/// </summary>
		public int CompareTo(object pRow) 
		{
			TFuelingStatusRow vRow = pRow as TFuelingStatusRow;
			if ( vRow == null ) return -1;
			
			int result = 0;
			if ( ID != vRow.ID ) result++;

			if ( Deleted != vRow.Deleted ) result++;

			if ( Revision != vRow.Revision ) result++;

			if ( CompanyID != vRow.CompanyID ) result++;

			if ( TransportID != vRow.TransportID ) result++;

			if ( FuelingTime != vRow.FuelingTime ) result++;

			if ( Enabled != vRow.Enabled ) result++;
			
			return result;
		}

		/// <summary>
		/// Accepts the working values as saved without touching the database, so a later
		/// RevertChanges returns to these values.
		/// </summary>
		public override void MakeNormal()
		{
			_mID = mID;

			_mDeleted = mDeleted;

			_mRevision = mRevision;

			_mCompanyID = mCompanyID;

			_mTransportID = mTransportID;

			_mFuelingTime = mFuelingTime;

			_mEnabled = mEnabled;
			__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// Explicit interface member that forwards to GetRowState inherited from CRow.
		/// </summary>
		ERowState ISyncRow.GetRowState()
		{
			return this.GetRowState();
		}
	}

#pragma warning restore 1591
	/// <summary>
	/// Represents strong data typed table bound to TFuelingStatusRow
	/// </summary>
	[Serializable]
	[DataObject(true)]
	internal class TFuelingStatus : CTable<TFuelingStatusRow>
	{

		#region Constructors

		/// <summary>
		/// Both constructors name ID as the key column and TFuelingStatus as the table; the second
		/// one also takes an existing row list.
		/// </summary>
		public TFuelingStatus()
		{
			mPKeyName = "ID";
			mTableName = "TFuelingStatus";
		}

		public TFuelingStatus(CEventList<TFuelingStatusRow> pRows)
		{
			mRows = pRows;
			mPKeyName = "ID";
			mTableName = "TFuelingStatus";
		}

		#endregion		

		
        /// <summary>
        /// Selects one row from table.<p></p>
        /// Query <p></p>
        /// select * from TFuelingStatus where ID=pID
        /// </summary>
		public static TFuelingStatusRow SelectRow(long pID )
		{
			using(IDataConnection vDataConnection = CConnectionSource.GetConnection( true ))
			{
				return SelectRow( vDataConnection, pID );
			}
		}
		
		/// <summary>
		/// Same query as the row's instance SelectRow, but callable without a row object and typed
		/// to TFuelingStatusRow.
		/// </summary>
		public static TFuelingStatusRow SelectRow(IDataConnection pConnection, long pID )
		{
			string vQuery = "select * from TFuelingStatus where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___";
			CSqlCommand vSqlCommand = new CSqlCommand( vQuery );
			
			vSqlCommand.Params.Add("___PKEY___", pID);

            var vList = pConnection.Query<TFuelingStatusRow>( vSqlCommand );
			return vList.Count == 0 ? null : vList[ 0 ];
		}


        public static CEventList<TFuelingStatusRow> GrabAllRows()
        {
			using(IDataConnection vDataConnection = CConnectionSource.GetConnection( true ))
			{
            	return GrabAllRows(vDataConnection);
			}
        }
        
        public static CEventList<TFuelingStatusRow> GrabAllRows(IDataConnection pConnection)
        {
            // No WHERE clause, so rows whose Deleted column is true are returned as well.
            string vQuery = "select * from TFuelingStatus";
			CSqlCommand vSqlCommand = new CSqlCommand( vQuery );

            return pConnection.Query<TFuelingStatusRow>(vSqlCommand);

        }
	}
}
