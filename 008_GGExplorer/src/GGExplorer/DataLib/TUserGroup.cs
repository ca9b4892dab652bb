/*
 * Maps one table of user groups to an in-memory row type and a table type, and reads and writes
 * those rows through the data connection layer. Each row keeps two copies of every column: the
 * current values, which the properties edit, and the original values as last loaded or saved. The
 * reader constructor fills both copies. Insert, Update and MakeNormal copy current into original,
 * and RevertChanges copies original back into current. Delete and Update find the stored row by
 * the original ID. The table class adds static lookups by ID and a query that returns every row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Text;
using System.ComponentModel;
using gartenix.Data;
using gartenix.Core;

namespace GGExplorer.DataLib
{
	/// <summary>
	/// Group of user
	/// </summary>
	[Serializable]
	internal class TUserGroupRow : CRow, ICloneable, IComparable, ISyncRow
	{
		//columns
		private Int64 mID; 		
		/// <summary>
		/// Current column values; the property setters change these, and the SQL statements write
		/// them.
		/// </summary>
		private Boolean mDeleted;
		private Int32 mRevision;
		private Int64 mCompanyID;
		private String mName;
		private String mDescription;
		private EGroupPermission mPermissions;

		/// <summary>
		/// Original column values, as last read or saved; Delete and Update use _mID as the key,
		/// and RevertChanges, GetOriginalRow and GetOriginalValue read these fields.
		/// </summary>
		private Int64 _mID;
		private Boolean _mDeleted;
		private Int32 _mRevision;
		private Int64 _mCompanyID;
		private String _mName;
		private String _mDescription;
		private EGroupPermission _mPermissions;
 
		/// <summary>
		/// Schema with one entry per column, in the same order as the fields; Permissions is stored
		/// as Int64 and carries the enum type name so it can be mapped back to EGroupPermission.
		/// </summary>
		public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>
		(
			new CColumnSchema[]
			{
				new CColumnSchema("ID", EDataBaseTypes.Int64, "ID", false, false, 0, 1, false, 0, false, "", "", "", true, false,  false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "Вилучений?", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "Компанія якої належить група (0 - системна група)", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Name", EDataBaseTypes.String, "Назва групи", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Description", EDataBaseTypes.Text, "Опис групи", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Permissions", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "EGroupPermission", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
			}
		);

		public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
		{
			return ColumnsDescription;
		}

		/// <summary>
		/// Constructor by default
		/// </summary>
		public TUserGroupRow()
		{
		}

		/// <summary>
		///  Constructor заповнює рядок таблиці.
		/// </summary>
		/// <param name="pReader"></param>
		[DataConstructor]
		public TUserGroupRow( IDataRecord pReader)
		{
			// Matches columns by name, so column order does not matter. Unknown columns are
			// ignored, and a column absent from the reader leaves its fields at their defaults
			// (null for Name and Description). A DBNull value becomes 0, false or "".
			for (int i = 0; i < pReader.FieldCount; i++)
			{
				string fieldName = pReader.GetName(i);
				switch (fieldName)
				{
					case "ID":
						mID =  _mID = pReader.IsDBNull(i) ? (Int64)0 : pReader.GetInt64(i);
						break;
					case "Deleted":
						mDeleted = _mDeleted = pReader.IsDBNull(i) ? false : pReader.GetBoolean(i);
						break;
					case "Revision":
						mRevision = _mRevision = pReader.IsDBNull(i) ? (Int32) 0 : pReader.GetInt32(i);
						break;
					case "CompanyID":
						mCompanyID = _mCompanyID = pReader.IsDBNull(i) ? (Int64)0 : pReader.GetInt64(i);
						break;
					case "Name":
						mName = _mName = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;
					case "Description":
						mDescription = _mDescription = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;
					case "Permissions":
						mPermissions = _mPermissions = (EGroupPermission)(pReader.IsDBNull(i) ? (Int64)0 : pReader.GetInt64(i));
						break;
				}
			}
			// Current and original values are equal at this point, so the freshly read row is
			// marked unmodified.
			__mRowState__ = ERowState.Normal;
		}


		
		/// <summary>
		/// Copy Constructor
		/// </summary>
		/// <param name="pRow"></param>
		public TUserGroupRow(TUserGroupRow pRow)
		{
			// Copies the values, the original values, RowTag and the row state, so the clone
			// reports the same pending changes as its source.
			pRow.CopyTo(this);
		}

		#region Properties

		/// <summary>
		/// ID
		/// </summary>
		[Browsable(false), Description("ID"), Category(""), ReadOnly(false)]
		public Int64 ID
		{
			set
			{
				// Modify is called before the field is assigned, and is called even when the new
				// value equals the old one.
				Modify();
				mID = value;
			}
			get
			{
				return mID;
			}
		}
	
		/// <summary>
		/// Вилучений?
		/// </summary>
		[Browsable(false), Description("Вилучений?"), Category(""), ReadOnly(false)]
		public Boolean Deleted
		{
			set
			{
				Modify();
				mDeleted = value;
			}
			get
			{
				return mDeleted;
			}
		}
	
		/// <summary>
		/// Revision
		/// </summary>
		[Browsable(false), Description("Revision"), Category(""), ReadOnly(false)]
		public Int32 Revision
		{
			set
			{
				Modify();
				mRevision = value;
			}
			get
			{
				return mRevision;
			}
		}
	
		/// <summary>
		/// Компанія якої належить група (0 - системна група)
		/// </summary>
		[Browsable(false), Description("Компанія якої належить група (0 - системна група)"), Category(""), ReadOnly(false)]
		public Int64 CompanyID
		{
			set
			{
				Modify();
				mCompanyID = value;
			}
			get
			{
				return mCompanyID;
			}
		}
	
		/// <summary>
		/// Назва групи
		/// </summary>
		[Browsable(false), Description("Назва групи"), Category(""), ReadOnly(false)]
		public String Name
		{
			set
			{
				Modify();
				mName = value;
			}
			get
			{
				return mName;
			}
		}
	
		/// <summary>
		/// Опис групи
		/// </summary>
		[Browsable(false), Description("Опис групи"), Category(""), ReadOnly(false)]
		public String Description
		{
			set
			{
				Modify();
				mDescription = value;
			}
			get
			{
				return mDescription;
			}
		}
	
		[Browsable(false), Description(""), Category(""), ReadOnly(false)]
		public EGroupPermission Permissions
		{
			set
			{
				Modify();
				mPermissions = value;
			}
			get
			{
				return mPermissions;
			}
		}

		#endregion

		/// <summary>
		/// Column indexer
		/// </summary>
		public object this[string pColName]
		{
			set
			{
				// Unlike the properties, this setter assigns the field without calling Modify. The
				// value must already have the exact column type: boxed Int32 for ID, for example,
				// fails the unboxing cast.
				switch (pColName)
				{
					case "ID": mID = (Int64)value; return;
					case "Deleted": mDeleted = (Boolean)value; return;
					case "Revision": mRevision = (Int32)value; return;
					case "CompanyID": mCompanyID = (Int64)value; return;
					case "Name": mName = (String)value; return;
					case "Description": mDescription = (String)value; return;
					case "Permissions": mPermissions = (EGroupPermission)value; return;
				}
				// Reached only when no case matched; column names are compared case-sensitively.
				throw new ArgumentException("Column with name " + pColName + " does not exists"); 
			}
			get
			{
				switch (pColName)
				{
					case "ID": return mID;
					case "Deleted": return mDeleted;
					case "Revision": return mRevision;
					case "CompanyID": return mCompanyID;
					case "Name": return mName;
					case "Description": return mDescription;
					case "Permissions": return mPermissions;
				}
				throw new ArgumentException("Column with name " + pColName + " does not exists"); 
			}
		}


		public override void RevertChanges()
		{
			// Restores every current value from its original copy; the row state field is left as
			// it is.
			mID = _mID;
			mDeleted = _mDeleted;
			mRevision = _mRevision;
			mCompanyID = _mCompanyID;
			mName = _mName;
			mDescription = _mDescription;
			mPermissions = _mPermissions;
		}


		#region SQL methods, SELECT, INSERT, UPDATE, DELETE
		/// <summary>
		///  Select (Connection does not specified)
		/// </summary>
		public CRow SelectRow(Int64 pID)
		{
			// Reads pass true to GetConnection and writes pass false; the connection is disposed
			// when the call returns.
			using (IDataConnection conn = CConnectionSource.GetConnection(true))
			{
				return SelectRow(conn, pID);
			}
		}

		public CRow SelectRow(IDataConnection pConnection, Int64 pID)
		{
			// The key goes in as a parameter, and only the provider's prefix is joined into the
			// SQL text. Returns a new row or null, and leaves this instance unchanged.
			CSqlCommand sqlCmd = new CSqlCommand("select * from TUserGroup where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			sqlCmd.Params.Add("___PKEY___", pID);
			CEventList<TUserGroupRow> rows = pConnection.Query<TUserGroupRow>( sqlCmd );
			if (rows.Count > 0)
				return rows[0];
			else
				return null;
		}

		/// <summary>
		/// Delete
		/// </summary>
		public override void Delete()
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(false))
			{
				Delete(conn);
			}
		}

		/// <summary>
		/// Delete
		/// </summary>
		public override void Delete(IDataConnection pConnection)
		{
			CSqlCommand sqlCmd = new CSqlCommand("delete from TUserGroup where ID=" + pConnection.ProcedureParamPrefix +"___PKEY___");
			// Uses the original ID, so a row whose ID was edited in memory still deletes the
			// stored row it was loaded from.
			sqlCmd.Params.Add("___PKEY___", _mID);
			pConnection.Execute(sqlCmd);
		}

		/// <summary>
		/// INSERT, Connection is not specified
		/// </summary>
		public override void Insert()
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(false))
			{
				Insert(conn);
			}
		}

		/// <summary>
		/// Insert, Connection specified
		/// </summary>
		public override void Insert(IDataConnection pConnection)
		{
			// Writes all seven columns, including ID, so the caller must set ID first. The
			// parameter names carry no prefix; the prefix appears only in the SQL text.
			CSqlCommand sqlCmd = new CSqlCommand(
				String.Format("insert into TUserGroup (ID, Deleted, Revision, CompanyID, Name, Description, Permissions) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}name, {0}description, {0}permissions)"
					, pConnection.ProcedureParamPrefix ));
			sqlCmd.Params.Add("id", mID);
			sqlCmd.Params.Add("deleted", mDeleted);
			sqlCmd.Params.Add("revision", mRevision);
			sqlCmd.Params.Add("companyid", mCompanyID);
			sqlCmd.Params.Add("name", mName);
			sqlCmd.Params.Add("description", mDescription);
			sqlCmd.Params.Add("permissions", mPermissions);

			pConnection.Execute(sqlCmd);

			// After a successful execute, the saved values become the new originals and the row
			// counts as unmodified; if Execute throws, this step is skipped and the state stays as
			// it was.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mDescription = mDescription;
			_mPermissions = mPermissions;
			
			__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// Замінює рядок, якщо рядок не існувало, то створює
		/// </summary>
		public override void Replace()
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(false))
			{
				Replace(conn);
			}
		}

		/// <summary>
		/// Замінює рядок, якщо рядок не існувало, то створює
		/// </summary>
		public override void Replace(IDataConnection pConnection)
		{
			// Replace checks existence by the current ID. Update, though, matches on _mID, so _mID
			// is set to the current ID first. Replace uses two statements with no locking of its
			// own, so the check and the write are not atomic.
			if (SelectRow(pConnection, this.ID) == null)
			{
				// Not found by current ID, so the row is inserted with that ID.
				Insert(pConnection);
			}
			else
			{
				_mID = mID;
				Update(pConnection);
			}
		}

		/// <summary>
		/// Update, Connection is not specified
		/// </summary>
		public override void Update()
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(false))
			{
				Update(conn);
			}
		}

		/// <summary>
		/// Update, Connection specified
		/// </summary>
		public override void Update(IDataConnection pConnection)
		{
			// The SET list leaves out ID, and the WHERE clause uses the original ID, so this
			// statement never changes a stored key.
			CSqlCommand sqlCmd = new CSqlCommand(
				String.Format(
				"update TUserGroup set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, Name={0}name, Description={0}description, Permissions={0}permissions where ID={0}___PKEY___", 
				pConnection.ProcedureParamPrefix));
			sqlCmd.Params.Add("deleted", mDeleted);
			sqlCmd.Params.Add("revision", mRevision);
			sqlCmd.Params.Add("companyid", mCompanyID);
			sqlCmd.Params.Add("name", mName);
			sqlCmd.Params.Add("description", mDescription);
			sqlCmd.Params.Add("permissions", mPermissions);
			sqlCmd.Params.Add("___PKEY___", _mID);

			pConnection.Execute(sqlCmd);

			// The snapshot also sets _mID to the current ID. A later Delete or Update then targets
			// that value.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mDescription = mDescription;
			_mPermissions = mPermissions;
			
			__mRowState__ = ERowState.Normal;
		}
		#endregion

		#region ToString, CopyTo ...


		public override string ToString()
		{
			// Description is cut to 32 characters: a 40-character description shows only its first
			// 32, and a null one shows as empty.
			return String.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; Name={4}; Description={5}; Permissions={6}; ",
				mID, mDeleted, mRevision, mCompanyID, mName, mDescription == null ? "" : (mDescription.Length > 32 ? mDescription.Substring(0, 32) : mDescription), mPermissions);
		}

		/// <summary>
		/// Copy all values and states to the specified row
		/// </summary>
		/// <param name="pTUserGroupRow"></param>
		public void CopyTo(TUserGroupRow pTUserGroupRow)
		{
			// The property setters call Modify on the target. The state is copied last, on the
			// final line, so the target ends with the source's state and not the one Modify left.
			pTUserGroupRow.ID = this.ID;
			pTUserGroupRow._mID = this._mID;
			pTUserGroupRow.Deleted = this.Deleted;
			pTUserGroupRow._mDeleted = this._mDeleted;
			pTUserGroupRow.Revision = this.Revision;
			pTUserGroupRow._mRevision = this._mRevision;
			pTUserGroupRow.CompanyID = this.CompanyID;
			pTUserGroupRow._mCompanyID = this._mCompanyID;
			pTUserGroupRow.Name = this.Name;
			pTUserGroupRow._mName = this._mName;
			pTUserGroupRow.Description = this.Description;
			pTUserGroupRow._mDescription = this._mDescription;
			pTUserGroupRow.Permissions = this.Permissions;
			pTUserGroupRow._mPermissions = this._mPermissions;
			pTUserGroupRow.RowTag = this.RowTag;
			pTUserGroupRow.__mRowState__ = this.__mRowState__;
		}
		public void CopyTo(CRow pRow)
		{
			// A row of any other type is silently left unchanged.
			if (pRow is TUserGroupRow) this.CopyTo((TUserGroupRow)pRow);
		}

		public CRow GetOriginalRow()
		{
			// The initializer runs in written order, so the property setters first call Modify and
			// the later __mRowState__ assignment then marks the copy Normal. The result holds the
			// original values in both its current and original fields only if the setters leave
			// the _m fields alone; they do, so its original fields stay at their defaults.
			return new TUserGroupRow()
			{
				ID = this._mID,
				Deleted = this._mDeleted,
				Revision = this._mRevision,
				CompanyID = this._mCompanyID,
				Name = this._mName,
				Description = this._mDescription,
				Permissions = this._mPermissions,
				RowTag = this.RowTag,
				__mRowState__ = ERowState.Normal
			};
		}

		/// <summary>
		/// Returns original value of specified column
		/// </summary>
		/// <param name="pColName"></param>
		public object GetOriginalValue(string pColName)
		{
			// Returns the boxed original value; unknown names throw a plain Exception, while the
			// indexer throws ArgumentException.
			switch (pColName)
			{
				case "ID": return _mID;
				case "Deleted": return _mDeleted;
				case "Revision": return _mRevision;
				case "CompanyID": return _mCompanyID;
				case "Name": return _mName;
				case "Description": return _mDescription;
				case "Permissions": return _mPermissions;
				default: throw new Exception("Column " + pColName + " does not exists");
			}
		}
		#endregion

		#region ICloneable members
		public object Clone()
		{
			return new TUserGroupRow(this);
		}
		#endregion

		#region IComparable
		/// <summary>
		/// Counts the columns that differ rather than giving an order: 0 means all seven are equal
		/// and 7 means none are. For example, rows that differ only in Name and Permissions give 2.
		/// Null or a row of another type gives -1. Name and Description are compared as string
		/// values.
		/// </summary>
		public int CompareTo(object pRow)
		{
			TUserGroupRow row = pRow as TUserGroupRow;
			if (row == null) return -1;
			int result = 0;
			if (this.ID != row.ID) result++;
			if (this.Deleted != row.Deleted) result++;
			if (this.Revision != row.Revision) result++;
			if (this.CompanyID != row.CompanyID) result++;
			if (this.Name != row.Name) result++;
			if (this.Description != row.Description) result++;
			if (this.Permissions != row.Permissions) result++;
			return result;
		}
		#endregion

		public override void MakeNormal()
		{
			// Takes the current values as the new baseline without touching the database, for
			// example after the row was saved some other way.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mDescription = mDescription;
			_mPermissions = mPermissions;			
			__mRowState__ = ERowState.Normal;
		}
		

		
		
		ERowState ISyncRow.GetRowState()
		{
			// Explicit interface member that forwards to the base class, so callers reach it
			// through ISyncRow.
			return base.GetRowState();
		}


	}


	[Serializable()]
	[System.ComponentModel.DataObject(true)]
	internal class TUserGroup : CTable<TUserGroupRow>
	{
		public TUserGroup()
		{
			// The key and table names must match the SQL used by the row type.
			mPKeyName = "ID";
			mTableName = "TUserGroup";
		}

		public TUserGroup(CEventList<TUserGroupRow> pRows)
		{
			// Wraps the given list directly instead of querying.
			mRows = pRows;
			mPKeyName = "ID";
			mTableName = "TUserGroup";
		}

		/// <summary>
		/// Select * from ~~~ where {ID} = {value}
		/// </summary>
		/// <param name="pID">ID</param>
		public static TUserGroupRow SelectRow(Int64 pID)
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(true))
			{
				return SelectRow(conn, pID);
			}

		}

		/// <summary>
		/// Select rows like Select * from ~~~ where {ID} = {value}
		/// </summary>
		/// <param name="pConnection"></param>
		/// <param name="pID">ID</param>
		public static TUserGroupRow SelectRow(IDataConnection pConnection, Int64 pID)
		{
			// Same query as the row's instance SelectRow, but static and typed, so no row instance
			// is needed.
			CSqlCommand sqlCmd = new CSqlCommand("select * from TUserGroup where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			sqlCmd.Params.Add("___PKEY___", pID);
			CEventList<TUserGroupRow> rows = pConnection.Query<TUserGroupRow>( sqlCmd );
			if (rows.Count > 0)
				return rows[0];
			else
				return null;
		}


		
		
		public static CEventList<TUserGroupRow> GrabAllRows()
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(true))
			{
				return GrabAllRows(conn);
			}
		}

		public static CEventList<TUserGroupRow> GrabAllRows(IDataConnection pConnection)
		{
			// No filter is applied, so rows with Deleted set to true are returned as well; the
			// result holds one new row object per stored record.
			CSqlCommand sqlCmd = new CSqlCommand("select * from TUserGroup");
			return pConnection.Query<TUserGroupRow>(sqlCmd);
		}
	}
}
