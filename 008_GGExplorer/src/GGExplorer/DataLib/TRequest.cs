using System;
using System.ComponentModel;

using gartenix.Core;

using gartenix.Data;

namespace GGExplorer.DataLib
{
	#region TRequest
	/// <summary>
	/// Represents a entity of type 'TRequest'.
	/// </summary>
	[System.Serializable]
	[System.ComponentModel.DataObject(true)]
	internal class TRequest : CTable<TRequestRow>
	{
        /// <summary>
        /// Create an instance of class 'TRequest'.
        /// </summary>
		public TRequest()
		{
			mPKeyName = "ID";
			mTableName = "TRequest";
		}

        /// <summary>
        /// Create an instance of class 'TRequest'.
        /// </summary>
		public TRequest(CEventList<TRequestRow> pRows)
		{
			mRows = pRows;
			mPKeyName = "ID";
			mTableName = "TRequest";
		}

		/// <summary>
		/// SQL query statement to select row specified by primary key.
		/// </summary>
		public static TRequestRow SelectRow(Int64 pID)
		{
			using(IDataConnection iConnection = CConnectionSource.GetConnection(true))
				return SelectRow(iConnection, pID);
		}

		/// <summary>
		/// SQL query statement to select row specified by primary key.
		/// </summary>
		public static TRequestRow SelectRow(IDataConnection pConnection, Int64 pID)
		{
			// The key is sent as a named parameter behind the connection's prefix, so the ID is
			// never spliced into the SQL text; the placeholder name must match the Params key.
			CSqlCommand iCommand = new CSqlCommand("select * from TRequest where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			iCommand.Params.Add("___PKEY___", pID);
			CEventList<TRequestRow> rows = pConnection.Query<TRequestRow>(iCommand);
			// Returns null when no row has this ID; callers must check before use.
			return rows.Count > 0 ? rows[0] : null;
		}

		/// <summary>
		/// SQL query statement select all rows for class 'TRequest'.
		/// </summary>
		public static CEventList<TRequestRow> GrabAllRows()
		{
			// Opens its own connection and disposes it once the rows are read, so the returned
			// list does not depend on the connection staying open.
			using(IDataConnection iConnection = CConnectionSource.GetConnection(true))
				return GrabAllRows(iConnection);
		}

		/// <summary>
		/// SQL query statement select all rows for class 'TRequest'.
		/// </summary>
		public static CEventList<TRequestRow> GrabAllRows(IDataConnection pConnection)
		{
			CSqlCommand iCommand = new CSqlCommand("select * from TRequest");
			return pConnection.Query<TRequestRow>(iCommand);
		}
	}


	#endregion
}
