/*
 * Reads server records from the TServer table as TServerRow objects, either one row by primary key
 * or all rows. Each query method comes in two forms: one opens its own connection from
 * CConnectionSource and disposes it afterwards, and one runs on a connection the caller supplies.
 * The read paths here pass true to GetConnection, while the write paths in TServerRow pass false.
 */
using System;
using System.ComponentModel;
using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.DataLib {
  [DataObject(true)]
  [Serializable()]
  internal class TServer : CTable<TServerRow> {
		public TServer()
			: base()
		{
			mPKeyName = "ID";
			mTableName = "TServer";
		} // constructor
		/// <summary>
		/// Wraps an already loaded row list instead of starting empty, and sets the same key and
		/// table names as the default constructor.
		/// </summary>
		public TServer(CEventList<TServerRow> pRows)
		: base()
		{
			mRows = pRows;
			mPKeyName = "ID";
			mTableName = "TServer";
		} // constructor
    public static TServerRow SelectRow(long pID) {
      using (IDataConnection connection = CConnectionSource.GetConnection(true)) {
        return SelectRow(connection, pID);
      }
    }
    public static TServerRow SelectRow(IDataConnection pConnection, long pID) {
      // The key goes in as a named parameter whose marker is prefixed with the connection's own
      // parameter prefix, so the SQL text stays the same across providers.
      CSqlCommand sqlCommand = new CSqlCommand("select * from TServer where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
      sqlCommand.Params.Add("___PKEY___", pID);
      CEventList<TServerRow> rows = pConnection.Query<TServerRow>(sqlCommand);
      // An ID with no matching record gives null rather than an empty row or an exception.
      if (rows.Count <= 0) { return null; }
			return rows[0];
    }
		public static CEventList<TServerRow> GrabAllRows() {
			using (IDataConnection connection = CConnectionSource.GetConnection(true)) {
				return GrabAllRows(connection);
			}
		}
		public static CEventList<TServerRow> GrabAllRows(IDataConnection pConnection) {
			CSqlCommand sqlCommand = new CSqlCommand("select * from TServer");
			return pConnection.Query<TServerRow>(sqlCommand);
		}
	} // type TServer
} // namespace
