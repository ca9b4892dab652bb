using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using gartenix.Core;
using gartenix.Data;


namespace GGExplorer.DataLib
{
	/// <summary>
	/// Класс для работы с таблицей TCompany
	/// </summary>
	/// <remarks>
	/// For internal use only. Do not modify.
	/// </remarks>
	[Serializable]
	[System.ComponentModel.DataObject(true)]
	internal class TCompany : CTable<TCompanyRow>
	{
		/// <summary>
		/// The primary key name and table name set here are read by the CTable base; every
		/// constructor must set both.
		/// </summary>
		public TCompany() : base() {
			mPKeyName = "ID";
			mTableName = "TCompany";
			}

		/// <summary>
		/// Takes the given row list as this table's rows instead of loading anything.
		/// </summary>
		public TCompany(CEventList<TCompanyRow> pRows) : base() {
			mRows = pRows;
			mPKeyName = "ID";
			mTableName = "TCompany";
			}

		/// <summary>
		/// Gives you a row with set PrimaryKey
		/// </summary>
		/// <returns>A row or null</returns>
		public static TCompanyRow SelectRow(Int64 pID) {
			using (IDataConnection connection = CConnectionSource.GetConnection(true))
				return SelectRow(connection, pID);
			}

		/// <summary>
		/// Gives you a row with set PrimaryKey
		/// </summary>
		/// <returns>A row or null</returns>
		public static TCompanyRow SelectRow(IDataConnection pConnection, Int64 pID) {
			// The key travels as a parameter named with the connection's own prefix, so the same
			// text works across providers.
			CSqlCommand query = new CSqlCommand("select * from TCompany where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			query.Params.Add("___PKEY___", pID);
			CEventList<TCompanyRow> table = pConnection.Query<TCompanyRow>(query);
			// An ID that matches nothing yields null rather than an empty row.
			return table.Count > 0 ? table[0] : null;
			}

		/// <summary>
		/// Returns all table rows
		/// </summary>
		public static CEventList<TCompanyRow> GrabAllRows() {
			// Opens its own connection with the flag set to true and releases it once the rows are
			// returned.
			using (IDataConnection connection = CConnectionSource.GetConnection(true))
				return GrabAllRows(connection);
			}

		/// <summary>
		/// Returns all table rows
		/// </summary>
		public static CEventList<TCompanyRow> GrabAllRows(IDataConnection pConnection) {
			CSqlCommand query = new CSqlCommand("select * from TCompany");
			return pConnection.Query<TCompanyRow>(query);
			}

		}
	}
