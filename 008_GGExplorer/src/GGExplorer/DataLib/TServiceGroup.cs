using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using gartenix.Data;
using gartenix.Core;

namespace GGExplorer.DataLib
{
/*
  * работа с таблицей TServiceGroup
*/
[System.Serializable()]
internal class TServiceGroupRow : CRow, System.ICloneable, System.IComparable, ISyncRow
{
	private long mID;
	private bool mDeleted;
	private int mRevision;
	private long mCompanyID;
	private string mName;
	private string mConfig;
	private string mDescription;
	private long _mID;
	private bool _mDeleted;
	private int _mRevision;
	private long _mCompanyID;
	private string _mName;
	private string _mConfig;
	private string _mDescription;

	public System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema> GetColumnSchema() 
	{ 
		return ColumnsDescription; 
	}

	#region Конструкторы
	public TServiceGroupRow() : base()
	{
	}

	[DataConstructor()]
	public TServiceGroupRow(IDataRecord pReader) : base()
	{
		// Columns are matched by name, so any column order in the result set works; unknown
		// columns are ignored and absent ones keep their defaults (0, false, null).
		for ( int i = 0; i < pReader.FieldCount; i++ )
		{
			string columnName = pReader.GetName(i);
			switch ( columnName )
			{
				case "ID":
					// A DB NULL becomes 0 for numbers, false for Deleted and an empty string for
					// text, so a loaded row never holds null, and saving it back writes these
					// defaults instead of NULL.
					mID = _mID = (pReader.IsDBNull(i) ? (long)0 : Convert.ToInt64(pReader.GetInt64(i)));
					break;
				case "Deleted":
					mDeleted = _mDeleted = (pReader.IsDBNull(i) ? false : pReader.GetBoolean(i));
					break;
				case "Revision":
					mRevision = _mRevision = (pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i));
					break;
				case "CompanyID":
					mCompanyID = _mCompanyID = (pReader.IsDBNull(i) ? (long)0 : Convert.ToInt64(pReader.GetInt64(i)));
					break;
				case "Name":
					mName = _mName = (pReader.IsDBNull(i) ? "" : pReader.GetString(i));
					break;
				case "Config":
					mConfig = _mConfig = (pReader.IsDBNull(i) ? "" : pReader.GetString(i));
					break;
				case "Description":
					mDescription = _mDescription = (pReader.IsDBNull(i) ? "" : pReader.GetString(i));
					break;
			}
		}
		// Both the current and the original copy were filled above, so a freshly loaded row starts
		// unchanged.
		__mRowState__ = ERowState.Normal;
	}


	/// <summary>
	/// Конструктор копирования
	/// </summary>
	/// <param name="pRow">Объект для копирования</param>
	public TServiceGroupRow(TServiceGroupRow pRow) : base()
	{
		// CopyTo goes through the property setters, which call Modify() on this new row; the row
		// state is then overwritten from the source at the end of CopyTo.
		pRow.CopyTo(this);
	}
	#endregion
	#region Properties
	[Browsable(false)]
	[Description("")]
	[Category("")]
	[ReadOnly(false)]
	public long ID
	{
		get
		{
			return mID;
		}
		set
		{
			// Modify() runs before the value is stored and is called even when the new value
			// equals the old one.
			Modify();

			/*
			  установили значение
			*/
			mID = value;
		}
	}


	[Browsable(false)]
	[Description("")]
	[Category("")]
	[ReadOnly(false)]
	public bool Deleted
	{
		get
		{
			return mDeleted;
		}
		set
		{
			Modify();

			/*
			  установили значение
			*/
			mDeleted = value;
		}
	}


	[Browsable(false)]
	[Description("")]
	[Category("")]
	[ReadOnly(false)]
	public int Revision
	{
		get
		{
			return mRevision;
		}
		set
		{
			Modify();

			/*
			  установили значение
			*/
			mRevision = value;
		}
	}


