/*
 * Holds one row of the TStabilityReport table in two parallel sets of fields: current values,
 * edited through properties or the column-name indexer, and original values, captured when the row
 * is read from an IDataRecord or after a successful Insert, Update or MakeNormal. RevertChanges,
 * GetOriginalRow and GetOriginalValue read the originals, and Delete and Update find the stored
 * record by the original ID. Each database method has an overload that opens and disposes its own
 * connection from CConnectionSource and then calls the overload taking an IDataConnection.
 * Copying, cloning and comparing all walk the same twelve columns.
 */
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

using System.Collections.Generic;
using System.ComponentModel;
using System.Data;



using gartenix.Core;
using gartenix.Data;

using GGExplorer.DataLib;

#pragma warning disable 1591

namespace GGExplorer.DataLib
{
/// <summary>
/// Представляет строку таблицы TStabilityReport
/// </summary>
[Serializable()]
    internal class TStabilityReportRow : CRow, ICloneable, IComparable, ISyncRow
{
    /// <summary>
    /// Returns the static ColumnsDescription collection, so every row hands back the same read-only
    /// instance rather than a per-row copy.
    /// </summary>
    public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
    {
        return ColumnsDescription;
    }

    #region Attributes
    /// <summary>
    /// Current values. Properties, the indexer, Insert, Update and ToString read and write these.
    /// </summary>
    private long mID;
    private bool mDeleted;
    private int mRevision;
    private long mCompanyID;
    private long mTransportID;
    private DateTime mStartDate;
    private DateTime mEndDate;
    private EStabilityEventType mEventType;
    private int mPackCount;
    private double mDistance;
    private long mIntParam1;
    private long mIntParam2;
    /// <summary>
    /// Original values, one per current field: the reader constructor, Insert, Update, MakeNormal
    /// and CopyTo set them, and RevertChanges, GetOriginalRow, GetOriginalValue and Delete read
    /// them. Property setters never touch them, which is what lets a row be reverted.
    /// </summary>
    private long _mID;
    private bool _mDeleted;
    private int _mRevision;
    private long _mCompanyID;
    private long _mTransportID;
    private DateTime _mStartDate;
    private DateTime _mEndDate;
    private EStabilityEventType _mEventType;
    private int _mPackCount;
    private double _mDistance;
    private long _mIntParam1;
    private long _mIntParam2;
    #endregion

    /// <summary>
    /// Leaves every field at its type default: 0, false, DateTime.MinValue and enum value 0.
    /// GetOriginalRow builds its result from this constructor.
    /// </summary>
    public TStabilityReportRow()
    {
    }
    
