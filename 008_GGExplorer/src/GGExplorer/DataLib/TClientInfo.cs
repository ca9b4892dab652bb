/*
 * Maps records of the TClientInfo table to row objects and back. Each row keeps two copies of
 * every column: the current values, changed through properties or the indexer, and an original
 * snapshot taken when the row was read or last written. Delete and Update find the database record
 * by the snapshot's ID. Insert, Update and MakeNormal reset the snapshot to the current values and
 * the state to Normal, while RevertChanges copies the snapshot back. The TClientInfo table class
 * offers static lookups by key or of all rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Data;

using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.DataLib
{
	/// <summary>
	/// Row object for the TClientInfo table. ICloneable and IComparable are served by Clone and
	/// CompareTo below, and ISyncRow by the explicit GetRowState.
	/// </summary>
	[Serializable]
	class TClientInfoRow : CRow, ICloneable, IComparable, ISyncRow
	{
		/// <summary>
		/// Current column values, read by the properties, the indexer, Insert and Update.
		/// </summary>
		long mID;
		bool mDeleted;
		int mRevision;
		long mCompanyID;
		DateTime mLastContact;
		string mAddress;
		string mOSVersion;
		string mCLRVersion;
		string mGGVersion;
		int mProcessors;
		long mPhysMem;
		string mUserIDs;
		string mLogins;

		/// <summary>
		/// Snapshot of the values last read from or written to the database. Delete and Update
		/// match on _mID, and RevertChanges and GetOriginalRow read from here.
		/// </summary>
		long _mID;
		bool _mDeleted;
		int _mRevision;
		long _mCompanyID;
		DateTime _mLastContact;
		string _mAddress;
		string _mOSVersion;
		string _mCLRVersion;
		string _mGGVersion;
		int _mProcessors;
		long _mPhysMem;
		string _mUserIDs;
		string _mLogins;

		/// <summary>
		/// Returns the shared static ColumnsDescription, so every row hands out the same read-only
		/// collection.
		/// </summary>
		public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
		{
			return ColumnsDescription;
		}

		public TClientInfoRow()
		{
		}

		/// <summary>
		/// Fills both the current and the snapshot copy of each column from a record, so a freshly
		/// read row has nothing to revert.
		/// </summary>
		[DataConstructorAttribute()]
		public TClientInfoRow(IDataRecord pReader)
		{
			for(int i = 0; i < pReader.FieldCount; i++)
			{
				var fn = pReader.GetName(i);

				// Fields whose names match no case are skipped. Columns missing from the record
				// keep their defaults, so string columns not selected stay null rather than empty.
				switch(fn)
				{
					case "ID":
						// Database NULL becomes 0 here; the other columns map NULL to false,
						// DateTime.MinValue or an empty string according to their type.
						mID = _mID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
						continue;
					case "Deleted":
						// NULL reads as false, and the IsDBNull check short-circuits before
						// GetBoolean is reached.
						mDeleted = _mDeleted = !pReader.IsDBNull(i) && pReader.GetBoolean(i);
						continue;
					case "Revision":
						mRevision = _mRevision = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i);
						continue;
					case "CompanyID":
						mCompanyID = _mCompanyID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
						continue;
					case "LastContact":
						mLastContact = _mLastContact = pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i);
						continue;
					case "Address":
						// String columns store an empty string for NULL, so a string column
						// present in the record is never null after the read.
						mAddress = _mAddress = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						continue;
					case "OSVersion":
						mOSVersion = _mOSVersion = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						continue;
					case "CLRVersion":
						mCLRVersion = _mCLRVersion = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						continue;
					case "GGVersion":
						mGGVersion = _mGGVersion = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						continue;
					case "Processors":
						mProcessors = _mProcessors = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i);
						continue;
					case "PhysMem":
						mPhysMem = _mPhysMem = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
						continue;
					case "UserIDs":
						mUserIDs = _mUserIDs = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						continue;
					case "Logins":
						mLogins = _mLogins = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						continue;
				}
			}

			// Set only after every field is filled, marking the row Normal once both copies agree.
			__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// Copies through CopyTo, which also takes over the source's snapshot, RowTag and row
		/// state, so the copy reverts and updates exactly as the source would.
		/// </summary>
		public TClientInfoRow(TClientInfoRow pRow)
		{
			pRow.CopyTo(this);
		}

		/// <summary>
		/// Like every column property here, the setter calls Modify before storing the value and
		/// leaves the snapshot alone, so the old value stays available to RevertChanges. Changing
		/// ID does not change which record Update or Delete targets, because those match on _mID.
		/// </summary>
		[Browsable(false)]
			[Description("")]
			[Category("")]
			[ReadOnly(false)]
			public long ID
		{
			get {return mID;}
			set
			{
				Modify();
				mID = value;
			}
		}

		[Browsable(false)]
			[Description("")]
			[Category("")]
			[ReadOnly(false)]
			public bool Deleted
		{
			get {return mDeleted;}
			set
			{
				Modify();
				mDeleted = value;
			}
		}

		[Browsable(false)]
			[Description("")]
			[Category("")]
			[ReadOnly(false)]
			public int Revision
		{
			get {return mRevision;}
			set
			{
				Modify();
				mRevision = value;
			}
		}

		[Browsable(false)]
			[Description("")]
			[Category("")]
			[ReadOnly(false)]
			public long CompanyID
		{
			get {return mCompanyID;}
			set
			{
				Modify();
				mCompanyID = value;
			}
		}

		[Browsable(false)]
			[Description("")]
			[Category("")]
			[ReadOnly(false)]
			public DateTime LastContact
		{
			get {return mLastContact;}
			set
			{
				Modify();
				mLastContact = value;
			}
		}

		[Browsable(false)]
			[Description("")]
			[Category("")]
			[ReadOnly(false)]
			public string Address
		{
			get {return mAddress;}
			set
			{
				Modify();
				mAddress = value;
			}
		}

		[Browsable(false)]
			[Description("")]
			[Category("")]
			[ReadOnly(false)]
			public string OSVersion
		{
			get {return mOSVersion;}
			set
			{
				Modify();
				mOSVersion = value;
			}
		}

		[Browsable(false)]
			[Description("")]
			[Category("")]
			[ReadOnly(false)]
			public string CLRVersion
		{
			get {return mCLRVersion;}
			set
			{
				Modify();
				mCLRVersion = value;
			}
		}

		[Browsable(false)]
			[Description("")]
			[Category("")]
			[ReadOnly(false)]
			public string GGVersion
		{
			get {return mGGVersion;}
			set
			{
				Modify();
				mGGVersion = value;
			}
		}

		[Browsable(false)]
			[Description("")]
			[Category("")]
			[ReadOnly(false)]
			public int Processors
		{
			get {return mProcessors;}
			set
			{
				Modify();
				mProcessors = value;
			}
		}

		[Browsable(false)]
			[Description("")]
			[Category("")]
			[ReadOnly(false)]
			public long PhysMem
		{
			get {return mPhysMem;}
			set
			{
				Modify();
				mPhysMem = value;
			}
		}

		[Browsable(false)]
			[Description("")]
			[Category("")]
			[ReadOnly(false)]
			public string UserIDs
		{
			get {return mUserIDs;}
			set
			{
				Modify();
				mUserIDs = value;
			}
		}

		[Browsable(false)]
			[Description("")]
			[Category("")]
			[ReadOnly(false)]
			public string Logins
		{
			get {return mLogins;}
			set
			{
				Modify();
				mLogins = value;
			}
		}

		/// <summary>
		/// Reads and writes columns by database name. Names are matched case-sensitively, and an
		/// unknown name throws ArgumentException.
		/// </summary>
		public object this[string pColName]
		{
			get
			{
				switch(pColName)
				{
					case "ID":
						return mID;
					case "Deleted":
						return mDeleted;
					case "Revision":
						return mRevision;
					case "CompanyID":
						return mCompanyID;
					case "LastContact":
						return mLastContact;
					case "Address":
						return mAddress;
					case "OSVersion":
						return mOSVersion;
					case "CLRVersion":
						return mCLRVersion;
					case "GGVersion":
						return mGGVersion;
					case "Processors":
						return mProcessors;
					case "PhysMem":
						return mPhysMem;
					case "UserIDs":
						return mUserIDs;
					case "Logins":
						return mLogins;
					default:
						throw new ArgumentException("Column with name " + pColName + " does not exists");
				}
			}

			// Unlike the property setters, this writes the field directly without calling Modify.
			// Each cast unboxes exactly, so passing a boxed int for ID, CompanyID or PhysMem
			// throws InvalidCastException.
			set
			{
				switch(pColName)
				{
					case "ID":
						mID = (long)value;
						return;

					case "Deleted":
						mDeleted = (bool)value;
						return;

					case "Revision":
						mRevision = (int)value;
						return;

					case "CompanyID":
						mCompanyID = (long)value;
						return;

					case "LastContact":
						mLastContact = (DateTime)value;
						return;

					case "Address":
						mAddress = (string)value;
						return;

					case "OSVersion":
						mOSVersion = (string)value;
						return;

					case "CLRVersion":
						mCLRVersion = (string)value;
						return;

					case "GGVersion":
						mGGVersion = (string)value;
						return;

					case "Processors":
						mProcessors = (int)value;
						return;

					case "PhysMem":
						mPhysMem = (long)value;
						return;

					case "UserIDs":
						mUserIDs = (string)value;
						return;

					case "Logins":
						mLogins = (string)value;
						return;

					default:
						throw new ArgumentException("Column with name " + pColName + " does not exists");
				}
			}
		}

		/// <summary>
		/// Restores every current value from the snapshot; the row state is left as it is.
		/// </summary>
		public override void RevertChanges()
		{
			mID = _mID;
			mDeleted = _mDeleted;
			mRevision = _mRevision;
			mCompanyID = _mCompanyID;
			mLastContact = _mLastContact;
			mAddress = _mAddress;
			mOSVersion = _mOSVersion;
			mCLRVersion = _mCLRVersion;
			mGGVersion = _mGGVersion;
			mProcessors = _mProcessors;
			mPhysMem = _mPhysMem;
			mUserIDs = _mUserIDs;
			mLogins = _mLogins;
		}

		/// <summary>
		/// Instance form of the table lookup. It reads nothing from this row, only the given ID,
		/// and yields null when no record matches.
		/// </summary>
		public CRow SelectRow(long pID)
		{
			using(IDataConnection con = CConnectionSource.GetConnection(true))
				return SelectRow(con, pID);
		}

		public CRow SelectRow(IDataConnection pConnection, long pID)
		{
			// The key is bound as parameter ___PKEY___ with the connection's prefix, and only the
			// first match is returned.
			var selCmd = new CSqlCommand("select * from TClientInfo where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			selCmd.Params.Add("___PKEY___", pID);
			CEventList<TClientInfoRow> lst = pConnection.Query<TClientInfoRow>(selCmd);
			if(lst.Count <= 0)
				return null;
			return lst[0];
		}

		/// <summary>
		/// Opens a connection with GetConnection(false), unlike the read paths which pass true, and
		/// disposes it afterwards.
		/// </summary>
		public override void Delete()
		{
			using(IDataConnection con = CConnectionSource.GetConnection(false))
				Delete(con);
		}

		public override void Delete(IDataConnection pConnection)
		{
			var delCmd = new CSqlCommand("delete from TClientInfo where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			// Deletes by the snapshot key _mID, so a row whose ID was edited still removes the
			// record it was loaded from.
			delCmd.Params.Add("___PKEY___", _mID);
			pConnection.Execute(delCmd);
		}

		public override void Insert()
		{
			using(IDataConnection con = CConnectionSource.GetConnection(false))
				Insert(con);
		}

		/// <summary>
		/// Writes all thirteen columns, ID included. Parameter names appear prefixed in the SQL but
		/// are added below without the prefix.
		/// </summary>
		public override void Insert(IDataConnection pConnection)
		{
			var insCmd = new CSqlCommand("insert into TClientInfo (ID, Deleted, Revision, CompanyID, LastContact, Address, OSVersion, CLRVersion, GGVersion, Processors, PhysMem, UserIDs, Logins) values (" + pConnection.ProcedureParamPrefix +
				"id, " + pConnection.ProcedureParamPrefix +
				"deleted, " + pConnection.ProcedureParamPrefix +
				"revision, " + pConnection.ProcedureParamPrefix +
				"companyid, " + pConnection.ProcedureParamPrefix +
				"lastcontact, " + pConnection.ProcedureParamPrefix +
				"address, " + pConnection.ProcedureParamPrefix +
				"osversion, " + pConnection.ProcedureParamPrefix +
				"clrversion, " + pConnection.ProcedureParamPrefix +
				"ggversion, " + pConnection.ProcedureParamPrefix +
				"processors, " + pConnection.ProcedureParamPrefix +
				"physmem, " + pConnection.ProcedureParamPrefix +
				"userids, " + pConnection.ProcedureParamPrefix +
				"logins)");
			// Every current value is bound, so the record written matches the row's visible state
			// even if ID was edited.
			insCmd.Params.Add("id", mID);
			insCmd.Params.Add("deleted", mDeleted);
			insCmd.Params.Add("revision", mRevision);
			insCmd.Params.Add("companyid", mCompanyID);
			insCmd.Params.Add("lastcontact", mLastContact);
			insCmd.Params.Add("address", mAddress);
			insCmd.Params.Add("osversion", mOSVersion);
			insCmd.Params.Add("clrversion", mCLRVersion);
			insCmd.Params.Add("ggversion", mGGVersion);
			insCmd.Params.Add("processors", mProcessors);
			insCmd.Params.Add("physmem", mPhysMem);
			insCmd.Params.Add("userids", mUserIDs);
			insCmd.Params.Add("logins", mLogins);

			// The snapshot is copied only after Execute returns, so an insert that throws leaves
			// the old snapshot and row state in place.
			pConnection.Execute(insCmd);

			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mLastContact = mLastContact;
			_mAddress = mAddress;
			_mOSVersion = mOSVersion;
			_mCLRVersion = mCLRVersion;
			_mGGVersion = mGGVersion;
			_mProcessors = mProcessors;
			_mPhysMem = mPhysMem;
			_mUserIDs = mUserIDs;
			_mLogins = mLogins;

			// Marks the row Normal, as a freshly read row is.
			__mRowState__ = ERowState.Normal;
		}

		public override void Replace()
		{
			using(IDataConnection con = CConnectionSource.GetConnection(false))
				Replace(con);
		}

		/// <summary>
		/// Costs an extra select. The record is found by the current ID, and Update then matches on
		/// that same ID.
		/// </summary>
		public override void Replace(IDataConnection pConnection)
		{
			// When no record carries the current ID, Insert writes the row as a new record.
			CRow row = SelectRow(pConnection, ID);
			if(row == null)
				Insert(pConnection);
			else
			{
				// Without this, an ID edited since loading would make Update match the old key
				// instead of the record just found.
				_mID = mID;
				Update(pConnection);
			}
		}

		public override void Update()
		{
			using(IDataConnection con = CConnectionSource.GetConnection(false))
				Update(con);
		}

		/// <summary>
		/// Updates the record whose key equals the snapshot ID, writing every non-key column
		/// whether it changed or not.
		/// </summary>
		public override void Update(IDataConnection pConnection)
		{
			// ID is not in the SET list; only the WHERE clause refers to the key.
			var updCmd = new CSqlCommand("update TClientInfo set " +
				"Deleted=" + pConnection.ProcedureParamPrefix + "deleted, " +
				"Revision=" + pConnection.ProcedureParamPrefix + "revision, " +
				"CompanyID=" + pConnection.ProcedureParamPrefix + "companyid, " +
				"LastContact=" + pConnection.ProcedureParamPrefix + "lastcontact, " +
				"Address=" + pConnection.ProcedureParamPrefix + "address, " +
				"OSVersion=" + pConnection.ProcedureParamPrefix + "osversion, " +
				"CLRVersion=" + pConnection.ProcedureParamPrefix + "clrversion, " +
				"GGVersion=" + pConnection.ProcedureParamPrefix + "ggversion, " +
				"Processors=" + pConnection.ProcedureParamPrefix + "processors, " +
				"PhysMem=" + pConnection.ProcedureParamPrefix + "physmem, " +
				"UserIDs=" + pConnection.ProcedureParamPrefix + "userids, " +
				"Logins=" + pConnection.ProcedureParamPrefix + "logins where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			updCmd.Params.Add("deleted", mDeleted);
			updCmd.Params.Add("revision", mRevision);
			updCmd.Params.Add("companyid", mCompanyID);
			updCmd.Params.Add("lastcontact", mLastContact);
			updCmd.Params.Add("address", mAddress);
			updCmd.Params.Add("osversion", mOSVersion);
			updCmd.Params.Add("clrversion", mCLRVersion);
			updCmd.Params.Add("ggversion", mGGVersion);
			updCmd.Params.Add("processors", mProcessors);
			updCmd.Params.Add("physmem", mPhysMem);
			updCmd.Params.Add("userids", mUserIDs);
			updCmd.Params.Add("logins", mLogins);
			// Bound to _mID, the key as last read or written; Replace resets it to the current ID
			// before calling here.
			updCmd.Params.Add("___PKEY___", _mID);
			pConnection.Execute(updCmd);

			// After the write the snapshot takes the current values, ID included, so a later
			// Update or Delete targets mID.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mLastContact = mLastContact;
			_mAddress = mAddress;
			_mOSVersion = mOSVersion;
			_mCLRVersion = mCLRVersion;
			_mGGVersion = mGGVersion;
			_mProcessors = mProcessors;
			_mPhysMem = mPhysMem;
			_mUserIDs = mUserIDs;
			_mLogins = mLogins;

			__mRowState__ = ERowState.Normal;
		}

		public override string ToString()
		{
			// UserIDs and Logins are cut to their first 32 characters, and null is shown as empty.
			// For example, a 40-character Logins value prints only its first 32 characters.
			return string.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; LastContact={4}; Address={5}; OSVersion={6}; CLRVersion={7}; GGVersion={8}; Processors={9}; PhysMem={10}; UserIDs={11}; Logins={12}; ", mID, mDeleted, mRevision, mCompanyID, mLastContact, mAddress, mOSVersion, mCLRVersion, mGGVersion, mProcessors, mPhysMem, mUserIDs == null ? "" : (mUserIDs.Length > 32 ? mUserIDs.Substring(0, 32) : mUserIDs), mLogins == null ? "" : (mLogins.Length > 32 ? mLogins.Substring(0, 32) : mLogins));
		}

		/// <summary>
		/// Copies each current value through its property, so Modify runs on the target, then sets
		/// the target's snapshot field directly. The row state is copied last and overrides
		/// whatever those setters did to it.
		/// </summary>
		public void CopyTo(TClientInfoRow pTClientInfoRow)
		{
			pTClientInfoRow.ID = this.ID;
			pTClientInfoRow._mID = this._mID;
			pTClientInfoRow.Deleted = this.Deleted;
			pTClientInfoRow._mDeleted = this._mDeleted;
			pTClientInfoRow.Revision = this.Revision;
			pTClientInfoRow._mRevision = this._mRevision;
			pTClientInfoRow.CompanyID = this.CompanyID;
			pTClientInfoRow._mCompanyID = this._mCompanyID;
			pTClientInfoRow.LastContact = this.LastContact;
			pTClientInfoRow._mLastContact = this._mLastContact;
			pTClientInfoRow.Address = this.Address;
			pTClientInfoRow._mAddress = this._mAddress;
			pTClientInfoRow.OSVersion = this.OSVersion;
			pTClientInfoRow._mOSVersion = this._mOSVersion;
			pTClientInfoRow.CLRVersion = this.CLRVersion;
			pTClientInfoRow._mCLRVersion = this._mCLRVersion;
			pTClientInfoRow.GGVersion = this.GGVersion;
			pTClientInfoRow._mGGVersion = this._mGGVersion;
			pTClientInfoRow.Processors = this.Processors;
			pTClientInfoRow._mProcessors = this._mProcessors;
			pTClientInfoRow.PhysMem = this.PhysMem;
			pTClientInfoRow._mPhysMem = this._mPhysMem;
			pTClientInfoRow.UserIDs = this.UserIDs;
			pTClientInfoRow._mUserIDs = this._mUserIDs;
			pTClientInfoRow.Logins = this.Logins;
			pTClientInfoRow._mLogins = this._mLogins;
			pTClientInfoRow.RowTag = this.RowTag;
			// RowTag is passed on too, so a copy keeps whatever tag the caller attached.
			pTClientInfoRow.__mRowState__ = this.__mRowState__;
		}

		/// <summary>
		/// A null argument or a row of another type is ignored, since the is test fails for both.
		/// </summary>
		public void CopyTo(CRow pRow)
		{
			if(pRow is TClientInfoRow)
				CopyTo((TClientInfoRow)pRow);
		}

		/// <summary>
		/// Builds a detached row holding the snapshot values as its current values; the source row
		/// is not changed.
		/// </summary>
		public CRow GetOriginalRow()
		{
			TClientInfoRow orgRow = new TClientInfoRow();
			orgRow.ID = this._mID;
			orgRow.Deleted = this._mDeleted;
			orgRow.Revision = this._mRevision;
			orgRow.CompanyID = this._mCompanyID;
			orgRow.LastContact = this._mLastContact;
			orgRow.Address = this._mAddress;
			orgRow.OSVersion = this._mOSVersion;
			orgRow.CLRVersion = this._mCLRVersion;
			orgRow.GGVersion = this._mGGVersion;
			orgRow.Processors = this._mProcessors;
			orgRow.PhysMem = this._mPhysMem;
			orgRow.UserIDs = this._mUserIDs;
			orgRow.Logins = this._mLogins;
			orgRow.RowTag = this.RowTag;
			// State is forced to Normal regardless of this row's own state.
			orgRow.__mRowState__ = ERowState.Normal;
			return orgRow;
		}

		/// <summary>
		/// Read counterpart of the indexer for the snapshot; unknown names throw a plain Exception
		/// rather than ArgumentException.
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
				case "LastContact":
					return _mLastContact;
				case "Address":
					return _mAddress;
				case "OSVersion":
					return _mOSVersion;
				case "CLRVersion":
					return _mCLRVersion;
				case "GGVersion":
					return _mGGVersion;
				case "Processors":
					return _mProcessors;
				case "PhysMem":
					return _mPhysMem;
				case "UserIDs":
					return _mUserIDs;
				case "Logins":
					return _mLogins;
				default:
					throw new Exception("Column " + pColName + " does not exists");
			}
		}

		/// <summary>
		/// One schema entry per column, in the order the Insert statement lists them. UserIDs and
		/// Logins are typed Text, while the other string columns use String.
		/// </summary>
		public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(new CColumnSchema[]
		{
			new CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Revision", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("LastContact", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Address", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("OSVersion", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("CLRVersion", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("GGVersion", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Processors", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("PhysMem", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("UserIDs", EDataBaseTypes.Text, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Logins", EDataBaseTypes.Text, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
		});

		/// <summary>
		/// Returns a new row built by the copy constructor, with the same current values, snapshot,
		/// RowTag and state.
		/// </summary>
		public object Clone()
		{
			return new TClientInfoRow(this);
		}

		/// <summary>
		/// Returns the number of columns whose current values differ, from 0 to 13, rather than an
		/// ordering. For example, rows differing only in Address and Processors give 2, and a null
		/// or non-TClientInfoRow argument gives -1.
		/// </summary>
		public int CompareTo(object pRow)
		{
			TClientInfoRow row = pRow as TClientInfoRow;
			if(row == null)
				return 0 - 1;

			int v = 0;
			if(this.ID != row.ID)
				v++;

			if(this.Deleted != row.Deleted)
				v++;

			if(this.Revision != row.Revision)
				v++;

			if(this.CompanyID != row.CompanyID)
				v++;

			if(this.LastContact != row.LastContact)
				v++;

			// String columns compare by value through the string equality operator, so two null
			// values count as equal.
			if(this.Address != row.Address)
				v++;

			if(this.OSVersion != row.OSVersion)
				v++;

			if(this.CLRVersion != row.CLRVersion)
				v++;

			if(this.GGVersion != row.GGVersion)
				v++;

			if(this.Processors != row.Processors)
				v++;

			if(this.PhysMem != row.PhysMem)
				v++;

			if(this.UserIDs != row.UserIDs)
				v++;

			if(this.Logins != row.Logins)
				v++;

			return v;
		}

		/// <summary>
		/// Accepts the current values as the new snapshot and marks the row Normal without touching
		/// the database.
		/// </summary>
		public override void MakeNormal()
		{
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mLastContact = mLastContact;
			_mAddress = mAddress;
			_mOSVersion = mOSVersion;
			_mCLRVersion = mCLRVersion;
			_mGGVersion = mGGVersion;
			_mProcessors = mProcessors;
			_mPhysMem = mPhysMem;
			_mUserIDs = mUserIDs;
			_mLogins = mLogins;
			__mRowState__ = ERowState.Normal;
		}


		/// <summary>
		/// Explicit ISyncRow member that forwards to the base GetRowState.
		/// </summary>
		ERowState ISyncRow.GetRowState()
		{
			return GetRowState();
		}
	}

	/// <summary>
	/// Table wrapper keyed on ID. Its static helpers read one row or all rows, opening and
	/// disposing a connection when none is passed.
	/// </summary>
	[Serializable, DataObject(true)]
	class TClientInfo : CTable<TClientInfoRow>
	{

		public TClientInfo()
		{
			// Both constructors set the same key and table names; the second also stores the given
			// list as mRows.
			mPKeyName = "ID";
			mTableName = "TClientInfo";
		}

		public TClientInfo(CEventList<TClientInfoRow> pRows)
		{
			mRows = pRows;

			mPKeyName = "ID";
			mTableName = "TClientInfo";
		}

		/// <summary>
		/// Opens a connection with GetConnection(true), as the other read helpers do, and disposes
		/// it after the query.
		/// </summary>
		public static TClientInfoRow SelectRow(long pID)
		{
			using(IDataConnection con = CConnectionSource.GetConnection(true))
				return SelectRow(con, pID);
		}

		/// <summary>
		/// Returns null on no match and the first row otherwise.
		/// </summary>
		public static TClientInfoRow SelectRow(IDataConnection pConnection, long pID)
		{
			var selCmd = new CSqlCommand("select * from TClientInfo where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			selCmd.Params.Add("___PKEY___", pID);
			CEventList<TClientInfoRow> lst = pConnection.Query<TClientInfoRow>(selCmd);
			if(lst.Count <= 0)
				return null;
			return lst[0];
		}

		/// <summary>
		/// Same connection handling as SelectRow; the list comes straight from Query.
		/// </summary>
		public static CEventList<TClientInfoRow> GrabAllRows()
		{
			using(IDataConnection con = CConnectionSource.GetConnection(true))
				return GrabAllRows(con);
		}

		/// <summary>
		/// Loads every record of the table, with no filter or ordering in the query.
		/// </summary>
		public static CEventList<TClientInfoRow> GrabAllRows(IDataConnection pConnection)
		{
			var selCmd = new CSqlCommand("select * from TClientInfo");
			return pConnection.Query<TClientInfoRow>(selCmd);
		}
	}
}
