/*
 * Wraps the TTire table: both constructors set the primary key name and table name on the CTable
 * base, and static helpers read one row by ID or every row. Each helper without a connection
 * argument gets one from CConnectionSource, disposes it when the call returns, and delegates to
 * the overload that runs on a connection the caller already holds.
 */
using System;
using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.DataLib {
    [Serializable, System.ComponentModel.DataObject(true)]
    internal class TTire : CTable<TTireRow> {
        public TTire() { mPKeyName = "ID"; mTableName = "TTire"; }
        public TTire(CEventList<TTireRow> pRows) { mRows = pRows; mPKeyName = "ID"; mTableName = "TTire"; }

        public static TTireRow SelectRow(long pID) {
            using (IDataConnection _conn = CConnectionSource.GetConnection(true)) {
                return SelectRow(_conn, pID);
            }
        }
        public static TTireRow SelectRow(IDataConnection pConnection, long pID) {
            CSqlCommand cmd = new CSqlCommand("select * from TTire where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            cmd.Params.Add("___PKEY___", pID);
            CEventList<TTireRow> _list = pConnection.Query<TTireRow>(cmd);
            // No match yields null; if several rows share the ID, the first one returned is used.
            if (_list.Count <= 0) { return null; }
            return _list[0];
        }

        public static CEventList<TTireRow> GrabAllRows() {
            using (IDataConnection _conn = CConnectionSource.GetConnection(true)) {
                return GrabAllRows(_conn);
            }
        }
        public static CEventList<TTireRow> GrabAllRows(IDataConnection pConnection) {
            CSqlCommand _command = new CSqlCommand("select * from TTire");
            return pConnection.Query<TTireRow>(_command);
        }
    }
}
