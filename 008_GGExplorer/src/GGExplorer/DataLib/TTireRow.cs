/*
 * Maps one record of the TTire table to an editable object and back. Each column is held twice: a
 * current field that the properties and indexer change, and an original field that is filled when
 * the row is read from a data reader, inserted, updated or normalized. Delete and Update find the
 * record by the original ID, while RevertChanges, GetOriginalRow and GetOriginalValue read the
 * original set. Each write and the ID lookup has a parameterless form that opens a connection from
 * CConnectionSource, disposes it afterwards and delegates to the overload taking an
 * IDataConnection. After Insert, Update or MakeNormal the row-state flags are cleared and both
 * field sets match.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.DataLib {
	#region TTireRow table

  /// <summary>
  /// The schema list, the reader constructor, the indexer, the SQL texts, ToString, CopyTo,
  /// CompareTo and both field sets each list the same seventeen columns, so a column change has to
  /// be made in every one of them.
  /// </summary>
  [Serializable]
  internal class TTireRow : CRow, ICloneable, IComparable, ISyncRow {

    /// <summary>
    /// Shared read-only schema with one entry per column, giving its name and database type, in the
    /// same order as the insert statement and ToString. GetColumnSchema returns this same instance
    /// for every row.
    /// </summary>
    public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(new CColumnSchema [] {
      new CColumnSchema("ID",EDataBaseTypes.Int64,"",false,false,0,1,false,0,false,"","","",true,false,false,false,"",EColumnAccessModifier.Public,EColumnAccessModifier.Public), 
      new CColumnSchema("Deleted",EDataBaseTypes.Boolean,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",EColumnAccessModifier.Public,EColumnAccessModifier.Public), 
      new CColumnSchema("Revision",EDataBaseTypes.Int32,"Revision",false,false,0,1,false,0,false,"","","",false,false,false,false,"",EColumnAccessModifier.Public,EColumnAccessModifier.Public), 
      new CColumnSchema("CompanyID",EDataBaseTypes.Int64,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",EColumnAccessModifier.Public,EColumnAccessModifier.Public), 
      new CColumnSchema("TransportID",EDataBaseTypes.Int64,"",false,false,0,1,false,0,true,"","","",false,false,false,false,"",EColumnAccessModifier.Public,EColumnAccessModifier.Public), 
      new CColumnSchema("TrailerID",EDataBaseTypes.Byte,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",EColumnAccessModifier.Public,EColumnAccessModifier.Public), 
      new CColumnSchema("WheelIndex",EDataBaseTypes.Byte,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",EColumnAccessModifier.Public,EColumnAccessModifier.Public), 
      new CColumnSchema("InventoryNum",EDataBaseTypes.String,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",EColumnAccessModifier.Public,EColumnAccessModifier.Public), 
      new CColumnSchema("Vendor",EDataBaseTypes.String,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",EColumnAccessModifier.Public,EColumnAccessModifier.Public), 
      new CColumnSchema("Model",EDataBaseTypes.String,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",EColumnAccessModifier.Public,EColumnAccessModifier.Public), 
      new CColumnSchema("Run",EDataBaseTypes.Int32,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",EColumnAccessModifier.Public,EColumnAccessModifier.Public), 
      new CColumnSchema("SetupOdometer",EDataBaseTypes.Int32,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",EColumnAccessModifier.Public,EColumnAccessModifier.Public), 
      new CColumnSchema("SetupTime",EDataBaseTypes.DateTime,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",EColumnAccessModifier.Public,EColumnAccessModifier.Public), 
      new CColumnSchema("DiscDiameter",EDataBaseTypes.Double,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",EColumnAccessModifier.Public,EColumnAccessModifier.Public), 
      new CColumnSchema("LoadIndex",EDataBaseTypes.Int32,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",EColumnAccessModifier.Public,EColumnAccessModifier.Public), 
      new CColumnSchema("Width",EDataBaseTypes.Int16,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",EColumnAccessModifier.Public,EColumnAccessModifier.Public), 
      new CColumnSchema("NominalRun",EDataBaseTypes.Int32,"",false,false,0,1,false,0,false,"","","",false,false,false,false,"",EColumnAccessModifier.Public,EColumnAccessModifier.Public) 
    });

    public ReadOnlyCollection<CColumnSchema> GetColumnSchema() { return ColumnsDescription; }

    /// <summary>
    /// Leaves every field at its CLR default: numbers zero, SetupTime equal to DateTime.MinValue
    /// and strings null rather than empty. A row built this way therefore differs from a row read
    /// with NULL strings, which become "".
    /// </summary>
    public TTireRow() {
    }

    /// <summary>
    /// Fills the row from whatever columns the reader exposes, matching names exactly and
    /// case-sensitively; unlisted names are ignored and absent columns keep their defaults. Each
    /// value goes into both the current and the original field, so a freshly read row has nothing
    /// to revert.
    /// </summary>
    [DataConstructor]
    public TTireRow(IDataRecord pReader) {
      string lFieldName;
      for (int i = 0; i < pReader.FieldCount; i++) {
        lFieldName = pReader.GetName(i);
        // Database NULL becomes 0, false, "" or DateTime.MinValue, so once loaded a stored NULL
        // cannot be told apart from a stored zero, false or empty string.
        switch (lFieldName) {
          

          case "ID":
            mID = _mID = pReader.IsDBNull(i) ? (long)0 : pReader.GetInt64(i);
            break;
          
          case "Deleted":
            mDeleted = _mDeleted = !pReader.IsDBNull(i) ? pReader.GetBoolean(i) : false;
            break;
          
          case "Revision":
            mRevision = _mRevision = pReader.IsDBNull(i) ? (int)0 : pReader.GetInt32(i);
            break;
          
          case "CompanyID":
            mCompanyID = _mCompanyID = pReader.IsDBNull(i) ? (long)0 : pReader.GetInt64(i);
            break;
          
          case "TransportID":
            mTransportID = _mTransportID = pReader.IsDBNull(i) ? (long)0 : pReader.GetInt64(i);
            break;
          
          case "TrailerID":
            this.mTrailerID = _mTrailerID = pReader.IsDBNull(i) ? (byte)0 : pReader.GetByte(i);
            break;
          
          case "WheelIndex":
            this.mWheelIndex = _mWheelIndex = pReader.IsDBNull(i) ? (byte)0 : pReader.GetByte(i);
            break;
          
          case "InventoryNum":
            this.mInventoryNum = _mInventoryNum = pReader.IsDBNull(i) ? (string)"" : pReader.GetString(i);
            break;
          
          case "Vendor":
            this.mVendor = _mVendor = pReader.IsDBNull(i) ? (string)"" : pReader.GetString(i);
            break;
          
          case "Model":
            this.mModel = _mModel = pReader.IsDBNull(i) ? (string)"" : pReader.GetString(i);
            break;
          
          case "Run":
            mRun = _mRun = pReader.IsDBNull(i) ? (int)0 : pReader.GetInt32(i);
            break;
          
          case "SetupOdometer":
            mSetupOdometer = _mSetupOdometer = pReader.IsDBNull(i) ? (int)0 : pReader.GetInt32(i);
            break;
          
          case "SetupTime":
            mSetupTime = _mSetupTime = pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i);
            break;
          
          case "DiscDiameter":
            mDiscDiameter = _mDiscDiameter = pReader.IsDBNull(i) ? (double)0 : pReader.GetDouble(i);
            break;
          
          case "LoadIndex":
            mLoadIndex = _mLoadIndex = pReader.IsDBNull(i) ? (int)0 : pReader.GetInt32(i);
            break;
          
          case "Width":
            this.mWidth = _mWidth = pReader.IsDBNull(i) ? (short)0 : pReader.GetInt16(i);
            break;
          
          case "NominalRun":
            mNominalRun = _mNominalRun = pReader.IsDBNull(i) ? (int)0 : pReader.GetInt32(i);
            break;
          
          }
      }
      // Modified & ~Modified evaluates to zero, so this clears every row-state flag; the same
      // expression ends Insert, Update, MakeNormal and GetOriginalRow.
      this.__mRowState__ = ERowState.Modified & ~ERowState.Modified;
    }

    /// <summary>
    /// Takes current values, original values, RowTag and row state from pRow through CopyTo; a null
    /// pRow throws NullReferenceException when CopyTo is called on it.
    /// </summary>
    public TTireRow(TTireRow pRow) {
      pRow.CopyTo(this);
    }

    /// <summary>
    /// Every property setter calls Modify() before storing, even when the value is unchanged.
    /// Changing ID does not move the stored record, because Update and Delete filter on the
    /// original ID, which follows ID only after Insert, Update, Replace or MakeNormal.
    /// </summary>
    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public long ID {
      get { return mID; } 
      set {
		    Modify();
        mID = value;
      }
    }

    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public bool Deleted {
      get { return mDeleted; } 
      set {
		    Modify();
        mDeleted = value;
      }
    }

    [Browsable(false)]
    [Description("Revision")]
    [Category("")]
    [ReadOnly(false)]
    public int Revision {
      get { return mRevision; } 
      set {
		    Modify();
        mRevision = value;
      }
    }

    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public long CompanyID {
      get { return mCompanyID; } 
      set {
		    Modify();
        mCompanyID = value;
      }
    }

    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public long TransportID {
      get { return mTransportID; } 
      set {
		    Modify();
        mTransportID = value;
      }
    }

    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public byte TrailerID {
      get { return mTrailerID; } 
      set {
		    Modify();
        mTrailerID = value;
      }
    }

    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public byte WheelIndex {
      get { return mWheelIndex; } 
      set {
		    Modify();
        mWheelIndex = value;
      }
    }

    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public string InventoryNum {
      get { return mInventoryNum; } 
      set {
		    Modify();
        mInventoryNum = value;
      }
    }

    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public string Vendor {
      get { return mVendor; } 
      set {
		    Modify();
        mVendor = value;
      }
    }

    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public string Model {
      get { return mModel; } 
      set {
		    Modify();
        mModel = value;
      }
    }

    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public int Run {
      get { return mRun; } 
      set {
		    Modify();
        mRun = value;
      }
    }

    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public int SetupOdometer {
      get { return mSetupOdometer; } 
      set {
		    Modify();
        mSetupOdometer = value;
      }
    }

    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public DateTime SetupTime {
      get { return mSetupTime; } 
      set {
		    Modify();
        mSetupTime = value;
      }
    }

    /// <summary>
    /// CompareTo compares this value with !=, so NaN counts as a difference even against another
    /// NaN.
    /// </summary>
    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public double DiscDiameter {
      get { return mDiscDiameter; } 
      set {
		    Modify();
        mDiscDiameter = value;
      }
    }

    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public int LoadIndex {
      get { return mLoadIndex; } 
      set {
		    Modify();
        mLoadIndex = value;
      }
    }

    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public short Width {
      get { return mWidth; } 
      set {
		    Modify();
        mWidth = value;
      }
    }

    [Browsable(false)]
    [Description("")]
    [Category("")]
    [ReadOnly(false)]
    public int NominalRun {
      get { return mNominalRun; } 
      set {
		    Modify();
        mNominalRun = value;
      }
    }

    /// <summary>
    /// Current values, returned by the properties and indexer and written by Insert and Update.
    /// </summary>
    private long mID;
    private bool mDeleted;
    private int mRevision;
    private long mCompanyID;
    private long mTransportID;
    private byte mTrailerID;
    private byte mWheelIndex;
    private string mInventoryNum;
    private string mVendor;
    private string mModel;
    private int mRun;
    private int mSetupOdometer;
    private DateTime mSetupTime;
    private double mDiscDiameter;
    private int mLoadIndex;
    private short mWidth;
    private int mNominalRun;

    /// <summary>
    /// Original values, set from the reader and after Insert, Update and MakeNormal, and copied by
    /// CopyTo. Delete and Update use _mID as the key, and RevertChanges and GetOriginalRow read
    /// this set.
    /// </summary>
    private long _mID;
    private bool _mDeleted;
    private int _mRevision;
    private long _mCompanyID;
    private long _mTransportID;
    private byte _mTrailerID;
    private byte _mWheelIndex;
    private string _mInventoryNum;
    private string _mVendor;
    private string _mModel;
    private int _mRun;
    private int _mSetupOdometer;
    private DateTime _mSetupTime;
    private double _mDiscDiameter;
    private int _mLoadIndex;
    private short _mWidth;
    private int _mNominalRun;

    /// <summary>
    /// Name-based access to the current values, using the exact column names of the schema; an
    /// unknown name throws ArgumentException. The getter boxes the field, so "ID" comes back as a
    /// boxed long.
    /// </summary>
    public object this[string pColName] {
      get {
        switch (pColName) {
          
          case "ID":
            return mID;
          
          case "Deleted":
            return mDeleted;
          
          case "Revision":
            return mRevision;
          
          case "CompanyID":
            return mCompanyID;
          
          case "TransportID":
            return mTransportID;
          
          case "TrailerID":
            return mTrailerID;
          
          case "WheelIndex":
            return mWheelIndex;
          
          case "InventoryNum":
            return mInventoryNum;
          
          case "Vendor":
            return mVendor;
          
          case "Model":
            return mModel;
          
          case "Run":
            return mRun;
          
          case "SetupOdometer":
            return mSetupOdometer;
          
          case "SetupTime":
            return mSetupTime;
          
          case "DiscDiameter":
            return mDiscDiameter;
          
          case "LoadIndex":
            return mLoadIndex;
          
          case "Width":
            return mWidth;
          
          case "NominalRun":
            return mNominalRun;

          default:
            throw new ArgumentException("Column with name " + pColName + " does not exists");

        }
      }
      // Each case unboxes with a cast to the exact field type, so value must already be that type.
      // Setting "Width" with a boxed int 5 throws InvalidCastException, and null throws
      // NullReferenceException for every column except the three strings. The field is written
      // directly, with no Modify() call and no change to the original value.
      set {
        switch (pColName) {
          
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
          
          case "TransportID":
            mTransportID = (long)value;
            break;
          
          case "TrailerID":
            mTrailerID = (byte)value;
            break;
          
          case "WheelIndex":
            mWheelIndex = (byte)value;
            break;
          
          case "InventoryNum":
            mInventoryNum = (string)value;
            break;
          
          case "Vendor":
            mVendor = (string)value;
            break;
          
          case "Model":
            mModel = (string)value;
            break;
          
          case "Run":
            mRun = (int)value;
            break;
          
          case "SetupOdometer":
            mSetupOdometer = (int)value;
            break;
          
          case "SetupTime":
            mSetupTime = (DateTime)value;
            break;
          
          case "DiscDiameter":
            mDiscDiameter = (double)value;
            break;
          
          case "LoadIndex":
            mLoadIndex = (int)value;
            break;
          
          case "Width":
            mWidth = (short)value;
            break;
          
          case "NominalRun":
            mNominalRun = (int)value;
            break;

          default:
            throw new ArgumentException("Column with name " + pColName + " does not exists");

        }
      }
    }

    /// <summary>
    /// Copies the original set back over the current set, undoing edits made since the last load,
    /// write or MakeNormal; row-state flags and RowTag are left as they are.
    /// </summary>
    public override void RevertChanges() {

      mID = _mID;
      mDeleted = _mDeleted;
      mRevision = _mRevision;
      mCompanyID = _mCompanyID;
      mTransportID = _mTransportID;
      mTrailerID = _mTrailerID;
      mWheelIndex = _mWheelIndex;
      mInventoryNum = _mInventoryNum;
      mVendor = _mVendor;
      mModel = _mModel;
      mRun = _mRun;
      mSetupOdometer = _mSetupOdometer;
      mSetupTime = _mSetupTime;
      mDiscDiameter = _mDiscDiameter;
      mLoadIndex = _mLoadIndex;
      mWidth = _mWidth;
      mNominalRun = _mNominalRun;
    }

    /// <summary>
    /// Opens a connection with GetConnection(true), which is disposed when the lookup returns. The
    /// result is a separate row read from the database, and this instance's fields are neither used
    /// nor changed.
    /// </summary>
    public CRow SelectRow(long pID) {

      using (IDataConnection dc = CConnectionSource.GetConnection(true)) {
        return SelectRow(dc, pID);
      }
    }

    /// <summary>
    /// Looks up the record whose ID equals pID through a named parameter, with
    /// Query&lt;TTireRow&gt; building the rows from all columns. If several records match, only the
    /// first is returned; if none match, the result is null.
    /// </summary>
    public CRow SelectRow(IDataConnection pConnection, long pID) {

      // The marker in the text is the connection's ProcedureParamPrefix followed by ___PKEY___,
      // while Params.Add takes the name without the prefix; every statement in the class follows
      // this pattern.
      CSqlCommand cmd = new CSqlCommand(
        "select * from TTire where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
      cmd.Params.Add("___PKEY___", pID);
      CEventList<TTireRow> t = pConnection.Query<TTireRow>(cmd);
      if (t.Count > 0) {
        return t[0];
      } else return null;

    }

    /// <summary>
    /// Opens a connection with GetConnection(false) for this one statement and disposes it
    /// afterwards; Insert, Replace and Update follow the same pattern.
    /// </summary>
    public override void Delete() {
      using (IDataConnection dc = CConnectionSource.GetConnection(false)) {
        Delete(dc);
      }
    }

    /// <summary>
    /// Deletes by the original ID, so a row whose ID property was changed but not saved still
    /// removes the record it was loaded as. Neither the fields nor the row state of this object
    /// change.
    /// </summary>
    public override void Delete(IDataConnection pConnection) {

      CSqlCommand cmd = new CSqlCommand(
        "delete from TTire where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
      cmd.Params.Add("___PKEY___", _mID);
      pConnection.Execute(cmd);
    }

    public override void Insert() {
      using (IDataConnection dc = CConnectionSource.GetConnection(false)) {
        Insert(dc);
      }
    }

    /// <summary>
    /// Writes every current value, ID included, as one new record; each parameter name is the
    /// lower-cased column name that follows the prefix in the text.
    /// </summary>
    public override void Insert(IDataConnection pConnection) {

      CSqlCommand cmd = new CSqlCommand(string.Format(
        "insert into TTire (ID, Deleted, Revision, CompanyID, TransportID, TrailerID, WheelIndex, InventoryNum, Vendor, Model, Run, SetupOdometer, SetupTime, DiscDiameter, LoadIndex, Width, NominalRun) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}transportid, {0}trailerid, {0}wheelindex, {0}inventorynum, {0}vendor, {0}model, {0}run, {0}setupodometer, {0}setuptime, {0}discdiameter, {0}loadindex, {0}width, {0}nominalrun)",
        pConnection.ProcedureParamPrefix));
      cmd.Params.Add("id", mID);
      cmd.Params.Add("deleted", mDeleted);
      cmd.Params.Add("revision", mRevision);
      cmd.Params.Add("companyid", mCompanyID);
      cmd.Params.Add("transportid", mTransportID);
      cmd.Params.Add("trailerid", mTrailerID);
      cmd.Params.Add("wheelindex", mWheelIndex);
      cmd.Params.Add("inventorynum", mInventoryNum);
      cmd.Params.Add("vendor", mVendor);
      cmd.Params.Add("model", mModel);
      cmd.Params.Add("run", mRun);
      cmd.Params.Add("setupodometer", mSetupOdometer);
      cmd.Params.Add("setuptime", mSetupTime);
      cmd.Params.Add("discdiameter", mDiscDiameter);
      cmd.Params.Add("loadindex", mLoadIndex);
      cmd.Params.Add("width", mWidth);
      cmd.Params.Add("nominalrun", mNominalRun);
      pConnection.Execute(cmd);
      // These lines run only after Execute returns: the current values become the new originals
      // and the flags are cleared. If Execute throws, the row keeps its pending edits and its
      // state.
      _mID = mID;
      _mDeleted = mDeleted;
      _mRevision = mRevision;
      _mCompanyID = mCompanyID;
      _mTransportID = mTransportID;
      _mTrailerID = mTrailerID;
      _mWheelIndex = mWheelIndex;
      _mInventoryNum = mInventoryNum;
      _mVendor = mVendor;
      _mModel = mModel;
      _mRun = mRun;
      _mSetupOdometer = mSetupOdometer;
      _mSetupTime = mSetupTime;
      _mDiscDiameter = mDiscDiameter;
      _mLoadIndex = mLoadIndex;
      _mWidth = mWidth;
      _mNominalRun = mNominalRun;
      this.__mRowState__ = ERowState.Modified & ~ERowState.Modified;
    }

    /// <summary>
    /// A single connection serves both the existence check and the write that follows it.
    /// </summary>
    public override void Replace() {
      using (IDataConnection dc = CConnectionSource.GetConnection(false)) {
        Replace(dc);
      }
    }

    public override void Replace(IDataConnection pConnection) {
      // Replace chooses between insert and update by querying the current ID, while Update filters
      // on the original key, so that is set to the current ID first and the update touches the
      // record the lookup found.
      if (SelectRow(pConnection, this.ID) == null) Insert(pConnection);
      else { _mID = mID; Update(pConnection); }
    }

    public override void Update() {
      using (IDataConnection dc = CConnectionSource.GetConnection(false)) {
        Update(dc);
      }
    }

    /// <summary>
    /// Writes all columns except ID into the record whose ID equals the original ID; because ID is
    /// not in the SET list, this statement never rewrites the record key.
    /// </summary>
    public override void Update(IDataConnection pConnection) {

      CSqlCommand cmd = new CSqlCommand(string.Format(
        "update TTire set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, TransportID={0}transportid, TrailerID={0}trailerid, WheelIndex={0}wheelindex, InventoryNum={0}inventorynum, Vendor={0}vendor, Model={0}model, Run={0}run, SetupOdometer={0}setupodometer, SetupTime={0}setuptime, DiscDiameter={0}discdiameter, LoadIndex={0}loadindex, Width={0}width, NominalRun={0}nominalrun where ID={0}___PKEY___",
        pConnection.ProcedureParamPrefix));
      cmd.Params.Add("deleted", mDeleted);
      cmd.Params.Add("revision", mRevision);
      cmd.Params.Add("companyid", mCompanyID);
      cmd.Params.Add("transportid", mTransportID);
      cmd.Params.Add("trailerid", mTrailerID);
      cmd.Params.Add("wheelindex", mWheelIndex);
      cmd.Params.Add("inventorynum", mInventoryNum);
      cmd.Params.Add("vendor", mVendor);
      cmd.Params.Add("model", mModel);
      cmd.Params.Add("run", mRun);
      cmd.Params.Add("setupodometer", mSetupOdometer);
      cmd.Params.Add("setuptime", mSetupTime);
      cmd.Params.Add("discdiameter", mDiscDiameter);
      cmd.Params.Add("loadindex", mLoadIndex);
      cmd.Params.Add("width", mWidth);
      cmd.Params.Add("nominalrun", mNominalRun);
      // The key parameter is bound to _mID, which is read here before the originals are refreshed
      // below.
      cmd.Params.Add("___PKEY___", _mID);
      pConnection.Execute(cmd);
      // After the statement the originals take the current values, ID included, and the flags are
      // cleared, as in Insert.
      _mID = mID;
      _mDeleted = mDeleted;
      _mRevision = mRevision;
      _mCompanyID = mCompanyID;
      _mTransportID = mTransportID;
      _mTrailerID = mTrailerID;
      _mWheelIndex = mWheelIndex;
      _mInventoryNum = mInventoryNum;
      _mVendor = mVendor;
      _mModel = mModel;
      _mRun = mRun;
      _mSetupOdometer = mSetupOdometer;
      _mSetupTime = mSetupTime;
      _mDiscDiameter = mDiscDiameter;
      _mLoadIndex = mLoadIndex;
      _mWidth = mWidth;
      _mNominalRun = mNominalRun;

      this.__mRowState__ = ERowState.Modified & ~ERowState.Modified;
    }

    /// <summary>
    /// Produces a one-line dump of all current values in schema order as Name=value; pairs. Null
    /// strings print as nothing, and doubles and dates are formatted with the current culture.
    /// </summary>
    public override string ToString() {
      return string.Format(
          "ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; TransportID={4}; TrailerID={5}; WheelIndex={6}; InventoryNum={7}; Vendor={8}; Model={9}; Run={10}; SetupOdometer={11}; SetupTime={12}; DiscDiameter={13}; LoadIndex={14}; Width={15}; NominalRun={16}; ", 
          mID, mDeleted, mRevision, mCompanyID, mTransportID, mTrailerID, mWheelIndex, mInventoryNum, mVendor, mModel, mRun, mSetupOdometer, mSetupTime, mDiscDiameter, mLoadIndex, mWidth, mNominalRun);
    }

    /// <summary>
    /// Copies each current value through the target's property setter, which calls Modify() on the
    /// target, then the matching original straight into its field, then RowTag. The row state is
    /// assigned last, so the target ends with the source's state whatever the setters did.
    /// </summary>
    public void CopyTo(TTireRow pTTireRow) {

      pTTireRow.ID = ID;
      pTTireRow._mID = _mID;
      pTTireRow.Deleted = Deleted;
      pTTireRow._mDeleted = _mDeleted;
      pTTireRow.Revision = Revision;
      pTTireRow._mRevision = _mRevision;
      pTTireRow.CompanyID = CompanyID;
      pTTireRow._mCompanyID = _mCompanyID;
      pTTireRow.TransportID = TransportID;
      pTTireRow._mTransportID = _mTransportID;
      pTTireRow.TrailerID = TrailerID;
      pTTireRow._mTrailerID = _mTrailerID;
      pTTireRow.WheelIndex = WheelIndex;
      pTTireRow._mWheelIndex = _mWheelIndex;
      pTTireRow.InventoryNum = InventoryNum;
      pTTireRow._mInventoryNum = _mInventoryNum;
      pTTireRow.Vendor = Vendor;
      pTTireRow._mVendor = _mVendor;
      pTTireRow.Model = Model;
      pTTireRow._mModel = _mModel;
      pTTireRow.Run = Run;
      pTTireRow._mRun = _mRun;
      pTTireRow.SetupOdometer = SetupOdometer;
      pTTireRow._mSetupOdometer = _mSetupOdometer;
      pTTireRow.SetupTime = SetupTime;
      pTTireRow._mSetupTime = _mSetupTime;
      pTTireRow.DiscDiameter = DiscDiameter;
      pTTireRow._mDiscDiameter = _mDiscDiameter;
      pTTireRow.LoadIndex = LoadIndex;
      pTTireRow._mLoadIndex = _mLoadIndex;
      pTTireRow.Width = Width;
      pTTireRow._mWidth = _mWidth;
      pTTireRow.NominalRun = NominalRun;
      pTTireRow._mNominalRun = _mNominalRun;
      pTTireRow.RowTag = RowTag;
      pTTireRow.__mRowState__ = __mRowState__;
    }

    /// <summary>
    /// Copies only when pRow is a TTireRow; any other row type, and null, does nothing.
    /// </summary>
    public void CopyTo(CRow pRow) {
      if (pRow is TTireRow) CopyTo((TTireRow)pRow);
    }

    /// <summary>
    /// Builds a detached row whose current values are this row's originals, sharing RowTag and with
    /// flags cleared. Its own original fields stay at their defaults, because the initializer goes
    /// only through the property setters.
    /// </summary>
    public CRow GetOriginalRow() {
      return new TTireRow {
        ID = _mID, 
        Deleted = _mDeleted, 
        Revision = _mRevision, 
        CompanyID = _mCompanyID, 
        TransportID = _mTransportID, 
        TrailerID = _mTrailerID, 
        WheelIndex = _mWheelIndex, 
        InventoryNum = _mInventoryNum, 
        Vendor = _mVendor, 
        Model = _mModel, 
        Run = _mRun, 
        SetupOdometer = _mSetupOdometer, 
        SetupTime = _mSetupTime, 
        DiscDiameter = _mDiscDiameter, 
        LoadIndex = _mLoadIndex, 
        Width = _mWidth, 
        NominalRun = _mNominalRun, 
        RowTag = RowTag, 
        __mRowState__ = ERowState.Modified & ~ERowState.Modified
      };
    }

    /// <summary>
    /// Reads the original values by name, using the same names as the indexer. An unknown name
    /// throws a plain Exception, not the ArgumentException the indexer throws, so a handler that
    /// catches ArgumentException will not catch it.
    /// </summary>
    public object GetOriginalValue(string pColName) {
      switch (pColName) {
        case "ID":
          return _mID;
        case "Deleted":
          return _mDeleted;
        case "Revision":
          return _mRevision;
        case "CompanyID":
          return _mCompanyID;
        case "TransportID":
          return _mTransportID;
        case "TrailerID":
          return _mTrailerID;
        case "WheelIndex":
          return _mWheelIndex;
        case "InventoryNum":
          return _mInventoryNum;
        case "Vendor":
          return _mVendor;
        case "Model":
          return _mModel;
        case "Run":
          return _mRun;
        case "SetupOdometer":
          return _mSetupOdometer;
        case "SetupTime":
          return _mSetupTime;
        case "DiscDiameter":
          return _mDiscDiameter;
        case "LoadIndex":
          return _mLoadIndex;
        case "Width":
          return _mWidth;
        case "NominalRun":
          return _mNominalRun;
       default:
          throw new Exception("Column " + pColName + " does not exists");
      }
    }

    #region ICloneable Members

    /// <summary>
    /// Goes through the copy constructor, so the clone carries current and original values, RowTag
    /// and row state; string fields refer to the same immutable instances.
    /// </summary>
    public object Clone() {
      return new TTireRow(this);
    }

    #endregion

    #region IComparable Members

    /// <summary>
    /// Counts how many of the seventeen current values differ, so 0 means equal and the result is a
    /// count rather than an order; a null or non-TTireRow argument gives -1. For example, two rows
    /// equal except in Vendor and Width give 2 in either order. Strings compare by value, and
    /// original values are not compared.
    /// </summary>
    public int CompareTo(object pRow) {
      TTireRow t = pRow as TTireRow;
      if (t == null) return -1;
      int lCount = 0;
      if (this.ID != t.ID) lCount++;
      if (this.Deleted != t.Deleted) lCount++;
      if (this.Revision != t.Revision) lCount++;
      if (this.CompanyID != t.CompanyID) lCount++;
      if (this.TransportID != t.TransportID) lCount++;
      if (this.TrailerID != t.TrailerID) lCount++;
      if (this.WheelIndex != t.WheelIndex) lCount++;
      if (this.InventoryNum != t.InventoryNum) lCount++;
      if (this.Vendor != t.Vendor) lCount++;
      if (this.Model != t.Model) lCount++;
      if (this.Run != t.Run) lCount++;
      if (this.SetupOdometer != t.SetupOdometer) lCount++;
      if (this.SetupTime != t.SetupTime) lCount++;
      if (this.DiscDiameter != t.DiscDiameter) lCount++;
      if (this.LoadIndex != t.LoadIndex) lCount++;
      if (this.Width != t.Width) lCount++;
      if (this.NominalRun != t.NominalRun) lCount++;
      return lCount;
    }

    #endregion

    /// <summary>
    /// Makes the current values the new baseline without touching the database: afterwards
    /// RevertChanges has nothing to undo, and Update filters on the current ID.
    /// </summary>
    public override void MakeNormal() {
      _mID = mID;
      _mDeleted = mDeleted;
      _mRevision = mRevision;
      _mCompanyID = mCompanyID;
      _mTransportID = mTransportID;
      _mTrailerID = mTrailerID;
      _mWheelIndex = mWheelIndex;
      _mInventoryNum = mInventoryNum;
      _mVendor = mVendor;
      _mModel = mModel;
      _mRun = mRun;
      _mSetupOdometer = mSetupOdometer;
      _mSetupTime = mSetupTime;
      _mDiscDiameter = mDiscDiameter;
      _mLoadIndex = mLoadIndex;
      _mWidth = mWidth;
      _mNominalRun = mNominalRun;

      this.__mRowState__ = ERowState.Modified & ~ERowState.Modified;
    }

    #region ISyncRow Members

    /// <summary>
    /// Explicit ISyncRow implementation, reachable only through an ISyncRow reference, that
    /// forwards to the GetRowState member available on this class but not declared in it.
    /// </summary>
    ERowState ISyncRow.GetRowState() {
      return GetRowState();
    }

    #endregion
  }

  #endregion

}
