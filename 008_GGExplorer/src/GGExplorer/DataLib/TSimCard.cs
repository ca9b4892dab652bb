using System;
using System.ComponentModel;

using gartenix.Core;
using gartenix.Data;

#pragma warning disable 1591

namespace GGExplorer.DataLib
{
[Serializable()]
[DataObject(true)]
internal class TSimCard : CTable<TSimCardRow>
{

    public TSimCard() 
    {
        // ID is the primary key column name used for this table.
        mPKeyName = "ID";
        mTableName = "TSimCard";
    }

            
    public TSimCard(CEventList<TSimCardRow> pRows) 
    {
        // The given list is kept as the row collection; it is not copied.
        mRows = pRows;
        mPKeyName = "ID";
        mTableName = "TSimCard";
    }
    
    public static TSimCardRow SelectRow(long pID)
    {
        using (IDataConnection conn = CConnectionSource.GetConnection(true))
        {
            // The connection is disposed when the read finishes.
            return SelectRow(conn, pID);
        }
    }
    
    public static TSimCardRow SelectRow(IDataConnection pConnection, long pID)
    {
        var cmd = new CSqlCommand("select * from TSimCard where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
        cmd.Params.Add("___PKEY___", pID);
        var lst = pConnection.Query<TSimCardRow>(cmd);
        // Returns null when the ID is not found.
        if (lst.Count > 0)  return lst[0];
            return null;
    }

    /// <summary>
    /// Получает коллекцию строк таблицы TSimCard
    /// Подразумевается что вся таблица будет грузиться в память.
    /// В противном случае использовать CDataReader 
    /// </summary>
    public static CEventList<TSimCardRow> GrabAllRows()
    {
        using (IDataConnection conn = CConnectionSource.GetConnection(true))
        {
            return GrabAllRows(conn);
        }
    }
    
    /// <summary>
    /// Получает коллекцию строк таблицы TSimCard
    /// Подразумевается что вся таблица будет грузиться в память.
    /// В противном случае использовать CDataReader 
    /// </summary>
    public static CEventList<TSimCardRow> GrabAllRows(IDataConnection pConnection)
    {
        var cmd = new CSqlCommand("select * from TSimCard");
        // Loads the whole table into memory.
        return pConnection.Query<TSimCardRow>(cmd);
    }
}
}

#pragma warning restore 1591
