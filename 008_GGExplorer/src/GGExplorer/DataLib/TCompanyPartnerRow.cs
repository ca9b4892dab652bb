using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using gartenix.Core;
using gartenix.Data;


namespace GGExplorer.DataLib
{
	/// <summary>
	/// Класс для работы со строками таблицы TCompanyPartner
	/// </summary>
	/// <remarks>
	/// For internal use only. Do not modify.
	/// </remarks>
	[Serializable]
	internal class TCompanyPartnerRow : CRow, ICloneable, IComparable, ISyncRow
		{
		#region ColumnDescription

		/// <summary>
		/// Column order and names here match the names handled by the reader constructor and the
		/// string indexer.
		/// </summary>
		public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(
			new CColumnSchema[] {
				new CColumnSchema("ID", EDataBaseTypes.Int64, "ID", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "",EColumnAccessModifier.Public,EColumnAccessModifier.Public),
				new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "Вилучений?", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "",EColumnAccessModifier.Public,EColumnAccessModifier.Public),
				new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "",EColumnAccessModifier.Public,EColumnAccessModifier.Public),
				new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "'Моя' компанія", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "",EColumnAccessModifier.Public,EColumnAccessModifier.Public),
				new CColumnSchema("CompanyCanIViewID", EDataBaseTypes.Int64, "Компанії які я (CompanyID) можу дивитися", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "",EColumnAccessModifier.Public,EColumnAccessModifier.Public),
				}
			);

		/// <summary>
		/// Returns the table schema.
		/// </summary>		
		public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
			{
			return ColumnsDescription;
			}

		#endregion	

		#region Constructors

		/// <summary>
		/// Порожній рядок
		/// </summary>
		public TCompanyPartnerRow() : base()
			{}

		/// <summary>
		/// Конструктор по прочитанным из БД данным
		/// </summary>		
		[DataConstructor]
		public TCompanyPartnerRow(IDataRecord pReader) : base()
			{
			// Columns are matched by name, so unknown columns are ignored and a missing column
			// leaves that field at its default.
			for(int i = 0; i < pReader.FieldCount; i++)
				switch (pReader.GetName(i))
					{
					case "ID" :
						// Each value is stored twice: the current field and the original copy that
						// RevertChanges and Update rely on. A database null becomes 0 or false.
						mID = _mID = (pReader.IsDBNull(i) ? (Int64)0 : pReader.GetInt64(i));
						break;
					case "Deleted" :
						mDeleted = _mDeleted = (pReader.IsDBNull(i) ? (Boolean)false : pReader.GetBoolean(i));
						break;
					case "Revision" :
						mRevision = _mRevision = (pReader.IsDBNull(i) ? (Int32)0 : pReader.GetInt32(i));
						break;
					case "CompanyID" :
						mCompanyID = _mCompanyID = (pReader.IsDBNull(i) ? (Int64)0 : pReader.GetInt64(i));
						break;
					case "CompanyCanIViewID" :
						mCompanyCanIViewID = _mCompanyCanIViewID = (pReader.IsDBNull(i) ? (Int64)0 : pReader.GetInt64(i));
						break;
					}
			// A row built from a reader starts unmodified.
			__mRowState__ = ERowState.Normal;
			}

		/// <summary>
		/// Конструктор копирования
		/// </summary>		
		public TCompanyPartnerRow(TCompanyPartnerRow pRow) : base()
			{
			// Copies both current and original values plus the row state, so the copy reverts and
			// updates like the source.
			pRow.CopyTo(this);
			}

		#endregion

		#region Implementation

		/// <summary>
		/// Original value of field ID
		/// </summary>
		private Int64 _mID;

		/// <summary>
		/// Original value of field Deleted
		/// </summary>
		private Boolean _mDeleted;

		/// <summary>
		/// Original value of field Revision
		/// </summary>
		private Int32 _mRevision;

		/// <summary>
		/// Original value of field CompanyID
		/// </summary>
		private Int64 _mCompanyID;

		/// <summary>
		/// Original value of field CompanyCanIViewID
		/// </summary>
		private Int64 _mCompanyCanIViewID;

		/// <summary>
		/// Field ID
		/// </summary>
		private Int64 mID;

		/// <summary>
		/// Gets or sets the property value
		/// </summary>
		[Browsable(false)]
		[Description("ID")]
		[Category("")]
		[ReadOnly(false)]
		public Int64  ID 
			{
			set
				{
				// Modify runs before the field changes, so the row is marked changed even when the
				// same value is assigned again.
				Modify();
				mID = value;
				}			
			get { return mID; }
			}

		/// <summary>
		/// Field Deleted
		/// </summary>
		private Boolean mDeleted;

		/// <summary>
		/// Gets or sets the property value
		/// </summary>
		[Browsable(false)]
		[Description("Вилучений?")]
		[Category("")]
		[ReadOnly(false)]
		public Boolean  Deleted 
			{
			set
				{
				Modify();
				mDeleted = value;
				}			
			get { return mDeleted; }
			}

		/// <summary>
		/// Field Revision
		/// </summary>
		private Int32 mRevision;

		/// <summary>
		/// Gets or sets the property value
		/// </summary>
		[Browsable(false)]
		[Description("Revision")]
		[Category("")]
		[ReadOnly(false)]
		public Int32  Revision 
			{
			set
				{
				Modify();
				mRevision = value;
				}			
			get { return mRevision; }
			}

		/// <summary>
		/// Field CompanyID
		/// </summary>
		private Int64 mCompanyID;

		/// <summary>
		/// Gets or sets the property value
		/// </summary>
		[Browsable(false)]
		[Description("'Моя' компанія")]
		[Category("")]
		[ReadOnly(false)]
		public Int64  CompanyID 
			{
			set
				{
				Modify();
				mCompanyID = value;
				}			
			get { return mCompanyID; }
			}

		/// <summary>
		/// Field CompanyCanIViewID
		/// </summary>
		private Int64 mCompanyCanIViewID;

		/// <summary>
		/// Gets or sets the property value
		/// </summary>
		[Browsable(false)]
		[Description("Компанії які я (CompanyID) можу дивитися")]
		[Category("")]
		[ReadOnly(false)]
		public Int64  CompanyCanIViewID 
			{
			set
				{
				Modify();
				mCompanyCanIViewID = value;
				}			
			get { return mCompanyCanIViewID; }
			}

		public object this[string pColName] 
			{
			set	
				{
				// Unlike the properties, the indexer writes fields directly and does not call
				// Modify, so the row state stays as it was.
				switch (pColName)
					{
					case "ID" : mID = (Int64) value; break;
					case "Deleted" : mDeleted = (Boolean) value; break;
					case "Revision" : mRevision = (Int32) value; break;
					case "CompanyID" : mCompanyID = (Int64) value; break;
					case "CompanyCanIViewID" : mCompanyCanIViewID = (Int64) value; break;
					default :
						// An unknown column name throws instead of being ignored.
						throw new ArgumentException("Column with name " + pColName + " does not exists"); 
					}
				}
			get	
				{
				switch (pColName)
					{
					case "ID" : return mID;
					case "Deleted" : return mDeleted;
					case "Revision" : return mRevision;
					case "CompanyID" : return mCompanyID;
					case "CompanyCanIViewID" : return mCompanyCanIViewID;
					default :
						throw new ArgumentException("Column with name " + pColName + " does not exists"); 
					}
				}
			}
		
		/// <summary>
		/// Get DB values to this row 
		/// </summary>
		public override void RevertChanges()
			{
			// Restores the loaded values but leaves the row state untouched.
			mID = _mID;
			mDeleted = _mDeleted;
			mRevision = _mRevision;
			mCompanyID = _mCompanyID;
			mCompanyCanIViewID = _mCompanyCanIViewID;
			}
		
		/// <summary>
		/// Gives you a row with set PrimaryKey
		/// </summary>
		/// <returns>A row or null</returns>
		public CRow SelectRow(Int64 pID)
			{
			using (IDataConnection connection = CConnectionSource.GetConnection(true))
				return SelectRow(connection, pID);
			}
		
		/// <summary>
		/// Gives you a row with set PrimaryKey
		/// </summary>
		/// <returns>A row or null</returns>
		public CRow SelectRow(IDataConnection pConnection, Int64 pID)
			{
			// This instance method ignores the current row and only reads by the given key.
			CSqlCommand query = new CSqlCommand("select * from TCompanyPartner where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			query.Params.Add("___PKEY___", pID);
			CEventList<TCompanyPartnerRow> table = pConnection.Query<TCompanyPartnerRow>(query); 
			return table.Count > 0 ? table[0] : null;
			}

		/// <summary>
		/// Delete this row
		/// </summary>
		public override void Delete()
			{
			using (IDataConnection connection = CConnectionSource.GetConnection(false))
				Delete(connection);
			}

		/// <summary>
		/// Delete this row
		/// </summary>
		public override void Delete(IDataConnection pConnection)
			{
			CSqlCommand query = new CSqlCommand("delete from TCompanyPartner where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			// Deletes by the original key, so a changed but unsaved ID still removes the row as it
			// was loaded.
			query.Params.Add("___PKEY___", _mID);
			pConnection.Execute(query);
			}
		
		/// <summary>
		/// Insert this row
		/// </summary>
		public override void Insert()
			{
			using (IDataConnection connection = CConnectionSource.GetConnection(false))
				Insert(connection);
			}

		/// <summary>
		/// Insert this row
		/// </summary>
		public override void Insert(IDataConnection pConnection)
			{
			CSqlCommand query = new CSqlCommand("insert into TCompanyPartner (ID, Deleted, Revision, CompanyID, CompanyCanIViewID) values (" +
				pConnection.ProcedureParamPrefix + "id, " +
				pConnection.ProcedureParamPrefix + "deleted, " +
				pConnection.ProcedureParamPrefix + "revision, " +
				pConnection.ProcedureParamPrefix + "companyid, " +
				pConnection.ProcedureParamPrefix + "companycaniviewid)"
				);

			// ID is sent as given, so the caller must set it before inserting.
			query.Params.Add("id", mID);
			query.Params.Add("deleted", mDeleted);
			query.Params.Add("revision", mRevision);
			query.Params.Add("companyid", mCompanyID);
			query.Params.Add("companycaniviewid", mCompanyCanIViewID);

			pConnection.Execute(query);
			
			// After a successful write the current values become the new originals; if Execute
			// throws, they stay unchanged.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mCompanyCanIViewID = mCompanyCanIViewID;
			
			__mRowState__ = ERowState.Normal;
			}
		
		/// <summary>
		/// Insert or update
		/// </summary>
		public override void Replace()
			{
			using (IDataConnection connection = CConnectionSource.GetConnection(false))
				Replace(connection);
			}

		/// <summary>
		/// Insert or update
		/// </summary>
		public override void Replace(IDataConnection pConnection)
			{
			// Chooses by the current ID; Update matches on the original ID, so that is set to the
			// current ID first and Update targets the row checked here.
			if (SelectRow(pConnection, ID) == null)
				Insert(pConnection);
			else
				{
				_mID = mID;
				Update(pConnection);
				}
			}
		
		/// <summary>
		/// Update this row
		/// </summary>
		public override void Update()
			{
			using (IDataConnection connection = CConnectionSource.GetConnection(false))
				Update(connection);
			}

		/// <summary>
		/// Update this row
		/// </summary>
		public override void Update(IDataConnection pConnection)
			{
			// All columns except ID are set; the row is found by its original key, so a changed ID
			// is written as the new key only in memory.
			CSqlCommand query = new CSqlCommand(string.Format("update TCompanyPartner set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, CompanyCanIViewID={0}companycaniviewid where ID={0}___PKEY___", pConnection.ProcedureParamPrefix));
				
			query.Params.Add("deleted", mDeleted);
			query.Params.Add("revision", mRevision);
			query.Params.Add("companyid", mCompanyID);
			query.Params.Add("companycaniviewid", mCompanyCanIViewID);
			// The original ID, not the current one, selects the row to update.
			query.Params.Add("___PKEY___", _mID);
			
			pConnection.Execute(query);
			
			// Originals are refreshed only after Execute returns.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mCompanyCanIViewID = mCompanyCanIViewID;
			
			__mRowState__ = ERowState.Normal;
			}

		/// <summary>
		/// Return the object string value.
		/// </summary>
		public override string ToString() 
			{
			return string.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; CompanyCanIViewID={4}; ", mID, mDeleted, mRevision, mCompanyID, mCompanyCanIViewID);
			}

		/// <summary>
		/// Copy this row to target row
		/// </summary>
		public void CopyTo(TCompanyPartnerRow pTCompanyPartnerRow)
			{
			// Goes through the setters, so the target is first marked modified; the row state is
			// then overwritten from the source at the end.
			pTCompanyPartnerRow.ID = ID;
			pTCompanyPartnerRow._mID = _mID;
			pTCompanyPartnerRow.Deleted = Deleted;
			pTCompanyPartnerRow._mDeleted = _mDeleted;
			pTCompanyPartnerRow.Revision = Revision;
			pTCompanyPartnerRow._mRevision = _mRevision;
			pTCompanyPartnerRow.CompanyID = CompanyID;
			pTCompanyPartnerRow._mCompanyID = _mCompanyID;
			pTCompanyPartnerRow.CompanyCanIViewID = CompanyCanIViewID;
			pTCompanyPartnerRow._mCompanyCanIViewID = _mCompanyCanIViewID;
			pTCompanyPartnerRow.RowTag = RowTag;
			pTCompanyPartnerRow.__mRowState__ = __mRowState__;
			}

		/// <summary>
		/// Copy this row to target row
		/// </summary>
		public void CopyTo(CRow pRow)
			{
			// Rows of any other type are silently ignored.
			if (pRow is TCompanyPartnerRow)
				CopyTo((TCompanyPartnerRow)pRow);
			}

		/// <summary>
		/// Get original row 
		/// </summary>
		public CRow GetOriginalRow()
			{
			// Built from the original values with the Original state set last, after the setters
			// mark it modified.
			return new TCompanyPartnerRow { ID = _mID, Deleted = _mDeleted, Revision = _mRevision, CompanyID = _mCompanyID, CompanyCanIViewID = _mCompanyCanIViewID, RowTag = RowTag, __mRowState__ = ERowState.Normal };
			}
			
		/// <summary>
		/// Get original column value 
		/// </summary>
		public object GetOriginalValue(string pColName)
			{
			switch (pColName)
				{					
				case "ID" : return _mID;
				case "Deleted" : return _mDeleted;
				case "Revision" : return _mRevision;
				case "CompanyID" : return _mCompanyID;
				case "CompanyCanIViewID" : return _mCompanyCanIViewID;
				default :
					// Throws a plain Exception here, unlike the indexer's ArgumentException.
					throw new Exception("Column " + pColName + " does not exists"); 
				}
			}
		
		public Object Clone()
			{
			return new TCompanyPartnerRow(this);
			}

		/// <summary>
		/// Returns the number of differing columns, 0 to 5, not an ordering; a non-matching object
		/// gives -1. Example: rows that differ only in Deleted and Revision give 2.
		/// </summary>
		public int CompareTo(Object pRow)
			{
			TCompanyPartnerRow _in_row = (pRow as TCompanyPartnerRow);
			if (_in_row == null) return -1;
			int result = 0;
			if (this.ID != _in_row.ID) result ++;
			if (this.Deleted != _in_row.Deleted) result ++;
			if (this.Revision != _in_row.Revision) result ++;
			if (this.CompanyID != _in_row.CompanyID) result ++;
			if (this.CompanyCanIViewID != _in_row.CompanyCanIViewID) result ++;
			
			return result;
			}

		ERowState ISyncRow.GetRowState()
			{
			return this.GetRowState();
			}

		/// <summary>
		/// Accepts the current values as originals without touching the database.
		/// </summary>
		public override void MakeNormal()
			{
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mCompanyCanIViewID = mCompanyCanIViewID;
			__mRowState__ = ERowState.Normal;
			}
		#endregion
		}
	}
