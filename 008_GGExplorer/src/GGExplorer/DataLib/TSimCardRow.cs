/*
 * Maps one row of the TSimCard table to an object that keeps two copies of every column. One copy
 * holds the current values, changed through the properties or the name indexer; the other holds
 * shadow values recording what the row held when it was last loaded or saved. Rows come from an
 * IDataRecord through the reader constructor, or from SelectRow, which runs a keyed query. Insert,
 * Update, Replace and Delete write back through an IDataConnection, and each parameterless form
 * opens its own connection from CConnectionSource. The shadow ID, not the current one, picks the
 * stored row that Update and Delete act on, and a successful write refreshes the shadows and sets
 * the row state to Normal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections.ObjectModel;
using gartenix.Core;
using gartenix.Data;


namespace GGExplorer.DataLib
{
	/// <summary>
	/// Marked serializable, so every field, shadows included, belongs to the serialized form.
	/// CompareTo here counts differing columns instead of ordering rows; see the method below.
	/// </summary>
	[Serializable]
	internal class TSimCardRow : CRow, ICloneable, IComparable, ISyncRow
	{
		/// <summary>
		/// Declared with new, so it hides the CRow member instead of overriding it. A caller
		/// holding the row through a CRow reference reaches the base version, not this list.
		/// </summary>
		public new ReadOnlyCollection<CColumnSchema> GetColumnSchema()
		{
			return TSimCardRow.ColumnsDescription;
		}

	
		/// <summary>
		/// Fifteen entries, one per column, in the same order as the fields, the reader cases, the
		/// INSERT column list and ToString. A new column has to be added in each of those places.
		/// Only the ID and CompanyID entries set a flag that the others leave false; the positional
		/// arguments are interpreted by CColumnSchema.
		/// </summary>
		public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = 
			new ReadOnlyCollection<CColumnSchema>(new CColumnSchema[] 
			{
				new CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
				new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
				new CColumnSchema("Revision", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
				new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
				new CColumnSchema("TrackerID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
				new CColumnSchema("Number", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
				new CColumnSchema("Account", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
				new CColumnSchema("Pin1Set", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
				new CColumnSchema("Pin2Set", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
				new CColumnSchema("Tarif", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
				new CColumnSchema("ModifyTime", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
				new CColumnSchema("Location", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
				new CColumnSchema("Comment", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
				new CColumnSchema("Extra", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
				new CColumnSchema("PhoneNumber", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
			});

		#region Поля

		/// <summary>
		/// The m-prefixed fields are the current values that the properties and the indexer read
		/// and write. The _m-prefixed fields further down are the shadow copies compared against
		/// and restored by the methods below.
		/// </summary>
		private long	mID;
		private bool	mDeleted;
		private int	mRevision;
		private long	mCompanyID;
		private long	mTrackerID;
		private string	mNumber;
		private string	mAccount;
		private bool	mPin1Set;
		private bool	mPin2Set;
		private string	mTarif;
		private DateTime	mModifyTime;
		private string	mLocation;
		private string	mComment;
		private string	mExtra;
		private string	mPhoneNumber;

		// Теневые поля
		private long	_mID;
		/// <summary>
		/// The shadows, starting with _mID just above, change only in the reader and copy
		/// constructors, CopyTo, Insert, Update, Replace (ID only) and MakeNormal. Property setters
		/// never touch them, which is what lets RevertChanges undo edits.
		/// </summary>
		private bool	_mDeleted;
		private int	_mRevision;
		private long	_mCompanyID;
		private long	_mTrackerID;
		private string	_mNumber;
		private string	_mAccount;
		private bool	_mPin1Set;
		private bool	_mPin2Set;
		private string	_mTarif;
		private DateTime	_mModifyTime;
		private string	_mLocation;
		private string	_mComment;
		private string	_mExtra;
		private string	_mPhoneNumber;
		#endregion

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public TSimCardRow()
		{
		}

		/// <summary>
		///  конструктор выбора только нужных полей
		/// </summary>
		[DataConstructor()]
		public TSimCardRow(IDataRecord pReader)
		{
			// Columns are matched by exact name, so columns the row does not know are skipped. A
			// column absent from the reader leaves both copies at the CLR default, so a string
			// column left out stays null. A column present with a NULL value gives "" instead.
			for (int i = 0; i < pReader.FieldCount; i++)
				switch(pReader.GetName(i))
				{
					case "ID":                    
						mID = _mID = pReader.IsDBNull(i) ? (long)0 : pReader.GetInt64(i);
						break;
					case "Deleted":                    
						mDeleted = _mDeleted = (pReader.IsDBNull(i) ? false : pReader.GetBoolean(i));
						break;
					case "Revision":                    
						mRevision = _mRevision = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i);
						break;
					case "CompanyID":                    
						mCompanyID = _mCompanyID = pReader.IsDBNull(i) ? (long)0 : pReader.GetInt64(i);
						break;
					case "TrackerID":                    
						mTrackerID = _mTrackerID = pReader.IsDBNull(i) ? (long)0 : pReader.GetInt64(i);
						break;
					case "Number":                    
						mNumber = _mNumber = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;
					case "Account":                    
						mAccount = _mAccount = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;
					case "Pin1Set":                    
						mPin1Set = _mPin1Set = (pReader.IsDBNull(i) ? false : pReader.GetBoolean(i));
						break;
					case "Pin2Set":                    
						mPin2Set = _mPin2Set = (pReader.IsDBNull(i) ? false : pReader.GetBoolean(i));
						break;
					case "Tarif":                    
						mTarif = _mTarif = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;
					case "ModifyTime":                    
						// A NULL time becomes DateTime.MinValue, which Insert and Update will
						// later send as a real value, not as NULL.
						mModifyTime = _mModifyTime = pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i);
						break;
					case "Location":                    
						mLocation = _mLocation = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;
					case "Comment":                    
						mComment = _mComment = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;
					case "Extra":                    
						mExtra = _mExtra = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;
					case "PhoneNumber":                    
						mPhoneNumber = _mPhoneNumber = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;

				}
				// The state is set once after the loop, so a reader with zero fields still gives a
				// row in state Normal with all fields at their defaults.
				__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		///  конструктор копирования
		/// </summary>
		public TSimCardRow(TSimCardRow pRow)
		{
			// CopyTo sets the properties, each calling Modify(), and copies the row state as its
			// last step. The new row therefore ends with the same state, shadows and RowTag as
			// pRow. A null pRow throws NullReferenceException here.
			pRow.CopyTo(this);
		}

		#region Колонки

		/// <summary>
		/// Primary key
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public long ID
		{
			// Each setter calls Modify() before storing the value, even when the new value equals
			// the old one. The indexer setter below stores values without calling Modify().
			get { return mID; }
			// Changing ID leaves _mID as it was, so the next Update or Delete still targets the
			// stored row with the old key.
			set { Modify(); mID = value; }
		}

		/// <summary>
		/// Удалена
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public bool Deleted
		{
			get { return mDeleted; }
			set { Modify(); mDeleted = value; }
		}

		/// <summary>
		/// Редакция
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public int Revision
		{
			get { return mRevision; }
			set { Modify(); mRevision = value; }
		}

		/// <summary>
		/// Компания
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public long CompanyID
		{
			get { return mCompanyID; }
			set { Modify(); mCompanyID = value; }
		}

		/// <summary>
		/// Владелец
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public long TrackerID
		{
			get { return mTrackerID; }
			set { Modify(); mTrackerID = value; }
		}

		/// <summary>
		/// Серийный номер
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public string Number
		{
			get { return mNumber; }
			set { Modify(); mNumber = value; }
		}

		/// <summary>
		/// Лицевой счет
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public string Account
		{
			get { return mAccount; }
			set { Modify(); mAccount = value; }
		}

		/// <summary>
		/// PIN1 задан
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public bool Pin1Set
		{
			get { return mPin1Set; }
			set { Modify(); mPin1Set = value; }
		}

		/// <summary>
		/// PIN2 задан
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public bool Pin2Set
		{
			get { return mPin2Set; }
			set { Modify(); mPin2Set = value; }
		}

		/// <summary>
		/// Тариф
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public string Tarif
		{
			get { return mTarif; }
			set { Modify(); mTarif = value; }
		}

		/// <summary>
		/// Время изменения
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public DateTime ModifyTime
		{
			get { return mModifyTime; }
			// ModifyTime is only stored here; nothing in this class stamps it, so a caller has to
			// set it before saving.
			set { Modify(); mModifyTime = value; }
		}

		/// <summary>
		/// Местоположение в организации
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public string Location
		{
			get { return mLocation; }
			set { Modify(); mLocation = value; }
		}

		/// <summary>
		/// Комментарий
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public string Comment
		{
			get { return mComment; }
			set { Modify(); mComment = value; }
		}

		/// <summary>
		/// Дополнительный текст
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public string Extra
		{
			get { return mExtra; }
			set { Modify(); mExtra = value; }
		}

		/// <summary>
		/// Телефонный номер
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public string PhoneNumber
		{
			get { return mPhoneNumber; }
			set { Modify(); mPhoneNumber = value; }
		}

		#endregion
		
		/// <summary>
		/// Индексатор по имени колонки
		/// </summary>
		public object this[string pColName]
		{
			// Returns the current value boxed as its column type, so "ID" yields a boxed long. An
			// unknown name, or a difference only in letter case, throws ArgumentException.
			get 
			{
				switch(pColName)
				{
					case "ID":
						return mID;
					case "Deleted":
						return mDeleted;
					case "Revision":
						return mRevision;
					case "CompanyID":
						return mCompanyID;
					case "TrackerID":
						return mTrackerID;
					case "Number":
						return mNumber;
					case "Account":
						return mAccount;
					case "Pin1Set":
						return mPin1Set;
					case "Pin2Set":
						return mPin2Set;
					case "Tarif":
						return mTarif;
					case "ModifyTime":
						return mModifyTime;
					case "Location":
						return mLocation;
					case "Comment":
						return mComment;
					case "Extra":
						return mExtra;
					case "PhoneNumber":
						return mPhoneNumber;

					default:
						throw new ArgumentException("Column with name " + pColName + " does not exists");
				}
			}
			// Each cast unboxes to the exact column type. For example, passing a boxed int 5 for
			// "ID" throws InvalidCastException, because only a boxed long unboxes to long. Values
			// stored here leave the shadows and the row state untouched, since Modify() is not
			// called.
			set 
			{
				switch(pColName)
				{
					case "ID":
						mID = (long) value;
						break;
					case "Deleted":
						mDeleted = (bool) value;
						break;
					case "Revision":
						mRevision = (int) value;
						break;
					case "CompanyID":
						mCompanyID = (long) value;
						break;
					case "TrackerID":
						mTrackerID = (long) value;
						break;
					case "Number":
						mNumber = (string) value;
						break;
					case "Account":
						mAccount = (string) value;
						break;
					case "Pin1Set":
						mPin1Set = (bool) value;
						break;
					case "Pin2Set":
						mPin2Set = (bool) value;
						break;
					case "Tarif":
						mTarif = (string) value;
						break;
					case "ModifyTime":
						mModifyTime = (DateTime) value;
						break;
					case "Location":
						mLocation = (string) value;
						break;
					case "Comment":
						mComment = (string) value;
						break;
					case "Extra":
						mExtra = (string) value;
						break;
					case "PhoneNumber":
						mPhoneNumber = (string) value;
						break;

					default:
						throw new ArgumentException("Column with name " + pColName + " does not exists");
				}
			}
		}

		/// <summary>
		/// Вернуть исходные значения колонок строки
		/// </summary>
		public override void RevertChanges()
		{
			// Copies every shadow back over the current value and sets no row state here. A row
			// loaded from a reader and then edited returns to the loaded values, while a row built
			// with the default constructor returns to 0, false, null and DateTime.MinValue.
			mID = _mID;
			mDeleted = _mDeleted;
			mRevision = _mRevision;
			mCompanyID = _mCompanyID;
			mTrackerID = _mTrackerID;
			mNumber = _mNumber;
			mAccount = _mAccount;
			mPin1Set = _mPin1Set;
			mPin2Set = _mPin2Set;
			mTarif = _mTarif;
			mModifyTime = _mModifyTime;
			mLocation = _mLocation;
			mComment = _mComment;
			mExtra = _mExtra;
			mPhoneNumber = _mPhoneNumber;
		}


		#region Функции работы с базой
		/// <summary>
		/// Выбрать строку по первичному ключу
		/// </summary>
		public CRow SelectRow(long pID)
		{
			// Passes true to GetConnection, where the writing methods below pass false. The
			// connection is disposed when the using block ends, after the query has run.
			using(IDataConnection connection = CConnectionSource.GetConnection(true))
				return SelectRow(connection, pID);
		}

		/// <summary>
		/// Выбрать строку по первичному ключу (на заданном соединении)
		/// </summary>
		public CRow SelectRow(IDataConnection pConnection, long pID)
		{
			// Works only from pID and the connection, not from this row's fields. The key travels
			// as a parameter whose name is joined to the connection's prefix.
			CSqlCommand queryCommand = new CSqlCommand("select * from TSimCard where ID="+pConnection.ProcedureParamPrefix+"___PKEY___");
			queryCommand.Params.Add("___PKEY___", pID);
			CEventList<TSimCardRow> list = pConnection.Query<TSimCardRow>(queryCommand);

			// If several rows share the key, only the first returned is used. An empty result
			// gives null, which Replace relies on to choose Insert.
			if(list.Count > 0)
			{	
				return list[0];
			}
			return null;
		}


		/// <summary>
		/// Удалить строку из базы по первичному ключу
		/// </summary>
		public override void Delete()
		{
			using(IDataConnection connection = CConnectionSource.GetConnection(false))
				Delete(connection);
		}

		/// <summary>
		/// Удалить строку из базы по первичному ключу
		/// (на заданном соединении)
		/// </summary>
		public override void Delete(IDataConnection pConnection)
		{
			// Deletes by _mID, the key recorded at load or last save. A row whose ID property was
			// changed and not yet saved therefore removes the stored row under its old key.
			CSqlCommand deleteCommand =	new CSqlCommand("delete from TSimCard where ID="+pConnection.ProcedureParamPrefix+"___PKEY___");
			deleteCommand.Params.Add("___PKEY___", _mID);

			// Nothing on this object changes after the delete: the fields, shadows and row state
			// keep their values.
			pConnection.Execute(deleteCommand);
		}


		/// <summary>
		/// Вставить новую строку в базу
		/// </summary>
		public override void Insert()
		{
			using(IDataConnection connection = CConnectionSource.GetConnection(false))
				Insert(connection);
		}

		/// <summary>
		/// Вставить новую строку в базу
		/// (на заданном соединении)
		/// </summary>
		public override void Insert(IDataConnection pConnection)
		{
			// Sends all fifteen columns, ID included, so the key must already be set in mID. No
			// generated key is read back. Parameter names are lower case and prefixed per
			// connection, and the Params.Add names below match them without the prefix.
			CSqlCommand insertCommand = new CSqlCommand("insert into TSimCard (ID, Deleted, Revision, CompanyID, TrackerID, Number, Account, Pin1Set, Pin2Set, Tarif, ModifyTime, Location, Comment, Extra, PhoneNumber) values ("+pConnection.ProcedureParamPrefix + "id, "+pConnection.ProcedureParamPrefix + "deleted, "+pConnection.ProcedureParamPrefix + "revision, "+pConnection.ProcedureParamPrefix + "companyid, "+pConnection.ProcedureParamPrefix + "trackerid, "+pConnection.ProcedureParamPrefix + "number, "+pConnection.ProcedureParamPrefix + "account, "+pConnection.ProcedureParamPrefix + "pin1set, "+pConnection.ProcedureParamPrefix + "pin2set, "+pConnection.ProcedureParamPrefix + "tarif, "+pConnection.ProcedureParamPrefix + "modifytime, "+pConnection.ProcedureParamPrefix + "location, "+pConnection.ProcedureParamPrefix + "comment, "+pConnection.ProcedureParamPrefix + "extra, "+pConnection.ProcedureParamPrefix + "phonenumber)");
			insertCommand.Params.Add("id", mID);
			insertCommand.Params.Add("deleted", mDeleted);
			insertCommand.Params.Add("revision", mRevision);
			insertCommand.Params.Add("companyid", mCompanyID);
			insertCommand.Params.Add("trackerid", mTrackerID);
			insertCommand.Params.Add("number", mNumber);
			insertCommand.Params.Add("account", mAccount);
			insertCommand.Params.Add("pin1set", mPin1Set);
			insertCommand.Params.Add("pin2set", mPin2Set);
			insertCommand.Params.Add("tarif", mTarif);
			insertCommand.Params.Add("modifytime", mModifyTime);
			insertCommand.Params.Add("location", mLocation);
			insertCommand.Params.Add("comment", mComment);
			insertCommand.Params.Add("extra", mExtra);
			insertCommand.Params.Add("phonenumber", mPhoneNumber);

			// If Execute throws, the statements after it never run. The shadows and the row state
			// then keep their earlier values.
			pConnection.Execute(insertCommand);

			// The values just written become the new originals, so a later Update matches on this
			// ID and RevertChanges returns to what was inserted.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mTrackerID = mTrackerID;
			_mNumber = mNumber;
			_mAccount = mAccount;
			_mPin1Set = mPin1Set;
			_mPin2Set = mPin2Set;
			_mTarif = mTarif;
			_mModifyTime = mModifyTime;
			_mLocation = mLocation;
			_mComment = mComment;
			_mExtra = mExtra;
			_mPhoneNumber = mPhoneNumber;
 			__mRowState__ = ERowState.Normal;
		}


		/// <summary>
		/// Обновить строку в базе или вставить ее если она не существует
		/// </summary>
		public override void Replace()
		{
			using(IDataConnection connection = CConnectionSource.GetConnection(false))
				Replace(connection);
		}

		/// <summary>
		/// Обновить строку в базе или вставить ее если она не существует
		/// (на заданном соединении)
		/// </summary>
		public override void Replace(IDataConnection pConnection)
		{
			// Replace looks the row up by the current ID, but Update matches on the original ID, so
			// that is set to the current ID first and the row found is the one the UPDATE changes.
			CRow row = SelectRow(pConnection, ID);

			// A missing row means an INSERT of the whole row. A found row is updated in place, and
			// the row returned by SelectRow is used only for this null check.
			if(row == null)
				Insert(pConnection);
			else
			{
				_mID = mID;
				Update(pConnection);
			}
		}


		/// <summary>
		/// Обновить строку в базе по первичному ключу
		/// </summary>
		public override void Update()
		{
			using(IDataConnection connection = CConnectionSource.GetConnection(false))
				Update(connection);
		}

		/// <summary>
		/// Обновить строку в базе по первичному ключу
		/// (на заданном соединении)
		/// </summary>
		public override void Update(IDataConnection pConnection)
		{
			// The SET list leaves out ID. The row is matched by the original key in _mID, and
			// after the update _mID takes the current mID. With mID 7 and _mID 5, the stored row 5
			// gets the new values but keeps ID 5, while this object then records 7 as its original
			// key.
			CSqlCommand updateCommand = new CSqlCommand("update " +
				"TSimCard set " +
					"Deleted="+pConnection.ProcedureParamPrefix + "deleted, " +
					"Revision="+pConnection.ProcedureParamPrefix + "revision, " +
					"CompanyID="+pConnection.ProcedureParamPrefix + "companyid, " +
					"TrackerID="+pConnection.ProcedureParamPrefix + "trackerid, " +
					"Number="+pConnection.ProcedureParamPrefix + "number, " +
					"Account="+pConnection.ProcedureParamPrefix + "account, " +
					"Pin1Set="+pConnection.ProcedureParamPrefix + "pin1set, " +
					"Pin2Set="+pConnection.ProcedureParamPrefix + "pin2set, " +
					"Tarif="+pConnection.ProcedureParamPrefix + "tarif, " +
					"ModifyTime="+pConnection.ProcedureParamPrefix + "modifytime, " +
					"Location="+pConnection.ProcedureParamPrefix + "location, " +
					"Comment="+pConnection.ProcedureParamPrefix + "comment, " +
					"Extra="+pConnection.ProcedureParamPrefix + "extra, " +
					"PhoneNumber="+pConnection.ProcedureParamPrefix + "phonenumber " +
				"where ID="+pConnection.ProcedureParamPrefix + "___PKEY___");

			updateCommand.Params.Add("deleted", mDeleted);
			updateCommand.Params.Add("revision", mRevision);
			updateCommand.Params.Add("companyid", mCompanyID);
			updateCommand.Params.Add("trackerid", mTrackerID);
			updateCommand.Params.Add("number", mNumber);
			updateCommand.Params.Add("account", mAccount);
			updateCommand.Params.Add("pin1set", mPin1Set);
			updateCommand.Params.Add("pin2set", mPin2Set);
			updateCommand.Params.Add("tarif", mTarif);
			updateCommand.Params.Add("modifytime", mModifyTime);
			updateCommand.Params.Add("location", mLocation);
			updateCommand.Params.Add("comment", mComment);
			updateCommand.Params.Add("extra", mExtra);
			updateCommand.Params.Add("phonenumber", mPhoneNumber);
			// Added last but bound by name, so its position in the list does not have to follow
			// its place in the SQL text.
			updateCommand.Params.Add("___PKEY___", _mID);
			
			// No affected-row count is checked, so an update that matched no row still refreshes
			// the shadows below and sets the state to Normal.
			pConnection.Execute(updateCommand);

			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mTrackerID = mTrackerID;
			_mNumber = mNumber;
			_mAccount = mAccount;
			_mPin1Set = mPin1Set;
			_mPin2Set = mPin2Set;
			_mTarif = mTarif;
			_mModifyTime = mModifyTime;
			_mLocation = mLocation;
			_mComment = mComment;
			_mExtra = mExtra;
			_mPhoneNumber = mPhoneNumber;
 			__mRowState__ = ERowState.Normal;
		}
		#endregion

		/// <summary>
		/// Строковое представление строки в формате:
		/// образец col=val; col=val;
		/// </summary> 
		public override string ToString()
		{
			// Builds "col=val; " pairs in schema order. Null strings format as empty text.
			return String.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; TrackerID={4}; Number={5}; Account={6}; Pin1Set={7}; Pin2Set={8}; Tarif={9}; ModifyTime={10}; Location={11}; Comment={12}; Extra={13}; PhoneNumber={14}; ",
				mID,
				mDeleted,
				mRevision,
				mCompanyID,
				mTrackerID,
				mNumber,
				mAccount,
				mPin1Set,
				mPin2Set,
				mTarif,
				mModifyTime,
				mLocation,
				(mComment == null ? "" : (mComment.Length > 32 ? mComment.Substring(0, 32) : mComment)),
				(mExtra == null ? "" : (mExtra.Length > 32 ? mExtra.Substring(0, 32) : mExtra)),
				mPhoneNumber			);
		}

		/// <summary>
		///  Копирование строки в строку заданного типа
		/// </summary>
		public void CopyTo(TSimCardRow pTSimCardRow)
		{
			// Each property assignment calls Modify() on the target, and its shadow is then copied
			// straight across. The final row state assignment overwrites whatever those Modify()
			// calls set, so the target ends up as an exact copy.
			pTSimCardRow.ID = ID;
			pTSimCardRow._mID = this._mID;
			pTSimCardRow.Deleted = Deleted;
			pTSimCardRow._mDeleted = this._mDeleted;
			pTSimCardRow.Revision = Revision;
			pTSimCardRow._mRevision = this._mRevision;
			pTSimCardRow.CompanyID = CompanyID;
			pTSimCardRow._mCompanyID = this._mCompanyID;
			pTSimCardRow.TrackerID = TrackerID;
			pTSimCardRow._mTrackerID = this._mTrackerID;
			pTSimCardRow.Number = Number;
			pTSimCardRow._mNumber = this._mNumber;
			pTSimCardRow.Account = Account;
			pTSimCardRow._mAccount = this._mAccount;
			pTSimCardRow.Pin1Set = Pin1Set;
			pTSimCardRow._mPin1Set = this._mPin1Set;
			pTSimCardRow.Pin2Set = Pin2Set;
			pTSimCardRow._mPin2Set = this._mPin2Set;
			pTSimCardRow.Tarif = Tarif;
			pTSimCardRow._mTarif = this._mTarif;
			pTSimCardRow.ModifyTime = ModifyTime;
			pTSimCardRow._mModifyTime = this._mModifyTime;
			pTSimCardRow.Location = Location;
			pTSimCardRow._mLocation = this._mLocation;
			pTSimCardRow.Comment = Comment;
			pTSimCardRow._mComment = this._mComment;
			pTSimCardRow.Extra = Extra;
			pTSimCardRow._mExtra = this._mExtra;
			pTSimCardRow.PhoneNumber = PhoneNumber;
			pTSimCardRow._mPhoneNumber = this._mPhoneNumber;
			// RowTag is copied by assignment, so both rows refer to the same tag when it is a
			// reference type.
			pTSimCardRow.RowTag = RowTag;
			pTSimCardRow.__mRowState__ = __mRowState__;
		}

		/// <summary>
		///  Копирование строки в строку
		/// </summary>
		public void CopyTo(CRow pRow)
		{
			// Any other CRow type, or null, is ignored silently and nothing is copied.
			if(pRow is TSimCardRow)
				CopyTo((TSimCardRow) pRow);
		}

		/// <summary>
		///  Получить копию строки со значениями колонок на момент создания/последнего обновления
		/// </summary>
		public CRow GetOriginalRow()
		{
			// The object initializer goes through the property setters, which call Modify().
			// Setting __mRowState__ last, to Normal, overrides that. The shadow fields of the new row
			// stay at their defaults, so calling RevertChanges on the copy clears it.
			return new TSimCardRow()
			{
				ID = _mID,
				Deleted = _mDeleted,
				Revision = _mRevision,
				CompanyID = _mCompanyID,
				TrackerID = _mTrackerID,
				Number = _mNumber,
				Account = _mAccount,
				Pin1Set = _mPin1Set,
				Pin2Set = _mPin2Set,
				Tarif = _mTarif,
				ModifyTime = _mModifyTime,
				Location = _mLocation,
				Comment = _mComment,
				Extra = _mExtra,
				PhoneNumber = _mPhoneNumber,
				RowTag = RowTag,
				__mRowState__ = ERowState.Normal
			};
		}

		/// <summary>
		/// Reads the shadow value for a column, as loaded or last saved, boxed like the indexer. An
		/// unknown name throws a plain Exception, not the ArgumentException the indexer uses.
		/// </summary>
		public object GetOriginalValue(string pColName)
		{
			switch(pColName)
			{
				case "ID":
					return _mID;
				case "Deleted":
					return _mDeleted;
				case "Revision":
					return _mRevision;
				case "CompanyID":
					return _mCompanyID;
				case "TrackerID":
					return _mTrackerID;
				case "Number":
					return _mNumber;
				case "Account":
					return _mAccount;
				case "Pin1Set":
					return _mPin1Set;
				case "Pin2Set":
					return _mPin2Set;
				case "Tarif":
					return _mTarif;
				case "ModifyTime":
					return _mModifyTime;
				case "Location":
					return _mLocation;
				case "Comment":
					return _mComment;
				case "Extra":
					return _mExtra;
				case "PhoneNumber":
					return _mPhoneNumber;

				default:
					throw new Exception("Column " + pColName + " does not exists");
			}
		}

		#region ICloneable, IComparable
		/// <summary>
		/// Функция клонирования строки
		/// </summary>
		public object Clone()
		{
			// Goes through the copy constructor, so the clone carries the current values, the
			// shadows, RowTag and the row state.
			return new TSimCardRow(this);
		}

		/// <summary>
		/// Функция сравнения строк
		/// </summary>
		public int CompareTo(object pRow)
		{
			// Null, or an object of any other type, gives -1 without comparing anything.
			TSimCardRow XRow = pRow as TSimCardRow;
			if(XRow == null)
				return -1;

			// The result is the number of columns whose current values differ, from 0 to 15, not
			// an ordering. Two rows that differ only in Tarif and Comment give 2, and 0 means all
			// fifteen match. Strings compare by value and DateTime compares by ticks.
			int result = 0;
			if(this.ID != XRow.ID)
				result++;
			if(this.Deleted != XRow.Deleted)
				result++;
			if(this.Revision != XRow.Revision)
				result++;
			if(this.CompanyID != XRow.CompanyID)
				result++;
			if(this.TrackerID != XRow.TrackerID)
				result++;
			if(this.Number != XRow.Number)
				result++;
			if(this.Account != XRow.Account)
				result++;
			if(this.Pin1Set != XRow.Pin1Set)
				result++;
			if(this.Pin2Set != XRow.Pin2Set)
				result++;
			if(this.Tarif != XRow.Tarif)
				result++;
			if(this.ModifyTime != XRow.ModifyTime)
				result++;
			if(this.Location != XRow.Location)
				result++;
			if(this.Comment != XRow.Comment)
				result++;
			if(this.Extra != XRow.Extra)
				result++;
			if(this.PhoneNumber != XRow.PhoneNumber)
				result++;

			return result;
		}
		#endregion ICloneable, IComparable

		/// <summary>
		/// Takes the current values as the new originals and sets the state to Normal without
		/// touching the database. It is the same bookkeeping that Insert and Update do after a
		/// successful write.
		/// </summary>
		public override void MakeNormal()
		{
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mTrackerID = mTrackerID;
			_mNumber = mNumber;
			_mAccount = mAccount;
			_mPin1Set = mPin1Set;
			_mPin2Set = mPin2Set;
			_mTarif = mTarif;
			_mModifyTime = mModifyTime;
			_mLocation = mLocation;
			_mComment = mComment;
			_mExtra = mExtra;
			_mPhoneNumber = mPhoneNumber;
 			__mRowState__ = ERowState.Normal;
		}
		#region Методы реализующие интерфейс ISyncRow
		/// <summary>
		/// Explicit implementation, so it is reached only through an ISyncRow reference. It returns
		/// the base CRow state unchanged.
		/// </summary>
		ERowState ISyncRow.GetRowState()
		{
			return base.GetRowState();
		}
		#endregion
	}
}
