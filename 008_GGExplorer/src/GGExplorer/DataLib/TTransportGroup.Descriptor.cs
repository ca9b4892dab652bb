/*
 * Table wrapper for TTransportGroup, built the same way as TTransport: the constructors set ID as
 * the key column and set the table name. The static SelectRow and GrabAllRows helpers either use
 * the caller's IDataConnection or open one from CConnectionSource and dispose it after the query.
 */
using System;
using System.ComponentModel;

using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.DataLib
{
	[Serializable()]
    [DataObject(true)]
	internal class TTransportGroup : CTable<TTransportGroupRow>
	{
		public TTransportGroup()
		{
			mPKeyName="ID";
			mTableName = "TTransportGroup";
		}

		public TTransportGroup(CEventList<TTransportGroupRow> pRows)
		{
			mRows = pRows;
			mPKeyName="ID";
			mTableName = "TTransportGroup";
		}

		public static TTransportGroupRow SelectRow(long pID)
		{
			using (IDataConnection cn = CConnectionSource.GetConnection(true))
				return SelectRow(cn, pID);
		}

		public static TTransportGroupRow SelectRow(IDataConnection pConnection, long pID)
		{
			// If the query finds no row, the method returns null instead of throwing.
			CSqlCommand cmd = new CSqlCommand("select * from TTransportGroup where ID="+pConnection.ProcedureParamPrefix+"___PKEY___");
			
			cmd.Params.Add("___PKEY___", pID);
			CEventList<TTransportGroupRow> list = pConnection.Query<TTransportGroupRow>(cmd);
			if (list.Count > 0)
				return list[0];
			else
				return null;
		}

		public static CEventList<TTransportGroupRow> GrabAllRows()
		{
			using (IDataConnection cn = CConnectionSource.GetConnection(true))
				return GrabAllRows(cn);
		}

		public static CEventList<TTransportGroupRow> GrabAllRows(IDataConnection pConnection)
		{
			CSqlCommand cmd = new CSqlCommand("select * from TTransportGroup");
			return pConnection.Query<TTransportGroupRow>(cmd);
		}
	}
}
