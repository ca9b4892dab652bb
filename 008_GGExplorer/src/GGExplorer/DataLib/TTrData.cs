/*
 * Maps rows of the TTrData table to objects and reads and writes them through the connection
 * layer. TTrDataRow keeps two copies of every column: the current values, which the properties and
 * indexer read and write, and the original values, last loaded or saved. Loading from a data
 * reader fills both copies. Insert, Update and MakeNormal copy current into original and set the
 * row state to Normal, while RevertChanges copies back the other way. TTrData is the table type
 * and offers static helpers that fetch one row by key or every row.
 */
namespace GGExplorer.DataLib {
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.ComponentModel;
  using System.Data;

  using gartenix.Core;
  using gartenix.Data;

  /// <summary>
  /// Class for data row of 'TTrData' table.
  /// </summary>

  [Serializable]
  internal class TTrDataRow : CRow, ICloneable, IComparable, ISyncRow { 

    /// <summary>
    /// Column schema shared by all rows and returned by GetColumnSchema; its eight entries follow
    /// the same column order as the fields, the indexer and the insert statement.
    /// </summary>
    public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = 
      new ReadOnlyCollection<CColumnSchema>(new CColumnSchema[] {
        new CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
        new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
        new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
        new CColumnSchema("Revision", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
        new CColumnSchema("EntityID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
        new CColumnSchema("PropertyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
        new CColumnSchema("VariantID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
        new CColumnSchema("Value", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
      }); 

    public ReadOnlyCollection<CColumnSchema> GetColumnSchema() { return ColumnsDescription; }

    /// <summary>
    /// Fields prefixed with an underscore hold the original values; Delete, Update, RevertChanges
    /// and GetOriginalValue read them, not the current ones.
    /// </summary>
    private long _mID;
    private long _mCompanyID;
    private bool _mDeleted;
    private int _mRevision;
    private long _mEntityID;
    private long _mPropertyID;
    private long _mVariantID;
    private string _mValue;

    public TTrDataRow() {    }

    /// <summary>
    /// Used when query results are materialised (Query&lt;TTrDataRow&gt; builds rows from the
    /// reader).
    /// </summary>
    [DataConstructor]
    public TTrDataRow(IDataRecord pReader) {
      // Columns are matched by name, so the order of the select list does not matter, and any
      // column not named below is skipped.
      for (int i=0; i<pReader.FieldCount; i++) {
        string name = pReader.GetName(i);
        switch(name) {

          // Database nulls become 0, false or an empty string. A column absent from the reader
          // keeps the field default, so Value stays null rather than "".
          case "ID" : mID = _mID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i); break;
          case "CompanyID" : mCompanyID = _mCompanyID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i); break;
          case "Deleted" : mDeleted = _mDeleted = pReader.IsDBNull(i) ? false : pReader.GetBoolean(i); break;
          case "Revision" : mRevision = _mRevision = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i); break;
          case "EntityID" : mEntityID = _mEntityID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i); break;
          case "PropertyID" : mPropertyID = _mPropertyID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i); break;
          case "VariantID" : mVariantID = _mVariantID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i); break;
          case "Value" : mValue = _mValue = pReader.IsDBNull(i) ? "" : pReader.GetString(i); break;
      
        }
      }
      // A freshly loaded row has current equal to original, so it starts in the Normal state.
      __mRowState__ = ERowState.Normal;
    }

    public TTrDataRow(TTrDataRow  pRow) {
      // CopyTo assigns through the property setters, which call Modify, but it copies the source's
      // row state last. The new row therefore ends in the same state as the source.
      pRow.CopyTo(this); 
    }
    
    private long mID;
    
    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public long ID {
      get { return mID; }
      // Every property setter calls Modify before storing the value, so the row can record that it
      // was changed; the original copy is left untouched.
      set { Modify(); mID = value; }
    }

    private long mCompanyID;
    
    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public long CompanyID {
      get { return mCompanyID; }
      set { Modify(); mCompanyID = value; }
    }

    private bool mDeleted;
    
    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public bool Deleted {
      get { return mDeleted; }
      set { Modify(); mDeleted = value; }
    }

    private int mRevision;
    
    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public int Revision {
      get { return mRevision; }
      set { Modify(); mRevision = value; }
    }

    private long mEntityID;
    
    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public long EntityID {
      get { return mEntityID; }
      set { Modify(); mEntityID = value; }
    }

    private long mPropertyID;
    
    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public long PropertyID {
      get { return mPropertyID; }
      set { Modify(); mPropertyID = value; }
    }

    private long mVariantID;
    
    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public long VariantID {
      get { return mVariantID; }
      set { Modify(); mVariantID = value; }
    }

    private string mValue;
    
    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public string Value {
      get { return mValue; }
      set { Modify(); mValue = value; }
    }

