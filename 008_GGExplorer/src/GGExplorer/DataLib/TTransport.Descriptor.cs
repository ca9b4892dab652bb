/*
 * Table wrapper for TTransport. The constructors set ID as the key column name and the table name,
 * optionally adopting an existing row list, while static helpers read TTransportRow objects. Each
 * connection-less overload opens a connection from CConnectionSource, calls the overload that
 * takes an IDataConnection, and disposes the connection when that call returns.
 */
using System;
using System.ComponentModel;

using gartenix.Data;
using gartenix.Core;

namespace GGExplorer.DataLib
{
    [Serializable()]
    [DataObject(true)]    
    internal class TTransport : CTable<TTransportRow>
    {
        public TTransport()
        {
            mPKeyName="ID";
            mTableName = "TTransport";
        }

        public TTransport(CEventList<TTransportRow> pRows)
        {
            mRows = pRows;
            mPKeyName="ID";
            mTableName = "TTransport";
        }

        public static TTransportRow SelectRow(long pID)
        {
            using (IDataConnection cn = CConnectionSource.GetConnection(true))
                return SelectRow(cn, pID);
        }

        public static TTransportRow SelectRow(IDataConnection pConnection, long pID)
        {
            // The placeholder is the connection's parameter prefix plus ___PKEY___, but the
            // parameter itself is added without the prefix. The method returns the first matching
            // row, or null when the query finds none.
            CSqlCommand cmd = new CSqlCommand("select * from TTransport where ID="+pConnection.ProcedureParamPrefix+"___PKEY___");
            
            cmd.Params.Add("___PKEY___", pID);
            CEventList<TTransportRow> list = pConnection.Query<TTransportRow>(cmd);
            if (list.Count > 0)
                return list[0];
            else
                return null;
        }

        public static CEventList<TTransportRow> GrabAllRows()
        {
            using (IDataConnection cn = CConnectionSource.GetConnection(true))
                return GrabAllRows(cn);
        }

		public static CEventList<TTransportRow> GrabAllRows(IDataConnection pConnection)
		{
			CSqlCommand cmd = new CSqlCommand("select * from TTransport");
			return pConnection.Query<TTransportRow>(cmd);
		}
    }
}