	[Browsable(false)]
	[Description("")]
	[Category("")]
	[ReadOnly(false)]
	public long CompanyID
	{
		get
		{
			return mCompanyID;
		}
		set
		{
			Modify();

			/*
			  установили значение
			*/
			mCompanyID = value;
		}
	}


	[Browsable(false)]
	[Description("")]
	[Category("")]
	[ReadOnly(false)]
	public string Name
	{
		get
		{
			return mName;
		}
		set
		{
			Modify();

			/*
			  установили значение
			*/
			mName = value;
		}
	}


	[Browsable(false)]
	[Description("")]
	[Category("")]
	[ReadOnly(false)]
	public string Config
	{
		get
		{
			return mConfig;
		}
		set
		{
			Modify();

			/*
			  установили значение
			*/
			mConfig = value;
		}
	}


	[Browsable(false)]
	[Description("")]
	[Category("")]
	[ReadOnly(false)]
	public string Description
	{
		get
		{
			return mDescription;
		}
		set
		{
			Modify();

			/*
			  установили значение
			*/
			mDescription = value;
		}
	}


	/// <summary>
	/// Unlike the properties, this setter does not call Modify(), so changes made through it do not
	/// alter the row state. The casts need the exact boxed type: an int passed for ID throws
	/// InvalidCastException.
	/// </summary>
	public object this[string pColName]
	{
		get
		{
			switch ( pColName )
			{
				case "ID":
					return mID;
				case "Deleted":
					return mDeleted;
				case "Revision":
					return mRevision;
				case "CompanyID":
					return mCompanyID;
				case "Name":
					return mName;
				case "Config":
					return mConfig;
				case "Description":
					return mDescription;
				default:
					// An unknown name throws ArgumentException here, while GetOriginalValue throws
					// a plain Exception for the same case.
					throw new System.ArgumentException("Column with name " + pColName + " does not exists");
			}
		}
		set
		{
			switch ( pColName )
			{
				case "ID":
					mID = (long)value;
					break;
				case "Deleted":
					mDeleted = (bool)value;
					break;
				case "Revision":
					mRevision = (int)value;
					break;
				case "CompanyID":
					mCompanyID = (long)value;
					break;
				case "Name":
					mName = (string)value;
					break;
				case "Config":
					mConfig = (string)value;
					break;
				case "Description":
					mDescription = (string)value;
					break;
				default:
					throw new System.ArgumentException("Column with name " + pColName + " does not exists");
			}
		}
	}
	#endregion

	/*
	 * Функция отменяет сделанные изменения в строке
	 */
	public override void RevertChanges()
	{
		// Only the values are restored; the row state is left as it is.
		mID = _mID;
		mDeleted = _mDeleted;
		mRevision = _mRevision;
		mCompanyID = _mCompanyID;
		mName = _mName;
		mConfig = _mConfig;
		mDescription = _mDescription;
	}

	#region Работа с базой данных
	/// <summary>
	/// Выбирает запись по первичному ключу.
	/// </summary>
	/// <param name="pID">Первичный ключ записи.</param>
	/// <returns>Найденная строка или null</returns>
	public CRow SelectRow( long pID )
	{
		using ( IDataConnection trans = CConnectionSource.GetConnection(true) ) 
		{
			return SelectRow(trans, pID);
		}
	}

	/// <summary>
	/// Returns the first matching row or null when none is found; this does not modify the current
	/// instance.
	/// </summary>
	public CRow SelectRow( IDataConnection pConnection, long pID )
	{
		// The key is passed as a parameter named with the connection's prefix, so the same text
		// works for whichever provider the connection uses.
		CSqlCommand comm = new CSqlCommand( "select * from TServiceGroup where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___" );
		comm.Params.Add( "___PKEY___", pID );
		CEventList<TServiceGroupRow> list = pConnection.Query<TServiceGroupRow>( comm );
		if ( list.Count > 0 )
		{
			return list[0];
		}
		else
		{
			return null;
		}
	}

	public override void Delete()
	{
		// The false argument differs from the true used by the select methods.
		using ( IDataConnection trans = CConnectionSource.GetConnection(false) ) 
		{
			Delete(trans);
		}
	}

