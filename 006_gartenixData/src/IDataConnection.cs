/*
 * Defines the contract a database provider fulfils: connecting and disconnecting, running
 * commands, queries and stored procedures, and handling transactions. It also generates SQL text
 * for a whole schema or for per-table insert, update, delete, select and grab procedures. Callers
 * get an instance through the GetConnectionHandler delegate.
 */
using System;
using System.Collections.Generic;
using gartenix.Core;

namespace gartenix.Data
{
    /// <summary>
    /// This factory callback takes pReadOnly as a flag asking for a connection that will only be
    /// used to read.
    /// </summary>
    public delegate IDataConnection GetConnectionHandler(Boolean pReadOnly);

    public interface IDataConnection : IDisposable
    {
        Boolean IsConnected { get; }
        String ProviderName { get; }
        String ProviderVersion { get; }
        String ProviderAssembly { get; }
        String ProcedureParamPrefix { get; }
        void Connect(String pConnString);
        void Disconnect();
        /// <summary>
        /// Each result row is mapped onto TRow; the list type comes from gartenix.Core.
        /// </summary>
        CEventList<TRow> Query<TRow>(CSqlCommand pCommand);
        int Execute(CSqlCommand pCommand);
        /// <summary>
        /// BeginTransaction, CommitTransaction and RollbackTransaction are separate calls, so the
        /// caller must pair each begin with a commit or a rollback.
        /// </summary>
        void BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();
        void CreateDatabase(String pDbName);
        Object ExecuteProcedure(String pProcName, List<Object> pResults, params Object[] pParams);
        CEventList<TRow> ExecuteProcedure<TRow>(String pProcName, List<Object> pResults, params Object[] pParams);
        /// <summary>
        /// Returns the generated script as a string rather than running it; pGenProcsOnly narrows
        /// the output to procedures.
        /// </summary>
        String GenerateDataBase(CDataSchema pSchema, Boolean pGenProcsOnly, String pPrefix);
        String GenerateUpdateProcedureCode(CProcedureSchema pProc, CTableSchema pTable);
        String GenerateInsertProcedureCode(CProcedureSchema pProc, CTableSchema pTable);
        String GenerateDeleteProcedureCode(CProcedureSchema pProc, CTableSchema pTable);
        String GenerateSelectRowProcedureCode(CProcedureSchema pProc, CTableSchema pTable);
        String GenerateGrabProcedureCode(CProcedureSchema pProc, CTableSchema pTable);
        String GetProcHeaderCode(CProcedureSchema pProc);
        String GenerateSqlCode(CDataSchema pSchema, String pPrefix);
        void GenerateSchemaTable(CDataSchema pSchema);
        void ApplyDifferenceToSchema(CDataSchema pSchema);
    }
}
