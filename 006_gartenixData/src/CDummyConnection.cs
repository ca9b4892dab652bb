/*
 * Implements IDataConnection with no database behind it. Connection and transaction calls do
 * nothing, queries return empty lists, Execute returns 0 and every code generator returns an empty
 * string. It has a public parameterless constructor, so GetAvailableConnectionProviders can create
 * it when its assembly is in the application folder. Generated procedures then carry an empty code
 * entry under the name Dummy.
 */
using System.Collections.Generic;
using gartenix.Core;

namespace gartenix.Data
{
    public class CDummyConnection : IDataConnection
    {
        public CDummyConnection()
            : base()
        {
        }

        /// <summary>
        /// The connection string is ignored.
        /// </summary>
        public CDummyConnection(string pConnString)
            : base()
        {
        }

        public void Connect(string pConnString)
        {
        }

        public void Disconnect()
        {
        }

        /// <summary>
        /// Returns a new empty list on each call, never null, so callers can iterate the result
        /// directly.
        /// </summary>
        public CEventList<T> Query<T>(CSqlCommand pCommand)
        {
            return new CEventList<T>();
        }

        public int Execute(CSqlCommand pCommand)
        {
            return 0;
        }

        public void BeginTransaction()
        {
        }

        public void CommitTransaction()
        {
        }

        public void RollbackTransaction()
        {
        }

        public void CreateDatabase(string pDbName)
        {
        }

        /// <summary>
        /// Returns null and leaves pResults unchanged.
        /// </summary>
        public object ExecuteProcedure(string pProcName, List<object> pResults, params object[] pParams)
        {
            return null;
        }

        public CEventList<T> ExecuteProcedure<T>(string pProcName, List<object> pResults, params object[] pParams)
        {
            return new CEventList<T>();
        }

        public string GenerateDataBase(CDataSchema pSchema, bool pGenProcsOnly, string pPrefix)
        {
            return "";
        }

        public string GenerateUpdateProcedureCode(CProcedureSchema pProc, CTableSchema pTable)
        {
            return "";
        }

        public string GenerateInsertProcedureCode(CProcedureSchema pProc, CTableSchema pTable)
        {
            return "";
        }

        public string GenerateDeleteProcedureCode(CProcedureSchema pProc, CTableSchema pTable)
        {
            return "";
        }

        public string GenerateSelectRowProcedureCode(CProcedureSchema pProc, CTableSchema pTable)
        {
            return "";
        }

        public string GenerateGrabProcedureCode(CProcedureSchema pProc, CTableSchema pTable)
        {
            return "";
        }

        public string GetProcHeaderCode(CProcedureSchema pProc)
        {
            return "";
        }

        public string GenerateSqlCode(CDataSchema pSchema, string pPrefix)
        {
            return "";
        }

        public void GenerateSchemaTable(CDataSchema pSchema)
        {
        }

        public void ApplyDifferenceToSchema(CDataSchema pSchema)
        {
        }

        /// <summary>
        /// Reports true at all times, even before Connect or after Disconnect, because no
        /// connection state is kept.
        /// </summary>
        public bool IsConnected
        {
            get { return true; }
        }

        /// <summary>
        /// CDataSchema stores this provider's generated procedure code under this key.
        /// </summary>
        public string ProviderName
        {
            get { return "Dummy"; }
        }

        public string ProviderVersion
        {
            get { return "1.0"; }
        }

        public string ProviderAssembly
        {
            get { return "gartenix.Data.dll"; }
        }

        public string ProcedureParamPrefix
        {
            get { return ""; }
        }

        public void Dispose()
        {
        }
    }
}