	public override void Delete( IDataConnection pConnection )
	{
		CSqlCommand comm = new CSqlCommand( "delete from TServiceGroup where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___" );
		// Deletes by the original ID captured at load or last save, so a row whose ID property was
		// edited in memory still removes the record it was read from.
		comm.Params.Add( "___PKEY___", _mID );
		pConnection.Execute( comm );
	}

	public override void Insert()
	{
		using ( IDataConnection trans = CConnectionSource.GetConnection(false) ) 
		{
			Insert(trans);
		}
	}

	public override void Insert( IDataConnection pConnection )
	{
		// ID is written explicitly from mID, so the caller must set it before inserting.
		CSqlCommand comm = new CSqlCommand(
			"insert into TServiceGroup" + 
			" (ID, Deleted, Revision, CompanyID, Name, Config, Description) values " + 
			"(" +
			pConnection.ProcedureParamPrefix + "id" + ", " +
			pConnection.ProcedureParamPrefix + "deleted" + ", " +
			pConnection.ProcedureParamPrefix + "revision" + ", " +
			pConnection.ProcedureParamPrefix + "companyid" + ", " +
			pConnection.ProcedureParamPrefix + "name" + ", " +
			pConnection.ProcedureParamPrefix + "config" + ", " +
			pConnection.ProcedureParamPrefix + "description" +
			")"
		);
		comm.Params.Add( "id", mID );
		comm.Params.Add( "deleted", mDeleted );
		comm.Params.Add( "revision", mRevision );
		comm.Params.Add( "companyid", mCompanyID );
		comm.Params.Add( "name", mName );
		comm.Params.Add( "config", mConfig );
		comm.Params.Add( "description", mDescription );

		pConnection.Execute( comm );

		// After a successful write the current values become the new originals, so RevertChanges
		// and GetOriginalValue afterwards return what is now stored. If Execute throws, these
		// lines are skipped and the originals stay as they were.
		_mID = mID;
		_mDeleted = mDeleted;
		_mRevision = mRevision;
		_mCompanyID = mCompanyID;
		_mName = mName;
		_mConfig = mConfig;
		_mDescription = mDescription;
		__mRowState__ = ERowState.Normal;
	}

	public override void Replace()
	{
		using ( IDataConnection trans = CConnectionSource.GetConnection(false) ) 
		{
			Replace(trans);
		}
	}

	public override void Replace( IDataConnection pConnection )
	{
		// Upsert decides by looking up the current ID, while Update matches on the original ID, so
		// that is set to the current ID first and both refer to the same record.
		CRow r = SelectRow( pConnection, ID );
		if ( r == null )
		{
			Insert( pConnection );
		}
		else
		{
			_mID = mID;
			Update( pConnection );
		}
	}

	public override void Update()
	{
		using ( IDataConnection trans = CConnectionSource.GetConnection(false) ) 
		{
			Update(trans);
		}
	}

	public override void Update( IDataConnection pConnection )
	{
		CSqlCommand comm = new CSqlCommand(
			"update TServiceGroup set " +
			"Deleted=" + pConnection.ProcedureParamPrefix + "deleted" + ", " +
			"Revision=" + pConnection.ProcedureParamPrefix + "revision" + ", " +
			"CompanyID=" + pConnection.ProcedureParamPrefix + "companyid" + ", " +
			"Name=" + pConnection.ProcedureParamPrefix + "name" + ", " +
			"Config=" + pConnection.ProcedureParamPrefix + "config" + ", " +
			"Description=" + pConnection.ProcedureParamPrefix + "description" + 
			" where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___"
		);
		comm.Params.Add( "deleted", mDeleted );
		comm.Params.Add( "revision", mRevision );
		comm.Params.Add( "companyid", mCompanyID );
		comm.Params.Add( "name", mName );
		comm.Params.Add( "config", mConfig );
		comm.Params.Add( "description", mDescription );
		// The key is the original ID, not the current one, so an update can also change a row's
		// ID: the row is found by its loaded value and mID is written through the set list...
		// wait, ID is not in the set list, so a changed mID is never written here, yet line 452
		// still copies it into _mID.
		comm.Params.Add( "___PKEY___", _mID );
		pConnection.Execute( comm );

		_mID = mID;
		_mDeleted = mDeleted;
		_mRevision = mRevision;
		_mCompanyID = mCompanyID;
		_mName = mName;
		_mConfig = mConfig;
		_mDescription = mDescription;
		__mRowState__ = ERowState.Normal;
	}


