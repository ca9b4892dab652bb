using System; 
using System.Data; 
using System.Collections.ObjectModel; 
using System.ComponentModel; 
using gartenix.Core; 
using gartenix.Data; 
 
using GGExplorer; 
using GGExplorer.DataLib; 
 
 
namespace GGExplorer.DataLib 
{ 
	/// <summary> 
	/// Row of dataset. Contains values of (), wich represents columns of table. 
	/// </summary> 
	[Serializable] 
	internal class TMessageRow : CRow, ICloneable, IComparable, ISyncRow 
	{ 
		#region[Fields] 
		/// <summary>
		/// Each column has two fields. The m-prefixed field holds the current value, and the
		/// matching _m-prefixed field holds the original value as last read from or written to the
		/// database.
		/// </summary>
		private Int64 mID; 
		private Boolean mDeleted; 
		private Int32 mRevision; 
		private Int64 mCompanyID; 
		private String mToUsers; 
		private String mText; 
		private DateTime mDateFrom; 
		private DateTime mDateTo; 
		private DateTime mCreateDate; 
		private String mTopic; 
		/// <summary>
		/// Original values. RevertChanges copies them back, Update and Delete use _mID to find the
		/// stored row, and GetOriginalRow and GetOriginalValue read them.
		/// </summary>
		private Int64 _mID; 
		private Boolean _mDeleted; 
		private Int32 _mRevision; 
		private Int64 _mCompanyID; 
		private String _mToUsers; 
		private String _mText; 
		private DateTime _mDateFrom; 
		private DateTime _mDateTo; 
		private DateTime _mCreateDate; 
		private String _mTopic; 
		#endregion 
 