    /// <summary>
    /// Builds a row from the current record of an open reader and fills both the current and the
    /// original field from the same value, so a freshly read row has nothing to revert.
    /// </summary>
    [DataConstructorAttribute()]
    public TStabilityReportRow(IDataRecord pReader)
    {
        int i;
        string col;
        // Walks the record's columns by position and dispatches on each column's name, so column
        // order in the query does not matter and "select *" works.
        for (i = 0; i < pReader.FieldCount; i++)
        {
            col = pReader.GetName(i);
            // The match is an exact, case-sensitive string comparison. A column not listed here is
            // ignored, and a listed column absent from the record leaves both of its fields at
            // their defaults.
            switch (col)
            {
                case "ID": 
                    // A database NULL becomes 0, so a NULL key cannot be told apart from a key of
                    // 0 once it is loaded.
                    mID = _mID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
                    break;
                case "Deleted": 
                    // A NULL flag reads as false.
                    mDeleted = _mDeleted = (pReader.IsDBNull(i) ? false : pReader.GetBoolean(i));
                    break;
                case "Revision": 
                    mRevision = _mRevision = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i);
                    break;
                case "CompanyID": 
                    mCompanyID = _mCompanyID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
                    break;
                case "TransportID": 
                    mTransportID = _mTransportID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
                    break;
                case "StartDate": 
                    // A NULL date becomes DateTime.MinValue. That is also the default for a row
                    // that never had StartDate set.
                    mStartDate = _mStartDate = pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i);
                    break;
                case "EndDate": 
                    mEndDate = _mEndDate = pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i);
                    break;
                case "EventType": 
                    // The stored value is read as a 64-bit integer and cast to the enum, and NULL
                    // becomes enum value 0. The cast does not check the number, so a stored value
                    // with no named member still produces an EventType, and GetEventColor then
                    // returns Black for it.
                    mEventType = _mEventType = (EStabilityEventType)(pReader.IsDBNull(i) ? 0L : pReader.GetInt64(i));
                    break;
                case "PackCount": 
                    mPackCount = _mPackCount = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i);
                    break;
                case "Distance": 
                    // A NULL distance becomes 0.0.
                    mDistance = _mDistance = pReader.IsDBNull(i) ? 0 : pReader.GetDouble(i);
                    break;
                case "IntParam1": 
                    mIntParam1 = _mIntParam1 = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
                    break;
                case "IntParam2": 
                    mIntParam2 = _mIntParam2 = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
                    break;
            }
        }
        // The state is set after all fields are filled, marking the row as matching the database.
        __mRowState__ = ERowState.Normal;
    }
    
    /// <summary>
    /// Конструктор копирования
    /// </summary>
    public TStabilityReportRow(TStabilityReportRow pRow)
    {
        // Goes through CopyTo, so the new row gets the source's current and original values, its
        // RowTag and its row state. A null source throws NullReferenceException.
        pRow.CopyTo(this);
    }
    
    #region Ppoperties

    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("")]
    [System.ComponentModel.Category("")]
    [System.ComponentModel.ReadOnly(false)]
    public long ID
    {
        get { return mID;  }
        // Every property setter follows this pattern: call the base class's Modify() first, then
        // store only the current field. The original field keeps its value for RevertChanges and
        // for the key used by Update and Delete.
        set {Modify(); mID = value; }
    }
    
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("")]
    [System.ComponentModel.Category("")]
    [System.ComponentModel.ReadOnly(false)]
    public bool Deleted
    {
        get { return mDeleted;  }
        set {Modify(); mDeleted = value; }
    }
    
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("")]
    [System.ComponentModel.Category("")]
    [System.ComponentModel.ReadOnly(false)]
    public int Revision
    {
        get { return mRevision;  }
        set {Modify(); mRevision = value; }
    }
    
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("")]
    [System.ComponentModel.Category("")]
    [System.ComponentModel.ReadOnly(false)]
    public long CompanyID
    {
        get { return mCompanyID;  }
        set {Modify(); mCompanyID = value; }
    }
    
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("")]
    [System.ComponentModel.Category("")]
    [System.ComponentModel.ReadOnly(false)]
    public long TransportID
    {
        get { return mTransportID;  }
        set {Modify(); mTransportID = value; }
    }
    
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("")]
    [System.ComponentModel.Category("")]
    [System.ComponentModel.ReadOnly(false)]
    public DateTime StartDate
    {
        get { return mStartDate;  }
        set {Modify(); mStartDate = value; }
    }
    
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("")]
    [System.ComponentModel.Category("")]
    [System.ComponentModel.ReadOnly(false)]
    public DateTime EndDate
    {
        get { return mEndDate;  }
        set {Modify(); mEndDate = value; }
    }
    
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("")]
    [System.ComponentModel.Category("")]
    [System.ComponentModel.ReadOnly(false)]
    public EStabilityEventType EventType
    {
        get { return mEventType;  }
        set {Modify(); mEventType = value; }
    }
    
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("")]
    [System.ComponentModel.Category("")]
    [System.ComponentModel.ReadOnly(false)]
    public int PackCount
    {
        get { return mPackCount;  }
        set {Modify(); mPackCount = value; }
    }
    
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("")]
    [System.ComponentModel.Category("")]
    [System.ComponentModel.ReadOnly(false)]
    public double Distance
    {
        get { return mDistance;  }
        set {Modify(); mDistance = value; }
    }
    
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("")]
    [System.ComponentModel.Category("")]
    [System.ComponentModel.ReadOnly(false)]
    public long IntParam1
    {
        get { return mIntParam1;  }
        set {Modify(); mIntParam1 = value; }
    }
    
    
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("")]
    [System.ComponentModel.Category("")]
    [System.ComponentModel.ReadOnly(false)]
    public long IntParam2
    {
        get { return mIntParam2;  }
        set {Modify(); mIntParam2 = value; }
    }
    #endregion

    #region Функции доступа к полям по именам столбцов
    
    /// <summary>
    /// Получает или устанавливает значение поля  по именю столбца
    /// </summary>
    public object this[string pColName]
    {
        set
        {
            // Unlike the properties, this setter stores the current field without calling
            // Modify().
            switch (pColName)
            {
                case "ID": 
                    // Each cast unboxes, so the value must be boxed as exactly the column's type.
                    // For example, assigning a boxed int 5 to "ID" throws InvalidCastException,
                    // because ID needs a long; assigning 5L works.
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
                case "StartDate": 
                    mStartDate = (DateTime)value;
                    break;
                case "EndDate": 
                    mEndDate = (DateTime)value;
                    break;
                case "EventType": 
                    mEventType = (EStabilityEventType)value;
                    break;
                case "PackCount": 
                    mPackCount = (int)value;
                    break;
                case "Distance": 
                    mDistance = (double)value;
                    break;
                case "IntParam1": 
                    mIntParam1 = (long)value;
                    break;
                case "IntParam2": 
                    mIntParam2 = (long)value;
                    break;
                default:
                    // The setter and the getter both reject unknown names, including names that
                    // differ only in case, with ArgumentException.
                    throw new ArgumentException("Column with name " + pColName + " does not exists");
            }
        }
        get
        {
            // Returns the current value boxed in its own type, for example a long for "ID" and an
            // EStabilityEventType for "EventType".
            switch (pColName)
            {
                case "ID": return mID;
                case "Deleted": return mDeleted;
                case "Revision": return mRevision;
                case "CompanyID": return mCompanyID;
                case "TransportID": return mTransportID;
                case "StartDate": return mStartDate;
                case "EndDate": return mEndDate;
                case "EventType": return mEventType;
                case "PackCount": return mPackCount;
                case "Distance": return mDistance;
                case "IntParam1": return mIntParam1;
                case "IntParam2": return mIntParam2;
                default:
                    throw new ArgumentException("Column with name " + pColName + " does not exists");
            }
        }
    }
    #endregion
    
    
    #region RevertChanges
    /// <summary>
    /// Отменяет все изменения освуества сделанные рсли строка была загружена из базы данных
    /// </summary>
    public override void RevertChanges()
    {
        // Copies every original field back over the current one, undoing property and indexer
        // edits made since the last load, Insert, Update or MakeNormal.
        mID = _mID;
        mDeleted = _mDeleted;
        mRevision = _mRevision;
        mCompanyID = _mCompanyID;
        mTransportID = _mTransportID;
        mStartDate = _mStartDate;
        mEndDate = _mEndDate;
        mEventType = _mEventType;
        mPackCount = _mPackCount;
        mDistance = _mDistance;
        mIntParam1 = _mIntParam1;
        mIntParam2 = _mIntParam2;
    }
    #endregion

    #region SelectRow

    /// <summary>
    /// Возвращает ссылку на строку. В качестве входного параметра id по которому найти.
    /// </summary>
    public CRow SelectRow(long pID)
    {
        // Opens a connection with GetConnection(true), as the reading methods in this file do,
        // while the writing methods below pass false. The using block disposes it when the query
        // returns.
        using (IDataConnection conn = CConnectionSource.GetConnection(true))
        {
            return SelectRow(conn, pID);
        }
    }
    
    
    /// <summary>
    /// Возвращает ссылку на строку. В качестве входных параметров соединение и id по которому найти.
    /// </summary>
    public CRow SelectRow(IDataConnection pConnection, long pID)
    {
        // The key is sent as a named parameter, with the connection's ProcedureParamPrefix in
        // front of it, rather than joined into the SQL text.
        var cmd = new CSqlCommand("select * from TStabilityReport where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
        cmd.Params.Add("___PKEY___", pID);
        var lst = pConnection.Query<TStabilityReportRow>(cmd);
        // Returns a new row instance built by Query, or null when no row has that ID. The instance
        // this method is called on is not changed.
        if (lst.Count > 0)  return lst[0];
            return null;
    }
    
    #endregion
    #region Delete и его вариации
    
    /// <summary>
    /// Удаляет данные строки из базы
    /// </summary>
    public override void Delete()
    {
        // Opens a connection with GetConnection(false) and disposes it after the single delete.
        using (IDataConnection conn = CConnectionSource.GetConnection(false))
        {
            Delete(conn);
        }
    }
    
    
    /// <summary>
    /// Удаляет данные строки из базы
    /// </summary>
    public override void Delete(IDataConnection pConnection)
    {
        var cmd = new CSqlCommand("delete from TStabilityReport where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
        // Deletes by the original key, not the current ID property. For example, for a row loaded
        // with ID 7 whose ID was then set to 9, this deletes the stored record 7.
        cmd.Params.Add("___PKEY___", _mID);
        pConnection.Execute(cmd);
    }
    #endregion
    #region Insert и его вариации

    /// <summary>
    /// Вставляет данные строки в базу.
    /// </summary>
    public override void Insert()
    {
        using (IDataConnection conn = CConnectionSource.GetConnection(false))
        {
            Insert(conn);
        }
    }
    
    
    /// <summary>
    /// Вставляет данные строки в базу.
    /// </summary>
    public override void Insert(IDataConnection pConnection)
    {
        // Writes all twelve columns, including ID, so the caller must set the key before
        // inserting. Nothing is read back from the database.
        var cmd = new CSqlCommand(string.Format(@"insert into TStabilityReport (ID, Deleted, Revision, CompanyID, TransportID, StartDate, EndDate, EventType, PackCount, Distance, IntParam1, IntParam2) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}transportid, {0}startdate, {0}enddate, {0}eventtype, {0}packcount, {0}distance, {0}intparam1, {0}intparam2)", pConnection.ProcedureParamPrefix));
        cmd.Params.Add("id", mID);
        cmd.Params.Add("deleted", mDeleted);
        cmd.Params.Add("revision", mRevision);
        cmd.Params.Add("companyid", mCompanyID);
        cmd.Params.Add("transportid", mTransportID);
        cmd.Params.Add("startdate", mStartDate);
        cmd.Params.Add("enddate", mEndDate);
        cmd.Params.Add("eventtype", mEventType);
        cmd.Params.Add("packcount", mPackCount);
        cmd.Params.Add("distance", mDistance);
        cmd.Params.Add("intparam1", mIntParam1);
        cmd.Params.Add("intparam2", mIntParam2);
        // The snapshot and state change below run only after Execute returns. If Execute throws,
        // the row keeps its old originals and state.
        pConnection.Execute(cmd);

                // After a successful insert, the inserted values become the originals, so a later
                // Update or Delete targets the new record by this ID.
                _mID = mID;
                _mDeleted = mDeleted;
                _mRevision = mRevision;
                _mCompanyID = mCompanyID;
                _mTransportID = mTransportID;
                _mStartDate = mStartDate;
                _mEndDate = mEndDate;
                _mEventType = mEventType;
                _mPackCount = mPackCount;
                _mDistance = mDistance;
                _mIntParam1 = mIntParam1;
                _mIntParam2 = mIntParam2;

        // Marks the row as matching the database, as the reader constructor and Update also do.
        __mRowState__ = ERowState.Normal;
    }
    #endregion
    #region Replace и его вариации
    /// <summary>
    /// Заменяет данные в строке базы данных, сначало пробует найти строку в базе по первичному ключу если ее нет то вставляет строку, а если есть заменяет ее.
    /// </summary>
    public override void Replace()
    {
        using (IDataConnection conn = CConnectionSource.GetConnection(false))
        {
            Replace(conn);
        }
    }
        
    /// <summary>
    /// Заменяет данные в строке базы данных, сначало пробует найти строку в базе по первичному ключу если ее нет то вставляет строку, а если есть заменяет ее.
    /// </summary>
    public override void Replace(IDataConnection pConnection)
    {
        // Looks up by the current ID, while Update matches by the original ID, so that is set to
        // the current ID first and a match on the new ID updates the row stored under it.
        CRow row = SelectRow(pConnection, ID);
        if (row == null)
        {
            // No record has the current ID, so Insert writes the row with all twelve columns.
            Insert(pConnection);
        }
        else
        {
            _mID = mID;
            Update(pConnection);
        }
    }
    #endregion
    #region Update и его вариации

    /// <summary>
    /// Обновляет строку в базе данных, по полю первичного ключа.
    /// </summary>
    public override void Update()
    {
        // Opens its own connection with GetConnection(false) and disposes it after the update.
        using (IDataConnection conn = CConnectionSource.GetConnection(false))
        {
            Update(conn);
        }
    }
    
    
    /// <summary>
    /// Обновляет строку в базе данных, по полю первичного ключа.
    /// </summary>
    public override void Update(IDataConnection pConnection)
    {
        // ID is not in the SET list, so this statement never writes a changed key. It matches the
        // record through the where clause, using the original key.
        var cmd = new CSqlCommand(string.Format(@"update TStabilityReport set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, TransportID={0}transportid, StartDate={0}startdate, EndDate={0}enddate, EventType={0}eventtype, PackCount={0}packcount, Distance={0}distance, IntParam1={0}intparam1, IntParam2={0}intparam2 where ID={0}___PKEY___", pConnection.ProcedureParamPrefix));
        cmd.Params.Add("deleted", mDeleted);
        cmd.Params.Add("revision", mRevision);
        cmd.Params.Add("companyid", mCompanyID);
        cmd.Params.Add("transportid", mTransportID);
        cmd.Params.Add("startdate", mStartDate);
        cmd.Params.Add("enddate", mEndDate);
        cmd.Params.Add("eventtype", mEventType);
        cmd.Params.Add("packcount", mPackCount);
        cmd.Params.Add("distance", mDistance);
        cmd.Params.Add("intparam1", mIntParam1);
        cmd.Params.Add("intparam2", mIntParam2);
        // The where key is _mID. Replace first sets _mID to the current ID so that it updates the
        // record stored under the new key.
        cmd.Params.Add("___PKEY___", _mID);
        pConnection.Execute(cmd);

                // After the update, the current values become the new originals, so a following
                // RevertChanges has nothing to undo.
                _mID = mID;
                _mDeleted = mDeleted;
                _mRevision = mRevision;
                _mCompanyID = mCompanyID;
                _mTransportID = mTransportID;
                _mStartDate = mStartDate;
                _mEndDate = mEndDate;
                _mEventType = mEventType;
                _mPackCount = mPackCount;
                _mDistance = mDistance;
                _mIntParam1 = mIntParam1;
                _mIntParam2 = mIntParam2;




        // The state is set only after Execute succeeds.
        __mRowState__ = ERowState.Normal;
    }
    #endregion

          
          
    #region Misc
    public override string ToString()
    {
        // Formats the current values only, in column order, as "Name=value; " pairs. Original
        // values are not shown.
        return string.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; TransportID={4}; StartDate={5}; EndDate={6}; EventType={7}; PackCount={8}; Distance={9}; IntParam1={10}; IntParam2={11}; ", mID, mDeleted, mRevision, mCompanyID, mTransportID, mStartDate, mEndDate, mEventType, mPackCount, mDistance, mIntParam1, mIntParam2); 
    }

    /// <summary>
    /// Копирует данные данной строки в указанную строку
    /// </summary>
    public void CopyTo(TStabilityReportRow pTStabilityReportRow)
    {
        // Each line sets the target's current value through its property, which runs the target's
        // Modify(), and then copies the original field directly, so the target ends with the same
        // pair of values as this row.
        pTStabilityReportRow.ID = ID;            pTStabilityReportRow._mID = _mID;
        pTStabilityReportRow.Deleted = Deleted;            pTStabilityReportRow._mDeleted = _mDeleted;
        pTStabilityReportRow.Revision = Revision;            pTStabilityReportRow._mRevision = _mRevision;
        pTStabilityReportRow.CompanyID = CompanyID;            pTStabilityReportRow._mCompanyID = _mCompanyID;
        pTStabilityReportRow.TransportID = TransportID;            pTStabilityReportRow._mTransportID = _mTransportID;
        pTStabilityReportRow.StartDate = StartDate;            pTStabilityReportRow._mStartDate = _mStartDate;
        pTStabilityReportRow.EndDate = EndDate;            pTStabilityReportRow._mEndDate = _mEndDate;
        pTStabilityReportRow.EventType = EventType;            pTStabilityReportRow._mEventType = _mEventType;
        pTStabilityReportRow.PackCount = PackCount;            pTStabilityReportRow._mPackCount = _mPackCount;
        pTStabilityReportRow.Distance = Distance;            pTStabilityReportRow._mDistance = _mDistance;
        pTStabilityReportRow.IntParam1 = IntParam1;            pTStabilityReportRow._mIntParam1 = _mIntParam1;
        pTStabilityReportRow.IntParam2 = IntParam2;            pTStabilityReportRow._mIntParam2 = _mIntParam2;
        
        
        // RowTag is shared by reference if it is a reference type. Only the column values are
        // copied field by field.
        pTStabilityReportRow.RowTag = RowTag;
        // The row state is copied last, after all the setters have run, so the target ends in the
        // source's state whatever the Modify() calls did to it.
        pTStabilityReportRow.__mRowState__ = __mRowState__;
    }

    /// <summary>
    /// Копирует данные данной строки в указанную строку
    /// </summary>
    public void CopyTo(CRow pRow)
    {
        // A null or a row of any other type fails the "is" test and returns without copying or
        // throwing.
        if (pRow is TStabilityReportRow)
        {
            this.CopyTo((TStabilityReportRow)pRow);
        }
    }

    /// <summary>
    /// Возвращает копию строки со значениями из базы (на тот случай если в строке были сделаны изменения)
    /// </summary>
    public CRow GetOriginalRow()
    {
        // The copy's current values are the originals of this row. Its own original fields are
        // never assigned and keep their defaults: for example, GetOriginalValue("ID") on the
        // result returns 0.
        var newRow = new TStabilityReportRow();
        
        // Goes through the setters, so each assignment also calls Modify() on the new row. The
        // state is then overwritten two lines below.
        newRow.ID = _mID;
        newRow.Deleted = _mDeleted;
        newRow.Revision = _mRevision;
        newRow.CompanyID = _mCompanyID;
        newRow.TransportID = _mTransportID;
        newRow.StartDate = _mStartDate;
        newRow.EndDate = _mEndDate;
        newRow.EventType = _mEventType;
        newRow.PackCount = _mPackCount;
        newRow.Distance = _mDistance;
        newRow.IntParam1 = _mIntParam1;
        newRow.IntParam2 = _mIntParam2;        
        
        newRow.RowTag = RowTag;
        // The state is forced to Normal after the setters have run, so the copy counts as an
        // unchanged row whatever this row's state is.
        newRow.__mRowState__ = ERowState.Normal;
        
        return newRow;
    }

    /// <summary>
    /// Возвращает значение в том состоянии, в котором значение было считано из базы
    /// </summary>
    public object GetOriginalValue(string pColName)
    {
        switch (pColName)
        {
            case "ID": return _mID;
            case "Deleted": return _mDeleted;
            case "Revision": return _mRevision;
            case "CompanyID": return _mCompanyID;
            case "TransportID": return _mTransportID;
            case "StartDate": return _mStartDate;
            case "EndDate": return _mEndDate;
            case "EventType": return _mEventType;
            case "PackCount": return _mPackCount;
            case "Distance": return _mDistance;
            case "IntParam1": return _mIntParam1;
            case "IntParam2": return _mIntParam2;
            // Unlike the indexer, an unknown name here throws a plain Exception rather than
            // ArgumentException, so code catching only ArgumentException will not catch it.
            default : throw new Exception("Column " + pColName + " does not exists"); 
        }
    }

    /// <summary>
    /// Создает копию данной строки
    /// </summary>
    public object Clone()
    {
        // Clones through the copy constructor, and so through CopyTo. The clone carries originals,
        // RowTag and state.
        return new TStabilityReportRow(this);
    }

    /// <summary>
    /// Сравнивает строку с другой строкой, если обнаружены различия то возвращается количество отличающихся столбцов,
    /// Если же строки одинаковые, то возвращает 0
    /// </summary>
    public int CompareTo(object pRow)
    {
        TStabilityReportRow row = pRow as TStabilityReportRow;
        // Any object that is not a TStabilityReportRow, including null, gives -1. That can never
        // be a column count.
        if (row == null) return -1; //Невозможно сравнить - типы не совпадают
        
        int count = 0;
        
        if (this.ID != row.ID)            ++count;
        if (this.Deleted != row.Deleted)            ++count;
        if (this.Revision != row.Revision)            ++count;
        if (this.CompanyID != row.CompanyID)            ++count;
        if (this.TransportID != row.TransportID)            ++count;
        if (this.StartDate != row.StartDate)            ++count;
        if (this.EndDate != row.EndDate)            ++count;
        if (this.EventType != row.EventType)            ++count;
        if (this.PackCount != row.PackCount)            ++count;
        // Distance is compared with !=, so two NaN distances count as different. Two rows that
        // differ only in Distance and EndDate return 2.
        if (this.Distance != row.Distance)            ++count;
        if (this.IntParam1 != row.IntParam1)            ++count;
        if (this.IntParam2 != row.IntParam2)            ++count;
        
        // Returns how many of the twelve current values differ, from 0 when all match to 12. It is
        // a difference count, not an ordering, so sorting with it does not give a consistent
        // order.
        return count;
    }
    
    /// <summary>
    /// Делает из текущего состояния строки, оригинальную строку
    /// </summary>
    public override void MakeNormal()
    {
        // Accepts the current values as the originals without touching the database. After this,
        // RevertChanges and GetOriginalValue see the edited values.
        _mID = mID;
        _mDeleted = mDeleted;
        _mRevision = mRevision;
        _mCompanyID = mCompanyID;
        _mTransportID = mTransportID;
        _mStartDate = mStartDate;
        _mEndDate = mEndDate;
        _mEventType = mEventType;
        _mPackCount = mPackCount;
        _mDistance = mDistance;
        _mIntParam1 = mIntParam1;
        _mIntParam2 = mIntParam2;
        
        __mRowState__ = ERowState.Normal;
    }


    /// <summary>
    /// Computed on each read from the current EventType through TStabilityReport.GetEventColor. For
    /// example, SensorAbsent gives Orange, and a value with no case there gives Black.
    /// </summary>
    public System.Drawing.Color EventColor { get { return TStabilityReport.GetEventColor(EventType); } }
    
    #endregion
    #region ColumnsDescription
/// <summary>
/// Хранит информацию о столбцах таблицы TStabilityReport
/// </summary>
public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(new CColumnSchema[]{
        new CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
        new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
        new CColumnSchema("Revision", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
        new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
        new CColumnSchema("TransportID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
        new CColumnSchema("StartDate", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
        new CColumnSchema("EndDate", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
        new CColumnSchema("EventType", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "EStabilityEventType", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
        new CColumnSchema("PackCount", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
        new CColumnSchema("Distance", EDataBaseTypes.Double, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
        new CColumnSchema("IntParam1", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
        new CColumnSchema("IntParam2", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)});
    #endregion

    #region ISyncRow Members

    ERowState ISyncRow.GetRowState()
    {
        // Explicit interface member that only forwards to the base class, so ISyncRow callers see
        // the same state as CRow callers.
        return base.GetRowState();
    }

    #endregion
}
}

#pragma warning restore 1591
