/*
 * Maps the TClientKey database table to row objects and a table collection. TClientKeyRow holds
 * each column twice: a current value that the properties and indexer read and write, and an
 * original value. The reader constructor, Insert, Update and MakeNormal set the original values,
 * and RevertChanges copies them back. Writes use SQL whose parameter placeholders carry the
 * connection's prefix, and Delete and Update find the stored record by the original ID. TClientKey
 * offers static lookups by ID and a read of the whole table, each opening its own connection
 * unless one is passed in.
 */
using System;
using System.ComponentModel;
using System.Data;
using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.DataLib
{
  /// <summary>
  /// One TClientKey record. ICloneable goes through the copy constructor, IComparable counts
  /// differing columns, and ISyncRow forwards the row state.
  /// </summary>
  [Serializable]
  internal class TClientKeyRow : CRow, ICloneable, IComparable, ISyncRow
  {
    /// <summary>
    /// One schema entry per column, in the same order as the fields, the reader switch, the indexer
    /// and the SQL below, so a new column means changing all of these together. ID is the only
    /// entry with true in the fourteenth argument, and KeyText the only one with true in the tenth.
    /// </summary>
    public static readonly System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema> ColumnsDescription = 
      new System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema>(new CColumnSchema[]{
      new CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("Revision", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("KeyText", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("TransportList", EDataBaseTypes.Text, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("DateFrom", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("DateTo", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("Notes", EDataBaseTypes.Text, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("Enabled", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("Destination", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
      new CColumnSchema("CreatedUserID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),   });
    /// <summary>
    /// Returns the shared static list, so every row hands back the same instance.
    /// </summary>
    public System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema> GetColumnSchema()
    {
      return ColumnsDescription;
    }
    
    
    // members
    
    private long mID;
    /// <summary>
    /// Current values, mID above through mCreatedUserID. The properties and indexer read and write
    /// them, and Insert and Update send them to the database.
    /// </summary>
    private bool mDeleted;
    private int mRevision;
    private long mCompanyID;
    private string mKeyText;
    private string mTransportList;
    private DateTime mDateFrom;
    private DateTime mDateTo;
    private string mNotes;
    private bool mEnabled;
    private string mDestination;
    private long mCreatedUserID;
    
    
    /// <summary>
    /// Original values, as last read from or written to the database or accepted by MakeNormal.
    /// RevertChanges restores from them, and Delete and Update locate the stored record by _mID.
    /// The default constructor leaves them at 0, false, null and DateTime.MinValue.
    /// </summary>
    private long _mID;
    private bool _mDeleted;
    private int _mRevision;
    private long _mCompanyID;
    private string _mKeyText;
    private string _mTransportList;
    private DateTime _mDateFrom;
    private DateTime _mDateTo;
    private string _mNotes;
    private bool _mEnabled;
    private string _mDestination;
    private long _mCreatedUserID;
      
    /// <summary>
    ///  Constructor 
    /// </summary>
    public TClientKeyRow()
    {
      
    }
        
    /// <summary>
    ///  Datareader Constructor 
    /// </summary>
    /// <param name="pReader"></param>
    [DataConstructor]
    public TClientKeyRow(IDataRecord pReader)
    {
      // Columns are matched by name, so their order in the result does not matter. Names not in
      // the switch are skipped, and a column missing from the record leaves both copies at the
      // type default, which is null for strings rather than the empty string.
      for (int i = 0; i < pReader.FieldCount; i++)
      {
        string name = pReader.GetName(i);
        switch (name)
        {
          case "ID":
            // Each case stores the same value as both current and original, so a freshly read row
            // has nothing to revert. DBNull becomes 0, false, the empty string or
            // DateTime.MinValue.
            mID = _mID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
            break;
          case "Deleted":
            mDeleted = _mDeleted = pReader.IsDBNull(i) ? false : pReader.GetBoolean(i);
            break;
          case "Revision":
            mRevision = _mRevision = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i);
            break;
          case "CompanyID":
            mCompanyID = _mCompanyID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
            break;
          case "KeyText":
            // GetString serves both the String and the Text columns: KeyText, TransportList, Notes
            // and Destination.
            mKeyText = _mKeyText = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
            break;
          case "TransportList":
            mTransportList = _mTransportList = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
            break;
          case "DateFrom":
            // A NULL DateFrom or DateTo reads as DateTime.MinValue. Insert and Update later pass
            // that as a DateTime parameter, not as null, so MinValue here may stand for a NULL in
            // storage.
            mDateFrom = _mDateFrom = pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i);
            break;
          case "DateTo":
            mDateTo = _mDateTo = pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i);
            break;
          case "Notes":
            mNotes = _mNotes = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
            break;
          case "Enabled":
            mEnabled = _mEnabled = pReader.IsDBNull(i) ? false : pReader.GetBoolean(i);
            break;
          case "Destination":
            mDestination = _mDestination = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
            break;
          case "CreatedUserID":
            mCreatedUserID = _mCreatedUserID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
            break;
        } 
      } 
      // Set to Normal only after every column has been read. __mRowState__ is not declared in this
      // class.
      __mRowState__ = ERowState.Normal;
    } 
      
    /// <summary>
    ///  Copy Constructor 
    /// </summary>
    public TClientKeyRow(TClientKeyRow pRow) 
    {
      // All copying is delegated to the source's CopyTo, which also brings over the originals,
      // RowTag and row state.
      pRow.CopyTo(this);
    }
    
    /// <summary>
    /// ID
    /// </summary>
    [Browsable(false), Description(""), Category(""), ReadOnly(false)]
    public long ID 
    {
      get
      {
        return mID;
      }
      set
      {
        // Every property setter in this class calls Modify() before storing the new value. The
        // indexer setter and the reader constructor write the fields directly and do not call it.
        Modify();
        mID = value;
      }
    }
    
    /// <summary>
    /// Deleted
    /// </summary>
    [Browsable(false), Description(""), Category(""), ReadOnly(false)]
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
    
    /// <summary>
    /// Revision
    /// </summary>
    [Browsable(false), Description(""), Category(""), ReadOnly(false)]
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
    
    /// <summary>
    /// CompanyID
    /// </summary>
    [Browsable(false), Description(""), Category(""), ReadOnly(false)]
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
    
    /// <summary>
    /// KeyText
    /// </summary>
    [Browsable(false), Description(""), Category(""), ReadOnly(false)]
    public string KeyText 
    {
      get
      {
        return mKeyText;
      }
      set
      {
        Modify();
        mKeyText = value;
      }
    }
    
    /// <summary>
    /// TransportList
    /// </summary>
    [Browsable(false), Description(""), Category(""), ReadOnly(false)]
    public string TransportList 
    {
      get
      {
        return mTransportList;
      }
      set
      {
        Modify();
        mTransportList = value;
      }
    }
    
    /// <summary>
    /// DateFrom
    /// </summary>
    [Browsable(false), Description(""), Category(""), ReadOnly(false)]
    public DateTime DateFrom 
    {
      get
      {
        return mDateFrom;
      }
      set
      {
        Modify();
        mDateFrom = value;
      }
    }
    
    /// <summary>
    /// DateTo
    /// </summary>
    [Browsable(false), Description(""), Category(""), ReadOnly(false)]
    public DateTime DateTo 
    {
      get
      {
        return mDateTo;
      }
      set
      {
        Modify();
        mDateTo = value;
      }
    }
    
    /// <summary>
    /// Notes
    /// </summary>
    [Browsable(false), Description(""), Category(""), ReadOnly(false)]
    public string Notes 
    {
      get
      {
        return mNotes;
      }
      set
      {
        Modify();
        mNotes = value;
      }
    }
    
    /// <summary>
    /// Enabled
    /// </summary>
    [Browsable(false), Description(""), Category(""), ReadOnly(false)]
    public bool Enabled 
    {
      get
      {
        return mEnabled;
      }
      set
      {
        Modify();
        mEnabled = value;
      }
    }
    
    /// <summary>
    /// Destination
    /// </summary>
    [Browsable(false), Description(""), Category(""), ReadOnly(false)]
    public string Destination 
    {
      get
      {
        return mDestination;
      }
      set
      {
        Modify();
        mDestination = value;
      }
    }
    
    /// <summary>
    /// CreatedUserID
    /// </summary>
    [Browsable(false), Description(""), Category(""), ReadOnly(false)]
    public long CreatedUserID 
    {
      get
      {
        return mCreatedUserID;
      }
      set
      {
        Modify();
        mCreatedUserID = value;
      }
    }
    
    public object this[string pColName]
    {
      get
      {
        // Names are matched exactly and case-sensitively, and an unknown name throws
        // ArgumentException. Value types come back boxed, so callers cast to the schema type:
        // long, int, bool, DateTime or string.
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
          case "KeyText":
            return mKeyText;
          case "TransportList":
            return mTransportList;
          case "DateFrom":
            return mDateFrom;
          case "DateTo":
            return mDateTo;
          case "Notes":
            return mNotes;
          case "Enabled":
            return mEnabled;
          case "Destination":
            return mDestination;
          case "CreatedUserID":
            return mCreatedUserID;
          default:
            throw new ArgumentException("Column with name " + pColName + " does not exists");
        }
      }
      set
      {
        // Writes only the current field, without Modify() and without touching the original. The
        // casts are unboxing casts, so the value must be exactly the field's type: an int boxed
        // for "ID" throws InvalidCastException instead of widening to long.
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
          case "KeyText":
            mKeyText = (string)value;
            break;
          case "TransportList":
            mTransportList = (string)value;
            break;
          case "DateFrom":
            mDateFrom = (DateTime)value;
            break;
          case "DateTo":
            mDateTo = (DateTime)value;
            break;
          case "Notes":
            mNotes = (string)value;
            break;
          case "Enabled":
            mEnabled = (bool)value;
            break;
          case "Destination":
            mDestination = (string)value;
            break;
          case "CreatedUserID":
            mCreatedUserID = (long)value;
            break;
          default:
            throw new ArgumentException("Column with name " + pColName + " does not exists");
        }
      }
    }
    
    /// <summary>
    /// Revert changes made to row.
    /// </summary>
    public override void RevertChanges()
    {
      
      // Copies each original straight into its current field without the setters, so Modify() does
      // not run. The row state is not changed here.
      mID = _mID;
      mDeleted = _mDeleted;
      mRevision = _mRevision;
      mCompanyID = _mCompanyID;
      mKeyText = _mKeyText;
      mTransportList = _mTransportList;
      mDateFrom = _mDateFrom;
      mDateTo = _mDateTo;
      mNotes = _mNotes;
      mEnabled = _mEnabled;
      mDestination = _mDestination;
      mCreatedUserID = _mCreatedUserID;
    }
    
    
    /// <summary>
    /// Gets a row with target ID.
    /// </summary>
    /// <param name="pID"></param>
    /// <returns></returns>
    public CRow SelectRow(long pID)
    {
      // Read paths open the connection with true. The connection is disposed once the lookup
      // returns.
      using (IDataConnection dbConnection = CConnectionSource.GetConnection(true))
      {
        return SelectRow(dbConnection, pID);
      }
    }
    
    /// <summary>
    /// Gets a row with target ID.
    /// </summary>
    /// <param name="pID"></param>
    /// <returns></returns>
    public CRow SelectRow(IDataConnection pConnection, long pID)
    {
      // Looks up the ID passed in, not this row's own ID. The placeholder is the connection's
      // prefix plus ___PKEY___, giving "ID=@___PKEY___" for a prefix of "@", while the value is
      // added under the bare name.
      CSqlCommand cmd = new CSqlCommand(
        "select * from TClientKey where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
      
      cmd.Params.Add("___PKEY___", pID);
      CEventList<TClientKeyRow> resultSet = pConnection.Query<TClientKeyRow>(cmd);
      // Returns the first row when several match and null when none does. The result is a new
      // object, and this row is left unchanged.
      if (resultSet.Count > 0)
        return resultSet[0];
      return null;
    }
    
    /// <summary>
    /// Removes database record.
    /// </summary>
    public override void Delete()
    {
      // Write paths open the connection with false. Each call gets and disposes its own
      // connection, so separate calls share none.
      using (IDataConnection dbConnection = CConnectionSource.GetConnection(false))
      {
        Delete(dbConnection);
      }
    }
    
    /// <summary>
    /// Removes database record.
    /// </summary>
    public override void Delete(IDataConnection pConnection)
    {
      CSqlCommand cmd = new CSqlCommand(
        "delete from TClientKey where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
      
      // Binds the original ID, so a row whose ID property changed since loading still deletes the
      // record it came from. Fields and state are left as they are afterwards.
      cmd.Params.Add("___PKEY___", _mID);
      pConnection.Execute(cmd);
    }
    
    /// <summary>
    /// Inserts record into database.
    /// </summary>
    public override void Insert()
    {
      using (IDataConnection dbConnection = CConnectionSource.GetConnection(false))
      {
        Insert(dbConnection);
      }
    }
    
    /// <summary>
    /// Inserts record into database.
    /// </summary>
    public override void Insert(IDataConnection pConnection)
    {
      // All twelve columns are inserted, ID included. The ID comes from the row itself, and
      // nothing here generates one or reads one back.
      CSqlCommand cmd = new CSqlCommand(
        "insert into TClientKey (" +
          "ID, " +
          "Deleted, " +
          "Revision, " +
          "CompanyID, " +
          "KeyText, " +
          "TransportList, " +
          "DateFrom, " +
          "DateTo, " +
          "Notes, " +
          "Enabled, " +
          "Destination, " +
          "CreatedUserID) values (" +
          pConnection.ProcedureParamPrefix + "id, " +
          pConnection.ProcedureParamPrefix + "deleted, " +
          pConnection.ProcedureParamPrefix + "revision, " +
          pConnection.ProcedureParamPrefix + "companyid, " +
          pConnection.ProcedureParamPrefix + "keytext, " +
          pConnection.ProcedureParamPrefix + "transportlist, " +
          pConnection.ProcedureParamPrefix + "datefrom, " +
          pConnection.ProcedureParamPrefix + "dateto, " +
          pConnection.ProcedureParamPrefix + "notes, " +
          pConnection.ProcedureParamPrefix + "enabled, " +
          pConnection.ProcedureParamPrefix + "destination, " +
          pConnection.ProcedureParamPrefix + "createduserid)");
      // Lower-case parameter names match the placeholders above, and every value is taken from the
      // current fields.
      cmd.Params.Add("id", mID);
      cmd.Params.Add("deleted", mDeleted);
      cmd.Params.Add("revision", mRevision);
      cmd.Params.Add("companyid", mCompanyID);
      cmd.Params.Add("keytext", mKeyText);
      cmd.Params.Add("transportlist", mTransportList);
      cmd.Params.Add("datefrom", mDateFrom);
      cmd.Params.Add("dateto", mDateTo);
      cmd.Params.Add("notes", mNotes);
      cmd.Params.Add("enabled", mEnabled);
      cmd.Params.Add("destination", mDestination);
      cmd.Params.Add("createduserid", mCreatedUserID);
      pConnection.Execute(cmd);
      // Originals are copied only after Execute returns, so if Execute throws, the row keeps its
      // old originals and state.
      _mID = mID;
      _mDeleted = mDeleted;
      _mRevision = mRevision;
      _mCompanyID = mCompanyID;
      _mKeyText = mKeyText;
      _mTransportList = mTransportList;
      _mDateFrom = mDateFrom;
      _mDateTo = mDateTo;
      _mNotes = mNotes;
      _mEnabled = mEnabled;
      _mDestination = mDestination;
      _mCreatedUserID = mCreatedUserID;
      __mRowState__ = ERowState.Normal;
    }
    
    /// <summary>
    /// Inserts or updates database record.
    /// </summary>
    public override void Replace()
    {
      // The existence check and the write both run on the single connection opened here.
      using (IDataConnection dbConnection = CConnectionSource.GetConnection(false))
      {
        Replace(dbConnection);
      }
    }
    
    /// <summary>
    /// Inserts or updates database record.
    /// </summary>
    public override void Replace(IDataConnection pConnection)
    {
      // Existence is checked by the current ID. Example: a row loaded with ID 5 and changed to ID
      // 7 runs Insert when no record 7 exists. When record 7 exists, Update runs instead, and its
      // where clause binds the original ID 5.
      if (SelectRow(pConnection, ID) == null)
        Insert(pConnection);
      else
        Update(pConnection);
    }
    
    /// <summary>
    /// Updates database record.
    /// </summary>
    public override void Update()
    {
      using (IDataConnection dbConnection = CConnectionSource.GetConnection(false))
      {
        Update(dbConnection);
      }
    }
    
    /// <summary>
    /// Updates database record.
    /// </summary>
    public override void Update(IDataConnection pConnection)
    {
      // The set list leaves ID out and the where clause uses _mID, so the record is found by the
      // ID the row had when it was last loaded or saved.
      CSqlCommand cmd = new CSqlCommand(
        "update TClientKey set " +
        "Deleted=" + pConnection.ProcedureParamPrefix + "deleted, " +
        "Revision=" + pConnection.ProcedureParamPrefix + "revision, " +
        "CompanyID=" + pConnection.ProcedureParamPrefix + "companyid, " +
        "KeyText=" + pConnection.ProcedureParamPrefix + "keytext, " +
        "TransportList=" + pConnection.ProcedureParamPrefix + "transportlist, " +
        "DateFrom=" + pConnection.ProcedureParamPrefix + "datefrom, " +
        "DateTo=" + pConnection.ProcedureParamPrefix + "dateto, " +
        "Notes=" + pConnection.ProcedureParamPrefix + "notes, " +
        "Enabled=" + pConnection.ProcedureParamPrefix + "enabled, " +
        "Destination=" + pConnection.ProcedureParamPrefix + "destination, " +
        "CreatedUserID=" + pConnection.ProcedureParamPrefix + "createduserid " +
        "where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
      cmd.Params.Add("deleted", mDeleted);
      cmd.Params.Add("revision", mRevision);
      cmd.Params.Add("companyid", mCompanyID);
      cmd.Params.Add("keytext", mKeyText);
      cmd.Params.Add("transportlist", mTransportList);
      cmd.Params.Add("datefrom", mDateFrom);
      cmd.Params.Add("dateto", mDateTo);
      cmd.Params.Add("notes", mNotes);
      cmd.Params.Add("enabled", mEnabled);
      cmd.Params.Add("destination", mDestination);
      cmd.Params.Add("createduserid", mCreatedUserID);
      // Bound to the original ID to match the where clause.
      cmd.Params.Add("___PKEY___", _mID);
      pConnection.Execute(cmd);
      // After a successful update the current values become the originals and the row becomes
      // Normal, the same bookkeeping Insert does.
      _mID = mID;
      _mDeleted = mDeleted;
      _mRevision = mRevision;
      _mCompanyID = mCompanyID;
      _mKeyText = mKeyText;
      _mTransportList = mTransportList;
      _mDateFrom = mDateFrom;
      _mDateTo = mDateTo;
      _mNotes = mNotes;
      _mEnabled = mEnabled;
      _mDestination = mDestination;
      _mCreatedUserID = mCreatedUserID;
      __mRowState__ = ERowState.Normal;
    }
    
    public override string ToString()
    {
      // TransportList and Notes are cut to 32 characters and shown empty when null, so a
      // 40-character note prints its characters 0 to 31. Other strings print whole, with null
      // printing as empty.
      return
        string.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; KeyText={4}; TransportList={5}; DateFrom={6}; DateTo={7}; Notes={8}; Enabled={9}; Destination={10}; CreatedUserID={11}; ",
          mID, 
          mDeleted, 
          mRevision, 
          mCompanyID, 
          mKeyText, 
          mTransportList == null ? "" : mTransportList.Length > 32 ? mTransportList.Substring(0, 32) : mTransportList, 
          mDateFrom, 
          mDateTo, 
          mNotes == null ? "" : mNotes.Length > 32 ? mNotes.Substring(0, 32) : mNotes, 
          mEnabled, 
          mDestination, 
          mCreatedUserID);
    }
    
    /// <summary>
    /// Copies this instance to another object.
    /// </summary>
    /// <param name="pTClientKeyRow"></param>
    public void CopyTo(TClientKeyRow pTClientKeyRow)
    {
      // Current values go through the target's setters, so the target's Modify() runs for each
      // one. Originals are then written straight into the target's private fields, which is
      // allowed because both objects are the same class.
      pTClientKeyRow.ID = ID;
      pTClientKeyRow._mID = _mID;
      pTClientKeyRow.Deleted = Deleted;
      pTClientKeyRow._mDeleted = _mDeleted;
      pTClientKeyRow.Revision = Revision;
      pTClientKeyRow._mRevision = _mRevision;
      pTClientKeyRow.CompanyID = CompanyID;
      pTClientKeyRow._mCompanyID = _mCompanyID;
      pTClientKeyRow.KeyText = KeyText;
      pTClientKeyRow._mKeyText = _mKeyText;
      pTClientKeyRow.TransportList = TransportList;
      pTClientKeyRow._mTransportList = _mTransportList;
      pTClientKeyRow.DateFrom = DateFrom;
      pTClientKeyRow._mDateFrom = _mDateFrom;
      pTClientKeyRow.DateTo = DateTo;
      pTClientKeyRow._mDateTo = _mDateTo;
      pTClientKeyRow.Notes = Notes;
      pTClientKeyRow._mNotes = _mNotes;
      pTClientKeyRow.Enabled = Enabled;
      pTClientKeyRow._mEnabled = _mEnabled;
      pTClientKeyRow.Destination = Destination;
      pTClientKeyRow._mDestination = _mDestination;
      pTClientKeyRow.CreatedUserID = CreatedUserID;
      pTClientKeyRow._mCreatedUserID = _mCreatedUserID;
      // State is copied last, so the target ends with the source's state whatever the setters did
      // before. String values are shared references, not new strings.
      pTClientKeyRow.RowTag = RowTag;
      pTClientKeyRow.__mRowState__ = __mRowState__;
    }
    
    /// <summary>
    /// Copies this instance to another object.
    /// </summary>
    /// <param name="pRow"></param>
    public void CopyTo(CRow pRow)
    {
      // Null or any other row type is ignored without error.
      if (pRow is TClientKeyRow)
        CopyTo((TClientKeyRow)pRow);
    }
    
    /// <summary>
    /// Returns a copy of this instance but using original values as data.
    /// </summary>
    /// <returns></returns>
    public CRow GetOriginalRow()
    {
      // The new row is filled through its setters from this row's originals, then forced to Normal
      // after those calls.
      TClientKeyRow row = new TClientKeyRow();
      row.ID = _mID;
      row.Deleted = _mDeleted;
      row.Revision = _mRevision;
      row.CompanyID = _mCompanyID;
      row.KeyText = _mKeyText;
      row.TransportList = _mTransportList;
      row.DateFrom = _mDateFrom;
      row.DateTo = _mDateTo;
      row.Notes = _mNotes;
      row.Enabled = _mEnabled;
      row.Destination = _mDestination;
      row.CreatedUserID = _mCreatedUserID;
      row.RowTag = RowTag;
      row.__mRowState__ = ERowState.Normal;
      return row;
    }
    
    /// <summary>
    /// Gets original value.
    /// </summary>
    /// <param name="pColName"></param>
    /// <returns></returns>
    public object GetOriginalValue(string pColName)
    {
      // Takes the same names as the indexer, but an unknown name throws a plain Exception rather
      // than ArgumentException, so handlers written for the indexer's exception will not catch it.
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
          case "KeyText":
            return _mKeyText;
          case "TransportList":
            return _mTransportList;
          case "DateFrom":
            return _mDateFrom;
          case "DateTo":
            return _mDateTo;
          case "Notes":
            return _mNotes;
          case "Enabled":
            return _mEnabled;
          case "Destination":
            return _mDestination;
        case "CreatedUserID":
            return _mCreatedUserID;
        default:
          throw new Exception("Column " + pColName + " does not exists");
      }
    }
    
    /// <summary>
    /// Returns a copy of this instance.
    /// </summary>
    /// <returns></returns>
    public object Clone()
    {
      // Goes through the copy constructor, so the clone carries the same originals, RowTag and row
      // state.
      TClientKeyRow row = new TClientKeyRow(this);
      return row;
    }
    
    /// <summary>
    /// Compares this instance to another object of the same type.
    /// </summary>
    /// <param name="pRow"></param>
    /// <returns></returns>
    public int CompareTo(object pRow)
    {
      // Returns the number of differing columns, 0 to 12, not an ordering. 0 means every column is
      // equal, and -1 means the argument is null or not a TClientKeyRow. Example: rows differing
      // only in Notes and Enabled give 2. Only current values are compared, and strings compare by
      // value.
      TClientKeyRow row = pRow as TClientKeyRow;
      if (row == null)
        return -1;
      int result = 0;
      if (this.ID != row.ID)
        result += 1;
      if (this.Deleted != row.Deleted)
        result += 1;
      if (this.Revision != row.Revision)
        result += 1;
      if (this.CompanyID != row.CompanyID)
        result += 1;
      if (this.KeyText != row.KeyText)
        result += 1;
      if (this.TransportList != row.TransportList)
        result += 1;
      if (this.DateFrom != row.DateFrom)
        result += 1;
      if (this.DateTo != row.DateTo)
        result += 1;
      if (this.Notes != row.Notes)
        result += 1;
      if (this.Enabled != row.Enabled)
        result += 1;
      if (this.Destination != row.Destination)
        result += 1;
      if (this.CreatedUserID != row.CreatedUserID)
        result += 1;
      return result;
    }
    
    /// <summary>
    /// Accepts current values as the original ones.
    /// </summary>
    public override void MakeNormal()
    {
      
      // Accepts the current values as stored without touching the database, the same bookkeeping
      // Insert and Update do after executing.
      _mID = mID;
      _mDeleted = mDeleted;
      _mRevision = mRevision;
      _mCompanyID = mCompanyID;
      _mKeyText = mKeyText;
      _mTransportList = mTransportList;
      _mDateFrom = mDateFrom;
      _mDateTo = mDateTo;
      _mNotes = mNotes;
      _mEnabled = mEnabled;
      _mDestination = mDestination;
      _mCreatedUserID = mCreatedUserID;
      __mRowState__ = ERowState.Normal;
    }
    
    /// <summary>
    /// Explicit interface member that forwards to the inherited GetRowState.
    /// </summary>
    ERowState ISyncRow.GetRowState()
    {
      return GetRowState();
    }
        
    
  } 

  /// <summary>
  ///  Collection class for "TClientKey" database table.
  /// </summary>
  [Serializable, DataObject(true)]
  internal class TClientKey : CTable<TClientKeyRow>
  {
  
    /// <summary>
    /// mPKeyName and mTableName are not declared here. Both constructors set them to the column and
    /// table that this file's SQL uses.
    /// </summary>
    public TClientKey()
    {
      mPKeyName = "ID";
      mTableName = "TClientKey";
      
    }
  
    public TClientKey(CEventList<TClientKeyRow> pRows)
    {
      // Keeps the passed list itself rather than a copy, so later changes to that list show in
      // this table.
      mRows = pRows;
      mPKeyName = "ID";
      mTableName = "TClientKey";
      
    }
  
    /// <summary>
    /// Gets a row with target ID.
    /// </summary>
    /// <param name="pID"></param>
    /// <returns></returns>
    public static TClientKeyRow SelectRow(long pID)
    {
      // The static lookups repeat the row's SelectRow logic, so callers need no row instance.
      using (IDataConnection dbConnection = CConnectionSource.GetConnection(true))
      {
        return SelectRow(dbConnection, pID);
      }
    }

    /// <summary>
    /// Gets a row with target ID.
    /// </summary>
    /// <param name="pConnection"></param>
    /// <param name="pID"></param>
    /// <returns></returns>
    public static TClientKeyRow SelectRow(IDataConnection pConnection, long pID)
    {
      CSqlCommand cmd = new CSqlCommand(
        "select * from TClientKey where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
      
      cmd.Params.Add("___PKEY___", pID);
      CEventList<TClientKeyRow> resultSet = pConnection.Query<TClientKeyRow>(cmd);
      if (resultSet.Count > 0)
        return resultSet[0];
      return null;
    }
    
    /// <summary>
    /// Gets a list of all rows in database.
    /// </summary>
    /// <returns></returns>
    public static CEventList<TClientKeyRow> GrabAllRows()
    {
      using (IDataConnection dbConnection = CConnectionSource.GetConnection(true))
      {
        return GrabAllRows(dbConnection);
      }
    }
    
    /// <summary>
    /// Gets a list of all rows in database.
    /// </summary>
    /// <returns></returns>
    public static CEventList<TClientKeyRow> GrabAllRows(IDataConnection pConnection)
    {
      // There is no where clause, so every record is returned, including those with Deleted set,
      // in whatever order the database yields.
      CSqlCommand cmd = new CSqlCommand("select * from TClientKey");
      return pConnection.Query<TClientKeyRow>(cmd);
    }
  }
  
}