		/// <summary> 
		/// Returns readonly reference to collection that describes columns of table 
		/// </summary> 
		/// <returns>Columns description</returns> 
		public ReadOnlyCollection<CColumnSchema> GetColumnSchema() { return ColumnsDescription; } 
		/// <summary> 
		/// Static collection that describes columns 
		/// </summary> 
		public readonly static ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(new CColumnSchema[] 
		{ 
			new CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
			new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
			new CColumnSchema("Revision", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
			new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
			new CColumnSchema("ToUsers", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
			new CColumnSchema("Text", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
			new CColumnSchema("DateFrom", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
			new CColumnSchema("DateTo", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
			new CColumnSchema("CreateDate", EDataBaseTypes.DateTime, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), 
			new CColumnSchema("Topic", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public) 
		}); 
 
		#region[Constructors] 
		/// <summary> 
		/// Empty constructor. 
		/// </summary> 
		public TMessageRow() {} 
 
		/// <summary> 
		///  This constructor is using by RowGenerator dll. DO NOT DELETE THIS! 
		///  Used for getting values from DataReader fetching data from database. 
		/// </summary> 
		/// <param name="pReader">IDataReader with values of DataSet fields</param> 
		[DataConstructor] 
		public TMessageRow(IDataRecord pReader) 
		{ 
			// Columns are matched by name, not position, so their order in the result does not
			// matter. Columns that are not listed are ignored. A column missing from the result
			// leaves its field at the type default, so a string stays null rather than "".
			for (int i = 0; i < pReader.FieldCount; ++i) 
			{ 
				string fieldName = pReader.GetName(i); 
				switch(fieldName) 
				{ 
					case "ID": 
						// A database NULL becomes 0, false, "" or DateTime.MinValue. A loaded NULL
						// therefore cannot be told apart from a stored zero, false, empty string
						// or MinValue.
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
					case "ToUsers": 
						mToUsers = _mToUsers = pReader.IsDBNull(i) ? "" : pReader.GetString(i); 
						break; 
					case "Text": 
						mText = _mText = pReader.IsDBNull(i) ? "" : pReader.GetString(i); 
						break; 
					case "DateFrom": 
						mDateFrom = _mDateFrom = pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i); 
						break; 
					case "DateTo": 
						mDateTo = _mDateTo = pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i); 
						break; 
					case "CreateDate": 
						mCreateDate = _mCreateDate = pReader.IsDBNull(i) ? DateTime.MinValue : pReader.GetDateTime(i); 
						break; 
					case "Topic": 
						mTopic = _mTopic = pReader.IsDBNull(i) ? "" : pReader.GetString(i); 
						break; 
				} 
			} 
			// Set after all fields are filled, so a freshly read row counts as unchanged.
			__mRowState__ = ERowState.Normal; 
		} 
		/// <summary> 
		/// Copy constructor 
		/// </summary> 
		public TMessageRow(TMessageRow pRow) { pRow.CopyTo(this); } 
		#endregion 
		#region[Properties] 
	 
		/// <summary> 
		/// Property that is mapped to field ID 
		/// </summary> 
		[Browsable(false)] 
		[Description("")] 
		[Category("")] 
		[ReadOnly(false)] 
		public Int64 ID { get{ return mID; } set{ Modify(); mID = value; } } 
		 
		/// <summary> 
		/// Property that is mapped to field Deleted 
		/// </summary> 
		[Browsable(false)] 
		[Description("")] 
		[Category("")] 
		[ReadOnly(false)] 
		public Boolean Deleted { get{ return mDeleted; } set{ Modify(); mDeleted = value; } } 
		 
		/// <summary> 
		/// Property that is mapped to field Revision 
		/// </summary> 
		[Browsable(false)] 
		[Description("")] 
		[Category("")] 
		[ReadOnly(false)] 
		public Int32 Revision { get{ return mRevision; } set{ Modify(); mRevision = value; } } 
		 
		/// <summary> 
		/// Property that is mapped to field CompanyID 
		/// </summary> 
		[Browsable(false)] 
		[Description("")] 
		[Category("")] 
		[ReadOnly(false)] 
		public Int64 CompanyID { get{ return mCompanyID; } set{ Modify(); mCompanyID = value; } } 
		 
		/// <summary> 
		/// Property that is mapped to field ToUsers 
		/// </summary> 
		[Browsable(false)] 
		[Description("")] 
		[Category("")] 
		[ReadOnly(false)] 
		public String ToUsers { get{ return mToUsers; } set{ Modify(); mToUsers = value; } } 
		 
		/// <summary> 
		/// Property that is mapped to field Text 
		/// </summary> 
		[Browsable(false)] 
		[Description("")] 
		[Category("")] 
		[ReadOnly(false)] 
		public String Text { get{ return mText; } set{ Modify(); mText = value; } } 
		 
		/// <summary> 
		/// Property that is mapped to field DateFrom 
		/// </summary> 
		[Browsable(false)] 
		[Description("")] 
		[Category("")] 
		[ReadOnly(false)] 
		public DateTime DateFrom { get{ return mDateFrom; } set{ Modify(); mDateFrom = value; } } 
		 
		/// <summary> 
		/// Property that is mapped to field DateTo 
		/// </summary> 
		[Browsable(false)] 
		[Description("")] 
		[Category("")] 
		[ReadOnly(false)] 
		public DateTime DateTo { get{ return mDateTo; } set{ Modify(); mDateTo = value; } } 
		 
		/// <summary> 
		/// Property that is mapped to field CreateDate 
		/// </summary> 
		[Browsable(false)] 
		[Description("")] 
		[Category("")] 
		[ReadOnly(false)] 
		public DateTime CreateDate { get{ return mCreateDate; } set{ Modify(); mCreateDate = value; } } 
		 
		/// <summary> 
		/// Property that is mapped to field Topic 
		/// </summary> 
		[Browsable(false)] 
		[Description("")] 
		[Category("")] 
		[ReadOnly(false)] 
		public String Topic { get{ return mTopic; } set{ Modify(); mTopic = value; } }		 
		/// <summary> 
		/// Plain getter/ setter for row values. NOTE: no type checking wiil be done in setter. You should use this as little as posible. 
		/// </summary> 
		/// <param name="pColName">Column name that should be accesed</param> 
		/// <returns>Value of requested column</returns> 
		public object this[string pColName] 
		{ 
			// Reads the current values, never the originals.
			get { 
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
					case "ToUsers": 
						return mToUsers; 
					case "Text": 
						return mText; 
					case "DateFrom": 
						return mDateFrom; 
					case "DateTo": 
						return mDateTo; 
					case "CreateDate": 
						return mCreateDate; 
					case "Topic": 
						return mTopic; 
					default: 
						throw new ArgumentException("Column with name " + pColName + " does not exists"); 
				} 
			} 
			// Unlike the property setters, this setter does not call Modify, so the row state is
			// left as it was. A value of the wrong type throws InvalidCastException from the cast.
			// Boxed numbers must match exactly, so an Int32 passed for "ID" fails.
			set { 
				switch(pColName) 
				{ 
					case "ID": 
						mID = (Int64)value; 
						break; 
					case "Deleted": 
						mDeleted = (Boolean)value; 
						break; 
					case "Revision": 
						mRevision = (Int32)value; 
						break; 
					case "CompanyID": 
						mCompanyID = (Int64)value; 
						break; 
					case "ToUsers": 
						mToUsers = (String)value; 
						break; 
					case "Text": 
						mText = (String)value; 
						break; 
					case "DateFrom": 
						mDateFrom = (DateTime)value; 
						break; 
					case "DateTo": 
						mDateTo = (DateTime)value; 
						break; 
					case "CreateDate": 
						mCreateDate = (DateTime)value; 
						break; 
					case "Topic": 
						mTopic = (String)value; 
						break; 
					default: 
						throw new ArgumentException("Column with name " + pColName + " does not exists"); 
				} 
			} 
		} 
		#endregion 
 
		#region[Methods] 
		/// <summary> 
		/// Revert changes made to field values. 
		/// </summary> 
		public override void RevertChanges() 
		{ 
			// Only the values are restored. The row state is not touched here.
			mID = _mID; 
			mDeleted = _mDeleted; 
			mRevision = _mRevision; 
			mCompanyID = _mCompanyID; 
			mToUsers = _mToUsers; 
			mText = _mText; 
			mDateFrom = _mDateFrom; 
			mDateTo = _mDateTo; 
			mCreateDate = _mCreateDate; 
			mTopic = _mTopic;			 
		} 
		/// <summary> 
		/// SELECTs row from database. 
		/// </summary> 
		/// <param name="pID">Row PKey</param> 
		/// <returns>Row selected</returns> 
		public CRow SelectRow(Int64 pID) 
		{ 
			// Reads with GetConnection(true), while Delete, Insert, Replace and Update use
			// GetConnection(false).
			using(IDataConnection conn = CConnectionSource.GetConnection(true)) 
			{ 
				return SelectRow(conn, pID); 
			} 
		} 
		/// <summary> 
		/// SELECTs row from database using specific connection. 
		/// </summary> 
		/// <param name="pID">Row PKey</param> 
		/// <param name="pConnection">Desired connection</param> 
		/// <returns>Row selected</returns> 
		public CRow SelectRow(IDataConnection pConnection, Int64 pID) 
		{ 
			// The key is passed as a parameter, and only the parameter prefix of the connection is
			// put into the SQL text.
			CSqlCommand cmd = new CSqlCommand("select * from TMessage where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___"); 
			cmd.Params.Add("___PKEY___", pID); 
			CEventList<TMessageRow> rows = pConnection.Query<TMessageRow>(cmd); 
			// Returns a new row, or null when no row has that key. This row is not filled or
			// changed.
			return rows.Count > 0 ? rows[0] : null; 
		} 
		/// <summary> 
		/// Deletes row from database 
		/// </summary> 
		public override void Delete() 
		{ 
			using(IDataConnection conn = CConnectionSource.GetConnection(false)) 
				Delete(conn); 
		} 
		/// <summary> 
		/// Deletes row from database using desired connection 
		/// </summary> 
		/// <param name="pConnection">Desired connection</param> 
		public override void Delete(IDataConnection pConnection) 
		{ 
			// Uses the original key _mID, so a row whose ID was changed but not saved still
			// deletes the stored record.
			CSqlCommand cmd = new CSqlCommand("delete from TMessage where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___"); 
			cmd.Params.Add("___PKEY___", _mID); 
			pConnection.Execute(cmd); 
		} 
		/// <summary> 
		/// INSERTs row into database. 
		/// </summary> 
		public override void Insert() 
		{ 
			using(IDataConnection conn = CConnectionSource.GetConnection(false)) 
				Insert(conn); 
		} 
		/// <summary> 
		/// INSERTs row into database using specific connection.. 
		/// </summary> 
		/// <param name="pConnection">Connection that should be used</param> 
		public override void Insert(IDataConnection pConnection) 
		{ 
			// ID is written explicitly, so the caller must set a key before inserting. The
			// parameter names here must match the names added below.
			CSqlCommand cmd = new CSqlCommand(string.Format("insert into TMessage (ID, Deleted, Revision, CompanyID, ToUsers, Text, DateFrom, DateTo, CreateDate, Topic) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}tousers, {0}text, {0}datefrom, {0}dateto, {0}createdate, {0}topic)", pConnection.ProcedureParamPrefix)); 
			cmd.Params.Add("id", mID); 
			cmd.Params.Add("deleted", mDeleted); 
			cmd.Params.Add("revision", mRevision); 
			cmd.Params.Add("companyid", mCompanyID); 
			cmd.Params.Add("tousers", mToUsers); 
			cmd.Params.Add("text", mText); 
			cmd.Params.Add("datefrom", mDateFrom); 
			cmd.Params.Add("dateto", mDateTo); 
			cmd.Params.Add("createdate", mCreateDate); 
			cmd.Params.Add("topic", mTopic); 
			pConnection.Execute(cmd); 
			// After a successful insert the current values become the originals. If Execute
			// throws, these lines are skipped and the row keeps its earlier originals and state.
			_mID = mID; 
			_mDeleted = mDeleted; 
			_mRevision = mRevision; 
			_mCompanyID = mCompanyID; 
			_mToUsers = mToUsers; 
			_mText = mText; 
			_mDateFrom = mDateFrom; 
			_mDateTo = mDateTo; 
			_mCreateDate = mCreateDate; 
			_mTopic = mTopic; 
			__mRowState__ = ERowState.Normal; 
		} 
		/// <summary> 
		/// If row doesn't exist INSERTs row into database. If it does UPDATEs database with current values of row. 
		/// </summary> 
		public override void Replace() 
		{ 
			using(IDataConnection conn = CConnectionSource.GetConnection(false)) 
				Replace(conn); 
		} 
		/// <summary> 
		/// If row doesn't exist INSERTs row into database. If it does UPDATEs database with current values of row. 
		/// </summary> 
		/// <param name="pConnection">Desired connection</param> 
		public override void Replace(IDataConnection pConnection) 
		{ 
			// The existence check uses the current ID, while Update looks the row up by the
			// original _mID, so _mID is set to the current ID first. Example: a row loaded with
			// ID 5 and changed to ID 7 is checked against key 7. If 7 does not exist it is
			// inserted as 7, and record 5 stays in place.
			if (SelectRow(pConnection, ID) == null) 
				Insert(pConnection); 
			else 
			{ 
				_mID = mID; 
				Update(pConnection); 
			} 
		} 
		/// <summary> 
		/// UPDATEs row in database. 
		/// </summary> 
		public override void Update() 
		{ 
			using(IDataConnection conn = CConnectionSource.GetConnection(false)) 
				Update(conn); 
		} 
		/// <summary> 
		/// UPDATEs row in database using specific connection. 
		/// </summary> 
		/// <param name="pConnection">Connection that should be used</param> 
		public override void Update(IDataConnection pConnection) 
		{ 
			// ID is not in the set list. The where clause uses _mID, which is loaded from the
			// original value and not the current one.
			CSqlCommand cmd = new CSqlCommand(string.Format("update TMessage set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, ToUsers={0}tousers, Text={0}text, DateFrom={0}datefrom, DateTo={0}dateto, CreateDate={0}createdate, Topic={0}topic where ID={0}___PKEY___", pConnection.ProcedureParamPrefix)); 
			cmd.Params.Add("deleted", mDeleted); 
			cmd.Params.Add("revision", mRevision); 
			cmd.Params.Add("companyid", mCompanyID); 
			cmd.Params.Add("tousers", mToUsers); 
			cmd.Params.Add("text", mText); 
			cmd.Params.Add("datefrom", mDateFrom); 
			cmd.Params.Add("dateto", mDateTo); 
			cmd.Params.Add("createdate", mCreateDate); 
			cmd.Params.Add("topic", mTopic); 
			cmd.Params.Add("___PKEY___", _mID); 
			pConnection.Execute(cmd); 
			// Same as after Insert: the saved values become the new originals, and the row is
			// marked Normal.
			_mID = mID; 
			_mDeleted = mDeleted; 
			_mRevision = mRevision; 
			_mCompanyID = mCompanyID; 
			_mToUsers = mToUsers; 
			_mText = mText; 
			_mDateFrom = mDateFrom; 
			_mDateTo = mDateTo; 
			_mCreateDate = mCreateDate; 
			_mTopic = mTopic; 
			__mRowState__ = ERowState.Normal; 
		} 
		/// <summary> 
		/// Stringifier 
		/// </summary> 
		/// <returns>String representation of TMessageRow</returns> 
		public override string ToString() 
		{ 
				// ToUsers and Text are cut to their first 32 characters, and null shows as "".
				// Example: a 40-character Text shows only characters 0 to 31. Topic is printed
				// whole.
				return string.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; ToUsers={4}; Text={5}; DateFrom={6}; DateTo={7}; CreateDate={8}; Topic={9}; ", mID, mDeleted, mRevision, mCompanyID, mToUsers == null ? "" : mToUsers.Length > 32 ? mToUsers.Substring(0, 32) : mToUsers, mText == null ? "" : mText.Length > 32 ? mText.Substring(0, 32) : mText, mDateFrom, mDateTo, mCreateDate, mTopic); 
		} 
		/// <summary> 
		///  Copies values of row into another. 
		/// </summary> 
		/// <param name="pTMessageRow">Row that should receive copy of data</param> 
		public void CopyTo(TMessageRow pTMessageRow) 
		{ 
			// Current values are set through the properties, which calls Modify on the target. The
			// row state copied last overwrites whatever that call set, so the copy ends with the
			// source's state.
			pTMessageRow.ID = ID; 
			pTMessageRow._mID = _mID; 
			pTMessageRow.Deleted = Deleted; 
			pTMessageRow._mDeleted = _mDeleted; 
			pTMessageRow.Revision = Revision; 
			pTMessageRow._mRevision = _mRevision; 
			pTMessageRow.CompanyID = CompanyID; 
			pTMessageRow._mCompanyID = _mCompanyID; 
			pTMessageRow.ToUsers = ToUsers; 
			pTMessageRow._mToUsers = _mToUsers; 
			pTMessageRow.Text = Text; 
			pTMessageRow._mText = _mText; 
			pTMessageRow.DateFrom = DateFrom; 
			pTMessageRow._mDateFrom = _mDateFrom; 
			pTMessageRow.DateTo = DateTo; 
			pTMessageRow._mDateTo = _mDateTo; 
			pTMessageRow.CreateDate = CreateDate; 
			pTMessageRow._mCreateDate = _mCreateDate; 
			pTMessageRow.Topic = Topic; 
			pTMessageRow._mTopic = _mTopic; 
			pTMessageRow.RowTag = RowTag; 
			pTMessageRow.__mRowState__ = __mRowState__; 
		} 
		/// <summary> 
		///  Copies values of row into another. 
		/// </summary> 
		/// <param name="pRow">Row that should receive copy of data</param> 
		public void CopyTo(CRow pRow) 
		{ 
			// Any other row type is ignored without an error.
			if (pRow is TMessageRow) 
				CopyTo((TMessageRow)pRow); 
		} 
		/// <summary> 
		/// Returns a copy of row that contains original values. If row is in  
		/// orignal state returns copy of row's original. 
		/// </summary> 
		/// <returns>This row in original state</returns> 
		public CRow GetOriginalRow() 
		{ 
			// The property setters in the initializer call Modify. The state assignment comes last
			// so the returned copy is Normal. Its own originals stay at their defaults.
			return new TMessageRow{ ID = _mID, Deleted = _mDeleted, Revision = _mRevision, CompanyID = _mCompanyID, ToUsers = _mToUsers, Text = _mText, DateFrom = _mDateFrom, DateTo = _mDateTo, CreateDate = _mCreateDate, Topic = _mTopic, RowTag = RowTag, __mRowState__ = ERowState.Normal }; 
		} 
		/// <summary> 
		/// Returns value of specified field of the row's original state. 
		/// </summary> 
		/// <param name="pColName">Original field name</param> 
		/// <returns>Object containing the original field's value.</returns> 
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
				case "ToUsers":				 
					return _mToUsers; 
				case "Text":				 
					return _mText; 
				case "DateFrom":				 
					return _mDateFrom; 
				case "DateTo":				 
					return _mDateTo; 
				case "CreateDate":				 
					return _mCreateDate; 
				case "Topic":				 
					return _mTopic; 
				default:				
					// Throws a plain Exception, while the indexer throws ArgumentException for the
					// same unknown name.
					throw new Exception("Column " + pColName + " does not exists");				
			} 
		}	 
		#endregion 
 
