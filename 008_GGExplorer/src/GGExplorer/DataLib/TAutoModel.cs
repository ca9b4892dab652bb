/*
 * Wraps the TAutoModel table, keyed by ID, and offers static readers that run a select and have
 * the connection build TAutoModelRow objects. Each reader has two forms: one opens and disposes
 * its own connection from CConnectionSource, and the other runs on a connection the caller
 * supplies.
 */
using System;
using gartenix.Core;
using gartenix.Data;
using System.ComponentModel;
namespace GGExplorer.DataLib
{
	[Serializable]
	[DataObject(true)]
	internal class TAutoModel : CTable<TAutoModelRow>
	{
		public TAutoModel()
		{
			mPKeyName = "ID";
			mTableName = "TAutoModel";
		}
		public TAutoModel(CEventList<TAutoModelRow> pRows)
		{
			mRows = pRows;
			mPKeyName = "ID";
			mTableName = "TAutoModel";
		}
		
		
		public static TAutoModelRow SelectRow(long pID)
		{
			using (IDataConnection lConnection = CConnectionSource.GetConnection(true))
			{
				return SelectRow(lConnection, pID);
			}
		}
		public static TAutoModelRow SelectRow(IDataConnection pConnection, long pID)
		{
			CSqlCommand lDataCommand = new CSqlCommand("select * from TAutoModel where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			lDataCommand.Params.Add("___PKEY___", pID);
			CEventList<TAutoModelRow> result = pConnection.Query<TAutoModelRow>(lDataCommand);
			// Returns the first row the query yields, or null when no row has that ID.
			if (result.Count > 0)
				return result[0];
			return null;
		}
		
		public static CEventList<TAutoModelRow> GrabAllRows()
		{
			using (IDataConnection lConnection = CConnectionSource.GetConnection(true))
			{
				return GrabAllRows(lConnection);
			}
		}
		public static CEventList<TAutoModelRow> GrabAllRows(IDataConnection pConnection)
		{
			// The query has no filter, so rows whose Deleted flag is set are returned too.
			CSqlCommand lDataCommand = new CSqlCommand("select * from TAutoModel");
			return pConnection.Query<TAutoModelRow>(lDataCommand);
		}
	}
}
