using System;
using System.Data;
using System.ComponentModel;

using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.DataLib
{
  /// <summary>
  /// Таблиця APP.TLogBook
  /// </summary>
  [Serializable()]
  [DataObject(true)]
  internal class TLogBook : CTable<TLogBookRow>
  {
    #region Constructors

    /// <summary>
    /// Таблиця APP.TLogBook
    /// </summary>
    public TLogBook()
    {
      // Значення первинного ключа за замовчуванням
      mPKeyName = "ID";
      mTableName = "TLogBook";
    }

    /// <summary>
    /// Таблиця APP.TLogBook
    /// </summary>
    public TLogBook(CEventList<TLogBookRow> pRows)
    {
      // Wraps an existing row list instead of loading; the list is used as given, not copied.
      mRows = pRows;
      // Значення первинного ключа за замовчуванням
      mPKeyName = "ID";
      mTableName = "TLogBook";
    }

    #endregion

    #region Запити на вибірку даних

    /// <summary>
    /// Запит на вибірку рядка з по первинному ключу
    /// </summary>
    /// <param name="pID">id</param>
    public static TLogBookRow SelectRow(
      long pID
      // Первинний ключ
      )
    {
      // Disposes the read-only connection before the caller uses the returned row.
      using (IDataConnection lConnection = CConnectionSource.GetConnection(true))
        return SelectRow(lConnection, pID);
    }

    /// <summary>
    /// Запит на вибірку рядка з по первинному ключу
    /// </summary>
    /// <param name="pID">id</param>
    public static TLogBookRow SelectRow(
      IDataConnection pConnection,
      // З'єднання із БД
      long pID
      // Первинний ключ
      )
    {
      // The key is a named parameter with a connection-specific prefix, keeping the SQL text
      // provider-independent.
      CSqlCommand lCommand = new CSqlCommand("select * from TLogBook where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
      lCommand.Params.Add("___PKEY___", pID);
      CEventList<TLogBookRow> lRows = pConnection.Query<TLogBookRow>(lCommand);
      // A missing key yields null rather than an exception.
      if (lRows.Count <= 0) return null;
      return lRows[0];
    }

    /// <summary>
    /// Запит на вибірку всіх рядків
    /// </summary>
    [DataObjectMethod(DataObjectMethodType.Select)]
    public static CEventList<TLogBookRow> GrabAllRows(
      // Параметри для вибірки даних
      )
    {
      using (IDataConnection lConnection = CConnectionSource.GetConnection(true))
        return GrabAllRows(lConnection);
    }

    /// <summary>
    /// Запит на вибірку всіх рядків
    /// </summary>
    public static CEventList<TLogBookRow> GrabAllRows(
      IDataConnection pConnection
      // З'єднання із БД
      // Параметри для вибірки даних
      )
    {
      // Reads every logbook row without filtering or ordering, including rows flagged as Deleted.
      CSqlCommand lCommand = new CSqlCommand("select * from TLogBook");
      return pConnection.Query<TLogBookRow>(lCommand);
    }
    #endregion
  }
}