		#region[IClonable Members] 
		/// <summary> 
		/// Return deep copy of row. 
		/// </summary> 
		/// <returns>Copy of row</returns> 
		public object Clone() 
		{ 
			// Through CopyTo, the copy gets the current values, the originals, RowTag and the row
			// state. Strings are shared, but they cannot be changed in place.
			return new TMessageRow(this); 
		} 
		/// <summary> 
		/// Compares current values of this row with those of another row 
		/// </summary> 
		/// <param name="pRow">PersistentDataObject to that row becomes compared</param> 
		/// <returns>0 if the rows are equal, -1 (pRow is some other data type) or positive number - how many fields are different</returns> 
		public int CompareTo(object pRow) 
		{ 
			// Returns -1 for null or any other type. Otherwise it returns the number of differing
			// columns, from 0 to 10. This is not an ordering, so it should not be used for
			// sorting.
			TMessageRow tr = pRow as TMessageRow; 
			if (tr == null) return -1; 
			int retVal = 0; 
			if (ID != tr.ID) retVal++; 
			if (Deleted != tr.Deleted) retVal++; 
			if (Revision != tr.Revision) retVal++; 
			if (CompanyID != tr.CompanyID) retVal++; 
			// For String, != compares contents, not references. Null and "" count as different.
			if (ToUsers != tr.ToUsers) retVal++; 
			if (Text != tr.Text) retVal++; 
			if (DateFrom != tr.DateFrom) retVal++; 
			if (DateTo != tr.DateTo) retVal++; 
			if (CreateDate != tr.CreateDate) retVal++; 
			if (Topic != tr.Topic) retVal++; 
			return retVal; 
		} 
		#endregion 
 
