/*
 * Maps rows of the TZoneGroup database table to objects and writes them back. Each row object
 * keeps two copies of every column: current values, changed through the properties or the indexer,
 * and original values, set when the row is read and refreshed after a successful insert or update.
 * RevertChanges, GetOriginalRow and GetOriginalValue read the original copy, and Update and Delete
 * use the original ID in their WHERE clause. The TZoneGroup table class adds static lookups by ID
 * and a whole-table load, both of which return rows built by the connection's Query.
 */
using gartenix.Data;
using System;
using System.Data;
using System.Collections.ObjectModel;

namespace GGExplorer.DataLib
{
	[Serializable]
	class TZoneGroupRow : CRow, ICloneable, IComparable, ISyncRow
	{

		/// <summary>
		/// Returns the shared static schema, so every row hands out the same collection instance.
		/// </summary>
		public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
		{
			return ColumnsDescription;
		}


		/// <summary>
		/// One entry per column, in the same order as the field pairs and the SQL column lists
		/// below. A new column needs a matching entry here plus fields, reader, indexer, copy and
		/// SQL cases.
		/// </summary>
		public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(new CColumnSchema[] {
			new CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Name", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Description", EDataBaseTypes.Text, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("DefaultColor", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Transparent", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
			});

		/// <summary>
		/// Current values: the properties and the indexer read and write these, and Insert and
		/// Update send them to the database.
		/// </summary>
		private long mID;
		private bool mDeleted;
		private int mRevision;
		private long mCompanyID;
		private string mName;
		private string mDescription;
		private int mDefaultColor;
		private bool mTransparent;
		/// <summary>
		/// Original values, as last read or saved. They are the baseline for RevertChanges and the
		/// key used by Update and Delete.
		/// </summary>
		private long _mID;
		private bool _mDeleted;
		private int _mRevision;
		private long _mCompanyID;
		private string _mName;
		private string _mDescription;
		private int _mDefaultColor;
		private bool _mTransparent;

		/// <summary>
		/// Leaves the string columns null, whereas the reader constructor turns missing or NULL
		/// strings into "".
		/// </summary>
		public TZoneGroupRow()
		{
		}

		[DataConstructor]
		public TZoneGroupRow(IDataRecord pReader)
		{
			// Columns are matched by name, so their order in the result set does not matter.
			// Unknown columns are skipped, and absent ones keep their defaults (0, false, null).
			for (int i = 0; i < pReader.FieldCount; i++)
			{
				switch (pReader.GetName(i))
				{
					case "ID":
						// A database NULL becomes 0, false or "". Both copies get the same value,
						// so the row starts out unchanged.
						mID = _mID = (pReader.IsDBNull(i) ? 0L : (long)(pReader.GetInt64(i)));
						break;
					case "Deleted":
						mDeleted = _mDeleted = (!pReader.IsDBNull(i) && pReader.GetBoolean(i));
						break;
					case "Revision":
						mRevision = _mRevision = (pReader.IsDBNull(i) ? 0 : (int)(pReader.GetInt32(i)));
						break;
					case "CompanyID":
						mCompanyID = _mCompanyID = (pReader.IsDBNull(i) ? 0L : (long)(pReader.GetInt64(i)));
						break;
					case "Name":
						mName = _mName = (pReader.IsDBNull(i) ? "" : pReader.GetString(i));
						break;
					case "Description":
						mDescription = _mDescription = (pReader.IsDBNull(i) ? "" : pReader.GetString(i));
						break;
					case "DefaultColor":
						mDefaultColor = _mDefaultColor = (pReader.IsDBNull(i) ? 0 : (int)(pReader.GetInt32(i)));
						break;
					case "Transparent":
						mTransparent = _mTransparent = (!pReader.IsDBNull(i) && pReader.GetBoolean(i));
						break;
				}
			}
			__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// Copies both value sets, RowTag and row state from the source through CopyTo.
		/// </summary>
		public TZoneGroupRow(TZoneGroupRow pRow)
		{
			pRow.CopyTo(this);
		}

		#region Column properties
#pragma warning disable 1591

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
				// Modify is called on every set, even when the new value equals the old one.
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
		public string Name
		{
			get
			{
				return mName;
			}
			set
			{
				Modify();
				mName = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public string Description
		{
			get
			{
				return mDescription;
			}
			set
			{
				Modify();
				mDescription = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public int DefaultColor
		{
			get
			{
				return mDefaultColor;
			}
			set
			{
				Modify();
				mDefaultColor = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public bool Transparent
		{
			get
			{
				return mTransparent;
			}
			set
			{
				Modify();
				mTransparent = value;
			}
		}
#pragma warning restore 1591
		#endregion

		#region Property with indexer

		public object this[string pColName]
		{
			get
			{
				// Returns the current value boxed; an ID comes back as a boxed long. The name
				// match is case-sensitive, and an unknown name throws ArgumentException.
				switch (pColName)
				{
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
					case "DefaultColor":
						return mDefaultColor;
					case "Transparent":
						return mTransparent;
					default:
						throw new ArgumentException("Column with name " + pColName + " does not exists");
				}
			}
			set
			{
				// Unlike the property setters, these assign the fields directly without calling
				// Modify. Each cast must match the column type exactly: a boxed int 5 passed for
				// "ID" throws InvalidCastException, because it cannot be unboxed to long.
				switch (pColName)
				{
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
					case "Description":
						mDescription = (string)value;
						break;
					case "DefaultColor":
						mDefaultColor = (int)value;
						break;
					case "Transparent":
						mTransparent = (bool)value;
						break;
					default:
						throw new ArgumentException("Column with name " + pColName + " does not exists");
				}
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Copies the original values back over the current ones and does not touch the row state.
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
			mTransparent = _mTransparent;
		}

		/// <summary>
		/// Does not read this row's fields; it looks up pID and returns a fresh row or null. Reads
		/// ask CConnectionSource for a connection with true, writes with false.
		/// </summary>
		public CRow SelectRow(long pID)
		{
			using (IDataConnection lConn = CConnectionSource.GetConnection(true))
			{
				return SelectRow(lConn, pID);
			}
		}

		public CRow SelectRow(IDataConnection pConnection, long pID)
		{
			// The connection supplies the parameter prefix, so with a prefix of "@" the text ends
			// "where ID=@___PKEY___" and the value is bound under the same name.
			CSqlCommand lCmd = new CSqlCommand("select * from TZoneGroup where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			lCmd.Params.Add("___PKEY___", pID);

			var lRows = pConnection.Query<TZoneGroupRow>(lCmd);

			// Only the first match is returned; with no match the result is null.
			if (lRows.Count > 0)
				return lRows[0];
			else
				return null;
		}

		public override void Delete()
		{
			using (IDataConnection lConn = CConnectionSource.GetConnection(false))
			{
				Delete(lConn);
			}
		}

		/// <summary>
		/// Keys on the original ID. A row read with ID 5 whose ID was then set to 9 still deletes
		/// row 5. The row's own fields and state are left as they are.
		/// </summary>
		public override void Delete(IDataConnection pConnection)
		{
			CSqlCommand lCmd = new CSqlCommand("delete from TZoneGroup where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			lCmd.Params.Add("___PKEY___", _mID);

			pConnection.Execute(lCmd);
		}

		public override void Insert()
		{
			using (IDataConnection lConn = CConnectionSource.GetConnection(false))
			{
				Insert(lConn);
			}
		}

		public override void Insert(IDataConnection pConnection)
		{
			// Writes all eight columns, including ID, so the caller must have set ID before
			// inserting.
			CSqlCommand lCmd = new CSqlCommand(string.Format("insert into TZoneGroup " +
				"(ID, Deleted, Revision, CompanyID, Name, Description, DefaultColor, " +
				"Transparent) " +
			       "values " +
				"({0}id, {0}deleted, {0}revision, {0}companyid, {0}name, {0}description, {0}defaultcolor, {0}transparent)", pConnection.ProcedureParamPrefix));

			lCmd.Params.Add("id", mID);
			lCmd.Params.Add("deleted", mDeleted);
			lCmd.Params.Add("revision", mRevision);
			lCmd.Params.Add("companyid", mCompanyID);
			lCmd.Params.Add("name", mName);
			lCmd.Params.Add("description", mDescription);
			lCmd.Params.Add("defaultcolor", mDefaultColor);
			lCmd.Params.Add("transparent", mTransparent);

			pConnection.Execute(lCmd);
			// Only reached if Execute returns. If it throws, the original values and the row state
			// stay as they were.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mDescription = mDescription;
			_mDefaultColor = mDefaultColor;
			_mTransparent = mTransparent;
			__mRowState__ = ERowState.Normal;
		}

		public override void Replace()
		{
			using (IDataConnection lConn = CConnectionSource.GetConnection(false))
			{
				Replace(lConn);
			}
		}

		/// <summary>
		/// Inserts or updates depending on whether a row with the current ID exists, using one
		/// connection for both the lookup and the write.
		/// </summary>
		public override void Replace(IDataConnection pConnection)
		{
			// The lookup uses the current ID, while Update keys on the original ID, so that is set
			// to the current ID first and Update touches the row looked up.
			if (SelectRow(pConnection, ID) == null)
				Insert(pConnection);
			else
			{
				_mID = mID;
				Update(pConnection);
			}
		}

		public override void Update()
		{
			using (IDataConnection lConn = CConnectionSource.GetConnection(false))
			{
				Update(lConn);
			}

		}

		/// <summary>
		/// Writes every column except ID and selects the target by the original ID. Example: a row
		/// read with ID 5 and a new Name produces an update with ___PKEY___ = 5.
		/// </summary>
		public override void Update(IDataConnection pConnection)
		{
			CSqlCommand lCmd = new CSqlCommand(string.Format("update TZoneGroup set " +
				"Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, Name={0}name, " +
				"Description={0}description, DefaultColor={0}defaultcolor, Transparent={0}transparent " +
			    "where ID={0}___PKEY___", pConnection.ProcedureParamPrefix));

			lCmd.Params.Add("deleted", mDeleted);
			lCmd.Params.Add("revision", mRevision);
			lCmd.Params.Add("companyid", mCompanyID);
			lCmd.Params.Add("name", mName);
			lCmd.Params.Add("description", mDescription);
			lCmd.Params.Add("defaultcolor", mDefaultColor);
			lCmd.Params.Add("transparent", mTransparent);
			lCmd.Params.Add("___PKEY___", _mID);

			pConnection.Execute(lCmd);
			// After the write, the current values become the new baseline and the row counts as
			// Normal.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mDescription = mDescription;
			_mDefaultColor = mDefaultColor;
			_mTransparent = mTransparent;
			__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// Shows only the first 32 characters of Description; a 40-character text prints as its
		/// first 32. A null Description prints as empty.
		/// </summary>
		public override string ToString()
		{
			return string.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; Name={4}; Description={5}; DefaultColor={6}; Transparent={7}; ",
				mID,
				mDeleted,
				mRevision,
				mCompanyID,
				mName,
				(mDescription == null ? "" : mDescription.Length > 32 ? mDescription.Substring(0, 32) : mDescription),
				mDefaultColor,
				mTransparent
				);
		}

		/// <summary>
		/// Goes through the target's property setters, so Modify runs on the target for each
		/// column. The state assignment at the end then overwrites whatever those calls left, so
		/// the target ends with the source's state.
		/// </summary>
		public void CopyTo(TZoneGroupRow pTZoneGroupRow)
		{
			pTZoneGroupRow.ID = this.ID;
			pTZoneGroupRow._mID = this._mID;
			pTZoneGroupRow.Deleted = this.Deleted;
			pTZoneGroupRow._mDeleted = this._mDeleted;
			pTZoneGroupRow.Revision = this.Revision;
			pTZoneGroupRow._mRevision = this._mRevision;
			pTZoneGroupRow.CompanyID = this.CompanyID;
			pTZoneGroupRow._mCompanyID = this._mCompanyID;
			pTZoneGroupRow.Name = this.Name;
			pTZoneGroupRow._mName = this._mName;
			pTZoneGroupRow.Description = this.Description;
			pTZoneGroupRow._mDescription = this._mDescription;
			pTZoneGroupRow.DefaultColor = this.DefaultColor;
			pTZoneGroupRow._mDefaultColor = this._mDefaultColor;
			pTZoneGroupRow.Transparent = this.Transparent;
			pTZoneGroupRow._mTransparent = this._mTransparent;
			pTZoneGroupRow.RowTag = this.RowTag;
			pTZoneGroupRow.__mRowState__ = this.__mRowState__;
		}

		/// <summary>
		/// Does nothing when the target is not a TZoneGroupRow.
		/// </summary>
		public void CopyTo(CRow pRow)
		{
			if (pRow is TZoneGroupRow) CopyTo((TZoneGroupRow)pRow);
		}

		/// <summary>
		/// Builds a new row whose current values are this row's originals, with state Normal. Only
		/// the new row's current values are set; its own original copies keep their defaults (0,
		/// false, null).
		/// </summary>
		public CRow GetOriginalRow()
		{
			return new TZoneGroupRow()
			{
				ID = _mID,
				Deleted = _mDeleted,
				Revision = _mRevision,
				CompanyID = _mCompanyID,
				Name = _mName,
				Description = _mDescription,
				DefaultColor = _mDefaultColor,
				Transparent = _mTransparent,
				RowTag = RowTag,
				__mRowState__ = ERowState.Normal
			};
		}

		/// <summary>
		/// Throws a plain Exception for an unknown name, unlike the indexer, which throws
		/// ArgumentException.
		/// </summary>
		public object GetOriginalValue(string pColName)
		{
			switch (pColName)
			{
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
				case "DefaultColor":
					return _mDefaultColor;
				case "Transparent":
					return _mTransparent;
				default:
					throw new Exception("Column " + pColName + " does not exists");
			}
		}

		/// <summary>
		/// A new row through the copy constructor. The string references are shared, which is
		/// harmless because strings are immutable.
		/// </summary>
		public object Clone()
		{
			return new TZoneGroupRow(this);
		}

		/// <summary>
		/// Returns the number of columns that differ rather than an ordering. Equal rows give 0,
		/// rows differing in Name and Revision give 2, and null or another type gives -1. Strings
		/// compare by value with ordinal ==.
		/// </summary>
		public int CompareTo(object pRow)
		{
			TZoneGroupRow row = pRow as TZoneGroupRow;

			if (row == null)
				return -1;

			int changed = 0;

			if (this.ID != row.ID)
				changed++;
			if (this.Deleted != row.Deleted)
				changed++;
			if (this.Revision != row.Revision)
				changed++;
			if (this.CompanyID != row.CompanyID)
				changed++;
			if (this.Name != row.Name)
				changed++;
			if (this.Description != row.Description)
				changed++;
			if (this.DefaultColor != row.DefaultColor)
				changed++;
			if (this.Transparent != row.Transparent)
				changed++;

			return changed;
		}

		#endregion

		#region Hidden members

		/// <summary>
		/// Explicit interface member that forwards to the inherited GetRowState.
		/// </summary>
		ERowState ISyncRow.GetRowState()
		{
			return GetRowState();
		}

		/// <summary>
		/// Accepts the current values as the baseline without writing anything to the database.
		/// </summary>
		public override void MakeNormal()
		{
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mDescription = mDescription;
			_mDefaultColor = mDefaultColor;
			_mTransparent = mTransparent;
			__mRowState__ = ERowState.Normal;
		}


		#endregion
	}

	/// <summary>
	/// Typed collection of TZoneGroupRow objects, bound to table TZoneGroup and primary key column
	/// ID through base-class fields.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DataObject]
	class TZoneGroup : CTable<TZoneGroupRow>
	{
		public TZoneGroup()
		{
			mPKeyName = "ID";
			mTableName = "TZoneGroup";
		}

		/// <summary>
		/// Keeps the given list itself rather than a copy, so later changes to that list are seen
		/// through this table.
		/// </summary>
		public TZoneGroup(gartenix.Core.CEventList<TZoneGroupRow> pRows)
		{
			mRows = pRows;
			mPKeyName = "ID";
			mTableName = "TZoneGroup";
		}

		/// <summary>
		/// Same lookup as the row's instance SelectRow, but static and typed as TZoneGroupRow.
		/// </summary>
		public static TZoneGroupRow SelectRow(long pID)
		{
			using (IDataConnection lConn = CConnectionSource.GetConnection(true))
			{
				return SelectRow(lConn, pID);
			}
		}

		public static TZoneGroupRow SelectRow(IDataConnection pConnection, long pID)
		{
			CSqlCommand lCmd = new CSqlCommand("select * from TZoneGroup where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			lCmd.Params.Add("___PKEY___", pID);

			var lRows = pConnection.Query<TZoneGroupRow>(lCmd);

			if (lRows.Count > 0)
				return lRows[0];
			else
				return null;
		}

		public static gartenix.Core.CEventList<TZoneGroupRow> GrabAllRows()
		{
			using (IDataConnection lConn = CConnectionSource.GetConnection(true))
			{
				return GrabAllRows(lConn);
			}
		}

		/// <summary>
		/// Applies no WHERE clause, so rows with Deleted set are returned as well. Every row is
		/// read through the reader constructor in its Normal state.
		/// </summary>
		public static gartenix.Core.CEventList<TZoneGroupRow> GrabAllRows(IDataConnection pConnection)
		{
			CSqlCommand lCmd = new CSqlCommand("select * from TZoneGroup");

			return pConnection.Query<TZoneGroupRow>(lCmd);
		}
	}
}
