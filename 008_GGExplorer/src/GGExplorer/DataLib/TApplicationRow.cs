/*
 * Maps one record of the TApplication table to an in-memory row with twenty typed columns, and
 * reads, inserts, updates, replaces and deletes that record through IDataConnection commands.
 * Every column is held twice: an m-field with the current value and an _m-field with the value
 * last loaded or written. That pairing lets the row revert its changes, report its stored form,
 * and update or delete by the key it had when stored. Property setters call base.Modify, while the
 * reader constructor, Insert, Update and MakeNormal refresh the _m-fields and set the row state to
 * Normal. Each persistence method without a connection argument opens one from CConnectionSource,
 * passes it to its overload and disposes it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.ComponentModel;
using gartenix.Core;
using gartenix.Data;
using GGExplorer;

namespace GGExplorer.DataLib
{
#pragma warning disable 1591
	/// <summary>
	/// Serializable, so both the current and the original field sets are part of a serialized row's
	/// state.
	/// </summary>
	[Serializable]
	internal class TApplicationRow : CRow, ICloneable, IComparable, ISyncRow
	{
		/// <summary>
		/// Current column values, one per entry of ColumnsDescription and in the same order. Each
		/// is paired with an _m-field, declared beside its property, that holds the value as last
		/// read or saved.
		/// </summary>
		private System.Int64 mID;
		private System.Boolean mDeleted;
		private System.Int32 mRevision;
		private System.Int64 mCompanyID;
		private System.Int64 mServiceID;
		private System.Double mCost;
		private System.String mApplicationText;
		private System.String mApproveText;
		private System.DateTime mCreatedAt;
		private System.Int64 mCreatedBy;
		private System.DateTime mApprovedAt;
		private System.Int64 mApprovedBy;
		private System.DateTime mPaperizedAt;
		private System.Int64 mPaperizedBy;
		private System.String mTransportList;
		private System.DateTime mPeriodFrom;
		private System.DateTime mPeriodTo;
		private EApplicationType mType;
		private System.String mConfig;
		private System.Int32 mNumber;

		/// <summary>
		/// Schemas for all twenty columns, in the order the Insert statement lists them. The Type
		/// entry is declared as Byte and names EApplicationType, which matches the reader
		/// constructor reading that column with GetByte and casting it to the enum. Being static
		/// and read-only, one collection serves every instance.
		/// </summary>
		public static readonly System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema> ColumnsDescription = new System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema>(new CColumnSchema[] {
			new CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Revision", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("ServiceID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Cost", EDataBaseTypes.Double, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("ApplicationText", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("ApproveText", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("CreatedAt", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("CreatedBy", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("ApprovedAt", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("ApprovedBy", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("PaperizedAt", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("PaperizedBy", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("TransportList", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("PeriodFrom", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("PeriodTo", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Type", EDataBaseTypes.Byte, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "EApplicationType", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Config", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Number", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)});

		/// <summary>
		/// Returns the shared static collection itself, so every row reports the same schema
		/// object.
		/// </summary>
		public System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema> GetColumnSchema()
		{
			return ColumnsDescription;
		}

		/// <summary>
		/// Leaves every field at its type default: numbers 0, false, DateTime.MinValue, enum value
		/// 0, and null for strings. The row state is not set here.
		/// </summary>
		public TApplicationRow() {}

		/// <summary>
		/// Walks the reader's columns by name, so column order in the result set does not matter
		/// and names with no case here are skipped. Names match case-sensitively, so a column
		/// returned as id is ignored. A database null becomes 0, false, an empty string,
		/// DateTime.MinValue or enum value 0. A column absent from the result keeps its field
		/// default, which for strings is null rather than empty. Each value goes into both the
		/// current and the original field.
		/// </summary>
		[DataConstructor]
		public TApplicationRow(IDataRecord pReader)
		{
			for (int iColumn = 0; iColumn < pReader.FieldCount; iColumn++)
			{
				switch (pReader.GetName(iColumn))
				{
					case "ID":
						mID = (pReader.IsDBNull(iColumn)) ? (long)0 : pReader.GetInt64(iColumn);
						_mID = mID;
						break;
					case "Deleted":
						mDeleted = (pReader.IsDBNull(iColumn)) ? false : pReader.GetBoolean(iColumn);
						_mDeleted = mDeleted;
						break;
					case "Revision":
						mRevision = (pReader.IsDBNull(iColumn)) ? (int)0 : pReader.GetInt32(iColumn);
						_mRevision = mRevision;
						break;
					case "CompanyID":
						mCompanyID = (pReader.IsDBNull(iColumn)) ? (long)0 : pReader.GetInt64(iColumn);
						_mCompanyID = mCompanyID;
						break;
					case "ServiceID":
						mServiceID = (pReader.IsDBNull(iColumn)) ? (long)0 : pReader.GetInt64(iColumn);
						_mServiceID = mServiceID;
						break;
					case "Cost":
						mCost = (pReader.IsDBNull(iColumn)) ? (double)0 : pReader.GetDouble(iColumn);
						_mCost = mCost;
						break;
					case "ApplicationText":
						_mApplicationText = mApplicationText = (pReader.IsDBNull(iColumn)) ? "" : pReader.GetString(iColumn);
						break;
					case "ApproveText":
						_mApproveText = mApproveText = (pReader.IsDBNull(iColumn)) ? "" : pReader.GetString(iColumn);
						break;
					case "CreatedAt":
						mCreatedAt = (pReader.IsDBNull(iColumn)) ? DateTime.MinValue : pReader.GetDateTime(iColumn);
						_mCreatedAt = mCreatedAt;
						break;
					case "CreatedBy":
						mCreatedBy = (pReader.IsDBNull(iColumn)) ? (long)0 : pReader.GetInt64(iColumn);
						_mCreatedBy = mCreatedBy;
						break;
					case "ApprovedAt":
						mApprovedAt = (pReader.IsDBNull(iColumn)) ? DateTime.MinValue : pReader.GetDateTime(iColumn);
						_mApprovedAt = mApprovedAt;
						break;
					case "ApprovedBy":
						mApprovedBy = (pReader.IsDBNull(iColumn)) ? (long)0 : pReader.GetInt64(iColumn);
						_mApprovedBy = mApprovedBy;
						break;
					case "PaperizedAt":
						mPaperizedAt = (pReader.IsDBNull(iColumn)) ? DateTime.MinValue : pReader.GetDateTime(iColumn);
						_mPaperizedAt = mPaperizedAt;
						break;
					case "PaperizedBy":
						mPaperizedBy = (pReader.IsDBNull(iColumn)) ? (long)0 : pReader.GetInt64(iColumn);
						_mPaperizedBy = mPaperizedBy;
						break;
					case "TransportList":
						_mTransportList = mTransportList = (pReader.IsDBNull(iColumn)) ? "" : pReader.GetString(iColumn);
						break;
					case "PeriodFrom":
						mPeriodFrom = (pReader.IsDBNull(iColumn)) ? DateTime.MinValue : pReader.GetDateTime(iColumn);
						_mPeriodFrom = mPeriodFrom;
						break;
					case "PeriodTo":
						mPeriodTo = (pReader.IsDBNull(iColumn)) ? DateTime.MinValue : pReader.GetDateTime(iColumn);
						_mPeriodTo = mPeriodTo;
						break;
					case "Type":
						// Reads a single byte and casts it to EApplicationType; null maps to the
						// enum's zero value, and a byte with no named member still casts without
						// error.
						_mType = mType = (EApplicationType)((pReader.IsDBNull(iColumn)) ? 0 : pReader.GetByte(iColumn));
						break;
					case "Config":
						_mConfig = mConfig = (pReader.IsDBNull(iColumn)) ? "" : pReader.GetString(iColumn);
						break;
					case "Number":
						mNumber = (pReader.IsDBNull(iColumn)) ? (int)0 : pReader.GetInt32(iColumn);
						_mNumber = mNumber;
						break;
				}
			}
			// The loop assigns fields directly, not through the setters, so no Modify call happens
			// while loading; the state is then set to Normal explicitly.
			this.__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// CopyTo fills this new instance from pRow, original values, RowTag and row state
		/// included. A null pRow throws NullReferenceException.
		/// </summary>
		public TApplicationRow(
			TApplicationRow pRow)
		{
			pRow.CopyTo(this);
		}

		/// <summary>
		/// Holds the key the record had when last read or written. Update and Delete use it in
		/// their where clause, so changing ID alone does not change which record they address.
		/// </summary>
		private System.Int64 _mID;
		/// <summary>
		/// Like every column property, the setter calls base.Modify before storing, even when the
		/// new value equals the old one. Browsable(false) hides the property from designer property
		/// grids.
		/// </summary>
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.Int64 ID
		{
			get { return mID; }
			set { base.Modify(); this.mID = value; }
		}
 
		/// <summary>
		/// Deleted is an ordinary column: setting it and calling Update writes the flag, while
		/// Delete removes the record.
		/// </summary>
		private System.Boolean _mDeleted;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.Boolean Deleted
		{
			get { return mDeleted; }
			set { base.Modify(); this.mDeleted = value; }
		}
 
		/// <summary>
		/// Revision is stored and written like any other column; nothing in this class increments
		/// or checks it.
		/// </summary>
		private System.Int32 _mRevision;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.Int32 Revision
		{
			get { return mRevision; }
			set { base.Modify(); this.mRevision = value; }
		}
 
		private System.Int64 _mCompanyID;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.Int64 CompanyID
		{
			get { return mCompanyID; }
			set { base.Modify(); this.mCompanyID = value; }
		}
 
		private System.Int64 _mServiceID;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.Int64 ServiceID
		{
			get { return mServiceID; }
			set { base.Modify(); this.mServiceID = value; }
		}
 
		private System.Double _mCost;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.Double Cost
		{
			get { return mCost; }
			set { base.Modify(); this.mCost = value; }
		}
 
		/// <summary>
		/// Can hold null when set through the property or the indexer, or when the row was built
		/// without this column. The reader turns a database null into an empty string instead.
		/// </summary>
		private System.String _mApplicationText;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.String ApplicationText
		{
			get { return mApplicationText; }
			set { base.Modify(); this.mApplicationText = value; }
		}
 
		private System.String _mApproveText;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.String ApproveText
		{
			get { return mApproveText; }
			set { base.Modify(); this.mApproveText = value; }
		}
 
		/// <summary>
		/// After loading, DateTime.MinValue stands for a database null, so the row cannot tell a
		/// null from a stored minimum date.
		/// </summary>
		private System.DateTime _mCreatedAt;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.DateTime CreatedAt
		{
			get { return mCreatedAt; }
			set { base.Modify(); this.mCreatedAt = value; }
		}
 
		private System.Int64 _mCreatedBy;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.Int64 CreatedBy
		{
			get { return mCreatedBy; }
			set { base.Modify(); this.mCreatedBy = value; }
		}
 
		private System.DateTime _mApprovedAt;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.DateTime ApprovedAt
		{
			get { return mApprovedAt; }
			set { base.Modify(); this.mApprovedAt = value; }
		}
 
		private System.Int64 _mApprovedBy;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.Int64 ApprovedBy
		{
			get { return mApprovedBy; }
			set { base.Modify(); this.mApprovedBy = value; }
		}
 
		private System.DateTime _mPaperizedAt;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.DateTime PaperizedAt
		{
			get { return mPaperizedAt; }
			set { base.Modify(); this.mPaperizedAt = value; }
		}
 
		private System.Int64 _mPaperizedBy;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.Int64 PaperizedBy
		{
			get { return mPaperizedBy; }
			set { base.Modify(); this.mPaperizedBy = value; }
		}
 
		private System.String _mTransportList;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.String TransportList
		{
			get { return mTransportList; }
			set { base.Modify(); this.mTransportList = value; }
		}
 
		/// <summary>
		/// Nothing in this class checks that PeriodFrom lies before PeriodTo.
		/// </summary>
		private System.DateTime _mPeriodFrom;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.DateTime PeriodFrom
		{
			get { return mPeriodFrom; }
			set { base.Modify(); this.mPeriodFrom = value; }
		}
 
		private System.DateTime _mPeriodTo;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.DateTime PeriodTo
		{
			get { return mPeriodTo; }
			set { base.Modify(); this.mPeriodTo = value; }
		}
 
		/// <summary>
		/// Insert and Update pass the enum value itself as the parameter, not a converted byte.
		/// </summary>
		private EApplicationType _mType;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public EApplicationType Type
		{
			get { return mType; }
			set { base.Modify(); this.mType = value; }
		}
 
		private System.String _mConfig;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.String Config
		{
			get { return mConfig; }
			set { base.Modify(); this.mConfig = value; }
		}
 
		/// <summary>
		/// Insert writes whatever Number holds on the row; nothing here generates it.
		/// </summary>
		private System.Int32 _mNumber;
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		[Browsable(false)]
		public System.Int32 Number
		{
			get { return mNumber; }
			set { base.Modify(); this.mNumber = value; }
		}
 
		/// <summary>
		/// Reads or writes the current value of a column by its exact, case-sensitive name, with
		/// value types boxed on get. An unknown name throws ArgumentException.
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
					case "ServiceID":
						return mServiceID;
					case "Cost":
						return mCost;
					case "ApplicationText":
						return mApplicationText;
					case "ApproveText":
						return mApproveText;
					case "CreatedAt":
						return mCreatedAt;
					case "CreatedBy":
						return mCreatedBy;
					case "ApprovedAt":
						return mApprovedAt;
					case "ApprovedBy":
						return mApprovedBy;
					case "PaperizedAt":
						return mPaperizedAt;
					case "PaperizedBy":
						return mPaperizedBy;
					case "TransportList":
						return mTransportList;
					case "PeriodFrom":
						return mPeriodFrom;
					case "PeriodTo":
						return mPeriodTo;
					case "Type":
						return mType;
					case "Config":
						return mConfig;
					case "Number":
						return mNumber;
					default:
						throw new ArgumentException("Column with name " + pColName + " does not exists");
				}
			}
			// Unlike the typed properties, this setter stores straight into the field without
			// calling base.Modify. Each value is unboxed to the exact column type. A boxed int for
			// ID, which is Int64, throws InvalidCastException. Null throws for value-type columns
			// and is stored as null for string columns.
			set
			{
				switch (pColName)
				{
					case "ID":
						mID = (Int64)value;
						break;
					case "Deleted":
						mDeleted = (Boolean)value;
						break;
					case "Revision":
						mRevision = (Int32)value;
						break;
					case "CompanyID":
						mCompanyID = (Int64)value;
						break;
					case "ServiceID":
						mServiceID = (Int64)value;
						break;
					case "Cost":
						mCost = (Double)value;
						break;
					case "ApplicationText":
						mApplicationText = (String)value;
						break;
					case "ApproveText":
						mApproveText = (String)value;
						break;
					case "CreatedAt":
						mCreatedAt = (DateTime)value;
						break;
					case "CreatedBy":
						mCreatedBy = (Int64)value;
						break;
					case "ApprovedAt":
						mApprovedAt = (DateTime)value;
						break;
					case "ApprovedBy":
						mApprovedBy = (Int64)value;
						break;
					case "PaperizedAt":
						mPaperizedAt = (DateTime)value;
						break;
					case "PaperizedBy":
						mPaperizedBy = (Int64)value;
						break;
					case "TransportList":
						mTransportList = (String)value;
						break;
					case "PeriodFrom":
						mPeriodFrom = (DateTime)value;
						break;
					case "PeriodTo":
						mPeriodTo = (DateTime)value;
						break;
					case "Type":
						mType = (EApplicationType)value;
						break;
					case "Config":
						mConfig = (String)value;
						break;
					case "Number":
						mNumber = (Int32)value;
						break;
					default:
						throw new ArgumentException("Column with name " + pColName + " does not exists");
				}
			}
		}

		/// <summary>
		/// Copies every original value back over the current one, undoing setter and indexer
		/// changes made since the last load, write or MakeNormal. The row state field is not
		/// touched here.
		/// </summary>
		public override void RevertChanges()
		{
			mID = _mID;
			mDeleted = _mDeleted;
			mRevision = _mRevision;
			mCompanyID = _mCompanyID;
			mServiceID = _mServiceID;
			mCost = _mCost;
			mApplicationText = _mApplicationText;
			mApproveText = _mApproveText;
			mCreatedAt = _mCreatedAt;
			mCreatedBy = _mCreatedBy;
			mApprovedAt = _mApprovedAt;
			mApprovedBy = _mApprovedBy;
			mPaperizedAt = _mPaperizedAt;
			mPaperizedBy = _mPaperizedBy;
			mTransportList = _mTransportList;
			mPeriodFrom = _mPeriodFrom;
			mPeriodTo = _mPeriodTo;
			mType = _mType;
			mConfig = _mConfig;
			mNumber = _mNumber;
		}
		/// <summary>
		/// Opens its connection with argument true, whereas the writing methods pass false, and
		/// disposes it once the lookup returns.
		/// </summary>
		public CRow SelectRow(Int64 pID)
		{
			using (IDataConnection connection = CConnectionSource.GetConnection(true))
			{
				return SelectRow(connection, pID);
			}
		}

		/// <summary>
		/// Looks up the record whose ID equals pID, not this row's ID, and leaves this instance
		/// unchanged. The placeholder carries the connection's ProcedureParamPrefix in the SQL but
		/// is added to Params without it. Only the first result is returned, or null when none
		/// matches.
		/// </summary>
		public CRow SelectRow(IDataConnection pConnection, Int64 pID)
		{
			CSqlCommand command = new CSqlCommand(
@"select *
from TApplication
where ID=" + pConnection.ProcedureParamPrefix + @"___PKEY___");
			command.Params.Add("___PKEY___", pID);
			CEventList<TApplicationRow> lRows = pConnection.Query<TApplicationRow>(command);
			if (lRows.Count > 0)
				return lRows[0];
			else
				return null;
		}

		/// <summary>
		/// Opens a connection, delegates to the overload and disposes the connection even if the
		/// delete throws.
		/// </summary>
		public override void Delete()
		{
			using (IDataConnection connection = CConnectionSource.GetConnection(false))
			{
				Delete(connection);
			}
		}

		/// <summary>
		/// Deletes by _mID, the stored key, not by ID. Example: a row loaded with ID 5 and then
		/// given ID 7 deletes record 5. The instance's fields and state are left as they were.
		/// </summary>
		public override void Delete(IDataConnection pConnection)
		{
			CSqlCommand command = new CSqlCommand(
@"delete from TApplication
where ID=" + pConnection.ProcedureParamPrefix + @"___PKEY___");
			command.Params.Add("___PKEY___", _mID);
			pConnection.Execute(command);
		}

		public override void Insert()
		{
			using (IDataConnection connection = CConnectionSource.GetConnection(false))
			{
				Insert(connection);
			}
		}

		/// <summary>
		/// Writes all twenty columns including ID, so the key must already be set on the row; the
		/// statement does not produce one. Placeholders are lowercase names behind the connection's
		/// prefix, and each Params entry below must match one of them.
		/// </summary>
		public override void Insert(IDataConnection pConnection)
		{
			CSqlCommand command = new CSqlCommand(
String.Format(@"insert into TApplication 
(ID, Deleted, Revision, CompanyID, ServiceID, Cost, ApplicationText, ApproveText, CreatedAt, CreatedBy, ApprovedAt, ApprovedBy, PaperizedAt, PaperizedBy, TransportList, PeriodFrom, PeriodTo, Type, Config, Number)
values
({0}id, {0}deleted, {0}revision, {0}companyid, {0}serviceid, {0}cost, {0}applicationtext, {0}approvetext, {0}createdat, {0}createdby, {0}approvedat, {0}approvedby, {0}paperizedat, {0}paperizedby, {0}transportlist, {0}periodfrom, {0}periodto, {0}type, {0}config, {0}number)", pConnection.ProcedureParamPrefix));
			command.Params.Add("id", mID);
			command.Params.Add("deleted", mDeleted);
			command.Params.Add("revision", mRevision);
			command.Params.Add("companyid", mCompanyID);
			command.Params.Add("serviceid", mServiceID);
			command.Params.Add("cost", mCost);
			command.Params.Add("applicationtext", mApplicationText);
			command.Params.Add("approvetext", mApproveText);
			command.Params.Add("createdat", mCreatedAt);
			command.Params.Add("createdby", mCreatedBy);
			command.Params.Add("approvedat", mApprovedAt);
			command.Params.Add("approvedby", mApprovedBy);
			command.Params.Add("paperizedat", mPaperizedAt);
			command.Params.Add("paperizedby", mPaperizedBy);
			command.Params.Add("transportlist", mTransportList);
			command.Params.Add("periodfrom", mPeriodFrom);
			command.Params.Add("periodto", mPeriodTo);
			command.Params.Add("type", mType);
			command.Params.Add("config", mConfig);
			command.Params.Add("number", mNumber);
			pConnection.Execute(command);
			// The current values become the new originals only after Execute returns, and the row
			// becomes Normal. If Execute throws, the originals and state stay as they were. A
			// following Update then addresses the record by the ID just inserted.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mServiceID = mServiceID;
			_mCost = mCost;
			_mApplicationText = mApplicationText;
			_mApproveText = mApproveText;
			_mCreatedAt = mCreatedAt;
			_mCreatedBy = mCreatedBy;
			_mApprovedAt = mApprovedAt;
			_mApprovedBy = mApprovedBy;
			_mPaperizedAt = mPaperizedAt;
			_mPaperizedBy = mPaperizedBy;
			_mTransportList = mTransportList;
			_mPeriodFrom = mPeriodFrom;
			_mPeriodTo = mPeriodTo;
			_mType = mType;
			_mConfig = mConfig;
			_mNumber = mNumber;
			this.__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// Opens one connection and uses it for both the lookup and the write that follows.
		/// </summary>
		public override void Replace()
		{
			using (IDataConnection connection = CConnectionSource.GetConnection(false))
			{
				Replace(connection);
			}
		}

		/// <summary>
		/// Looks the row up by its current ID to choose between insert and update. The update
		/// itself is keyed on the original ID, which is set to the current ID first, so both refer
		/// to the same record. The select and the write are two separate statements on the
		/// same connection.
		/// </summary>
		public override void Replace(IDataConnection pConnection)
		{
			if (SelectRow(pConnection, this.ID)==null)
				Insert(pConnection);
			else
			{
				// Example: a row loaded as record 5 and given ID 7 while record 7 exists. _mID
				// becomes 7, the update writes record 7, and record 5 stays as it was.
				_mID = mID;
				Update(pConnection);
			}
		}

		/// <summary>
		/// Opens a connection, delegates to the overload and disposes the connection afterwards.
		/// </summary>
		public override void Update()
		{
			using (IDataConnection connection = CConnectionSource.GetConnection(false))
			{
				Update(connection);
			}
		}

		/// <summary>
		/// Writes every column except ID, addressed by _mID. Because ID is not in the set list, a
		/// changed ID is not written to the record, yet afterwards _mID takes the new value.
		/// </summary>
		public override void Update(IDataConnection pConnection)
		{
			CSqlCommand command = new CSqlCommand(
String.Format(@"update
TApplication
set 
Deleted={0}deleted, 
Revision={0}revision, 
CompanyID={0}companyid, 
ServiceID={0}serviceid, 
Cost={0}cost, 
ApplicationText={0}applicationtext, 
ApproveText={0}approvetext, 
CreatedAt={0}createdat, 
CreatedBy={0}createdby, 
ApprovedAt={0}approvedat, 
ApprovedBy={0}approvedby, 
PaperizedAt={0}paperizedat, 
PaperizedBy={0}paperizedby, 
TransportList={0}transportlist, 
PeriodFrom={0}periodfrom, 
PeriodTo={0}periodto, 
Type={0}type, 
Config={0}config, 
Number={0}number
where ID={0}___PKEY___", pConnection.ProcedureParamPrefix));
			command.Params.Add("deleted", mDeleted);
			command.Params.Add("revision", mRevision);
			command.Params.Add("companyid", mCompanyID);
			command.Params.Add("serviceid", mServiceID);
			command.Params.Add("cost", mCost);
			command.Params.Add("applicationtext", mApplicationText);
			command.Params.Add("approvetext", mApproveText);
			command.Params.Add("createdat", mCreatedAt);
			command.Params.Add("createdby", mCreatedBy);
			command.Params.Add("approvedat", mApprovedAt);
			command.Params.Add("approvedby", mApprovedBy);
			command.Params.Add("paperizedat", mPaperizedAt);
			command.Params.Add("paperizedby", mPaperizedBy);
			command.Params.Add("transportlist", mTransportList);
			command.Params.Add("periodfrom", mPeriodFrom);
			command.Params.Add("periodto", mPeriodTo);
			command.Params.Add("type", mType);
			command.Params.Add("config", mConfig);
			command.Params.Add("number", mNumber);
			// The key parameter is added last and holds the original ID, not the current one.
			command.Params.Add("___PKEY___", _mID);
			pConnection.Execute(command);
			// As in Insert, the originals, _mID included, are refreshed only after a successful
			// Execute.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mServiceID = mServiceID;
			_mCost = mCost;
			_mApplicationText = mApplicationText;
			_mApproveText = mApproveText;
			_mCreatedAt = mCreatedAt;
			_mCreatedBy = mCreatedBy;
			_mApprovedAt = mApprovedAt;
			_mApprovedBy = mApprovedBy;
			_mPaperizedAt = mPaperizedAt;
			_mPaperizedBy = mPaperizedBy;
			_mTransportList = mTransportList;
			_mPeriodFrom = mPeriodFrom;
			_mPeriodTo = mPeriodTo;
			_mType = mType;
			_mConfig = mConfig;
			_mNumber = mNumber;
			this.__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// Lists every column as Name=value, each followed by a semicolon and a space. The four
		/// string columns are cut to their first 32 characters, and null shows as empty. Example:
		/// an ApplicationText of 40 characters appears as its first 32. Numbers and dates use the
		/// current culture's formatting.
		/// </summary>
		public override string ToString()
		{
			return
				"ID="+mID+
				"; Deleted="+mDeleted+
				"; Revision="+mRevision+
				"; CompanyID="+mCompanyID+
				"; ServiceID="+mServiceID+
				"; Cost="+mCost+
				"; ApplicationText="+(mApplicationText == null ? "" : (mApplicationText.Length > 32 ? mApplicationText.Substring(0,32) : mApplicationText))+
				"; ApproveText="+(mApproveText == null ? "" : (mApproveText.Length > 32 ? mApproveText.Substring(0,32) : mApproveText))+
				"; CreatedAt="+mCreatedAt+
				"; CreatedBy="+mCreatedBy+
				"; ApprovedAt="+mApprovedAt+
				"; ApprovedBy="+mApprovedBy+
				"; PaperizedAt="+mPaperizedAt+
				"; PaperizedBy="+mPaperizedBy+
				"; TransportList="+(mTransportList == null ? "" : (mTransportList.Length > 32 ? mTransportList.Substring(0,32) : mTransportList))+
				"; PeriodFrom="+mPeriodFrom+
				"; PeriodTo="+mPeriodTo+
				"; Type="+mType+
				"; Config="+(mConfig == null ? "" : (mConfig.Length > 32 ? mConfig.Substring(0,32) : mConfig))+
				"; Number="+mNumber+
				"; ";
		}

		/// <summary>
		/// Copies each current value through the target's property setter, which calls Modify on
		/// the target, and each original value straight into the target's _m-field. RowTag and the
		/// row state are copied last, so the target ends in the source's state whatever the setters
		/// did.
		/// </summary>
		public void CopyTo(TApplicationRow pTApplicationRow)
		{
			pTApplicationRow.ID = this.ID;
			pTApplicationRow._mID = this._mID;
			pTApplicationRow.Deleted = this.Deleted;
			pTApplicationRow._mDeleted = this._mDeleted;
			pTApplicationRow.Revision = this.Revision;
			pTApplicationRow._mRevision = this._mRevision;
			pTApplicationRow.CompanyID = this.CompanyID;
			pTApplicationRow._mCompanyID = this._mCompanyID;
			pTApplicationRow.ServiceID = this.ServiceID;
			pTApplicationRow._mServiceID = this._mServiceID;
			pTApplicationRow.Cost = this.Cost;
			pTApplicationRow._mCost = this._mCost;
			pTApplicationRow.ApplicationText = this.ApplicationText;
			pTApplicationRow._mApplicationText = this._mApplicationText;
			pTApplicationRow.ApproveText = this.ApproveText;
			pTApplicationRow._mApproveText = this._mApproveText;
			pTApplicationRow.CreatedAt = this.CreatedAt;
			pTApplicationRow._mCreatedAt = this._mCreatedAt;
			pTApplicationRow.CreatedBy = this.CreatedBy;
			pTApplicationRow._mCreatedBy = this._mCreatedBy;
			pTApplicationRow.ApprovedAt = this.ApprovedAt;
			pTApplicationRow._mApprovedAt = this._mApprovedAt;
			pTApplicationRow.ApprovedBy = this.ApprovedBy;
			pTApplicationRow._mApprovedBy = this._mApprovedBy;
			pTApplicationRow.PaperizedAt = this.PaperizedAt;
			pTApplicationRow._mPaperizedAt = this._mPaperizedAt;
			pTApplicationRow.PaperizedBy = this.PaperizedBy;
			pTApplicationRow._mPaperizedBy = this._mPaperizedBy;
			pTApplicationRow.TransportList = this.TransportList;
			pTApplicationRow._mTransportList = this._mTransportList;
			pTApplicationRow.PeriodFrom = this.PeriodFrom;
			pTApplicationRow._mPeriodFrom = this._mPeriodFrom;
			pTApplicationRow.PeriodTo = this.PeriodTo;
			pTApplicationRow._mPeriodTo = this._mPeriodTo;
			pTApplicationRow.Type = this.Type;
			pTApplicationRow._mType = this._mType;
			pTApplicationRow.Config = this.Config;
			pTApplicationRow._mConfig = this._mConfig;
			pTApplicationRow.Number = this.Number;
			pTApplicationRow._mNumber = this._mNumber;
			pTApplicationRow.RowTag = this.RowTag;
			pTApplicationRow.__mRowState__ = this.__mRowState__;
		}
		/// <summary>
		/// Does nothing, and raises no error, when pRow is null or another row type.
		/// </summary>
		public void CopyTo(CRow pRow)
		{
			if (pRow is TApplicationRow)
				CopyTo((TApplicationRow)pRow);
		}
		/// <summary>
		/// Builds a new row whose current values are this row's originals. The initializer goes
		/// through the setters, which call Modify, and then sets the state to Normal last. The new
		/// row's own _m-fields are not filled, so they keep their defaults.
		/// </summary>
		public CRow GetOriginalRow()
		{
			return new TApplicationRow()
			{
				ID = this._mID,
				Deleted = this._mDeleted,
				Revision = this._mRevision,
				CompanyID = this._mCompanyID,
				ServiceID = this._mServiceID,
				Cost = this._mCost,
				ApplicationText = this._mApplicationText,
				ApproveText = this._mApproveText,
				CreatedAt = this._mCreatedAt,
				CreatedBy = this._mCreatedBy,
				ApprovedAt = this._mApprovedAt,
				ApprovedBy = this._mApprovedBy,
				PaperizedAt = this._mPaperizedAt,
				PaperizedBy = this._mPaperizedBy,
				TransportList = this._mTransportList,
				PeriodFrom = this._mPeriodFrom,
				PeriodTo = this._mPeriodTo,
				Type = this._mType,
				Config = this._mConfig,
				Number = this._mNumber,
				RowTag = this.RowTag,
				__mRowState__ = ERowState.Normal
			};
		}
		/// <summary>
		/// Returns the original value of a column by name, boxed. An unknown name throws
		/// System.Exception here, whereas the indexer throws ArgumentException, so a caller
		/// catching only ArgumentException will not catch this one.
		/// </summary>
		public object GetOriginalValue(string pColName)
		{
			switch (pColName)
			{
				case "ID":
					return this._mID;
				case "Deleted":
					return this._mDeleted;
				case "Revision":
					return this._mRevision;
				case "CompanyID":
					return this._mCompanyID;
				case "ServiceID":
					return this._mServiceID;
				case "Cost":
					return this._mCost;
				case "ApplicationText":
					return this._mApplicationText;
				case "ApproveText":
					return this._mApproveText;
				case "CreatedAt":
					return this._mCreatedAt;
				case "CreatedBy":
					return this._mCreatedBy;
				case "ApprovedAt":
					return this._mApprovedAt;
				case "ApprovedBy":
					return this._mApprovedBy;
				case "PaperizedAt":
					return this._mPaperizedAt;
				case "PaperizedBy":
					return this._mPaperizedBy;
				case "TransportList":
					return this._mTransportList;
				case "PeriodFrom":
					return this._mPeriodFrom;
				case "PeriodTo":
					return this._mPeriodTo;
				case "Type":
					return this._mType;
				case "Config":
					return this._mConfig;
				case "Number":
					return this._mNumber;
				default:
					throw new System.Exception("Column " + pColName + " does not exists");
			}
		}

		/// <summary>
		/// Returns a full copy made by the copy constructor, original values and row state
		/// included; string fields refer to the same string instances.
		/// </summary>
		public object Clone()
		{
			return new TApplicationRow(this);
		}

		/// <summary>
		/// Does not order rows. It returns how many of the twenty columns differ between this row
		/// and pRow, so 0 means all current values are equal. It returns -1 when pRow is null or
		/// not a TApplicationRow. Example: rows differing only in Cost and Number give 2. Strings
		/// compare by value, and Cost compares doubles exactly, so NaN in both rows counts as a
		/// difference.
		/// </summary>
		public int CompareTo(object pRow)
		{
			TApplicationRow r1 = (pRow as TApplicationRow);
			if (r1 == null)
				return -1;
			TApplicationRow r0 = this;
			int lChanged = 0;
			if (r0.ID != r1.ID)
				lChanged++;
			if (r0.Deleted != r1.Deleted)
				lChanged++;
			if (r0.Revision != r1.Revision)
				lChanged++;
			if (r0.CompanyID != r1.CompanyID)
				lChanged++;
			if (r0.ServiceID != r1.ServiceID)
				lChanged++;
			if (r0.Cost != r1.Cost)
				lChanged++;
			if (r0.ApplicationText != r1.ApplicationText)
				lChanged++;
			if (r0.ApproveText != r1.ApproveText)
				lChanged++;
			if (r0.CreatedAt != r1.CreatedAt)
				lChanged++;
			if (r0.CreatedBy != r1.CreatedBy)
				lChanged++;
			if (r0.ApprovedAt != r1.ApprovedAt)
				lChanged++;
			if (r0.ApprovedBy != r1.ApprovedBy)
				lChanged++;
			if (r0.PaperizedAt != r1.PaperizedAt)
				lChanged++;
			if (r0.PaperizedBy != r1.PaperizedBy)
				lChanged++;
			if (r0.TransportList != r1.TransportList)
				lChanged++;
			if (r0.PeriodFrom != r1.PeriodFrom)
				lChanged++;
			if (r0.PeriodTo != r1.PeriodTo)
				lChanged++;
			if (r0.Type != r1.Type)
				lChanged++;
			if (r0.Config != r1.Config)
				lChanged++;
			if (r0.Number != r1.Number)
				lChanged++;
			return lChanged;
		}
		/// <summary>
		/// Explicit ISyncRow member that forwards to the base class's GetRowState; it is reachable
		/// only through an ISyncRow reference.
		/// </summary>
		ERowState ISyncRow.GetRowState()
		{
			return base.GetRowState();
		}

		/// <summary>
		/// Accepts the current values as the new originals and marks the row Normal without
		/// touching the database. This is the same bookkeeping Insert and Update do after a
		/// successful write. A later RevertChanges returns to these values, and Update and Delete
		/// then address the record by the current ID.
		/// </summary>
		public override void MakeNormal()
		{
			this._mID = this.mID;
			this._mDeleted = this.mDeleted;
			this._mRevision = this.mRevision;
			this._mCompanyID = this.mCompanyID;
			this._mServiceID = this.mServiceID;
			this._mCost = this.mCost;
			this._mApplicationText = this.mApplicationText;
			this._mApproveText = this.mApproveText;
			this._mCreatedAt = this.mCreatedAt;
			this._mCreatedBy = this.mCreatedBy;
			this._mApprovedAt = this.mApprovedAt;
			this._mApprovedBy = this.mApprovedBy;
			this._mPaperizedAt = this.mPaperizedAt;
			this._mPaperizedBy = this.mPaperizedBy;
			this._mTransportList = this.mTransportList;
			this._mPeriodFrom = this.mPeriodFrom;
			this._mPeriodTo = this.mPeriodTo;
			this._mType = this.mType;
			this._mConfig = this.mConfig;
			this._mNumber = this.mNumber;
			this.__mRowState__ = ERowState.Normal;
		}
	}
#pragma warning restore 1591
}