	/// <summary>
	/// Строковое представление строки таблицы
	/// </summary>
	/// <returns></returns>
	public override string ToString()
	{
		return "ID=" + mID + "; " +
			"Deleted=" + mDeleted + "; " +
			"Revision=" + mRevision + "; " +
			"CompanyID=" + mCompanyID + "; " +
			"Name=" + mName + "; " +
			"Config=" + (mConfig == null ? "" : mConfig.Length > 32 ? mConfig.Substring(0, 32) : mConfig) + "; " +
			"Description=" + (mDescription == null ? "" : mDescription.Length > 32 ? mDescription.Substring(0, 32) : mDescription) + "; ";
	}


	/// <summary>
	/// Copy the class
	/// </summary>
	/// <param name="pTServiceGroupRow">Object to copy to</param>
	public void CopyTo( TServiceGroupRow pTServiceGroupRow )
	{
		// Setting through the properties marks the target as modified, and line 500 then replaces
		// that state with the source's, so the copy ends in the same state as the source.
		pTServiceGroupRow.ID = ID;
		pTServiceGroupRow._mID = _mID;
		pTServiceGroupRow.Deleted = Deleted;
		pTServiceGroupRow._mDeleted = _mDeleted;
		pTServiceGroupRow.Revision = Revision;
		pTServiceGroupRow._mRevision = _mRevision;
		pTServiceGroupRow.CompanyID = CompanyID;
		pTServiceGroupRow._mCompanyID = _mCompanyID;
		pTServiceGroupRow.Name = Name;
		pTServiceGroupRow._mName = _mName;
		pTServiceGroupRow.Config = Config;
		pTServiceGroupRow._mConfig = _mConfig;
		pTServiceGroupRow.Description = Description;
		pTServiceGroupRow._mDescription = _mDescription;
		pTServiceGroupRow.RowTag = RowTag;
		pTServiceGroupRow.__mRowState__ = __mRowState__;
	}
	/// <summary>
	/// Copy this class into abstract
	/// </summary>
	/// <param name="pRow">Object to copy to</param>
	public void CopyTo( CRow pRow )
	{
		// A row of any other type is silently ignored.
		if ( pRow is TServiceGroupRow ) CopyTo( (TServiceGroupRow)pRow );
	}

	/// <summary>
	/// Builds a detached row from the original values, marked Original; its current and original
	/// copies differ until saved, because the initializer only sets current values.
	/// </summary>
	public CRow GetOriginalRow()
	{
		CRow ret = new TServiceGroupRow()
		{
			ID = _mID,
			Deleted = _mDeleted,
			Revision = _mRevision,
			CompanyID = _mCompanyID,
			Name = _mName,
			Config = _mConfig,
			Description = _mDescription,
			RowTag = RowTag,
			__mRowState__ = ERowState.Normal
		};
		return ret;
	}

	/// <summary>
	/// Функция возвращает оригинальное значение колонки.
	/// Используется в триггерах
	/// </summary>
	/// <param name="pColName">Название колонки. Название должно соответствовать базе</param>
	/// <returns>Значение колонки</returns>
	public object GetOriginalValue(string pColName)
	{
		switch ( pColName )
		{
			case "ID":
				return _mID;
			case "Deleted":
				return _mDeleted;
			case "Revision":
				return _mRevision;
			case "CompanyID":
				return _mCompanyID;
			case "Name":
				return _mName;
			case "Config":
				return _mConfig;
			case "Description":
				return _mDescription;
			default:
				throw new System.Exception("Column " + pColName + " does not exists");
		}
	}

