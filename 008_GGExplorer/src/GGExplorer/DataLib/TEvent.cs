using System;
using System.Linq;
using gartenix.Data;
using gartenix.Core;
using System.ComponentModel;

namespace GGExplorer.DataLib
{
	/// <summary>
	/// Container for rows of table TEvent.
	/// </summary>
	[Serializable]
	[DataObject(true)]
	internal class TEvent 
		: CTable<TEventRow> 
	{
		public TEvent ()
			: base ()
		{
			// The key column name and table name must match those used in the SQL text of
			// TEventRow.
			mPKeyName = "ID";
			mTableName = "TEvent";
		}

		public TEvent (CEventList<TEventRow> pRows)
		{
			// The given list is used directly, not copied.
			mRows = pRows;
			mPKeyName = "ID";
			mTableName = "TEvent";
		}

		/// <summary>
		/// Selects row from the table with pID
		/// </summary>
		/// <param name="pConnection"></param>
		/// <param name="pID"></param>
		/// <returns></returns>
		public static TEventRow SelectRow (IDataConnection pConnection, Int64 pID)
		{
			// This is the same lookup as TEventRow.SelectRow but static, so no row instance is
			// needed.
			CSqlCommand selectCommand = new CSqlCommand ("select * from TEvent where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			selectCommand.Params.Add ("___PKEY___", pID);
			CEventList<TEventRow> rows = pConnection.Query<TEventRow> (selectCommand);
			if (rows.Count > 0)
				return rows[0];
			return null;
		}

		/// <summary>
		/// Selects row from the table with pID
		/// </summary>
		/// <returns></returns>
		public static TEventRow SelectRow (Int64 pID)
		{
			// The connection is disposed on return. The row is already materialized at that point.
			using (IDataConnection connection = CConnectionSource.GetConnection (true))
			{
				return SelectRow (connection, pID);
			}
		}

		/// <summary>
		/// Return all rows from a table
		/// </summary>
		/// <returns></returns>
		public static CEventList<TEventRow> GrabAllRows ()
		{
			using (IDataConnection connection = CConnectionSource.GetConnection (true))
			{
				return GrabAllRows (connection);
			}
		}

		/// <summary>
		/// Return all rows from a table
		/// </summary>
		/// <returns></returns>
		public static CEventList<TEventRow> GrabAllRows (IDataConnection pConnection)
		{
			// There is no filter, so rows marked Deleted and rows for every company are returned.
			CSqlCommand reader = new CSqlCommand ("select * from TEvent");
			return pConnection.Query<TEventRow> (reader);
		}
	}
}
