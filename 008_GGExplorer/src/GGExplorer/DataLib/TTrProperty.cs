/*
 * Gives table-level access to the TTrProperty records. The constructors set the primary-key column
 * name and table name used by the CTable base. Static helpers read one row by ID, or every row,
 * either on the caller's connection or on one they open and dispose. The new modifier hides a base
 * member of the same signature.
 */
using System;
using gartenix.Data;
using gartenix.Core;

namespace GGExplorer.DataLib
{
    [Serializable()]
    [System.ComponentModel.DataObject()]
    internal class TTrProperty : CTable<TTrPropertyRow>
    {
        public TTrProperty() : base()
        {
            mPKeyName = "ID";
            mTableName = "TTrProperty";
        }

        /// <summary>
        /// Adopts the given list as the table's rows. The reference is assigned, not copied, so
        /// later changes to that list show here.
        /// </summary>
        public TTrProperty(CEventList<TTrPropertyRow> pRows) : base()
        {
            mRows = pRows;
            mPKeyName = "ID";
            mTableName = "TTrProperty";
        }

        public new static TTrPropertyRow SelectRow(long pID)
        {
            using (IDataConnection cnn = CConnectionSource.GetConnection(true))
                return SelectRow(cnn, pID);
        }

        /// <summary>
        /// Binds the key as the ___PKEY___ parameter after the provider's prefix. It returns the
        /// first matching row, or null when nothing matches.
        /// </summary>
        public new static TTrPropertyRow SelectRow(IDataConnection pConnection, long pID)
        {
            CSqlCommand cmd;
            cmd = new CSqlCommand("select * from TTrProperty where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            cmd.Params.Add("___PKEY___", pID);
            CEventList<TTrPropertyRow> tTrPropertyRows = pConnection.Query<TTrPropertyRow>(cmd);
            if (tTrPropertyRows.Count > 0)
                return tTrPropertyRows[0];
            return null;
        }

        public static CEventList<TTrPropertyRow> GrabAllRows()
        {
            using (IDataConnection cnn = CConnectionSource.GetConnection(true))
                return GrabAllRows(cnn);
        }

        public static CEventList<TTrPropertyRow> GrabAllRows(IDataConnection pConnection)
        {
            CSqlCommand cmd = new CSqlCommand("select * from TTrProperty");
            return pConnection.Query<TTrPropertyRow>(cmd);
        }
    }
}