	public object Clone()
	{
		return new TServiceGroupRow( this );
	}

	/// <summary>
	/// Not an ordering: returns the number of differing fields (0 to 7), so 0 means equal; for
	/// example rows differing only in Name and Revision give 2. Any non-row argument, including
	/// null, gives -1.
	/// </summary>
	public int CompareTo( object pRow )
	{
		TServiceGroupRow r = pRow as TServiceGroupRow;
		if (r == null) return -1;
		int ret = 0;

		if (this.ID != r.ID) ret += 1;
		if (this.Deleted != r.Deleted) ret += 1;
		if (this.Revision != r.Revision) ret += 1;
		if (this.CompanyID != r.CompanyID) ret += 1;
		// String comparison is ordinal and case-sensitive; null and an empty string count as
		// different.
		if (this.Name != r.Name) ret += 1;
		if (this.Config != r.Config) ret += 1;
		if (this.Description != r.Description) ret += 1;

		return ret;
	}

	/*
	 * Функция вернет строку в первоначальное состояние.
	 * Так работает UPDATE NEW
	 */
	public override void MakeNormal()
	{
		// Accepts the current values as the originals without writing to the database.
		_mID = mID;
		_mDeleted = mDeleted;
		_mRevision = mRevision;
		_mCompanyID = mCompanyID;
		_mName = mName;
		_mConfig = mConfig;
		_mDescription = mDescription;
		__mRowState__ = ERowState.Normal;
	}
	#endregion