    /// <summary>
    /// Gives access to a column by name; any name not among the eight columns throws
    /// ArgumentException.
    /// </summary>
    public object this[string pColName] {
      get {
        switch(pColName) {
          case "ID" : return mID;
          case "CompanyID" : return mCompanyID;
          case "Deleted" : return mDeleted;
          case "Revision" : return mRevision;
          case "EntityID" : return mEntityID;
          case "PropertyID" : return mPropertyID;
          case "VariantID" : return mVariantID;
          case "Value" : return mValue;
        }
        throw new ArgumentException("Column with name " + pColName + " does not exists");
      }
      set {
        switch(pColName) {
          // The setter unboxes with a direct cast, so the boxed type must match exactly: passing a
          // boxed int 5 for "ID" throws InvalidCastException even though it would fit in a long.
          // Unlike the property setters, this path does not call Modify.
          case "ID" : mID = (long) value; return;
          case "CompanyID" : mCompanyID = (long) value; return;
          case "Deleted" : mDeleted = (bool) value; return;
          case "Revision" : mRevision = (int) value; return;
          case "EntityID" : mEntityID = (long) value; return;
          case "PropertyID" : mPropertyID = (long) value; return;
          case "VariantID" : mVariantID = (long) value; return;
          case "Value" : mValue = (string) value; return;
        }
        
        throw new ArgumentException("Column with name " + pColName + " does not exists");
      }
      
    }

    /// <summary>
    /// Restores every current value from the original copy. The row state is not changed here.
    /// </summary>
    public override void RevertChanges() {
        mID = _mID;
        mCompanyID = _mCompanyID;
        mDeleted = _mDeleted;
        mRevision = _mRevision;
        mEntityID = _mEntityID;
        mPropertyID = _mPropertyID;
        mVariantID = _mVariantID;
        mValue = _mValue;
    }
    #region CRUD
    // select
    // delete
    // insert
    // replace
    // update
    
     public CRow SelectRow(long pID) {
       // Opens its own connection, which is disposed when the query returns.
       using(IDataConnection conn = CConnectionSource.GetConnection(true)) {
        return SelectRow(conn, pID);
       }
     }
     
     public CRow SelectRow(IDataConnection pConnection, long pID) {
       // The key is sent as a parameter whose name begins with the connection's
       // ProcedureParamPrefix; the same name is added to Params without that prefix.
       CSqlCommand cmd = new CSqlCommand(@"select * from TTrData where ID="+pConnection.ProcedureParamPrefix+"___PKEY___");
       cmd.Params.Add("___PKEY___", pID);
       CEventList<TTrDataRow> list = pConnection.Query<TTrDataRow>(cmd);
       // Returns null when no row has that ID, and the first row when there are several.
       if (list.Count > 0) return list[0]; else return null;
     }

    
     public override void Delete() {
       using(IDataConnection conn = CConnectionSource.GetConnection(false)) {
        Delete(conn);
       }
     }
    
    public override void Delete(IDataConnection pConnection) {
         CSqlCommand cmd = new CSqlCommand("delete from TTrData where ID="+pConnection.ProcedureParamPrefix+"___PKEY___");
         // The row is located by its original ID, so changing ID in memory before calling Delete
         // still deletes the row that was loaded.
         cmd.Params.Add("___PKEY___", _mID);
         pConnection.Execute(cmd);
     }
    
     public override void Insert() {
      using(IDataConnection conn = CConnectionSource.GetConnection(false)) {
        Insert(conn);
      }
     }
    
    /// <summary>
    /// Writes all eight columns, including ID, from the current values.
    /// </summary>
    public override void Insert(IDataConnection pConnection) {
      CSqlCommand cmd = new CSqlCommand(String.Format(@"insert into TTrData (ID, CompanyID, Deleted, Revision, EntityID, PropertyID, VariantID, Value) values ({0}id, {0}companyid, {0}deleted, {0}revision, {0}entityid, {0}propertyid, {0}variantid, {0}value)",pConnection.ProcedureParamPrefix));
      cmd.Params.Add("id",mID);
      cmd.Params.Add("companyid",mCompanyID);
      cmd.Params.Add("deleted",mDeleted);
      cmd.Params.Add("revision",mRevision);
      cmd.Params.Add("entityid",mEntityID);
      cmd.Params.Add("propertyid",mPropertyID);
      cmd.Params.Add("variantid",mVariantID);
      cmd.Params.Add("value",mValue);
      pConnection.Execute(cmd);
      // These assignments run only after Execute returns, so if the statement throws, the
      // originals and the row state stay as they were.
      _mID = mID;
      _mCompanyID = mCompanyID;
      _mDeleted = mDeleted;
      _mRevision = mRevision;
      _mEntityID = mEntityID;
      _mPropertyID = mPropertyID;
      _mVariantID = mVariantID;
      _mValue = mValue;
      __mRowState__ = ERowState.Normal;
    }
    
