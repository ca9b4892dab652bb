/*
 * Maps rows of the TZone table to typed objects and runs their select, insert, update, replace and
 * delete statements. TZoneRow keeps two copies of every column: the current value, which the
 * properties and indexer change, and a snapshot taken when the row is read, inserted, updated or
 * marked normal. The snapshot drives RevertChanges and GetOriginalRow, and its ID picks the record
 * that Update and Delete affect. Each CRUD method without a connection opens one, passes it to the
 * overload that takes a connection, and disposes it when that call returns. TZone wraps a list of
 * rows and offers static queries that return TZoneRow objects.
 */
using System;
using System.Data;
using gartenix.Data;
using gartenix.Core;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Serialization;

namespace GGExplorer.DataLib
{
	/// <summary>Зони</summary>
	[Serializable]
	internal class TZoneRow : CRow, System.ICloneable, System.IComparable, ISyncRow
	{
		#region DATA COLUMNS DEFINITION
		/// <summary>
		/// Returns the same static schema list for every instance, so callers can ask a row for its
		/// layout without knowing its type.
		/// </summary>
		public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
		{
			return ColumnsDescription;
		}
		/// <summary>
		/// Ten column descriptions, in the same order as the insert column list, the indexer cases
		/// and the reader switch. A column added here must also be added to each of those.
		/// </summary>
		public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(new CColumnSchema[]{
						new CColumnSchema("ID", EDataBaseTypes.Int64, "ID", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
						new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "Вилучена?", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
						new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
						new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "Компанія якої належить зона", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
						new CColumnSchema("Name", EDataBaseTypes.String, "Назва", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
						new CColumnSchema("Description", EDataBaseTypes.Text, "Опис", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
						new CColumnSchema("PolygonTxt", EDataBaseTypes.Text, "Полігон зони", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
						new CColumnSchema("GroupID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
						new CColumnSchema("Color", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
						new CColumnSchema("Approved", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)});
		#endregion

		#region DATA ROW CONSTRUCTORS
		public TZoneRow() : base()
		{
		}

		/// <summary>
		/// Fills a row from a data reader by matching each field's exact name. Fields with other
		/// names are ignored, and a column missing from the result leaves its fields at their
		/// defaults, with null for strings.
		/// </summary>
		[DataConstructor]
		public TZoneRow(IDataRecord pReader) : base()
		{
				for(int i=0; i<pReader.FieldCount; i++)
				{
					string fieldName = pReader.GetName(i);
					switch(fieldName)
					{
						// DBNull becomes 0, false or an empty string. Both the current and the
						// snapshot field get the value, so a freshly read row has no pending
						// changes.
						case "ID": mID = _mID = pReader.IsDBNull(i) ? (long)0 : pReader.GetInt64(i); break;
						case "Deleted": mDeleted = _mDeleted = pReader.IsDBNull(i) ? false : pReader.GetBoolean(i); break;
						case "Revision": mRevision = _mRevision = pReader.IsDBNull(i) ? (int)0 : pReader.GetInt32(i); break;
						case "CompanyID": mCompanyID = _mCompanyID = pReader.IsDBNull(i) ? (long)0 : pReader.GetInt64(i); break;
						case "Name": mName = _mName = pReader.IsDBNull(i) ? "" : pReader.GetString(i); break;
						case "Description": mDescription = _mDescription = pReader.IsDBNull(i) ? "" : pReader.GetString(i); break;
						case "PolygonTxt": mPolygonTxt = _mPolygonTxt = pReader.IsDBNull(i) ? "" : pReader.GetString(i); break;
						case "GroupID": mGroupID = _mGroupID = pReader.IsDBNull(i) ? (long)0 : pReader.GetInt64(i); break;
						case "Color": mColor = _mColor = pReader.IsDBNull(i) ? (int)0 : pReader.GetInt32(i); break;
						case "Approved": mApproved = _mApproved = pReader.IsDBNull(i) ? false : pReader.GetBoolean(i); break;
					}
				}
				// Set only after every field is read, so the row counts as unchanged from the
				// start.
				__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// Used by Clone: CopyTo copies both value sets, RowTag and the row state into the new row.
		/// </summary>
		public TZoneRow(TZoneRow pRow)
		{
			pRow.CopyTo(this);
		}
		#endregion

		#region DATA COLUMNS AS PROPERTIES
		/// <summary>
		/// Current value of the column, returned by the property and the indexer.
		/// </summary>
		private long mID;
		/// <summary>
		/// Snapshot of the column from the last read, insert, update or MakeNormal. RevertChanges
		/// restores from it and Update and Delete use the ID snapshot as their key.
		/// </summary>
		private long _mID;
		[Description("ID")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public long ID
		{
			get { return mID;  }
			// Modify runs before the assignment, as in every column setter.
			set { Modify(); mID = value; }
		}
		
		private bool mDeleted;
		private bool _mDeleted;
		[Description("Вилучена?")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public bool Deleted
		{
			get { return mDeleted;  }
			set { Modify(); mDeleted = value; }
		}
		
		private int mRevision;
		private int _mRevision;
		[Description("Revision")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public int Revision
		{
			get { return mRevision;  }
			set { Modify(); mRevision = value; }
		}
		
		private long mCompanyID;
		private long _mCompanyID;
		[Description("Компанія якої належить зона")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public long CompanyID
		{
			get { return mCompanyID;  }
			set { Modify(); mCompanyID = value; }
		}
		
		private string mName;
		private string _mName;
		[Description("Назва")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public string Name
		{
			get { return mName;  }
			set { Modify(); mName = value; }
		}
		
		private string mDescription;
		private string _mDescription;
		[Description("Опис")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public string Description
		{
			get { return mDescription;  }
			set { Modify(); mDescription = value; }
		}
		
		private string mPolygonTxt;
		private string _mPolygonTxt;
		[Description("Полігон зони")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public string PolygonTxt
		{
			get { return mPolygonTxt;  }
			set { Modify(); mPolygonTxt = value; }
		}
		
		private long mGroupID;
		private long _mGroupID;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public long GroupID
		{
			get { return mGroupID;  }
			set { Modify(); mGroupID = value; }
		}
		
		private int mColor;
		private int _mColor;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public int Color
		{
			get { return mColor;  }
			set { Modify(); mColor = value; }
		}
		
		private bool mApproved;
		private bool _mApproved;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public bool Approved
		{
			get { return mApproved;  }
			set { Modify(); mApproved = value; }
		}
		#endregion

		/// <summary>
		/// Reads or writes a column by its exact, case-sensitive name. An unknown name throws
		/// ArgumentException.
		/// </summary>
		public object this[string pColName]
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
					case "PolygonTxt": return mPolygonTxt;
					case "GroupID": return mGroupID;
					case "Color": return mColor;
					case "Approved": return mApproved;
					default: throw new System.ArgumentException("Column with name " + pColName + " does not exists");
				}
			}
			// Assigns fields directly without calling Modify. The cast throws if the boxed value
			// has another type, for example an int given for "ID", which needs a long.
			set
			{
				switch(pColName)
				{
					case "ID": mID = (long)value; break;
					case "Deleted": mDeleted = (bool)value; break;
					case "Revision": mRevision = (int)value; break;
					case "CompanyID": mCompanyID = (long)value; break;
					case "Name": mName = (string)value; break;
					case "Description": mDescription = (string)value; break;
					case "PolygonTxt": mPolygonTxt = (string)value; break;
					case "GroupID": mGroupID = (long)value; break;
					case "Color": mColor = (int)value; break;
					case "Approved": mApproved = (bool)value; break;
					default: throw new System.ArgumentException("Column with name " + pColName + " does not exists");
				}
			}
		}
		
		/// <summary>
		/// Copies the snapshot back over the current values. The row state field is left as it is.
		/// </summary>
		public override void RevertChanges()
		{
			mID = _mID;
			mDeleted = _mDeleted;
			mRevision = _mRevision;
			mCompanyID = _mCompanyID;
			mName = _mName;
			mDescription = _mDescription;
			mPolygonTxt = _mPolygonTxt;
			mGroupID = _mGroupID;
			mColor = _mColor;
			mApproved = _mApproved;
		}

		#region DATA STORAGE CRUD
		/// <summary>
		/// Returns a new row read from the database. This instance is not changed. The result is
		/// null when no record has that ID.
		/// </summary>
		public CRow SelectRow(long pID)
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(true))
			{
				return SelectRow(conn, pID);
			}
		}
		
		public CRow SelectRow(IDataConnection pConnection, long pID)
		{
			// The key goes in as a parameter. With a prefix of @ the text reads "ID=@___PKEY___".
			CSqlCommand query = new CSqlCommand("select * from TZone where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			query.Params.Add("___PKEY___", pID);
			CEventList<TZoneRow> rows = pConnection.Query<TZoneRow>(query);
			if(rows.Count > 0)
			{
				return rows[0];
			}
			return null;
		}
		
		/// <summary>
		/// Deletes through a connection opened with false, which is also how Insert, Update and
		/// Replace open theirs.
		/// </summary>
		public override void Delete()
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(false))
			{
				Delete(conn);
			}
		}
		
		public override void Delete(IDataConnection pConnection)
		{
			CSqlCommand query = new CSqlCommand("delete from TZone " + "where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			// Uses the ID snapshot, so the deleted record is the one that was loaded, even if ID
			// was changed in memory afterwards.
			query.Params.Add("___PKEY___", _mID);
			pConnection.Execute(query);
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
			// The connection's parameter prefix replaces each {0}, while the parameters themselves
			// are added under the bare names. All ten columns are written, including ID, so the ID
			// must be set before inserting.
			CSqlCommand query = new CSqlCommand(String.Format("insert into TZone (" + "ID, Deleted, Revision, CompanyID, Name, Description, PolygonTxt, GroupID, Color, Approved" + ") values (" + "{0}id, {0}deleted, {0}revision, {0}companyid, {0}name, {0}description, {0}polygontxt, {0}groupid, {0}color, {0}approved" + ")", pConnection.ProcedureParamPrefix));
			query.Params.Add("id", mID);
			query.Params.Add("deleted", mDeleted);
			query.Params.Add("revision", mRevision);
			query.Params.Add("companyid", mCompanyID);
			query.Params.Add("name", mName);
			query.Params.Add("description", mDescription);
			query.Params.Add("polygontxt", mPolygonTxt);
			query.Params.Add("groupid", mGroupID);
			query.Params.Add("color", mColor);
			query.Params.Add("approved", mApproved);
			pConnection.Execute(query);
			// Runs only after Execute returns: if the statement throws, the snapshot and row state
			// stay as they were.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mDescription = mDescription;
			_mPolygonTxt = mPolygonTxt;
			_mGroupID = mGroupID;
			_mColor = mColor;
			_mApproved = mApproved;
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
		/// SelectRow here returns a separate object and does not touch this row's values.
		/// </summary>
		public override void Replace(IDataConnection pConnection)
		{
			// Checks existence by the current ID, while Update locates the record by the original
			// ID, so that is set to the current ID first and the update targets the record
			// checked.
			if(SelectRow(pConnection, this.ID) == null)
			{
				Insert(pConnection);
			}
			else
			{
				_mID = mID;
				Update(pConnection);
			}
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
			// ID is not in the set list, so this statement never changes a stored ID. The record
			// is found by the parameter added below.
			CSqlCommand query = new CSqlCommand(string.Format("update TZone set " + "Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, Name={0}name, Description={0}description, PolygonTxt={0}polygontxt, GroupID={0}groupid, Color={0}color, Approved={0}approved where ID={0}___PKEY___", pConnection.ProcedureParamPrefix));
			query.Params.Add("deleted", mDeleted);
			query.Params.Add("revision", mRevision);
			query.Params.Add("companyid", mCompanyID);
			query.Params.Add("name", mName);
			query.Params.Add("description", mDescription);
			query.Params.Add("polygontxt", mPolygonTxt);
			query.Params.Add("groupid", mGroupID);
			query.Params.Add("color", mColor);
			query.Params.Add("approved", mApproved);
			// The snapshot ID, not the current one, picks the record to update.
			query.Params.Add("___PKEY___", _mID);
			pConnection.Execute(query);
			// After the update the current values become the new snapshot and the row is marked
			// normal, as after Insert.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mDescription = mDescription;
			_mPolygonTxt = mPolygonTxt;
			_mGroupID = mGroupID;
			_mColor = mColor;
			_mApproved = mApproved;
			__mRowState__ = ERowState.Normal;
		}
		#endregion

		override public string ToString()
		{
			// Description and PolygonTxt are cut to their first 32 characters, and null shows as
			// empty. A 100-character polygon therefore appears as its first 32 characters.
			return String.Format("{0}={1}; {2}={3}; {4}={5}; {6}={7}; {8}={9}; {10}={11}; {12}={13}; {14}={15}; {16}={17}; {18}={19}; ", "ID",mID, "Deleted",mDeleted, "Revision",mRevision, "CompanyID",mCompanyID, "Name",mName, "Description",mDescription == null ? "" : (mDescription.Length > 32 ? mDescription.Substring(0, 32): mDescription), "PolygonTxt",mPolygonTxt == null ? "" : (mPolygonTxt.Length > 32 ? mPolygonTxt.Substring(0, 32): mPolygonTxt), "GroupID",mGroupID, "Color",mColor, "Approved",mApproved);
		}

		#region DATA COPY, ORIGINAL, CLONE, COMPARE
		public void CopyTo(TZoneRow pTZoneRow)
		{
			// Current values go through the target's setters, so Modify runs on the target, while
			// snapshot fields are copied directly.
			pTZoneRow.ID = ID;
			pTZoneRow._mID = _mID;
			pTZoneRow.Deleted = Deleted;
			pTZoneRow._mDeleted = _mDeleted;
			pTZoneRow.Revision = Revision;
			pTZoneRow._mRevision = _mRevision;
			pTZoneRow.CompanyID = CompanyID;
			pTZoneRow._mCompanyID = _mCompanyID;
			pTZoneRow.Name = Name;
			pTZoneRow._mName = _mName;
			pTZoneRow.Description = Description;
			pTZoneRow._mDescription = _mDescription;
			pTZoneRow.PolygonTxt = PolygonTxt;
			pTZoneRow._mPolygonTxt = _mPolygonTxt;
			pTZoneRow.GroupID = GroupID;
			pTZoneRow._mGroupID = _mGroupID;
			pTZoneRow.Color = Color;
			pTZoneRow._mColor = _mColor;
			pTZoneRow.Approved = Approved;
			pTZoneRow._mApproved = _mApproved;
			pTZoneRow.RowTag = RowTag;
			// Copied last, after all the setters have run, so the target ends with the source's
			// row state.
			pTZoneRow.__mRowState__ = __mRowState__;
		}
		
		/// <summary>
		/// Does nothing when the target is not a TZoneRow.
		/// </summary>
		public void CopyTo(CRow pRow)
		{
			if(pRow is TZoneRow)
			{
				CopyTo((TZoneRow)pRow);
			}
		}

		/// <summary>
		/// Builds a row whose current values are this row's snapshot. The object initializer runs
		/// in order, so the state is set to Normal after the setters. The new row's own snapshot
		/// fields keep their defaults.
		/// </summary>
		public CRow GetOriginalRow()
		{
			return new TZoneRow(){ID=_mID, Deleted=_mDeleted, Revision=_mRevision, CompanyID=_mCompanyID, Name=_mName, Description=_mDescription, PolygonTxt=_mPolygonTxt, GroupID=_mGroupID, Color=_mColor, Approved=_mApproved, RowTag=RowTag, __mRowState__=ERowState.Normal};
		}

		/// <summary>
		/// Reads the snapshot value of a column. Unlike the indexer, an unknown name throws a plain
		/// Exception here.
		/// </summary>
		public object GetOriginalValue(string pColName)
		{
			switch(pColName)
			{
				case "ID": return _mID;
				case "Deleted": return _mDeleted;
				case "Revision": return _mRevision;
				case "CompanyID": return _mCompanyID;
				case "Name": return _mName;
				case "Description": return _mDescription;
				case "PolygonTxt": return _mPolygonTxt;
				case "GroupID": return _mGroupID;
				case "Color": return _mColor;
				case "Approved": return _mApproved;
				default: throw new System.Exception("Column " + pColName + " does not exists");
			}
		}
		
		public object Clone()
		{
			return new TZoneRow(this);
		}

		/// <summary>
		/// Counts the columns that differ, from 0 when all ten are equal up to 10. It gives no
		/// ordering. Rows that differ only in Name and Color return 2. Strings compare by value.
		/// </summary>
		public int CompareTo(object pRow)
		{
			TZoneRow row = pRow as TZoneRow;
			if(row == null)
			{
				// A null or non-TZoneRow argument also gives -1.
				return -1;
			}
			int diff = 0;
			if(this.ID != row.ID)
			{
				diff++;
			}
			if(this.Deleted != row.Deleted)
			{
				diff++;
			}
			if(this.Revision != row.Revision)
			{
				diff++;
			}
			if(this.CompanyID != row.CompanyID)
			{
				diff++;
			}
			if(this.Name != row.Name)
			{
				diff++;
			}
			if(this.Description != row.Description)
			{
				diff++;
			}
			if(this.PolygonTxt != row.PolygonTxt)
			{
				diff++;
			}
			if(this.GroupID != row.GroupID)
			{
				diff++;
			}
			if(this.Color != row.Color)
			{
				diff++;
			}
			if(this.Approved != row.Approved)
			{
				diff++;
			}
			return diff;
		}
		
		/// <summary>
		/// Accepts the current values as the new snapshot without touching the database, so a later
		/// RevertChanges returns to them.
		/// </summary>
		public override void MakeNormal()
		{
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mDescription = mDescription;
			_mPolygonTxt = mPolygonTxt;
			_mGroupID = mGroupID;
			_mColor = mColor;
			_mApproved = mApproved;
			__mRowState__ = ERowState.Normal;
		}
		#endregion

		#region ISyncRow
		/// <summary>
		/// Explicit interface member that forwards to the base class's GetRowState.
		/// </summary>
		ERowState ISyncRow.GetRowState()
		{
			return GetRowState();
		}
		#endregion
	}

	/// <summary>Зони</summary>
	[Serializable, DataObject(true) ]
	internal class TZone : CTable<TZoneRow>
	{
		/// <summary>
		/// Sets the key column and table name the base table uses. The rows come from the base
		/// class.
		/// </summary>
		public TZone()
		{
			mPKeyName = "ID";
			mTableName = "TZone";
		}
		
		/// <summary>
		/// Uses the given list as the table's rows, with the same key column and table name.
		/// </summary>
		public TZone(CEventList<TZoneRow> pRows)
		{
			mRows = pRows;
			mPKeyName = "ID";
			mTableName = "TZone";
		}

		#region DATA STORAGE CRUD
		/// <summary>
		/// Static form of the row lookup: it opens a connection with true, queries and disposes the
		/// connection before the row is returned.
		/// </summary>
		public static TZoneRow SelectRow(long pID)
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(true))
			{
				return SelectRow(conn, pID);
			}
		}

		/// <summary>
		/// Returns null when nothing matches. If several records share the ID, only the first one
		/// returned is used.
		/// </summary>
		public static TZoneRow SelectRow(IDataConnection pConnection, long pID)
		{
			CSqlCommand query = new CSqlCommand("select * from TZone where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			query.Params.Add("___PKEY___", pID);
			CEventList<TZoneRow> rows = pConnection.Query<TZoneRow>(query);
			if(rows.Count <= 0)
			{
				return null;
			}
			return rows[0];
		}

		public static CEventList<TZoneRow> GrabAllRows()
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(true))
			{
				return GrabAllRows(conn);
			}
		}

		/// <summary>
		/// Has no where clause, so rows whose Deleted flag is true are returned too.
		/// </summary>
		public static CEventList<TZoneRow> GrabAllRows(IDataConnection pConnection)
		{
			CSqlCommand query = new CSqlCommand("select * from TZone");
			return pConnection.Query<TZoneRow>(query);
		}
		#endregion

	}
}