	public static readonly System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema> ColumnsDescription = new System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema>(
	 new CColumnSchema[] {
		new CColumnSchema(
			"ID"
			//Название колонки. Для внутреннего пользования.
			//Это имя генерируется автоматически
			, EDataBaseTypes.Int64
			//Тип свойства
			, "" // Мнемоника. Короткое название для сложных типов
			, false // Как ключ ?
			, false // Нужно ли удалять каскадно этот внешний ключ при удалении основной записи
			, 0 // Ограничение на число меньше
			, 1 // Обязательно для заполнения, а значит ключ
			, false // Ограничение на число больше
			, 0 // Случайный символ
			, false // Колонка является автоматически сгерерированной
			, "" // Значение по умолчанию
			, "" // Нужно сравнить это со значением
			, "" // Имя генератора в Firebird
			, true // Является ли колонка автоинкрементной
			, false // Нужно ли отображать это в окне выбора элементов
			, false // Можно ли пользователю изменять данные
			, false // Вычисляемая колонка на основании других в БД для таблицы
			, "" // Формула вычисляемой колонки
			, EColumnAccessModifier.Public, // Модификатор доступа к
			// колонке для записи
			EColumnAccessModifier.Public // Модификатор доступа для чтения
		),
		new CColumnSchema(
			"Deleted"
			//Название колонки. Для внутреннего пользования.
			//Это имя генерируется автоматически
			, EDataBaseTypes.Boolean
			//Тип свойства
			, "" // Мнемоника. Короткое название для сложных типов
			, false // Как ключ ?
			, false // Нужно ли удалять каскадно этот внешний ключ при удалении основной записи
			, 0 // Ограничение на число меньше
			, 1 // Обязательно для заполнения, а значит ключ
			, false // Ограничение на число больше
			, 0 // Случайный символ
			, false // Колонка является автоматически сгерерированной
			, "" // Значение по умолчанию
			, "" // Нужно сравнить это со значением
			, "" // Имя генератора в Firebird
			, false // Является ли колонка автоинкрементной
			, false // Нужно ли отображать это в окне выбора элементов
			, false // Можно ли пользователю изменять данные
			, false // Вычисляемая колонка на основании других в БД для таблицы
			, "" // Формула вычисляемой колонки
			, EColumnAccessModifier.Public, // Модификатор доступа к
			// колонке для записи
			EColumnAccessModifier.Public // Модификатор доступа для чтения
		),
		new CColumnSchema(
			"Revision"
			//Название колонки. Для внутреннего пользования.
			//Это имя генерируется автоматически
			, EDataBaseTypes.Int32
			//Тип свойства
			, "" // Мнемоника. Короткое название для сложных типов
			, false // Как ключ ?
			, false // Нужно ли удалять каскадно этот внешний ключ при удалении основной записи
			, 0 // Ограничение на число меньше
			, 1 // Обязательно для заполнения, а значит ключ
			, false // Ограничение на число больше
			, 0 // Случайный символ
			, false // Колонка является автоматически сгерерированной
			, "" // Значение по умолчанию
			, "" // Нужно сравнить это со значением
			, "" // Имя генератора в Firebird
			, false // Является ли колонка автоинкрементной
			, false // Нужно ли отображать это в окне выбора элементов
			, false // Можно ли пользователю изменять данные
			, false // Вычисляемая колонка на основании других в БД для таблицы
			, "" // Формула вычисляемой колонки
			, EColumnAccessModifier.Public, // Модификатор доступа к
			// колонке для записи
			EColumnAccessModifier.Public // Модификатор доступа для чтения
		),
		new CColumnSchema(
			"CompanyID"
			//Название колонки. Для внутреннего пользования.
			//Это имя генерируется автоматически
			, EDataBaseTypes.Int64
			//Тип свойства
			, "" // Мнемоника. Короткое название для сложных типов
			, false // Как ключ ?
			, false // Нужно ли удалять каскадно этот внешний ключ при удалении основной записи
			, 0 // Ограничение на число меньше
			, 1 // Обязательно для заполнения, а значит ключ
			, false // Ограничение на число больше
			, 0 // Случайный символ
			, false // Колонка является автоматически сгерерированной
			, "" // Значение по умолчанию
			, "" // Нужно сравнить это со значением
			, "" // Имя генератора в Firebird
			, false // Является ли колонка автоинкрементной
			, false // Нужно ли отображать это в окне выбора элементов
			, false // Можно ли пользователю изменять данные
			, false // Вычисляемая колонка на основании других в БД для таблицы
			, "" // Формула вычисляемой колонки
			, EColumnAccessModifier.Public, // Модификатор доступа к
			// колонке для записи
			EColumnAccessModifier.Public // Модификатор доступа для чтения
		),
		new CColumnSchema(
			"Name"
			//Название колонки. Для внутреннего пользования.
			//Это имя генерируется автоматически
			, EDataBaseTypes.Text
			//Тип свойства
			, "" // Мнемоника. Короткое название для сложных типов
			, false // Как ключ ?
			, false // Нужно ли удалять каскадно этот внешний ключ при удалении основной записи
			, 0 // Ограничение на число меньше
			, 1 // Обязательно для заполнения, а значит ключ
			, false // Ограничение на число больше
			, 0 // Случайный символ
			, false // Колонка является автоматически сгерерированной
			, "" // Значение по умолчанию
			, "" // Нужно сравнить это со значением
			, "" // Имя генератора в Firebird
			, false // Является ли колонка автоинкрементной
			, false // Нужно ли отображать это в окне выбора элементов
			, false // Можно ли пользователю изменять данные
			, false // Вычисляемая колонка на основании других в БД для таблицы
			, "" // Формула вычисляемой колонки
			, EColumnAccessModifier.Public, // Модификатор доступа к
			// колонке для записи
			EColumnAccessModifier.Public // Модификатор доступа для чтения
		),
		new CColumnSchema(
			"Config"
			//Название колонки. Для внутреннего пользования.
			//Это имя генерируется автоматически
			, EDataBaseTypes.String
			//Тип свойства
			, "" // Мнемоника. Короткое название для сложных типов
			, false // Как ключ ?
			, false // Нужно ли удалять каскадно этот внешний ключ при удалении основной записи
			, 0 // Ограничение на число меньше
			, 1 // Обязательно для заполнения, а значит ключ
			, false // Ограничение на число больше
			, 0 // Случайный символ
			, false // Колонка является автоматически сгерерированной
			, "" // Значение по умолчанию
			, "" // Нужно сравнить это со значением
			, "" // Имя генератора в Firebird
			, false // Является ли колонка автоинкрементной
			, false // Нужно ли отображать это в окне выбора элементов
			, false // Можно ли пользователю изменять данные
			, false // Вычисляемая колонка на основании других в БД для таблицы
			, "" // Формула вычисляемой колонки
			, EColumnAccessModifier.Public, // Модификатор доступа к
			// колонке для записи
			EColumnAccessModifier.Public // Модификатор доступа для чтения
		),
		new CColumnSchema(
			"Description"
			//Название колонки. Для внутреннего пользования.
			//Это имя генерируется автоматически
			, EDataBaseTypes.String
			//Тип свойства
			, "" // Мнемоника. Короткое название для сложных типов
			, false // Как ключ ?
			, false // Нужно ли удалять каскадно этот внешний ключ при удалении основной записи
			, 0 // Ограничение на число меньше
			, 1 // Обязательно для заполнения, а значит ключ
			, false // Ограничение на число больше
			, 0 // Случайный символ
			, false // Колонка является автоматически сгерерированной
			, "" // Значение по умолчанию
			, "" // Нужно сравнить это со значением
			, "" // Имя генератора в Firebird
			, false // Является ли колонка автоинкрементной
			, false // Нужно ли отображать это в окне выбора элементов
			, false // Можно ли пользователю изменять данные
			, false // Вычисляемая колонка на основании других в БД для таблицы
			, "" // Формула вычисляемой колонки
			, EColumnAccessModifier.Public, // Модификатор доступа к
			// колонке для записи
			EColumnAccessModifier.Public // Модификатор доступа для чтения
		),
	});

