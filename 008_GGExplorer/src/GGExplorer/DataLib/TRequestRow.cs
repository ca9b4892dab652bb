/*
 * Maps one record of the TRequest table to an in-memory row that tracks edits against its last
 * stored state. Each column has two private fields: a current value, which properties and the
 * string indexer read and write, and an original value. The original is set when the row is loaded
 * from an IDataRecord, and again after Insert, Update or MakeNormal. RevertChanges,
 * GetOriginalValue and GetOriginalRow read the originals back. Delete and Update use the original
 * ID as their key, so after ID changes in memory they still address the stored record. The static
 * ColumnsDescription lists the same fifteen columns that the reader constructor, indexer, SQL text
 * and ToString handle.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Collections.Generic;

using gartenix.Data;
using gartenix.Core;

namespace GGExplorer.DataLib
{
  [Serializable]
  internal class TRequestRow : CRow, ICloneable, IComparable, ISyncRow
  {
    #region Фабричні методи

    /// <summary>
    /// Returns the shared static ColumnsDescription rather than a per-row copy, so every row
    /// reports the same read-only schema instance.
    /// </summary>
    public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
    {
      return ColumnsDescription;
    }

    #endregion

    #region Закриті змінні

    /// <summary>
    /// Current values. The reader constructor fills them, property setters and the indexer change
    /// them, and Insert and Update send them to the database. A row made with the parameterless
    /// constructor keeps null in its string fields until they are assigned; a row loaded from a
    /// reader gets "" for NULL text columns.
    /// </summary>
    private long mID;
    private bool mDeleted;
    private int mRevision;
    private long mCompanyID;
    private long mRequestorID;
    private long mApproverID;
    private string mRequestText;
    private string mApproveText;
    private DateTime mCreateDate;
    private DateTime mApproveDate;
    private DateTime mRequestDateFrom;
    private DateTime mRequestDateTo;
    private ERequestType mType;
    private string mTransportIDs;
    private bool mPaperized;

    #endregion

    #region Захищені змінні

    /// <summary>
    /// Original values, a snapshot of the row as last read or written. Only the reader constructor,
    /// Insert, Update, Replace (for the ID), MakeNormal and CopyTo (on the target) assign them.
    /// RevertChanges copies them back over the current fields.
    /// </summary>
    private long _mID;
    private bool _mDeleted;
    private int _mRevision;
    private long _mCompanyID;
    private long _mRequestorID;
    private long _mApproverID;
    private string _mRequestText;
    private string _mApproveText;
    private DateTime _mCreateDate;
    private DateTime _mApproveDate;
    private DateTime _mRequestDateFrom;
    private DateTime _mRequestDateTo;
    private ERequestType _mType;
    private string _mTransportIDs;
    private bool _mPaperized;

    #endregion

    // Конструктори
    public TRequestRow() { }

    /// <summary>
    /// Fills the row by matching each reader field name against the fifteen known columns. Names
    /// not in the list are skipped, and a column the query did not return leaves its fields at the
    /// type defaults, so a narrower select still works. Matching is case-sensitive, so a field
    /// named "id" is ignored. A DBNull becomes 0, false, "" or DateTime.MinValue.
    /// </summary>
    [DataConstructor]
    public TRequestRow(IDataRecord pReader)
      {
        for (int i = 0; i < pReader.FieldCount; i++)
        {
          var name = pReader.GetName(i);
          switch (name)
          {

            case "ID" :
              {
                // The chained assignment puts the same value into the current and the original
                // field, so a freshly loaded row has no pending difference between them.
                mID = (_mID = (pReader.IsDBNull(i) ? (long) 0 : pReader.GetInt64(i)));
                break;
              }

            case "Deleted" :
              {
                mDeleted = (_mDeleted = (pReader.IsDBNull(i) ? false : pReader.GetBoolean(i)));
                break;
              }

            case "Revision" :
              {
                mRevision = (_mRevision = (pReader.IsDBNull(i) ? (int) 0 : pReader.GetInt32(i)));
                break;
              }

            case "CompanyID" :
              {
                mCompanyID = (_mCompanyID = (pReader.IsDBNull(i) ? (long) 0 : pReader.GetInt64(i)));
                break;
              }

            case "RequestorID" :
              {
                mRequestorID = (_mRequestorID = (pReader.IsDBNull(i) ? (long) 0 : pReader.GetInt64(i)));
                break;
              }

            case "ApproverID" :
              {
                mApproverID = (_mApproverID = (pReader.IsDBNull(i) ? (long) 0 : pReader.GetInt64(i)));
                break;
              }

            case "RequestText" :
              {
                mRequestText = (_mRequestText = (pReader.IsDBNull(i) ? "" : pReader.GetString(i)));
                break;
              }

            case "ApproveText" :
              {
                mApproveText = (_mApproveText = (pReader.IsDBNull(i) ? "" : pReader.GetString(i)));
                break;
              }

            case "CreateDate" :
              {
                mCreateDate = (_mCreateDate = (pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i)));
                break;
              }

            case "ApproveDate" :
              {
                mApproveDate = (_mApproveDate = (pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i)));
                break;
              }

            case "RequestDateFrom" :
              {
                mRequestDateFrom = (_mRequestDateFrom = (pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i)));
                break;
              }

            case "RequestDateTo" :
              {
                mRequestDateTo = (_mRequestDateTo = (pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i)));
                break;
              }

            case "Type" :
              {
                // A NULL becomes enum value 0 whether or not ERequestType names a member with that
                // value.
                mType = (_mType = (ERequestType) (pReader.IsDBNull(i) ? (byte) 0 : pReader.GetByte(i)));
                break;
              }

            case "TransportIDs" :
              {
                mTransportIDs = (_mTransportIDs = (pReader.IsDBNull(i) ? "" : pReader.GetString(i)));
                break;
              }

            case "Paperized" :
              {
                mPaperized = (_mPaperized = (pReader.IsDBNull(i) ? false : pReader.GetBoolean(i)));
                break;
              }

          }
        }

        // Set after the loop, so the loaded row is marked Normal no matter which columns were
        // present.
        this.__mRowState__ = ERowState.Normal;
      }

    public TRequestRow(TRequestRow pRow)
    {
      // The copy goes through CopyTo, so the new row receives the source's current values,
      // originals, RowTag and row state. A null pRow throws NullReferenceException here.
      pRow.CopyTo(this);
    }

    
  #region Властивості

    [System.ComponentModel.Browsable(false),
     System.ComponentModel.Description(""),
     System.ComponentModel.Category(""),
     System.ComponentModel.ReadOnly(false)]
    public long ID
    {
      get { return this.mID; }
      // Each property setter calls Modify before storing the value, with no check whether the
      // value actually changed. The original field is left alone, so RevertChanges can still
      // restore it.
      set { Modify(); this.mID = value; }
    }

    [System.ComponentModel.Browsable(false),
     System.ComponentModel.Description(""),
     System.ComponentModel.Category(""),
     System.ComponentModel.ReadOnly(false)]
    public bool Deleted
    {
      get { return this.mDeleted; }
      set { Modify(); this.mDeleted = value; }
    }

    [System.ComponentModel.Browsable(false),
     System.ComponentModel.Description(""),
     System.ComponentModel.Category(""),
     System.ComponentModel.ReadOnly(false)]
    public int Revision
    {
      get { return this.mRevision; }
      set { Modify(); this.mRevision = value; }
    }

    [System.ComponentModel.Browsable(false),
     System.ComponentModel.Description(""),
     System.ComponentModel.Category(""),
     System.ComponentModel.ReadOnly(false)]
    public long CompanyID
    {
      get { return this.mCompanyID; }
      set { Modify(); this.mCompanyID = value; }
    }

    [System.ComponentModel.Browsable(false),
     System.ComponentModel.Description(""),
     System.ComponentModel.Category(""),
     System.ComponentModel.ReadOnly(false)]
    public long RequestorID
    {
      get { return this.mRequestorID; }
      set { Modify(); this.mRequestorID = value; }
    }

    [System.ComponentModel.Browsable(false),
     System.ComponentModel.Description(""),
     System.ComponentModel.Category(""),
     System.ComponentModel.ReadOnly(false)]
    public long ApproverID
    {
      get { return this.mApproverID; }
      set { Modify(); this.mApproverID = value; }
    }

    [System.ComponentModel.Browsable(false),
     System.ComponentModel.Description(""),
     System.ComponentModel.Category(""),
     System.ComponentModel.ReadOnly(false)]
    public string RequestText
    {
      get { return this.mRequestText; }
      set { Modify(); this.mRequestText = value; }
    }

    [System.ComponentModel.Browsable(false),
     System.ComponentModel.Description(""),
     System.ComponentModel.Category(""),
     System.ComponentModel.ReadOnly(false)]
    public string ApproveText
    {
      get { return this.mApproveText; }
      set { Modify(); this.mApproveText = value; }
    }

    [System.ComponentModel.Browsable(false),
     System.ComponentModel.Description(""),
     System.ComponentModel.Category(""),
     System.ComponentModel.ReadOnly(false)]
    public DateTime CreateDate
    {
      get { return this.mCreateDate; }
      set { Modify(); this.mCreateDate = value; }
    }

    [System.ComponentModel.Browsable(false),
     System.ComponentModel.Description(""),
     System.ComponentModel.Category(""),
     System.ComponentModel.ReadOnly(false)]
    public DateTime ApproveDate
    {
      get { return this.mApproveDate; }
      set { Modify(); this.mApproveDate = value; }
    }

    [System.ComponentModel.Browsable(false),
     System.ComponentModel.Description(""),
     System.ComponentModel.Category(""),
     System.ComponentModel.ReadOnly(false)]
    public DateTime RequestDateFrom
    {
      get { return this.mRequestDateFrom; }
      set { Modify(); this.mRequestDateFrom = value; }
    }

    [System.ComponentModel.Browsable(false),
     System.ComponentModel.Description(""),
     System.ComponentModel.Category(""),
     System.ComponentModel.ReadOnly(false)]
    public DateTime RequestDateTo
    {
      get { return this.mRequestDateTo; }
      set { Modify(); this.mRequestDateTo = value; }
    }

    [System.ComponentModel.Browsable(false),
     System.ComponentModel.Description(""),
     System.ComponentModel.Category(""),
     System.ComponentModel.ReadOnly(false)]
    public ERequestType Type
    {
      get { return this.mType; }
      set { Modify(); this.mType = value; }
    }

    [System.ComponentModel.Browsable(false),
     System.ComponentModel.Description(""),
     System.ComponentModel.Category(""),
     System.ComponentModel.ReadOnly(false)]
    public string TransportIDs
    {
      get { return this.mTransportIDs; }
      set { Modify(); this.mTransportIDs = value; }
    }

    [System.ComponentModel.Browsable(false),
     System.ComponentModel.Description("Чи отримано заявку письмово"),
     System.ComponentModel.Category(""),
     System.ComponentModel.ReadOnly(false)]
    public bool Paperized
    {
      get { return this.mPaperized; }
      set { Modify(); this.mPaperized = value; }
    }

    /// <summary>
    /// Gives name-based access to the current values; an unknown name throws ArgumentException from
    /// both getter and setter.
    /// </summary>
    public object this[string pColName]
    {
      get
      {
        switch (pColName)
        {
          // Value-type fields are boxed on return, so a caller must unbox to the exact column type
          // (long for ID, int for Revision, byte-backed ERequestType for Type).
          case "ID" :
            return mID;

          case "Deleted" :
            return mDeleted;

          case "Revision" :
            return mRevision;

          case "CompanyID" :
            return mCompanyID;

          case "RequestorID" :
            return mRequestorID;

          case "ApproverID" :
            return mApproverID;

          case "RequestText" :
            return mRequestText;

          case "ApproveText" :
            return mApproveText;

          case "CreateDate" :
            return mCreateDate;

          case "ApproveDate" :
            return mApproveDate;

          case "RequestDateFrom" :
            return mRequestDateFrom;

          case "RequestDateTo" :
            return mRequestDateTo;

          case "Type" :
            return mType;

          case "TransportIDs" :
            return mTransportIDs;

          case "Paperized" :
            return mPaperized;

          default :
            throw new ArgumentException("Column with name " + pColName + " does not exists");
        }
      }
      set
      {
        // Each case unboxes with an exact cast: a boxed int assigned to "ID" throws
        // InvalidCastException because the field is long, and null for a value-type column throws
        // NullReferenceException. Unlike the property setters, this setter does not call Modify.
        switch (pColName)
        {
          case "ID" :
            mID = (long) value;
            break;

          case "Deleted" :
            mDeleted = (bool) value;
            break;

          case "Revision" :
            mRevision = (int) value;
            break;

          case "CompanyID" :
            mCompanyID = (long) value;
            break;

          case "RequestorID" :
            mRequestorID = (long) value;
            break;

          case "ApproverID" :
            mApproverID = (long) value;
            break;

          case "RequestText" :
            mRequestText = (string) value;
            break;

          case "ApproveText" :
            mApproveText = (string) value;
            break;

          case "CreateDate" :
            mCreateDate = (DateTime) value;
            break;

          case "ApproveDate" :
            mApproveDate = (DateTime) value;
            break;

          case "RequestDateFrom" :
            mRequestDateFrom = (DateTime) value;
            break;

          case "RequestDateTo" :
            mRequestDateTo = (DateTime) value;
            break;

          case "Type" :
            mType = (ERequestType) value;
            break;

          case "TransportIDs" :
            mTransportIDs = (string) value;
            break;

          case "Paperized" :
            mPaperized = (bool) value;
            break;

          default :
            throw new ArgumentException("Column with name " + pColName + " does not exists");
        }
      }
    }

    #endregion

    #region Методи

    /// <summary>
    /// Copies every original field back over its current field, undoing edits made through
    /// properties or the indexer since the last load or save. This method does not assign the row
    /// state field.
    /// </summary>
    public override void RevertChanges()
    {
      mID = _mID;
      mDeleted = _mDeleted;
      mRevision = _mRevision;
      mCompanyID = _mCompanyID;
      mRequestorID = _mRequestorID;
      mApproverID = _mApproverID;
      mRequestText = _mRequestText;
      mApproveText = _mApproveText;
      mCreateDate = _mCreateDate;
      mApproveDate = _mApproveDate;
      mRequestDateFrom = _mRequestDateFrom;
      mRequestDateTo = _mRequestDateTo;
      mType = _mType;
      mTransportIDs = _mTransportIDs;
      mPaperized = _mPaperized;
    }

    public CRow SelectRow(long pID)
    {
      // Opens a connection from CConnectionSource with argument true, while the write methods pass
      // false. The using block disposes it once the lookup returns.
      using (var connection = CConnectionSource.GetConnection(true))
      {
        return SelectRow(connection, pID);
      }
    }

    /// <summary>
    /// Looks up the record whose key is pID, not this row's ID, so any instance can fetch any
    /// record. This row's own fields are left unchanged.
    /// </summary>
    public CRow SelectRow(
      IDataConnection pConnection
      , long pID
      )
    {
      // The key goes in as a parameter marked with the connection's ProcedureParamPrefix, so the
      // same text works with providers that use different parameter markers.
      CSqlCommand command = new CSqlCommand("select * from TRequest where ID=" + pConnection.ProcedureParamPrefix +
        "___PKEY___");
      command.Params.Add("___PKEY___", pID);

      CEventList<TRequestRow> queryResult = pConnection.Query<TRequestRow>(command);
      // Zero matches returns null, which Replace reads as "not stored yet". With several matches
      // only the first returned row is used.
      if (queryResult.Count <= 0)
      {
        return null;
      }
      else
      {
        return queryResult[0];
      }
    }

    public override void Delete()
    {
      using (var connection = CConnectionSource.GetConnection(false))
      {
        Delete(connection);
      }
    }

    public override void Delete(
      IDataConnection pConnection
      )
    {
      CSqlCommand command = new CSqlCommand("delete from TRequest where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
      // Deletes by _mID, the original ID, so a row whose ID was edited in memory still removes the
      // record it was loaded from. Current fields and row state are not changed by this method.
      command.Params.Add("___PKEY___", _mID);
      pConnection.Execute(command);
    }

    public override void Insert()
    {
      using (var connection = CConnectionSource.GetConnection(false))
      {
        Insert(connection);
      }
    }

    public override void Insert(
      IDataConnection pConnection
      )
    {
      // Inserts the current values of all fifteen columns, ID included. The stored ID is whatever
      // mID holds, so a row whose ID was never assigned inserts 0. Parameter names are added
      // without the prefix, while the SQL text uses the prefixed form.
      CSqlCommand command = new CSqlCommand(string.Format(@"insert into TRequest (ID, Deleted, Revision, CompanyID, RequestorID, ApproverID, RequestText, ApproveText, CreateDate, ApproveDate, RequestDateFrom, RequestDateTo, Type, TransportIDs, Paperized) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}requestorid, {0}approverid, {0}requesttext, {0}approvetext, {0}createdate, {0}approvedate, {0}requestdatefrom, {0}requestdateto, {0}type, {0}transportids, {0}paperized)", pConnection.ProcedureParamPrefix));
      command.Params.Add("id", mID);
      command.Params.Add("deleted", mDeleted);
      command.Params.Add("revision", mRevision);
      command.Params.Add("companyid", mCompanyID);
      command.Params.Add("requestorid", mRequestorID);
      command.Params.Add("approverid", mApproverID);
      command.Params.Add("requesttext", mRequestText);
      command.Params.Add("approvetext", mApproveText);
      command.Params.Add("createdate", mCreateDate);
      command.Params.Add("approvedate", mApproveDate);
      command.Params.Add("requestdatefrom", mRequestDateFrom);
      command.Params.Add("requestdateto", mRequestDateTo);
      command.Params.Add("type", mType);
      command.Params.Add("transportids", mTransportIDs);
      command.Params.Add("paperized", mPaperized);
      pConnection.Execute(command);

      // The snapshot and the Normal state are applied only after Execute returns. If Execute
      // throws, the row keeps its pending edits and state, so the caller can retry or call
      // RevertChanges.
      _mID = mID;
      _mDeleted = mDeleted;
      _mRevision = mRevision;
      _mCompanyID = mCompanyID;
      _mRequestorID = mRequestorID;
      _mApproverID = mApproverID;
      _mRequestText = mRequestText;
      _mApproveText = mApproveText;
      _mCreateDate = mCreateDate;
      _mApproveDate = mApproveDate;
      _mRequestDateFrom = mRequestDateFrom;
      _mRequestDateTo = mRequestDateTo;
      _mType = mType;
      _mTransportIDs = mTransportIDs;
      _mPaperized = mPaperized;
      this.__mRowState__ = ERowState.Normal;
    }

    public override void Replace()
    {
      using (var connection = CConnectionSource.GetConnection(false))
      {
        Replace(connection);
      }
    }

    /// <summary>
    /// Decides between insert and update by looking up the current ID, so this takes two round
    /// trips on the same connection. Update then keys on _mID, so _mID is set to the current ID
    /// first and the lookup and the update key refer to the same record.
    /// </summary>
    public override void Replace(
      IDataConnection pConnection
      )
    {
      // The lookup reads the full record only to test whether it exists; the returned row is
      // discarded.
      if (SelectRow(pConnection, ID) == null)
      {
        Insert(pConnection);
      }
      else
      {
        _mID = mID;
        Update(pConnection);
      }
    }

    public override void Update()
    {
      using (var connection = CConnectionSource.GetConnection(false))
      {
        Update(connection);
      }
    }

    public override void Update(
      IDataConnection pConnection
      )
    {
      // The SET list covers every column except ID, and the WHERE key is _mID. The values written
      // are the current ones.
      CSqlCommand command = new CSqlCommand(string.Format(@"update TRequest set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, RequestorID={0}requestorid, ApproverID={0}approverid, RequestText={0}requesttext, ApproveText={0}approvetext, CreateDate={0}createdate, ApproveDate={0}approvedate, RequestDateFrom={0}requestdatefrom, RequestDateTo={0}requestdateto, Type={0}type, TransportIDs={0}transportids, Paperized={0}paperized where ID={0}___PKEY___", pConnection.ProcedureParamPrefix));
      command.Params.Add("deleted", mDeleted);
      command.Params.Add("revision", mRevision);
      command.Params.Add("companyid", mCompanyID);
      command.Params.Add("requestorid", mRequestorID);
      command.Params.Add("approverid", mApproverID);
      command.Params.Add("requesttext", mRequestText);
      command.Params.Add("approvetext", mApproveText);
      command.Params.Add("createdate", mCreateDate);
      command.Params.Add("approvedate", mApproveDate);
      command.Params.Add("requestdatefrom", mRequestDateFrom);
      command.Params.Add("requestdateto", mRequestDateTo);
      command.Params.Add("type", mType);
      command.Params.Add("transportids", mTransportIDs);
      command.Params.Add("paperized", mPaperized);
      command.Params.Add("___PKEY___", _mID);
      pConnection.Execute(command);

      // This is the same post-write snapshot as in Insert: originals take the current values, and
      // the state returns to Normal only after Execute succeeds.
      _mID = mID;
      _mDeleted = mDeleted;
      _mRevision = mRevision;
      _mCompanyID = mCompanyID;
      _mRequestorID = mRequestorID;
      _mApproverID = mApproverID;
      _mRequestText = mRequestText;
      _mApproveText = mApproveText;
      _mCreateDate = mCreateDate;
      _mApproveDate = mApproveDate;
      _mRequestDateFrom = mRequestDateFrom;
      _mRequestDateTo = mRequestDateTo;
      _mType = mType;
      _mTransportIDs = mTransportIDs;
      _mPaperized = mPaperized;
      this.__mRowState__ = ERowState.Normal;
    }

    public override string ToString()
    {
      // Builds a one-line dump of the current values. RequestText, ApproveText and TransportIDs
      // are cut to 32 characters, and a null string prints as empty. For example, a 40-character
      // RequestText shows only its characters 0–31. Dates and numbers use the current culture's
      // default formatting, and Type prints its enum name where one exists.
      return string.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; RequestorID={4}; ApproverID={5}; RequestText={6}; ApproveText={7}; CreateDate={8}; ApproveDate={9}; RequestDateFrom={10}; RequestDateTo={11}; Type={12}; TransportIDs={13}; Paperized={14}; ", mID, mDeleted, mRevision, mCompanyID, mRequestorID, mApproverID, mRequestText == null ? "" : (mRequestText.Length > 32 ? mRequestText.Substring(0, 32) : mRequestText), mApproveText == null ? "" : (mApproveText.Length > 32 ? mApproveText.Substring(0, 32) : mApproveText), mCreateDate, mApproveDate, mRequestDateFrom, mRequestDateTo, mType, mTransportIDs == null ? "" : (mTransportIDs.Length > 32 ? mTransportIDs.Substring(0, 32) : mTransportIDs), mPaperized);
    }

    /// <summary>
    /// Fills the target's current values through its property setters, so Modify runs on the target
    /// for each column. Its original fields are then assigned directly, followed by RowTag, and
    /// __mRowState__ last. Because the state is assigned last, the target ends with the source's
    /// state whatever the setters did. Since the target also gets the source's originals, pending
    /// edits remain pending on the copy.
    /// </summary>
    public void CopyTo(TRequestRow pTRequestRow)
    {
      pTRequestRow.ID = ID; pTRequestRow._mID = _mID;
      pTRequestRow.Deleted = Deleted; pTRequestRow._mDeleted = _mDeleted;
      pTRequestRow.Revision = Revision; pTRequestRow._mRevision = _mRevision;
      pTRequestRow.CompanyID = CompanyID; pTRequestRow._mCompanyID = _mCompanyID;
      pTRequestRow.RequestorID = RequestorID; pTRequestRow._mRequestorID = _mRequestorID;
      pTRequestRow.ApproverID = ApproverID; pTRequestRow._mApproverID = _mApproverID;
      pTRequestRow.RequestText = RequestText; pTRequestRow._mRequestText = _mRequestText;
      pTRequestRow.ApproveText = ApproveText; pTRequestRow._mApproveText = _mApproveText;
      pTRequestRow.CreateDate = CreateDate; pTRequestRow._mCreateDate = _mCreateDate;
      pTRequestRow.ApproveDate = ApproveDate; pTRequestRow._mApproveDate = _mApproveDate;
      pTRequestRow.RequestDateFrom = RequestDateFrom; pTRequestRow._mRequestDateFrom = _mRequestDateFrom;
      pTRequestRow.RequestDateTo = RequestDateTo; pTRequestRow._mRequestDateTo = _mRequestDateTo;
      pTRequestRow.Type = Type; pTRequestRow._mType = _mType;
      pTRequestRow.TransportIDs = TransportIDs; pTRequestRow._mTransportIDs = _mTransportIDs;
      pTRequestRow.Paperized = Paperized; pTRequestRow._mPaperized = _mPaperized;
      pTRequestRow.RowTag = RowTag;
      pTRequestRow.__mRowState__ = __mRowState__;
    }

    public void CopyTo(CRow pRow)
    {
      // When pRow is null or another row type, nothing is copied and no exception signals the
      // mismatch.
      TRequestRow row = pRow as TRequestRow;
      if (row != null)
      {
        this.CopyTo(row);
      }
    }

    public CRow GetOriginalRow()
    {
      // Builds a detached row whose current values are this row's originals. Initializer
      // assignments run in the order written, so __mRowState__ = Normal, listed last, replaces
      // whatever state the setters left. The new row's own original fields are not assigned and
      // keep their defaults: 0, false, null or default(DateTime).
      return new TRequestRow() { ID = _mID, Deleted = _mDeleted, Revision = _mRevision, CompanyID = _mCompanyID, RequestorID = _mRequestorID, ApproverID = _mApproverID, RequestText = _mRequestText, ApproveText = _mApproveText, CreateDate = _mCreateDate, ApproveDate = _mApproveDate, RequestDateFrom = _mRequestDateFrom, RequestDateTo = _mRequestDateTo, Type = _mType, TransportIDs = _mTransportIDs, Paperized = _mPaperized, RowTag = RowTag, __mRowState__ = ERowState.Normal };
    }

    /// <summary>
    /// Works like the indexer getter but reads the original fields. An unknown name throws a plain
    /// Exception here, not ArgumentException, so a catch for ArgumentException does not cover this
    /// call.
    /// </summary>
    public object GetOriginalValue(string pColName)
    {
      switch (pColName)
      {
        case "ID" :
          return _mID;

        case "Deleted" :
          return _mDeleted;

        case "Revision" :
          return _mRevision;

        case "CompanyID" :
          return _mCompanyID;

        case "RequestorID" :
          return _mRequestorID;

        case "ApproverID" :
          return _mApproverID;

        case "RequestText" :
          return _mRequestText;

        case "ApproveText" :
          return _mApproveText;

        case "CreateDate" :
          return _mCreateDate;

        case "ApproveDate" :
          return _mApproveDate;

        case "RequestDateFrom" :
          return _mRequestDateFrom;

        case "RequestDateTo" :
          return _mRequestDateTo;

        case "Type" :
          return _mType;

        case "TransportIDs" :
          return _mTransportIDs;

        case "Paperized" :
          return _mPaperized;

        default :
          throw new Exception("Column " + pColName + " does not exists");
      }
    }
    #endregion

    #region ICloneable Members

    public object Clone()
    {
      // Uses the copy constructor, so the clone also carries the originals, RowTag and row state.
      // Every column is a value type or an immutable string, so later column edits on either row
      // do not appear in the other.
      return new TRequestRow(this);
    }

    #endregion

    #region IComparable Members

    /// <summary>
    /// Not an ordering. The result counts the columns whose current values differ, from 0 for all
    /// equal up to 15. It is -1 when pRow is null or not a TRequestRow. For example, rows differing
    /// only in Revision and Paperized give 2 in both directions, so the sign never says which row
    /// comes first.
    /// </summary>
    public int CompareTo(object pRow)
    {
      TRequestRow row = pRow as TRequestRow;
      if (row == null)
      {
        return -1;
      }

      int count = 0;
      if (ID != row.ID) { count = count + 1; }
      if (Deleted != row.Deleted) { count = count + 1; }
      if (Revision != row.Revision) { count = count + 1; }
      if (CompanyID != row.CompanyID) { count = count + 1; }
      if (RequestorID != row.RequestorID) { count = count + 1; }
      if (ApproverID != row.ApproverID) { count = count + 1; }
      // String != compares text, not references, so equal text in separate instances counts as
      // equal. Null versus "" counts as a difference.
      if (RequestText != row.RequestText) { count = count + 1; }
      if (ApproveText != row.ApproveText) { count = count + 1; }
      if (CreateDate != row.CreateDate) { count = count + 1; }
      if (ApproveDate != row.ApproveDate) { count = count + 1; }
      if (RequestDateFrom != row.RequestDateFrom) { count = count + 1; }
      if (RequestDateTo != row.RequestDateTo) { count = count + 1; }
      if (Type != row.Type) { count = count + 1; }
      if (TransportIDs != row.TransportIDs) { count = count + 1; }
      if (Paperized != row.Paperized) { count = count + 1; }
      return count;
    }

    #endregion

    #region ISyncRow Members

    /// <summary>
    /// Accepts the current values as the stored state without touching the database. It takes the
    /// same snapshot Insert and Update take after Execute, then sets the state to Normal.
    /// </summary>
    public override void MakeNormal()
    {
      _mID = mID;
      _mDeleted = mDeleted;
      _mRevision = mRevision;
      _mCompanyID = mCompanyID;
      _mRequestorID = mRequestorID;
      _mApproverID = mApproverID;
      _mRequestText = mRequestText;
      _mApproveText = mApproveText;
      _mCreateDate = mCreateDate;
      _mApproveDate = mApproveDate;
      _mRequestDateFrom = mRequestDateFrom;
      _mRequestDateTo = mRequestDateTo;
      _mType = mType;
      _mTransportIDs = mTransportIDs;
      _mPaperized = mPaperized;
      this.__mRowState__ = ERowState.Normal;
    }

    ERowState ISyncRow.GetRowState()
    {
      // The explicit interface member forwards to the base class, so a caller holding the row as
      // ISyncRow gets the same state that CRow.GetRowState returns for this instance.
      return base.GetRowState();
    }

    #endregion

    #region Описи колонок

    /// <summary>
    /// Lists the columns in the same order as the reader switch, the SQL text and ToString. Apart
    /// from name and type, the entries share the same arguments, with three exceptions. ID differs
    /// in one boolean flag. Type carries the enum name ERequestType. Paperized carries the same
    /// description text as its property attribute.
    /// </summary>
    public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription
    = new ReadOnlyCollection<CColumnSchema>(
    new CColumnSchema[] { new CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", 0, 0), new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", 0, 0), new CColumnSchema("Revision", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", 0, 0), new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", 0, 0), new CColumnSchema("RequestorID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", 0, 0), new CColumnSchema("ApproverID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", 0, 0), new CColumnSchema("RequestText", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", 0, 0), new CColumnSchema("ApproveText", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", 0, 0), new CColumnSchema("CreateDate", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", 0, 0), new CColumnSchema("ApproveDate", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", 0, 0), new CColumnSchema("RequestDateFrom", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", 0, 0), new CColumnSchema("RequestDateTo", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", 0, 0), new CColumnSchema("Type", EDataBaseTypes.Byte, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "ERequestType", 0, 0), new CColumnSchema("TransportIDs", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", 0, 0), new CColumnSchema("Paperized", EDataBaseTypes.Boolean, "Чи отримано заявку письмово", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", 0, 0) }
    );
    #endregion
  }

}
