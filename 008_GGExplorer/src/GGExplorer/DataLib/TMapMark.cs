/*
 * Table-level access to TMapMark records: the constructors set the key column name and table name
 * on the CTable base. The static methods run select queries that the connection turns into
 * TMapMarkRow objects. Each overload without a connection opens one, disposes it through using,
 * and hands it to the overload that takes a connection.
 */
using System;
using gartenix.Data;
using gartenix.Core;
using System.ComponentModel;
namespace GGExplorer.DataLib
{
[Serializable()]
[DataObject(true)]
	internal class TMapMark : CTable<TMapMarkRow>
	{
		public TMapMark()
		{
			mPKeyName = "ID";
			mTableName = "TMapMark";
		}
		public TMapMark(CEventList<TMapMarkRow> pRows)
		{
			mRows = pRows;
			mPKeyName = "ID";
			mTableName = "TMapMark";
		}
//--------------------------------------------------------------------------
// Retrieve single row by pKey
//--------------------------------------------------------------------------
		public static TMapMarkRow SelectRow(long pID)
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(true))
			{
				return SelectRow( conn, pID);
			}
		}
//--------------------------------------------------------------------------
		public static TMapMarkRow SelectRow(IDataConnection pConnection, long pID)
		{
			// The key is bound as a named parameter whose marker starts with the connection's
			// prefix. An ID with no record gives null rather than an exception, and if several
			// records match, only the first is returned.
			CSqlCommand cmd = new CSqlCommand("select * from TMapMark where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			cmd.Params.Add("___PKEY___", pID);
			CEventList<TMapMarkRow> data = pConnection.Query<TMapMarkRow>(cmd);
			if (data.Count > 0)
				return data[0];
			else
				return null;
		}
//--------------------------------------------------------------------------
// Retrieve all rows
//--------------------------------------------------------------------------
		public static CEventList<TMapMarkRow> GrabAllRows()
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(true))
			{
				return GrabAllRows( conn);
			}
		}
//--------------------------------------------------------------------------
		public static CEventList<TMapMarkRow> GrabAllRows(IDataConnection pConnection)
		{
			// No where clause, so rows whose Deleted column is true are returned too.
			CSqlCommand cmd = new CSqlCommand("select * from TMapMark");
			return pConnection.Query<TMapMarkRow>(cmd);
		}
	} // class TMapMark
} // namespace GGExplorer.DataLib
