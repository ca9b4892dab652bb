/*
 * Maps one database table of route groups onto a change-tracking row type and a table type. Each
 * row keeps two copies of its seven columns: the values being edited, and the values as last
 * loaded or saved. The reader constructor fills both copies. Insert, Update and MakeNormal copy
 * the edited values into the saved copy, and RevertChanges copies them back the other way. Delete
 * and Update find the stored record by the saved ID, not the edited one. The table type adds
 * static lookups that return typed rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Collections.ObjectModel;
using gartenix.Data;
using gartenix.Core;
namespace GGExplorer.DataLib
{
	#region Row
	/// <summary>
	/// TRouteGroup
	/// </summary>
	[Serializable]
	internal class TRouteGroupRow:CRow, ICloneable, IComparable, ISyncRow
	{
		/// <summary>
		/// Static column schema shared by every instance and returned by GetColumnSchema, listed in
		/// the same order as the insert statement's columns.
		/// </summary>
		public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(
					new CColumnSchema[]{
							new CColumnSchema("ID",gartenix.Data.EDataBaseTypes.Int64,"",false,false,0,1,false,0,false,"","","",true,false,false,false,"",gartenix.Data.EColumnAccessModifier.Public,gartenix.Data.EColumnAccessModifier.Public),
							new CColumnSchema("Deleted",gartenix.Data.EDataBaseTypes.Boolean,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",gartenix.Data.EColumnAccessModifier.Public,gartenix.Data.EColumnAccessModifier.Public),
							new CColumnSchema("Revision",gartenix.Data.EDataBaseTypes.Int32,"Revision",false,false,0,1,false,0,false,"","","",false,false,false,false,"",gartenix.Data.EColumnAccessModifier.Public,gartenix.Data.EColumnAccessModifier.Public),
							new CColumnSchema("CompanyID",gartenix.Data.EDataBaseTypes.Int64,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",gartenix.Data.EColumnAccessModifier.Public,gartenix.Data.EColumnAccessModifier.Public),
							new CColumnSchema("Name",gartenix.Data.EDataBaseTypes.String,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",gartenix.Data.EColumnAccessModifier.Public,gartenix.Data.EColumnAccessModifier.Public),
							new CColumnSchema("Description",gartenix.Data.EDataBaseTypes.Text,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",gartenix.Data.EColumnAccessModifier.Public,gartenix.Data.EColumnAccessModifier.Public),
							new CColumnSchema("DefaultColor",gartenix.Data.EDataBaseTypes.Int32,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",gartenix.Data.EColumnAccessModifier.Public,gartenix.Data.EColumnAccessModifier.Public),
					});

		public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
		{
			return TRouteGroupRow.ColumnsDescription;
		}

		/// <summary>
		/// Current, editable values that the properties, the indexer and the write statements use.
		/// </summary>
		private Int64 mID;
		private Boolean mDeleted;
		private Int32 mRevision;
		private Int64 mCompanyID;
		private String mName;
		private String mDescription;
		private Int32 mDefaultColor;
		/// <summary>
		/// Values as last read or written. Delete and Update use _mID as the key, GetOriginalValue
		/// and GetOriginalRow read these fields, and RevertChanges restores the current values from
		/// them.
		/// </summary>
		private Int64 _mID;
		private Boolean _mDeleted;
		private Int32 _mRevision;
		private Int64 _mCompanyID;
		private String _mName;
		private String _mDescription;
		private Int32 _mDefaultColor;
		/// <summary>
		/// Leaves every field at its default, so Name and Description are null here rather than the
		/// empty string the reader constructor gives.
		/// </summary>
		public TRouteGroupRow()
		{
		}
		
		[DataConstructor]
		//data reader constructor
		public TRouteGroupRow(IDataRecord pReader)
		{
			// Columns are matched by name, so their order in the result does not matter. Unknown
			// names are skipped, and a column absent from the reader leaves that field at its
			// default.
			for(int i = 0; i < pReader.FieldCount;i++)
			{
				String fName = pReader.GetName(i);
				switch(fName)
				{
				   	case "ID":
						// Sets the current and original values to the same thing, so a freshly
						// read row has no pending difference. A NULL ID becomes 0.
						mID = _mID =  pReader.IsDBNull(i) ? default(Int64) :  pReader.GetInt64(i);
						break;
				   	case "Deleted":
						// A NULL Deleted reads as false, because the short-circuit skips
						// GetBoolean on NULL.
						mDeleted = _mDeleted =  !pReader.IsDBNull(i) && pReader.GetBoolean(i);
						break;
				   	case "Revision":
						mRevision = _mRevision =  pReader.IsDBNull(i) ? default(Int32) :  pReader.GetInt32(i);
						break;
				   	case "CompanyID":
						mCompanyID = _mCompanyID =  pReader.IsDBNull(i) ? default(Int64) :  pReader.GetInt64(i);
						break;
				   	case "Name":
						// A NULL Name becomes the empty string, not null.
						mName = _mName =  pReader.IsDBNull(i) ? "" :  pReader.GetString(i);
						break;
				   	case "Description":
						mDescription = _mDescription =  pReader.IsDBNull(i) ? "" :  pReader.GetString(i);
						break;
				   	case "DefaultColor":
						mDefaultColor = _mDefaultColor =  pReader.IsDBNull(i) ? default(Int32) :  pReader.GetInt32(i);
						break;
				}
			}
			__mRowState__ = ERowState.Normal;
		}
		
		public TRouteGroupRow(TRouteGroupRow pRow)
		{
			// Copies both value sets, the tag and the row state from the source, so the new row
			// tracks the same pending changes.
			pRow.CopyTo(this);
		}
		
					 
		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public Int64 ID
		{
		 	get {return mID;}
		  		// Modify is called before the value is stored, and this applies to every property
		  		// setter below.
		  		set {Modify();mID = value;}
		}
					 
		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public Boolean Deleted
		{
		 	get {return mDeleted;}
		  		set {Modify();mDeleted = value;}
		}
					 
		[Browsable(false)]
		[Description("Revision")]
		[Category("")]
		[ReadOnly(false)]
		public Int32 Revision
		{
		 	get {return mRevision;}
		  		set {Modify();mRevision = value;}
		}
					 
		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public Int64 CompanyID
		{
		 	get {return mCompanyID;}
		  		set {Modify();mCompanyID = value;}
		}
					 
		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public String Name
		{
		 	get {return mName;}
		  		set {Modify();mName = value;}
		}
					 
		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public String Description
		{
		 	get {return mDescription;}
		  		set {Modify();mDescription = value;}
		}
					 
		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public Int32 DefaultColor
		{
		 	get {return mDefaultColor;}
		  		set {Modify();mDefaultColor = value;}
		}
		
		/// <summary>
		/// Reads and writes current values by column name, bypassing the property setters. The set
		/// cast must match exactly: a boxed Int32 given for ID throws InvalidCastException, because
		/// unboxing does not widen. Unknown names throw ArgumentException.
		/// </summary>
		public Object this[String pColName]
		{
		 	get
		 	{
		 		switch(pColName)
		 		{
		 				case "ID": return mID;
		 				case "Deleted": return mDeleted;
		 				case "Revision": return mRevision;
		 				case "CompanyID": return mCompanyID;
		 				case "Name": return mName;
		 				case "Description": return mDescription;
		 				case "DefaultColor": return mDefaultColor;
		 				default: throw new System.ArgumentException("Column with name " + pColName + " does not exists");
		 		}
		 	}
		 	set
		 	{
		 		switch(pColName)
		 		{
		 				case "ID" : mID = (Int64) value; break;
		 				case "Deleted" : mDeleted = (Boolean) value; break;
		 				case "Revision" : mRevision = (Int32) value; break;
		 				case "CompanyID" : mCompanyID = (Int64) value; break;
		 				case "Name" : mName = (String) value; break;
		 				case "Description" : mDescription = (String) value; break;
		 				case "DefaultColor" : mDefaultColor = (Int32) value; break;
		 				default: throw new System.ArgumentException("Column with name " + pColName + " does not exists");
		 		}
		 	}
		}
	
		/// <summary>
		/// Restores only the values and does nothing to the database.
		/// </summary>
		public override void RevertChanges()
		{
			mID = _mID;
			mDeleted = _mDeleted;
			mRevision = _mRevision;
			mCompanyID = _mCompanyID;
			mName = _mName;
			mDescription = _mDescription;
			mDefaultColor = _mDefaultColor;
		}
		
		/// <summary>
		/// Read paths in this file open the connection with true, and write paths use false.
		/// </summary>
		public CRow SelectRow(Int64 pID)
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(true))
			{
				return SelectRow(conn,pID);
			}
		}
		
		public CRow SelectRow(IDataConnection pConnection, Int64 pID)
		{
			CSqlCommand qSel = new CSqlCommand("select * from TRouteGroup where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			qSel.Params.Add("___PKEY___",pID);
			CEventList<TRouteGroupRow> list = pConnection.Query<TRouteGroupRow>(qSel);
			// Returns null when no record has that ID.
			return list.Count > 0 ? list[0] : null;
		}
		
		public override void Delete()
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(false))
			{
				Delete(conn);
			}
		}
		
		public override void Delete(IDataConnection pConnection)
		{
			CSqlCommand qDel = new CSqlCommand("delete from TRouteGroup where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			// Keys on the saved ID, so if ID was edited from 5 to 9 before Delete, record 5 is
			// removed.
			qDel.Params.Add("___PKEY___", _mID);
			pConnection.Execute(qDel);
		}
		
		public override void Insert()
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(false))
			{
				Insert(conn);
			}			
		}
		
		public override void Insert(IDataConnection pConnection)
		{
			CSqlCommand qIns = 
				new CSqlCommand(
				string.Format("insert into TRouteGroup "
					+ "(ID, Deleted, Revision, CompanyID, Name, Description, DefaultColor) "
					+ "values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}name, {0}description, {0}defaultcolor)",
						pConnection.ProcedureParamPrefix)
				);
			
			// All seven current values are written, including ID, so the caller must set a unique
			// ID first.
			qIns.Params.Add("id", mID);
			qIns.Params.Add("deleted", mDeleted);
			qIns.Params.Add("revision", mRevision);
			qIns.Params.Add("companyid", mCompanyID);
			qIns.Params.Add("name", mName);
			qIns.Params.Add("description", mDescription);
			qIns.Params.Add("defaultcolor", mDefaultColor);
			
			pConnection.Execute(qIns);
			
			// The saved copy is refreshed only after Execute returns, so an exception leaves the
			// row still showing its pending changes.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mDescription = mDescription;
			_mDefaultColor = mDefaultColor;
			__mRowState__ = ERowState.Normal;
		}
		
		public override void Replace()
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(false))
			{
				Replace(conn);
			}
		}

		/// <summary>
		/// This takes two separate statements on the same connection. The existence check uses the
		/// current ID, and Update keys on the loaded ID, so that is set to the current ID first. For
		/// example, if ID changed from 5 to 9 and 9 exists, the update targets record 9.
		/// </summary>
		public override void Replace(IDataConnection pConnection)
		{
			if(SelectRow(pConnection,this.ID) == null)
			{
				Insert(pConnection);
				return;
			}
			_mID = mID;
			Update(pConnection);
		}
		
		public override void Update()
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(false))
			{
				Update(conn);
			}
		}
		
		public override void Update(IDataConnection pConnection)
		{
			// ID is not in the set list, so the stored key never changes here. The record is
			// matched by the saved ID in ___PKEY___.
			CSqlCommand qUpd = 
				new CSqlCommand(
				string.Format("update TRouteGroup set "
					+ "Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, Name={0}name, Description={0}description, DefaultColor={0}defaultcolor "
					+ "where ID={0}___PKEY___",
						pConnection.ProcedureParamPrefix)
				);

			qUpd.Params.Add("deleted", mDeleted);
			qUpd.Params.Add("revision", mRevision);
			qUpd.Params.Add("companyid", mCompanyID);
			qUpd.Params.Add("name", mName);
			qUpd.Params.Add("description", mDescription);
			qUpd.Params.Add("defaultcolor", mDefaultColor);
			qUpd.Params.Add("___PKEY___", _mID);
			pConnection.Execute(qUpd);
			
			// After the update, the saved copy takes the current values, including an edited ID
			// that the statement did not write.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mDescription = mDescription;
			_mDefaultColor = mDefaultColor;
			__mRowState__ = ERowState.Normal;
		}
		
		public override string ToString()
		{
			// Description is cut to 32 characters: a 40-character text shows only its first 32. A
			// null description prints as empty.
			return String.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; Name={4}; Description={5}; DefaultColor={6}; ", mID, mDeleted, mRevision, mCompanyID, mName, mDescription == null ? "" : mDescription.Length > 32 ? mDescription.Substring(0,32) : mDescription, mDefaultColor);
		}
		
		public void CopyTo(TRouteGroupRow pTRouteGroupRow)
		{
			// Assigning through the target's properties calls Modify on the target, so the row
			// state is copied last to make the target end with the source's state.
			pTRouteGroupRow.ID = ID;
			pTRouteGroupRow._mID = _mID;
			pTRouteGroupRow.Deleted = Deleted;
			pTRouteGroupRow._mDeleted = _mDeleted;
			pTRouteGroupRow.Revision = Revision;
			pTRouteGroupRow._mRevision = _mRevision;
			pTRouteGroupRow.CompanyID = CompanyID;
			pTRouteGroupRow._mCompanyID = _mCompanyID;
			pTRouteGroupRow.Name = Name;
			pTRouteGroupRow._mName = _mName;
			pTRouteGroupRow.Description = Description;
			pTRouteGroupRow._mDescription = _mDescription;
			pTRouteGroupRow.DefaultColor = DefaultColor;
			pTRouteGroupRow._mDefaultColor = _mDefaultColor;
			pTRouteGroupRow.RowTag = RowTag;
			pTRouteGroupRow.__mRowState__ = __mRowState__;
		}
		
		public void CopyTo(CRow pRow)
		{
			// Does nothing for rows of any other type.
			if(pRow is TRouteGroupRow)
			{
				CopyTo((TRouteGroupRow)pRow);
			}
		}
		
		public CRow GetOriginalRow()
		{
			// The copy holds the saved values as its current values and is forced to the Normal
			// state.
			TRouteGroupRow lRow = new TRouteGroupRow();
			lRow.ID = this._mID;
			lRow.Deleted = this._mDeleted;
			lRow.Revision = this._mRevision;
			lRow.CompanyID = this._mCompanyID;
			lRow.Name = this._mName;
			lRow.Description = this._mDescription;
			lRow.DefaultColor = this._mDefaultColor;
			lRow.RowTag = RowTag;
			lRow.__mRowState__ = ERowState.Normal;
			return lRow;
		}
		
		public object GetOriginalValue(String pColName)
		{
		 	switch(pColName)
		 	{
				case "ID": return _mID;
				case "Deleted": return _mDeleted;
				case "Revision": return _mRevision;
				case "CompanyID": return _mCompanyID;
				case "Name": return _mName;
				case "Description": return _mDescription;
				case "DefaultColor": return _mDefaultColor;
				// Throws a plain Exception, unlike the indexer's ArgumentException.
				default: throw new Exception("Column " + pColName + " does not exists");
		 	}
		}
		
		public Object Clone()
		{
			return new TRouteGroupRow(this);
		}
		
		/// <summary>
		/// Not an ordering. It returns how many of the seven columns differ, from 0 to 7, or -1
		/// when the argument is not a row of this type. For example, rows that differ in Name and
		/// Revision give 2, and 0 means equal values. Strings are compared by value.
		/// </summary>
		public int CompareTo(object pRow)
		{
			TRouteGroupRow lCompareRow = pRow as TRouteGroupRow;
			if(lCompareRow == null)
				return -1;
				
			int lDiff = 0;
			if(this.ID != lCompareRow.ID)
				lDiff++;
			if(this.Deleted != lCompareRow.Deleted)
				lDiff++;
			if(this.Revision != lCompareRow.Revision)
				lDiff++;
			if(this.CompanyID != lCompareRow.CompanyID)
				lDiff++;
			if(this.Name != lCompareRow.Name)
				lDiff++;
			if(this.Description != lCompareRow.Description)
				lDiff++;
			if(this.DefaultColor != lCompareRow.DefaultColor)
				lDiff++;
			
			return lDiff;
		}

		/// <summary>
		/// Accepts the current values as saved without touching the database, the same bookkeeping
		/// as the tail of Insert and Update.
		/// </summary>
		public override void MakeNormal()
		{			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mDescription = mDescription;
			_mDefaultColor = mDefaultColor;
			__mRowState__ = ERowState.Normal;
		}
		ERowState ISyncRow.GetRowState()
		{
			// Explicit interface member that forwards to the base class state.
			return base.GetRowState();
		}
	}
	#endregion Row

	#region Table
	///<summary>
	/// Таблица TRouteGroup
	///</summary>
	[Serializable]
	[DataObject(true)]
	internal class TRouteGroup : CTable<TRouteGroupRow>
	{
		public TRouteGroup() : base()
		{
			// The key and table names set here are the ones this file's own SQL uses.
			mPKeyName = "ID";
			mTableName = "TRouteGroup";
		}

		public TRouteGroup(CEventList<TRouteGroupRow> pRows)
		{
			// Uses the given list as the table's rows instead of loading them.
			mRows = pRows;
			mPKeyName = "ID";
			mTableName = "TRouteGroup";
		}


		///<summary>
		/// Получить запись по ID (Первичный ключ)
		///</summary>
		public static TRouteGroupRow SelectRow(Int64 pID)
		{
			using(IDataConnection conn = CConnectionSource.GetConnection(true))
			{
				return SelectRow(conn,pID);
			}
		}

		///<summary>
		/// Получить запись по ID (Первичный ключ)
		///</summary>
		public static TRouteGroupRow SelectRow(IDataConnection pConnection, Int64 pID)
		{
			CSqlCommand qSel = new CSqlCommand("select * from TRouteGroup where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			qSel.Params.Add("___PKEY___",pID);
			CEventList<TRouteGroupRow> list = pConnection.Query<TRouteGroupRow>(qSel);
			// Returns null when nothing matches, the same as the instance SelectRow on the row
			// type.
			return list.Count > 0 ? list[0] : null;
		}

		public static CEventList<TRouteGroupRow> GrabAllRows()
		{
			using(IDataConnection conn = CConnectionSource.GetConnection(true))
			{
				return GrabAllRows(conn);
			}
		}

		public static CEventList<TRouteGroupRow> GrabAllRows(IDataConnection pConnection)
		{
			// Has no filter, so rows with Deleted set to true are returned as well.
			CSqlCommand qSel = new CSqlCommand("select * from TRouteGroup");
			return pConnection.Query<TRouteGroupRow>(qSel);
		}
	}
	#endregion Table
}
