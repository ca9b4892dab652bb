using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Data.Sql;
using System.Data.Common;

using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.DataLib
{
	/// <summary>Row of TTrip-Table</summary>
	/// <seealso cref="TTrip"/>
	[Serializable]
	class TTripRow : CRow, ICloneable,  IComparable, ISyncRow
	{
		/// <summary>
		/// Current values; the property setters, the indexer and RevertChanges change these, and
		/// they are written by Insert and Update.
		/// </summary>
		private Int64 mID;
		private Boolean mDeleted;
		private Int32 mRevision;
		private Int64 mCompanyID;
		private String mTripData;
		private String mName;
		private String mDescription;
		private Int64 mGroupID;

		/// <summary>
		/// Original values as last loaded or stored. Delete and Update locate the row by _mID, so a
		/// changed ID is written under the old key.
		/// </summary>
		private Int64 _mID;
		private Boolean _mDeleted;
		private Int32 _mRevision;
		private Int64 _mCompanyID;
		private String _mTripData;
		private String _mName;
		private String _mDescription;
		private Int64 _mGroupID;

		/// <summary>
		/// Schema des Zeilen-Objektes.
		/// </summary>
		public ReadOnlyCollection<CColumnSchema> GetColumnSchema() 
		{ 
			return ColumnsDescription;
		}

		/// <summary>
		/// Takes the current values as the new baseline without touching the database; after this
		/// RevertChanges has nothing to undo.
		/// </summary>
		public override void MakeNormal()
		{
			// Set original value
			this._mID=mID;
			// Set original value
			this._mDeleted=mDeleted;
			// Set original value
			this._mRevision=mRevision;
			// Set original value
			this._mCompanyID=mCompanyID;
			// Set original value
			this._mTripData=mTripData;
			// Set original value
			this._mName=mName;
			// Set original value
			this._mDescription=mDescription;
			// Set original value
			this._mGroupID=mGroupID;

			// The state is set only after every original value is copied, so a Normal row always
			// matches its baseline.
			this.__mRowState__=ERowState.Normal;

		}

		public TTripRow()
		{
		}

		[DataConstructor]
		public TTripRow(IDataRecord pReader)
		{
			// Columns are matched by name, so column order does not matter and unknown result
			// columns are skipped. A field absent from the result keeps its default.
			for (int i=0;i<pReader.FieldCount;i++)
			{
				switch (pReader.GetName(i))
				{
					case "ID":
						// A database NULL becomes 0, false or an empty string here, so a NULL
						// cannot be told apart from a stored default once loaded.
						mID=_mID=((pReader.IsDBNull(i)) ? (long) 0 : pReader.GetInt64(i));
						break;
					case "Deleted":
						mDeleted=_mDeleted=((pReader.IsDBNull(i)) ? (bool) false : pReader.GetBoolean(i));
						break;
					case "Revision":
						mRevision=_mRevision=((pReader.IsDBNull(i)) ? (int) 0 : pReader.GetInt32(i));
						break;
					case "CompanyID":
						mCompanyID=_mCompanyID=((pReader.IsDBNull(i)) ? (long) 0 : pReader.GetInt64(i));
						break;
					case "TripData":
						mTripData=_mTripData=((pReader.IsDBNull(i)) ? (string) "" : pReader.GetString(i));
						break;
					case "Name":
						mName=_mName=((pReader.IsDBNull(i)) ? (string) "" : pReader.GetString(i));
						break;
					case "Description":
						mDescription=_mDescription=((pReader.IsDBNull(i)) ? (string) "" : pReader.GetString(i));
						break;
					case "GroupID":
						mGroupID=_mGroupID=((pReader.IsDBNull(i)) ? (long) 0 : pReader.GetInt64(i));
						break;
				}
			}
			// A freshly loaded row counts as unchanged because current and original values were
			// set together.
			this.__mRowState__=ERowState.Normal;
		}

		/// <summary>Clonekonstruktor</summary>
		public TTripRow(TTripRow pRow)
		{
			// Copies current and original values and the row state, so the clone can revert and
			// compare like the source.
			pRow.CopyTo(this);
		}


		/// <summary>Wert der Spalte ID der Tabelle TTrip (Abweichender Wert)</summary>
		[System.ComponentModel.BrowsableAttribute(false ),
		 System.ComponentModel.ReadOnly(false),
		 System.ComponentModel.DescriptionAttribute(""),
		 System.ComponentModel.CategoryAttribute("")]
		public Int64 ID
		{
			set 
			{ 
				// Modify runs before the new value is stored, even when the value is the same as
				// before.
				Modify(); 
				this.mID = value;
			}
			get 
			{
				return this.mID;
			}
		}//Property ID
		/// <summary>Wert der Spalte Deleted der Tabelle TTrip (Abweichender Wert)</summary>
		[System.ComponentModel.BrowsableAttribute(false ),
		 System.ComponentModel.ReadOnly(false),
		 System.ComponentModel.DescriptionAttribute(""),
		 System.ComponentModel.CategoryAttribute("")]
		public Boolean Deleted
		{
			set 
			{ 
				Modify(); 
				this.mDeleted = value;
			}
			get 
			{
				return this.mDeleted;
			}
		}//Property Deleted
		/// <summary>Wert der Spalte Revision der Tabelle TTrip (Abweichender Wert)</summary>
		[System.ComponentModel.BrowsableAttribute(false ),
		 System.ComponentModel.ReadOnly(false),
		 System.ComponentModel.DescriptionAttribute("Revision"),
		 System.ComponentModel.CategoryAttribute("")]
		public Int32 Revision
		{
			set 
			{ 
				Modify(); 
				this.mRevision = value;
			}
			get 
			{
				return this.mRevision;
			}
		}//Property Revision
		/// <summary>Wert der Spalte CompanyID der Tabelle TTrip (Abweichender Wert)</summary>
		[System.ComponentModel.BrowsableAttribute(false ),
		 System.ComponentModel.ReadOnly(false),
		 System.ComponentModel.DescriptionAttribute(""),
		 System.ComponentModel.CategoryAttribute("")]
		public Int64 CompanyID
		{
			set 
			{ 
				Modify(); 
				this.mCompanyID = value;
			}
			get 
			{
				return this.mCompanyID;
			}
		}//Property CompanyID
		/// <summary>Wert der Spalte TripData der Tabelle TTrip (Abweichender Wert)</summary>
		[System.ComponentModel.BrowsableAttribute(false ),
		 System.ComponentModel.ReadOnly(false),
		 System.ComponentModel.DescriptionAttribute(""),
		 System.ComponentModel.CategoryAttribute("")]
		public String TripData
		{
			set 
			{ 
				Modify(); 
				this.mTripData = value;
			}
			get 
			{
				return this.mTripData;
			}
		}//Property TripData
		/// <summary>Wert der Spalte Name der Tabelle TTrip (Abweichender Wert)</summary>
		[System.ComponentModel.BrowsableAttribute(false ),
		 System.ComponentModel.ReadOnly(false),
		 System.ComponentModel.DescriptionAttribute(""),
		 System.ComponentModel.CategoryAttribute("")]
		public String Name
		{
			set 
			{ 
				Modify(); 
				this.mName = value;
			}
			get 
			{
				return this.mName;
			}
		}//Property Name
		/// <summary>Wert der Spalte Description der Tabelle TTrip (Abweichender Wert)</summary>
		[System.ComponentModel.BrowsableAttribute(false ),
		 System.ComponentModel.ReadOnly(false),
		 System.ComponentModel.DescriptionAttribute(""),
		 System.ComponentModel.CategoryAttribute("")]
		public String Description
		{
			set 
			{ 
				Modify(); 
				this.mDescription = value;
			}
			get 
			{
				return this.mDescription;
			}
		}//Property Description
		/// <summary>Wert der Spalte GroupID der Tabelle TTrip (Abweichender Wert)</summary>
		[System.ComponentModel.BrowsableAttribute(false ),
		 System.ComponentModel.ReadOnly(false),
		 System.ComponentModel.DescriptionAttribute(""),
		 System.ComponentModel.CategoryAttribute("")]
		public Int64 GroupID
		{
			set 
			{ 
				Modify(); 
				this.mGroupID = value;
			}
			get 
			{
				return this.mGroupID;
			}
		}//Property GroupID


		/// <summary>
		/// Unlike the properties, the indexer setter does not call Modify, so the row state is not
		/// marked as changed. The casts require the exact boxed type; for example, an Int32 boxed
		/// for "ID" throws InvalidCastException.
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
					case "TripData": return mTripData;
					case "Name": return mName;
					case "Description": return mDescription;
					case "GroupID": return mGroupID;
					// An unknown column name throws ArgumentException.
					default: throw new System.ArgumentException("Column with name "+pColName+" does not exists");
				}
			}
			set
			{
				switch (pColName) 
				{
					case "ID": mID=(Int64) value; break;
					case "Deleted": mDeleted=(Boolean) value; break;
					case "Revision": mRevision=(Int32) value; break;
					case "CompanyID": mCompanyID=(Int64) value; break;
					case "TripData": mTripData=(String) value; break;
					case "Name": mName=(String) value; break;
					case "Description": mDescription=(String) value; break;
					case "GroupID": mGroupID=(Int64) value; break;
					default: throw new System.ArgumentException("Column with name "+pColName+" does not exists");
				}
			}


		}


		/// <summary>
		/// Restores the original values but leaves the row state unchanged.
		/// </summary>
		public override void RevertChanges()
		{

			this.mID = _mID;
			this.mDeleted = _mDeleted;
			this.mRevision = _mRevision;
			this.mCompanyID = _mCompanyID;
			this.mTripData = _mTripData;
			this.mName = _mName;
			this.mDescription = _mDescription;
			this.mGroupID = _mGroupID;

		}

		/// <summary>Lädt die Zeile </summary>
		/// <param name="pID"> </param>
		public CRow SelectRow(Int64 pID)
		{
			// Opens a connection of its own and disposes it on return. The row is read completely
			// by the inner call before the connection is disposed.
			using (IDataConnection tConnection = CConnectionSource.GetConnection(true))
			{
				return SelectRow(tConnection,pID);
			}
		}




		/// <summary>Lädt die Zeile </summary>
		/// <param name="pID"> </param>
		public CRow SelectRow(IDataConnection pConnection, Int64 pID)
		{
			// The key is sent as a parameter; only the provider-specific prefix is joined into the
			// text.
			CSqlCommand tSQLCommand=new CSqlCommand("select * from TTrip where ID="+pConnection.ProcedureParamPrefix+"___PKEY___");
			tSQLCommand.Params.Add("___PKEY___",pID);
			CEventList<TTripRow> res=pConnection.Query<TTripRow>(tSQLCommand);
			// Returns null when no row matches. With more than one match, only the first is
			// returned.
			if (res.Count>0)
				return res[0];
			else
				return null;
		}

		/// <summary>Löscht die per PrimaryKey in DB</summary>
		public override void Delete()
		{
			using (IDataConnection tConnection = CConnectionSource.GetConnection(false))
			{
				Delete(tConnection);
			}
		}


		/// <summary>Löscht die per PrimaryKey in DB</summary>
		public override void Delete(IDataConnection pConnection)
		{
			// Deletes by the original key, so an unsaved change to ID does not move the delete to
			// another row. The object's state and values are left as they were.
			CSqlCommand tSQLCommand=new CSqlCommand("delete from TTrip where ID="+pConnection.ProcedureParamPrefix+"___PKEY___");
			tSQLCommand.Params.Add("___PKEY___",_mID);
			pConnection.Execute(tSQLCommand);
		}

		/// <summary>Schreibt die Zeile in DB</summary>
		public override void Insert()
		{
			using (IDataConnection tConnection = CConnectionSource.GetConnection(false))
			{
				Insert(tConnection);
			}
		}


		/// <summary>Schreibt die Zeile in DB</summary>
		public override void Insert(IDataConnection pConnection)
		{
			// ID is written from the current value, so on a later Update the key lookup uses this
			// inserted ID.
			CSqlCommand tSQLCommand=new CSqlCommand(String.Format("insert into TTrip (ID, Deleted, Revision, CompanyID, TripData, Name, Description, GroupID) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}tripdata, {0}name, {0}description, {0}groupid)", pConnection.ProcedureParamPrefix));
			tSQLCommand.Params.Add("id",mID);
			tSQLCommand.Params.Add("deleted",mDeleted);
			tSQLCommand.Params.Add("revision",mRevision);
			tSQLCommand.Params.Add("companyid",mCompanyID);
			tSQLCommand.Params.Add("tripdata",mTripData);
			tSQLCommand.Params.Add("name",mName);
			tSQLCommand.Params.Add("description",mDescription);
			tSQLCommand.Params.Add("groupid",mGroupID);


			// The original values and the state are updated only after Execute returns. If it
			// throws, the row keeps its old baseline.
			pConnection.Execute(tSQLCommand);

			// Set original value
			this._mID=mID;
			// Set original value
			this._mDeleted=mDeleted;
			// Set original value
			this._mRevision=mRevision;
			// Set original value
			this._mCompanyID=mCompanyID;
			// Set original value
			this._mTripData=mTripData;
			// Set original value
			this._mName=mName;
			// Set original value
			this._mDescription=mDescription;
			// Set original value
			this._mGroupID=mGroupID;


			this.__mRowState__ = ERowState.Normal;
		}

		/// <summary>Aktualisiert die Zeile die per PrimaryKey in DB</summary>
		public override void Replace()
		{
			using (IDataConnection tConnection = CConnectionSource.GetConnection(false))
			{
				Replace(tConnection);
			}
		}

		/// <summary>Aktualisiert die Zeile die per PrimaryKey in DB</summary>
		public override void Replace(IDataConnection pConnection)
		{
			// Check first, then write: the existence test uses the current ID, while Update
			// matches on the original ID, so that is set to the current ID first and the row found
			// under the new key is updated under it.
			CRow tRow=SelectRow(pConnection,this.ID);
			if (tRow==null)
			{
				Insert(pConnection);
			}
			else
			{
				this._mID=mID;
				Update(pConnection);
			}
		}

		/// <summary>Aktualisiert die Zeile die per PrimaryKey in DB</summary>
		public override void Update()
		{
			using (IDataConnection tConnection = CConnectionSource.GetConnection(false))
			{
				Update(tConnection);
			}
		}

		/// <summary>Aktualisiert die Zeile die per PrimaryKey in DB</summary>
		public override void Update(IDataConnection pConnection)
		{
			// ID is not in the SET list, so an Update never changes a stored key; only the WHERE
			// clause uses the original key.
			CSqlCommand tSQLCommand=new CSqlCommand(String.Format("update TTrip set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, TripData={0}tripdata, Name={0}name, Description={0}description, GroupID={0}groupid where ID={0}___PKEY___", pConnection.ProcedureParamPrefix));
			tSQLCommand.Params.Add("deleted",mDeleted);
			tSQLCommand.Params.Add("revision",mRevision);
			tSQLCommand.Params.Add("companyid",mCompanyID);
			tSQLCommand.Params.Add("tripdata",mTripData);
			tSQLCommand.Params.Add("name",mName);
			tSQLCommand.Params.Add("description",mDescription);
			tSQLCommand.Params.Add("groupid",mGroupID);
			tSQLCommand.Params.Add("___PKEY___",_mID);
			pConnection.Execute(tSQLCommand);

			// Set original value
			this._mID=mID;
			// Set original value
			this._mDeleted=mDeleted;
			// Set original value
			this._mRevision=mRevision;
			// Set original value
			this._mCompanyID=mCompanyID;
			// Set original value
			this._mTripData=mTripData;
			// Set original value
			this._mName=mName;
			// Set original value
			this._mDescription=mDescription;
			// Set original value
			this._mGroupID=mGroupID;


			// After a successful update the current values become the new baseline for later
			// reverts and key lookups.
			this.__mRowState__ = ERowState.Normal;
		}


		
		/// <summary>Erzeugt einen String-Repräsentaton für Debugzwecke</summary>
		public override string ToString()
		{
			// TripData and Description are cut to at most 32 characters; for example, a
			// 40-character text shows its first 32. Name is shown in full.
			return String.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; TripData={4}; Name={5}; Description={6}; GroupID={7}; ",
				
				mID,
				
				mDeleted,
				
				mRevision,
				
				mCompanyID,
				
				(mTripData==null) ? "" : ((mTripData.Length<32) ? mTripData.Substring(0,mTripData.Length) : mTripData.Substring(0,32)),

				mName,

				(mDescription==null) ? "" : ((mDescription.Length<32) ? mDescription.Substring(0,mDescription.Length) : mDescription.Substring(0,32)),

				mGroupID

				);

		}
		/// <summary>Kopiert die Inhalte in ein TTripRow-Objekt</summary>
		/// <param name="pTTripRow">Ziel-Objekt</param>
		public void CopyTo(TTripRow pTTripRow)
		{
			// Copying through the property setters calls Modify on the target, so line 516 then
			// overwrites the state that those calls left.
			pTTripRow.ID=this.ID;
			pTTripRow._mID=(Int64) this._mID;
			pTTripRow.Deleted=this.Deleted;
			pTTripRow._mDeleted=(Boolean) this._mDeleted;
			pTTripRow.Revision=this.Revision;
			pTTripRow._mRevision=(Int32) this._mRevision;
			pTTripRow.CompanyID=this.CompanyID;
			pTTripRow._mCompanyID=(Int64) this._mCompanyID;
			pTTripRow.TripData=this.TripData;
			pTTripRow._mTripData=(String) this._mTripData;
			pTTripRow.Name=this.Name;
			pTTripRow._mName=(String) this._mName;
			pTTripRow.Description=this.Description;
			pTTripRow._mDescription=(String) this._mDescription;
			pTTripRow.GroupID=this.GroupID;
			pTTripRow._mGroupID=(Int64) this._mGroupID;
			pTTripRow.RowTag=this.RowTag;

			// Copies the source state over the target state, so the copy reports the same changes
			// as the source.
			pTTripRow.__mRowState__ = this.__mRowState__;
		}

		/// <summary>Kopiert die Inhalte in ein CRow-Objekt</summary>
		/// <param name="pRow">Ziel-Objekt</param>
		public void CopyTo(CRow pRow)
		{
			if (pRow is TTripRow)
				CopyTo((TTripRow) pRow);
		}

		/// <summary>
		/// Builds a row from the original values only. The object initializer goes through the
		/// setters, and the state given last is Normal.
		/// </summary>
		public CRow GetOriginalRow()
		{
			return new TTripRow() {
				ID=(Int64) this._mID,
				Deleted=(Boolean) this._mDeleted,
				Revision=(Int32) this._mRevision,
				CompanyID=(Int64) this._mCompanyID,
				TripData=(String) this._mTripData,
				Name=(String) this._mName,
				Description=(String) this._mDescription,
				GroupID=(Int64) this._mGroupID,
				RowTag=this.RowTag,
				__mRowState__ = ERowState.Normal
			};
		}

		public object GetOriginalValue(string pColName)
		{
			switch (pColName) {
				case "ID": return this._mID;
				case "Deleted": return this._mDeleted;
				case "Revision": return this._mRevision;
				case "CompanyID": return this._mCompanyID;
				case "TripData": return this._mTripData;
				case "Name": return this._mName;
				case "Description": return this._mDescription;
				case "GroupID": return this._mGroupID;
			}
			// Throws a plain Exception, unlike the indexer, which throws ArgumentException.
			throw new Exception("Column "+pColName+" does not exists");
		}

		/// <summary>Erstellt eine Kopie der Zeile als TTripRow</summary>
		/// <returns>Die die Kopie der Zeile</returns>
		public object Clone()
		{
			return new TTripRow(this);
		}

		/// <summary>Compares the current instance with another object of same type.</summary>
		/// <param name="pRow">An object to compare with this instance.</param>
		/// <returns>An integer that indicates the changes in this instance in reference to the to the object in the parameter.
		///		0 means no changes
		///		1 or greater means changes
		///		-1 type does not match or param pRow is null
		///	</returns>
		public int CompareTo(object pRow)
		{
			TTripRow r2;
			int changedFields=0;

			r2=pRow as TTripRow;
			if (r2==null)
				return -1;


			if (this.ID!=r2.ID)
				changedFields++;
			if (this.Deleted!=r2.Deleted)
				changedFields++;
			if (this.Revision!=r2.Revision)
				changedFields++;
			if (this.CompanyID!=r2.CompanyID)
				changedFields++;
			// String != compares the values, not the references. A null and an empty string count
			// as different.
			if (this.TripData!=r2.TripData)
				changedFields++;
			if (this.Name!=r2.Name)
				changedFields++;
			if (this.Description!=r2.Description)
				changedFields++;
			if (this.GroupID!=r2.GroupID)
				changedFields++;

			return changedFields;
		}

		/// <summary>Statisches Tabellenschema der Zeile</summary>
		public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(new CColumnSchema[] {
			
			new CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0,false,"", "", "", true, false, false, false, "",EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0,false,"", "", "", false, false, false, false, "",EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0,false,"", "", "", false, false, false, false, "",EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0,false,"", "", "", false, false, false, false, "",EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("TripData", EDataBaseTypes.Text, "", false, false, 0, 1, false, 0,false,"", "", "", false, false, false, false, "",EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Name", EDataBaseTypes.String, "", false, false, 0, 1, false, 0,false,"", "", "", false, false, false, false, "",EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Description", EDataBaseTypes.Text, "", false, false, 0, 1, false, 0,false,"", "", "", false, false, false, false, "",EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("GroupID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0,false,"", "", "", false, false, false, false, "",EColumnAccessModifier.Public, EColumnAccessModifier.Public)
			});

		/// <summary>
		/// Explicit implementation that forwards to the base row state for synchronisation callers.
		/// </summary>
		ERowState ISyncRow.GetRowState()
		{
			return this.GetRowState();
		}


	}
}
