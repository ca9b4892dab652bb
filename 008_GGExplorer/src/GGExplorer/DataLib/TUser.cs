/*
 * Gives typed access to TUser rows. Instances set the table name and the "ID" key, while static
 * methods run selects, either on a connection from CConnectionSource that is disposed afterwards
 * or on one the caller supplies.
 */
using System;

using gartenix.Core;
using gartenix.Calc;
using gartenix.Data;

namespace GGExplorer.DataLib
{
	[Serializable]
	[System.ComponentModel.DataObject(true)]
	internal class TUser : CTable<TUserRow>
	{
		public TUser()
		{
			mPKeyName = "ID";
			mTableName = "TUser";
		}
		public TUser(CEventList< TUserRow > pRows)
		{
			mRows = pRows;
			mPKeyName = "ID";
			mTableName = "TUser";
		}

		public static TUserRow SelectRow(long pID)
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(true))
			{
				return SelectRow(conn, pID);
			}
		}

		public static TUserRow SelectRow(IDataConnection pConnection, long pID)
		{
			// The key is passed as a named parameter, using the connection's prefix, rather than
			// pasted into the SQL text.
			CSqlCommand cmSel = new CSqlCommand("select * from TUser where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			cmSel.Params.Add("___PKEY___", pID);

			CEventList<TUserRow> records = pConnection.Query<TUserRow>(cmSel);

			// No match returns null; if several rows match, only the first is returned.
			if (records.Count <= 0)
				return null;

			return records[0];

		}

		public static CEventList<TUserRow> GrabAllRows()
		{
			using (IDataConnection conn = CConnectionSource.GetConnection(true))
			{
				return GrabAllRows(conn);
			}
		}

		public static CEventList<TUserRow> GrabAllRows(IDataConnection pConnection)
		{
			CSqlCommand cmSel = new CSqlCommand("select * from TUser");
			return pConnection.Query<TUserRow>(cmSel);
		}
	}
}
