/*
 * Holds one record of the TCompany table as an object that keeps two copies of every column. The
 * m-prefixed fields are the current values, and the _m-prefixed fields are a snapshot of the
 * values as last loaded or saved. The reader constructor fills both copies. Property setters call
 * Modify and change only the current copy. Insert and Update write the current copy to the
 * database and then refresh the snapshot, and RevertChanges copies the snapshot back. Delete and
 * Update find the database row by the snapshot ID. Each database method without a connection
 * argument opens its own connection, passes it to the overload and disposes it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Xml.Schema;
using System.Xml.Serialization;
using gartenix.Core;
using gartenix.Data;
using gartenix;

namespace GGExplorer.DataLib
{
/// <summary>
/// One instance stands for one TCompany row. The same 22 column names appear in the schema list,
/// the reader switch, both indexer switches, the SQL texts, the copy methods and CompareTo, so
/// adding a column means editing every one of these places.
/// </summary>
[Serializable]
internal class TCompanyRow : CRow, ICloneable, IComparable, ISyncRow
{
	#region Public methods
	//
	// Public methods
	//
	public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
	{
		// Every instance returns the same static list, so a change in column metadata is seen by
		// all rows. The list has 22 entries in the order used throughout the class. ID is the only
		// entry whose fourteenth argument is true. Status is the only entry that names an enum
		// type, ECompanyStatus, in its last string argument.
		return ColumnsDescription;
	}
	#endregion Public methods

	//
	// Static members
	//
	public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(new CColumnSchema[]
		{
			new CColumnSchema("ID", EDataBaseTypes.Int64, "ID", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "Вилучений?", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Name", EDataBaseTypes.String, "Назва", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Description", EDataBaseTypes.Text, "Опис", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Phones", EDataBaseTypes.String, "Телефони", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Fax", EDataBaseTypes.String, "Факси", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Email", EDataBaseTypes.String, "Електропошта", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("URL", EDataBaseTypes.String, "Веб-адреси", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Cash", EDataBaseTypes.Double, "Грошей на рахунку", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Country", EDataBaseTypes.String, "Країна", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("State", EDataBaseTypes.String, "Область", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Region", EDataBaseTypes.String, "Район", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("City", EDataBaseTypes.String, "Місто", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Address", EDataBaseTypes.String, "Адреса", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("IconTxt", EDataBaseTypes.Text, "Іконка", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("ShareInfo", EDataBaseTypes.Boolean, "Дозволити іншим компаніям бачити інформацію про цю компанію", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Lat", EDataBaseTypes.Double, "Положення головного офісу, Lat", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Lng", EDataBaseTypes.Double, "Положення головного офісу, Lng", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("RegDate", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Status", EDataBaseTypes.Byte, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "ECompanyStatus", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
		});
	//
	// Constructors
	//
	public TCompanyRow()
	{
	}

	/// <summary>
	/// Builds a row from the current record of a data reader. Both the current and the original
	/// copy of each column get the same value, so a freshly read row has nothing to revert.
	/// </summary>
	[DataConstructor]
	public TCompanyRow(IDataRecord pReader)
	{
		// Columns are matched by name and not by position, so the query may return them in any
		// order or return only some of them. A string column that is absent from the record stays
		// null, while a string column that is present but NULL becomes "".
		for (int i = 0; i < pReader.FieldCount; ++i)
		{
			String lColumnName = pReader.GetName(i);
			switch (lColumnName) {
				// The double assignment is what makes the snapshot equal the loaded value. A NULL
				// ID gives 0, for example.
				case "ID": mID = _mID = (pReader.IsDBNull(i) ? 0L : pReader.GetInt64(i)); break;
				// A NULL Deleted reads as false because of the short-circuit: GetBoolean is
				// reached only when IsDBNull returned false.
				case "Deleted": mDeleted = _mDeleted = (!pReader.IsDBNull(i) && pReader.GetBoolean(i)); break;
				case "Revision": mRevision = _mRevision = (pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i)); break;
				case "CompanyID": mCompanyID = _mCompanyID = (pReader.IsDBNull(i) ? 0L : pReader.GetInt64(i)); break;
				// The chained assignment also overwrites the local lColumnName. This has no effect
				// on matching, because the switch has already been evaluated for this column.
				case "Name": mName = _mName = lColumnName = (pReader.IsDBNull(i) ? "" : pReader.GetString(i)); break;
				case "Description": mDescription = _mDescription = lColumnName = (pReader.IsDBNull(i) ? "" : pReader.GetString(i)); break;
				case "Phones": mPhones = _mPhones = lColumnName = (pReader.IsDBNull(i) ? "" : pReader.GetString(i)); break;
				case "Fax": mFax = _mFax = lColumnName = (pReader.IsDBNull(i) ? "" : pReader.GetString(i)); break;
				case "Email": mEmail = _mEmail = lColumnName = (pReader.IsDBNull(i) ? "" : pReader.GetString(i)); break;
				case "URL": mURL = _mURL = lColumnName = (pReader.IsDBNull(i) ? "" : pReader.GetString(i)); break;
				// A NULL Cash reads as 0.0, the same as a stored zero, so the two cases cannot be
				// told apart after loading.
				case "Cash": mCash = _mCash = (pReader.IsDBNull(i) ? 0.0 : pReader.GetDouble(i)); break;
				case "Country": mCountry = _mCountry = lColumnName = (pReader.IsDBNull(i) ? "" : pReader.GetString(i)); break;
				case "State": mState = _mState = lColumnName = (pReader.IsDBNull(i) ? "" : pReader.GetString(i)); break;
				case "Region": mRegion = _mRegion = lColumnName = (pReader.IsDBNull(i) ? "" : pReader.GetString(i)); break;
				case "City": mCity = _mCity = lColumnName = (pReader.IsDBNull(i) ? "" : pReader.GetString(i)); break;
				case "Address": mAddress = _mAddress = lColumnName = (pReader.IsDBNull(i) ? "" : pReader.GetString(i)); break;
				case "IconTxt": mIconTxt = _mIconTxt = lColumnName = (pReader.IsDBNull(i) ? "" : pReader.GetString(i)); break;
				case "ShareInfo": mShareInfo = _mShareInfo = (!pReader.IsDBNull(i) && pReader.GetBoolean(i)); break;
				case "Lat": mLat = _mLat = (pReader.IsDBNull(i) ? 0.0 : pReader.GetDouble(i)); break;
				case "Lng": mLng = _mLng = (pReader.IsDBNull(i) ? 0.0 : pReader.GetDouble(i)); break;
				// A NULL RegDate becomes DateTime.MinValue. Callers that need to detect a missing
				// date have to compare against that value.
				case "RegDate": mRegDate = _mRegDate = (pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i)); break;
				// Status is read as a byte and cast to the enum. A NULL gives status 0, and a byte
				// with no named enum member is kept as its numeric value.
				case "Status": mStatus = _mStatus = (pReader.IsDBNull(i) ? 0 : (ECompanyStatus)pReader.GetByte(i)); break;

				// Columns that this class does not know, such as extra columns from a join, are
				// skipped without error.
				default: break;
				}
		}
		// Set after the loop so that the row starts in the Normal state whatever the switch did.
		__mRowState__ = ERowState.Normal;
	}

	/// <summary>
	/// The copy is made by CopyTo. That method assigns the current values through the property
	/// setters and then overwrites the row state with the source's state, so the clone ends with
	/// the same state as the source.
	/// </summary>
	public TCompanyRow(TCompanyRow pRow)
	{
		pRow.CopyTo(this);
	}
	#region columns declarations
	/// <summary>
	/// Setting ID changes only the current value. Delete and Update keep addressing the database
	/// row by the ID held in the snapshot until Insert, Update, MakeNormal or Replace refreshes it.
	/// </summary>
	[Browsable(false)]
	[Description("ID")]
	[Category("")]
	[ReadOnly(false)]
	public Int64 ID
	{
		get{ return mID; }
		set {
			// Modify is called on every assignment before the field changes, even when the new
			// value equals the old one.
			Modify();
			mID = value;
		}
	}
	/// <summary>
	/// This is an ordinary column value. Setting it writes nothing by itself, while Delete removes
	/// the database row with an SQL delete and does not touch this flag.
	/// </summary>
	[Browsable(false)]
	[Description("Вилучений?")]
	[Category("")]
	[ReadOnly(false)]
	public Boolean Deleted
	{
		get{ return mDeleted; }
		set {
			Modify();
			mDeleted = value;
		}
	}
	/// <summary>
	/// This class never increments Revision. Insert and Update write whatever value the caller has
	/// set.
	/// </summary>
	[Browsable(false)]
	[Description("Revision")]
	[Category("")]
	[ReadOnly(false)]
	public Int32 Revision
	{
		get{ return mRevision; }
		set {
			Modify();
			mRevision = value;
		}
	}
	/// <summary>
	/// Stored as a separate Int64 column that is unrelated to the ID key in this class.
	/// </summary>
	[Browsable(false)]
	[Description("")]
	[Category("")]
	[ReadOnly(false)]
	public Int64 CompanyID
	{
		get{ return mCompanyID; }
		set {
			Modify();
			mCompanyID = value;
		}
	}
	/// <summary>
	/// Strings read as NULL become "", but a string assigned here may be null. Insert and Update
	/// pass that null straight to the command parameters.
	/// </summary>
	[Browsable(false)]
	[Description("Назва")]
	[Category("")]
	[ReadOnly(false)]
	public String Name
	{
		get{ return mName; }
		set {
			Modify();
			mName = value;
		}
	}
	[Browsable(false)]
	[Description("Опис")]
	[Category("")]
	[ReadOnly(false)]
	public String Description
	{
		get{ return mDescription; }
		set {
			Modify();
			mDescription = value;
		}
	}
	[Browsable(false)]
	[Description("Телефони")]
	[Category("")]
	[ReadOnly(false)]
	public String Phones
	{
		get{ return mPhones; }
		set {
			Modify();
			mPhones = value;
		}
	}
	[Browsable(false)]
	[Description("Факси")]
	[Category("")]
	[ReadOnly(false)]
	public String Fax
	{
		get{ return mFax; }
		set {
			Modify();
			mFax = value;
		}
	}
	[Browsable(false)]
	[Description("Електропошта")]
	[Category("")]
	[ReadOnly(false)]
	public String Email
	{
		get{ return mEmail; }
		set {
			Modify();
			mEmail = value;
		}
	}
	[Browsable(false)]
	[Description("Веб-адреси")]
	[Category("")]
	[ReadOnly(false)]
	public String URL
	{
		get{ return mURL; }
		set {
			Modify();
			mURL = value;
		}
	}
	/// <summary>
	/// Held as a double in memory and declared as Double in the schema list.
	/// </summary>
	[Browsable(false)]
	[Description("Грошей на рахунку")]
	[Category("")]
	[ReadOnly(false)]
	public Double Cash
	{
		get{ return mCash; }
		set {
			Modify();
			mCash = value;
		}
	}
	[Browsable(false)]
	[Description("Країна")]
	[Category("")]
	[ReadOnly(false)]
	public String Country
	{
		get{ return mCountry; }
		set {
			Modify();
			mCountry = value;
		}
	}
	[Browsable(false)]
	[Description("Область")]
	[Category("")]
	[ReadOnly(false)]
	public String State
	{
		get{ return mState; }
		set {
			Modify();
			mState = value;
		}
	}
	[Browsable(false)]
	[Description("Район")]
	[Category("")]
	[ReadOnly(false)]
	public String Region
	{
		get{ return mRegion; }
		set {
			Modify();
			mRegion = value;
		}
	}
	[Browsable(false)]
	[Description("Місто")]
	[Category("")]
	[ReadOnly(false)]
	public String City
	{
		get{ return mCity; }
		set {
			Modify();
			mCity = value;
		}
	}
	[Browsable(false)]
	[Description("Адреса")]
	[Category("")]
	[ReadOnly(false)]
	public String Address
	{
		get{ return mAddress; }
		set {
			Modify();
			mAddress = value;
		}
	}
	/// <summary>
	/// Read as a string like the other text columns. ToString shortens it to 32 characters.
	/// </summary>
	[Browsable(false)]
	[Description("Іконка")]
	[Category("")]
	[ReadOnly(false)]
	public String IconTxt
	{
		get{ return mIconTxt; }
		set {
			Modify();
			mIconTxt = value;
		}
	}
	[Browsable(false)]
	[Description("Дозволити іншим компаніям бачити інформацію про цю компанію")]
	[Category("")]
	[ReadOnly(false)]
	public Boolean ShareInfo
	{
		get{ return mShareInfo; }
		set {
			Modify();
			mShareInfo = value;
		}
	}
	/// <summary>
	/// A NULL value in the database loads as 0.0, so an unset position reads as 0.0 for both Lat
	/// and Lng.
	/// </summary>
	[Browsable(false)]
	[Description("Положення головного офісу, Lat")]
	[Category("")]
	[ReadOnly(false)]
	public Double Lat
	{
		get{ return mLat; }
		set {
			Modify();
			mLat = value;
		}
	}
	[Browsable(false)]
	[Description("Положення головного офісу, Lng")]
	[Category("")]
	[ReadOnly(false)]
	public Double Lng
	{
		get{ return mLng; }
		set {
			Modify();
			mLng = value;
		}
	}
	/// <summary>
	/// DateTime.MinValue here means either a NULL read from the database or a row whose date was
	/// never set.
	/// </summary>
	[Browsable(false)]
	[Description("")]
	[Category("")]
	[ReadOnly(false)]
	public DateTime RegDate
	{
		get{ return mRegDate; }
		set {
			Modify();
			mRegDate = value;
		}
	}
	/// <summary>
	/// The enum is held in memory, and the reader constructor casts the stored byte into it.
	/// </summary>
	[Browsable(false)]
	[Description("")]
	[Category("")]
	[ReadOnly(false)]
	public ECompanyStatus Status
	{
		get{ return mStatus; }
		set {
			Modify();
			mStatus = value;
		}
	}
	#endregion

	#region interface
	/// <summary>
	/// Gives access to columns by name, as needed by code that works from ColumnsDescription. The
	/// getter boxes value types, so "Cash" returns a boxed Double.
	/// </summary>
	public object this[string pColName]
	{
		get
		{
			// Names are case-sensitive. "id" falls through to the default branch and throws.
			switch(pColName)
			{
				case "ID": return mID;
				case "Deleted": return mDeleted;
				case "Revision": return mRevision;
				case "CompanyID": return mCompanyID;
				case "Name": return mName;
				case "Description": return mDescription;
				case "Phones": return mPhones;
				case "Fax": return mFax;
				case "Email": return mEmail;
				case "URL": return mURL;
				case "Cash": return mCash;
				case "Country": return mCountry;
				case "State": return mState;
				case "Region": return mRegion;
				case "City": return mCity;
				case "Address": return mAddress;
				case "IconTxt": return mIconTxt;
				case "ShareInfo": return mShareInfo;
				case "Lat": return mLat;
				case "Lng": return mLng;
				case "RegDate": return mRegDate;
				case "Status": return mStatus;
				default: throw new ArgumentException("Column with name " + pColName + " does not exists");
			}
		}
		// The setter writes the backing field directly and does not call Modify, unlike the typed
		// properties.
		set
		{
			switch(pColName)
			{
				// The casts unbox, so the boxed type must match exactly. A boxed Int32 of 5 passed
				// for "ID" throws InvalidCastException, because it cannot be unboxed as Int64.
				case "ID": mID = (Int64)value; break;
				case "Deleted": mDeleted = (Boolean)value; break;
				case "Revision": mRevision = (Int32)value; break;
				case "CompanyID": mCompanyID = (Int64)value; break;
				case "Name": mName = (String)value; break;
				case "Description": mDescription = (String)value; break;
				case "Phones": mPhones = (String)value; break;
				case "Fax": mFax = (String)value; break;
				case "Email": mEmail = (String)value; break;
				case "URL": mURL = (String)value; break;
				case "Cash": mCash = (Double)value; break;
				case "Country": mCountry = (String)value; break;
				case "State": mState = (String)value; break;
				case "Region": mRegion = (String)value; break;
				case "City": mCity = (String)value; break;
				case "Address": mAddress = (String)value; break;
				case "IconTxt": mIconTxt = (String)value; break;
				case "ShareInfo": mShareInfo = (Boolean)value; break;
				case "Lat": mLat = (Double)value; break;
				case "Lng": mLng = (Double)value; break;
				case "RegDate": mRegDate = (DateTime)value; break;
				case "Status": mStatus = (ECompanyStatus)value; break;
				default: throw new ArgumentException("Column with name " + pColName + " does not exists");
			}
		}
	}
	#endregion interface

    /// <summary>
    /// Copies every snapshot value back into the current value, which undoes property and indexer
    /// edits made since the last load or save. The row state is not changed here.
    /// </summary>
    public override void RevertChanges()
    {
        mID = _mID;
        mDeleted = _mDeleted;
        mRevision = _mRevision;
        mCompanyID = _mCompanyID;
        mName = _mName;
        mDescription = _mDescription;
        mPhones = _mPhones;
        mFax = _mFax;
        mEmail = _mEmail;
        mURL = _mURL;
        mCash = _mCash;
        mCountry = _mCountry;
        mState = _mState;
        mRegion = _mRegion;
        mCity = _mCity;
        mAddress = _mAddress;
        mIconTxt = _mIconTxt;
        mShareInfo = _mShareInfo;
        mLat = _mLat;
        mLng = _mLng;
        mRegDate = _mRegDate;
        mStatus = _mStatus;
    }
	#region IDataSet Member
	/// <summary>
	/// Opens its own connection with the argument true, where the write methods pass false. It
	/// returns a new row object and leaves this instance unchanged.
	/// </summary>
	public CRow SelectRow(Int64 pID)
	{
		using(IDataConnection lConnection = CConnectionSource.GetConnection(true))
		{
			return SelectRow(lConnection, pID);
		}
	}
	public CRow SelectRow(IDataConnection pConnection, Int64 pID)
	{
		// The key is sent as a parameter. Its name is joined to the connection's own prefix so
		// that the same text works with each kind of connection.
		CSqlCommand lCommand = new CSqlCommand("select * from TCompany where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
		lCommand.Params.Add("___PKEY___", pID);
		CEventList<TCompanyRow> lRows = pConnection.Query<TCompanyRow>(lCommand);
		// Returns null when no row matches. If several rows match, only the first one returned by
		// Query is used.
		if(lRows.Count <= 0)
			return null;
		return lRows[0];
	}
	public override void Delete()
	{
		using(IDataConnection lConnection = CConnectionSource.GetConnection(false))
		{
			Delete(lConnection);
		}
	}
	/// <summary>
	/// The where clause uses the snapshot ID, so a row whose ID was changed but not saved still
	/// deletes the record it was loaded from. Fields and row state are left as they are after the
	/// delete.
	/// </summary>
	public override void Delete(IDataConnection pConnection)
	{
		CSqlCommand lCommand = new CSqlCommand("delete from TCompany where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
		lCommand.Params.Add("___PKEY___", _mID);
		pConnection.Execute(lCommand);
	}
	public override void Insert()
	{
		using(IDataConnection lConnection = CConnectionSource.GetConnection(false))
		{
			Insert(lConnection);
		}
	}
	/// <summary>
	/// Writes all 22 columns, ID included, so the caller has to assign ID first. Parameter names
	/// are lower case and carry the connection's prefix in the SQL text.
	/// </summary>
	public override void Insert(IDataConnection pConnection)
	{
		CSqlCommand lCommand = new CSqlCommand("insert into TCompany " + 
			"(ID, " + 
			" Deleted, " + 
			" Revision, " + 
			" CompanyID, " + 
			" Name, " + 
			" Description, " + 
			" Phones, " + 
			" Fax, " + 
			" Email, " + 
			" URL, " + 
			" Cash, " + 
			" Country, " + 
			" State, " + 
			" Region, " + 
			" City, " + 
			" Address, " + 
			" IconTxt, " + 
			" ShareInfo, " + 
			" Lat, " + 
			" Lng, " + 
			" RegDate, " + 
			" Status" + 
			") VALUES (" + 
			pConnection.ProcedureParamPrefix + "id, " + 
			pConnection.ProcedureParamPrefix + "deleted, " + 
			pConnection.ProcedureParamPrefix + "revision, " + 
			pConnection.ProcedureParamPrefix + "companyid, " + 
			pConnection.ProcedureParamPrefix + "name, " + 
			pConnection.ProcedureParamPrefix + "description, " + 
			pConnection.ProcedureParamPrefix + "phones, " + 
			pConnection.ProcedureParamPrefix + "fax, " + 
			pConnection.ProcedureParamPrefix + "email, " + 
			pConnection.ProcedureParamPrefix + "url, " + 
			pConnection.ProcedureParamPrefix + "cash, " + 
			pConnection.ProcedureParamPrefix + "country, " + 
			pConnection.ProcedureParamPrefix + "state, " + 
			pConnection.ProcedureParamPrefix + "region, " + 
			pConnection.ProcedureParamPrefix + "city, " + 
			pConnection.ProcedureParamPrefix + "address, " + 
			pConnection.ProcedureParamPrefix + "icontxt, " + 
			pConnection.ProcedureParamPrefix + "shareinfo, " + 
			pConnection.ProcedureParamPrefix + "lat, " + 
			pConnection.ProcedureParamPrefix + "lng, " + 
			pConnection.ProcedureParamPrefix + "regdate, " + 
			pConnection.ProcedureParamPrefix + "status" + 
			")");
		// Each parameter name here must match a placeholder in the statement above, with the
		// prefix left out.
		lCommand.Params.Add("id", mID);
		lCommand.Params.Add("deleted", mDeleted);
		lCommand.Params.Add("revision", mRevision);
		lCommand.Params.Add("companyid", mCompanyID);
		lCommand.Params.Add("name", mName);
		lCommand.Params.Add("description", mDescription);
		lCommand.Params.Add("phones", mPhones);
		lCommand.Params.Add("fax", mFax);
		lCommand.Params.Add("email", mEmail);
		lCommand.Params.Add("url", mURL);
		lCommand.Params.Add("cash", mCash);
		lCommand.Params.Add("country", mCountry);
		lCommand.Params.Add("state", mState);
		lCommand.Params.Add("region", mRegion);
		lCommand.Params.Add("city", mCity);
		lCommand.Params.Add("address", mAddress);
		lCommand.Params.Add("icontxt", mIconTxt);
		lCommand.Params.Add("shareinfo", mShareInfo);
		lCommand.Params.Add("lat", mLat);
		lCommand.Params.Add("lng", mLng);
		lCommand.Params.Add("regdate", mRegDate);
		lCommand.Params.Add("status", mStatus);
		// If Execute throws, the lines below are never reached, so the snapshot and the row state
		// stay as they were before the call.
		pConnection.Execute(lCommand);
		// After a successful write the current values become the new baseline, so RevertChanges no
		// longer undoes the saved edits.
		_mID = mID;
		_mDeleted = mDeleted;
		_mRevision = mRevision;
		_mCompanyID = mCompanyID;
		_mName = mName;
		_mDescription = mDescription;
		_mPhones = mPhones;
		_mFax = mFax;
		_mEmail = mEmail;
		_mURL = mURL;
		_mCash = mCash;
		_mCountry = mCountry;
		_mState = mState;
		_mRegion = mRegion;
		_mCity = mCity;
		_mAddress = mAddress;
		_mIconTxt = mIconTxt;
		_mShareInfo = mShareInfo;
		_mLat = mLat;
		_mLng = mLng;
		_mRegDate = mRegDate;
		_mStatus = mStatus;
		// Marks the row as matching the database after the insert.
		__mRowState__ = ERowState.Normal;
	}
	public override void Replace()
	{
		using(IDataConnection lConnection = CConnectionSource.GetConnection(false))
		{
			Replace(lConnection);
		}
	}
	/// <summary>
	/// Existence is checked by the current ID. Update targets the key through _mID, so _mID is
	/// set to the current ID first. Check and write are two separate commands.
	/// </summary>
	public override void Replace(IDataConnection pConnection)
	{
		// Both the lookup and the write run on the same connection that the caller passed in.
		if(SelectRow(pConnection, ID) == null) Insert(pConnection);
		else { _mID = mID; Update(pConnection); }
	}
	public override void Update()
	{
		using(IDataConnection lConnection = CConnectionSource.GetConnection(false))
		{
			Update(lConnection);
		}
	}
	/// <summary>
	/// ID does not appear among the assigned columns. The row is found through the ___PKEY___
	/// parameter, which holds the snapshot ID.
	/// </summary>
	public override void Update(IDataConnection pConnection)
	{
		CSqlCommand lCommand = new CSqlCommand("update TCompany set " + 
			" Deleted=" + pConnection.ProcedureParamPrefix + "deleted, " +
			" Revision=" + pConnection.ProcedureParamPrefix + "revision, " +
			" CompanyID=" + pConnection.ProcedureParamPrefix + "companyid, " +
			" Name=" + pConnection.ProcedureParamPrefix + "name, " +
			" Description=" + pConnection.ProcedureParamPrefix + "description, " +
			" Phones=" + pConnection.ProcedureParamPrefix + "phones, " +
			" Fax=" + pConnection.ProcedureParamPrefix + "fax, " +
			" Email=" + pConnection.ProcedureParamPrefix + "email, " +
			" URL=" + pConnection.ProcedureParamPrefix + "url, " +
			" Cash=" + pConnection.ProcedureParamPrefix + "cash, " +
			" Country=" + pConnection.ProcedureParamPrefix + "country, " +
			" State=" + pConnection.ProcedureParamPrefix + "state, " +
			" Region=" + pConnection.ProcedureParamPrefix + "region, " +
			" City=" + pConnection.ProcedureParamPrefix + "city, " +
			" Address=" + pConnection.ProcedureParamPrefix + "address, " +
			" IconTxt=" + pConnection.ProcedureParamPrefix + "icontxt, " +
			" ShareInfo=" + pConnection.ProcedureParamPrefix + "shareinfo, " +
			" Lat=" + pConnection.ProcedureParamPrefix + "lat, " +
			" Lng=" + pConnection.ProcedureParamPrefix + "lng, " +
			" RegDate=" + pConnection.ProcedureParamPrefix + "regdate, " +
			" Status=" + pConnection.ProcedureParamPrefix + "status" +
			" where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
		lCommand.Params.Add("deleted", mDeleted);
		lCommand.Params.Add("revision", mRevision);
		lCommand.Params.Add("companyid", mCompanyID);
		lCommand.Params.Add("name", mName);
		lCommand.Params.Add("description", mDescription);
		lCommand.Params.Add("phones", mPhones);
		lCommand.Params.Add("fax", mFax);
		lCommand.Params.Add("email", mEmail);
		lCommand.Params.Add("url", mURL);
		lCommand.Params.Add("cash", mCash);
		lCommand.Params.Add("country", mCountry);
		lCommand.Params.Add("state", mState);
		lCommand.Params.Add("region", mRegion);
		lCommand.Params.Add("city", mCity);
		lCommand.Params.Add("address", mAddress);
		lCommand.Params.Add("icontxt", mIconTxt);
		lCommand.Params.Add("shareinfo", mShareInfo);
		lCommand.Params.Add("lat", mLat);
		lCommand.Params.Add("lng", mLng);
		lCommand.Params.Add("regdate", mRegDate);
		lCommand.Params.Add("status", mStatus);
		// The key comes from the snapshot. Changing the ID property alone therefore neither moves
		// the update to another row nor renames the key column.
		lCommand.Params.Add("___PKEY___", _mID);
		// As in Insert, a failing Execute skips the snapshot refresh below, so the pending edits
		// can still be retried or reverted.
		pConnection.Execute(lCommand);
		// Once the update has succeeded, the snapshot ID takes the current ID, and later commands
		// address the row by that value.
		_mID = mID;
		_mDeleted = mDeleted;
		_mRevision = mRevision;
		_mCompanyID = mCompanyID;
		_mName = mName;
		_mDescription = mDescription;
		_mPhones = mPhones;
		_mFax = mFax;
		_mEmail = mEmail;
		_mURL = mURL;
		_mCash = mCash;
		_mCountry = mCountry;
		_mState = mState;
		_mRegion = mRegion;
		_mCity = mCity;
		_mAddress = mAddress;
		_mIconTxt = mIconTxt;
		_mShareInfo = mShareInfo;
		_mLat = mLat;
		_mLng = mLng;
		_mRegDate = mRegDate;
		_mStatus = mStatus;
		__mRowState__ = ERowState.Normal;
	}
	#endregion

	//
	// Overrides CBase
	//
	public override string ToString()
	{
		// Description and IconTxt are shortened to their first 32 characters and shown as "" when
		// null. A 40-character description prints only its first 32 characters, while every other
		// column prints in full.
		return String.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; Name={4}; Description={5}; Phones={6}; Fax={7}; Email={8}; URL={9}; Cash={10}; Country={11}; State={12}; Region={13}; City={14}; Address={15}; IconTxt={16}; ShareInfo={17}; Lat={18}; Lng={19}; RegDate={20}; Status={21}; ", mID, mDeleted, mRevision, mCompanyID, mName, mDescription == null ? "" : (mDescription.Length <= 32 ? mDescription : mDescription.Substring(0, 32)), mPhones, mFax, mEmail, mURL, mCash, mCountry, mState, mRegion, mCity, mAddress, mIconTxt == null ? "" : (mIconTxt.Length <= 32 ? mIconTxt : mIconTxt.Substring(0, 32)), mShareInfo, mLat, mLng, mRegDate, mStatus);
	}

	#region Copy 
	/// <summary>
	/// Copies both the current value and the snapshot of each column, then RowTag, and copies the
	/// row state last. The current values go through the target's property setters, which call
	/// Modify. The final state assignment then makes the target's state equal to the source's.
	/// </summary>
	public void CopyTo(TCompanyRow pTCompanyRow)
	{
		pTCompanyRow.ID = ID;
		pTCompanyRow._mID = _mID;
		pTCompanyRow.Deleted = Deleted;
		pTCompanyRow._mDeleted = _mDeleted;
		pTCompanyRow.Revision = Revision;
		pTCompanyRow._mRevision = _mRevision;
		pTCompanyRow.CompanyID = CompanyID;
		pTCompanyRow._mCompanyID = _mCompanyID;
		pTCompanyRow.Name = Name;
		pTCompanyRow._mName = _mName;
		pTCompanyRow.Description = Description;
		pTCompanyRow._mDescription = _mDescription;
		pTCompanyRow.Phones = Phones;
		pTCompanyRow._mPhones = _mPhones;
		pTCompanyRow.Fax = Fax;
		pTCompanyRow._mFax = _mFax;
		pTCompanyRow.Email = Email;
		pTCompanyRow._mEmail = _mEmail;
		pTCompanyRow.URL = URL;
		pTCompanyRow._mURL = _mURL;
		pTCompanyRow.Cash = Cash;
		pTCompanyRow._mCash = _mCash;
		pTCompanyRow.Country = Country;
		pTCompanyRow._mCountry = _mCountry;
		pTCompanyRow.State = State;
		pTCompanyRow._mState = _mState;
		pTCompanyRow.Region = Region;
		pTCompanyRow._mRegion = _mRegion;
		pTCompanyRow.City = City;
		pTCompanyRow._mCity = _mCity;
		pTCompanyRow.Address = Address;
		pTCompanyRow._mAddress = _mAddress;
		pTCompanyRow.IconTxt = IconTxt;
		pTCompanyRow._mIconTxt = _mIconTxt;
		pTCompanyRow.ShareInfo = ShareInfo;
		pTCompanyRow._mShareInfo = _mShareInfo;
		pTCompanyRow.Lat = Lat;
		pTCompanyRow._mLat = _mLat;
		pTCompanyRow.Lng = Lng;
		pTCompanyRow._mLng = _mLng;
		pTCompanyRow.RegDate = RegDate;
		pTCompanyRow._mRegDate = _mRegDate;
		pTCompanyRow.Status = Status;
		pTCompanyRow._mStatus = _mStatus;
		pTCompanyRow.RowTag = RowTag;
		pTCompanyRow.__mRowState__ = __mRowState__;
	}

	/// <summary>
	/// Does nothing when pRow is not a TCompanyRow, so a mismatched target is left unchanged
	/// without an error.
	/// </summary>
	public void CopyTo(CRow pRow)
	{
		if (pRow is TCompanyRow)
			CopyTo((TCompanyRow)pRow);
	}

	/// <summary>
	/// Builds a new row that holds this row's snapshot as its current values. The object
	/// initializer runs the property setters and then sets the state to Normal last. The new row's
	/// own snapshot fields are not assigned, so they keep their type defaults.
	/// </summary>
	public CRow GetOriginalRow()
	{
		return new TCompanyRow()
		{
			ID = _mID,
			Deleted = _mDeleted,
			Revision = _mRevision,
			CompanyID = _mCompanyID,
			Name = _mName,
			Description = _mDescription,
			Phones = _mPhones,
			Fax = _mFax,
			Email = _mEmail,
			URL = _mURL,
			Cash = _mCash,
			Country = _mCountry,
			State = _mState,
			Region = _mRegion,
			City = _mCity,
			Address = _mAddress,
			IconTxt = _mIconTxt,
			ShareInfo = _mShareInfo,
			Lat = _mLat,
			Lng = _mLng,
			RegDate = _mRegDate,
			Status = _mStatus,
			RowTag = RowTag,
			__mRowState__ = ERowState.Normal
		};
	}

	/// <summary>
	/// Reads the snapshot value by name. Unlike the indexer, an unknown name raises a plain
	/// Exception and not an ArgumentException.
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
			case "Phones":
				return _mPhones;
			case "Fax":
				return _mFax;
			case "Email":
				return _mEmail;
			case "URL":
				return _mURL;
			case "Cash":
				return _mCash;
			case "Country":
				return _mCountry;
			case "State":
				return _mState;
			case "Region":
				return _mRegion;
			case "City":
				return _mCity;
			case "Address":
				return _mAddress;
			case "IconTxt":
				return _mIconTxt;
			case "ShareInfo":
				return _mShareInfo;
			case "Lat":
				return _mLat;
			case "Lng":
				return _mLng;
			case "RegDate":
				return _mRegDate;
			case "Status":
				return _mStatus;
			default:
				throw new Exception("Column " + pColName + " does not exists");
		}
	}

	////////////////////////////////////////IClonable
	public object Clone() { return new TCompanyRow(this); }
	////////////////////////////////////////IComparable
	public int CompareTo(object pRow)
	{
		// The result is not an ordering. It is -1 for null or any other type, and otherwise the
		// number of columns whose values differ, from 0 to 22.
		TCompanyRow lTCompanyRow = pRow as TCompanyRow;
		if (lTCompanyRow == null)
			return -1;
		int lResult = 0;
		// Example: two rows that differ only in Name and Cash give 2, and identical rows give 0.
		// String columns are compared by value with the string equality operator.
		if (ID != lTCompanyRow.ID) lResult++;
		if (Deleted != lTCompanyRow.Deleted) lResult++;
		if (Revision != lTCompanyRow.Revision) lResult++;
		if (CompanyID != lTCompanyRow.CompanyID) lResult++;
		if (Name != lTCompanyRow.Name) lResult++;
		if (Description != lTCompanyRow.Description) lResult++;
		if (Phones != lTCompanyRow.Phones) lResult++;
		if (Fax != lTCompanyRow.Fax) lResult++;
		if (Email != lTCompanyRow.Email) lResult++;
		if (URL != lTCompanyRow.URL) lResult++;
		if (Cash != lTCompanyRow.Cash) lResult++;
		if (Country != lTCompanyRow.Country) lResult++;
		if (State != lTCompanyRow.State) lResult++;
		if (Region != lTCompanyRow.Region) lResult++;
		if (City != lTCompanyRow.City) lResult++;
		if (Address != lTCompanyRow.Address) lResult++;
		if (IconTxt != lTCompanyRow.IconTxt) lResult++;
		if (ShareInfo != lTCompanyRow.ShareInfo) lResult++;
		if (Lat != lTCompanyRow.Lat) lResult++;
		if (Lng != lTCompanyRow.Lng) lResult++;
		if (RegDate != lTCompanyRow.RegDate) lResult++;
		if (Status != lTCompanyRow.Status) lResult++;
		return lResult;
	}
	#endregion Copy
    /// <summary>
    /// Accepts the current values as the new baseline without any database write, then marks the
    /// row Normal. RevertChanges afterwards restores these values.
    /// </summary>
    public override void MakeNormal()
    {
        _mID = mID;
        _mDeleted = mDeleted;
        _mRevision = mRevision;
        _mCompanyID = mCompanyID;
        _mName = mName;
        _mDescription = mDescription;
        _mPhones = mPhones;
        _mFax = mFax;
        _mEmail = mEmail;
        _mURL = mURL;
        _mCash = mCash;
        _mCountry = mCountry;
        _mState = mState;
        _mRegion = mRegion;
        _mCity = mCity;
        _mAddress = mAddress;
        _mIconTxt = mIconTxt;
        _mShareInfo = mShareInfo;
        _mLat = mLat;
        _mLng = mLng;
        _mRegDate = mRegDate;
        _mStatus = mStatus;
        __mRowState__ = ERowState.Normal;

    }

    #region columns values
    /// <summary>
    /// Current values, changed by the property setters, the indexer and the copy methods, and
    /// written by Insert and Update.
    /// </summary>
    private Int64 mID;
	private Boolean mDeleted;
	private Int32 mRevision;
	private Int64 mCompanyID;
	private String mName;
	private String mDescription;
	private String mPhones;
	private String mFax;
	private String mEmail;
	private String mURL;
	private Double mCash;
	private String mCountry;
	private String mState;
	private String mRegion;
	private String mCity;
	private String mAddress;
	private String mIconTxt;
	private Boolean mShareInfo;
	private Double mLat;
	private Double mLng;
	private DateTime mRegDate;
	private ECompanyStatus mStatus;
	/// <summary>
	/// Snapshot of the last loaded or saved values. It is written by the reader constructor,
	/// Insert, Update, MakeNormal and CopyTo. It is read by RevertChanges, GetOriginalRow,
	/// GetOriginalValue, and by Delete and Update as the key.
	/// </summary>
	private Int64 _mID;
	private Boolean _mDeleted;
	private Int32 _mRevision;
	private Int64 _mCompanyID;
	private String _mName;
	private String _mDescription;
	private String _mPhones;
	private String _mFax;
	private String _mEmail;
	private String _mURL;
	private Double _mCash;
	private String _mCountry;
	private String _mState;
	private String _mRegion;
	private String _mCity;
	private String _mAddress;
	private String _mIconTxt;
	private Boolean _mShareInfo;
	private Double _mLat;
	private Double _mLng;
	private DateTime _mRegDate;
	private ECompanyStatus _mStatus;

    #endregion columns values

    #region ISyncRow Members

    /// <summary>
    /// The explicit interface implementation forwards to the base class's row state, so callers
    /// that see the row only as ISyncRow get the same state that the base class reports.
    /// </summary>
    ERowState ISyncRow.GetRowState()
    {
        return base.GetRowState();
    }

    #endregion
}
}