		/// <summary>
		/// Accepts the current values as the originals without writing to the database. A later
		/// Update would then use the current ID as its key.
		/// </summary>
		public override void MakeNormal() 
		{ 
			_mID = mID; 
			_mDeleted = mDeleted; 
			_mRevision = mRevision; 
			_mCompanyID = mCompanyID; 
			_mToUsers = mToUsers; 
			_mText = mText; 
			_mDateFrom = mDateFrom; 
			_mDateTo = mDateTo; 
			_mCreateDate = mCreateDate; 
			_mTopic = mTopic; 
			__mRowState__ = ERowState.Normal; 
		} 
 
		/// <summary>
		/// Explicit interface member. It is reachable only through an ISyncRow reference and
		/// returns the state kept by the base class.
		/// </summary>
		ERowState ISyncRow.GetRowState() 
		{ 
			return base.GetRowState(); 
		} 
	} 
	/// <summary> 
	/// Contains set of TMessageRow objects and some methods for manipulating with them and some sets. 
	/// </summary> 
	[DataObject(true)] 
	[Serializable] 
	internal class TMessage: CTable<TMessageRow> 
	{ 
		#region[Constructors] 
		/// <summary> 
		/// Empty constructor. 
		/// </summary> 
		public TMessage() 
		{ 
			// The key column and table name must match the SQL text used in TMessageRow.
			mPKeyName = "ID"; 
			mTableName = "TMessage"; 
		} 
		/// <summary> 
		/// Constructor with initial values. 
		/// </summary> 
		/// <param name="pRows">Rows that will be included in set.</param> 
		public TMessage(CEventList<TMessageRow> pRows) 
		{ 
			// The list passed in is kept as it is, not copied.
			mRows = pRows; 
			mPKeyName = "ID"; 
			mTableName = "TMessage"; 
		} 
		#endregion 
 
