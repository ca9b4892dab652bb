/*
 * Holds one TMapMark record in memory with two copies of every column: the current values that the
 * properties and the indexer edit, and the original values last read from or written to the
 * database. The reader constructor fills both copies, Insert and Update write the current values
 * and then copy them into the originals, and RevertChanges copies the other way. Delete and Update
 * find the stored record by the original ID, so the key used in SQL is the one the row was loaded
 * or saved with. Overloads without a connection open and dispose their own and delegate to the
 * overload that takes one.
 */
using System;
using System.Data;
using gartenix.Data;
using gartenix.Core;
namespace GGExplorer.DataLib
{
[Serializable]
	internal class TMapMarkRow : CRow, ICloneable, IComparable, ISyncRow
	{
		#region fields
		/// <summary>
		/// Current column values, read and written by the properties, the indexer and the SQL
		/// parameters of Insert and Update.
		/// </summary>
		private long mID;
		private bool mDeleted;
		private int mRevision;
		private long mCompanyID;
		private string mLabel;
		private string mDescription;
		private string mIconTxt;
		private bool mApproved;
		private string mAdditional;
		private double mLng;
		private double mLat;
		private long mGroupID;
		#endregion
		#region original fields
		/// <summary>
		/// Baseline values: set together with the current ones by the reader constructor, refreshed
		/// after a successful Insert or Update and by MakeNormal, and copied back by RevertChanges.
		/// Delete and Update use _mID as the key in their where clause.
		/// </summary>
		private long _mID;
		private bool _mDeleted;
		private int _mRevision;
		private long _mCompanyID;
		private string _mLabel;
		private string _mDescription;
		private string _mIconTxt;
		private bool _mApproved;
		private string _mAdditional;
		private double _mLng;
		private double _mLat;
		private long _mGroupID;
		#endregion
		/// <summary>
		/// Returns the shared static schema list, the same instance for every row.
		/// </summary>
		public System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema> GetColumnSchema()
		{
			return ColumnsDescription;
		}
		/// <summary>
		/// Leaves every field at its default, so strings are null here, unlike rows built from a
		/// reader, which get empty strings for NULL columns.
		/// </summary>
		public TMapMarkRow()
		{
		}
//--------------------------------------------------------------------------
// Construct from record
//--------------------------------------------------------------------------
		[DataConstructor()]
		public TMapMarkRow( IDataRecord pReader )
		{
			// Columns are matched by exact, case-sensitive name. Columns not listed below are
			// ignored, and listed columns missing from the result keep their defaults. For
			// example, a result with a NULL Label and a Lat of 50.45 sets both mLabel and _mLabel
			// to "" and both mLat and _mLat to 50.45.
			for (int i = 0; i < pReader.FieldCount; i++)
			{
				string colName = pReader.GetName(i);
				switch(colName)
				{
					case "ID": 
						mID = _mID =  pReader.IsDBNull(i) ? (long) 0 : pReader.GetInt64(i);
						break;
					case "Deleted": 
						mDeleted = _mDeleted =  pReader.IsDBNull(i) ? false : pReader.GetBoolean(i);
						break;
					case "Revision": 
						mRevision = _mRevision =  pReader.IsDBNull(i) ? (int) 0 : pReader.GetInt32(i);
						break;
					case "CompanyID": 
						mCompanyID = _mCompanyID =  pReader.IsDBNull(i) ? (long) 0 : pReader.GetInt64(i);
						break;
					case "Label": 
						mLabel = _mLabel =  pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;
					case "Description": 
						mDescription = _mDescription =  pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;
					case "IconTxt": 
						mIconTxt = _mIconTxt =  pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;
					case "Approved": 
						mApproved = _mApproved =  pReader.IsDBNull(i) ? false : pReader.GetBoolean(i);
						break;
					case "Additional": 
						mAdditional = _mAdditional =  pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;
					case "Lng": 
						mLng = _mLng =  pReader.IsDBNull(i) ? (double) 0 : pReader.GetDouble(i);
						break;
					case "Lat": 
						mLat = _mLat =  pReader.IsDBNull(i) ? (double) 0 : pReader.GetDouble(i);
						break;
					case "GroupID": 
						mGroupID = _mGroupID =  pReader.IsDBNull(i) ? (long) 0 : pReader.GetInt64(i);
						break;
				}
			}
			// Fresh from the database, the current and original values agree, so the row starts in
			// the Normal state.
			__mRowState__ = ERowState.Normal;
		}
//--------------------------------------------------------------------------
		public TMapMarkRow( TMapMarkRow pRow )
		{
			// Delegates to CopyTo, which copies the current values, the originals, RowTag and the
			// state; a null source throws NullReferenceException.
			pRow.CopyTo(this);
		}
//--------------------------------------------------------------------------
		#region Column properties
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("ID")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public long ID
		{
			get{ return mID; }
			set 
			{ 
				// Each setter calls the inherited Modify() before storing the value, and the other
				// column setters below follow the same pattern.
				Modify();
				mID = value;
			}
		}
		/// <summary>
		/// Deleted is an ordinary column here: setting it only changes the stored flag once Update
		/// runs, while removing the record takes Delete().
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Вилучений?")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public bool Deleted
		{
			get{ return mDeleted; }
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
			get{ return mRevision; }
			set 
			{ 
				Modify();
				mRevision = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Компанія якої належить об'єкт")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public long CompanyID
		{
			get{ return mCompanyID; }
			set 
			{ 
				Modify();
				mCompanyID = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Напис")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public string Label
		{
			get{ return mLabel; }
			set 
			{ 
				Modify();
				mLabel = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Опис (RTF/HTML)")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public string Description
		{
			get{ return mDescription; }
			set 
			{ 
				Modify();
				mDescription = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Іконка яку виводити як об'єкт")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public string IconTxt
		{
			get{ return mIconTxt; }
			set 
			{ 
				Modify();
				mIconTxt = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public bool Approved
		{
			get{ return mApproved; }
			set 
			{ 
				Modify();
				mApproved = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public string Additional
		{
			get{ return mAdditional; }
			set 
			{ 
				Modify();
				mAdditional = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public double Lng
		{
			get{ return mLng; }
			set 
			{ 
				Modify();
				mLng = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public double Lat
		{
			get{ return mLat; }
			set 
			{ 
				Modify();
				mLat = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public long GroupID
		{
			get{ return mGroupID; }
			set 
			{ 
				Modify();
				mGroupID = value;
			}
		}
		#endregion
		/// <summary>
		/// Gives access to columns by name for code that works from the schema rather than the
		/// typed properties; unknown names throw ArgumentException.
		/// </summary>
		public object this[string pColName]
		{
			get
			{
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
					case "Label":
						return mLabel;
					case "Description":
						return mDescription;
					case "IconTxt":
						return mIconTxt;
					case "Approved":
						return mApproved;
					case "Additional":
						return mAdditional;
					case "Lng":
						return mLng;
					case "Lat":
						return mLat;
					case "GroupID":
						return mGroupID;
					default:
						throw new ArgumentException("Column with name "+pColName+" does not exists");
				}
			}
			set
			{
				// Unlike the property setters, this path assigns the fields directly without
				// calling Modify(). Each value is unboxed to the column's exact type, so an int
				// boxed for ID, or a null for a numeric column, throws rather than converting.
				switch (pColName)
				{
					case "ID":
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
					case "Label":
						mLabel = (string) value;
						break;
					case "Description":
						mDescription = (string) value;
						break;
					case "IconTxt":
						mIconTxt = (string) value;
						break;
					case "Approved":
						mApproved = (bool) value;
						break;
					case "Additional":
						mAdditional = (string) value;
						break;
					case "Lng":
						mLng = (double) value;
						break;
					case "Lat":
						mLat = (double) value;
						break;
					case "GroupID":
						mGroupID = (long) value;
						break;
					default:
						throw new ArgumentException("Column with name "+pColName+" does not exists");
				}
			}
		}
		/// <summary>
		/// Restores every current value from its original; the row state is not touched here.
		/// </summary>
		public override void RevertChanges()
		{
			mID = _mID;
			mDeleted = _mDeleted;
			mRevision = _mRevision;
			mCompanyID = _mCompanyID;
			mLabel = _mLabel;
			mDescription = _mDescription;
			mIconTxt = _mIconTxt;
			mApproved = _mApproved;
			mAdditional = _mAdditional;
			mLng = _mLng;
			mLat = _mLat;
			mGroupID = _mGroupID;
		}
//--------------------------------------------------------------------------
// Retrieve a single row by pKey
//--------------------------------------------------------------------------
		public CRow SelectRow( long pID )
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(true))
			{
				return SelectRow(conn, pID);
			}
		}
//--------------------------------------------------------------------------
		public CRow SelectRow( IDataConnection pConnection, long pID )
		{
			CSqlCommand cmd = new CSqlCommand("select * from TMapMark where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			cmd.Params.Add("___PKEY___", pID);
			CEventList<TMapMarkRow> data = pConnection.Query<TMapMarkRow>(cmd);
			if (data.Count > 0)
				return data[0];
			else
				return null;
		}
//--------------------------------------------------------------------------
		public override void Delete()
		{
			// The overloads of Delete, Insert, Replace and Update that take no connection pass
			// false to GetConnection, while the select overloads pass true.
			using (IDataConnection conn = CConnectionSource.GetConnection(false))
			{
				Delete(conn);
			}
		}
//--------------------------------------------------------------------------
		public override void Delete( IDataConnection pConnection )
		{
			// The key parameter is the original ID, so a row whose ID property was changed in
			// memory still removes the record it was loaded from.
			CSqlCommand cmd = new CSqlCommand("delete from TMapMark where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			cmd.Params.Add("___PKEY___", _mID);
			pConnection.Execute(cmd);
		}
//--------------------------------------------------------------------------
		public override void Insert()
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(false))
			{
				Insert(conn);
			}
		}
//--------------------------------------------------------------------------
		public override void Insert( IDataConnection pConnection )
		{
			// All twelve columns, ID included, are sent as named parameters whose markers join the
			// connection's prefix to the lowercase names added below.
			CSqlCommand cmd = new CSqlCommand(string.Format("insert into TMapMark (ID, Deleted, Revision, CompanyID, Label, Description, IconTxt, Approved, Additional, Lng, Lat, GroupID) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}label, {0}description, {0}icontxt, {0}approved, {0}additional, {0}lng, {0}lat, {0}groupid)", pConnection.ProcedureParamPrefix));
			cmd.Params.Add("id", mID);
			cmd.Params.Add("deleted", mDeleted);
			cmd.Params.Add("revision", mRevision);
			cmd.Params.Add("companyid", mCompanyID);
			cmd.Params.Add("label", mLabel);
			cmd.Params.Add("description", mDescription);
			cmd.Params.Add("icontxt", mIconTxt);
			cmd.Params.Add("approved", mApproved);
			cmd.Params.Add("additional", mAdditional);
			cmd.Params.Add("lng", mLng);
			cmd.Params.Add("lat", mLat);
			cmd.Params.Add("groupid", mGroupID);
			pConnection.Execute(cmd);
			// Runs only after Execute returns; if the insert throws, the originals and the state
			// stay as they were, so the row can be retried or reverted.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mLabel = mLabel;
			_mDescription = mDescription;
			_mIconTxt = mIconTxt;
			_mApproved = mApproved;
			_mAdditional = mAdditional;
			_mLng = mLng;
			_mLat = mLat;
			_mGroupID = mGroupID;

			__mRowState__ = ERowState.Normal;
		}
//--------------------------------------------------------------------------
		public override void Replace()
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(false))
			{
				Replace(conn);
			}
		}
//--------------------------------------------------------------------------
		public override void Replace( IDataConnection pConnection )
		{
			// Existence is checked by the current ID. When a record exists, _mID is set to the
			// current ID first, so that Update's where clause targets that record rather than the
			// one the row was originally loaded as.
			if (SelectRow(pConnection, ID) == null)
			{
				Insert( pConnection );
			}
			else
			{
				_mID = mID;
				Update( pConnection );
			}
		}
//--------------------------------------------------------------------------
		public override void Update()
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(false))
			{
				Update(conn);
			}
		}
//--------------------------------------------------------------------------
		public override void Update( IDataConnection pConnection )
		{
			// ID is not in the set list and the where clause binds _mID, so the statement writes
			// the other eleven columns to the record that matches the original key.
			CSqlCommand cmd = new CSqlCommand(string.Format("update TMapMark set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, Label={0}label, Description={0}description, IconTxt={0}icontxt, Approved={0}approved, Additional={0}additional, Lng={0}lng, Lat={0}lat, GroupID={0}groupid where ID={0}___PKEY___", pConnection.ProcedureParamPrefix));
			cmd.Params.Add("deleted", mDeleted);
			cmd.Params.Add("revision", mRevision);
			cmd.Params.Add("companyid", mCompanyID);
			cmd.Params.Add("label", mLabel);
			cmd.Params.Add("description", mDescription);
			cmd.Params.Add("icontxt", mIconTxt);
			cmd.Params.Add("approved", mApproved);
			cmd.Params.Add("additional", mAdditional);
			cmd.Params.Add("lng", mLng);
			cmd.Params.Add("lat", mLat);
			cmd.Params.Add("groupid", mGroupID);
			cmd.Params.Add("___PKEY___", _mID);
			pConnection.Execute(cmd);
			// As in Insert, the baseline is refreshed only after a successful execute, and the row
			// is then marked Normal.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mLabel = mLabel;
			_mDescription = mDescription;
			_mIconTxt = mIconTxt;
			_mApproved = mApproved;
			_mAdditional = mAdditional;
			_mLng = mLng;
			_mLat = mLat;
			_mGroupID = mGroupID;

			__mRowState__ = ERowState.Normal;
		}
		public override string ToString()
		{
			// Description, IconTxt and Additional are cut to their first 32 characters, and null
			// becomes an empty string, so a 100-character description prints as its first 32.
			// Label is printed in full.
			return string.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; Label={4}; Description={5}; IconTxt={6}; Approved={7}; Additional={8}; Lng={9}; Lat={10}; GroupID={11}; ",
				mID,
				mDeleted,
				mRevision,
				mCompanyID,
				mLabel,
				mDescription == null ? "" : (mDescription.Length > 32 ? mDescription.Substring(0, 32) : mDescription),
				mIconTxt == null ? "" : (mIconTxt.Length > 32 ? mIconTxt.Substring(0, 32) : mIconTxt),
				mApproved,
				mAdditional == null ? "" : (mAdditional.Length > 32 ? mAdditional.Substring(0, 32) : mAdditional),
				mLng,
				mLat,
				mGroupID			);
		}
		// Copy construct
		public void CopyTo(TMapMarkRow pTMapMarkRow)
		{
			// Current values go through the target's property setters, so Modify() runs on the
			// target for each column, while the originals are assigned directly to its fields.
			pTMapMarkRow.ID = this.ID;
			pTMapMarkRow._mID = this._mID;
			pTMapMarkRow.Deleted = this.Deleted;
			pTMapMarkRow._mDeleted = this._mDeleted;
			pTMapMarkRow.Revision = this.Revision;
			pTMapMarkRow._mRevision = this._mRevision;
			pTMapMarkRow.CompanyID = this.CompanyID;
			pTMapMarkRow._mCompanyID = this._mCompanyID;
			pTMapMarkRow.Label = this.Label;
			pTMapMarkRow._mLabel = this._mLabel;
			pTMapMarkRow.Description = this.Description;
			pTMapMarkRow._mDescription = this._mDescription;
			pTMapMarkRow.IconTxt = this.IconTxt;
			pTMapMarkRow._mIconTxt = this._mIconTxt;
			pTMapMarkRow.Approved = this.Approved;
			pTMapMarkRow._mApproved = this._mApproved;
			pTMapMarkRow.Additional = this.Additional;
			pTMapMarkRow._mAdditional = this._mAdditional;
			pTMapMarkRow.Lng = this.Lng;
			pTMapMarkRow._mLng = this._mLng;
			pTMapMarkRow.Lat = this.Lat;
			pTMapMarkRow._mLat = this._mLat;
			pTMapMarkRow.GroupID = this.GroupID;
			pTMapMarkRow._mGroupID = this._mGroupID;

			pTMapMarkRow.RowTag = RowTag;
			// Assigned last, so the target ends with this row's state whatever the setters above
			// did to it.
			pTMapMarkRow.__mRowState__ = this.__mRowState__;
		}
		// Copy construct CRow
		public void CopyTo(CRow pRow)
		{
			// Rows of any other type are ignored without error.
			if (pRow is TMapMarkRow)
				CopyTo((TMapMarkRow)(pRow));
		}
//
// Get copy of _original_ values
//
		public CRow GetOriginalRow()
		{
			// The new row gets the originals as its current values through the setters. Its own
			// original fields are not assigned and keep their defaults, and its state is then
			// forced to Normal.
			TMapMarkRow wResult = new TMapMarkRow();
			wResult.ID = this._mID;
			wResult.Deleted = this._mDeleted;
			wResult.Revision = this._mRevision;
			wResult.CompanyID = this._mCompanyID;
			wResult.Label = this._mLabel;
			wResult.Description = this._mDescription;
			wResult.IconTxt = this._mIconTxt;
			wResult.Approved = this._mApproved;
			wResult.Additional = this._mAdditional;
			wResult.Lng = this._mLng;
			wResult.Lat = this._mLat;
			wResult.GroupID = this._mGroupID;

			wResult.RowTag = RowTag;
			wResult.__mRowState__ = ERowState.Normal;
			return wResult;
		}
//
// Get _original_ value for a column
//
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
					case "Label":
						return _mLabel;
					case "Description":
						return _mDescription;
					case "IconTxt":
						return _mIconTxt;
					case "Approved":
						return _mApproved;
					case "Additional":
						return _mAdditional;
					case "Lng":
						return _mLng;
					case "Lat":
						return _mLat;
					case "GroupID":
						return _mGroupID;
					default:
						// Unknown names throw a plain Exception here, not the ArgumentException
						// the indexer uses.
						throw new Exception("Column "+pColName+" does not exists");
			}
		}
//
// ICloneable implementation
//
		public object Clone()
		{
			// Uses the copy constructor, so the clone also carries the originals, RowTag and the
			// state.
			return new TMapMarkRow(this);
		}
//
// IComparable implementation
//
		public int CompareTo( object pRow )
		{
			// Returns -1 for null or an argument that is not a TMapMarkRow; otherwise it returns
			// the number of columns whose current values differ, from 0 to 12. It measures
			// difference and does not order rows: two rows differing only in Label and Lat give 2.
			// Strings compare by value, and a NaN in Lng or Lat counts as a difference even
			// against itself.
			TMapMarkRow wRow = pRow as TMapMarkRow;
			if (wRow == null)
				return -1;
			int result = 0;
			if (this.ID != wRow.ID) 
				result++;
			if (this.Deleted != wRow.Deleted) 
				result++;
			if (this.Revision != wRow.Revision) 
				result++;
			if (this.CompanyID != wRow.CompanyID) 
				result++;
			if (this.Label != wRow.Label) 
				result++;
			if (this.Description != wRow.Description) 
				result++;
			if (this.IconTxt != wRow.IconTxt) 
				result++;
			if (this.Approved != wRow.Approved) 
				result++;
			if (this.Additional != wRow.Additional) 
				result++;
			if (this.Lng != wRow.Lng) 
				result++;
			if (this.Lat != wRow.Lat) 
				result++;
			if (this.GroupID != wRow.GroupID) 
				result++;

			return result;
		}
//
// Sets Original values to current state
//
		public override void MakeNormal()
		{
			// Accepts the current values as the new baseline and marks the row Normal without
			// running any SQL, so a later RevertChanges returns to these values.
			this._mID = this.mID;
			this._mDeleted = this.mDeleted;
			this._mRevision = this.mRevision;
			this._mCompanyID = this.mCompanyID;
			this._mLabel = this.mLabel;
			this._mDescription = this.mDescription;
			this._mIconTxt = this.mIconTxt;
			this._mApproved = this.mApproved;
			this._mAdditional = this.mAdditional;
			this._mLng = this.mLng;
			this._mLat = this.mLat;
			this._mGroupID = this.mGroupID;
			__mRowState__ = ERowState.Normal;
		}
		#region ColumnsDescription
		/// <summary>
		/// One schema entry per column, in the same order as the fields, the insert column list and
		/// ToString. The second argument gives each column's database type, and the third repeats
		/// the property's description attribute.
		/// </summary>
		public static readonly System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema> ColumnsDescription = new System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema>(
			new CColumnSchema[] {
			new CColumnSchema("ID", EDataBaseTypes.Int64, "ID", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "Вилучений?", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "Компанія якої належить об'єкт", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Label", EDataBaseTypes.String, "Напис", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Description", EDataBaseTypes.Text, "Опис (RTF/HTML)", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("IconTxt", EDataBaseTypes.Text, "Іконка яку виводити як об'єкт", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Approved", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Additional", EDataBaseTypes.Text, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Lng", EDataBaseTypes.Double, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Lat", EDataBaseTypes.Double, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("GroupID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)		}
		);
		#endregion
		/// <summary>
		/// Explicit ISyncRow implementation that forwards to the base class's row state.
		/// </summary>
		ERowState ISyncRow.GetRowState()
		{
			return base.GetRowState();
		}
	} // class TMapMarkRow
} // namespace GGExplorer.DataLib
