/*
 * Holds a whole database description (tables, stored procedures, enums and code-generation
 * settings) and builds standard table procedures from it. Tables is an event list whose add,
 * remove and clear events set or reset each table's DataSchema back-reference, so a table knows
 * the schema that holds it. GenerateTableProcedures walks the tables that have a primary key and
 * builds five procedure descriptions for each, with parameters taken from the columns. Every
 * IDataConnection found by GetAvailableConnectionProviders then writes its own code for each
 * procedure, and SetProcedure stores the result by name. The static helpers map EDataBaseTypes to
 * CLR types and DbType values.
 */
using System;
using System.Collections.Generic;
using gartenix.Core;
using System.IO;
using System.Data;
using System.Xml.Serialization;
using System.Reflection;

namespace gartenix.Data
{
    [Serializable]
    public class CDataSchema : CSettingsBase
    {
        public const int VarCharSize = 255;
        /// <summary>
        /// The handlers are attached in the constructor, so every table added to Tables after
        /// construction gets its DataSchema pointed at this schema.
        /// </summary>
        public CDataSchema()
        {
            Tables.OnAdd += new CEventList<CTableSchema>.ListEvent(Tables_OnAdd);
            Tables.OnRemove += new CEventList<CTableSchema>.ListEvent(Tables_OnRemove);
            Tables.OnClear += new EventHandler(Tables_OnClear);
        }

        /// <summary>
        /// Resets the back-reference on each table that is in the list when the clear event fires.
        /// </summary>
        void Tables_OnClear(object sender, EventArgs e)
        {
            foreach (CTableSchema t in Tables)
                t.DataSchema = null;
        }

        void Tables_OnRemove(CEventList<CTableSchema> pSender, CTableSchema pObject)
        {
            pObject.DataSchema = null;
        }

        void Tables_OnAdd(CEventList<CTableSchema> pSender, CTableSchema pObject)
        {
            pObject.DataSchema = this;
        }

        /// <summary>
        /// Procedures is a plain list, so changes to it raise no events. SetProcedure keeps
        /// generated names unique within it.
        /// </summary>
        public List<CProcedureSchema> Procedures = new List<CProcedureSchema>();
        public CEventList<CTableSchema> Tables = new CEventList<CTableSchema>();
        #region Public fields


        public List<CEnumSchema> Enums = new List<CEnumSchema>();


        [XmlAttribute]
        public bool GeneratePartialClasses = false;

        [XmlAttribute]
        public string CodeNamespace = "";

        [XmlAttribute]
        public string DataBaseDescription = "";
        [XmlAttribute]
        public string DataBaseName = "";
        [XmlAttribute]
        public string RowBaseClass = "CRow";

        [XmlAttribute]
        public string NamesPrefix = "";

        [XmlAttribute]
        public string PackageName = "";

        public CDictionary<string, string> PreGenerationCode = new CDictionary<string, string>();
        public CDictionary<string, string> PostGenerationCode = new CDictionary<string, string>();

        #endregion

        #region Public methods

        /// <summary>
        /// Linear search with an exact, case-sensitive comparison. It returns the first table whose
        /// name matches, or null if none does, so a duplicate name hides every table after the
        /// first.
        /// </summary>
        public CTableSchema GetTable(string pName)
        {
            foreach (CTableSchema t in Tables)
                if (t.Name == pName)
                    return t;
            return null;
        }

        /// <summary>
        /// Same first-match search over Procedures, returning null when no procedure has the name.
        /// </summary>
        public CProcedureSchema GetProcedure(string pName)
        {
            foreach (CProcedureSchema p in Procedures)
                if (p.Name == pName)
                    return p;

            return null;
        }

        /// <summary>
        /// Tables without a primary key are skipped entirely. For a table named Orders this creates
        /// or replaces OrdersInsert, OrdersUpdate, OrdersDelete, OrdersSelectRow and OrdersGrab.
        /// Because SetProcedure replaces by name, running this again refreshes those five instead
        /// of adding duplicates, and procedures with other names are kept.
        /// </summary>
        public void GenerateTableProcedures()
        {
            foreach (CTableSchema t in Tables)
                if (t.GetPrimaryKey() != null)
                {
                    MakeAddProc(t);
                    MakeEditProc(t);
                    MakeDeleteProc(t);
                    MakeSelectRowProc(t);
                    MakeGrabProc(t);
                }
        }