		#region[Methods] 
		/// <summary> 
		/// SELECTs single row 
		/// </summary> 
		/// <param name="pID">Row PKey</param> 
		/// <returns>Row selected</returns> 
		public static TMessageRow SelectRow(Int64 pID) 
		{ 
			using(IDataConnection conn = CConnectionSource.GetConnection(true)) 
			{ 
				return SelectRow(conn, pID); 
			} 
		} 
		/// <summary> 
		/// SELECTs single row using specific connection. 
		/// </summary> 
		/// <param name="pID">Row PKey</param> 
		/// <param name="pConnection">Desired connection</param> 
		/// <returns>Row selected</returns> 
		public static TMessageRow SelectRow(IDataConnection pConnection, Int64 pID) 
		{ 
			// Same query as TMessageRow.SelectRow. It returns null when no row matches.
			CSqlCommand cmd = new CSqlCommand("select * from TMessage where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___"); 
			cmd.Params.Add("___PKEY___", pID); 
			CEventList<TMessageRow> rows = pConnection.Query<TMessageRow>(cmd); 
			return rows.Count > 0 ? rows[0] : null; 
		} 
		/// <summary> 
		/// SELECTs all rows from table 
		/// </summary> 
		/// <returns>Set containing all rows from table</returns> 
		public static CEventList<TMessageRow> GrabAllRows() 
		{ 
			using(IDataConnection conn = CConnectionSource.GetConnection(true)) 
			{ 
				return GrabAllRows(conn); 
			} 
		} 
		/// <summary> 
		/// SELECTs all rows from table using specific connection 
		/// </summary> 
		/// <param name="pConnection">Connection to be used</param> 
		/// <returns>Set containing all rows from table</returns> 
		public static CEventList<TMessageRow> GrabAllRows(IDataConnection pConnection) 
		{ 
			// There is no where clause, so rows with Deleted set to true are returned too.
			CSqlCommand cmd = new CSqlCommand("select * from TMessage"); 
			return pConnection.Query<TMessageRow>(cmd); 
		} 
		#endregion 
	} 
} 
