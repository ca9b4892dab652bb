/*
 * Holds one TAutoModel record as two parallel sets of fields. The current values are read and
 * written through the properties and the indexer. The original values are the state last loaded
 * from or written to the database. The reader constructor fills both sets; Insert, Update and
 * MakeNormal copy current into original, and RevertChanges copies original back into current.
 * Update and Delete find the database row by the original ID. Commands are SQL text with named
 * parameters whose prefix comes from the connection, and the overloads without a connection open
 * and dispose their own.
 */
using System;
using System.Data;
using gartenix.Core;
using gartenix.Data;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace GGExplorer.DataLib
{
	/// <summary>
	/// Row of classificator table TAutoModel.
	/// </summary>
	[Serializable]
	internal class TAutoModelRow : CRow, ICloneable, IComparable, ISyncRow
	{
		/// <summary>
		/// Ten column descriptions, in the same order as the fields and the SQL column lists below.
		/// GetColumnSchema and ColumnsDescription both return this single shared read-only
		/// instance.
		/// </summary>
		private static readonly ReadOnlyCollection<CColumnSchema> sColumnsDescription = new ReadOnlyCollection<CColumnSchema>(
			new CColumnSchema[]{
                          new CColumnSchema("ID", EDataBaseTypes.Int64, "ID", false, false, 0, 1, false, 0, false, "", "", "", true
                          , false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public )
                
                  , new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "Вилучений?", false, false, 0, 1, false, 0, false, "", "", "", false
                          , false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public )
                
                  , new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, true, "", "", "", false
                          , false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public )
                
                  , new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, true, "", "", "", false
                          , false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public )
                
                  , new CColumnSchema("AutoMarkID", EDataBaseTypes.Int64, "Марка", false, false, 0, 1, false, 0, false, "", "", "", false
                          , false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public )
                
                  , new CColumnSchema("Name", EDataBaseTypes.String, "Модель", false, false, 0, 1, false, 0, false, "", "", "", false
                          , false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public )
                
                  , new CColumnSchema("URL", EDataBaseTypes.String, "URL де можна почитати про модель", false, false, 0, 1, false, 0, false, "", "", "", false
                          , false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public )
                
                  , new CColumnSchema("PhotoTxt", EDataBaseTypes.Text, "Фото авто", false, false, 0, 1, false, 0, false, "", "", "", false
                          , false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public )
                
                  , new CColumnSchema("DefaultsXML", EDataBaseTypes.Text, "", false, false, 0, 1, false, 0, false, "", "", "", false
                          , false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public )
                
                  , new CColumnSchema("Approved", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false
                          , false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public )
                
            });
		
		public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
		{
			return sColumnsDescription;
		}
		public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = sColumnsDescription;

		#region Fields

		/// <summary>
		/// Current values. The properties, the indexer, ToString, CompareTo and the SQL parameters
		/// all read these.
		/// </summary>
		private long mID;

		private bool mDeleted;

		private int mRevision;

		private long mCompanyID;

		private long mAutoMarkID;

		private string mName;

		private string mURL;

		private string mPhotoTxt;

		private string mDefaultsXML;

		private bool mApproved;

		/// <summary>
		/// Original values: the state last loaded or saved. Delete and Update use _mID as the key,
		/// RevertChanges restores from this set, and GetOriginalRow and GetOriginalValue expose it.
		/// </summary>
		private long _mID;

		private bool _mDeleted;

		private int _mRevision;

		private long _mCompanyID;

		private long _mAutoMarkID;

		private string _mName;

		private string _mURL;

		private string _mPhotoTxt;

		private string _mDefaultsXML;

		private bool _mApproved;
		#endregion Fields

		#region Constructors
		/// <summary>
		/// Leaves every field at its default, so string columns start as null, not as the empty
		/// string the reader constructor uses.
		/// </summary>
		public TAutoModelRow()
		{
		}

		/// <summary>
		/// Matches reader columns by name, so column order does not matter. Columns not in the
		/// switch are skipped, and columns missing from the reader leave their fields at default.
		/// DBNull becomes 0, false or the empty string. Current and original copies get the same
		/// value, and the state is set to Normal last.
		/// </summary>
		[DataConstructor()]
		public TAutoModelRow(IDataRecord pReader)
		{
			for (int i = 0; i < pReader.FieldCount; ++i)
			{
				switch (pReader.GetName(i))
				{
					case "ID":
						mID = _mID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
						break;
					case "Deleted":
						mDeleted = _mDeleted = pReader.IsDBNull(i) ? false : pReader.GetBoolean(i);
						break;
					case "Revision":
						mRevision = _mRevision = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i);
						break;
					case "CompanyID":
						mCompanyID = _mCompanyID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
						break;
					case "AutoMarkID":
						mAutoMarkID = _mAutoMarkID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
						break;
					case "Name":
						mName = _mName = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;
					case "URL":
						mURL = _mURL = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;
					case "PhotoTxt":
						mPhotoTxt = _mPhotoTxt = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;
					case "DefaultsXML":
						mDefaultsXML = _mDefaultsXML = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
						break;
					case "Approved":
						mApproved = _mApproved = pReader.IsDBNull(i) ? false : pReader.GetBoolean(i);
						break;
				}
			}
			__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// Runs through CopyTo, which assigns values via the property setters and then overwrites
		/// the row state with pRow's, so the copy ends in pRow's state.
		/// </summary>
		public TAutoModelRow(TAutoModelRow pRow)
		{
			pRow.CopyTo(this);
		}
		#endregion Constructors

		#region Properties

		/// <summary>
		/// Editing ID does not change which database row Update or Delete targets, because both use
		/// the original key _mID.
		/// </summary>
		[Browsable(false)]
		[Description("ID")]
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
				// Every property setter calls the inherited Modify before storing. The indexer
				// setter below skips that call and assigns the field directly.
				Modify();
				mID = value;
			}
		}


		[Browsable(false)]
		[Description("Вилучений?")]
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
				mDeleted = value;
			}
		}


		[Browsable(false)]
		[Description("Revision")]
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
				mCompanyID = value;
			}
		}


		[Browsable(false)]
		[Description("Марка")]
		[Category("")]
		[ReadOnly(false)]
		public long AutoMarkID
		{
			get
			{
				return mAutoMarkID;
			}
			set
			{
				Modify();
				mAutoMarkID = value;
			}
		}


		[Browsable(false)]
		[Description("Модель")]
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
				mName = value;
			}
		}


		[Browsable(false)]
		[Description("URL де можна почитати про модель")]
		[Category("")]
		[ReadOnly(false)]
		public string URL
		{
			get
			{
				return mURL;
			}
			set
			{
				Modify();
				mURL = value;
			}
		}


		[Browsable(false)]
		[Description("Фото авто")]
		[Category("")]
		[ReadOnly(false)]
		public string PhotoTxt
		{
			get
			{
				return mPhotoTxt;
			}
			set
			{
				Modify();
				mPhotoTxt = value;
			}
		}


		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public string DefaultsXML
		{
			get
			{
				return mDefaultsXML;
			}
			set
			{
				Modify();
				mDefaultsXML = value;
			}
		}


		[Browsable(false)]
		[Description("")]
		[Category("")]
		[ReadOnly(false)]
		public bool Approved
		{
			get
			{
				return mApproved;
			}
			set
			{
				Modify();
				mApproved = value;
			}
		}



		#endregion Properties

		#region Functions
		#region Indexer
		/// <summary>
		/// Gives access to columns by name. The getter boxes the value. The setter unboxes with an
		/// exact cast, so storing an int 5 into ID, a long column, throws InvalidCastException, and
		/// null throws for bool and numeric columns. Unknown names throw ArgumentException.
		/// </summary>
		public object this[string pColName]
		{
			get
			{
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
					case "AutoMarkID":
						return mAutoMarkID;
					case "Name":
						return mName;
					case "URL":
						return mURL;
					case "PhotoTxt":
						return mPhotoTxt;
					case "DefaultsXML":
						return mDefaultsXML;
					case "Approved":
						return mApproved;
					default:
						throw new ArgumentException("Column with name " + pColName + " does not exists");
				}
			}
			// Changes only the current field: Modify is not called and the original copy is left
			// untouched.
			set
			{
				switch (pColName)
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
					case "AutoMarkID":
						mAutoMarkID = (long)value;
						break;
					case "Name":
						mName = (string)value;
						break;
					case "URL":
						mURL = (string)value;
						break;
					case "PhotoTxt":
						mPhotoTxt = (string)value;
						break;
					case "DefaultsXML":
						mDefaultsXML = (string)value;
						break;
					case "Approved":
						mApproved = (bool)value;
						break;
					default:
						throw new ArgumentException("Column with name " + pColName + " does not exists");
				}
			}
		}
		#endregion Indexer


		/// <summary>
		/// Undoes in-memory edits by copying every original value back; the row state is left as it
		/// is.
		/// </summary>
		public override void RevertChanges()
		{
			mID = _mID;

			mDeleted = _mDeleted;

			mRevision = _mRevision;

			mCompanyID = _mCompanyID;

			mAutoMarkID = _mAutoMarkID;

			mName = _mName;

			mURL = _mURL;

			mPhotoTxt = _mPhotoTxt;

			mDefaultsXML = _mDefaultsXML;

			mApproved = _mApproved;
		}

		/// <summary>
		/// Looks up by the pID argument, not by this row's own ID. It returns a new object from the
		/// query, not this one, and null if nothing matches.
		/// </summary>
		public CRow SelectRow(long pID)
		{
			using (IDataConnection lConnection = CConnectionSource.GetConnection(true))
			{
				return SelectRow(lConnection, pID);
			}
		}
		public CRow SelectRow(IDataConnection pConnection, long pID)
		{
			CSqlCommand lDataCommand = new CSqlCommand("select * from TAutoModel where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			lDataCommand.Params.Add("___PKEY___", pID);
			CEventList<TAutoModelRow> result = pConnection.Query<TAutoModelRow>(lDataCommand);
			if (result.Count > 0)
				return result[0];
			return null;
		}

		public override void Delete()
		{
			using (IDataConnection lConnection = CConnectionSource.GetConnection(false))
			{
				Delete(lConnection);
			}
		}

		/// <summary>
		/// Uses the original ID, so a row whose ID was edited in memory is deleted under the key it
		/// was loaded or saved with. This object's fields and state are left as they were.
		/// </summary>
		public override void Delete(IDataConnection pConnection)
		{
			CSqlCommand lDataCommand = new CSqlCommand("delete from TAutoModel where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			lDataCommand.Params.Add("___PKEY___", _mID);
			pConnection.Execute(lDataCommand);
		}

		public override void Insert()
		{
			using (IDataConnection lConnection = CConnectionSource.GetConnection(false))
			{
				Insert(lConnection);
			}
		}

		/// <summary>
		/// ID is inserted from the current value, so no key is generated here; a row built with the
		/// default constructor and no ID set inserts 0.
		/// </summary>
		public override void Insert(IDataConnection pConnection)
		{
			CSqlCommand lDataCommand = new CSqlCommand("insert into TAutoModel (ID, Deleted, Revision, CompanyID, AutoMarkID, Name, URL, PhotoTxt, DefaultsXML, Approved)" +
                             " values (" + pConnection.ProcedureParamPrefix + "id, " + pConnection.ProcedureParamPrefix + "deleted, " + pConnection.ProcedureParamPrefix + "revision, " + pConnection.ProcedureParamPrefix + "companyid, " + pConnection.ProcedureParamPrefix + "automarkid, " + pConnection.ProcedureParamPrefix + "name, " + pConnection.ProcedureParamPrefix + "url, " + pConnection.ProcedureParamPrefix + "phototxt, " + pConnection.ProcedureParamPrefix + "defaultsxml, " + pConnection.ProcedureParamPrefix + "approved)");
			lDataCommand.Params.Add("id", mID);
			lDataCommand.Params.Add("deleted", mDeleted);
			lDataCommand.Params.Add("revision", mRevision);
			lDataCommand.Params.Add("companyid", mCompanyID);
			lDataCommand.Params.Add("automarkid", mAutoMarkID);
			lDataCommand.Params.Add("name", mName);
			lDataCommand.Params.Add("url", mURL);
			lDataCommand.Params.Add("phototxt", mPhotoTxt);
			lDataCommand.Params.Add("defaultsxml", mDefaultsXML);
			lDataCommand.Params.Add("approved", mApproved);

			pConnection.Execute(lDataCommand);
			// The originals are refreshed and the state set to Normal only after Execute returns.
			// If Execute throws, the row keeps its earlier originals and state.
			_mID = mID;

			_mDeleted = mDeleted;

			_mRevision = mRevision;

			_mCompanyID = mCompanyID;

			_mAutoMarkID = mAutoMarkID;

			_mName = mName;

			_mURL = mURL;

			_mPhotoTxt = mPhotoTxt;

			_mDefaultsXML = mDefaultsXML;

			_mApproved = mApproved;
			__mRowState__ = ERowState.Normal;
		}

		public override void Replace()
		{
			using (IDataConnection lConnection = CConnectionSource.GetConnection(false))
			{
				Replace(lConnection);
			}
		}

		/// <summary>
		/// Checks on the same connection for a row with the current ID, and inserts when none is
		/// found.
		/// </summary>
		public override void Replace(IDataConnection pConnection)
		{
			if (SelectRow(pConnection, ID) == null)
			{
				Insert(pConnection);
			}
			else
			{
				// Points the original key at the current ID, so Update's where clause hits the row
				// SelectRow just found, even if ID was edited after loading.
				_mID = mID;
				Update(pConnection);
			}
		}

		public override void Update()
		{
			using (IDataConnection lConnection = CConnectionSource.GetConnection(false))
			{
				Update(lConnection);
			}
		}

		/// <summary>
		/// ID is not in the set list; the row is matched by the original key passed as ___PKEY___.
		/// </summary>
		public override void Update(IDataConnection pConnection)
		{
			CSqlCommand lDataCommand = new CSqlCommand("update TAutoModel set Deleted=" + pConnection.ProcedureParamPrefix + "deleted, Revision=" + pConnection.ProcedureParamPrefix + "revision, CompanyID=" + pConnection.ProcedureParamPrefix + "companyid, AutoMarkID=" + pConnection.ProcedureParamPrefix + "automarkid, Name=" + pConnection.ProcedureParamPrefix + "name, URL=" + pConnection.ProcedureParamPrefix + "url, PhotoTxt=" + pConnection.ProcedureParamPrefix + "phototxt, DefaultsXML=" + pConnection.ProcedureParamPrefix + "defaultsxml, Approved=" + pConnection.ProcedureParamPrefix + "approved"
                    + " where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			lDataCommand.Params.Add("deleted", mDeleted);
			lDataCommand.Params.Add("revision", mRevision);
			lDataCommand.Params.Add("companyid", mCompanyID);
			lDataCommand.Params.Add("automarkid", mAutoMarkID);
			lDataCommand.Params.Add("name", mName);
			lDataCommand.Params.Add("url", mURL);
			lDataCommand.Params.Add("phototxt", mPhotoTxt);
			lDataCommand.Params.Add("defaultsxml", mDefaultsXML);
			lDataCommand.Params.Add("approved", mApproved);
			lDataCommand.Params.Add("___PKEY___", _mID);
			pConnection.Execute(lDataCommand);
			// Afterwards every original is taken from the current values and the state becomes
			// Normal, as in Insert.
			_mID = mID;

			_mDeleted = mDeleted;

			_mRevision = mRevision;

			_mCompanyID = mCompanyID;

			_mAutoMarkID = mAutoMarkID;

			_mName = mName;

			_mURL = mURL;

			_mPhotoTxt = mPhotoTxt;

			_mDefaultsXML = mDefaultsXML;

			_mApproved = mApproved;
			__mRowState__ = ERowState.Normal;
		}


		/// <summary>
		/// PhotoTxt and DefaultsXML are cut to their first 32 characters and shown empty when null,
		/// so a 40-character PhotoTxt prints only its first 32. Name and URL are printed whole.
		/// </summary>
		public override String ToString()
		{
			return "ID=" + mID + "; "
				 + "Deleted=" + mDeleted + "; "
				 + "Revision=" + mRevision + "; "
				 + "CompanyID=" + mCompanyID + "; "
				 + "AutoMarkID=" + mAutoMarkID + "; "
				 + "Name=" + mName + "; "
				 + "URL=" + mURL + "; "
				 + "PhotoTxt=" + (mPhotoTxt == null ? "" : mPhotoTxt.Length > 32 ? mPhotoTxt.Substring(0, 32) : mPhotoTxt) + "; "
				 + "DefaultsXML=" + (mDefaultsXML == null ? "" : mDefaultsXML.Length > 32 ? mDefaultsXML.Substring(0, 32) : mDefaultsXML) + "; "
				 + "Approved=" + mApproved + "; ";
		}


		/// <summary>
		/// Current values go through the target's property setters, so the target's Modify runs for
		/// each. Originals and RowTag are then copied directly, and the state is overwritten last,
		/// so the source's state replaces whatever the setters did.
		/// </summary>
		public void CopyTo(TAutoModelRow pTAutoModelRow)
		{
			pTAutoModelRow.ID = ID;
			pTAutoModelRow._mID = _mID;

			pTAutoModelRow.Deleted = Deleted;
			pTAutoModelRow._mDeleted = _mDeleted;

			pTAutoModelRow.Revision = Revision;
			pTAutoModelRow._mRevision = _mRevision;

			pTAutoModelRow.CompanyID = CompanyID;
			pTAutoModelRow._mCompanyID = _mCompanyID;

			pTAutoModelRow.AutoMarkID = AutoMarkID;
			pTAutoModelRow._mAutoMarkID = _mAutoMarkID;

			pTAutoModelRow.Name = Name;
			pTAutoModelRow._mName = _mName;

			pTAutoModelRow.URL = URL;
			pTAutoModelRow._mURL = _mURL;

			pTAutoModelRow.PhotoTxt = PhotoTxt;
			pTAutoModelRow._mPhotoTxt = _mPhotoTxt;

			pTAutoModelRow.DefaultsXML = DefaultsXML;
			pTAutoModelRow._mDefaultsXML = _mDefaultsXML;

			pTAutoModelRow.Approved = Approved;
			pTAutoModelRow._mApproved = _mApproved;
			pTAutoModelRow.RowTag = RowTag;
			pTAutoModelRow.__mRowState__ = __mRowState__;
		}
		/// <summary>
		/// Rows of any other type are ignored without error.
		/// </summary>
		public void CopyTo(CRow pRow)
		{
			if (pRow is TAutoModelRow)
				CopyTo((TAutoModelRow)pRow);
		}


		/// <summary>
		/// Builds a detached row from the original values. Initializer assignments run in order, so
		/// the state is set to Normal after the setters' Modify calls. The new row's own originals
		/// stay at their defaults, because only current values are assigned.
		/// </summary>
		public CRow GetOriginalRow()
		{
			return new TAutoModelRow()
			{
				ID = _mID
				,
				Deleted = _mDeleted
				,
				Revision = _mRevision
				,
				CompanyID = _mCompanyID
				,
				AutoMarkID = _mAutoMarkID
				,
				Name = _mName
				,
				URL = _mURL
				,
				PhotoTxt = _mPhotoTxt
				,
				DefaultsXML = _mDefaultsXML
				,
				Approved = _mApproved		
,RowTag = RowTag,
				__mRowState__ = ERowState.Normal
			};
		}
		/// <summary>
		/// Unknown names throw a plain Exception here, unlike the indexer's ArgumentException.
		/// </summary>
		public object GetOriginalValue(string pColName)
		{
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
				case "AutoMarkID":
					return _mAutoMarkID;
				case "Name":
					return _mName;
				case "URL":
					return _mURL;
				case "PhotoTxt":
					return _mPhotoTxt;
				case "DefaultsXML":
					return _mDefaultsXML;
				case "Approved":
					return _mApproved;
				default:
					throw new Exception("Column " + pColName + " does not exists");
			}
		}
		#region ICloneable interface implementation

		/// <summary>
		/// Returns a separate row with the same current values, originals, RowTag and state, via
		/// the copy constructor.
		/// </summary>
		public object Clone()
		{
			return new TAutoModelRow(this);
		}
		#endregion ICloneable interface implementation

		#region IComparable interface implementation

		/// <summary>
		/// This is not an ordering. It returns how many of the ten columns differ: 0 when all
		/// match, and -1 when pRow is not a TAutoModelRow. If only Name and Approved differ, the
		/// result is 2. Strings compare by value, and null differs from the empty string, so a
		/// default-constructed row and one read from the database can disagree.
		/// </summary>
		public int CompareTo(Object pRow)
		{
			TAutoModelRow loRow = pRow as TAutoModelRow;
			if (loRow == null)
				return -1;

			int lnCount = 0;
			if (ID != loRow.ID)
				lnCount++;
			if (Deleted != loRow.Deleted)
				lnCount++;
			if (Revision != loRow.Revision)
				lnCount++;
			if (CompanyID != loRow.CompanyID)
				lnCount++;
			if (AutoMarkID != loRow.AutoMarkID)
				lnCount++;
			if (Name != loRow.Name)
				lnCount++;
			if (URL != loRow.URL)
				lnCount++;
			if (PhotoTxt != loRow.PhotoTxt)
				lnCount++;
			if (DefaultsXML != loRow.DefaultsXML)
				lnCount++;
			if (Approved != loRow.Approved)
				lnCount++;
			return lnCount;
		}
		#endregion IComparable interface implementation

		/// <summary>
		/// Makes the current values the new originals and marks the row Normal without any database
		/// call. A later RevertChanges then returns to these values, and Update and Delete key on
		/// the current ID.
		/// </summary>
		public override void MakeNormal()
		{
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mAutoMarkID = mAutoMarkID;
			_mName = mName;
			_mURL = mURL;
			_mPhotoTxt = mPhotoTxt;
			_mDefaultsXML = mDefaultsXML;
			_mApproved = mApproved;
			__mRowState__ = ERowState.Normal;
		}
		#endregion Functions
		/// <summary>
		/// Explicit ISyncRow implementation that forwards to the inherited GetRowState.
		/// </summary>
		ERowState ISyncRow.GetRowState()
		{
			return GetRowState();
		}
	}
}
