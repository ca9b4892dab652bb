using System;
using System.Data;
using System.ComponentModel;

using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.DataLib
{
  /// <summary>
  /// Таблиця APP.TGasStation
  /// </summary>
  [Serializable()]
  [DataObject(true)]
  internal class TGasStation : CTable<TGasStationRow>
  {
    #region Constructors

    /// <summary>
    /// Таблиця APP.TGasStation
    /// </summary>
    public TGasStation()
    {
      // Значення первинного ключа за замовчуванням
      mPKeyName = "ID";
      mTableName = "TGasStation";
    }

    /// <summary>
    /// Таблиця APP.TGasStation
    /// </summary>
    public TGasStation(CEventList<TGasStationRow> pRows)
    {
      mRows = pRows;
      // Значення первинного ключа за замовчуванням
      mPKeyName = "ID";
      mTableName = "TGasStation";
    }

    #endregion

    #region Запити на вибірку даних

    /// <summary>
    /// Запит на вибірку рядка з по первинному ключу
    /// </summary>
    /// <param name="pID">id</param>
    public static TGasStationRow SelectRow(
      long pID
      // Первинний ключ
      )
    {
      // Opens a read-only connection just for this lookup and disposes it on return; the returned
      // row does not depend on that connection.
      using (IDataConnection lConnection = CConnectionSource.GetConnection(true))
        return SelectRow(lConnection, pID);
    }

    /// <summary>
    /// Запит на вибірку рядка з по первинному ключу
    /// </summary>
    /// <param name="pID">id</param>
    public static TGasStationRow SelectRow(
      IDataConnection pConnection,
      // З'єднання із БД
      long pID
      // Первинний ключ
      )
    {
      // The key is passed as a named parameter, not concatenated into the SQL; the prefix comes
      // from the connection so the same text works with different providers.
      CSqlCommand lCommand = new CSqlCommand("select * from TGasStation where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
      lCommand.Params.Add("___PKEY___", pID);
      CEventList<TGasStationRow> lRows = pConnection.Query<TGasStationRow>(lCommand);
      // Returns null, not an exception, when no row has this key; callers must check for null.
      if (lRows.Count <= 0) return null;
      return lRows[0];
    }

    /// <summary>
    /// Запит на вибірку всіх рядків
    /// </summary>
    [DataObjectMethod(DataObjectMethodType.Select)]
    public static CEventList<TGasStationRow> GrabAllRows(
      // Параметри для вибірки даних
      )
    {
      using (IDataConnection lConnection = CConnectionSource.GetConnection(true))
        return GrabAllRows(lConnection);
    }

    /// <summary>
    /// Запит на вибірку всіх рядків
    /// </summary>
    public static CEventList<TGasStationRow> GrabAllRows(
      IDataConnection pConnection
      // З'єднання із БД
      // Параметри для вибірки даних
      )
    {
      // Selects every row without a filter or ordering, so the result size grows with the table.
      CSqlCommand lCommand = new CSqlCommand("select * from TGasStation");
      return pConnection.Query<TGasStationRow>(lCommand);
    }
    #endregion
  }
}
