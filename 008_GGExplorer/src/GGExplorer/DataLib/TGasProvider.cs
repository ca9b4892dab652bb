/*
 * Loads TGasProvider rows by primary key or in full, with ID as the key column. Each lookup has
 * one overload that opens and disposes its own connection and another that runs on a connection
 * the caller supplies. The second constructor wraps an existing row list instead of starting
 * empty.
 */
namespace GGExplorer.DataLib {
    using gartenix.Core;
    using gartenix.Data;
    using System;

    [Serializable()]
    [System.ComponentModel.DataObject(true)]
    class TGasProvider : CTable<TGasProviderRow> {

        public TGasProvider() {
            this.mPKeyName = "ID";
            this.mTableName = "TGasProvider";
        }
        
        /// <summary>
        /// Takes the given list as the table's rows without querying the database.
        /// </summary>
        public TGasProvider(CEventList<TGasProviderRow> pRows) {
            this.mRows = pRows;
            this.mPKeyName = "ID";
            this.mTableName = "TGasProvider";
        }

        public static TGasProviderRow SelectRow(long pID){
            // The using block disposes this connection as soon as the delegated lookup returns.
            using (IDataConnection lConnection = CConnectionSource.GetConnection(true)) {
                return SelectRow(lConnection, pID);
            }
        }

        public static TGasProviderRow SelectRow(IDataConnection pConnection, long pID) {
            // The ID is passed as a named parameter behind the connection's own prefix, so the
            // placeholder name must match the one added next.
            CSqlCommand lSQL = new CSqlCommand("select * from TGasProvider where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            lSQL.Params.Add("___PKEY___", pID);
            CEventList<TGasProviderRow> lData = pConnection.Query<TGasProviderRow>(lSQL);
            // An ID with no matching row yields null rather than an exception.
            if (lData.Count > 0) {return lData[0];}else {return null;}
        }

        public static CEventList<TGasProviderRow> GrabAllRows(){
            using (IDataConnection lConnection = CConnectionSource.GetConnection(true)) {
                return GrabAllRows(lConnection);
            }
        }

        public static CEventList<TGasProviderRow> GrabAllRows(IDataConnection pConnection) {
            // The query has no filter or ordering, so row order is whatever the database returns.
            CSqlCommand lSQL = new CSqlCommand("select * from TGasProvider");
            return pConnection.Query<TGasProviderRow>(lSQL);
        }

    }
}
