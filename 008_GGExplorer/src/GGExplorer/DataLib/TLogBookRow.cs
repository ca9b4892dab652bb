/*
 * Maps one row of the TLogBook table to an object that keeps two copies of every column. One copy
 * holds the current values, which change through the properties or the name indexer. The other
 * holds the original values last read from or written to the database. The data-reader constructor
 * fills both copies and marks the row Normal. Insert, Update and MakeNormal copy current into
 * original, while RevertChanges copies original back into current. Delete and Update find the
 * stored record by the original key, and each parameterless data method opens its own connection
 * and hands it to the overload that takes one.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

using gartenix.Data;
using gartenix.Core;

namespace GGExplorer.DataLib
{
	/// <summary>
	/// Запис таблиці APP.TLogBook
	/// </summary>
	[Serializable()]
	internal class TLogBookRow : CRow, ICloneable, IComparable, ISyncRow
	{
		#region Dynamic schema

		/// <summary>
		/// Опис структури запису таблиці APP.TLogBook
		/// </summary>
		public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(
			new CColumnSchema[]{
new CColumnSchema("ID", EDataBaseTypes.Int64, "ID", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false,  "")
 ,new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "Вилучений?", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false,  "")
 ,new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false,  "")
 ,new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "Компанія якої належить запис", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false,  "")
 ,new CColumnSchema("TransportID", EDataBaseTypes.Int64, "Транспорт", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false,  "")
 ,new CColumnSchema("EventTime", EDataBaseTypes.DateTime, "Час події", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false,  "")
 ,new CColumnSchema("CreateTime", EDataBaseTypes.DateTime, "Час створення події", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false,  "")
 ,new CColumnSchema("EventType", EDataBaseTypes.Byte, "Тип події", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "ELogBookEvent")
 ,new CColumnSchema("Comment", EDataBaseTypes.String, "Коментар", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false,  "")
 ,new CColumnSchema("IntParam1", EDataBaseTypes.Int64, "Параметр 1", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false,  "")
 ,new CColumnSchema("IntParam2", EDataBaseTypes.Int64, "Параметр 2", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false,  "")
 ,new CColumnSchema("TextParam", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false,  "")
 ,new CColumnSchema("Odometer", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false,  "")});

		/// <summary>
		/// Intellisence
		/// </summary>
		public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
		{
			// Returns the shared static schema, so every row instance hands back the same
			// read-only collection; its 13 entries follow the same order as the fields below.
			return ColumnsDescription;
		}
		#endregion
		#region Table columns variables

		/// <summary>
		/// Current column values. The typed property setters call Modify before writing here, while
		/// the name indexer writes here directly.
		/// </summary>
		private long  mID;
		private bool  mDeleted;
		private int  mRevision;
		private long  mCompanyID;
		private long  mTransportID;
		private DateTime  mEventTime;
		private DateTime  mCreateTime;
		/// <summary>
		/// Held as the enum but read from a byte column; the reader constructor casts that byte, so
		/// a NULL column becomes the enum value 0.
		/// </summary>
		private ELogBookEvent  mEventType;
		private string  mComment;
		private long  mIntParam1;
		private long  mIntParam2;
		private string  mTextParam;
		private int  mOdometer;
		#endregion
		#region Original state

		/// <summary>
		/// Original column values as last read from or written to the database. RevertChanges
		/// restores from them, GetOriginalValue and GetOriginalRow expose them, and Delete and
		/// Update use _mID as the key of the stored record.
		/// </summary>
		private long _mID;
		private bool _mDeleted;
		private int _mRevision;
		private long _mCompanyID;
		private long _mTransportID;
		private DateTime _mEventTime;
		private DateTime _mCreateTime;
		private ELogBookEvent _mEventType;
		private string _mComment;
		private long _mIntParam1;
		private long _mIntParam2;
		private string _mTextParam;
		private int _mOdometer;
		#endregion
		#region Constructors

		/// <summary>
		/// Запис таблиці APP.TLogBook
		/// </summary>
		public TLogBookRow(){
		}

		/// <summary>
		/// Запис таблиці APP.TLogBook
		/// </summary>
		[DataConstructor()]
		public TLogBookRow(System.Data.IDataRecord pReader)
		{
			// Walks the fields by name rather than by position, so the select column order does
			// not matter. A result column not named below matches no case and is skipped. A column
			// absent from the result leaves its field at the type default, which is null for the
			// two strings.
			for (int i = 0; i < pReader.FieldCount; i++)
			{
				var lColumnName = pReader.GetName(i);
				switch (lColumnName)
				{
  				case "ID":
	  				// Current and original copies receive the same value, so a freshly read row
	  				// has no pending differences; a database NULL becomes 0.
	  				mID = _mID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
						continue;
  				case "Deleted":
	  				mDeleted = _mDeleted = pReader.IsDBNull(i) ? false : pReader.GetBoolean(i);
						continue;
  				case "Revision":
	  				mRevision = _mRevision = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i);
						continue;
  				case "CompanyID":
	  				mCompanyID = _mCompanyID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
						continue;
  				case "TransportID":
	  				mTransportID = _mTransportID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
						continue;
  				case "EventTime":
	  				// NULL times map to DateTime.MinValue, so a NULL time cannot be told apart
	  				// from a stored DateTime.MinValue once loaded.
	  				mEventTime = _mEventTime = pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i);
						continue;
  				case "CreateTime":
	  				mCreateTime = _mCreateTime = pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i);
						continue;
  				case "EventType":
	  				// The byte is cast without a range check, so a stored number with no matching
	  				// ELogBookEvent member still yields an enum value carrying that number.
	  				mEventType = _mEventType = (ELogBookEvent)(pReader.IsDBNull(i) ? (byte)0 : pReader.GetByte(i));
						continue;
  				case "Comment":
	  				// A NULL Comment column is read as an empty string, not null; the setter can
	  				// still assign null later.
	  				mComment = _mComment = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						continue;
  				case "IntParam1":
	  				mIntParam1 = _mIntParam1 = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
						continue;
  				case "IntParam2":
	  				mIntParam2 = _mIntParam2 = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
						continue;
  				case "TextParam":
	  				mTextParam = _mTextParam = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						continue;
  				case "Odometer":
	  				mOdometer = _mOdometer = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i);
						continue;
				}
			}
			// Вказуємо що запис актуальний, тобто немодифікований
			__mRowState__ = ERowState.Normal;
		}
		/// <summary>
		/// Створення копії із іншого запису
		/// </summary>
		public TLogBookRow(TLogBookRow pRow)
		{
			// Copies current values, original values, RowTag and the row state from pRow; a null
			// pRow throws before anything is set.
			pRow.CopyTo(this);
		}
		#endregion
		#region Columns access

		/// <summary>
		/// Колонка таблиці.
		/// </summary>
		[CategoryAttribute("")]
		[DescriptionAttribute("ID")]
		[System.ComponentModel.ReadOnly(false)]
		[Browsable(false)]
		public long ID
		{
			set
			{
				// Modify is called on every assignment, even when the value is unchanged; _mID is
				// left alone, so RevertChanges can still restore the loaded key.
				Modify();
				mID = value;
			}
			get
			{
				return mID;
			}
		}

		/// <summary>
		/// Колонка таблиці.
		/// </summary>
		[CategoryAttribute("")]
		[DescriptionAttribute("Вилучений?")]
		[System.ComponentModel.ReadOnly(false)]
		[Browsable(false)]
		public bool Deleted
		{
			set
			{
				Modify();
				mDeleted = value;
			}
			get
			{
				return mDeleted;
			}
		}

		/// <summary>
		/// Колонка таблиці.
		/// </summary>
		[CategoryAttribute("")]
		[DescriptionAttribute("Revision")]
		[System.ComponentModel.ReadOnly(false)]
		[Browsable(false)]
		public int Revision
		{
			set
			{
				Modify();
				mRevision = value;
			}
			get
			{
				return mRevision;
			}
		}

		/// <summary>
		/// Колонка таблиці.
		/// </summary>
		[CategoryAttribute("")]
		[DescriptionAttribute("Компанія якої належить запис")]
		[System.ComponentModel.ReadOnly(false)]
		[Browsable(false)]
		public long CompanyID
		{
			set
			{
				Modify();
				mCompanyID = value;
			}
			get
			{
				return mCompanyID;
			}
		}

		/// <summary>
		/// Колонка таблиці.
		/// </summary>
		[CategoryAttribute("")]
		[DescriptionAttribute("Транспорт")]
		[System.ComponentModel.ReadOnly(false)]
		[Browsable(false)]
		public long TransportID
		{
			set
			{
				Modify();
				mTransportID = value;
			}
			get
			{
				return mTransportID;
			}
		}

		/// <summary>
		/// Колонка таблиці.
		/// </summary>
		[CategoryAttribute("")]
		[DescriptionAttribute("Час події")]
		[System.ComponentModel.ReadOnly(false)]
		[Browsable(false)]
		public DateTime EventTime
		{
			set
			{
				Modify();
				mEventTime = value;
			}
			get
			{
				return mEventTime;
			}
		}

		/// <summary>
		/// Колонка таблиці.
		/// </summary>
		[CategoryAttribute("")]
		[DescriptionAttribute("Час створення події")]
		[System.ComponentModel.ReadOnly(false)]
		[Browsable(false)]
		public DateTime CreateTime
		{
			set
			{
				Modify();
				mCreateTime = value;
			}
			get
			{
				return mCreateTime;
			}
		}

		/// <summary>
		/// Колонка таблиці.
		/// </summary>
		[CategoryAttribute("")]
		[DescriptionAttribute("Тип події")]
		[System.ComponentModel.ReadOnly(false)]
		[Browsable(false)]
		public ELogBookEvent EventType
		{
			set
			{
				Modify();
				mEventType = value;
			}
			get
			{
				return mEventType;
			}
		}

		/// <summary>
		/// Колонка таблиці.
		/// </summary>
		[CategoryAttribute("")]
		[DescriptionAttribute("Коментар")]
		[System.ComponentModel.ReadOnly(false)]
		[Browsable(false)]
		public string Comment
		{
			set
			{
				Modify();
				mComment = value;
			}
			get
			{
				return mComment;
			}
		}

		/// <summary>
		/// Колонка таблиці.
		/// </summary>
		[CategoryAttribute("")]
		[DescriptionAttribute("Параметр 1")]
		[System.ComponentModel.ReadOnly(false)]
		[Browsable(false)]
		public long IntParam1
		{
			set
			{
				Modify();
				mIntParam1 = value;
			}
			get
			{
				return mIntParam1;
			}
		}

		/// <summary>
		/// Колонка таблиці.
		/// </summary>
		[CategoryAttribute("")]
		[DescriptionAttribute("Параметр 2")]
		[System.ComponentModel.ReadOnly(false)]
		[Browsable(false)]
		public long IntParam2
		{
			set
			{
				Modify();
				mIntParam2 = value;
			}
			get
			{
				return mIntParam2;
			}
		}

		/// <summary>
		/// Колонка таблиці.
		/// </summary>
		[CategoryAttribute("")]
		[DescriptionAttribute("")]
		[System.ComponentModel.ReadOnly(false)]
		[Browsable(false)]
		public string TextParam
		{
			set
			{
				Modify();
				mTextParam = value;
			}
			get
			{
				return mTextParam;
			}
		}

		/// <summary>
		/// Колонка таблиці.
		/// </summary>
		[CategoryAttribute("")]
		[DescriptionAttribute("")]
		[System.ComponentModel.ReadOnly(false)]
		[Browsable(false)]
		public int Odometer
		{
			set
			{
				Modify();
				mOdometer = value;
			}
			get
			{
				return mOdometer;
			}
		}

		/// <summary>
		/// Колонка по імені
		/// </summary>
		public object this[string pColName]
		{
			set
			{
				// Unboxing casts need the exact boxed type: assigning a boxed int 5 to "ID" throws
				// InvalidCastException because the field is long. This path writes the field
				// without going through the typed setter, so Modify is not called.
				switch (pColName)
				{
  				case "ID":
	  				mID = (long)value;
						return;
  				case "Deleted":
	  				mDeleted = (bool)value;
						return;
  				case "Revision":
	  				mRevision = (int)value;
						return;
  				case "CompanyID":
	  				mCompanyID = (long)value;
						return;
  				case "TransportID":
	  				mTransportID = (long)value;
						return;
  				case "EventTime":
	  				mEventTime = (DateTime)value;
						return;
  				case "CreateTime":
	  				mCreateTime = (DateTime)value;
						return;
  				case "EventType":
	  				mEventType = (ELogBookEvent)value;
						return;
  				case "Comment":
	  				mComment = (string)value;
						return;
  				case "IntParam1":
	  				mIntParam1 = (long)value;
						return;
  				case "IntParam2":
	  				mIntParam2 = (long)value;
						return;
  				case "TextParam":
	  				mTextParam = (string)value;
						return;
  				case "Odometer":
	  				mOdometer = (int)value;
						return;
				}
				// Reached only when no case matched; string switch matching is ordinal and
				// case-sensitive, so "id" or "Id" ends up here.
				throw new ArgumentException("Column with name "+pColName+" does not exists");
			}
			get
			{
				// Returns the current value boxed; the loaded values are read through
				// GetOriginalValue instead.
				switch (pColName)
				{
  				case "ID":
	  				return mID;
  				case "Deleted":
	  				return mDeleted;
  				case "Revision":
	  				return mRevision;
  				case "CompanyID":
	  				return mCompanyID;
  				case "TransportID":
	  				return mTransportID;
  				case "EventTime":
	  				return mEventTime;
  				case "CreateTime":
	  				return mCreateTime;
  				case "EventType":
	  				return mEventType;
  				case "Comment":
	  				return mComment;
  				case "IntParam1":
	  				return mIntParam1;
  				case "IntParam2":
	  				return mIntParam2;
  				case "TextParam":
	  				return mTextParam;
  				case "Odometer":
	  				return mOdometer;
				}
				throw new ArgumentException("Column with name "+pColName+" does not exists");
			}
		}
		#endregion
		#region Запит на збереження даних

		/// <summary>
		/// Відкат змін у записі
		/// </summary>
		public override void RevertChanges()
		{
			// Every column is restored from its original copy; the row state field is not touched
			// here.
			mID = _mID;
			mDeleted = _mDeleted;
			mRevision = _mRevision;
			mCompanyID = _mCompanyID;
			mTransportID = _mTransportID;
			mEventTime = _mEventTime;
			mCreateTime = _mCreateTime;
			mEventType = _mEventType;
			mComment = _mComment;
			mIntParam1 = _mIntParam1;
			mIntParam2 = _mIntParam2;
			mTextParam = _mTextParam;
			mOdometer = _mOdometer;
		}

		/// <summary>
		/// Запит на вибірку рядка з по первинному ключу
		/// </summary>
		/// <param name="pID">id</param>
		public CRow SelectRow(long pID)
		{
			// Reads ask CConnectionSource with true and writes with false; the using block
			// disposes the connection after the delegated call returns or throws.
			using (IDataConnection lConnection = CConnectionSource.GetConnection(true))
				return SelectRow(lConnection, pID);
		}

		/// <summary>
		/// Запит на вибірку рядка з по первинному ключу
		/// </summary>
		/// <param name="pID">id</param>
		public CRow SelectRow(IDataConnection pConnection, long pID)
		{
			// The key goes in as a parameter named ___PKEY___, written in the SQL with the
			// connection's prefix and added to Params without it. No match returns null, and if
			// several records share the key the first one returned is used.
			CSqlCommand lCommand = new CSqlCommand("select * from TLogBook where ID="+pConnection.ProcedureParamPrefix+"___PKEY___");
			lCommand.Params.Add("___PKEY___", pID);
			CEventList<TLogBookRow> lRows = pConnection.Query<TLogBookRow>(lCommand);
			if (lRows.Count <= 0) return null;
			return lRows[0];
		}

		/// <summary>
		/// Видалення запису
		/// </summary>
		public override void Delete()
		{
			// The connection is disposed when Delete(pConnection) finishes, whether it succeeds or
			// throws.
			using (IDataConnection lConnection = CConnectionSource.GetConnection(false))
				Delete(lConnection);
		}

		/// <summary>
		/// Видалення запису
		/// </summary>
		public override void Delete(IDataConnection pConnection)
		{
			CSqlCommand lCommand = new CSqlCommand("delete from TLogBook where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			// Deletes by the original key _mID, not the current ID, so a row whose ID property was
			// changed still targets the record it was loaded as. In-memory values and row state
			// are left as they were.
			lCommand.Params.Add("___PKEY___", _mID);
			pConnection.Execute(lCommand);
		}

		/// <summary>
		/// Вставка запису
		/// </summary>
		public override void Insert()
		{
			using (IDataConnection lConnection = CConnectionSource.GetConnection(false))
				Insert(lConnection);
		}

		/// <summary>
		/// Вставка запису
		/// </summary>
		public override void Insert(IDataConnection pConnection)
		{
			// Every column including ID is written from the current fields, so an ID never set
			// stays 0 and is inserted as 0. Parameter names in the SQL are lower-case and must
			// match the names added to Params below.
			CSqlCommand lCommand = new CSqlCommand(
				"insert into TLogBook " +
        	"(ID, " +
					"Deleted, " +
					"Revision, " +
					"CompanyID, " +
					"TransportID, " +
					"EventTime, " +
					"CreateTime, " +
					"EventType, " +
					"Comment, " +
					"IntParam1, " +
					"IntParam2, " +
					"TextParam, " +
					"Odometer) " +
					"values (" +
			pConnection.ProcedureParamPrefix+"id, " +
			pConnection.ProcedureParamPrefix+"deleted, " +
			pConnection.ProcedureParamPrefix+"revision, " +
			pConnection.ProcedureParamPrefix+"companyid, " +
			pConnection.ProcedureParamPrefix+"transportid, " +
			pConnection.ProcedureParamPrefix+"eventtime, " +
			pConnection.ProcedureParamPrefix+"createtime, " +
			pConnection.ProcedureParamPrefix+"eventtype, " +
			pConnection.ProcedureParamPrefix+"comment, " +
			pConnection.ProcedureParamPrefix+"intparam1, " +
			pConnection.ProcedureParamPrefix+"intparam2, " +
			pConnection.ProcedureParamPrefix+"textparam, " +
			pConnection.ProcedureParamPrefix+"odometer)"

			);
			lCommand.Params.Add("id", mID);
			lCommand.Params.Add("deleted", mDeleted);
			lCommand.Params.Add("revision", mRevision);
			lCommand.Params.Add("companyid", mCompanyID);
			lCommand.Params.Add("transportid", mTransportID);
			lCommand.Params.Add("eventtime", mEventTime);
			lCommand.Params.Add("createtime", mCreateTime);
			lCommand.Params.Add("eventtype", mEventType);
			lCommand.Params.Add("comment", mComment);
			lCommand.Params.Add("intparam1", mIntParam1);
			lCommand.Params.Add("intparam2", mIntParam2);
			lCommand.Params.Add("textparam", mTextParam);
			lCommand.Params.Add("odometer", mOdometer);
			pConnection.Execute(lCommand);
			// Runs only after Execute returns; if Execute throws, the original values and row
			// state stay as they were before the call.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mTransportID = mTransportID;
			_mEventTime = mEventTime;
			_mCreateTime = mCreateTime;
			_mEventType = mEventType;
			_mComment = mComment;
			_mIntParam1 = mIntParam1;
			_mIntParam2 = mIntParam2;
			_mTextParam = mTextParam;
			_mOdometer = mOdometer;
			// Встановлення прапору того що запис є актуальним
			__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// Вставка ил обновлення запису
		/// </summary>
		public override void Replace()
		{
			using (IDataConnection lConnection = CConnectionSource.GetConnection(false))
				Replace(lConnection);
		}

		/// <summary>
		/// Вставка ил обновлення запису
		/// </summary>
		public override void Replace(IDataConnection pConnection)
		{
			// Looks the record up by the current ID on the same connection; null means no record
			// has that key, so the row is inserted instead.
			if (SelectRow(pConnection, this.ID) == null)
			{
				this.Insert(pConnection);
			}
			else
			{
				// Aligns the original key with the current one so Update's where clause targets
				// the record just found. Example: loaded as ID 7, ID set to 9, record 9 exists, so
				// the update writes to record 9.
				_mID = mID;
				this.Update(pConnection);
			}
		}

		/// <summary>
		/// Обновлення запису
		/// </summary>
		public override void Update()
		{
			// The connection is disposed when Update(pConnection) finishes, whether it succeeds or
			// throws.
			using (IDataConnection lConnection = CConnectionSource.GetConnection(false))
				Update(lConnection);
		}

		/// <summary>
		/// Обновлення запису
		/// </summary>
		public override void Update(IDataConnection pConnection)
		{
			// The set list leaves out ID, so Update never changes the key column; the record is
			// chosen by the original key bound to ___PKEY___.
			CSqlCommand lCommand = new CSqlCommand(
				"update TLogBook set " +
					"Deleted=" + pConnection.ProcedureParamPrefix+"deleted, " +
					"Revision=" + pConnection.ProcedureParamPrefix+"revision, " +
					"CompanyID=" + pConnection.ProcedureParamPrefix+"companyid, " +
					"TransportID=" + pConnection.ProcedureParamPrefix+"transportid, " +
					"EventTime=" + pConnection.ProcedureParamPrefix+"eventtime, " +
					"CreateTime=" + pConnection.ProcedureParamPrefix+"createtime, " +
					"EventType=" + pConnection.ProcedureParamPrefix+"eventtype, " +
					"Comment=" + pConnection.ProcedureParamPrefix+"comment, " +
					"IntParam1=" + pConnection.ProcedureParamPrefix+"intparam1, " +
					"IntParam2=" + pConnection.ProcedureParamPrefix+"intparam2, " +
					"TextParam=" + pConnection.ProcedureParamPrefix+"textparam, " +
					"Odometer=" + pConnection.ProcedureParamPrefix+"odometer " +
					"where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___"
			);
			lCommand.Params.Add("deleted", mDeleted);
			lCommand.Params.Add("revision", mRevision);
			lCommand.Params.Add("companyid", mCompanyID);
			lCommand.Params.Add("transportid", mTransportID);
			lCommand.Params.Add("eventtime", mEventTime);
			lCommand.Params.Add("createtime", mCreateTime);
			lCommand.Params.Add("eventtype", mEventType);
			lCommand.Params.Add("comment", mComment);
			lCommand.Params.Add("intparam1", mIntParam1);
			lCommand.Params.Add("intparam2", mIntParam2);
			lCommand.Params.Add("textparam", mTextParam);
			lCommand.Params.Add("odometer", mOdometer);
			// Example: a row loaded as ID 7 with ID then set to 9 updates record 7, whose ID stays
			// 7, and afterwards _mID becomes 9.
			lCommand.Params.Add("___PKEY___", _mID);
			pConnection.Execute(lCommand);
			// After a successful update the written values become the originals and the state
			// returns to Normal; if Execute throws, nothing here runs.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mTransportID = mTransportID;
			_mEventTime = mEventTime;
			_mCreateTime = mCreateTime;
			_mEventType = mEventType;
			_mComment = mComment;
			_mIntParam1 = mIntParam1;
			_mIntParam2 = mIntParam2;
			_mTextParam = mTextParam;
			_mOdometer = mOdometer;
			// Встановлення прапору того що запис є актуальним
			__mRowState__ = ERowState.Normal;
		}
		#endregion
		#region Miscellaneous

		/// <summary>
		/// To string
		/// </summary>
		public override string ToString()
		{
			// Comment and TextParam are cut to their first 32 characters, and null prints as
			// empty; a 40-character comment shows only its first 32. Dates are formatted by the
			// current culture through string concatenation.
			return
				"ID="+mID+"; "+
				"Deleted="+mDeleted+"; "+
				"Revision="+mRevision+"; "+
				"CompanyID="+mCompanyID+"; "+
				"TransportID="+mTransportID+"; "+
				"EventTime="+mEventTime+"; "+
				"CreateTime="+mCreateTime+"; "+
				"EventType="+mEventType+"; "+
				"Comment="+((mComment == null) ? "" : ((mComment.Length > 32) ? mComment.Substring(0, 32) : mComment))+"; "+
				"IntParam1="+mIntParam1+"; "+
				"IntParam2="+mIntParam2+"; "+
				"TextParam="+((mTextParam == null) ? "" : ((mTextParam.Length > 32) ? mTextParam.Substring(0, 32) : mTextParam))+"; "+
				"Odometer="+mOdometer+"; "+
			"";
		}
		/// <summary>
		/// Копіювання у інший об’єкт
		/// </summary>
		public void CopyTo(TLogBookRow pTLogBookRow)
		{
			// Current values go through the target's property setters, so Modify runs on the
			// target for each column; the original fields are copied directly.
			pTLogBookRow.ID = ID;
			pTLogBookRow._mID = _mID;
			pTLogBookRow.Deleted = Deleted;
			pTLogBookRow._mDeleted = _mDeleted;
			pTLogBookRow.Revision = Revision;
			pTLogBookRow._mRevision = _mRevision;
			pTLogBookRow.CompanyID = CompanyID;
			pTLogBookRow._mCompanyID = _mCompanyID;
			pTLogBookRow.TransportID = TransportID;
			pTLogBookRow._mTransportID = _mTransportID;
			pTLogBookRow.EventTime = EventTime;
			pTLogBookRow._mEventTime = _mEventTime;
			pTLogBookRow.CreateTime = CreateTime;
			pTLogBookRow._mCreateTime = _mCreateTime;
			pTLogBookRow.EventType = EventType;
			pTLogBookRow._mEventType = _mEventType;
			pTLogBookRow.Comment = Comment;
			pTLogBookRow._mComment = _mComment;
			pTLogBookRow.IntParam1 = IntParam1;
			pTLogBookRow._mIntParam1 = _mIntParam1;
			pTLogBookRow.IntParam2 = IntParam2;
			pTLogBookRow._mIntParam2 = _mIntParam2;
			pTLogBookRow.TextParam = TextParam;
			pTLogBookRow._mTextParam = _mTextParam;
			pTLogBookRow.Odometer = Odometer;
			pTLogBookRow._mOdometer = _mOdometer;
			pTLogBookRow.RowTag = RowTag;
			// Assigned last so the target ends with exactly the source's state, whatever the
			// setters above did to it.
			pTLogBookRow.__mRowState__ = __mRowState__;
		}

		/// <summary>
		/// Копіювання у інший об’єкт
		/// </summary>
		public void CopyTo(CRow pRow)
		{
			// A null or differently typed row fails this test and nothing is copied, with no error
			// raised.
			if (pRow is TLogBookRow)
			{
				this.CopyTo((TLogBookRow)pRow);
			}
		}

		/// <summary>
		/// Отримання оригінального значення колонки
		/// </summary>
		public CRow GetOriginalRow()
		{
			// Built through the property setters, with __mRowState__ assigned last. Object
			// initializers run in written order, so the result is Normal regardless of what the
			// Modify calls did.
			return new TLogBookRow { ID = _mID, Deleted = _mDeleted, Revision = _mRevision, CompanyID = _mCompanyID, TransportID = _mTransportID, EventTime = _mEventTime, CreateTime = _mCreateTime, EventType = _mEventType, Comment = _mComment, IntParam1 = _mIntParam1, IntParam2 = _mIntParam2, TextParam = _mTextParam, Odometer = _mOdometer, RowTag = RowTag, __mRowState__ = ERowState.Normal};
		}

		/// <summary>
		/// Отримання оригінального значення колонки
		/// </summary>
		public object GetOriginalValue(string pColName)
		{
			// Matching is case-sensitive, as in the indexer. An unknown name throws a plain
			// System.Exception here, while the indexer throws ArgumentException, so callers
			// catching one will not catch the other.
			switch (pColName)
			{
				case "ID":
				return _mID;
				case "Deleted":
				return _mDeleted;
				case "Revision":
				return _mRevision;
				case "CompanyID":
				return _mCompanyID;
				case "TransportID":
				return _mTransportID;
				case "EventTime":
				return _mEventTime;
				case "CreateTime":
				return _mCreateTime;
				case "EventType":
				return _mEventType;
				case "Comment":
				return _mComment;
				case "IntParam1":
				return _mIntParam1;
				case "IntParam2":
				return _mIntParam2;
				case "TextParam":
				return _mTextParam;
				case "Odometer":
				return _mOdometer;
			}
			throw new System.Exception("Column "+pColName+" does not exists");
		}
		#endregion
		#region ICloneable Members

		/// <summary>
		/// Копіювання об’єкту
		/// </summary>
		public object Clone()
		{
			// Goes through the copy constructor, so the clone carries the original values and the
			// row state as well as the current values.
			return new TLogBookRow(this);
		}
		#endregion
		#region IComparable Members

		/// <summary>
		/// Порівняння на рівність 2 записів
		/// <returns>Кількість відмінних полей</returns>
		/// </summary>
		public int CompareTo(object pRow)
		{
			// Not an ordering. The result is the number of current values that differ, from 0 to
			// 13, or -1 when pRow is null or another type; rows differing only in Comment and
			// Odometer give 2. Original values are not compared.
			TLogBookRow lRow = pRow as TLogBookRow;
			if (lRow == null) return -1;
			int lResult = 0;
			if (this.ID != lRow.ID) lResult ++;
			if (this.Deleted != lRow.Deleted) lResult ++;
			if (this.Revision != lRow.Revision) lResult ++;
			if (this.CompanyID != lRow.CompanyID) lResult ++;
			if (this.TransportID != lRow.TransportID) lResult ++;
			if (this.EventTime != lRow.EventTime) lResult ++;
			if (this.CreateTime != lRow.CreateTime) lResult ++;
			if (this.EventType != lRow.EventType) lResult ++;
			// Strings compare by value; a null Comment against an empty one counts as one
			// difference.
			if (this.Comment != lRow.Comment) lResult ++;
			if (this.IntParam1 != lRow.IntParam1) lResult ++;
			if (this.IntParam2 != lRow.IntParam2) lResult ++;
			if (this.TextParam != lRow.TextParam) lResult ++;
			if (this.Odometer != lRow.Odometer) lResult ++;
			return lResult;
		}
		#endregion

    #region ISyncRow Members

    ERowState ISyncRow.GetRowState()
    {
      // The explicit interface member forwards to CRow's GetRowState, so ISyncRow callers see the
      // same state as callers of the base class.
      return base.GetRowState();
    }

    #endregion
    /// <summary>
    /// Exchange current data as original
    /// </summary>
    public override void MakeNormal()
		{
			// Accepts the current values as the originals without touching the database, the same
			// bookkeeping Insert and Update do after success. A later RevertChanges returns to
			// these values, and Delete and Update use this ID as the key.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mTransportID = mTransportID;
			_mEventTime = mEventTime;
			_mCreateTime = mCreateTime;
			_mEventType = mEventType;
			_mComment = mComment;
			_mIntParam1 = mIntParam1;
			_mIntParam2 = mIntParam2;
			_mTextParam = mTextParam;
			_mOdometer = mOdometer;
			// Встановлення прапору того що запис є актуальним
			__mRowState__ = ERowState.Normal;
		}
	}
}
