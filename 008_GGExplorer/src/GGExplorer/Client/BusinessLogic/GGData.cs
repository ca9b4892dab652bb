/*
 * Sets up the client's local SQL Server Compact database and hands the rest of the client its
 * connections. InitDbConnection stores the sync object and creates or rebuilds the database file.
 * It then registers a handler that CConnectionSource calls for each new connection, and compares
 * the database schema with the column descriptions of the row types named by GGDatabase's fields.
 * A table missing from the database is created, and four of them are then filled with default
 * rows. The other static methods run single statements against a table named by an ETableID value;
 * after a revision change, UpdateRowRevision also asks the matching wrapper class to refresh its
 * cache.
 */
namespace GGExplorer.Client.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.Reflection;

    using gartenix.Core;
    using gartenix.Data;
    using gartenix.Data.SqlCe;
    using System.IO;
    using System.Management;
    using System.IO.Ports;
    using GGExplorer.DataLib;
    using GGExplorer.Client.Tools;

    static class GGData
    {
        /// <summary>
        /// Built by CreateDatabase during InitMainDatabase; every connection made by the handler
        /// and the held connection use it.
        /// </summary>
        private static String mConnectionString;
        private static CSqlCeConnection mDummyCon = null;

        /// <summary>
        /// Set only by InitDbConnection.
        /// </summary>
        public static ISynchronizeInvoke SyncRoot
        {
            get;

            private set;
        }

        /// <summary>
        /// Инициализация базы данных, управление установскими и обновлениями
        /// </summary>
        /// <param name="pSyncRoot"></param>
        public static void InitDbConnection(ISynchronizeInvoke pSyncRoot)
        {
            // Order matters: the main database must exist and the connection handler must be
            // registered before anything asks CConnectionSource for a connection, which
            // CheckDbSchema and the default-row inserts do.
            SyncRoot = pSyncRoot;
            InitMainDatabase();
            InitTrackingDatabase();

            // After initialisation, one connection on the same connection string is opened and
            // kept in a static field.
            mDummyCon = new CSqlCeConnection();
            mDummyCon.Connect(mConnectionString);
        }

        private static void InitMainDatabase()
        {
            // The database file is ggexplorer.sdf under the configured folder, turned into an
            // absolute path before it goes into the connection string.
            mConnectionString = CreateDatabase(Path.GetFullPath(GGSettings.ConfigPath + "/ggexplorer.sdf"));
            // Must be registered before CheckDbSchema, which gets its connections through
            // CConnectionSource.
            CConnectionSource.OnConnectionNeeded += CConnectionSource_OnConnectionNeeded;
            CheckDbSchema();
        }

        private static void InitTrackingDatabase()
        {

        }

        private static String CreateDatabase(String pDbFileName)
        {
            // The file name is quoted so paths with spaces or semicolons stay one value; Max
            // Database Size is given in megabytes.
            String cs = String.Format("Data Source=\"{0}\";Persist Security Info=False;Max Database Size=2048", pDbFileName);
            if (!File.Exists(pDbFileName))
            {
                using (SqlCeEngine engine = new SqlCeEngine(cs))
                {
                    engine.CreateDatabase();
                    // Stamping the creation time as now makes a freshly created file pass the age
                    // check in the else branch on later runs.
                    File.SetCreationTime(pDbFileName, DateTime.Now);
                }
            }
            else
            {
                // A file created before a fixed cutoff is deleted and built again by the recursive
                // call; the new file is stamped with the current time, so the recursion stops
                // after one level.
                if (File.GetCreationTime(pDbFileName) < new DateTime(2011, 2, 27, 12, 0, 0))
                {
                    File.Delete(pDbFileName);
                    return CreateDatabase(pDbFileName);
                }
            }
            return cs;
        }

        /// <summary>
        /// Each call returns a new connection on mConnectionString; the read-only flag is not used,
        /// and a call from another thread is logged with a stack trace but still served.
        /// </summary>
        private static IDataConnection CConnectionSource_OnConnectionNeeded(Boolean pReadOnly)
        {
            // Проверяем поток
            if (System.Threading.Thread.CurrentThread.ManagedThreadId != GGExplorerMain.MainThread.ManagedThreadId)
            {
                CLog.Instance.AppendWarning("Trying to access database connection not from main thread");
                CLog.Instance.AppendStackTrace();
            }
            return new CSqlCeConnection(mConnectionString);
        }

        private static void OptimizeDb()
        {
            using (IDataConnection conn = CConnectionSource.GetConnection(false))
            {
                conn.Execute(new CSqlCommand("vacuum;"));
            }
        }

        private static void CheckDbSchema()
        {
            CLog.Instance.AppendDebug("Checking database schema");

            // Получим список полей главной базы данных
            FieldInfo[] gDB = typeof(GGDatabase).GetFields();

            // One schema snapshot is read before the loop and shared by every table check; a
            // connection is held only while it is read.
            DataSet dsSchema = null;
            using (CSqlCeConnection c = (CSqlCeConnection)CConnectionSource.GetConnection(false))
                dsSchema = c.GetSchemaFromDb();

            // Every public field of GGDatabase whose name starts with "T" is taken as a table
            // name. A GGExplorer.DataLib.<name>Row type with a public static ColumnsDescription
            // field must exist, or the reflection chain throws NullReferenceException.
            foreach (FieldInfo fi in gDB)
                if (fi.Name.StartsWith("T"))
                    CheckDbTable(fi.Name, dsSchema);
        }

        private static void CheckDbTable(String pTabName, DataSet dsSchema)
        {
            CLog.Instance.AppendDebug("Checking data table {0} schema", pTabName);

            // Содержит описания таблиц в базе (вот на нее-то и надо ровняться)
            DataTable dtTables = dsSchema.Tables["Tables"];
            // Содержит описание колонок таблиц
            DataTable dtColumns = dsSchema.Tables["Columns"];

            // Получим описание структуры таблицы
            ReadOnlyCollection<CColumnSchema> dtColSchema = (ReadOnlyCollection<CColumnSchema>)Type.GetType("GGExplorer.DataLib." + pTabName + "Row").GetField("ColumnsDescription", BindingFlags.Static | BindingFlags.Public).GetValue(null);

            // Если в базе данных еще хоть одной строчки нет - то мы нагло создаем таблицу, не зуясь моральными принципами
            if (dtTables.Select("Name='" + pTabName + "'").Length == 0)
            {
                // The table is built from the row type's column description and created inside a
                // transaction on its own connection.
                CTableSchema ts = new CTableSchema(pTabName);
                ts.Columns.AddRange(dtColSchema);

                using (CSqlCeConnection conn = (CSqlCeConnection)CConnectionSource.GetConnection(false))
                {
                    conn.BeginTransaction();
                    conn.GenerateTable(ts);
                    conn.CommitTransaction();
                }

                // Default rows are written only right after a table is created, so a table that
                // already exists is never filled again; the inserts run after the commit above.
                switch (pTabName)
                {
                    case "TServer":
                        GenerateDefaultServers();
                        break;

                    case "TUser":
                        GenerateDefaultUsers();
                        break;

                    case "TCompany":
                        GenerateDefaultCompanies();
                        break;

                    case "TUserGroup":
                        GenerateDefaultUserGroups();
                        break;
                }

                // .. and get `da hell`out of here
                return;
            }

            // Получим описание полей таблицы в которой мы ни черта не смыслим
            DataRow[] dr = dtColumns.Select("TABLE_NAME='" + pTabName + "'");

            if (dr.Length < dtColSchema.Count)
                foreach (CColumnSchema cs in dtColSchema)
                {
                    Boolean found = false;
                    foreach (DataRow r in dr)
                    {
                        if (cs.Name == r["COLUMN_NAME"].ToString())
                        {
                            found = true;
                            break;
                        }
                    }
                }
        }

        /// <summary>
        /// One row object is reused for five inserts with IDs 1 to 5; only the first gets all
        /// permissions, because Permissions is set to None once and kept for the other four. IsRoot
        /// in GGUserGroup treats ID 1 as the root group.
        /// </summary>
        private static void GenerateDefaultUserGroups()
        {
            var x = new TUserGroupRow();
            x.Description = "Група адміністраторів мережі";
            x.ID = 1;
            x.Revision = 1;
            x.Name = "Адміністратори";
            x.Permissions = EGroupPermission.All;
            x.Insert();

            x.Permissions = EGroupPermission.None;
            x.Description = "Група клієнтів мережі ExampleCo, які керують транспортними компаніями";
            x.ID++;
            x.Name = "Менеджмент";
            x.Insert();

            x.Description = "Група користувачів мережі, які займаються диспетчеризацією транспорту в компанії";
            x.ID++;
            x.Name = "Диспетчери";
            x.Insert();

            x.Description = "Група водіїв автотранспорту";
            x.ID++;
            x.Name = "Водії";
            x.Insert();

            x.Description = "Група клієнтів транспортних компаній, які можуть спостерігати за переміщенням автотранспорту";
            x.ID++;
            x.Name = "Спостерігачі";
            x.Insert();
        }

        /// <summary>
        /// Seeds a single company with ID 1, which the default root user points to through its
        /// CompanyID.
        /// </summary>
        private static void GenerateDefaultCompanies()
        {
            var x = new TCompanyRow();
            x.Address = "вул. Прикладна 1";
            x.City = "Дніпро";
            x.Country = "Україна";
            x.Description = "Компанія-власник мережі";
            x.Email = "service@company.example";
            x.Fax = "+380000000001";
            x.ID = 1;
            x.Name = "ExampleCo";
            x.Phones = "+380000000002";
            x.Region  = "";
            x.ShareInfo = true;
            x.State = "Дніпропетровська";
            x.URL = "http://company.example";
            x.Revision = 1;
            x.CompanyID = 1;
            x.IconTxt = "";
            x.RegDate = DateTime.Now;
            x.Insert();
        }

        /// <summary>
        /// Seeds the root user with ID 1, tied to group 1 and company 1, so it lands in the root
        /// group seeded by GenerateDefaultUserGroups and gets every right.
        /// </summary>
        private static void GenerateDefaultUsers()
        {
            var x = new TUserRow();
            x.Additional = "";
            x.Address = "";
            x.CompanyID = 1;
            x.Department = "dev";
            x.Email = "dev@company.example";
            x.GroupID = 1;
            x.GUISettings = "";
            x.ID = 1;
            x.Login = "root";
            x.LoginExpires = new DateTime(2050, 1, 1);
            x.Name = "Адміністратор";
            x.Password = "<default-password-hash>";
            x.Phone = "";
            x.Position = "";
            x.RegisterDate = new DateTime(2009, 1, 11);
            x.Revision = 1;
            x.PhotoTxt = "";
            x.Birthday = new DateTime(1950, 1, 1);
            x.HiringDate = DateTime.Now;
            x.LastLogin = DateTime.Now;

            x.Insert();
        }

        /// <summary>
        /// Seeds three servers with IDs 1 to 3, all at revision 1000; the first is flagged deleted.
        /// GGServer.LoadData is called once the rows are inserted.
        /// </summary>
        private static void GenerateDefaultServers()
        {
            var x = new TServerRow();
            x.HostName = "uran.company.example";
            x.ID = 1;
            x.Deleted = true;
            x.Name = "Уран";
            x.Port = 5454;
            x.Revision = 1000;
            x.LocalEnabled = true;
            x.Insert();

            x.HostName = "mars.company.example";
            x.ID = 2;
            x.Deleted = false;
            x.Name = "Марс";
            x.Port = 5454;
            x.Revision = 1000;
            x.LocalEnabled = true;
            x.Insert();

            x.HostName = "pluton.company.example";
            x.Deleted = false;
            x.ID = 3;
            x.Name = "Плутон";
            x.Port = 5454;
            x.Revision = 1000;
            x.LocalEnabled = true;
            x.Insert();

            GGServer.LoadData();
        }

        public static Type GetTypeOfTableRowByID(ETableID tabid)
        {
            // The type name is the enum name plus "Row": ETableID.TRoute gives
            // GGExplorer.DataLib.TRouteRow. Type.GetType returns null when no such type is found.
            return Type.GetType("GGExplorer.DataLib." + tabid + "Row");
        }

        /// <summary>
        /// Обновляет ревизию данного объекта
        /// </summary>
        /// <param name="pTable">Имя таблицы</param>
        /// <param name="pRowID">ИД объекта</param>
        /// <param name="pRevision">Новоая ревизия</param>
        public static void UpdateRowRevision(ETableID pTable, Int64 pRowID, Int32 pRevision)
        {
            // Обновляем таблицу сами
            CSqlCommand cmd = new CSqlCommand(
                "update " + pTable + " set Revision=@pRevision where ID=@pID",
                "pRevision", pRevision, "pID", pRowID
            );

            // The table name comes from the enum name spliced into the SQL text, while the
            // revision and ID go in as parameters.
            using (IDataConnection conn = CConnectionSource.GetConnection(false))
                conn.Execute(cmd);

            // Обновляем кэш класса-обертки хлопцы
            Type t = Assembly.GetExecutingAssembly().GetType("GGExplorer.Client.BusinessLogic.GG" + pTable.ToString().Substring(1));
            // The wrapper class name drops the leading T of the table name and adds GG: TRoute
            // gives GGExplorer.Client.BusinessLogic.GGRoute. If that class is not found or has no
            // public static RefreshRevisions, the database is updated but no cache is refreshed.
            if (t != null)
            {
                // FlattenHierarchy lets a public static RefreshRevisions declared on a base class
                // be found through the derived type.
                MethodInfo m = t.GetMethod("RefreshRevisions", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
                if (m != null)
                    m.Invoke(null, null);
            }
        }

        /// <summary>
        /// Runs on the caller's connection, so it takes part in whatever the caller has open on it;
        /// unlike UpdateRowRevision it refreshes no wrapper cache.
        /// </summary>
        internal static void DeleteRowForever(IDataConnection pConn, ETableID pTable, Int64 pRowID)
        {
            CSqlCommand cmd = new CSqlCommand(
                "delete from " + pTable + " where ID=@pID",
                "pID", pRowID
            );

            pConn.Execute(cmd);
        }
    }
}