    public override void Replace() {
      using(IDataConnection conn = CConnectionSource.GetConnection(false)) {
       Replace(conn);
      }
     }
    
    /// <summary>
    /// Upsert keyed on the current ID: a lookup that finds nothing leads to Insert, and otherwise
    /// the row is updated.
    /// </summary>
    public override void Replace(IDataConnection pConnection) {
      if(SelectRow(pConnection, ID) == null) {
        Insert(pConnection);
      } else {
        // Aligns the original key with the current one so Update's where clause targets the row
        // just found. For example, a row loaded as ID 5 and changed to ID 7 updates stored row 7
        // when it exists.
        _mID = mID;
        Update(pConnection);
      }
     }
    
     public override void Update() {
       using(IDataConnection conn = CConnectionSource.GetConnection(false)) {
        Update(conn);
       }
     }
    
    public override void Update(IDataConnection pConnection) {
        // The set list leaves out ID, and the where clause matches the original key _mID rather
        // than the current ID.
        CSqlCommand cmd = new CSqlCommand(String.Format(@"update TTrData set CompanyID={0}companyid, Deleted={0}deleted, Revision={0}revision, EntityID={0}entityid, PropertyID={0}propertyid, VariantID={0}variantid, Value={0}value where ID={0}___PKEY___",pConnection.ProcedureParamPrefix));
        cmd.Params.Add("companyid",mCompanyID);
        cmd.Params.Add("deleted",mDeleted);
        cmd.Params.Add("revision",mRevision);
        cmd.Params.Add("entityid",mEntityID);
        cmd.Params.Add("propertyid",mPropertyID);
        cmd.Params.Add("variantid",mVariantID);
        cmd.Params.Add("value",mValue);
        cmd.Params.Add("___PKEY___",_mID);
        pConnection.Execute(cmd);
        _mID = mID;
        _mCompanyID = mCompanyID;
        _mDeleted = mDeleted;
        _mRevision = mRevision;
        _mEntityID = mEntityID;
        _mPropertyID = mPropertyID;
        _mVariantID = mVariantID;
        _mValue = mValue;
        __mRowState__ = ERowState.Normal;
    }
    
    #endregion
    public override String ToString() {
      // Value is cut to its first 32 characters, and a null Value prints as empty, so a
      // 40-character Value shows only its first 32.
      return String.Format("ID={0}; CompanyID={1}; Deleted={2}; Revision={3}; EntityID={4}; PropertyID={5}; VariantID={6}; Value={7}; ", mID, mCompanyID, mDeleted, mRevision, mEntityID, mPropertyID, mVariantID, mValue == null ? "" : (mValue.Length > 32 ? mValue.Substring(0, 32) : mValue));
    }
    
    /// <summary>
    /// Copies both the current and the original value of every column, plus RowTag and the row
    /// state. The state is assigned last so that it replaces whatever the Modify calls in the
    /// setters did to the target.
    /// </summary>
    public void CopyTo(TTrDataRow pTTrDataRow) {
      pTTrDataRow.ID = this.ID;
      pTTrDataRow._mID = _mID;
      pTTrDataRow.CompanyID = this.CompanyID;
      pTTrDataRow._mCompanyID = _mCompanyID;
      pTTrDataRow.Deleted = this.Deleted;
      pTTrDataRow._mDeleted = _mDeleted;
      pTTrDataRow.Revision = this.Revision;
      pTTrDataRow._mRevision = _mRevision;
      pTTrDataRow.EntityID = this.EntityID;
      pTTrDataRow._mEntityID = _mEntityID;
      pTTrDataRow.PropertyID = this.PropertyID;
      pTTrDataRow._mPropertyID = _mPropertyID;
      pTTrDataRow.VariantID = this.VariantID;
      pTTrDataRow._mVariantID = _mVariantID;
      pTTrDataRow.Value = this.Value;
      pTTrDataRow._mValue = _mValue;
      pTTrDataRow.RowTag = this.RowTag;
      pTTrDataRow.__mRowState__ = __mRowState__;
    }
    
    public void CopyTo(CRow pRow) {
      // Rows of any other type are left unchanged, with no error.
      if(pRow is TTrDataRow) CopyTo((TTrDataRow) pRow);
    }
    
    /// <summary>
    /// Builds a detached row whose current values are this row's originals, with state Normal. The
    /// initializer sets only current fields, so the new row's own original fields keep their
    /// defaults (0, false, null).
    /// </summary>
    public CRow GetOriginalRow() {
      return new TTrDataRow {
        ID = _mID,
        CompanyID = _mCompanyID,
        Deleted = _mDeleted,
        Revision = _mRevision,
        EntityID = _mEntityID,
        PropertyID = _mPropertyID,
        VariantID = _mVariantID,
        Value = _mValue,
        RowTag = RowTag,
        __mRowState__ = ERowState.Normal
      };
    }
    
