using System;
using System.ComponentModel;
using gartenix.Data;
using gartenix.Core;

namespace GGExplorer.DataLib
{ 
    [Serializable]
    [DataObjectAttribute( true )]
    class TOdometer : CTable<TOdometerRow>
    {
        public TOdometer()
        {
            this.mPKeyName = "ID";
            this.mTableName = "TOdometer";
        }

        /// <summary>
        /// Wraps an existing row list instead of querying; the key and table names are set the same
        /// way as in the empty constructor.
        /// </summary>
        public TOdometer(CEventList<TOdometerRow> pRows)
        {
            this.mRows = pRows;
            this.mPKeyName = "ID";
            this.mTableName = "TOdometer";
        }

        public static TOdometerRow SelectRow( long pID)
        {
            using (IDataConnection lConn = CConnectionSource.GetConnection(true))
            {
                return SelectRow(lConn, pID);
            }
        }

        /// <summary>
        /// Passes the key as a named parameter rather than pasting it into the text. Returns null
        /// when no row matches and the first row when several do.
        /// </summary>
        public static TOdometerRow SelectRow(IDataConnection pConnection, long pID)
        {
            CSqlCommand lCommand;
            CEventList<TOdometerRow> lRows;

                lCommand = new CSqlCommand(
                "select * from TOdometer where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___"
                );
            lCommand.Params.Add("___PKEY___", pID);
            lRows = pConnection.Query<TOdometerRow>(lCommand);
            if (lRows.Count == 0)
                return null;
            return lRows[0];
        }

        public static CEventList<TOdometerRow> GrabAllRows()
        {
            using (IDataConnection lConn = CConnectionSource.GetConnection(true))
            {
                return TOdometer.GrabAllRows(lConn);
            }
        }

        public static CEventList<TOdometerRow> GrabAllRows(IDataConnection pConnection)
        {
            CSqlCommand lCommand;
            CEventList<TOdometerRow> lRows;

            lCommand = new CSqlCommand("select * from TOdometer");

            lRows = pConnection.Query<TOdometerRow>(lCommand);
            return lRows;
        }
    }
}
