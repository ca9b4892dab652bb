/*
 * Table wrapper for TAutoServiceCenter rows keyed on the ID column. Its static helpers read one
 * row by key or every row, either on a connection the caller passes or on one they open and
 * dispose themselves.
 */
using System;
using System.ComponentModel;

using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.DataLib
{
	[Serializable, DataObject(true)]
	class TAutoServiceCenter : CTable<TAutoServiceCenterRow>
	{

		public TAutoServiceCenter()
		{
			mPKeyName = "ID";
			mTableName = "TAutoServiceCenter";
		}

		public TAutoServiceCenter(CEventList<TAutoServiceCenterRow> pRows)
		{
			mRows = pRows;

			mPKeyName = "ID";
			mTableName = "TAutoServiceCenter";
		}

		public static TAutoServiceCenterRow SelectRow(long pID)
		{
			using(IDataConnection con = CConnectionSource.GetConnection(true))
				return SelectRow(con, pID);
		}

		/// <summary>
		/// The key is bound as a named parameter rather than spliced into the SQL text. Returns
		/// null when no record matches and the first row otherwise.
		/// </summary>
		public static TAutoServiceCenterRow SelectRow(IDataConnection pConnection, long pID)
		{
			var selCmd = new CSqlCommand("select * from TAutoServiceCenter where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			selCmd.Params.Add("___PKEY___", pID);
			CEventList<TAutoServiceCenterRow> lst = pConnection.Query<TAutoServiceCenterRow>(selCmd);
			if(lst.Count <= 0)
				return null;
			return lst[0];
		}

		/// <summary>
		/// The using block disposes the connection once the query has returned its list.
		/// </summary>
		public static CEventList<TAutoServiceCenterRow> GrabAllRows()
		{
			using(IDataConnection con = CConnectionSource.GetConnection(true))
				return GrabAllRows(con);
		}

		public static CEventList<TAutoServiceCenterRow> GrabAllRows(IDataConnection pConnection)
		{
			var selCmd = new CSqlCommand("select * from TAutoServiceCenter");
			return pConnection.Query<TAutoServiceCenterRow>(selCmd);
		}
	}
}
