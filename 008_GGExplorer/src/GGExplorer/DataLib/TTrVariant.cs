/*
 * Maps the TTrVariant table onto a row class that holds every column twice: the current value, and
 * the value last read from or written to the database. A table class adds static lookups. Rows are
 * filled from a data reader, edited through properties or a name indexer, and saved with Insert,
 * Update, Replace or Delete. Each of these either uses a caller's connection or opens one from
 * CConnectionSource and disposes it after the call. After a write, the saved values are copied
 * into the originals and the row state becomes Normal. Delete and Update find the database row by
 * the original ID rather than the current one.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;

using System.Data;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using System.Data.OleDb;

using Newtonsoft.Json;
using gartenix.Core;
using gartenix.Data;


namespace GGExplorer.DataLib
{
	[Serializable]
	class TTrVariantRow : CRow, ICloneable, IComparable, ISyncRow
	{
		/// <summary>
		/// Current values: properties, the indexer, ToString, CompareTo and all SQL parameters
		/// except the primary key read from these fields.
		/// </summary>
		private long				mID;
		private long				mCompanyID;
		private bool				mDeleted;
		private int				mRevision;
		private long				mPropertyID;
		private string				mText;

		/// <summary>
		/// Original values: set on load and after Insert, Update or MakeNormal, and used by
		/// RevertChanges, GetOriginalValue, GetOriginalRow and the key of Delete and Update.
		/// </summary>
		private	long					_mID;
		private	long					_mCompanyID;
		private	bool					_mDeleted;
		private	int					_mRevision;
		private	long					_mPropertyID;
		private	string				_mText;

		/// <summary>
		/// One shared schema list for all instances; its six entries follow the same column order
		/// as the field pairs and the Insert column list.
		/// </summary>
		public	static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(new[] 
		{
			new CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", default(EColumnAccessModifier), default(EColumnAccessModifier)),
			new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", default(EColumnAccessModifier), default(EColumnAccessModifier)),
			new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", default(EColumnAccessModifier), default(EColumnAccessModifier)),
			new CColumnSchema("Revision", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", default(EColumnAccessModifier), default(EColumnAccessModifier)),
			new CColumnSchema("PropertyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", default(EColumnAccessModifier), default(EColumnAccessModifier)),
			new CColumnSchema("Text", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", default(EColumnAccessModifier), default(EColumnAccessModifier))
		});

		public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
		{
			return ColumnsDescription;
		}
		
		public TTrVariantRow()
		{
		}

		[DataConstructor]
		public TTrVariantRow(IDataRecord pReader)
		{
			// Columns are matched by name, so reader column order does not matter and unknown
			// columns are ignored; a column missing from the reader leaves both fields at their
			// defaults, for example Text stays null, while a DBNull Text becomes "".
			for(int i=0;i<pReader.FieldCount;i++)
			{
				string colName = pReader.GetName(i);
				switch(colName)
				{
					case  "ID" : mID=_mID=(!pReader.IsDBNull(i))?pReader.GetInt64(i):0;break;
					case  "CompanyID" : mCompanyID=_mCompanyID=(!pReader.IsDBNull(i))?pReader.GetInt64(i):0;break;
					case  "Deleted" : mDeleted=_mDeleted=(!pReader.IsDBNull(i))?pReader.GetBoolean(i):false;break;
					case  "Revision" : mRevision=_mRevision=(!pReader.IsDBNull(i))?pReader.GetInt32(i):0;break;
					case  "PropertyID" : mPropertyID=_mPropertyID=(!pReader.IsDBNull(i))?pReader.GetInt64(i):0;break;
					case  "Text" : mText=_mText=(!pReader.IsDBNull(i))?pReader.GetString(i):"";break;
				}
			}
			// Assigned after both field sets are filled, so a freshly loaded row has matching
			// current and original values.
			__mRowState__=ERowState.Normal;
		}		
		
		public TTrVariantRow(TTrVariantRow pRow)
		{
			pRow.CopyTo(this);
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public long ID
		{
			get
			{
				return mID;
			}
			set
			{
				// Modify runs before the assignment in every setter, so it sees the row before the
				// change.
				Modify();mID=value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public long CompanyID
		{
			get
			{
				return mCompanyID;
			}
			set
			{
				Modify();mCompanyID=value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public bool Deleted
		{
			get
			{
				return mDeleted;
			}
			set
			{
				Modify();mDeleted=value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public int Revision
		{
			get
			{
				return mRevision;
			}
			set
			{
				Modify();mRevision=value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public long PropertyID
		{
			get
			{
				return mPropertyID;
			}
			set
			{
				Modify();mPropertyID=value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.Description("")]
		[System.ComponentModel.Category("")]
		[System.ComponentModel.ReadOnly(false)]
		public string Text
		{
			get
			{
				return mText;
			}
			set
			{
				Modify();mText=value;
			}
		}
		
		public object this[string pColName]
		{
		  get
		  { 
			switch(pColName)
			{
				case  "ID" :
				  return mID;
				 case  "CompanyID" :
				  return mCompanyID;
				 case  "Deleted" :
				  return mDeleted;
				 case  "Revision" :
				  return mRevision;
				 case  "PropertyID" :
				  return mPropertyID;
				 case  "Text" :
				  return mText;
				default : throw new ArgumentException("Column with name "+pColName+" does not exists");
			}
		  }
		  // Unlike the property setters, these cases assign the fields directly without calling
		  // Modify; the casts are unboxing casts, so a boxed int passed for ID or a boxed long
		  // passed for Revision throws InvalidCastException.
		  set
		  { 
			switch(pColName)
			{
				case  "ID" :
				  mID=(long)value;return;
				 case  "CompanyID" :
				  mCompanyID=(long)value;return;
				 case  "Deleted" :
				  mDeleted=(bool)value;return;
				 case  "Revision" :
				  mRevision=(int)value;return;
				 case  "PropertyID" :
				  mPropertyID=(long)value;return;
				 case  "Text" :
				  mText=(string)value;return;
				default : throw new ArgumentException("Column with name "+pColName+" does not exists");
			}
		  }
		}
		
		/// <summary>
		/// Copies the originals back over the current values; the row state field is left as it
		/// was.
		/// </summary>
		public override void RevertChanges()
		{
			mID=_mID;
			mCompanyID=_mCompanyID;
			mDeleted=_mDeleted;
			mRevision=_mRevision;
			mPropertyID=_mPropertyID;
			mText=_mText;
		}
		
		public CRow SelectRow(long pID)
		{
			// Reads pass true to GetConnection while the write methods pass false.
			using (IDataConnection conn=CConnectionSource.GetConnection(true))
			{
				return SelectRow(conn,pID);
			}
		}

		public CRow SelectRow(IDataConnection pConnection, long pID)
		{
			// The key is sent as a parameter named with the connection's prefix, and only the
			// first matching row is returned; an empty result gives null.
			CSqlCommand command = new CSqlCommand("select * from TTrVariant where ID="+pConnection.ProcedureParamPrefix+"___PKEY___");
			command.Params.Add("___PKEY___",pID);

			CEventList<TTrVariantRow> rows=pConnection.Query<TTrVariantRow>(command);

			if(rows.Count==0)
			{
				return null;
			}

			return rows[0];
		}
		
		public override void Delete()
		{
			using (IDataConnection conn=CConnectionSource.GetConnection(false))
			{
				Delete(conn);
			}
		}

		public override void Delete(IDataConnection pConnection)
		{
			CSqlCommand command = new CSqlCommand("delete from TTrVariant where ID="+pConnection.ProcedureParamPrefix+"___PKEY___");
			// Uses the original ID, so a row whose ID was edited since loading is still deleted
			// under the key it has in the database.
			command.Params.Add("___PKEY___",_mID);

			pConnection.Execute(command);
		}
		
		public override void Insert()
		{
			using (IDataConnection conn=CConnectionSource.GetConnection(false))
			{
				Insert(conn);
			}
		}

		public override void Insert(IDataConnection pConnection)
		{
			CSqlCommand command = new CSqlCommand(String.Format(@"insert into TTrVariant (ID, CompanyID, Deleted, Revision, PropertyID, Text) values ({0}id, {0}companyid, {0}deleted, {0}revision, {0}propertyid, {0}text)"
				,pConnection.ProcedureParamPrefix));

			// Unlike Update, Insert writes ID as well, so the current ID becomes the stored key.
			command.Params.Add("id",mID);
			command.Params.Add("companyid",mCompanyID);
			command.Params.Add("deleted",mDeleted);
			command.Params.Add("revision",mRevision);
			command.Params.Add("propertyid",mPropertyID);
			command.Params.Add("text",mText);

			pConnection.Execute(command);
			// Runs only if Execute returns normally; the snapshot then matches what was written.
			_mID=mID;
			_mCompanyID=mCompanyID;
			_mDeleted=mDeleted;
			_mRevision=mRevision;
			_mPropertyID=mPropertyID;
			_mText=mText;
			__mRowState__=ERowState.Normal;
		}

		public override void Replace()
		{
			using (IDataConnection conn=CConnectionSource.GetConnection(false))
			{
				Replace(conn);
			}
		}

		public override void Replace(IDataConnection pConnection)
		{
			// Replace costs an extra SELECT on the same connection; the lookup uses the current
			// ID, and Update then matches on that same ID.
			if(SelectRow(pConnection,ID)==null)
			{
				Insert(pConnection);
			}
			else
			{
				// Needed because Update matches on _mID. For example, a row loaded with ID 5 and
				// then set to ID 7, where row 7 exists, updates row 7 and not row 5.
				_mID=mID;
				Update(pConnection);
			}
		}

		public override void Update()
		{
			using (IDataConnection conn=CConnectionSource.GetConnection(false))
			{
				Update(conn);
			}
		}

		public override void Update(IDataConnection pConnection)
		{
			// ID is not in the set clause, so editing ID and calling Update never changes the
			// stored key; the row is matched by _mID.
			CSqlCommand command = new CSqlCommand(String.Format(@"update TTrVariant set CompanyID={0}companyid, Deleted={0}deleted, Revision={0}revision, PropertyID={0}propertyid, Text={0}text where ID={0}___PKEY___"
				,pConnection.ProcedureParamPrefix));

			command.Params.Add("companyid",mCompanyID);
			command.Params.Add("deleted",mDeleted);
			command.Params.Add("revision",mRevision);
			command.Params.Add("propertyid",mPropertyID);
			command.Params.Add("text",mText);
			command.Params.Add("___PKEY___",_mID);

			pConnection.Execute(command);
			// After this, _mID holds the current ID even though the stored ID was not changed by
			// this statement.
			_mID=mID;
			_mCompanyID=mCompanyID;
			_mDeleted=mDeleted;
			_mRevision=mRevision;
			_mPropertyID=mPropertyID;
			_mText=mText;

			__mRowState__=ERowState.Normal;
		}

		public override string ToString()
		{
			// Prints current values only; originals and row state are not shown.
			return String.Format(@"ID={0}; CompanyID={1}; Deleted={2}; Revision={3}; PropertyID={4}; Text={5}; ", mID, mCompanyID, mDeleted, mRevision, mPropertyID, mText);
		}

		public void CopyTo(TTrVariantRow pTTrVariantRow)
		{
			// Setters on the target call its Modify before its original fields and state are
			// overwritten below.
			pTTrVariantRow.ID=ID;
			pTTrVariantRow._mID=_mID;
			pTTrVariantRow.CompanyID=CompanyID;
			pTTrVariantRow._mCompanyID=_mCompanyID;
			pTTrVariantRow.Deleted=Deleted;
			pTTrVariantRow._mDeleted=_mDeleted;
			pTTrVariantRow.Revision=Revision;
			pTTrVariantRow._mRevision=_mRevision;
			pTTrVariantRow.PropertyID=PropertyID;
			pTTrVariantRow._mPropertyID=_mPropertyID;
			pTTrVariantRow.Text=Text;
			pTTrVariantRow._mText=_mText;

			pTTrVariantRow.RowTag = RowTag;
			// Assigned last so that the Modify calls made by the setters above cannot leave the
			// target in a different state from the source.
			pTTrVariantRow.__mRowState__=__mRowState__;
		}

		public void CopyTo(CRow pRow)
		{
			// A row of any other type is left untouched without an error.
			if(pRow is TTrVariantRow)
			{
				CopyTo((TTrVariantRow)pRow);
			}
		}
		
		public CRow GetOriginalRow()
		{
			// Object initializer setters run Modify on the new row first; the state is then forced
			// to Normal because it is listed last.
			return new TTrVariantRow()
			{
				 ID=_mID
				,CompanyID=_mCompanyID
				,Deleted=_mDeleted
				,Revision=_mRevision
				,PropertyID=_mPropertyID
				,Text=_mText
				,RowTag = RowTag
				,__mRowState__ = ERowState.Normal
			};
		}

		public object GetOriginalValue(string pColName)
		{
			switch(pColName)
			{
				case  "ID":
				  return _mID;
				case  "CompanyID":
				  return _mCompanyID;
				case  "Deleted":
				  return _mDeleted;
				case  "Revision":
				  return _mRevision;
				case  "PropertyID":
				  return _mPropertyID;
				case  "Text":
				  return _mText;
				default:
				  // Throws a plain Exception here, while the indexer throws ArgumentException for
				  // the same unknown name.
				  throw new Exception("Column "+pColName+" does not exists");
			}
		}

		public object Clone()
		{
			// Goes through the copy constructor, so the clone gets both value sets, RowTag and row
			// state.
			return new TTrVariantRow(this);
		}

		/// <summary>
		/// Returns the number of differing columns rather than an order: 0 when all six match, up
		/// to 6. For example, rows that differ only in Revision and Text give 2. A null or
		/// non-TTrVariantRow argument gives -1.
		/// </summary>
		public int CompareTo(object pRow)
		{
			var row2 = pRow as TTrVariantRow;
			if(row2==null){return -1;}
			
			int ret=0;
			
				if(ID!=row2.ID)
				{
					ret++;
				}
				if(CompanyID!=row2.CompanyID)
				{
					ret++;
				}
				if(Deleted!=row2.Deleted)
				{
					ret++;
				}
				if(Revision!=row2.Revision)
				{
					ret++;
				}
				if(PropertyID!=row2.PropertyID)
				{
					ret++;
				}
				// String comparison by value, so two null Texts count as equal, while null and ""
				// count as different.
				if(Text!=row2.Text)
				{
					ret++;
				}
			return ret;
		}
		
		/// <summary>
		/// Accepts the current values as saved without touching the database; a later Delete or
		/// Update will then use the current ID as key.
		/// </summary>
		public override void MakeNormal()
		{
			_mID=mID;
			_mCompanyID=mCompanyID;
			_mDeleted=mDeleted;
			_mRevision=mRevision;
			_mPropertyID=mPropertyID;
			_mText=mText;
			__mRowState__=ERowState.Normal;
		}

		#region ISyncRow

		ERowState ISyncRow.GetRowState()
		{
			return base.GetRowState();
		}

		#endregion
	}

	[Serializable]
	[System.ComponentModel.DataObject(true)]
	class TTrVariant : CTable<TTrVariantRow>
	{
		public TTrVariant()
		{
			// The primary key and table name are stored for the base table class; they match the
			// key column and table in the SQL text above.
			mPKeyName="ID";
			mTableName="TTrVariant";
		}

		public TTrVariant(CEventList<TTrVariantRow> pRows)
		{
			// Keeps the given list as the table's rows rather than copying it.
			mRows=pRows;
			mPKeyName="ID";
			mTableName="TTrVariant";
		}

		/// <summary>
		/// Static twin of the row's SelectRow, typed to return TTrVariantRow without a cast.
		/// </summary>
		public static TTrVariantRow SelectRow(long pID)
		{
			using (IDataConnection conn=CConnectionSource.GetConnection(true))
			{
				return SelectRow(conn,pID);
			}
		}

		public static TTrVariantRow SelectRow(IDataConnection pConnection, long pID)
		{
			CSqlCommand command = new CSqlCommand("select * from TTrVariant where ID="+pConnection.ProcedureParamPrefix+"___PKEY___");
			command.Params.Add("___PKEY___",pID);

			CEventList<TTrVariantRow> rows=pConnection.Query<TTrVariantRow>(command);

			if(rows.Count==0)
			{
				return null;
			}

			return rows[0];
		}

		public static CEventList<TTrVariantRow> GrabAllRows()
		{
			using (IDataConnection conn=CConnectionSource.GetConnection(true))
			{
				return GrabAllRows(conn);
			}
		}

		public static CEventList<TTrVariantRow> GrabAllRows(IDataConnection pConnection)
		{
			// No where clause, so rows with Deleted set to true are returned too.
			CSqlCommand command = new CSqlCommand("select * from TTrVariant");
			return pConnection.Query<TTrVariantRow>(command);
		}
	}

}
