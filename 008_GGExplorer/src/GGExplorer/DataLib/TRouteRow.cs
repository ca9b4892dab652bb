/*
 * Maps one record of the TRoute table to an editable object that keeps two copies of every column.
 * One copy holds the current values that callers read and set; the other is an original snapshot
 * taken when the row is read, inserted, updated or marked normal. The IDataRecord constructor
 * fills both copies, property setters change only the current copy after calling Modify, and
 * RevertChanges copies the snapshot back. Insert, Update and Replace write the current values
 * through a connection from CConnectionSource and then refresh the snapshot, while Delete and the
 * WHERE clause of Update use the snapshot key, so a changed ID still addresses the stored record.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

using gartenix.Core;

using gartenix.Data;

namespace GGExplorer.DataLib
{
    #region TRouteRow
    /// <summary>
    /// Represents a row for table 'TRouteRow'.
    /// </summary>
    [System.Serializable]
    internal class TRouteRow : CRow, ICloneable, IComparable, ISyncRow
    {
        #region Internal data
        /// <summary>
        /// Current column values; these are what the properties, the indexer, Insert, Update and
        /// ToString read and write.
        /// </summary>
        private long mID; 
        private bool mDeleted; 
        private int mRevision; 
        private long mCompanyID; 
        private string mDescription; 
        private string mPolyLineTxt; 
        private string mSource; 
        private string mDestination; 
        private short mWidth; 
        private int mColor; 
        private bool mApproved; 
        private byte mMinWidth; 
        private long mGroupID; 

        /// <summary>
        /// Original snapshot of each column, paired one to one with the fields above. It is filled
        /// when the row is read and refreshed after Insert, Update and MakeNormal, and it is what
        /// RevertChanges, GetOriginalRow and GetOriginalValue return.
        /// </summary>
        private long _mID; 
        private bool _mDeleted; 
        private int _mRevision; 
        private long _mCompanyID; 
        private string _mDescription; 
        private string _mPolyLineTxt; 
        private string _mSource; 
        private string _mDestination; 
        private short _mWidth; 
        private int _mColor; 
        private bool _mApproved; 
        private byte _mMinWidth; 
        private long _mGroupID; 

        /// <summary>
        /// Returns the static ColumnsDescription collection, so every row instance hands out the
        /// same shared read-only schema object.
        /// </summary>
        public ReadOnlyCollection<CColumnSchema> GetColumnSchema() { return ColumnsDescription; }

        #endregion

        #region Constructors
        /// <summary>
        /// Create an instance of class 'TRouteRow'.
        /// </summary>
        public TRouteRow()
        {
        }

        /// <summary>
        /// Create an instance of class 'TRouteRow' populated with data from specified reader
        /// </summary>
        [DataConstructor]
        public TRouteRow(IDataRecord pReader)
        {
            // Matches columns by name, not by position, so the select list may come in any order.
            // A column whose name is not listed below is skipped, and a listed column missing from
            // the reader leaves both of its fields at their type default.
            for (int i = 0; i < pReader.FieldCount; i++)
			{
				string name = pReader.GetName(i);
				switch (name)
				{
					case "ID" : 
					    // Each value goes into both the current and the original field, so a
					    // freshly read row has no pending changes and RevertChanges brings it back
					    // to exactly these values. A database NULL becomes the type default, here
					    // 0.
					    mID = _mID = pReader.IsDBNull(i) ? default(long) : pReader.GetInt64(i);
					    break;
					case "Deleted" : 
					    // NULL reads as false, because the && stops before GetBoolean is called on
					    // a NULL field.
					    mDeleted = _mDeleted = !pReader.IsDBNull(i) &&  pReader.GetBoolean(i);
					    break;
					case "Revision" : 
					    mRevision = _mRevision = pReader.IsDBNull(i) ? default(int) : pReader.GetInt32(i);
					    break;
					case "CompanyID" : 
					    mCompanyID = _mCompanyID = pReader.IsDBNull(i) ? default(long) : pReader.GetInt64(i);
					    break;
					case "Description" : 
					    // Text columns map NULL to an empty string rather than null, so after a
					    // read these fields are never null; later writes through the setters or
					    // the indexer may still store null.
					    mDescription = _mDescription = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
					    break;
					case "PolyLineTxt" : 
					    mPolyLineTxt = _mPolyLineTxt = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
					    break;
					case "Source" : 
					    mSource = _mSource = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
					    break;
					case "Destination" : 
					    mDestination = _mDestination = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
					    break;
					case "Width" : 
					    mWidth = _mWidth = pReader.IsDBNull(i) ? default(short) : pReader.GetInt16(i);
					    break;
					case "Color" : 
					    mColor = _mColor = pReader.IsDBNull(i) ? default(int) : pReader.GetInt32(i);
					    break;
					case "Approved" : 
					    mApproved = _mApproved = !pReader.IsDBNull(i) &&  pReader.GetBoolean(i);
					    break;
					case "MinWidth" : 
					    mMinWidth = _mMinWidth = pReader.IsDBNull(i) ? default(byte) : pReader.GetByte(i);
					    break;
					case "GroupID" : 
					    mGroupID = _mGroupID = pReader.IsDBNull(i) ? default(long) : pReader.GetInt64(i);
					    break;
					default: break;
				}
			}
			// Marks the freshly read row as Normal, matching the snapshot that was just filled.
			__mRowState__ = ERowState.Normal;
        }

        /// <summary>
        /// Creates a copy of specified row.
        /// </summary>
        public TRouteRow(TRouteRow pRow)
        {
            // Copies both value sets plus RowTag and the row state from pRow; passing null throws
            // NullReferenceException here.
            pRow.CopyTo(this);
        }
        #endregion

        #region Public properties

		/// <summary>
		/// Every property is hidden from property grids by Browsable(false); the Description
		/// attributes only repeat the column captions.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("ID")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
public long ID
        {
            get { return mID ; }
            // Modify is called before the field changes on every assignment, even when the new
            // value equals the old one.
            set { Modify(); mID = value; }
        }

        /// <summary>
        /// Вилучений?
        /// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Вилучений?")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
public bool Deleted
        {
            get { return mDeleted ; }
            set { Modify(); mDeleted = value; }
        }

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Revision")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
public int Revision
        {
            get { return mRevision ; }
            set { Modify(); mRevision = value; }
        }

        /// <summary>
        /// Якій компанії належить маршрут
        /// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Якій компанії належить маршрут")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
public long CompanyID
        {
            get { return mCompanyID ; }
            set { Modify(); mCompanyID = value; }
        }

        /// <summary>
        /// Опис маршруту
        /// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("Опис маршруту")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
public string Description
        {
            get { return mDescription ; }
            set { Modify(); mDescription = value; }
        }

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
public string PolyLineTxt
        {
            get { return mPolyLineTxt ; }
            set { Modify(); mPolyLineTxt = value; }
        }

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
public string Source
        {
            get { return mSource ; }
            set { Modify(); mSource = value; }
        }

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
public string Destination
        {
            get { return mDestination ; }
            set { Modify(); mDestination = value; }
        }

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
public short Width
        {
            get { return mWidth ; }
            set { Modify(); mWidth = value; }
        }

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
public int Color
        {
            get { return mColor ; }
            set { Modify(); mColor = value; }
        }

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
public bool Approved
        {
            get { return mApproved ; }
            set { Modify(); mApproved = value; }
        }

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
public byte MinWidth
        {
            get { return mMinWidth ; }
            set { Modify(); mMinWidth = value; }
        }

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
public long GroupID
        {
            get { return mGroupID ; }
            set { Modify(); mGroupID = value; }
        }

        /// <summary>
        /// Access column value by its name.
        /// </summary>
		public object this[string pColName]
		{
			// The name lookup is an exact, case-sensitive string match, so "id" or "Id" do not
			// match "ID" and throw ArgumentException.
			get
			{
				switch(pColName) 
				{
					case "ID" : 
					    return mID;
					case "Deleted" : 
					    return mDeleted;
					case "Revision" : 
					    return mRevision;
					case "CompanyID" : 
					    return mCompanyID;
					case "Description" : 
					    return mDescription;
					case "PolyLineTxt" : 
					    return mPolyLineTxt;
					case "Source" : 
					    return mSource;
					case "Destination" : 
					    return mDestination;
					case "Width" : 
					    return mWidth;
					case "Color" : 
					    return mColor;
					case "Approved" : 
					    return mApproved;
					case "MinWidth" : 
					    return mMinWidth;
					case "GroupID" : 
					    return mGroupID;
					default:
						throw new ArgumentException("Column with name " + pColName + " does not exists");
				}
			}
			// Unlike the property setters, this writes the field directly without calling Modify.
			// Each cast unboxes, so the boxed value must have the exact column type: assigning the
			// int 5 to "ID" throws InvalidCastException because ID needs a boxed long such as 5L,
			// and a null for a value-type column throws NullReferenceException.
			set
			{
				switch(pColName) 
				{
					case "ID" : 
						mID = (long)value;
						break;
					case "Deleted" : 
						mDeleted = (bool)value;
						break;
					case "Revision" : 
						mRevision = (int)value;
						break;
					case "CompanyID" : 
						mCompanyID = (long)value;
						break;
					case "Description" : 
						// String columns accept null here, since casting null to string succeeds.
						mDescription = (string)value;
						break;
					case "PolyLineTxt" : 
						mPolyLineTxt = (string)value;
						break;
					case "Source" : 
						mSource = (string)value;
						break;
					case "Destination" : 
						mDestination = (string)value;
						break;
					case "Width" : 
						mWidth = (short)value;
						break;
					case "Color" : 
						mColor = (int)value;
						break;
					case "Approved" : 
						mApproved = (bool)value;
						break;
					case "MinWidth" : 
						mMinWidth = (byte)value;
						break;
					case "GroupID" : 
						mGroupID = (long)value;
						break;
					default:
						throw new ArgumentException("Column with name " + pColName + " does not exists");
				}
			}
		}

        #endregion

        #region Public methods

        /// <summary>
        /// Restores every current field from the snapshot taken at the last read or save; the row
        /// state is left as it is.
        /// </summary>
        public override void RevertChanges()
        {
			mID = _mID; 
			mDeleted = _mDeleted; 
			mRevision = _mRevision; 
			mCompanyID = _mCompanyID; 
			mDescription = _mDescription; 
			mPolyLineTxt = _mPolyLineTxt; 
			mSource = _mSource; 
			mDestination = _mDestination; 
			mWidth = _mWidth; 
			mColor = _mColor; 
			mApproved = _mApproved; 
			mMinWidth = _mMinWidth; 
			mGroupID = _mGroupID; 
        }
        #endregion

        #region Database access methods

		/// <summary>
		/// SQL query statement to select row specified by primary key.
		/// </summary>
		public CRow SelectRow(Int64 pID)
		{
			// Opens its own connection with GetConnection(true) and disposes it after the query;
			// the writing methods below pass false instead.
			using(IDataConnection iConnection = CConnectionSource.GetConnection(true))
				return SelectRow(iConnection, pID);
		}

		/// <summary>
		/// SQL query statement to select row specified by primary key.
		/// </summary>
		public CRow SelectRow(IDataConnection pConnection, Int64 pID)
		{
			// The key is bound as a parameter whose marker is the provider's ProcedureParamPrefix
			// followed by ___PKEY___. Returns the first matching row, or null if none matches; the
			// current instance's fields are not touched.
			CSqlCommand iCommand = new CSqlCommand("select * from TRoute where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			iCommand.Params.Add("___PKEY___", pID);
			CEventList<TRouteRow> rows = pConnection.Query<TRouteRow>(iCommand);
			return rows.Count > 0 ? rows[0] : null;
		}

        /// <summary>
        /// SQL query statement DELETE for the current row.
        /// </summary>
        public override void Delete()
        {
            // Each connectionless write method opens a connection, runs the overload that takes
            // one, and disposes it, so several writes made this way each use a separate
            // connection; pass a shared connection to the overloads to run them together.
            using(IDataConnection con = CConnectionSource.GetConnection(false))
			{
				Delete(con);
			}
		}

        /// <summary>
        /// SQL query statement DELETE for the current row.
        /// </summary>
       public override void Delete(IDataConnection pConnection)
        {
        	CSqlCommand cmd = new CSqlCommand("delete from TRoute where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
        	// Uses the original key _mID, not the current ID, so if ID was changed after reading,
        	// the record stored under the old key is deleted. Neither the fields nor the row state
        	// are changed afterwards.
        	cmd.Params.Add("___PKEY___", _mID);
        	pConnection.Execute(cmd);
        }

        /// <summary>
        /// SQL query statement INSERT for the current row.
        /// </summary>
        public override void Insert()
        {
            // Same pattern as Delete: a connection from GetConnection(false) is opened just for
            // this call and disposed when it returns.
            using(IDataConnection con = CConnectionSource.GetConnection(false))
			{
				Insert(con);
			}
		}

        /// <summary>
        /// SQL query statement INSERT for the current row.
        /// </summary>
        public override void Insert(IDataConnection pConnection)
        {
        	// All thirteen columns are written from the current values, including ID. Each marker
        	// is ProcedureParamPrefix plus the lowercase column name, and the names added below
        	// must match those markers exactly.
        	CSqlCommand cmd = new CSqlCommand(string.Format("insert into TRoute (ID, Deleted, Revision, CompanyID, Description, PolyLineTxt, Source, Destination, Width, Color, Approved, MinWidth, GroupID) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}description, {0}polylinetxt, {0}source, {0}destination, {0}width, {0}color, {0}approved, {0}minwidth, {0}groupid)", pConnection.ProcedureParamPrefix));
        	cmd.Params.Add("id", mID);
        	cmd.Params.Add("deleted", mDeleted);
        	cmd.Params.Add("revision", mRevision);
        	cmd.Params.Add("companyid", mCompanyID);
        	cmd.Params.Add("description", mDescription);
        	cmd.Params.Add("polylinetxt", mPolyLineTxt);
        	cmd.Params.Add("source", mSource);
        	cmd.Params.Add("destination", mDestination);
        	cmd.Params.Add("width", mWidth);
        	cmd.Params.Add("color", mColor);
        	cmd.Params.Add("approved", mApproved);
        	cmd.Params.Add("minwidth", mMinWidth);
        	cmd.Params.Add("groupid", mGroupID);
        	pConnection.Execute(cmd);

	        // Reached only if Execute returned without throwing: the snapshot becomes the values
	        // just stored and the state becomes Normal, so a failed insert leaves the row with its
	        // pending changes.
	        _mID = mID; 
	        _mDeleted = mDeleted; 
	        _mRevision = mRevision; 
	        _mCompanyID = mCompanyID; 
	        _mDescription = mDescription; 
	        _mPolyLineTxt = mPolyLineTxt; 
	        _mSource = mSource; 
	        _mDestination = mDestination; 
	        _mWidth = mWidth; 
	        _mColor = mColor; 
	        _mApproved = mApproved; 
	        _mMinWidth = mMinWidth; 
	        _mGroupID = mGroupID; 

        	__mRowState__ = ERowState.Normal;
        }

        /// <summary>
        /// SQL query statement INSERT or UPDATE for the current row.
        /// </summary>
        public override void Replace()
        {
            using (IDataConnection con = CConnectionSource.GetConnection(false))
            {
                Replace(con);
            }
        }

        /// <summary>
        /// SQL query statement INSERT or UPDATE for the current row.
        /// </summary>
       public override void Replace(IDataConnection pConnection)
        {
        	// Existence is checked by the current ID on the same connection. Example: a row read
        	// with ID 5 and changed to 7 is inserted as a new record 7 when no record 7 exists;
        	// otherwise it updates record 7, and record 5 is left as it was.
        	if (SelectRow(pConnection, ID) == null)
        	{
        		Insert(pConnection);
        	}
        	else
        	{
        		// Points the WHERE clause of Update at the current key, which the check above just
        		// found; without this, Update would target the original key instead.
        		_mID = mID;
        		Update(pConnection);
        	}
        }

        /// <summary>
        /// SQL query statement UPDATE for the current row.
        /// </summary>
        public override void Update()
        {
            using (IDataConnection con = CConnectionSource.GetConnection(false))
			{
				Update(con);
			}
		}

        /// <summary>
        /// SQL query statement UPDATE for the current row.
        /// </summary>
        public override void Update(IDataConnection pConnection)
        {
        	// The SET list holds every column except ID, and the WHERE clause uses the original
        	// key bound below, so this statement never changes the stored key.
        	CSqlCommand cmd = new CSqlCommand(string.Format("update TRoute set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, Description={0}description, PolyLineTxt={0}polylinetxt, Source={0}source, Destination={0}destination, Width={0}width, Color={0}color, Approved={0}approved, MinWidth={0}minwidth, GroupID={0}groupid where ID={0}___PKEY___", pConnection.ProcedureParamPrefix));
        	cmd.Params.Add("deleted", mDeleted);
        	cmd.Params.Add("revision", mRevision);
        	cmd.Params.Add("companyid", mCompanyID);
        	cmd.Params.Add("description", mDescription);
        	cmd.Params.Add("polylinetxt", mPolyLineTxt);
        	cmd.Params.Add("source", mSource);
        	cmd.Params.Add("destination", mDestination);
        	cmd.Params.Add("width", mWidth);
        	cmd.Params.Add("color", mColor);
        	cmd.Params.Add("approved", mApproved);
        	cmd.Params.Add("minwidth", mMinWidth);
        	cmd.Params.Add("groupid", mGroupID);
        	cmd.Params.Add("___PKEY___", _mID);

        	pConnection.Execute(cmd);

	        // As after Insert, the snapshot and state are refreshed only once Execute has returned
	        // without throwing.
	        _mID = mID; 
	        _mDeleted = mDeleted; 
	        _mRevision = mRevision; 
	        _mCompanyID = mCompanyID; 
	        _mDescription = mDescription; 
	        _mPolyLineTxt = mPolyLineTxt; 
	        _mSource = mSource; 
	        _mDestination = mDestination; 
	        _mWidth = mWidth; 
	        _mColor = mColor; 
	        _mApproved = mApproved; 
	        _mMinWidth = mMinWidth; 
	        _mGroupID = mGroupID; 

        	__mRowState__ = ERowState.Normal;
        }

		#endregion

		#region Unit testing methods
		/// <summary>
		/// Return a string that represents the current object.
		/// </summary>
		public override string ToString()
		{
			// Description and PolyLineTxt are cut to their first 32 characters, and null becomes
			// an empty string; for example, a 40-character description shows only characters 0 to
			// 31. Source and Destination appear in full.
			return string.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; Description={4}; PolyLineTxt={5}; Source={6}; Destination={7}; Width={8}; Color={9}; Approved={10}; MinWidth={11}; GroupID={12}; ", mID, mDeleted, mRevision, mCompanyID, mDescription == null ? "" : (mDescription.Length > 32 ? mDescription.Substring(0, 32) : mDescription), mPolyLineTxt == null ? "" : (mPolyLineTxt.Length > 32 ? mPolyLineTxt.Substring(0, 32) : mPolyLineTxt), mSource, mDestination, mWidth, mColor, mApproved, mMinWidth, mGroupID);
		}
		#endregion

		#region IClonable interface

		/// <summary>
		/// Creates a copy of the current row.
		/// </summary>
		public void CopyTo(TRouteRow pTRouteRow)
		{
			// Current values go through the target's property setters, so Modify runs on the
			// target for each column, while the snapshot fields are copied directly.
			pTRouteRow.ID = ID;
			pTRouteRow._mID = _mID;

			pTRouteRow.Deleted = Deleted;
			pTRouteRow._mDeleted = _mDeleted;

			pTRouteRow.Revision = Revision;
			pTRouteRow._mRevision = _mRevision;

			pTRouteRow.CompanyID = CompanyID;
			pTRouteRow._mCompanyID = _mCompanyID;

			pTRouteRow.Description = Description;
			pTRouteRow._mDescription = _mDescription;

			pTRouteRow.PolyLineTxt = PolyLineTxt;
			pTRouteRow._mPolyLineTxt = _mPolyLineTxt;

			pTRouteRow.Source = Source;
			pTRouteRow._mSource = _mSource;

			pTRouteRow.Destination = Destination;
			pTRouteRow._mDestination = _mDestination;

			pTRouteRow.Width = Width;
			pTRouteRow._mWidth = _mWidth;

			pTRouteRow.Color = Color;
			pTRouteRow._mColor = _mColor;

			pTRouteRow.Approved = Approved;
			pTRouteRow._mApproved = _mApproved;

			pTRouteRow.MinWidth = MinWidth;
			pTRouteRow._mMinWidth = _mMinWidth;

			pTRouteRow.GroupID = GroupID;
			pTRouteRow._mGroupID = _mGroupID;

			pTRouteRow.RowTag = RowTag; 
			// Assigned last, so the target ends in the source's row state whatever the Modify
			// calls above did.
			pTRouteRow.__mRowState__ = __mRowState__;
		}

		/// <summary>
		/// Creates a copy of the current row.
		/// </summary>
		public void CopyTo(CRow pRow)
		{
			// Any other CRow type, or null, is ignored without an error.
			if (pRow is TRouteRow) 
				CopyTo((TRouteRow)pRow);
		}

		/// <summary>
		/// Gets a copy of the current row in its original state.
		/// </summary>
		public CRow GetOriginalRow()
		{
			// Builds the row through property setters from the snapshot values. Only the current
			// fields are filled: the new row's own snapshot fields stay at their defaults (0,
			// false, null), and its state is set to Normal by the last initializer entry, after
			// every setter has run.
			return new TRouteRow(){
				ID = _mID, 
				Deleted = _mDeleted, 
				Revision = _mRevision, 
				CompanyID = _mCompanyID, 
				Description = _mDescription, 
				PolyLineTxt = _mPolyLineTxt, 
				Source = _mSource, 
				Destination = _mDestination, 
				Width = _mWidth, 
				Color = _mColor, 
				Approved = _mApproved, 
				MinWidth = _mMinWidth, 
				GroupID = _mGroupID, 
				RowTag = RowTag, 
				__mRowState__ = ERowState.Normal};
		}

		/// <summary>
		/// Gets the original value of the specified column.
		/// </summary>
		public object GetOriginalValue(string pColName)
		{
			// Uses the same names as the indexer, but an unknown name throws a plain Exception
			// rather than ArgumentException, so code catching only ArgumentException will not
			// catch it.
			switch(pColName) 
			{
				case "ID" : 
					return _mID;
				case "Deleted" : 
					return _mDeleted;
				case "Revision" : 
					return _mRevision;
				case "CompanyID" : 
					return _mCompanyID;
				case "Description" : 
					return _mDescription;
				case "PolyLineTxt" : 
					return _mPolyLineTxt;
				case "Source" : 
					return _mSource;
				case "Destination" : 
					return _mDestination;
				case "Width" : 
					return _mWidth;
				case "Color" : 
					return _mColor;
				case "Approved" : 
					return _mApproved;
				case "MinWidth" : 
					return _mMinWidth;
				case "GroupID" : 
					return _mGroupID;
				default:
					throw new Exception("Column " + pColName + " does not exists");
			}
		}

		/// <summary> 
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		public object Clone()
		{
		   // Goes through the copy constructor, so the clone carries both value sets, RowTag and
		   // the row state.
		   return new TRouteRow(this);
		}

		/// <summary>
		/// Counts the columns whose values differ.
		/// </summary>
		public int CompareTo(object pRow)
		{
			// Returns a count of differing columns, not an ordering: 0 means all thirteen match,
			// 13 is the maximum, and -1 means pRow is null or not a TRouteRow. Example: two rows
			// equal except for Width and Color give 2.
			TRouteRow iRow = pRow as TRouteRow;
			if (iRow == null) return -1;
			int l_Count = 0;
			
			if (ID != iRow.ID) l_Count++;
			if (Deleted != iRow.Deleted) l_Count++;
			if (Revision != iRow.Revision) l_Count++;
			if (CompanyID != iRow.CompanyID) l_Count++;
			// String columns compare by value with !=, which is ordinal and case-sensitive, and
			// null counts as different from an empty string.
			if (Description != iRow.Description) l_Count++;
			if (PolyLineTxt != iRow.PolyLineTxt) l_Count++;
			if (Source != iRow.Source) l_Count++;
			if (Destination != iRow.Destination) l_Count++;
			if (Width != iRow.Width) l_Count++;
			if (Color != iRow.Color) l_Count++;
			if (Approved != iRow.Approved) l_Count++;
			if (MinWidth != iRow.MinWidth) l_Count++;
			if (GroupID != iRow.GroupID) l_Count++;
						
			return l_Count;
		}
		#endregion

		#region ISyncRow interface

		/// <summary>
		/// Accepts the current values as the new original without writing to the database.
		/// Afterwards RevertChanges returns to these values, and Delete and Update use this ID as
		/// the key.
		/// </summary>
		public override void MakeNormal()
		{
		   	_mID = mID;
		   	_mDeleted = mDeleted;
		   	_mRevision = mRevision;
		   	_mCompanyID = mCompanyID;
		   	_mDescription = mDescription;
		   	_mPolyLineTxt = mPolyLineTxt;
		   	_mSource = mSource;
		   	_mDestination = mDestination;
		   	_mWidth = mWidth;
		   	_mColor = mColor;
		   	_mApproved = mApproved;
		   	_mMinWidth = mMinWidth;
		   	_mGroupID = mGroupID;
			__mRowState__ = ERowState.Normal;
		}
		#endregion

		#region ISyncRow explicit interface implementation

		ERowState ISyncRow.GetRowState()
		{
			// This explicit member is reachable only through an ISyncRow reference; it returns the
			// state kept by the base class.
			return base.GetRowState();
		}

		#endregion

		#region Column schema

		/// <summary>
		/// Holds one shared, read-only entry per column, in the same order as the fields. Source
		/// and Destination are typed Text, while Description and PolyLineTxt are typed String.
		/// </summary>
		public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(
			new[]{
						new CColumnSchema("ID", EDataBaseTypes.Int64, @"ID", false, false, 0, 1, false, 0, false, "",
				 "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				 			new CColumnSchema("Deleted", EDataBaseTypes.Boolean, @"Вилучений?", false, false, 0, 1, false, 0, true, "",
				 "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				 			new CColumnSchema("Revision", EDataBaseTypes.Int32, @"Revision", false, false, 0, 1, false, 0, true, "",
				 "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				 			new CColumnSchema("CompanyID", EDataBaseTypes.Int64, @"Якій компанії належить маршрут", false, false, 0, 1, false, 0, true, "",
				 "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				 			new CColumnSchema("Description", EDataBaseTypes.String, @"Опис маршруту", false, false, 0, 1, false, 0, false, "",
				 "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				 			new CColumnSchema("PolyLineTxt", EDataBaseTypes.String, @"", false, false, 0, 1, false, 0, false, "",
				 "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				 			new CColumnSchema("Source", EDataBaseTypes.Text, @"", false, false, 0, 1, false, 0, false, "",
				 "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				 			new CColumnSchema("Destination", EDataBaseTypes.Text, @"", false, false, 0, 1, false, 0, false, "",
				 "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				 			new CColumnSchema("Width", EDataBaseTypes.Int16, @"", false, false, 0, 1, false, 0, false, "",
				 "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				 			new CColumnSchema("Color", EDataBaseTypes.Int32, @"", false, false, 0, 1, false, 0, false, "",
				 "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				 			new CColumnSchema("Approved", EDataBaseTypes.Boolean, @"", false, false, 0, 1, false, 0, false, "",
				 "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				 			new CColumnSchema("MinWidth", EDataBaseTypes.Byte, @"", false, false, 0, 1, false, 0, false, "",
				 "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				 			new CColumnSchema("GroupID", EDataBaseTypes.Int64, @"", false, false, 0, 1, false, 0, false, "",
				 "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				});

		#endregion
	}
	#endregion
}
