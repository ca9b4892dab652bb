/*
 * A generic base for client business objects, each wrapping one database row and kept in a static
 * per-type cache keyed by ID. The static constructor finds the subclass constructor that takes the
 * row type. Outside designer mode, LoadData then fills the cache from the table, and lookups such
 * as GetByID, GetAll and GetByField read only that cache. Insert, Update and Delete check the
 * permission given to the constructor, run CheckFields, write through a connection, report the row
 * to GGSync and raise change commands. ServerRowModification merges rows pushed from the server,
 * and the map-edit helpers drive a start, cancel and finish cycle around an edit form.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using GGExplorer.DataLib;
using gartenix.Data;
using GGExplorer.Client.Forms;
using GGExplorer.Client.Tools;
using gartenix.Core;
using System.Windows.Forms;

namespace GGExplorer.Client.BusinessLogic
{
    abstract partial class GGLogicBase<TDataRow, TGGData> : IGGLogicBase
        where TGGData : GGLogicBase<TDataRow, TGGData>
        where TDataRow : ISyncRow
    {
        #region Приватні члени

        #region Константи, статичні члени

        /// <summary>
        /// One dictionary per closed generic type, holding every loaded row, including soft-deleted
        /// ones.
        /// </summary>
        protected static readonly Dictionary<long, TGGData> mRowCache = new Dictionary<long, TGGData>();
        /// <summary>
        /// The TGGData constructor taking a single TDataRow. Every cached object is created through
        /// it, so each subclass needs such a public constructor.
        /// </summary>
        protected static readonly ConstructorInfo mGGDataCtor;
        /// <summary>
        /// Sorted, CanView-filtered list built by GetAll. It is static but cleared by any
        /// instance's DropCache and by LoadData.
        /// </summary>
        private static ReadOnlyCollection<TGGData> mAllListCache;

        #endregion

        #region Змінюванні члени

        /// <summary>
        /// Resolved lazily from the row's CompanyID and cleared by DropCache.
        /// </summary>
        private GGCompany mCompany;

        #endregion

        #region Не змінюванні члени

        /// <summary>
        /// Fixed at construction and checked by CanInsert, CanUpdate and CanDelete against the
        /// current user.
        /// </summary>
        private readonly EGroupPermission mInsertPermission;
        private readonly EGroupPermission mUpdatePermission;
        private readonly EGroupPermission mDeletePermission;

        #endregion

        #endregion

        #region Захищені члени

        protected TDataRow mRow;
        /// <summary>
        /// True only for placeholder objects made by UnknownRow.
        /// </summary>
        protected bool mInvalid;
        protected FMapObjectEditForm mEditForm;

        #endregion

        #region Абстрактні члени

        public abstract ETableID TableID { get; }

        public abstract string DisplayName { get; }

        public abstract void CheckFields(ETableAction pAction);

        public abstract IGGLogicBase GetGroup();

        #endregion

        #region Конструктори та статичні ініціалізатори

        /// <summary>
        /// Runs once per closed generic type, before first use of any static member, so the first
        /// call to GetByID or GetAll triggers the database load.
        /// </summary>
        static GGLogicBase()
        {
            mGGDataCtor = typeof(TGGData).GetConstructor(new Type[] { typeof(TDataRow) });
            mAllListCache = null;
            if (!FMain.IsDesignerMode) LoadData();
        }

        public GGLogicBase(TDataRow pRow, EGroupPermission pInsertPermission, EGroupPermission pUpdatePermission, EGroupPermission pDeletePermission)
        {
            mInsertPermission = pInsertPermission;
            mUpdatePermission = pUpdatePermission;
            mDeletePermission = pDeletePermission;
            mRow = pRow;

            // ID 0 marks a row not yet stored. It gets a fresh ID, revision -1 and the selected
            // company. Rows loaded from the database keep their own values.
            if (mRow.ID == 0)
            {
                mRow.ID = IdManager.GetNewID();
                mRow.Revision = -1;
                // Встановлюємо поля, які потрібно встановлювати в конструкторі, а не в ініціалізаторі, так, щоб не встановлювати значення при завантаженні з БД
                if (GGCompany.Selected != null) mRow.CompanyID = GGCompany.Selected.ID;
            }
        }

        public static TGGData UnknownRow 
        { 
            get
            {
                // Builds a new placeholder on each call from a blank row, which also passes
                // through the constructor above. It is not added to the cache.
                TGGData Result = (TGGData)(Activator.CreateInstance(typeof(TGGData), new object[] { Activator.CreateInstance<TDataRow>() }));
                Result.mInvalid = true;
                return Result;
            }
        }

        public static void LoadData()
        {
            string tablename = typeof(TDataRow).Name;
            // The table name is the row type name minus its last three characters. For example,
            // TLogBookRow becomes TLogBook.
            tablename = tablename.Substring(0, tablename.Length - 3);
            CLog.Instance.AppendDebug("Loading data from table {0}", tablename);
            CSqlCommand qcom = new CSqlCommand("select * from " + tablename);

            // Clearing first makes a reload replace the cache rather than add to it.
            // Dictionary.Add would throw on a duplicate ID.
            mRowCache.Clear();
            using (IDataConnection conn = CConnectionSource.GetConnection(true))
            {
                foreach (TDataRow row in conn.Query<TDataRow>(qcom))
                {
                    TGGData item = CreateGGDataObject(row);
                    mRowCache.Add(row.ID, item);
                    // Deleted rows are cached but not initialised.
                    if (!item.Deleted) item.Init();
                }
            }

            mAllListCache = null;
        }
        #endregion

        #region Загальні властивості

        public long ID { get { return mRow.ID; } }  // Primary Key

        public bool Deleted { get { return mRow.Deleted; } }

        /// <summary>
        /// Cached after the first lookup. It stays null while GetByID finds no company.
        /// </summary>
        public GGCompany Company { get { if (mCompany == null) mCompany = GGCompany.GetByID(mRow.CompanyID); return mCompany; } }

        public bool IsEditing { get; protected set; }

        /// <summary>
        /// Reading passes through to the row. Writing ID, Deleted, Revision or CompanyID throws, so
        /// those change only through the methods of this class.
        /// </summary>
        public virtual object this[string pColName] { get { return mRow[pColName]; } set { if ((pColName == "ID") || (pColName == "Deleted") || (pColName == "Revision") || (pColName == "CompanyID"))
                                                       throw new AccessDeniedException("Модифікація системних полів заборонена бізнес-логікою програми");
                                                         else mRow[pColName] = value; } }

        public virtual string Tooltip { get { return null; } }

        /// <summary>
        /// False when no user is logged in.
        /// </summary>
        public virtual bool CanInsert { get { return GGUser.Current != null && GGUser.Current.Can(mInsertPermission); } }

        public virtual bool CanUpdate { get { return GGUser.Current != null && GGUser.Current.Can(mUpdatePermission); } }

        public virtual bool CanDelete { get { return GGUser.Current != null && GGUser.Current.Can(mDeletePermission); } }

        /// <summary>
        /// The base rule hides only soft-deleted rows. Subclasses add their own conditions.
        /// </summary>
        public virtual bool CanView { get { return !Deleted; } }

        /// <summary>
        /// Стан рядку
        /// </summary>
        public ERowState RowState { get { return mRow.GetRowState(); } }

        #endregion Загальні властивості

        #region Статичні методи

        private static TGGData CreateGGDataObject(TDataRow pRow)
        {
            return (TGGData)(mGGDataCtor.Invoke(new object[] { pRow }));
        }

        /// <summary>
        /// Отримати об'єкт за ідентифікатором
        /// </summary>
        /// <param name="pID">Ідентифікатор</param>
        /// <returns>Об'єкт</returns>
        public static TGGData GetByID(long pID)
        {
            TGGData Result;
            // TryGetValue leaves the result at null for an unknown ID, so callers must check it.
            mRowCache.TryGetValue(pID, out Result);
            return Result;
        }

        /// <summary>
        /// Calling any static member forces the static constructor, and so LoadData, to run now.
        /// </summary>
        public static void DummyInit() { }

        public static void RefreshRevisions()
        {
            // An empty cache has no instance to ask for TableID, so it returns without querying.
            if (mRowCache.Values.Count == 0) return;

            CEventList<TDataRow> newvals = null;
            TGGData current = default(TGGData);
            // Any cached item will do. It is needed only because TableID is an instance property.
            foreach (TGGData tc in mRowCache.Values) { current = tc; break; }

            using (IDataConnection conn = CConnectionSource.GetConnection(true))
            {
                newvals = conn.Query<TDataRow>(new CSqlCommand("select ID, Revision from " + current.TableID.ToString()));
            }
            foreach (TDataRow dr in newvals)
            {
                // Only rows already in the cache get the new revision. New IDs from the query are
                // ignored.
                if (mRowCache.TryGetValue(dr.ID, out current)) // Оновлюємо ревізії у списку закешованих рядків
                {
                    current.mRow.Revision = dr.Revision;
                }
            }
        }

        public static void ServerRowModification(IDataConnection pConnection, ISyncRow pRow)
        {
            // A null row is ignored.
            if (pRow == null) return;

            TDataRow row = (TDataRow)pRow;
            TGGData item = GetByID(row.ID);
            // A row not yet known is wrapped, cached and initialised. A known object keeps its
            // identity and only has its row swapped, so references held elsewhere stay valid.
            if (item == null)
            {
                item = CreateGGDataObject(row);
                mRowCache.Add(row.ID, item);
                item.Init();
            }
            else
            {
                item.mRow = row;
            }
            // Clears lists and lazy links built from the old row before listeners see the change.
            item.DropCache();
            // Writes the server's row through the given connection.
            row.Replace(pConnection);
            Cmd command = new Cmd(ECmd.DataRowChanged, item);
            // Marks the change as coming from the server, so handlers can tell it apart from local
            // edits.
            command.Params["IsServerChange"] = true;
            Cmd.Do(command);
        }

        #endregion

        /// <summary>
        /// Отримати всі предмети
        /// </summary>
        /// <returns>Зчитувальний список об'єктів</returns>
        public static ReadOnlyCollection<TGGData> GetAll()
        {
            using (TimeTester tester = new TimeTester(10, "{0}.GetAll()", typeof(TGGData).Name))
            {
                // The list is rebuilt only after DropCache or LoadData has cleared it. Until then,
                // callers share the same instance.
                if (mAllListCache == null)
                {
                    List<TGGData> list = new List<TGGData>();
                    foreach (TGGData val in mRowCache.Values)
                    {
                        // Only objects whose CanView is true are listed, which always excludes
                        // deleted rows.
                        if (val.CanView) list.Add(val);
                    }
                    // Sorted by DisplayName through SortProc.
                    list.Sort(SortProc);
                    mAllListCache = list.AsReadOnly();
                }
                return mAllListCache;
            }
        }

        /// <summary>
        /// Unlike GetAll, this list includes deleted and hidden objects, is unsorted and is rebuilt
        /// on each call.
        /// </summary>
        public static ReadOnlyCollection<TGGData> GetAllRaw()
        {
            List<TGGData> list = new List<TGGData>();
            foreach (TGGData val in mRowCache.Values)
            {
                list.Add(val);
            }
            return list.AsReadOnly();
        }

        public static ReadOnlyCollection<TGGData> GetByField(string pFieldName,string pValue, bool pCaseSensitive)
        {
            List<TGGData> list = new List<TGGData>();
            // A null value matches nothing.
            if (pValue == null) return list.AsReadOnly();
            // For a case-insensitive search both sides are lowered. For example, "ABC" matches a
            // stored "abc".
            if (!pCaseSensitive) pValue = pValue.ToLower();
            foreach (TGGData element in mRowCache.Values)
            {
                if (!element.Deleted)
                {
                    object value = element.mRow[pFieldName];
                    if (pCaseSensitive)
                    {
                        // string.Equals(object) is true only when the column value is a string
                        // with the same characters.
                        if (pValue.Equals(value)) list.Add(element);
                    }
                    else
                    {
                        // Null column values never match, and non-string values are compared by
                        // their ToString text.
                        if (value != null && pValue.Equals(value.ToString().ToLower())) list.Add(element);
                    }
                }
            }
            return list.AsReadOnly();
        }

        private static int SortProc(TGGData pVal1, TGGData pVal2)
        {
            return pVal1.DisplayName.CompareTo(pVal2.DisplayName);
        }

        public static ReadOnlyCollection<TGGData> GetByCompany(GGCompany pCompany)
        {
            List<TGGData> list = new List<TGGData>();
            foreach (TGGData s in mRowCache.Values)
            {
                if (!s.Deleted)
                {
                    // Deleted rows and rows failing CanView are skipped, and the result is sorted
                    // like GetAll.
                    if ((s.Company == pCompany) && s.CanView) list.Add(s);
                }
            }
            list.Sort(SortProc);
            return list.AsReadOnly();
        }

        public static bool CanInsertDefault(GGCompany pCompany, IGGLogicBase pGroup, string pGroupPropName)
        {
            // Builds a throwaway object that is never cached, only to ask whether an insert with
            // these links would be allowed.
            ISyncRow row = (ISyncRow)Activator.CreateInstance<TDataRow>();

            if (pCompany != null) row["CompanyID"] = pCompany.ID;

            if (pGroup != null)
            {
                // The group link column is the property name plus "ID", for example Group becomes
                // GroupID. It is set only if the row schema has that column.
                pGroupPropName += "ID";
                foreach (CColumnSchema column in row.GetColumnSchema()) { if (column.Name == pGroupPropName) row[pGroupPropName] = pGroup.ID; }
            }

            return CreateGGDataObject((TDataRow)row).CanInsert;
        }

        #region Перевірки полів

        protected string CheckName(string pName, string pDisplayName)
        {
            return CheckName(pName, pDisplayName, false, string.Empty);
        }

        protected string CheckName(string pName, string pDisplayName, bool pUnique, string pFieldName)
        {
            // Null or empty input throws before trimming.
            if (String.IsNullOrEmpty(pName)) throw new Exception("Поле '" + pDisplayName + "' не повинно бути порожнім!!");
            pName = pName.Trim();
            // Input made only of spaces is empty after trimming and throws too.
            if (pName.Length == 0) throw new Exception("Поле '" + pDisplayName + "' не повинно бути порожнім!");

            if (pUnique)
            {
                foreach (TGGData item in mRowCache.Values)
                {
                    // Uniqueness is checked only among non-deleted objects of the same company,
                    // skipping this object itself.
                    if ((item != this) && (item.Company == Company) && (!item.Deleted))
                    {
                        // Compares the trimmed name with the other object's column value through
                        // the indexer, so only an equal string counts as a duplicate.
                        if (pName.Equals(item[pFieldName])) throw new Exception("Поле '" + pDisplayName + "' має мати унікальне значення. Об'єкт з '" + pDisplayName + "' рівним '" + pName + "' вже існує.");
                    }
                }
            }
            // Returns the trimmed name, so "  Depot " comes back as "Depot".
            return pName;
        }

        #endregion

        #region Методи редагування

        public virtual void StartEdit(Form pParentForm, bool pAllowEditLocation)
        {
            GGTracker.TerminateTracking();  // Зупиняємо трекінг, щоби не робити нічого під час редагування
        }

        /// <summary>
        /// Called after loading, inserting or merging a new server row, and when a new map object
        /// starts editing. It does nothing by default.
        /// </summary>
        public virtual void Init() { }

        #endregion

        #region Синхронізація

        /// <summary>
        /// The copy goes through GetRowCopy, so changes to it do not touch the cached row.
        /// </summary>
        public ISyncRow GetSyncRowCopy()
        {
            return (ISyncRow)GetRowCopy();
        }

        public override string ToString()
        {
            return this.DisplayName + " [" + this.ID.ToString() + "]";
        }

        public TDataRow GetRowCopy()
        {
            TDataRow row = Activator.CreateInstance<TDataRow>();
            this.CopyTo(row);
            return row;
        }

        /// <summary>
        /// Copies the values of this object's row, column by column, into pRow.
        /// </summary>
        public void CopyTo(TDataRow pRow)
        {
            // Copies by column name, so pRow must have every column in this row's schema.
            foreach (CColumnSchema vColumn in mRow.GetColumnSchema())
                pRow[vColumn.Name] = mRow[vColumn.Name];
        }

        #endregion

        #region Модифікація даних

        /// <summary>
        /// Clears the type-wide GetAll list and the cached company. Overrides add their own lazy
        /// fields and must call this base method.
        /// </summary>
        public virtual void DropCache()
        {
            mAllListCache = null;
            mCompany = null;
        }

        /// <summary>
        /// Зписати всі внесені зміни в цей об'єкт Create-Read-Update-Delete (CRUD)
        /// </summary>
        public virtual void Save()
        {
            // A row in the New state is inserted, and any other state is updated.
            if (mRow.GetRowState() == ERowState.New) Insert(); else Update();
        }

        public void Insert()
        {
            using (IDataConnection conn = CConnectionSource.GetConnection(false))
            {
                Insert(conn);
            }
        }

        public void Insert(IDataConnection pConnection)
        {
            // The permission check and CheckFields come before any database write, so a refusal or
            // validation error leaves the database and cache unchanged.
            if (!CanInsert) throw new AccessDeniedException(TableID, ETableAction.Inserted);
            CheckFields(ETableAction.Inserted);
            // A freshly inserted row starts at revision -1.
            mRow.Revision = -1;
            CLog.Instance.AppendDebug("Inserting row into {0}: {1}", TableID, mRow.ToString());
            mRow.Insert(pConnection);
            // Cached only after the insert succeeds. Adding an ID already in the cache throws.
            mRowCache.Add(ID, (TGGData)this);
            GGSync.RowAltered(this, mRow, TableID);
            // Cleared before Init and the commands, so listeners rebuild lists that include this
            // object.
            DropCache();
            Init();
            Cmd.Do(ECmd.DataRowChanged, this);
            Cmd.Do(ECmd.DataTableChanged, TableID);
        }

        public void Update()
        {
            using (IDataConnection conn = CConnectionSource.GetConnection(false))
            {
                Update(conn);
            }
        }

        public void Update(IDataConnection pConnection)
        {
            if (!CanUpdate) throw new AccessDeniedException(TableID, ETableAction.Updated);
            CheckFields(ETableAction.Updated);
            DropCache();
            // Rows at revision -1 stay at -1. Stored revisions go up by one, for example 3 becomes
            // 4.
            if (mRow.Revision >= 0) mRow.Revision++;
            CLog.Instance.AppendDebug("Updating row in {0}: {1}", TableID, mRow.ToString());
            mRow.Update(pConnection);
            GGSync.RowAltered(this, mRow, TableID);
            Cmd.Do(ECmd.DataRowChanged, this);
            Cmd.Do(ECmd.DataTableChanged, TableID);
        }

        public void Delete()
        {
            using (IDataConnection conn = CConnectionSource.GetConnection(false))
            {
                Delete(conn);
            }
        }

        public void Delete(IDataConnection pConnection)
        {
            if (!CanDelete) throw new AccessDeniedException(TableID, ETableAction.Deleted);
            CheckFields(ETableAction.Deleted);
            DropCache();
            if (mRow.Revision >= 0) mRow.Revision++;
            // A soft delete: the row is flagged and updated, not removed, and it stays in the
            // cache, where CanView and the Deleted checks hide it.
            mRow.Deleted = true;
            CLog.Instance.AppendDebug("Deleting row in {0}: {1}", TableID, mRow.ToString());
            mRow.Update(pConnection);
            GGSync.RowAltered(this, mRow, TableID);
            Cmd.Do(ECmd.DataRowChanged, this);
            Cmd.Do(ECmd.DataTableChanged, TableID);
        }

        public void RevertChanges()
        {
            CLog.Instance.AppendDebug("Reverting changes for {0} ID={1}", TableID, ID);
            // Restores the row values, then clears the lazy caches so they are rebuilt from the
            // restored values.
            mRow.RevertChanges();
            DropCache();
        }

        #endregion

        #region Редагування об'єкта на мапі

        protected bool StartEditMapObject(Form pParentForm, bool pAllowEditVisual, FMapObjectEditForm pEditForm)
        {
            // A second start while editing is refused.
            if (IsEditing) return false;
            CLog.Instance.AppendDebug("Going edit {1} ID={0}", ID, GetType().Name);
            Cmd.Do(ECmd.MapObjectEditStart, (GGExplorer.Client.Map.ICustomMapObject)this);

            // Editing goes on only if handling of the MapObjectEditStart command made this object
            // the map's editing object.
            if (FMain.Instance.CurrentMap.EditingObject == this)
            {
                IsEditing = true;
                // A row not yet stored is initialised before its edit form opens.
                if (RowState == ERowState.New) Init();
                mEditForm = pEditForm;
                mEditForm.Show();
                return true;
            }
            return false;
        }

        protected void CancelEditMapObject()
        {
            if (!IsEditing) return;
            // An unsaved new object is just removed from the map. A stored one has its edits
            // undone.
            if (RowState == ERowState.New)
                FMain.Instance.CustomMapObjects.Remove((GGExplorer.Client.Map.ICustomMapObject)(object)this);
            else
                RevertChanges();
            IsEditing = false;
            Cmd.Do(ECmd.MapObjectEditCancel, (GGExplorer.Client.Map.ICustomMapObject)this);
            mEditForm.Close();
            FMain.Instance.CurrentMap.SetCursor(Cursors.Default);
        }

        protected bool FinishEditMapObject()
        {
            try
            {
                // The form writes its fields into the object before Save stores the row.
                mEditForm.Save();
                Save();
                mEditForm.Close();
            }
            catch (Exception ex)
            {
                CLog.Instance.AppendError(ex);
                GGMessageBox.Error(ex.Message);
                // On any failure the error is logged and shown, the form stays open and IsEditing
                // stays true, so the user can retry or cancel.
                return false;
            }
            IsEditing = false;
            Cmd.Do(ECmd.MapObjectEditDone, (GGExplorer.Client.Map.ICustomMapObject)this);
            FMain.Instance.CurrentMap.SetCursor(Cursors.Default);
            return true;
        }

        #endregion
    }
}
