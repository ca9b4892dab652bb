using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using gartenix.Core;
using gartenix.Data;


namespace GGExplorer.DataLib
{
	/// <summary>
	/// Класс для работы с таблицей TCompanyPartner
	/// </summary>
	/// <remarks>
	/// For internal use only. Do not modify.
	/// </remarks>
	[Serializable]
	[System.ComponentModel.DataObject(true)]
	internal class TCompanyPartner : CTable<TCompanyPartnerRow>
	{
		/// <summary>
		/// The primary key name and table name set here are read by the CTable base; every
		/// constructor must set both.
		/// </summary>
		public TCompanyPartner() : base() {
			mPKeyName = "ID";
			mTableName = "TCompanyPartner";
			}

		public TCompanyPartner(CEventList<TCompanyPartnerRow> pRows) : base() {
			mRows = pRows;
			mPKeyName = "ID";
			mTableName = "TCompanyPartner";
			}

		/// <summary>
		/// Gives you a row with set PrimaryKey
		/// </summary>
		/// <returns>A row or null</returns>
		public static TCompanyPartnerRow SelectRow(Int64 pID) {
			// Opens its own connection with the flag set to true and disposes it after the read.
			using (IDataConnection connection = CConnectionSource.GetConnection(true))
				return SelectRow(connection, pID);
			}

		/// <summary>
		/// Gives you a row with set PrimaryKey
		/// </summary>
		/// <returns>A row or null</returns>
		public static TCompanyPartnerRow SelectRow(IDataConnection pConnection, Int64 pID) {
			// The key is bound as a parameter under the connection's prefix, not concatenated as a
			// value.
			CSqlCommand query = new CSqlCommand("select * from TCompanyPartner where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			query.Params.Add("___PKEY___", pID);
			CEventList<TCompanyPartnerRow> table = pConnection.Query<TCompanyPartnerRow>(query);
			// A missing ID gives null; only the first row is returned.
			return table.Count > 0 ? table[0] : null;
			}

		/// <summary>
		/// Returns all table rows
		/// </summary>
		public static CEventList<TCompanyPartnerRow> GrabAllRows() {
			using (IDataConnection connection = CConnectionSource.GetConnection(true))
				return GrabAllRows(connection);
			}

		/// <summary>
		/// Returns all table rows
		/// </summary>
		public static CEventList<TCompanyPartnerRow> GrabAllRows(IDataConnection pConnection) {
			// Reads every row with no filter, so rows flagged Deleted are included.
			CSqlCommand query = new CSqlCommand("select * from TCompanyPartner");
			return pConnection.Query<TCompanyPartnerRow>(query);
			}

		}
	}