        /// <summary>
        /// Takes no parameters and returns the plain table name, whereas SelectRow returns the
        /// table name followed by Row.
        /// </summary>
        private void MakeGrabProc(CTableSchema t)
        {
            CProcedureSchema p = new CProcedureSchema();

            p.Name = t.Name + "Grab";
            p.TableOwner = t.Name;
            p.Description = "Select all data from " + t.Name;
            p.Return = t.Name;

            // The procedure description is complete before the providers run, so each one can read
            // the procedure's name and parameters. p.Code is keyed by ProviderName, so when two
            // providers share a name only the later one's code remains.
            List<IDataConnection> mConnectionProviders = GetAvailableConnectionProviders();
            foreach (IDataConnection db in mConnectionProviders)
            {
                p.Code[db.ProviderName] = db.GenerateGrabProcedureCode(p, t);
            }



            SetProcedure(p);
        }

        private void MakeSelectRowProc(CTableSchema t)
        {
            CProcedureSchema p = new CProcedureSchema();

            p.Name = t.Name + "SelectRow";
            p.TableOwner = t.Name;
            p.Description = "Select row from " + t.Name;
            p.Return = t.Name + "Row";


            // The single input parameter mirrors the primary key column: its name, type, enum type
            // and description are copied. Renaming the key column therefore renames the parameter
            // on the next generation.
            CProcedureParamSchema pr = new CProcedureParamSchema();
            CColumnSchema pc = t.GetPrimaryKey();
            pr.Name = pc.Name;
            pr.Direction = ParameterDirection.Input;
            pr.Type = pc.Type;
            pr.EnumType = pc.EnumType;
            pr.Description = pc.Description;
            p.Parameters.Add(pr);

            List<IDataConnection> mConnectionProviders = GetAvailableConnectionProviders();
            foreach (IDataConnection db in mConnectionProviders)
            {
                p.Code[db.ProviderName] = db.GenerateSelectRowProcedureCode(p, t);
            }



            SetProcedure(p);
        }

        /// <summary>
        /// Replaces the first procedure with the same name in place, keeping its position in the
        /// list, or appends the new one when no name matches.
        /// </summary>
        private void SetProcedure(CProcedureSchema p)
        {
            bool add = true;
            for (int i = 0; i < Procedures.Count; i++)
            {
                if (Procedures[i].Name == p.Name)
                {
                    add = false;
                    Procedures[i] = p;
                    break;
                }
            }
            if (add)
                Procedures.Add(p);
        }

        private void MakeDeleteProc(CTableSchema t)
        {
            CProcedureSchema p = new CProcedureSchema();

            p.Name = t.Name + "Delete";
            p.TableOwner = t.Name;
            p.Description = "Delete " + t.Name + " row";
            p.Return = "void";


            // Delete uses the same single primary-key input parameter as SelectRow.
            CProcedureParamSchema pr = new CProcedureParamSchema();
            CColumnSchema pc = t.GetPrimaryKey();
            pr.Name = pc.Name;
            pr.Direction = ParameterDirection.Input;
            pr.Type = pc.Type;
            pr.EnumType = pc.EnumType;
            pr.Description = pc.Description;
            p.Parameters.Add(pr);

            List<IDataConnection> mConnectionProviders = GetAvailableConnectionProviders();
            foreach (IDataConnection db in mConnectionProviders)
            {
                p.Code[db.ProviderName] = db.GenerateDeleteProcedureCode(p, t);
            }



            SetProcedure(p);
        }

        private void MakeEditProc(CTableSchema t)
        {
            CProcedureSchema p = new CProcedureSchema();

            p.Name = t.Name + "Update";
            p.TableOwner = t.Name;
            p.Description = "Update " + t.Name + " row";
            p.Return = "void";

            // Every column, including the primary key and any auto-increment column, becomes an
            // input parameter in column order.
            foreach (CColumnSchema c in t.Columns)
            {
                CProcedureParamSchema pr = new CProcedureParamSchema();
                pr.Direction = ParameterDirection.Input;
                pr.Name = c.Name;
                pr.Type = c.Type;
                pr.EnumType = c.EnumType;
                pr.Description = c.Description;
                p.Parameters.Add(pr);
            }

            List<IDataConnection> mConnectionProviders = GetAvailableConnectionProviders();
            foreach (IDataConnection db in mConnectionProviders)
            {
                p.Code[db.ProviderName] = db.GenerateUpdateProcedureCode(p, t);
            }



            SetProcedure(p);
        }

        private void MakeAddProc(CTableSchema t)
        {
            CProcedureSchema p = new CProcedureSchema();

            p.Name = t.Name + "Insert";
            p.TableOwner = t.Name;
            p.Description = "Insert new " + t.Name + " row";
            p.Return = "void";

            foreach (CColumnSchema c in t.Columns)
            {
                CProcedureParamSchema pr = new CProcedureParamSchema();
                // Auto-increment columns become output parameters, which carry a value back to the
                // caller, and all other columns become inputs. For example, columns Id
                // (auto-increment) and Title give Id as Output and Title as Input.
                pr.Direction = c.AutoIncrement ? ParameterDirection.Output : ParameterDirection.Input;
                pr.Name = c.Name;
                pr.Type = c.Type;
                pr.EnumType = c.EnumType;
                pr.Description = c.Description;
                p.Parameters.Add(pr);
            }

            List<IDataConnection> mConnectionProviders = GetAvailableConnectionProviders();
            foreach (IDataConnection db in mConnectionProviders)
            {
                p.Code[db.ProviderName] = db.GenerateInsertProcedureCode(p, t);
            }


            SetProcedure(p);
        }
       