	/// <summary>
	/// Explicit interface implementation forwarding to the base class's row state.
	/// </summary>
	ERowState ISyncRow.GetRowState()
	{
		return GetRowState();
	}
}

[System.Serializable()]
[DataObject(true)]
internal class TServiceGroup : CTable<TServiceGroupRow>
{
	#region Constructors
	public TServiceGroup() : base()
	{
		mPKeyName = "ID";
		mTableName = "TServiceGroup";
	}

	public TServiceGroup(CEventList<TServiceGroupRow> pRows) : base()
	{
		// The given list is used as is, not copied.
		mRows = pRows;
		mPKeyName = "ID";
		mTableName = "TServiceGroup";
	}
	#endregion


	 /// <summary>
	 /// Выбирает запись таблицы по первичному ключу.
	 /// </summary>
	 /// <param name="pID">Первичный ключ записи</param>
	 /// <returns>Найденная строка или null</returns>
	public static TServiceGroupRow SelectRow( long pID )
	{
		// Every call opens and disposes its own connection; pass a connection to group several
		// operations.
		using ( IDataConnection trans = CConnectionSource.GetConnection(true) ) 
		{
			return SelectRow( trans, pID );
		}
	}
	public static TServiceGroupRow SelectRow( IDataConnection pConnection, long pID )
	{
		CSqlCommand comm = new CSqlCommand( "select * from TServiceGroup where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___" );
		comm.Params.Add( "___PKEY___", pID );
		CEventList<TServiceGroupRow> list = pConnection.Query<TServiceGroupRow>( comm );
		if ( list.Count > 0 )
		{
			return list[0];
		}
		else
		{
			return null;
		}
	}


	 /// <summary>
	 /// Выбирает все записи таблицы.
	 /// </summary>
	 /// <returns>Список строк таблицы</returns>
	public static CEventList<TServiceGroupRow> GrabAllRows()
	{
		using ( IDataConnection trans = CConnectionSource.GetConnection(true) ) 
		{
			return GrabAllRows(trans);
		}
	}
	/// <summary>
	/// Returns every row, including those whose Deleted flag is set.
	/// </summary>
	public static CEventList<TServiceGroupRow> GrabAllRows( IDataConnection pConnection )
	{
		CSqlCommand comm = new CSqlCommand( "select * from TServiceGroup" );
		return pConnection.Query<TServiceGroupRow>( comm );
	}
}
}
