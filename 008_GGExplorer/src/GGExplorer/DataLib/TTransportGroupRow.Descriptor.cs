/*
 * Holds one TTransportGroup record as paired fields. Each column has a current value (m prefix),
 * which properties and the indexer change, and an original value (_m prefix) from the last load or
 * save. The IDataRecord constructor fills both. Insert, Update and MakeNormal copy current into
 * original and mark the row Normal, while RevertChanges copies original back into current. Delete
 * and Update find the stored record by the original ID. Connection-less overloads open a
 * connection from CConnectionSource and dispose it after calling the overload that takes one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Collections.ObjectModel;
using System.ComponentModel;

using gartenix.Data;
using gartenix.Core;

namespace GGExplorer.DataLib
{
    [Serializable()]
    internal class TTransportGroupRow : CRow, ICloneable, IComparable, ISyncRow
    {
        /// <summary>
        /// Returns the shared static ColumnsDescription, so every instance reports the same
        /// seven-column schema.
        /// </summary>
        public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
        {
            return ColumnsDescription;
        }

        public TTransportGroupRow() {}

        /// <summary>
        /// Matches each reader column by name and skips columns not listed. A listed column missing
        /// from the reader keeps its field default. NULL becomes 0, false or an empty string, so a
        /// NULL Name gives mName = _mName = "". Setting current and original together means a
        /// freshly loaded row has nothing to revert.
        /// </summary>
        [DataConstructor()]
        public TTransportGroupRow(IDataRecord pReader)
        {
            for(int i=0;i<pReader.FieldCount;i++)
            {
                string colName = pReader.GetName(i);
                switch(colName)
                {
                    case "ID": mID = _mID = pReader.IsDBNull(i)?0:pReader.GetInt64(i); break;
                    case "Deleted": mDeleted = _mDeleted = !pReader.IsDBNull(i) && pReader.GetBoolean(i); break;
                    case "Revision": mRevision = _mRevision = pReader.IsDBNull(i)?0:pReader.GetInt32(i); break;
                    case "CompanyID": mCompanyID = _mCompanyID = pReader.IsDBNull(i)?0:pReader.GetInt64(i); break;
                    case "Name": mName = _mName = pReader.IsDBNull(i)?"":pReader.GetString(i); break;
                    case "Description": mDescription = _mDescription = pReader.IsDBNull(i)?"":pReader.GetString(i); break;
                    case "XmlPermissions": mXmlPermissions = _mXmlPermissions = pReader.IsDBNull(i)?"":pReader.GetString(i); break;
                }
            }
            __mRowState__ = ERowState.Normal;
        }

        /// <summary>
        /// Copy constructor: CopyTo brings over both value sets, RowTag and row state.
        /// </summary>
        public TTransportGroupRow(TTransportGroupRow pRow)
        {
            pRow.CopyTo(this);
        }

        [Browsable(false)]
        [Description("ID")]
        [Category("")]
        [System.ComponentModel.ReadOnly(false)]
        public long ID
        {
            get { return mID; }
            // Every property setter calls Modify() before storing the value. The indexer setter
            // and the direct field assignments elsewhere do not.
            set { Modify(); mID = value; }
        }
        /// <summary>
        /// Current value, read and written by the property.
        /// </summary>
        private long mID;
        /// <summary>
        /// Original value from the last load, insert, update or MakeNormal. Delete and Update use
        /// it as the key of the stored record.
        /// </summary>
        private long _mID;

        [Browsable(false)]
        [Description("Вилучений?")]
        [Category("")]
        [System.ComponentModel.ReadOnly(false)]
        public bool Deleted
        {
            get { return mDeleted; }
            set { Modify(); mDeleted = value; }
        }
        private bool mDeleted;
        private bool _mDeleted;

        [Browsable(false)]
        [Description("Revision")]
        [Category("")]
        [System.ComponentModel.ReadOnly(false)]
        public int Revision
        {
            get { return mRevision; }
            set { Modify(); mRevision = value; }
        }
        private int mRevision;
        private int _mRevision;

        [Browsable(false)]
        [Description("Компания которой принадлежит группа")]
        [Category("")]
        [System.ComponentModel.ReadOnly(false)]
        public long CompanyID
        {
            get { return mCompanyID; }
            set { Modify(); mCompanyID = value; }
        }
        private long mCompanyID;
        private long _mCompanyID;

        [Browsable(false)]
        [Description("Название группы")]
        [Category("")]
        [System.ComponentModel.ReadOnly(false)]
        public string Name
        {
            get { return mName; }
            set { Modify(); mName = value; }
        }
        private string mName;
        private string _mName;

        [Browsable(false)]
        [Description("Описание")]
        [Category("")]
        [System.ComponentModel.ReadOnly(false)]
        public string Description
        {
            get { return mDescription; }
            set { Modify(); mDescription = value; }
        }
        private string mDescription;
        private string _mDescription;

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [System.ComponentModel.ReadOnly(false)]
        public string XmlPermissions
        {
            get { return mXmlPermissions; }
            set { Modify(); mXmlPermissions = value; }
        }
        private string mXmlPermissions;
        private string _mXmlPermissions;


        /// <summary>
        /// Column access by name for generic code. The switch is case-sensitive, and an unknown
        /// name throws ArgumentException.
        /// </summary>
        public object this[string pColName]
        {
            get
            {
            	switch(pColName)
            	{
                     case "ID": return mID;
                     case "Deleted": return mDeleted;
                     case "Revision": return mRevision;
                     case "CompanyID": return mCompanyID;
                     case "Name": return mName;
                     case "Description": return mDescription;
                     case "XmlPermissions": return mXmlPermissions;
            		default: throw new ArgumentException("Column with name " + pColName + " does not exists");
            	}
            }
            // Writes the current field directly without calling Modify(). Because the casts unbox,
            // the value must be the exact column type: a boxed int given for ID throws
            // InvalidCastException.
            set
            {
            	switch(pColName)
                {
                     case "ID": mID = (long)value; break;
                     case "Deleted": mDeleted = (bool)value; break;
                     case "Revision": mRevision = (int)value; break;
                     case "CompanyID": mCompanyID = (long)value; break;
                     case "Name": mName = (string)value; break;
                     case "Description": mDescription = (string)value; break;
                     case "XmlPermissions": mXmlPermissions = (string)value; break;
            		default: throw new ArgumentException("Column with name " + pColName + " does not exists");
            	}
            }
        }



        /// <summary>
        /// Restores the current values from the originals and leaves __mRowState__ unchanged.
        /// </summary>
        public override void RevertChanges()
        {
             mID = _mID;
             mDeleted = _mDeleted;
             mRevision = _mRevision;
             mCompanyID = _mCompanyID;
             mName = _mName;
             mDescription = _mDescription;
             mXmlPermissions = _mXmlPermissions;
        	
        }

        /// <summary>
        /// Instance form of the key lookup. Replace uses the connection overload to test whether a
        /// record exists.
        /// </summary>
        public CRow SelectRow(long pID)
        {
            using (IDataConnection cn = CConnectionSource.GetConnection(true))
                return SelectRow(cn, pID);
        }

        public CRow SelectRow(IDataConnection pConnection, long pID)
        {
            // With a parameter prefix of @ the text reads where ID=@___PKEY___, while the
            // parameter is added as plain ___PKEY___.
            CSqlCommand cmd = new CSqlCommand("select * from TTransportGroup where ID="+pConnection.ProcedureParamPrefix+"___PKEY___");
            
            cmd.Params.Add("___PKEY___", pID);
            CEventList<TTransportGroupRow> list = pConnection.Query<TTransportGroupRow>(cmd);
            if (list.Count > 0)
                return list[0];
            else
                return null;
        }


        public override void Delete()
        {
            // Write operations pass false to GetConnection, whereas reads pass true.
            using (IDataConnection cn = CConnectionSource.GetConnection(false))
                Delete(cn);
        }

        public override void Delete(IDataConnection pConnection)
        {
            // Keyed by _mID, so a row whose ID was changed in memory still deletes the record it
            // was loaded from. Fields and row state are left as they are.
            CSqlCommand cmd = new CSqlCommand("delete from TTransportGroup where ID="+pConnection.ProcedureParamPrefix+"___PKEY___");
            cmd.Params.Add("___PKEY___", _mID);
            
            pConnection.Execute(cmd);
        }

        public override void Insert()
        {
            using (IDataConnection cn = CConnectionSource.GetConnection(false))
                Insert(cn);
        }

        /// <summary>
        /// Sends all seven current values, ID included, then copies them into the originals and
        /// marks the row Normal, so a later Update or Delete targets the newly written key.
        /// </summary>
        public override void Insert(IDataConnection pConnection)
        {
            CSqlCommand cmd = new CSqlCommand(
            	String.Format("insert into TTransportGroup (ID, Deleted, Revision, CompanyID, Name, Description, XmlPermissions) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}name, {0}description, {0}xmlpermissions)",pConnection.ProcedureParamPrefix)
            );
         
            cmd.Params.Add("id", mID);
            cmd.Params.Add("deleted", mDeleted);
            cmd.Params.Add("revision", mRevision);
            cmd.Params.Add("companyid", mCompanyID);
            cmd.Params.Add("name", mName);
            cmd.Params.Add("description", mDescription);
            cmd.Params.Add("xmlpermissions", mXmlPermissions);
            pConnection.Execute(cmd);
            
            // These lines run only if Execute returns without throwing, so a failed insert leaves
            // the originals and the row state as they were.
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mName = mName;
            _mDescription = mDescription;
            _mXmlPermissions = mXmlPermissions;
            __mRowState__ = ERowState.Normal;
        }

        public override void Replace()
        {
            using (IDataConnection cn = CConnectionSource.GetConnection(false))
                Replace(cn);
        }

        /// <summary>
        /// Upsert by the current ID. If no record has that ID the row is inserted. Otherwise _mID
        /// is first set to the current ID so that Update rewrites that record. Example: a row
        /// loaded as ID 5 and changed to ID 9 updates record 9 if it exists, or inserts 9 if it
        /// does not.
        /// </summary>
        public override void Replace(IDataConnection pConnection)
        {
            if(SelectRow(pConnection, ID)== null)
                Insert(pConnection);
            else
            {
                _mID = mID;
                Update(pConnection);
            }
        }

        public override void Update()
        {
            using (IDataConnection cn = CConnectionSource.GetConnection(false))
                Update(cn);
        }

        /// <summary>
        /// The set list leaves out ID, and the record is located by _mID. After a successful
        /// Execute the current values become the originals and the row is Normal, so RevertChanges
        /// afterwards returns to the saved values.
        /// </summary>
        public override void Update(IDataConnection pConnection)
        {
            CSqlCommand cmd = new CSqlCommand(
            	String.Format("update TTransportGroup set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, Name={0}name, Description={0}description, XmlPermissions={0}xmlpermissions where ID={0}___PKEY___",pConnection.ProcedureParamPrefix)
            );
         
            cmd.Params.Add("deleted", mDeleted);
            cmd.Params.Add("revision", mRevision);
            cmd.Params.Add("companyid", mCompanyID);
            cmd.Params.Add("name", mName);
            cmd.Params.Add("description", mDescription);
            cmd.Params.Add("xmlpermissions", mXmlPermissions);
            cmd.Params.Add("___PKEY___", _mID);
            pConnection.Execute(cmd);
            
             _mID = mID;
             _mDeleted = mDeleted;
             _mRevision = mRevision;
             _mCompanyID = mCompanyID;
             _mName = mName;
             _mDescription = mDescription;
             _mXmlPermissions = mXmlPermissions;
             __mRowState__ = ERowState.Normal;
        }


        /// <summary>
        /// Lists every current column. XmlPermissions is cut to its first 32 characters and null
        /// prints as empty, so a 50-character value shows only its first 32.
        /// </summary>
        public override string ToString()
        {
            return String.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; Name={4}; Description={5}; XmlPermissions={6}; ", mID, mDeleted, mRevision, mCompanyID, mName, mDescription, mXmlPermissions == null? "": mXmlPermissions.Length > 32 ? mXmlPermissions.Substring(0,32) : mXmlPermissions);
        }

        /// <summary>
        /// Current values go through the properties, so each setter's Modify() runs on the target,
        /// while the originals are copied straight into the fields. RowTag and __mRowState__ are
        /// copied last, so the target ends with the source's state whatever those setter calls did
        /// to it.
        /// </summary>
        public void CopyTo(TTransportGroupRow pTTransportGroupRow)
        {
            pTTransportGroupRow.ID = this.ID;
            pTTransportGroupRow._mID = this._mID;
            pTTransportGroupRow.Deleted = this.Deleted;
            pTTransportGroupRow._mDeleted = this._mDeleted;
            pTTransportGroupRow.Revision = this.Revision;
            pTTransportGroupRow._mRevision = this._mRevision;
            pTTransportGroupRow.CompanyID = this.CompanyID;
            pTTransportGroupRow._mCompanyID = this._mCompanyID;
            pTTransportGroupRow.Name = this.Name;
            pTTransportGroupRow._mName = this._mName;
            pTTransportGroupRow.Description = this.Description;
            pTTransportGroupRow._mDescription = this._mDescription;
            pTTransportGroupRow.XmlPermissions = this.XmlPermissions;
            pTTransportGroupRow._mXmlPermissions = this._mXmlPermissions;
            pTTransportGroupRow.RowTag = this.RowTag;
            pTTransportGroupRow.__mRowState__ = this.__mRowState__;
        }

        /// <summary>
        /// Accepts any CRow but copies only into a TTransportGroupRow. Any other row type is
        /// ignored without error.
        /// </summary>
        public void CopyTo(CRow pRow)
        {
            if (pRow is TTransportGroupRow)
                CopyTo((TTransportGroupRow)pRow);
        }

        /// <summary>
        /// Builds a detached row from the original values. The initializer runs the property
        /// setters in order and assigns __mRowState__ = Normal last. Only current fields are set,
        /// so the new row's own originals stay at their type defaults.
        /// </summary>
        public CRow GetOriginalRow()
        {
            return new TTransportGroupRow
            {
                ID = _mID,
                Deleted = _mDeleted,
                Revision = _mRevision,
                CompanyID = _mCompanyID,
                Name = _mName,
                Description = _mDescription,
                XmlPermissions = _mXmlPermissions,
                RowTag = this.RowTag,
                __mRowState__ = ERowState.Normal
            };
        }

        /// <summary>
        /// Unlike the indexer, an unknown name here raises a plain Exception, not an
        /// ArgumentException.
        /// </summary>
        public object GetOriginalValue(string pColName)
        {
            switch (pColName)
            {
                case "ID": return _mID;
                case "Deleted": return _mDeleted;
                case "Revision": return _mRevision;
                case "CompanyID": return _mCompanyID;
                case "Name": return _mName;
                case "Description": return _mDescription;
                case "XmlPermissions": return _mXmlPermissions;
            default: throw new Exception("Column " + pColName + " does not exists");
            	}
        }

        /// <summary>
        /// Goes through the copy constructor, so the clone carries both value sets, RowTag and row
        /// state.
        /// </summary>
        public object Clone()
        {
            return new TTransportGroupRow(this);
        }

        /// <summary>
        /// Returns -1 when pRow is null or of another type. Otherwise it returns the number of
        /// columns (0 to 7) whose current values differ, with strings compared by value. Example:
        /// two rows that differ only in Name and Revision give 2.
        /// </summary>
        public int CompareTo(object pRow)
        {
            TTransportGroupRow a = pRow as TTransportGroupRow;
            if (a == null)
                return -1;
            int ret = 0;
            if (this.ID != a.ID) ret++;
            if (this.Deleted != a.Deleted) ret++;
            if (this.Revision != a.Revision) ret++;
            if (this.CompanyID != a.CompanyID) ret++;
            if (this.Name != a.Name) ret++;
            if (this.Description != a.Description) ret++;
            if (this.XmlPermissions != a.XmlPermissions) ret++;
            return ret;
        }

        /// <summary>
        /// Accepts the current values as saved without touching the database. After this,
        /// RevertChanges has nothing to undo.
        /// </summary>
        public override void MakeNormal()
        {
             _mID = mID;
             _mDeleted = mDeleted;
             _mRevision = mRevision;
             _mCompanyID = mCompanyID;
             _mName = mName;
             _mDescription = mDescription;
             _mXmlPermissions = mXmlPermissions;
             __mRowState__ = ERowState.Normal;
        }

        /// <summary>
        /// Explicit ISyncRow member that forwards to the CRow implementation.
        /// </summary>
        ERowState ISyncRow.GetRowState()
        {
            return base.GetRowState();
        }

        /// <summary>
        /// One schema entry per column, in the same order as the insert column list, with types
        /// Int64, Boolean, Int32, Int64, String, String and Text. The list is static and readonly,
        /// so all instances share it through GetColumnSchema.
        /// </summary>
        public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(
			new CColumnSchema[]
			{
                new CColumnSchema("ID", EDataBaseTypes.Int64 , "ID", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
                new CColumnSchema("Deleted", EDataBaseTypes.Boolean , "Вилучений?", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
                new CColumnSchema("Revision", EDataBaseTypes.Int32 , "Revision", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
                new CColumnSchema("CompanyID", EDataBaseTypes.Int64 , "Компанія якої належить група", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
                new CColumnSchema("Name", EDataBaseTypes.String , "Назва групи", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
                new CColumnSchema("Description", EDataBaseTypes.String , "Опис", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
                new CColumnSchema("XmlPermissions", EDataBaseTypes.Text , "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)
			}
        );
    }
}
