using System;
using System.ComponentModel;
using System.Data.Sql;
using System.Data.Common;

using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.DataLib
{
	/// <summary>TTrip-Table</summary>
	/// <seealso cref="TTripRow"/>
	[Serializable]
	[System.ComponentModel.DataObject()]
	class TTrip : CTable<TTripRow>
	{
		/// <summary>Neue Instanz des TTrip-Tabellenobjektes erstellen</summary>
		public TTrip()
		{
				// The key name and table name must match the SQL used by the row class, which uses
				// "ID" and "TTrip".
				this.mPKeyName="ID";
				this.mTableName="TTrip";
		}
    
		/// <summary>Neue Instanz des TTrip-Tabellenobjektes erstellen</summary>
		/// <param name="pRows">CEventList mit den geladenen TTripRow Zeilen</param>
		public TTrip(gartenix.Core.CEventList<TTripRow> pRows)
		{
			// Takes the given list itself as the table's rows, without copying it.
			this.mRows=pRows;
			this.mPKeyName="ID";
			this.mTableName="TTrip";
		}


		/// <summary>Lädt eine Zeile aus der Datenbank</summary>
		/// <param name="pID">Schlüssel</param>
		public static TTripRow SelectRow(Int64 pID)
		{
			// Opens a read connection for this call only; the row is fully loaded before the
			// connection is disposed.
			using (IDataConnection tConnection = CConnectionSource.GetConnection(true))
			{
				TTripRow tRow=SelectRow(tConnection,pID);
				return tRow;
			}
		}
		/// <summary>Lädt eine Zeile aus der Datenbank</summary>
		/// <param name="pID">Schlüssel</param>
		public static TTripRow SelectRow(IDataConnection pConnection, Int64 pID)
		{
			CSqlCommand tSQLCommand_=new CSqlCommand("select * from TTrip where ID="+pConnection.ProcedureParamPrefix+"___PKEY___");
			tSQLCommand_.Params.Add("___PKEY___",pID);
			CEventList<TTripRow> res=pConnection.Query<TTripRow>(tSQLCommand_);
			// Returns null when no row has this key.
			if (res.Count>0)
				return res[0];
			else
				return null;
		}






		/// <summary>Lädt alle Zeilen aus der Datenbank</summary>
		public static CEventList<TTripRow> GrabAllRows()
		{
			using (IDataConnection tConnection = CConnectionSource.GetConnection(true))
			{
				CEventList<TTripRow> res = GrabAllRows(tConnection);
				return res;
			}
		}


		/// <summary>Lädt alle Zeilen aus der Datenbank</summary>
		public static CEventList<TTripRow> GrabAllRows(IDataConnection pConnection)
		{
			// Unfiltered select: rows marked Deleted are included, and no order is specified.
			CSqlCommand tSQLCommand=new CSqlCommand("select * from TTrip");
			CEventList<TTripRow> res=pConnection.Query<TTripRow>(tSQLCommand);
			return res;
		}
		
	}
}
