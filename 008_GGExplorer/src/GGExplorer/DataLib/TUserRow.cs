// file:        TUserRow.cs
// project:     GGExplorer (GGExplorer.DataLib)
// description: class for table: TUser
// version:     1.0.1
// IDE:         SharpDevelop 4.4.2 v7.0
// generated:   02.09.2017

using System;
using System.Data;
using System.Collections.ObjectModel;
using System.ComponentModel;
using gartenix.Core;
using gartenix.Data;

namespace GGExplorer.DataLib
{
	#region "Row class TUserRow"
	/// <summary>
	/// Holds one row of the TUser table. For each of its 25 columns it keeps two values: the
	/// current value, which callers edit through the properties or the string indexer, and an
	/// original snapshot of the value as last loaded, inserted, updated or accepted. Select,
	/// Insert, Update, Replace and Delete run against an IDataConnection. The parameterless
	/// overloads of these methods open a connection from CConnectionSource and dispose it when
	/// done. Insert and Update refresh the snapshot only after their command has executed.
	/// </summary>
	[Serializable]
	internal class TUserRow: CRow, ICloneable, IComparable, ISyncRow
	{
		#region "Field declarations"
		/// <summary>
		/// The current column values. The properties, the indexer, ToString, CompareTo and the
		/// column list written by Insert and Update all read or write these fields.
		/// </summary>
		private long mID;
		private bool mDeleted;
		private int mRevision;
		private long mCompanyID;
		private long mGroupID;
		private string mName;
		private string mDepartment;
		private string mPosition;
		private string mAddress;
		private string mPhone;
		private string mEmail;
		private string mLogin;
		private string mPassword;
		private bool mBlocked;
		private DateTime mLoginExpires;
		private DateTime mRegisterDate;
		private string mAdditional;
		private string mGUISettings;
		private long mHomeZoneID;
		private DateTime mHiringDate;
		private DateTime mBirthday;
		private short mExperienceTime;
		private bool mMustChangePass;
		private string mPhotoTxt;
		private DateTime mLastLogin;
		/// <summary>
		/// The original snapshot, one field per column. The reader constructor, Insert, Update and
		/// MakeNormal fill it from the current values. RevertChanges copies it back, GetOriginalRow
		/// and GetOriginalValue report it, and Update and Delete use _mID to find the database row.
		/// </summary>
		private long _mID;
		private bool _mDeleted;
		private int _mRevision;
		private long _mCompanyID;
		private long _mGroupID;
		private string _mName;
		private string _mDepartment;
		private string _mPosition;
		private string _mAddress;
		private string _mPhone;
		private string _mEmail;
		private string _mLogin;
		private string _mPassword;
		private bool _mBlocked;
		private DateTime _mLoginExpires;
		private DateTime _mRegisterDate;
		private string _mAdditional;
		private string _mGUISettings;
		private long _mHomeZoneID;
		private DateTime _mHiringDate;
		private DateTime _mBirthday;
		private short _mExperienceTime;
		private bool _mMustChangePass;
		private string _mPhotoTxt;
		private DateTime _mLastLogin;
		#endregion
		#region "Columns description"
		/// <summary>
		/// Schema of the 25 columns, in the same order as the fields and the Insert column list.
		/// The indexer, GetOriginalValue, the reader constructor and the SQL text match these names
		/// exactly, so a rename has to be made in all of those places at once.
		/// </summary>
		public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(
		new [] {
			new CColumnSchema("ID", EDataBaseTypes.Int64, "ID", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "Вилучений?", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "Компанія якої належить користувач", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("GroupID", EDataBaseTypes.Int64, "Група користувачів", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Name", EDataBaseTypes.String, "ПІБ", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Department", EDataBaseTypes.String, "Департамент", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Position", EDataBaseTypes.String, "Посада", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Address", EDataBaseTypes.Text, "Адреса", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Phone", EDataBaseTypes.String, "Телефон", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Email", EDataBaseTypes.String, "Електропошта", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Login", EDataBaseTypes.String, "Логін у систему", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Password", EDataBaseTypes.String, "Пароль (хеш)", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Blocked", EDataBaseTypes.Boolean, "Заблоковано?", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("LoginExpires", EDataBaseTypes.DateTime, "Коли логін буде заблоковано", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("RegisterDate", EDataBaseTypes.DateTime, "Дата реєстрації", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Additional", EDataBaseTypes.Text, "Додаткові дані", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("GUISettings", EDataBaseTypes.Text, "Налаштування зовнішнього вигляду програми (XML)", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("HomeZoneID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("HiringDate", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("Birthday", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("ExperienceTime", EDataBaseTypes.Int16, "Стаж (у місяцях)", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("MustChangePass", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("PhotoTxt", EDataBaseTypes.Text, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			new CColumnSchema("LastLogin", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
		});
		/// <summary>
		/// Returns the shared static collection, so every row hands out the same read-only
		/// instance.
		/// </summary>
		public ReadOnlyCollection<CColumnSchema> GetColumnSchema() { return ColumnsDescription; }
		#endregion
		
		#region "Constructors"
		/// <summary>
		/// Creates an empty row. The value-type fields take their language defaults, and the string
		/// fields stay null until they are set.
		/// </summary>
		public TUserRow()
		{
		}
		/// <summary>
		/// Fills both the current and the original fields from one record. A row read this way
		/// therefore starts with no pending changes, and RevertChanges on it has nothing to undo.
		/// </summary>
		[DataConstructor()]
		public TUserRow(IDataRecord pReader)
		{
			// Columns are matched by name, so the order of the record does not matter. A column
			// with an unknown name is skipped. If the record has two columns with the same name,
			// the later one wins. A column missing from the record leaves its field at the
			// default: strings stay null rather than "".
			for (int I = 0; I < pReader.FieldCount; I++)
			{
				// The comparisons below use ==, which is case-sensitive. A record column named
				// "id" matches none of them and is ignored.
				string colName = pReader.GetName(I);
				// ID: 
				if (colName == "ID")
				{
					// SQL NULL in a numeric column becomes 0. A stored 0 and a NULL therefore look
					// the same afterwards.
					mID = _mID = (pReader.IsDBNull(I) ? (long)0 : pReader.GetInt64(I));
					continue;
				}
				// Deleted: Вилучений?
				if (colName == "Deleted")
				{
					// A NULL flag reads as false. The && stops GetBoolean from being called on a
					// DBNull value.
					mDeleted = _mDeleted = (!pReader.IsDBNull(I) && pReader.GetBoolean(I));
					continue;
				}
				// Revision: Revision
				if (colName == "Revision")
				{
					mRevision = _mRevision = (pReader.IsDBNull(I) ? (int)0 : pReader.GetInt32(I));
					continue;
				}
				// CompanyID: Компанія якої належить користувач
				if (colName == "CompanyID")
				{
					mCompanyID = _mCompanyID = (pReader.IsDBNull(I) ? (long)0 : pReader.GetInt64(I));
					continue;
				}
				// GroupID: Група користувачів
				if (colName == "GroupID")
				{
					mGroupID = _mGroupID = (pReader.IsDBNull(I) ? (long)0 : pReader.GetInt64(I));
					continue;
				}
				// Name: ПІБ
				if (colName == "Name")
				{
					// A NULL text column becomes "". For example, a NULL Name gives mName == "",
					// while a record with no Name column at all leaves mName null.
					mName = _mName = (pReader.IsDBNull(I) ? "" : pReader.GetString(I));
					continue;
				}
				// Department: Департамент
				if (colName == "Department")
				{
					mDepartment = _mDepartment = (pReader.IsDBNull(I) ? "" : pReader.GetString(I));
					continue;
				}
				// Position: Посада
				if (colName == "Position")
				{
					mPosition = _mPosition = (pReader.IsDBNull(I) ? "" : pReader.GetString(I));
					continue;
				}
				// Address: Адреса
				if (colName == "Address")
				{
					mAddress = _mAddress = (pReader.IsDBNull(I) ? "" : pReader.GetString(I));
					continue;
				}
				// Phone: Телефон
				if (colName == "Phone")
				{
					mPhone = _mPhone = (pReader.IsDBNull(I) ? "" : pReader.GetString(I));
					continue;
				}
				// Email: Електропошта
				if (colName == "Email")
				{
					mEmail = _mEmail = (pReader.IsDBNull(I) ? "" : pReader.GetString(I));
					continue;
				}
				// Login: Логін у систему
				if (colName == "Login")
				{
					mLogin = _mLogin = (pReader.IsDBNull(I) ? "" : pReader.GetString(I));
					continue;
				}
				// Password: Пароль (хеш)
				if (colName == "Password")
				{
					mPassword = _mPassword = (pReader.IsDBNull(I) ? "" : pReader.GetString(I));
					continue;
				}
				// Blocked: Заблоковано?
				if (colName == "Blocked")
				{
					mBlocked = _mBlocked = (!pReader.IsDBNull(I) && pReader.GetBoolean(I));
					continue;
				}
				// LoginExpires: Коли логін буде заблоковано
				if (colName == "LoginExpires")
				{
					// A NULL date becomes DateTime.MinValue. Insert and Update send that value
					// back unchanged, not as NULL.
					mLoginExpires = _mLoginExpires = (pReader.IsDBNull(I) ? DateTime.MinValue : pReader.GetDateTime(I));
					continue;
				}
				// RegisterDate: Дата реєстрації
				if (colName == "RegisterDate")
				{
					mRegisterDate = _mRegisterDate = (pReader.IsDBNull(I) ? DateTime.MinValue : pReader.GetDateTime(I));
					continue;
				}
				// Additional: Додаткові дані
				if (colName == "Additional")
				{
					mAdditional = _mAdditional = (pReader.IsDBNull(I) ? "" : pReader.GetString(I));
					continue;
				}
				// GUISettings: Налаштування зовнішнього вигляду програми (XML)
				if (colName == "GUISettings")
				{
					mGUISettings = _mGUISettings = (pReader.IsDBNull(I) ? "" : pReader.GetString(I));
					continue;
				}
				// HomeZoneID: 
				if (colName == "HomeZoneID")
				{
					mHomeZoneID = _mHomeZoneID = (pReader.IsDBNull(I) ? (long)0 : pReader.GetInt64(I));
					continue;
				}
				// HiringDate: 
				if (colName == "HiringDate")
				{
					mHiringDate = _mHiringDate = (pReader.IsDBNull(I) ? DateTime.MinValue : pReader.GetDateTime(I));
					continue;
				}
				// Birthday: 
				if (colName == "Birthday")
				{
					mBirthday = _mBirthday = (pReader.IsDBNull(I) ? DateTime.MinValue : pReader.GetDateTime(I));
					continue;
				}
				// ExperienceTime: Стаж (у місяцях)
				if (colName == "ExperienceTime")
				{
					mExperienceTime = _mExperienceTime = (pReader.IsDBNull(I) ? (short)0 : pReader.GetInt16(I));
					continue;
				}
				// MustChangePass: 
				if (colName == "MustChangePass")
				{
					mMustChangePass = _mMustChangePass = (!pReader.IsDBNull(I) && pReader.GetBoolean(I));
					continue;
				}
				// PhotoTxt: 
				if (colName == "PhotoTxt")
				{
					mPhotoTxt = _mPhotoTxt = (pReader.IsDBNull(I) ? "" : pReader.GetString(I));
					continue;
				}
				// LastLogin: 
				if (colName == "LastLogin")
				{
					mLastLogin = _mLastLogin = (pReader.IsDBNull(I) ? DateTime.MinValue : pReader.GetDateTime(I));
					continue;
				}
			}
			// This runs after the loop, so the row is marked Normal even when the record supplied
			// only some of the columns.
			__mRowState__ = ERowState.Normal;
		}
		/// <summary>
		/// Copy constructor used by Clone. It takes both the current and the original values, plus
		/// RowTag and the row state of the source.
		/// </summary>
		public TUserRow(TUserRow pRow)
		{
			// CopyTo goes through the property setters, which call Modify. Its last step then sets
			// the row state from the source, so the copy ends up in the same state as the source.
			pRow.CopyTo(this);
		}
		#endregion
		
		#region "Properties"
		/// <summary>
		/// ID</summary>
		/// <returns>
		/// value of mID</returns>
		[Browsable(false)]
		[Description("ID")]
		[Category("")]
		[ReadOnly(false)]
		public long ID
		{
			get { return mID; }
			// Modify is called before the value is stored and whatever the new value is, including
			// a value equal to the old one. All 25 property setters follow this pattern.
			set { Modify(); mID = value; }
		}
		/// <summary>
		/// Вилучений?</summary>
		/// <returns>
		/// value of mDeleted</returns>
		[Browsable(false)]
		[Description("Вилучений?")]
		[Category("")]
		[ReadOnly(false)]
		public bool Deleted
		{
			get { return mDeleted; }
			set { Modify(); mDeleted = value; }
		}
		/// <summary>
		/// Revision</summary>
		/// <returns>
		/// value of mRevision</returns>
		[Browsable(false)]
		[Description("Revision")]
		[Category("")]
		[ReadOnly(false)]
		public int Revision
		{
			get { return mRevision; }
			set { Modify(); mRevision = value; }
		}
		/// <summary>
		/// Компанія якої належить користувач</summary>
		/// <returns>
		/// value of mCompanyID</returns>
		[Browsable(false)]
		[Description("Компанія якої належить користувач")]
		[Category("")]
		[ReadOnly(false)]
		public long CompanyID
		{
			get { return mCompanyID; }
			set { Modify(); mCompanyID = value; }
		}
		/// <summary>
		/// Група користувачів</summary>
		/// <returns>
		/// value of mGroupID</returns>
		[Browsable(false)]
		[Description("Група користувачів")]
		[Category("")]
		[ReadOnly(false)]
		public long GroupID
		{
			get { return mGroupID; }
			set { Modify(); mGroupID = value; }
		}
		/// <summary>
		/// ПІБ</summary>
		/// <returns>
		/// value of mName</returns>
		[Browsable(false)]
		[Description("ПІБ")]
		[Category("")]
		[ReadOnly(false)]
		public string Name
		{
			get { return mName; }
			set { Modify(); mName = value; }
		}
		/// <summary>
		/// Департамент</summary>
		/// <returns>
		/// value of mDepartment</returns>
		[Browsable(false)]
		[Description("Департамент")]
		[Category("")]
		[ReadOnly(false)]
		public string Department
		{
			get { return mDepartment; }
			set { Modify(); mDepartment = value; }
		}
		/// <summary>
		/// Посада</summary>
		/// <returns>
		/// value of mPosition</returns>
		[Browsable(false)]
		[Description("Посада")]
		[Category("")]
		[ReadOnly(false)]
		public string Position
		{
			get { return mPosition; }
			set { Modify(); mPosition = value; }
		}
		/// <summary>
		/// Адреса</summary>
		/// <returns>
		/// value of mAddress</returns>
		[Browsable(false)]
		[Description("Адреса")]
		[Category("")]
		[ReadOnly(false)]
		public string Address
		{
			get { return mAddress; }
			set { Modify(); mAddress = value; }
		}
		/// <summary>
		/// Телефон</summary>
		/// <returns>
		/// value of mPhone</returns>
		[Browsable(false)]
		[Description("Телефон")]
		[Category("")]
		[ReadOnly(false)]
		public string Phone
		{
			get { return mPhone; }
			set { Modify(); mPhone = value; }
		}
		/// <summary>
		/// Електропошта</summary>
		/// <returns>
		/// value of mEmail</returns>
		[Browsable(false)]
		[Description("Електропошта")]
		[Category("")]
		[ReadOnly(false)]
		public string Email
		{
			get { return mEmail; }
			set { Modify(); mEmail = value; }
		}
		/// <summary>
		/// Логін у систему</summary>
		/// <returns>
		/// value of mLogin</returns>
		[Browsable(false)]
		[Description("Логін у систему")]
		[Category("")]
		[ReadOnly(false)]
		public string Login
		{
			get { return mLogin; }
			set { Modify(); mLogin = value; }
		}
		/// <summary>
		/// Пароль (хеш)</summary>
		/// <returns>
		/// value of mPassword</returns>
		[Browsable(false)]
		[Description("Пароль (хеш)")]
		[Category("")]
		[ReadOnly(false)]
		public string Password
		{
			get { return mPassword; }
			set { Modify(); mPassword = value; }
		}
		/// <summary>
		/// Заблоковано?</summary>
		/// <returns>
		/// value of mBlocked</returns>
		[Browsable(false)]
		[Description("Заблоковано?")]
		[Category("")]
		[ReadOnly(false)]
		public bool Blocked
		{
			get { return mBlocked; }
			set { Modify(); mBlocked = value; }
		}
		/// <summary>
		/// Коли логін буде заблоковано</summary>
		/// <returns>
		/// value of mLoginExpires</returns>
		[Browsable(false)]
		[Description("Коли логін буде заблоковано")]
		[Category("")]
		[ReadOnly(false)]
		public DateTime LoginExpires
		{
			get { return mLoginExpires; }
			set { Modify(); mLoginExpires = value; }
		}
		/// <summary>
		/// Дата реєстрації</summary>
		/// <returns>
		/// value of mRegisterDate</returns>
		[Browsable(false)]
		[Description("Дата реєстрації")]
		[Category("")]
		[ReadOnly(false)]
		public DateTime RegisterDate
		{
			get { return mRegisterDate; }
			set { Modify(); mRegisterDate = value; }
		}
		/// <summary>
		/// Додаткові дані</summary>
		/// <returns>
		/// value of mAdditional</returns>
		[Browsable(false)]
		[Description("Додаткові дані")]
		[Category("")]
		[ReadOnly(false)]
		public string Additional
		{
			get { return mAdditional; }
			set { Modify(); mAdditional = value; }
		}
		/// <summary>
		/// Налаштування зовнішнього вигляду програми (XML)</summary>
		/// <returns>
		/// value of mGUISettings</returns>
		[Browsable(false)]
		[Description("Налаштування зовнішнього вигляду програми (XML)")]
		[Category("")]
		[ReadOnly(false)]
		public string GUISettings
		{
			get { return mGUISettings; }
			set { Modify(); mGUISettings = value; }
		}
		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public long HomeZoneID
		{
			get { return mHomeZoneID; }
			set { Modify(); mHomeZoneID = value; }
		}
		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public DateTime HiringDate
		{
			get { return mHiringDate; }
			set { Modify(); mHiringDate = value; }
		}
		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public DateTime Birthday
		{
			get { return mBirthday; }
			set { Modify(); mBirthday = value; }
		}
		/// <summary>
		/// Стаж (у місяцях)</summary>
		/// <returns>
		/// value of mExperienceTime</returns>
		[Browsable(false)]
		[Description("Стаж (у місяцях)")]
		[Category("")]
		[ReadOnly(false)]
		public short ExperienceTime
		{
			get { return mExperienceTime; }
			set { Modify(); mExperienceTime = value; }
		}
		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public bool MustChangePass
		{
			get { return mMustChangePass; }
			set { Modify(); mMustChangePass = value; }
		}
		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public string PhotoTxt
		{
			get { return mPhotoTxt; }
			set { Modify(); mPhotoTxt = value; }
		}
		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public DateTime LastLogin
		{
			get { return mLastLogin; }
			set { Modify(); mLastLogin = value; }
		}
		#endregion
		
		#region "Item access"
		/// <summary>
		/// Gives access to a column by its name. Getting a value-type column boxes it, for example
		/// this["ID"] returns a boxed long.
		/// </summary>
		public Object this[String pColName]
		{
			get 
			{
				// The column names are case-sensitive. "id" falls through to the default case and
				// throws.
				switch (pColName)
				{
					case "ID": return mID;
					case "Deleted": return mDeleted;
					case "Revision": return mRevision;
					case "CompanyID": return mCompanyID;
					case "GroupID": return mGroupID;
					case "Name": return mName;
					case "Department": return mDepartment;
					case "Position": return mPosition;
					case "Address": return mAddress;
					case "Phone": return mPhone;
					case "Email": return mEmail;
					case "Login": return mLogin;
					case "Password": return mPassword;
					case "Blocked": return mBlocked;
					case "LoginExpires": return mLoginExpires;
					case "RegisterDate": return mRegisterDate;
					case "Additional": return mAdditional;
					case "GUISettings": return mGUISettings;
					case "HomeZoneID": return mHomeZoneID;
					case "HiringDate": return mHiringDate;
					case "Birthday": return mBirthday;
					case "ExperienceTime": return mExperienceTime;
					case "MustChangePass": return mMustChangePass;
					case "PhotoTxt": return mPhotoTxt;
					case "LastLogin": return mLastLogin;
					// An unknown name throws ArgumentException. GetOriginalValue throws a plain
					// Exception in the same case.
					default: throw new ArgumentException("Column with name " + pColName + " does not exists");
				}
			}
			// The setter writes the current field directly. The properties are the path that calls
			// Modify.
			set
			{
				switch (pColName)
				{
					// These are unboxing casts, so the boxed type must match exactly. Setting "ID"
					// with a boxed int 5 throws InvalidCastException; it has to be 5L. A null
					// value throws for value-type columns, while the string columns accept null.
					case "ID": mID = (long)value; break;
					case "Deleted": mDeleted = (bool)value; break;
					case "Revision": mRevision = (int)value; break;
					case "CompanyID": mCompanyID = (long)value; break;
					case "GroupID": mGroupID = (long)value; break;
					case "Name": mName = (string)value; break;
					case "Department": mDepartment = (string)value; break;
					case "Position": mPosition = (string)value; break;
					case "Address": mAddress = (string)value; break;
					case "Phone": mPhone = (string)value; break;
					case "Email": mEmail = (string)value; break;
					case "Login": mLogin = (string)value; break;
					case "Password": mPassword = (string)value; break;
					case "Blocked": mBlocked = (bool)value; break;
					case "LoginExpires": mLoginExpires = (DateTime)value; break;
					case "RegisterDate": mRegisterDate = (DateTime)value; break;
					case "Additional": mAdditional = (string)value; break;
					case "GUISettings": mGUISettings = (string)value; break;
					case "HomeZoneID": mHomeZoneID = (long)value; break;
					case "HiringDate": mHiringDate = (DateTime)value; break;
					case "Birthday": mBirthday = (DateTime)value; break;
					case "ExperienceTime": mExperienceTime = (short)value; break;
					case "MustChangePass": mMustChangePass = (bool)value; break;
					case "PhotoTxt": mPhotoTxt = (string)value; break;
					case "LastLogin": mLastLogin = (DateTime)value; break;
					// A column name that is not listed throws before anything is assigned, so the
					// row is left unchanged.
					default: throw new ArgumentException("Column with name " + pColName + " does not exists");
				}
			}

		}
		#endregion
		#region "RevertChanges"
		/// <summary>
		/// Puts each of the 25 current fields back to its value in the original snapshot, undoing
		/// edits made since the row was last loaded, saved or accepted with MakeNormal.
		/// </summary>
		public override void RevertChanges()
		{
			 mID = _mID; 
			 mDeleted = _mDeleted; 
			 mRevision = _mRevision; 
			 mCompanyID = _mCompanyID; 
			 mGroupID = _mGroupID; 
			 mName = _mName; 
			 mDepartment = _mDepartment; 
			 mPosition = _mPosition; 
			 mAddress = _mAddress; 
			 mPhone = _mPhone; 
			 mEmail = _mEmail; 
			 mLogin = _mLogin; 
			 mPassword = _mPassword; 
			 mBlocked = _mBlocked; 
			 mLoginExpires = _mLoginExpires; 
			 mRegisterDate = _mRegisterDate; 
			 mAdditional = _mAdditional; 
			 mGUISettings = _mGUISettings; 
			 mHomeZoneID = _mHomeZoneID; 
			 mHiringDate = _mHiringDate; 
			 mBirthday = _mBirthday; 
			 mExperienceTime = _mExperienceTime; 
			 mMustChangePass = _mMustChangePass; 
			 mPhotoTxt = _mPhotoTxt; 
			 mLastLogin = _mLastLogin; 
		}
		#endregion
		#region "SelectRow"
		/// <summary>
		/// Fetches the row with the given ID. It uses a connection from
		/// CConnectionSource.GetConnection(true), and the using block disposes that connection even
		/// if the query throws.
		/// </summary>
		public CRow SelectRow(long pID)
		{
			// This overload asks for the connection with true, while Delete, Insert, Replace and
			// Update pass false.
			using (IDataConnection Con = CConnectionSource.GetConnection(true))
			{
				return SelectRow(Con, pID);
			}
		}
		
		/// <summary>
		/// Loads the TUser row whose ID equals pID on the given connection. The current object is
		/// not changed; a new TUserRow is returned. The connection is not disposed here, because
		/// the caller owns it.
		/// </summary>
		public CRow SelectRow(IDataConnection pConnection, long pID)
			{
			// The key goes in as a named parameter. The connection's ProcedureParamPrefix is
			// placed in front of the placeholder name so the SQL matches what the connection's
			// provider expects.
			string txt = "select * from TUser where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___";
		    CSqlCommand Command = new CSqlCommand(txt);
		    // The parameter is added without the prefix. The prefix only appears in the SQL text,
		    // the same way Insert and Update add their parameters.
		    Command.Params.Add("___PKEY___", pID);
		        CEventList<TUserRow> lst;
		        lst = pConnection.Query<TUserRow>(Command);
		        // Returns the first row found, or null when no row matches. Replace relies on that
		        // null. If several rows share the ID, only the first is returned.
		        return (lst.Count > 0) ? lst[0] : null;
		}
		#endregion
		#region "Delete"
		/// <summary>
		/// Deletes this row's database record using a new connection, which is disposed afterwards.
		/// </summary>
		public override void Delete()
		{
			using (IDataConnection Con = CConnectionSource.GetConnection(false))
			{
			Delete(Con);
			}
		}
		
		/// <summary>
		/// Deletes by the original key _mID, not the current ID. A row whose ID was edited but not
		/// saved still deletes the record it was loaded from.
		/// </summary>
		public override void Delete(IDataConnection pConnection)
			{
		    string txt = "delete from TUser where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___";
		    CSqlCommand Command = new CSqlCommand(txt);
		    Command.Params.Add("___PKEY___", _mID);
		
		    // The in-memory fields and the row state are not changed here. The object keeps its
		    // values after the record is gone.
		    pConnection.Execute(Command);
		}
		#endregion
		#region "Insert"
		/// <summary>
		/// Inserts this row's current values using a new connection, which is disposed afterwards.
		/// </summary>
		public override void Insert()
		{
			using (IDataConnection Con = CConnectionSource.GetConnection(false))
			{
			Insert(Con);
			}
		}
		
		/// <summary>
		/// Writes all 25 current values, including ID, as a new record. On success the snapshot is
		/// replaced by those values and the row becomes Normal.
		/// </summary>
		public override void Insert(IDataConnection pConnection)
			{
		    // String.Format replaces every {0} with the connection's parameter prefix. Each
		    // placeholder therefore becomes that prefix followed by the lower-case column name,
		    // and the names added below must match them.
		    string txt = string.Format("insert into TUser (ID, Deleted, Revision, CompanyID, GroupID, Name, Department, Position, Address, Phone, Email, Login, Password, Blocked, LoginExpires, RegisterDate, Additional, GUISettings, HomeZoneID, HiringDate, Birthday, ExperienceTime, MustChangePass, PhotoTxt, LastLogin) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}groupid, {0}name, {0}department, {0}position, {0}address, {0}phone, {0}email, {0}login, {0}password, {0}blocked, {0}loginexpires, {0}registerdate, {0}additional, {0}guisettings, {0}homezoneid, {0}hiringdate, {0}birthday, {0}experiencetime, {0}mustchangepass, {0}phototxt, {0}lastlogin)", pConnection.ProcedureParamPrefix);
		    CSqlCommand Command = new CSqlCommand(txt);
			// Parameters are added in the same order as the column list. The names are lower-case,
			// without the prefix.
			Command.Params.Add("id", mID);
			Command.Params.Add("deleted", mDeleted);
			Command.Params.Add("revision", mRevision);
			Command.Params.Add("companyid", mCompanyID);
			Command.Params.Add("groupid", mGroupID);
			Command.Params.Add("name", mName);
			Command.Params.Add("department", mDepartment);
			Command.Params.Add("position", mPosition);
			Command.Params.Add("address", mAddress);
			Command.Params.Add("phone", mPhone);
			Command.Params.Add("email", mEmail);
			Command.Params.Add("login", mLogin);
			Command.Params.Add("password", mPassword);
			Command.Params.Add("blocked", mBlocked);
			Command.Params.Add("loginexpires", mLoginExpires);
			Command.Params.Add("registerdate", mRegisterDate);
			Command.Params.Add("additional", mAdditional);
			Command.Params.Add("guisettings", mGUISettings);
			Command.Params.Add("homezoneid", mHomeZoneID);
			Command.Params.Add("hiringdate", mHiringDate);
			Command.Params.Add("birthday", mBirthday);
			Command.Params.Add("experiencetime", mExperienceTime);
			Command.Params.Add("mustchangepass", mMustChangePass);
			Command.Params.Add("phototxt", mPhotoTxt);
			Command.Params.Add("lastlogin", mLastLogin);
		
		    // If Execute throws, the statements below do not run. The snapshot and the row state
		    // then stay as they were, so the row still shows its unsaved values.
		    pConnection.Execute(Command);
		
		    // Only now that the record exists are the current values accepted as the original. A
		    // following Update will then find the record by this ID.
		    _mID = mID; 
		    _mDeleted = mDeleted; 
		    _mRevision = mRevision; 
		    _mCompanyID = mCompanyID; 
		    _mGroupID = mGroupID; 
		    _mName = mName; 
		    _mDepartment = mDepartment; 
		    _mPosition = mPosition; 
		    _mAddress = mAddress; 
		    _mPhone = mPhone; 
		    _mEmail = mEmail; 
		    _mLogin = mLogin; 
		    _mPassword = mPassword; 
		    _mBlocked = mBlocked; 
		    _mLoginExpires = mLoginExpires; 
		    _mRegisterDate = mRegisterDate; 
		    _mAdditional = mAdditional; 
		    _mGUISettings = mGUISettings; 
		    _mHomeZoneID = mHomeZoneID; 
		    _mHiringDate = mHiringDate; 
		    _mBirthday = mBirthday; 
		    _mExperienceTime = mExperienceTime; 
		    _mMustChangePass = mMustChangePass; 
		    _mPhotoTxt = mPhotoTxt; 
		    _mLastLogin = mLastLogin; 
		    // Marks the row as matching the database after the snapshot has been copied.
		    __mRowState__ = ERowState.Normal;
		}
		#endregion
		#region "Replace"
		/// <summary>
		/// Inserts or updates this row using a new connection, which is disposed afterwards.
		/// </summary>
		public override void Replace()
		{
			using (IDataConnection Con = CConnectionSource.GetConnection(false))
			{
			Replace(Con);
			}
		}
		
		public override void Replace(IDataConnection pConnection)
			{
		    // The existence check uses the current ID, while Update matches on the original _mID,
		    // so _mID is set to the current ID first.
		    if (SelectRow(pConnection, ID) == null)
		        Insert(pConnection);
		    else { _mID = mID; Update(pConnection); }
		}
		#endregion
		#region "Update"
		/// <summary>
		/// Updates this row's record using a new connection, which is disposed afterwards.
		/// </summary>
		public override void Update()
		{
			using (IDataConnection Con = CConnectionSource.GetConnection(false))
			{
			Update(Con);
			}
		}
		
		/// <summary>
		/// Writes the 24 non-key columns to the record whose ID equals the original _mID. It then
		/// accepts the current values as the new snapshot and marks the row Normal.
		/// </summary>
		public override void Update(IDataConnection pConnection)
			{
		    // ID does not appear in the set list. The where clause uses the separate ___PKEY___
		    // parameter, which holds the original key.
		    string txt = string.Format("update TUser set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, GroupID={0}groupid, Name={0}name, Department={0}department, Position={0}position, Address={0}address, Phone={0}phone, Email={0}email, Login={0}login, Password={0}password, Blocked={0}blocked, LoginExpires={0}loginexpires, RegisterDate={0}registerdate, Additional={0}additional, GUISettings={0}guisettings, HomeZoneID={0}homezoneid, HiringDate={0}hiringdate, Birthday={0}birthday, ExperienceTime={0}experiencetime, MustChangePass={0}mustchangepass, PhotoTxt={0}phototxt, LastLogin={0}lastlogin where ID={0}___PKEY___", pConnection.ProcedureParamPrefix);
		
		    CSqlCommand Command = new CSqlCommand(txt);
			Command.Params.Add("deleted", mDeleted);
			Command.Params.Add("revision", mRevision);
			Command.Params.Add("companyid", mCompanyID);
			Command.Params.Add("groupid", mGroupID);
			Command.Params.Add("name", mName);
			Command.Params.Add("department", mDepartment);
			Command.Params.Add("position", mPosition);
			Command.Params.Add("address", mAddress);
			Command.Params.Add("phone", mPhone);
			Command.Params.Add("email", mEmail);
			Command.Params.Add("login", mLogin);
			Command.Params.Add("password", mPassword);
			Command.Params.Add("blocked", mBlocked);
			Command.Params.Add("loginexpires", mLoginExpires);
			Command.Params.Add("registerdate", mRegisterDate);
			Command.Params.Add("additional", mAdditional);
			Command.Params.Add("guisettings", mGUISettings);
			Command.Params.Add("homezoneid", mHomeZoneID);
			Command.Params.Add("hiringdate", mHiringDate);
			Command.Params.Add("birthday", mBirthday);
			Command.Params.Add("experiencetime", mExperienceTime);
			Command.Params.Add("mustchangepass", mMustChangePass);
			Command.Params.Add("phototxt", mPhotoTxt);
			Command.Params.Add("lastlogin", mLastLogin);
			// The key parameter is _mID, the ID as it was when the row was last loaded or saved.
			// If ID was edited since then, this still finds the record that was loaded.
			Command.Params.Add("___PKEY___", _mID);
		
		    pConnection.Execute(Command);
		
		    // If Execute throws, these statements do not run, and the snapshot and row state keep
		    // their previous values.
		    _mID = mID; 
		    _mDeleted = mDeleted; 
		    _mRevision = mRevision; 
		    _mCompanyID = mCompanyID; 
		    _mGroupID = mGroupID; 
		    _mName = mName; 
		    _mDepartment = mDepartment; 
		    _mPosition = mPosition; 
		    _mAddress = mAddress; 
		    _mPhone = mPhone; 
		    _mEmail = mEmail; 
		    _mLogin = mLogin; 
		    _mPassword = mPassword; 
		    _mBlocked = mBlocked; 
		    _mLoginExpires = mLoginExpires; 
		    _mRegisterDate = mRegisterDate; 
		    _mAdditional = mAdditional; 
		    _mGUISettings = mGUISettings; 
		    _mHomeZoneID = mHomeZoneID; 
		    _mHiringDate = mHiringDate; 
		    _mBirthday = mBirthday; 
		    _mExperienceTime = mExperienceTime; 
		    _mMustChangePass = mMustChangePass; 
		    _mPhotoTxt = mPhotoTxt; 
		    _mLastLogin = mLastLogin; 
		    __mRowState__ = ERowState.Normal;
		}
		#endregion
		#region "Other methods"
		/// <summary>
		/// Builds a single-line "Name=value; " summary of all 25 current values. It is suited to
		/// logs and debugging.
		/// </summary>
		public override string ToString()
		{
			// Address, Additional, GUISettings and PhotoTxt are cut to their first 32 characters,
			// and null becomes "". For example, a 40-character address shows only its first 32
			// characters. The other strings are printed as they are, and DateTime values use the
			// current culture's default format.
			return string.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; GroupID={4}; Name={5}; Department={6}; Position={7}; Address={8}; Phone={9}; Email={10}; Login={11}; Password={12}; Blocked={13}; LoginExpires={14}; RegisterDate={15}; Additional={16}; GUISettings={17}; HomeZoneID={18}; HiringDate={19}; Birthday={20}; ExperienceTime={21}; MustChangePass={22}; PhotoTxt={23}; LastLogin={24}; ", mID, mDeleted, mRevision, mCompanyID, mGroupID, mName, mDepartment, mPosition, mAddress == null ? "" : (mAddress.Length>32 ? mAddress.Substring(0, 32) : mAddress), mPhone, mEmail, mLogin, mPassword, mBlocked, mLoginExpires, mRegisterDate, mAdditional == null ? "" : (mAdditional.Length>32 ? mAdditional.Substring(0, 32) : mAdditional), mGUISettings == null ? "" : (mGUISettings.Length>32 ? mGUISettings.Substring(0, 32) : mGUISettings), mHomeZoneID, mHiringDate, mBirthday, mExperienceTime, mMustChangePass, mPhotoTxt == null ? "" : (mPhotoTxt.Length>32 ? mPhotoTxt.Substring(0, 32) : mPhotoTxt), mLastLogin);
		}
		/// <summary>
		/// Copies every current and original value, RowTag and the row state into the target. The
		/// target ends up equal to this row in content and in state.
		/// </summary>
		public void CopyTo(TUserRow pTUserRow)
		{
			// The current value goes through the target's property setter, which calls Modify. The
			// original value goes straight into the private field, which CopyTo can reach because
			// both objects are TUserRow.
			pTUserRow.ID = this.ID;
			pTUserRow._mID = this._mID;
			pTUserRow.Deleted = this.Deleted;
			pTUserRow._mDeleted = this._mDeleted;
			pTUserRow.Revision = this.Revision;
			pTUserRow._mRevision = this._mRevision;
			pTUserRow.CompanyID = this.CompanyID;
			pTUserRow._mCompanyID = this._mCompanyID;
			pTUserRow.GroupID = this.GroupID;
			pTUserRow._mGroupID = this._mGroupID;
			pTUserRow.Name = this.Name;
			pTUserRow._mName = this._mName;
			pTUserRow.Department = this.Department;
			pTUserRow._mDepartment = this._mDepartment;
			pTUserRow.Position = this.Position;
			pTUserRow._mPosition = this._mPosition;
			pTUserRow.Address = this.Address;
			pTUserRow._mAddress = this._mAddress;
			pTUserRow.Phone = this.Phone;
			pTUserRow._mPhone = this._mPhone;
			pTUserRow.Email = this.Email;
			pTUserRow._mEmail = this._mEmail;
			pTUserRow.Login = this.Login;
			pTUserRow._mLogin = this._mLogin;
			pTUserRow.Password = this.Password;
			pTUserRow._mPassword = this._mPassword;
			pTUserRow.Blocked = this.Blocked;
			pTUserRow._mBlocked = this._mBlocked;
			pTUserRow.LoginExpires = this.LoginExpires;
			pTUserRow._mLoginExpires = this._mLoginExpires;
			pTUserRow.RegisterDate = this.RegisterDate;
			pTUserRow._mRegisterDate = this._mRegisterDate;
			pTUserRow.Additional = this.Additional;
			pTUserRow._mAdditional = this._mAdditional;
			pTUserRow.GUISettings = this.GUISettings;
			pTUserRow._mGUISettings = this._mGUISettings;
			pTUserRow.HomeZoneID = this.HomeZoneID;
			pTUserRow._mHomeZoneID = this._mHomeZoneID;
			pTUserRow.HiringDate = this.HiringDate;
			pTUserRow._mHiringDate = this._mHiringDate;
			pTUserRow.Birthday = this.Birthday;
			pTUserRow._mBirthday = this._mBirthday;
			pTUserRow.ExperienceTime = this.ExperienceTime;
			pTUserRow._mExperienceTime = this._mExperienceTime;
			pTUserRow.MustChangePass = this.MustChangePass;
			pTUserRow._mMustChangePass = this._mMustChangePass;
			pTUserRow.PhotoTxt = this.PhotoTxt;
			pTUserRow._mPhotoTxt = this._mPhotoTxt;
			pTUserRow.LastLogin = this.LastLogin;
			pTUserRow._mLastLogin = this._mLastLogin;
			// RowTag is copied as it is. If it holds a reference type, both rows share the same
			// object.
			pTUserRow.RowTag = this.RowTag;
			// This is the last step, so the state from the source replaces any state change made
			// by the Modify calls in the setters above.
			pTUserRow.__mRowState__ = __mRowState__;
		}
		/// <summary>
		/// Overload for callers that only have a CRow. A row of any other type is ignored without
		/// an error.
		/// </summary>
		public void CopyTo(CRow pRow)
		{
			if (pRow is TUserRow) CopyTo((TUserRow)pRow);
		}
		/// <summary>
		/// Returns a new TUserRow whose current values are this row's original snapshot. It shows
		/// the row as it was last loaded or saved.
		/// </summary>
		public CRow GetOriginalRow()
		{
			// The new row's own original fields are not set here. They stay at their defaults (0,
			// false, null, DateTime.MinValue), while its current fields receive the snapshot
			// values.
			var origRow = new TUserRow();
			origRow.ID = _mID; 
			origRow.Deleted = _mDeleted; 
			origRow.Revision = _mRevision; 
			origRow.CompanyID = _mCompanyID; 
			origRow.GroupID = _mGroupID; 
			origRow.Name = _mName; 
			origRow.Department = _mDepartment; 
			origRow.Position = _mPosition; 
			origRow.Address = _mAddress; 
			origRow.Phone = _mPhone; 
			origRow.Email = _mEmail; 
			origRow.Login = _mLogin; 
			origRow.Password = _mPassword; 
			origRow.Blocked = _mBlocked; 
			origRow.LoginExpires = _mLoginExpires; 
			origRow.RegisterDate = _mRegisterDate; 
			origRow.Additional = _mAdditional; 
			origRow.GUISettings = _mGUISettings; 
			origRow.HomeZoneID = _mHomeZoneID; 
			origRow.HiringDate = _mHiringDate; 
			origRow.Birthday = _mBirthday; 
			origRow.ExperienceTime = _mExperienceTime; 
			origRow.MustChangePass = _mMustChangePass; 
			origRow.PhotoTxt = _mPhotoTxt; 
			origRow.LastLogin = _mLastLogin; 
			// The new row shares this row's RowTag.
			origRow.RowTag = RowTag;
			// This is set last, so the Modify calls made by the setters above leave the returned
			// row as Normal.
			origRow.__mRowState__ = ERowState.Normal;
			return origRow;	
		}
		/// <summary>
		/// Looks up a single column of the original snapshot by its exact, case-sensitive name.
		/// Value types are returned boxed.
		/// </summary>
		public object GetOriginalValue(string pColName)
		{
			switch (pColName)
			{
				case "ID": return _mID;
				case "Deleted": return _mDeleted;
				case "Revision": return _mRevision;
				case "CompanyID": return _mCompanyID;
				case "GroupID": return _mGroupID;
				case "Name": return _mName;
				case "Department": return _mDepartment;
				case "Position": return _mPosition;
				case "Address": return _mAddress;
				case "Phone": return _mPhone;
				case "Email": return _mEmail;
				case "Login": return _mLogin;
				case "Password": return _mPassword;
				case "Blocked": return _mBlocked;
				case "LoginExpires": return _mLoginExpires;
				case "RegisterDate": return _mRegisterDate;
				case "Additional": return _mAdditional;
				case "GUISettings": return _mGUISettings;
				case "HomeZoneID": return _mHomeZoneID;
				case "HiringDate": return _mHiringDate;
				case "Birthday": return _mBirthday;
				case "ExperienceTime": return _mExperienceTime;
				case "MustChangePass": return _mMustChangePass;
				case "PhotoTxt": return _mPhotoTxt;
				case "LastLogin": return _mLastLogin;
				// An unknown name throws a plain Exception, not the ArgumentException that the
				// indexer throws.
				default : throw new Exception("Column " + pColName + " does not exists");
			}
		}
		#endregion
		#region "ICloneable implementation"
		/// <summary>
		/// Returns a full copy made by the copy constructor. It includes the current and original
		/// values, RowTag and the row state.
		/// </summary>
		public Object Clone()
		{
			return new TUserRow(this);
		}
		#endregion
		#region "IComparable implementation"
		/// <summary>
		/// Returns 0 when all 25 current values are equal. Otherwise it returns the number of
		/// columns that differ, so the result runs from 0 to 25 and is never negative for another
		/// TUserRow. For example, rows that differ only in Name and Phone give 2. The original
		/// snapshots are not compared.
		/// </summary>
		public int CompareTo(object pRow)
		{
			// The as cast turns both null and objects of other types into null.
			var lRow = pRow as TUserRow;
			if (lRow == null)
			{
				// Anything that is not a TUserRow, including null, gives -1.
				return -1;
			}
			// Each check below adds 1 for one column that differs.
			int Result = 0;
			if (ID != lRow.ID)
				Result++;
			if (Deleted != lRow.Deleted)
				Result++;
			if (Revision != lRow.Revision)
				Result++;
			if (CompanyID != lRow.CompanyID)
				Result++;
			if (GroupID != lRow.GroupID)
				Result++;
			// For strings, != compares content, so two separate strings with the same characters
			// count as equal. A null and "" count as different.
			if (Name != lRow.Name)
				Result++;
			if (Department != lRow.Department)
				Result++;
			if (Position != lRow.Position)
				Result++;
			if (Address != lRow.Address)
				Result++;
			if (Phone != lRow.Phone)
				Result++;
			if (Email != lRow.Email)
				Result++;
			if (Login != lRow.Login)
				Result++;
			if (Password != lRow.Password)
				Result++;
			if (Blocked != lRow.Blocked)
				Result++;
			// DateTime != compares ticks only, so two values with the same ticks but different
			// Kind count as equal.
			if (LoginExpires != lRow.LoginExpires)
				Result++;
			if (RegisterDate != lRow.RegisterDate)
				Result++;
			if (Additional != lRow.Additional)
				Result++;
			if (GUISettings != lRow.GUISettings)
				Result++;
			if (HomeZoneID != lRow.HomeZoneID)
				Result++;
			if (HiringDate != lRow.HiringDate)
				Result++;
			if (Birthday != lRow.Birthday)
				Result++;
			if (ExperienceTime != lRow.ExperienceTime)
				Result++;
			if (MustChangePass != lRow.MustChangePass)
				Result++;
			if (PhotoTxt != lRow.PhotoTxt)
				Result++;
			if (LastLogin != lRow.LastLogin)
				Result++;
			// The result counts differences; it does not give an ordering. Swapping the two rows
			// returns the same number.
			return Result;
		}
		#endregion
		#region "Other public data access methods"
		/// <summary>
		/// Accepts the current values as the original without writing anything to the database.
		/// After this call, RevertChanges and GetOriginalValue return the values as they are now,
		/// and Update and Delete use the current ID as the key.
		/// </summary>
		public override void MakeNormal()
		{
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mGroupID = mGroupID;
			_mName = mName;
			_mDepartment = mDepartment;
			_mPosition = mPosition;
			_mAddress = mAddress;
			_mPhone = mPhone;
			_mEmail = mEmail;
			_mLogin = mLogin;
			_mPassword = mPassword;
			_mBlocked = mBlocked;
			_mLoginExpires = mLoginExpires;
			_mRegisterDate = mRegisterDate;
			_mAdditional = mAdditional;
			_mGUISettings = mGUISettings;
			_mHomeZoneID = mHomeZoneID;
			_mHiringDate = mHiringDate;
			_mBirthday = mBirthday;
			_mExperienceTime = mExperienceTime;
			_mMustChangePass = mMustChangePass;
			_mPhotoTxt = mPhotoTxt;
			_mLastLogin = mLastLogin;
			// Marks the row Normal after the snapshot has been copied, the same end state that
			// Insert and Update leave.
			__mRowState__ = ERowState.Normal;
		}
		/// <summary>
		/// The ISyncRow member is implemented by returning the state kept in the base class.
		/// </summary>
		ERowState ISyncRow.GetRowState()
		{
			return base.GetRowState();
		}
		#endregion
	}
	#endregion
}