    /// <summary>
    /// Unlike the indexer, an unknown name here throws a plain Exception rather than
    /// ArgumentException.
    /// </summary>
    public object GetOriginalValue(string pColName) {
      switch(pColName) {
        case "ID":
          return _mID;
        case "CompanyID":
          return _mCompanyID;
        case "Deleted":
          return _mDeleted;
        case "Revision":
          return _mRevision;
        case "EntityID":
          return _mEntityID;
        case "PropertyID":
          return _mPropertyID;
        case "VariantID":
          return _mVariantID;
        case "Value":
          return _mValue;
      }
      throw new Exception("Column " + pColName + " does not exists");
    }
    
    public object Clone() {
      return new TTrDataRow(this);
    }
    
    /// <summary>
    /// Returns the number of columns that differ, from 0 to 8, rather than an ordering; -1 means
    /// the argument is null or not a TTrDataRow. Value uses string equality, so equal text in
    /// different instances counts as the same.
    /// </summary>
    public int CompareTo(object pRow) {
      TTrDataRow tTrDataRow = pRow as TTrDataRow;
      if(tTrDataRow == null) return -1;
      int diferences = 0;
        if(ID != tTrDataRow.ID) diferences++;
        if(CompanyID != tTrDataRow.CompanyID) diferences++;
        if(Deleted != tTrDataRow.Deleted) diferences++;
        if(Revision != tTrDataRow.Revision) diferences++;
        if(EntityID != tTrDataRow.EntityID) diferences++;
        if(PropertyID != tTrDataRow.PropertyID) diferences++;
        if(VariantID != tTrDataRow.VariantID) diferences++;
        // For example, two rows differing only in Revision and Value return 2.
        if(Value != tTrDataRow.Value) diferences++;
      return diferences;
    }
    
    /// <summary>
    /// Accepts the current values as original without touching the database, just as a successful
    /// Insert or Update does.
    /// </summary>
    public override void MakeNormal() {
      _mID = mID;
      _mCompanyID = mCompanyID;
      _mDeleted = mDeleted;
      _mRevision = mRevision;
      _mEntityID = mEntityID;
      _mPropertyID = mPropertyID;
      _mVariantID = mVariantID;
      _mValue = mValue;
      __mRowState__ = ERowState.Normal;
    }
    
    /// <summary>
    /// Explicit ISyncRow member that forwards to the base class's row state.
    /// </summary>
    ERowState ISyncRow.GetRowState() { return base.GetRowState(); }
    
  }

  /// <summary>
  /// Class with static methods for TTrDataRow
  /// </summary>

  [Serializable]
  [DataObject(true)]
  internal class TTrData : CTable<TTrDataRow>{
    
    /// <summary>
    /// Sets the key column and table name used by the base table type.
    /// </summary>
    public TTrData() { 
      mPKeyName = "ID";
      mTableName = "TTrData";
    }
    
    /// <summary>
    /// Wraps the given list as the table's rows and sets the same key column and table name.
    /// </summary>
    public TTrData(CEventList<TTrDataRow> pRows) { 
      mRows = pRows; 
      mPKeyName = "ID";
     mTableName = "TTrData";
    }

    public static TTrDataRow SelectRow(long pID) {
      using(IDataConnection conn = CConnectionSource.GetConnection(true)) {
        return SelectRow(conn, pID);
      }
    }
     
     /// <summary>
     /// Static counterpart of the row's SelectRow that returns the typed row, or null when the ID
     /// is not found.
     /// </summary>
     public static TTrDataRow SelectRow(IDataConnection pConnection, long pID) {
       CSqlCommand cmd = new CSqlCommand(@"select * from TTrData where ID="+pConnection.ProcedureParamPrefix+"___PKEY___");
       cmd.Params.Add("___PKEY___", pID);
       var list = pConnection.Query<TTrDataRow>(cmd); 
       if (list.Count > 0) return list[0]; else return null;
     }
    
    public static CEventList<TTrDataRow> GrabAllRows() {
      using(IDataConnection conn = CConnectionSource.GetConnection(true)) {
        return GrabAllRows(conn);
      }
    }
    
    /// <summary>
    /// Runs an unfiltered select, so every row of TTrData, deleted-flagged ones included, is loaded
    /// into the returned list.
    /// </summary>
    public static CEventList<TTrDataRow> GrabAllRows(IDataConnection pConnection) {
      CSqlCommand cmd = new CSqlCommand(@"select * from TTrData");
      return pConnection.Query<TTrDataRow>(cmd);
    }

  }

}
