/*
 * Maps rows of the TService table to objects and runs select, insert, update, replace and delete
 * commands against it through the gartenix data layer. TServiceRow keeps two copies of each
 * column: the current value, changed through properties or the indexer, and a saved value that
 * records what was last read or written. Reading a row fills both copies, and a successful Insert
 * or Update copies current into saved. RevertChanges copies saved back into current, and Delete
 * and Update find their target by the saved ID. TService is the table-level wrapper; its static
 * methods query the same table and return rows built by the reader constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

using gartenix.Core;
using gartenix.Data;
using gartenix.Data.SqlCe;

namespace GGExplorer.DataLib
{
	/// <summary>
	/// One TService record with change tracking. Each column has a current field and a saved field,
	/// and the row state is inherited from CRow. Callers edit through the properties, then call
	/// Insert, Update, Replace or Delete, with or without their own connection.
	/// </summary>
	[Serializable()]
	class TServiceRow : CRow, ICloneable, IComparable, ISyncRow
	{
		#region Public functions

		/// <summary>
		/// Returns the shared static schema list, so every instance gives back the same 13-entry
		/// collection in table column order.
		/// </summary>
		public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
		{
			return ColumnsDescription;
		}

		// Constructors

		public TServiceRow() { }

		/// <summary>
		/// Builds a row from a data reader positioned on a record; the query methods below reach it
		/// through Query&lt;TServiceRow&gt;. Columns are matched by name, not position, so any
		/// column order works and unknown columns are skipped. A missing column keeps the field's
		/// default.
		/// </summary>
		[DataConstructor()]
		public TServiceRow(IDataRecord pReader)
		{
			for (int n = 0; n < pReader.FieldCount; n++)
			{
				string column_name = pReader.GetName(n);

				switch (column_name)
				{
					// Each case sets the current and saved field together, so a freshly read row
					// has no pending changes. A database NULL becomes 0, false or an empty string;
					// it is never kept as null.
					case	"ID"	: mID = _mID = pReader.IsDBNull(n) ? 0L : pReader.GetInt64(n); break;
					case	"Deleted"	: mDeleted = _mDeleted = pReader.IsDBNull(n) ? false : pReader.GetBoolean(n); break;
					case	"Revision"	: mRevision = _mRevision = pReader.IsDBNull(n) ? 0 : pReader.GetInt32(n); break;
					case	"CompanyID"	: mCompanyID = _mCompanyID = pReader.IsDBNull(n) ? 0L : pReader.GetInt64(n); break;
					case	"Cost"	: mCost = _mCost = pReader.IsDBNull(n) ? 0.0 : pReader.GetDouble(n); break;
					case	"Name"	: mName = _mName = column_name = pReader.IsDBNull(n) ? "" : pReader.GetString(n); break;
					case	"Description"	: mDescription = _mDescription = column_name = pReader.IsDBNull(n) ? "" : pReader.GetString(n); break;
					// CreateMask is stored as a byte and cast to EApplicationType, so a NULL reads
					// as the enum value 0.
					case	"CreateMask"	: mCreateMask = _mCreateMask = (EApplicationType) (pReader.IsDBNull(n) ? 0 : pReader.GetByte(n)); break;
					case	"Action"	: mAction = _mAction = pReader.IsDBNull(n) ? (byte)0 : pReader.GetByte(n); break;
					case	"Config"	: mConfig = _mConfig = column_name = pReader.IsDBNull(n) ? "" : pReader.GetString(n); break;
					case	"GroupID"	: mGroupID = _mGroupID = pReader.IsDBNull(n) ? 0L : pReader.GetInt64(n); break;
					case	"IsRequired"	: mIsRequired = _mIsRequired = pReader.IsDBNull(n) ? false : pReader.GetBoolean(n); break;
					case	"DependOn"	: mDependOn = _mDependOn = pReader.IsDBNull(n) ? 0L : pReader.GetInt64(n); break;
				}
			}

			// The state is set after all fields are filled, so the Modify calls the property
			// setters make play no part here.
			__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// Copy constructor used by Clone; CopyTo copies both the current and saved values plus the
		/// row state and tag.
		/// </summary>
		public TServiceRow(TServiceRow pRow) { pRow.CopyTo(this); }

		/// <summary>
		/// Every column property follows this pattern: the getter returns the current field, and
		/// the setter calls Modify before assigning, leaving the saved field untouched until the
		/// next Insert, Update or MakeNormal.
		/// </summary>
		[
			Browsable(false),
			Description(""),
			Category(""),
			ReadOnly(false),
		]
		public long ID
		{
			[System.Diagnostics.DebuggerStepThrough()]
				get { return this.mID; }
			set { this.Modify(); mID = value; }
		}

		[
			Browsable(false),
			Description(""),
			Category(""),
			ReadOnly(false),
		]
		public bool Deleted
		{
			[System.Diagnostics.DebuggerStepThrough()]
				get { return this.mDeleted; }
			set { this.Modify(); mDeleted = value; }
		}

		[
			Browsable(false),
			Description(""),
			Category(""),
			ReadOnly(false),
		]
		public int Revision
		{
			[System.Diagnostics.DebuggerStepThrough()]
				get { return this.mRevision; }
			set { this.Modify(); mRevision = value; }
		}

		[
			Browsable(false),
			Description(""),
			Category(""),
			ReadOnly(false),
		]
		public long CompanyID
		{
			[System.Diagnostics.DebuggerStepThrough()]
				get { return this.mCompanyID; }
			set { this.Modify(); mCompanyID = value; }
		}

		[
			Browsable(false),
			Description(""),
			Category(""),
			ReadOnly(false),
		]
		public double Cost
		{
			[System.Diagnostics.DebuggerStepThrough()]
				get { return this.mCost; }
			set { this.Modify(); mCost = value; }
		}

		[
			Browsable(false),
			Description(""),
			Category(""),
			ReadOnly(false),
		]
		public string Name
		{
			[System.Diagnostics.DebuggerStepThrough()]
				get { return this.mName; }
			set { this.Modify(); mName = value; }
		}

		[
			Browsable(false),
			Description(""),
			Category(""),
			ReadOnly(false),
		]
		public string Description
		{
			[System.Diagnostics.DebuggerStepThrough()]
				get { return this.mDescription; }
			set { this.Modify(); mDescription = value; }
		}

		[
			Browsable(false),
			Description(""),
			Category(""),
			ReadOnly(false),
		]
		public EApplicationType CreateMask
		{
			[System.Diagnostics.DebuggerStepThrough()]
				get { return this.mCreateMask; }
			set { this.Modify(); mCreateMask = value; }
		}

		[
			Browsable(false),
			Description(""),
			Category(""),
			ReadOnly(false),
		]
		public byte Action
		{
			[System.Diagnostics.DebuggerStepThrough()]
				get { return this.mAction; }
			set { this.Modify(); mAction = value; }
		}

		[
			Browsable(false),
			Description(""),
			Category(""),
			ReadOnly(false),
		]
		public string Config
		{
			[System.Diagnostics.DebuggerStepThrough()]
				get { return this.mConfig; }
			set { this.Modify(); mConfig = value; }
		}

		[
			Browsable(false),
			Description(""),
			Category(""),
			ReadOnly(false),
		]
		public long GroupID
		{
			[System.Diagnostics.DebuggerStepThrough()]
				get { return this.mGroupID; }
			set { this.Modify(); mGroupID = value; }
		}

		[
			Browsable(false),
			Description(""),
			Category(""),
			ReadOnly(false),
		]
		public bool IsRequired
		{
			[System.Diagnostics.DebuggerStepThrough()]
				get { return this.mIsRequired; }
			set { this.Modify(); mIsRequired = value; }
		}

		[
			Browsable(false),
			Description(""),
			Category(""),
			ReadOnly(false),
		]
		public long DependOn
		{
			[System.Diagnostics.DebuggerStepThrough()]
				get { return this.mDependOn; }
			set { this.Modify(); mDependOn = value; }
		}

		/// Return row attribute value by attribute name.
		public object this[string pColName]
		{
			// Name-based read of the current values, matched case-sensitively against the exact
			// column names; any other name throws ArgumentException.
			get
			{
				switch (pColName)
				{
					case	"ID": return mID;
					case	"Deleted": return mDeleted;
					case	"Revision": return mRevision;
					case	"CompanyID": return mCompanyID;
					case	"Cost": return mCost;
					case	"Name": return mName;
					case	"Description": return mDescription;
					case	"CreateMask": return mCreateMask;
					case	"Action": return mAction;
					case	"Config": return mConfig;
					case	"GroupID": return mGroupID;
					case	"IsRequired": return mIsRequired;
					case	"DependOn": return mDependOn;
					default: throw new ArgumentException("Column with name " + pColName + " does not exists");
				}
			}
			// Unlike the properties, this setter does not call Modify. Each cast is an unboxing,
			// so the boxed type must match exactly: setting "ID" to a boxed int (for example 5
			// rather than 5L) throws InvalidCastException, and a null throws for every value-type
			// column.
			set
			{
				switch (pColName)
				{
					case	"ID": {mID = (long)value; break;}
					case	"Deleted": {mDeleted = (bool)value; break;}
					case	"Revision": {mRevision = (int)value; break;}
					case	"CompanyID": {mCompanyID = (long)value; break;}
					case	"Cost": {mCost = (double)value; break;}
					case	"Name": {mName = (string)value; break;}
					case	"Description": {mDescription = (string)value; break;}
					case	"CreateMask": {mCreateMask = (EApplicationType)value; break;}
					case	"Action": {mAction = (byte)value; break;}
					case	"Config": {mConfig = (string)value; break;}
					case	"GroupID": {mGroupID = (long)value; break;}
					case	"IsRequired": {mIsRequired = (bool)value; break;}
					case	"DependOn": {mDependOn = (long)value; break;}
				default: throw new ArgumentException("Column with name " + pColName + " does not exists");
				}
			}
		}

		// Discard all changes and restore original attribute values.
		public override void RevertChanges()
		{
			// Restores each current field from its saved copy; the row state is not changed here.
			mID = _mID;
			mDeleted = _mDeleted;
			mRevision = _mRevision;
			mCompanyID = _mCompanyID;
			mCost = _mCost;
			mName = _mName;
			mDescription = _mDescription;
			mCreateMask = _mCreateMask;
			mAction = _mAction;
			mConfig = _mConfig;
			mGroupID = _mGroupID;
			mIsRequired = _mIsRequired;
			mDependOn = _mDependOn;
		}
		#endregion

		#region Select row functions

		/// Execute sql select request with primary key pID and return the found row.
		/// This function build it's own connection object and destruct it after execution was completed.
		public CRow SelectRow(Int64 pID)
		{
			// Selects pass true to GetConnection, while Delete, Insert, Replace and Update pass
			// false. The connection is disposed when the using block ends.
			using (IDataConnection cn = CConnectionSource.GetConnection(true))
				return SelectRow(cn, pID);
		}

		/// Execute sql select request with primary key pID and return the found row.
		/// This function uses pConnection to get data.
		public CRow SelectRow(IDataConnection pConnection, Int64 pID)
		{
			// The key goes in as a parameter whose marker comes from the connection, so the same
			// text works for providers with different parameter prefixes.
			CSqlCommand cmd = new CSqlCommand("select * from TService where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			cmd.Params.Add("___PKEY___", pID);
			var itms = pConnection.Query<TServiceRow>(cmd);
			// Returns null when no row matches. If several did, only the first is returned.
			if(itms.Count <= 0) return null;
			return itms[0];
		}
		#endregion

		#region Data manipulation functions

		/// Delete current row from data base using primary key.
		/// This function build it's own connection object and destruct it after execution was completed.
		public override void Delete()
		{
			// Opens its own connection for this one delete and disposes it afterwards.
			using (IDataConnection cn = CConnectionSource.GetConnection(false))
				this.Delete(cn);
		}

		/// Delete current row from data base using primary key.
		/// This function uses pConnection to get data.
		public override void Delete(IDataConnection pConnection)
		{
			CSqlCommand cmd = new CSqlCommand("delete from TService where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			// The saved ID is used, so a row whose ID property was changed after loading still
			// deletes the record it was read from.
			cmd.Params.Add("___PKEY___", _mID);
			pConnection.Execute(cmd);
		}

		/// Insert current row to data base using internal ordinal attributes values.
		/// This function build it's own connection object and destruct it after execution was completed.
		public override void Insert()
		{
			using (IDataConnection cn = CConnectionSource.GetConnection(false))
				this.Insert(cn);
		}

		/// Insert current row to data base using internal ordinal attributes values.
		/// This function uses pConnection to get data.
		public override void Insert(IDataConnection pConnection)
		{
			// Writes all 13 columns, ID included, from the current values; the key is not
			// generated here.
			CSqlCommand cmd = new CSqlCommand(
				String.Format(@"insert into TService (ID, Deleted, Revision, CompanyID, Cost, Name, Description, CreateMask, Action, Config, GroupID, IsRequired, DependOn) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}cost, {0}name, {0}description, {0}createmask, {0}action, {0}config, {0}groupid, {0}isrequired, {0}dependon)", pConnection.ProcedureParamPrefix)
			);
			cmd.Params.Add("id", mID);
			cmd.Params.Add("deleted", mDeleted);
			cmd.Params.Add("revision", mRevision);
			cmd.Params.Add("companyid", mCompanyID);
			cmd.Params.Add("cost", mCost);
			cmd.Params.Add("name", mName);
			cmd.Params.Add("description", mDescription);
			cmd.Params.Add("createmask", mCreateMask);
			cmd.Params.Add("action", mAction);
			cmd.Params.Add("config", mConfig);
			cmd.Params.Add("groupid", mGroupID);
			cmd.Params.Add("isrequired", mIsRequired);
			cmd.Params.Add("dependon", mDependOn);
			pConnection.Execute(cmd);
			
			// Runs only after Execute returns, so a failed insert leaves the saved values and row
			// state as they were. Afterwards the row counts as unchanged.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mCost = mCost;
			_mName = mName;
			_mDescription = mDescription;
			_mCreateMask = mCreateMask;
			_mAction = mAction;
			_mConfig = mConfig;
			_mGroupID = mGroupID;
			_mIsRequired = mIsRequired;
			_mDependOn = mDependOn;
			__mRowState__=ERowState.Normal;
		}

		public override void Replace()
		{
			using (IDataConnection cn = CConnectionSource.GetConnection(false))
				this.Replace(cn);
		}

		/// <summary>
		/// Acts as an upsert keyed on the current ID. For example, a row read with ID 5 whose ID is
		/// set to 9 is inserted as 9 if no row 9 exists, leaving row 5 untouched. If row 9 exists,
		/// it is overwritten by Update.
		/// </summary>
		public override void Replace(IDataConnection pConnection)
		{
			// The check uses the current ID, while Update locates its target by the saved ID, so the
			// saved ID is set to the current one first.
			if (this.SelectRow(pConnection, this.ID) == null)
			{
				this.Insert(pConnection);
				return;
			}
			_mID = mID;
			this.Update(pConnection);
		}

		/// Update current data base row data with current row attributes values.
		/// This function build it's own connection object and destruct it after execution was completed.
		public override void Update()
		{
			using (IDataConnection cn = CConnectionSource.GetConnection(false))
				this.Update(cn);
		}

		/// Update current data base row data with current row attributes values.
		/// This function uses pConnection to get data.
		public override void Update(IDataConnection pConnection)
		{
			// The ID column is not in the set list. The target row is found through the ___PKEY___
			// parameter, which carries the saved ID.
			CSqlCommand cmd = new CSqlCommand(
				String.Format(@"update TService set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, Cost={0}cost, Name={0}name, Description={0}description, CreateMask={0}createmask, Action={0}action, Config={0}config, GroupID={0}groupid, IsRequired={0}isrequired, DependOn={0}dependon where ID={0}___PKEY___", pConnection.ProcedureParamPrefix)
			);
			cmd.Params.Add("deleted", mDeleted);
			cmd.Params.Add("revision", mRevision);
			cmd.Params.Add("companyid", mCompanyID);
			cmd.Params.Add("cost", mCost);
			cmd.Params.Add("name", mName);
			cmd.Params.Add("description", mDescription);
			cmd.Params.Add("createmask", mCreateMask);
			cmd.Params.Add("action", mAction);
			cmd.Params.Add("config", mConfig);
			cmd.Params.Add("groupid", mGroupID);
			cmd.Params.Add("isrequired", mIsRequired);
			cmd.Params.Add("dependon", mDependOn);
			// Passing the saved ID rather than the current one keeps the where clause pointed at
			// the record that was loaded.
			cmd.Params.Add("___PKEY___", _mID);
			pConnection.Execute(cmd);
			
			// Runs only after a successful Execute, making the written values the new saved
			// baseline and marking the row Normal.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mCost = mCost;
			_mName = mName;
			_mDescription = mDescription;
			_mCreateMask = mCreateMask;
			_mAction = mAction;
			_mConfig = mConfig;
			_mGroupID = mGroupID;
			_mIsRequired = mIsRequired;
			_mDependOn = mDependOn;
			__mRowState__=ERowState.Normal;
		}
		#endregion

		#region Row tools functions

		/// Return string row represantation.
		public override String ToString()
		{
			// Description and Config are cut to their first 32 characters and shown empty when
			// null; Name is shown in full. For example, a 40-character Description prints only its
			// first 32 characters.
			return "ID=" + mID
				+String.Format("; Deleted={0}; Revision={1}; CompanyID={2}; Cost={3}; Name={4}; Description={5}; CreateMask={6}; Action={7}; Config={8}; GroupID={9}; IsRequired={10}; DependOn={11}; ", mDeleted, mRevision, mCompanyID, mCost, mName, mDescription == null ? "" : (mDescription.Length > 32 ? mDescription.Substring(0, 32) : mDescription), mCreateMask, mAction, mConfig == null ? "" : (mConfig.Length > 32 ? mConfig.Substring(0, 32) : mConfig), mGroupID, mIsRequired, mDependOn)
				;
		}

		/// Copy current row values to another row instance.
		public void CopyTo(TServiceRow pTServiceRow)
		{
			// Current values go through the target's property setters, which call the target's
			// Modify; saved values are assigned to the private fields directly.
			pTServiceRow.ID = this.ID; pTServiceRow._mID = _mID;
			pTServiceRow.Deleted = this.Deleted; pTServiceRow._mDeleted = _mDeleted;
			pTServiceRow.Revision = this.Revision; pTServiceRow._mRevision = _mRevision;
			pTServiceRow.CompanyID = this.CompanyID; pTServiceRow._mCompanyID = _mCompanyID;
			pTServiceRow.Cost = this.Cost; pTServiceRow._mCost = _mCost;
			pTServiceRow.Name = this.Name; pTServiceRow._mName = _mName;
			pTServiceRow.Description = this.Description; pTServiceRow._mDescription = _mDescription;
			pTServiceRow.CreateMask = this.CreateMask; pTServiceRow._mCreateMask = _mCreateMask;
			pTServiceRow.Action = this.Action; pTServiceRow._mAction = _mAction;
			pTServiceRow.Config = this.Config; pTServiceRow._mConfig = _mConfig;
			pTServiceRow.GroupID = this.GroupID; pTServiceRow._mGroupID = _mGroupID;
			pTServiceRow.IsRequired = this.IsRequired; pTServiceRow._mIsRequired = _mIsRequired;
			pTServiceRow.DependOn = this.DependOn; pTServiceRow._mDependOn = _mDependOn;

			pTServiceRow.RowTag = this.RowTag;
			// The row state is copied last, so the target ends with the source's state no matter
			// what the setter calls before it did.
			pTServiceRow.__mRowState__ = this.__mRowState__;
		}

		/// Copy current row values to another row instance.
		public void CopyTo(CRow pRow)
		{
			// A target of any other CRow type is ignored without an error.
			if (pRow is TServiceRow)
				this.CopyTo((TServiceRow) pRow);
		}

		/// Return new row instance with data as data in current instance have been before attributes changed.
		public CRow GetOriginalRow()
		{
			// The new row's current values are this row's saved values, assigned through its
			// property setters.
			TServiceRow r = new TServiceRow();
			r.ID = _mID;
			r.Deleted = _mDeleted;
			r.Revision = _mRevision;
			r.CompanyID = _mCompanyID;
			r.Cost = _mCost;
			r.Name = _mName;
			r.Description = _mDescription;
			r.CreateMask = _mCreateMask;
			r.Action = _mAction;
			r.Config = _mConfig;
			r.GroupID = _mGroupID;
			r.IsRequired = _mIsRequired;
			r.DependOn = _mDependOn;

			r.RowTag = this.RowTag;
			// State is forced to Normal after the setters run, so the returned row does not report
			// as modified.
			r.__mRowState__ = ERowState.Normal;

			return r;
		}

		/// Return attribute value as attribute was before it change.
		public object GetOriginalValue(string pColName)
		{
			// Same names as the indexer, but this reads the saved copies. An unknown name throws a
			// plain Exception, not ArgumentException.
			switch (pColName)
			{
				case	"ID": return _mID;
				case	"Deleted": return _mDeleted;
				case	"Revision": return _mRevision;
				case	"CompanyID": return _mCompanyID;
				case	"Cost": return _mCost;
				case	"Name": return _mName;
				case	"Description": return _mDescription;
				case	"CreateMask": return _mCreateMask;
				case	"Action": return _mAction;
				case	"Config": return _mConfig;
				case	"GroupID": return _mGroupID;
				case	"IsRequired": return _mIsRequired;
				case	"DependOn": return _mDependOn;
				default: throw new Exception("Column " + pColName + " does not exists");
			}
		}
		#endregion

		#region Interface functions

		/// Clone row
		public object Clone() { return new TServiceRow(this); }

		/// Return ordinal number of changed attributes if rows are same type. 
		/// Else function return -1.
		public int CompareTo(object pRow)
		{
			// Any argument that is not a TServiceRow, null included, gives -1.
			TServiceRow r = pRow as TServiceRow;
			if (r == null) return -1;

			// Counts how many of the 13 current values differ, so 0 means equal and the result is
			// not a sort order. Example: rows that differ only in Name and Cost give 2. Strings
			// compare by value, and a NaN Cost always counts as different.
			int modified = 0;
			if (this.ID != r.ID) modified++;
			if (this.Deleted != r.Deleted) modified++;
			if (this.Revision != r.Revision) modified++;
			if (this.CompanyID != r.CompanyID) modified++;
			if (this.Cost != r.Cost) modified++;
			if (this.Name != r.Name) modified++;
			if (this.Description != r.Description) modified++;
			if (this.CreateMask != r.CreateMask) modified++;
			if (this.Action != r.Action) modified++;
			if (this.Config != r.Config) modified++;
			if (this.GroupID != r.GroupID) modified++;
			if (this.IsRequired != r.IsRequired) modified++;
			if (this.DependOn != r.DependOn) modified++;


			return modified;
		}
		#endregion

		/// <summary>
		/// Accepts the current values as the saved baseline and marks the row Normal without
		/// touching the database.
		/// </summary>
		public override void MakeNormal() 
		{
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mCost = mCost;
			_mName = mName;
			_mDescription = mDescription;
			_mCreateMask = mCreateMask;
			_mAction = mAction;
			_mConfig = mConfig;
			_mGroupID = mGroupID;
			_mIsRequired = mIsRequired;
			_mDependOn = mDependOn;
			__mRowState__ = ERowState.Normal; 
		}
		
		#region Attribute variables

		/// <summary>
		/// Static schema for the 13 columns, in the same order as the insert column list. Only the
		/// ID entry and the CompanyID entry set one flag each that the others leave false. The
		/// CreateMask entry names EApplicationType as its type.
		/// </summary>
		public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(new CColumnSchema[]
			{
				new CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, 
					"", "", "", true, false, false, false, "", 
					EColumnAccessModifier.Public, EColumnAccessModifier.Public), 

				new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, 
					"", "", "", false, false, false, false, "", 
					EColumnAccessModifier.Public, EColumnAccessModifier.Public), 

				new CColumnSchema("Revision", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, 
					"", "", "", false, false, false, false, "", 
					EColumnAccessModifier.Public, EColumnAccessModifier.Public), 

				new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, true, 
					"", "", "", false, false, false, false, "", 
					EColumnAccessModifier.Public, EColumnAccessModifier.Public), 

				new CColumnSchema("Cost", EDataBaseTypes.Double, "", false, false, 0, 1, false, 0, false, 
					"", "", "", false, false, false, false, "", 
					EColumnAccessModifier.Public, EColumnAccessModifier.Public), 

				new CColumnSchema("Name", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, 
					"", "", "", false, false, false, false, "", 
					EColumnAccessModifier.Public, EColumnAccessModifier.Public), 

				new CColumnSchema("Description", EDataBaseTypes.Text, "", false, false, 0, 1, false, 0, false, 
					"", "", "", false, false, false, false, "", 
					EColumnAccessModifier.Public, EColumnAccessModifier.Public), 

				new CColumnSchema("CreateMask", EDataBaseTypes.Byte, "", false, false, 0, 1, false, 0, false, 
					"", "", "", false, false, false, false, "EApplicationType", 
					EColumnAccessModifier.Public, EColumnAccessModifier.Public), 

				new CColumnSchema("Action", EDataBaseTypes.Byte, "", false, false, 0, 1, false, 0, false, 
					"", "", "", false, false, false, false, "", 
					EColumnAccessModifier.Public, EColumnAccessModifier.Public), 

				new CColumnSchema("Config", EDataBaseTypes.Text, "", false, false, 0, 1, false, 0, false, 
					"", "", "", false, false, false, false, "", 
					EColumnAccessModifier.Public, EColumnAccessModifier.Public), 

				new CColumnSchema("GroupID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, 
					"", "", "", false, false, false, false, "", 
					EColumnAccessModifier.Public, EColumnAccessModifier.Public), 

				new CColumnSchema("IsRequired", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, 
					"", "", "", false, false, false, false, "", 
					EColumnAccessModifier.Public, EColumnAccessModifier.Public), 

				new CColumnSchema("DependOn", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, 
					"", "", "", false, false, false, false, "", 
					EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
			}
		);

		// Attributes
		private Int64 mID;
		private bool mDeleted;
		private Int32 mRevision;
		private Int64 mCompanyID;
		private Double mCost;
		private String mName;
		private String mDescription;
		/// <summary>
		/// Held as the enum in memory and written as a parameter of that enum type; the reader
		/// constructor reads it back with GetByte.
		/// </summary>
		private EApplicationType mCreateMask;
		private byte mAction;
		private String mConfig;
		private Int64 mGroupID;
		private bool mIsRequired;
		private Int64 mDependOn;

		// Values attributes had after last row update.
		private Int64 _mID;
		private bool _mDeleted;
		private Int32 _mRevision;
		private Int64 _mCompanyID;
		private Double _mCost;
		private String _mName;
		private String _mDescription;
		private EApplicationType _mCreateMask;
		private byte _mAction;
		private String _mConfig;
		private Int64 _mGroupID;
		private bool _mIsRequired;
		private Int64 _mDependOn;
		#endregion

		/// <summary>
		/// Explicit ISyncRow member that forwards to the state inherited from the base row class.
		/// </summary>
		gartenix.Data.ERowState ISyncRow.GetRowState() { return this.GetRowState(); }
	}

	/// <summary>
	/// Table-level access to TService; the constructors set the primary-key and table names for the
	/// CTable base class.
	/// </summary>
	[Serializable()]
	[DataObject(true)]
	class TService : CTable<TServiceRow>
	{
		/// Constructors
		public TService()
		{
			mPKeyName = "ID";
			mTableName = "TService";
		}

		/// <summary>
		/// Wraps an existing row list, such as one returned by GrabAllRows, instead of starting
		/// empty.
		/// </summary>
		public TService(CEventList<TServiceRow> pRows)
		{
			mRows = pRows;
			mPKeyName = "ID";
			mTableName = "TService";
		}
		#region Select functions

		/// Select row by primary key "pID"
		public static TServiceRow SelectRow(Int64 pID)
		{
			using (IDataConnection cn = CConnectionSource.GetConnection(true))
				return TService.SelectRow(cn, pID);
		}

		/// Select row by primary key "pID" with "pConnection"
		public static TServiceRow SelectRow(IDataConnection pConnection, Int64 pID)
		{
			// Same query as the row's instance SelectRow, but callable without a row instance. It
			// returns null when no row has that ID.
			CSqlCommand cmd = new CSqlCommand("select * from TService where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			cmd.Params.Add("___PKEY___", pID);
			var itms = pConnection.Query<TServiceRow>(cmd);
			if(itms.Count <= 0) return null;
			return itms[0];
		}

		/// Grab all rows from data base
		public static CEventList<TServiceRow> GrabAllRows()
		{
			using (IDataConnection cn = CConnectionSource.GetConnection(true))
				return GrabAllRows(cn);
		}

		/// Grab all rows from data base
		public static CEventList<TServiceRow> GrabAllRows(IDataConnection pConnection)
		{
			// No where clause, so rows whose Deleted column is true are returned too. Each record
			// is built by the TServiceRow reader constructor.
			CSqlCommand cmd = new CSqlCommand("select * from TService");
			return pConnection.Query<TServiceRow>(cmd);
		}

		#endregion
	}
}
