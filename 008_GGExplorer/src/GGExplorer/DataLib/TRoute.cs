using System;
using System.ComponentModel;

using gartenix.Core;

using gartenix.Data;

namespace GGExplorer.DataLib
{
	#region TRoute
	/// <summary>
	/// Represents a entity of type 'TRoute'.
	/// </summary>
	[System.Serializable]
	[System.ComponentModel.DataObject(true)]
	internal class TRoute : CTable<TRouteRow>
	{
        /// <summary>
        /// Create an instance of class 'TRoute'.
        /// </summary>
		public TRoute()
		{
			mPKeyName = "ID";
			mTableName = "TRoute";
		}

        /// <summary>
        /// Create an instance of class 'TRoute'.
        /// </summary>
		public TRoute(CEventList<TRouteRow> pRows)
		{
			mRows = pRows;
			mPKeyName = "ID";
			mTableName = "TRoute";
		}

		/// <summary>
		/// SQL query statement to select row specified by primary key.
		/// </summary>
		public static TRouteRow SelectRow(Int64 pID)
		{
			using(IDataConnection iConnection = CConnectionSource.GetConnection(true))
				return SelectRow(iConnection, pID);
		}

		/// <summary>
		/// SQL query statement to select row specified by primary key.
		/// </summary>
		public static TRouteRow SelectRow(IDataConnection pConnection, Int64 pID)
		{
			// The key is passed as a parameter; this returns null when no route has the given ID.
			CSqlCommand iCommand = new CSqlCommand("select * from TRoute where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			iCommand.Params.Add("___PKEY___", pID);
			CEventList<TRouteRow> rows = pConnection.Query<TRouteRow>(iCommand);
			return rows.Count > 0 ? rows[0] : null;
		}

		/// <summary>
		/// SQL query statement select all rows for class 'TRoute'.
		/// </summary>
		public static CEventList<TRouteRow> GrabAllRows()
		{
			// The connection is disposed after the query, so the returned rows stay usable after
			// it closes.
			using(IDataConnection iConnection = CConnectionSource.GetConnection(true))
				return GrabAllRows(iConnection);
		}

		/// <summary>
		/// SQL query statement select all rows for class 'TRoute'.
		/// </summary>
		public static CEventList<TRouteRow> GrabAllRows(IDataConnection pConnection)
		{
			CSqlCommand iCommand = new CSqlCommand("select * from TRoute");
			return pConnection.Query<TRouteRow>(iCommand);
		}
	}


	#endregion
}