        /// <summary>
        /// Loads every *.dll in the application folder, not the current working directory, and
        /// keeps every type that can be created and implements IDataConnection. The result is
        /// cached for the life of the process, so DLLs added later are not seen.
        /// </summary>
        public static List<IDataConnection> GetAvailableConnectionProviders()
        {
            // A non-null cache is returned at once, even when it is an empty list left by an
            // earlier call that found no providers.
            if (mCachedConnections != null)
                return mCachedConnections;
            mCachedConnections = new List<IDataConnection>();
            string[] mFiles = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll");
            foreach (string mFileName in mFiles)
            {
                try
                {
                    // The file is loaded by absolute path. A file that is not a managed assembly,
                    // or whose types cannot all be loaded by GetTypes, throws, and the outer catch
                    // skips the whole file.
                    Assembly mAssembly = Assembly.LoadFile(Path.GetFullPath(mFileName));
                    Type[] mTypes = mAssembly.GetTypes();
                    foreach (Type mType in mTypes)
                    {
                        // IsAssignableFrom is also true for IDataConnection itself, for derived
                        // interfaces and for abstract classes. CreateInstance throws on those, and
                        // the inner catch skips them along with types that have no public
                        // parameterless constructor.
                        if (!typeof(IDataConnection).IsAssignableFrom(mType))
                            continue;
                        try
                        {
                            // Each provider is created once here, and later callers all receive
                            // these same instances through the cache.
                            object mInstance = Activator.CreateInstance(mType);
                            IDataConnection mConnection = mInstance as IDataConnection;
                            if (mConnection != null)
                                mCachedConnections.Add(mConnection);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return mCachedConnections;
        }

        /// <summary>
        /// Maps each listed enum value to its CLR type; any value not listed falls back to String.
        /// </summary>
        public static Type DataBaseTypeToSystemType(EDataBaseTypes type)
        {
            switch (type)
            {
                case EDataBaseTypes.DateTime:
                    {
                        return typeof(DateTime);
                    }
                case EDataBaseTypes.Double:
                    {
                        return typeof(Double);
                    }
                case EDataBaseTypes.Guid:
                    {
                        return typeof(Guid);
                    }
                case EDataBaseTypes.Int16:
                    {
                        return typeof(Int16);
                    }
                case EDataBaseTypes.Int32:
                    {
                        return typeof(Int32);
                    }
                case EDataBaseTypes.Int64:
                    {
                        return typeof(Int64);
                    }
                case EDataBaseTypes.Byte:
                    {
                        return typeof(Byte);
                    }
                case EDataBaseTypes.String:
                    {
                        return typeof(String);
                    }
                case EDataBaseTypes.Boolean:
                    {
                        return typeof(Boolean);
                    }
                default:
                    {
                        return typeof(String);
                    }
            }
        }

        /// <summary>
        /// Same mapping onto System.Data.DbType, also falling back to DbType.String, so both
        /// helpers agree on unlisted values.
        /// </summary>
        public static DbType DataBaseTypeToSqlType(EDataBaseTypes type)
        {
            switch (type)
            {
                case EDataBaseTypes.DateTime:
                    {
                        return DbType.DateTime;
                    }
                case EDataBaseTypes.Double:
                    {
                        return DbType.Double;
                    }
                case EDataBaseTypes.Guid:
                    {
                        return DbType.Guid;
                    }
                case EDataBaseTypes.Int16:
                    {
                        return DbType.Int16;
                    }
                case EDataBaseTypes.Int32:
                    {
                        return DbType.Int32;
                    }
                case EDataBaseTypes.Int64:
                    {
                        return DbType.Int64;
                    }
                case EDataBaseTypes.Byte:
                    {
                        return DbType.Byte;
                    }
                case EDataBaseTypes.String:
                    {
                        return DbType.String;
                    }
                case EDataBaseTypes.Boolean:
                    {
                        return DbType.Boolean;
                    }
                default:
                    {
                        return DbType.String;
                    }
            }
        }
        #endregion

        #region Private fields
        /// <summary>
        /// Shared by all schema instances and filled once per process by
        /// GetAvailableConnectionProviders.
        /// </summary>
        static List<IDataConnection> mCachedConnections;
        #endregion
    }
}
