/*
 * Table-level access to TReport rows: the constructors set the inherited table and key names,
 * optionally around an existing row list, and static methods read rows as TReportRow. Each read
 * has a form that opens a connection with GetConnection(true) and disposes it, and a form that
 * runs on a caller's connection.
 */
using System;
using System.ComponentModel;
using gartenix.Data;
using gartenix.Core;

namespace GGExplorer.DataLib {
    [Serializable]
    [DataObject(true)]
    internal class TReport : CTable<TReportRow> {
        public TReport() {
            mPKeyName = "ID";
            mTableName = "TReport";
        }

        public TReport(CEventList<TReportRow> pRows) {
            mRows = pRows;
            mPKeyName = "ID";
            mTableName = "TReport";
        }

        #region SelectRow

        public static TReportRow SelectRow(Int64 pID) {
            using (IDataConnection Connection = CConnectionSource.GetConnection(true)) {
                return SelectRow(Connection, pID);
            }
        }

        public static TReportRow SelectRow(IDataConnection pConnection, Int64 pID) {
            // The key goes in as the ___PKEY___ parameter behind the connection's prefix; no match
            // gives null, and several matches give the first.
            CSqlCommand Sql = new CSqlCommand("select * from TReport where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");

            Sql.Params.Add("___PKEY___", pID);
            CEventList<TReportRow> lRows = pConnection.Query<TReportRow>(Sql);
            if (lRows.Count > 0) {
                return lRows[0];
            }

            return null;
        }
        #endregion

        #region GrabAllRows

        public static CEventList<TReportRow> GrabAllRows() {
            using (IDataConnection Connection = CConnectionSource.GetConnection(true)) {
                return GrabAllRows(Connection);
            }
        }

        public static CEventList<TReportRow> GrabAllRows(IDataConnection pConnection) {
            CSqlCommand Sql = new CSqlCommand("select * from TReport");
            return pConnection.Query<TReportRow>(Sql);
        }
        #endregion
    }
}
