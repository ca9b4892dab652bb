using System;
using System.ComponentModel;

using gartenix.Core;
using gartenix.Data;

#pragma warning disable 1591

namespace GGExplorer.DataLib
{
[Serializable()]
[DataObject(true)]
internal class TStabilityReport : CTable<TStabilityReportRow>
{

    public TStabilityReport() 
    {
        // Key column and table name used by this table wrapper.
        mPKeyName = "ID";
        mTableName = "TStabilityReport";
    }

            
    public TStabilityReport(CEventList<TStabilityReportRow> pRows) 
    {
        // The given list becomes the row collection as is.
        mRows = pRows;
        mPKeyName = "ID";
        mTableName = "TStabilityReport";
    }
    
    public static TStabilityReportRow SelectRow(long pID)
    {
        using (IDataConnection conn = CConnectionSource.GetConnection(true))
        {
            return SelectRow(conn, pID);
        }
    }
    
    public static TStabilityReportRow SelectRow(IDataConnection pConnection, long pID)
    {
        var cmd = new CSqlCommand("select * from TStabilityReport where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
        cmd.Params.Add("___PKEY___", pID);
        var lst = pConnection.Query<TStabilityReportRow>(cmd);
        // Returns null when no row has this ID; otherwise the first row.
        if (lst.Count > 0)  return lst[0];
            return null;
    }

    /// <summary>
    /// Получает коллекцию строк таблицы TStabilityReport
    /// Подразумевается что вся таблица будет грузиться в память.
    /// В противном случае использовать CDataReader 
    /// </summary>
    public static CEventList<TStabilityReportRow> GrabAllRows()
    {
        using (IDataConnection conn = CConnectionSource.GetConnection(true))
        {
            return GrabAllRows(conn);
        }
    }
    
    /// <summary>
    /// Получает коллекцию строк таблицы TStabilityReport
    /// Подразумевается что вся таблица будет грузиться в память.
    /// В противном случае использовать CDataReader 
    /// </summary>
    public static CEventList<TStabilityReportRow> GrabAllRows(IDataConnection pConnection)
    {
        var cmd = new CSqlCommand("select * from TStabilityReport");
        // Reads every row, including ones with Deleted set, since there is no filter.
        return pConnection.Query<TStabilityReportRow>(cmd);
    }
        /// <summary>
        /// Returns color for event with EwentType specified
        /// </summary>
        public static System.Drawing.Color GetEventColor(EStabilityEventType pType)
        {
            // Events in one group share a colour. NoGPS, the Break* events and AbsoluteTimeBreak are magenta, sensor
            // problems orange, GSMLow, HighPing and InitPack blue, and OfflineByTime, PowerOn, Reboot and
            // UnstableGPS red.
            switch (pType)
            {
                case EStabilityEventType.NoGPS:
                    return System.Drawing.Color.Magenta;
                case EStabilityEventType.AbsoluteTimeBreak:
                case EStabilityEventType.BreakByDistance:
                case EStabilityEventType.BreakByDirection:
                case EStabilityEventType.BreakByPowerOn:
                    return System.Drawing.Color.Magenta;

                case EStabilityEventType.SensorAbsent:
                case EStabilityEventType.SensorIncorrect:
                    return System.Drawing.Color.Orange;

                case EStabilityEventType.GSMLow:
                case EStabilityEventType.HighPing:
                case EStabilityEventType.InitPack:
                    return System.Drawing.Color.Blue;

                case EStabilityEventType.OfflineByTime:
                case EStabilityEventType.PowerOn:
                case EStabilityEventType.Reboot:
                case EStabilityEventType.UnstableGPS:
                    return System.Drawing.Color.Red;

                // Any event type not listed, including values cast in from unknown integers, is
                // drawn in black.
                default:
                    return System.Drawing.Color.Black;
            }
        }
}
}

#pragma warning restore 1591
