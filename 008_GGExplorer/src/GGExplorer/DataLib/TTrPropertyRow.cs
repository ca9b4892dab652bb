/*
 * Represents one TTrProperty record in memory, keeping a current value and an original snapshot
 * for each of its twelve columns. The data-record constructor fills both copies and marks the row
 * Normal, while the property setters call Modify and then change only the current value. Insert,
 * Update and Replace write the current values to the database and then copy them into the
 * snapshot. Delete and Update find the stored record by the snapshot key _mID. RevertChanges,
 * GetOriginalRow and GetOriginalValue read the snapshot, and MakeNormal accepts the current values
 * without touching the database.
 */
using System;
using System.ComponentModel;
using gartenix.Data;
using gartenix.Core;
namespace GGExplorer.DataLib
{
    [Serializable]
    internal class TTrPropertyRow : CRow, System.ICloneable, System.IComparable, ISyncRow
    {
        /// <summary>
        /// Current column values, read and written by the properties, the indexer and the SQL
        /// commands.
        /// </summary>
        private long mID;
        private long mCompanyID;
        private bool mDeleted;
        private int mRevision;
        private ETableID mEntity;
        private string mGroupName;
        private string mPropertyName;
        private ETrPropertyType mPropertyType;
        private string mVariants;
        private double mMinimum;
        private double mMaximum;
        private int mOrderIndex;
        /// <summary>
        /// Original snapshot of each column, set on load and by Insert, Update and MakeNormal. If
        /// the Execute call throws, the snapshot stays as it was. RevertChanges restores from it,
        /// and Delete and Update use _mID as the stored record's key.
        /// </summary>
        private long _mID;
        private long _mCompanyID;
        private bool _mDeleted;
        private int _mRevision;
        private ETableID _mEntity;
        private string _mGroupName;
        private string _mPropertyName;
        private ETrPropertyType _mPropertyType;
        private string _mVariants;
        private double _mMinimum;
        private double _mMaximum;
        private int _mOrderIndex;

        /// <summary>
        /// Returns the shared static schema, so every row reports the same collection instance.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema> GetColumnSchema()
        {
            return ColumnsDescription;
        }

        /// <summary>
        /// Leaves every field at its default, so string columns stay null until set. Rows read from
        /// the database differ: there a NULL becomes an empty string.
        /// </summary>
        public TTrPropertyRow() : base()
        {
        }

        [DataConstructor()]
        public TTrPropertyRow(System.Data.IDataRecord pReader) : base()
        {

            // Columns are mapped by name, so their order in the result does not matter. Names not
            // listed are ignored, and columns absent from the result keep their defaults.
            for (int i = 0; i <= pReader.FieldCount - 1; i++)
            {
                string columnName = pReader.GetName(i);
                switch (columnName)
                {
                    case "ID":
                        // Each case assigns the current and original value together, so a freshly
                        // read row has no pending changes. A database NULL becomes 0, false or an
                        // empty string.
                        mID = _mID = (pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i));
                        break;
                    case "CompanyID":
                        mCompanyID = _mCompanyID = (pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i));
                        break;
                    case "Deleted":
                        // A NULL reads as false because the && stops before GetBoolean is called.
                        mDeleted = _mDeleted = (!pReader.IsDBNull(i) && pReader.GetBoolean(i));
                        break;
                    case "Revision":
                        mRevision = _mRevision = (pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i));
                        break;
                    case "Entity":
                        // The value is read as a byte and cast to the enum. A NULL maps to enum
                        // value 0, and any stored byte is accepted whether it is a defined member
                        // or not.
                        mEntity = _mEntity = (ETableID)(pReader.IsDBNull(i) ? 0 : pReader.GetByte(i));
                        break;
                    case "GroupName":
                        mGroupName = _mGroupName = (pReader.IsDBNull(i) ? "" : pReader.GetString(i));
                        break;
                    case "PropertyName":
                        mPropertyName = _mPropertyName = (pReader.IsDBNull(i) ? "" : pReader.GetString(i));
                        break;
                    case "PropertyType":
                        mPropertyType = _mPropertyType = (ETrPropertyType)(pReader.IsDBNull(i) ? 0 : pReader.GetByte(i));
                        break;
                    case "Variants":
                        mVariants = _mVariants = (pReader.IsDBNull(i) ? "" : pReader.GetString(i));
                        break;
                    case "Minimum":
                        mMinimum = _mMinimum = (pReader.IsDBNull(i) ? 0 : pReader.GetDouble(i));
                        break;
                    case "Maximum":
                        mMaximum = _mMaximum = (pReader.IsDBNull(i) ? 0 : pReader.GetDouble(i));
                        break;
                    case "OrderIndex":
                        mOrderIndex = _mOrderIndex = (pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i));
                        break;
                }
            }

            // Set after the loop, so the row counts as unmodified whichever columns arrived.
            __mRowState__ = ERowState.Normal;
        }

        /// <summary>
        /// Copies the values, snapshot, RowTag and row state from pRow through CopyTo.
        /// </summary>
        public TTrPropertyRow(TTrPropertyRow pRow) : base()
        {
            pRow.CopyTo(this);
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public long ID
        {
            get { return mID;}
            set
            {
                // Modify runs before the new value is stored. The snapshot _mID is untouched, so
                // Delete and Update keep targeting the stored key until the row is written or made
                // normal.
                Modify();
                mID = value;
            }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public long CompanyID
        {
            get { return mCompanyID;}
            set
            {
                Modify();
                mCompanyID = value;
            }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public bool Deleted
        {
            get { return mDeleted;}
            set
            {
                Modify();
                mDeleted = value;
            }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public int Revision
        {
            get { return mRevision;}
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
        public ETableID Entity
        {
            get { return mEntity;}
            set
            {
                Modify();
                mEntity = value;
            }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public string GroupName
        {
            get { return mGroupName;}
            set
            {
                Modify();
                mGroupName = value;
            }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public string PropertyName
        {
            get { return mPropertyName;}
            set
            {
                Modify();
                mPropertyName = value;
            }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public ETrPropertyType PropertyType
        {
            get { return mPropertyType;}
            set
            {
                Modify();
                mPropertyType = value;
            }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public string Variants
        {
            get { return mVariants;}
            set
            {
                Modify();
                mVariants = value;
            }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public double Minimum
        {
            get { return mMinimum;}
            set
            {
                Modify();
                mMinimum = value;
            }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public double Maximum
        {
            get { return mMaximum;}
            set
            {
                Modify();
                mMaximum = value;
            }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public int OrderIndex
        {
            get { return mOrderIndex;}
            set
            {
                Modify();
                mOrderIndex = value;
            }
        }

        /// <summary>
        /// Gives access to the twelve columns by name. Names are matched exactly and
        /// case-sensitively, and an unknown name throws ArgumentException.
        /// </summary>
        public object this[string pColName]
        {
            get
            {
                // The getter goes through the properties, so it returns the same current values
                // they do.
                switch (pColName)
                {
                    case "ID":
                        return ID;
                    case "CompanyID":
                        return CompanyID;
                    case "Deleted":
                        return Deleted;
                    case "Revision":
                        return Revision;
                    case "Entity":
                        return Entity;
                    case "GroupName":
                        return GroupName;
                    case "PropertyName":
                        return PropertyName;
                    case "PropertyType":
                        return PropertyType;
                    case "Variants":
                        return Variants;
                    case "Minimum":
                        return Minimum;
                    case "Maximum":
                        return Maximum;
                    case "OrderIndex":
                        return OrderIndex;
                    default:
                        throw new System.ArgumentException("Column with name " + pColName + " does not exists");
                }
            }
            set
            {
                // Unlike the property setters, this setter writes the fields directly and does not
                // call Modify. The value must already have the column's exact type: unboxing a
                // boxed int into the long ID throws InvalidCastException.
                switch (pColName)
                {
                    case "ID":
                        mID = (long)value;
                        break;
                    case "CompanyID":
                        mCompanyID = (long)value;
                        break;
                    case "Deleted":
                        mDeleted = (bool)value;
                        break;
                    case "Revision":
                        mRevision = (int)value;
                        break;
                    case "Entity":
                        mEntity = (ETableID)value;
                        break;
                    case "GroupName":
                        mGroupName = (string)value;
                        break;
                    case "PropertyName":
                        mPropertyName = (string)value;
                        break;
                    case "PropertyType":
                        mPropertyType = (ETrPropertyType)value;
                        break;
                    case "Variants":
                        mVariants = (string)value;
                        break;
                    case "Minimum":
                        mMinimum = (double)value;
                        break;
                    case "Maximum":
                        mMaximum = (double)value;
                        break;
                    case "OrderIndex":
                        mOrderIndex = (int)value;
                        break;
                    default:
                        throw new System.ArgumentException("Column with name " + pColName + " does not exists");
                }
            }
        }

        /// <summary>
        /// Copies the snapshot back into the current values. This override does not assign the row
        /// state itself.
        /// </summary>
        public override void RevertChanges()
        {
            mID = _mID;
            mCompanyID = _mCompanyID;
            mDeleted = _mDeleted;
            mRevision = _mRevision;
            mEntity = _mEntity;
            mGroupName = _mGroupName;
            mPropertyName = _mPropertyName;
            mPropertyType = _mPropertyType;
            mVariants = _mVariants;
            mMinimum = _mMinimum;
            mMaximum = _mMaximum;
            mOrderIndex = _mOrderIndex;
        }

        public CRow SelectRow(long pID)
        {
            // Opens a connection for the lookup and disposes it when the using block ends,
            // including on exceptions. Read paths pass true to GetConnection and write paths pass
            // false.
            using (IDataConnection cnn = CConnectionSource.GetConnection(true))
                return SelectRow(cnn, pID);
        }

        /// <summary>
        /// Looks up the stored record by the given key, not by this row's values. Replace uses it
        /// to choose between update and insert.
        /// </summary>
        public CRow SelectRow(IDataConnection pConnection, long pID)
        {
            CSqlCommand cmd = new CSqlCommand("select * from TTrProperty where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            cmd.Params.Add("___PKEY___", pID);
            CEventList<TTrPropertyRow> tTrPropertyRows = pConnection.Query<TTrPropertyRow>(cmd);
            if (tTrPropertyRows.Count > 0)
                return tTrPropertyRows[0];
            return null;
        }

        public override void Delete()
        {
            using (IDataConnection cnn = CConnectionSource.GetConnection(false))
                Delete(cnn);
        }

        public override void Delete(IDataConnection pConnection)
        {
            CSqlCommand cmd;
            cmd = new CSqlCommand("delete from TTrProperty where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            // Deletes by the snapshot key _mID, so if ID was changed in memory, the record with
            // the loaded ID is the one removed. The in-memory row and its state are left as they
            // were.
            cmd.Params.Add("___PKEY___", _mID);
            pConnection.Execute(cmd);
        }

        public override void Insert()
        {
            using (IDataConnection cnn = CConnectionSource.GetConnection(false))
                Insert(cnn);
        }

        public override void Insert(IDataConnection pConnection)
        {
            CSqlCommand cmd;
            // Each {0} is replaced with the connection's parameter prefix. With a prefix such as
            // @, the placeholder {0}id becomes @id, which pairs with the parameter added as id
            // below.
            cmd = new CSqlCommand("insert into TTrProperty (ID, CompanyID, Deleted, Revision, Entity, GroupName, PropertyName, PropertyType, Variants, Minimum, Maximum, OrderIndex) values ({0}id, {0}companyid, {0}deleted, {0}revision, {0}entity, {0}groupname, {0}propertyname, {0}propertytype, {0}variants, {0}minimum, {0}maximum, {0}orderindex)".Replace("{0}", pConnection.ProcedureParamPrefix));
            // All twelve columns are written, including ID, so the caller must supply the key
            // value.
            cmd.Params.Add("id", mID);
            cmd.Params.Add("companyid", mCompanyID);
            cmd.Params.Add("deleted", mDeleted);
            cmd.Params.Add("revision", mRevision);
            cmd.Params.Add("entity", mEntity);
            cmd.Params.Add("groupname", mGroupName);
            cmd.Params.Add("propertyname", mPropertyName);
            cmd.Params.Add("propertytype", mPropertyType);
            cmd.Params.Add("variants", mVariants);
            cmd.Params.Add("minimum", mMinimum);
            cmd.Params.Add("maximum", mMaximum);
            cmd.Params.Add("orderindex", mOrderIndex);
            pConnection.Execute(cmd);
            // Runs only after Execute returns, making the written values the new snapshot and the
            // row Normal. If Execute throws, the snapshot and state stay unchanged.
            _mID = mID;
            _mCompanyID = mCompanyID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mEntity = mEntity;
            _mGroupName = mGroupName;
            _mPropertyName = mPropertyName;
            _mPropertyType = mPropertyType;
            _mVariants = mVariants;
            _mMinimum = mMinimum;
            _mMaximum = mMaximum;
            _mOrderIndex = mOrderIndex;
            __mRowState__ = ERowState.Normal;
        }

        public override void Replace()
        {
            using (IDataConnection cnn = CConnectionSource.GetConnection(false))
                Replace(cnn);
        }

        public override void Replace(IDataConnection pConnection)
        {

            // Checks the current ID, whereas Update targets _mID, so _mID is set to the current ID
            // first and both refer to the same record.
            if ((!(SelectRow(pConnection, ID) == null)))
            {
                _mID = mID;
                Update(pConnection);
            }
            else
            {
                // No stored record has the current ID, so every column is inserted under that ID.
                Insert(pConnection);
            }

        }

        public override void Update()
        {
            using (IDataConnection cnn = CConnectionSource.GetConnection(false))
                Update(cnn);
        }

        public override void Update(IDataConnection pConnection)
        {
            CSqlCommand cmd;
            // ID is not in the SET list. The WHERE clause matches the snapshot key bound to
            // ___PKEY___ below.
            cmd = new CSqlCommand("update TTrProperty set CompanyID={0}companyid, Deleted={0}deleted, Revision={0}revision, Entity={0}entity, GroupName={0}groupname, PropertyName={0}propertyname, PropertyType={0}propertytype, Variants={0}variants, Minimum={0}minimum, Maximum={0}maximum, OrderIndex={0}orderindex where ID={0}___PKEY___".Replace("{0}", pConnection.ProcedureParamPrefix));
            cmd.Params.Add("companyid", mCompanyID);
            cmd.Params.Add("deleted", mDeleted);
            cmd.Params.Add("revision", mRevision);
            cmd.Params.Add("entity", mEntity);
            cmd.Params.Add("groupname", mGroupName);
            cmd.Params.Add("propertyname", mPropertyName);
            cmd.Params.Add("propertytype", mPropertyType);
            cmd.Params.Add("variants", mVariants);
            cmd.Params.Add("minimum", mMinimum);
            cmd.Params.Add("maximum", mMaximum);
            cmd.Params.Add("orderindex", mOrderIndex);
            // Bound to the snapshot key, so the record loaded under _mID is the one updated, even
            // if ID was changed in memory.
            cmd.Params.Add("___PKEY___", _mID);
            pConnection.Execute(cmd);
            // Refreshes the snapshot as Insert does, once the command has returned.
            _mID = mID;
            _mCompanyID = mCompanyID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mEntity = mEntity;
            _mGroupName = mGroupName;
            _mPropertyName = mPropertyName;
            _mPropertyType = mPropertyType;
            _mVariants = mVariants;
            _mMinimum = mMinimum;
            _mMaximum = mMaximum;
            _mOrderIndex = mOrderIndex;
            __mRowState__ = ERowState.Normal;
        }

        public override string ToString()
        {
            // Variants is cut to its first 32 characters and shown empty when null, so a
            // 40-character value prints only its first 32. The other strings are printed whole,
            // and string.Format prints a null argument as empty.
            return string.Format("ID={0}; CompanyID={1}; Deleted={2}; Revision={3}; Entity={4}; GroupName={5}; PropertyName={6}; PropertyType={7}; Variants={8}; Minimum={9}; Maximum={10}; OrderIndex={11}; ", mID, mCompanyID, mDeleted, mRevision, mEntity, mGroupName, mPropertyName, mPropertyType, mVariants == null ? "" : (mVariants.Length > 32 ? mVariants.Substring(0, 32) : mVariants), mMinimum, mMaximum, mOrderIndex);
        }

        public void CopyTo(TTrPropertyRow pTTrPropertyRow)
        {
            // Assigns each current value through its property, so Modify runs on the target. The
            // matching snapshot field is then copied directly.
            pTTrPropertyRow.ID = ID;
            pTTrPropertyRow._mID = _mID;
            pTTrPropertyRow.CompanyID = CompanyID;
            pTTrPropertyRow._mCompanyID = _mCompanyID;
            pTTrPropertyRow.Deleted = Deleted;
            pTTrPropertyRow._mDeleted = _mDeleted;
            pTTrPropertyRow.Revision = Revision;
            pTTrPropertyRow._mRevision = _mRevision;
            pTTrPropertyRow.Entity = Entity;
            pTTrPropertyRow._mEntity = _mEntity;
            pTTrPropertyRow.GroupName = GroupName;
            pTTrPropertyRow._mGroupName = _mGroupName;
            pTTrPropertyRow.PropertyName = PropertyName;
            pTTrPropertyRow._mPropertyName = _mPropertyName;
            pTTrPropertyRow.PropertyType = PropertyType;
            pTTrPropertyRow._mPropertyType = _mPropertyType;
            pTTrPropertyRow.Variants = Variants;
            pTTrPropertyRow._mVariants = _mVariants;
            pTTrPropertyRow.Minimum = Minimum;
            pTTrPropertyRow._mMinimum = _mMinimum;
            pTTrPropertyRow.Maximum = Maximum;
            pTTrPropertyRow._mMaximum = _mMaximum;
            pTTrPropertyRow.OrderIndex = OrderIndex;
            pTTrPropertyRow._mOrderIndex = _mOrderIndex;
            pTTrPropertyRow.RowTag = RowTag;
            // Copied last, so the target ends with the source's row state whatever the earlier
            // Modify calls did to it.
            pTTrPropertyRow.__mRowState__ = __mRowState__;
        }

        public void CopyTo(CRow pRow)
        {
            // Does nothing when pRow is any other row type.
            if (pRow is TTrPropertyRow)
                CopyTo((TTrPropertyRow)pRow);
        }

        public CRow GetOriginalRow()
        {
            // Object-initializer assignments run in order, so the setters' Modify calls happen
            // first and the trailing Normal state is what remains. The result is a detached copy
            // of the snapshot that shares RowTag.
            return new TTrPropertyRow{ID = _mID, CompanyID = _mCompanyID, Deleted = _mDeleted, Revision = _mRevision, Entity = _mEntity, GroupName = _mGroupName, PropertyName = _mPropertyName, PropertyType = _mPropertyType, Variants = _mVariants, Minimum = _mMinimum, Maximum = _mMaximum, OrderIndex = _mOrderIndex, RowTag = RowTag, __mRowState__ = ERowState.Normal}
            ;
        }

        public object GetOriginalValue(string pColName)
        {
            // Returns the snapshot value for a column name. An unknown name throws
            // System.Exception rather than the ArgumentException used by the indexer, so a handler
            // for ArgumentException will not catch it.
            switch (pColName)
            {
                case "ID":
                    return _mID;
                case "CompanyID":
                    return _mCompanyID;
                case "Deleted":
                    return _mDeleted;
                case "Revision":
                    return _mRevision;
                case "Entity":
                    return _mEntity;
                case "GroupName":
                    return _mGroupName;
                case "PropertyName":
                    return _mPropertyName;
                case "PropertyType":
                    return _mPropertyType;
                case "Variants":
                    return _mVariants;
                case "Minimum":
                    return _mMinimum;
                case "Maximum":
                    return _mMaximum;
                case "OrderIndex":
                    return _mOrderIndex;
                default:
                    throw new System.Exception("Column " + pColName + " does not exists");
            }
        }

        public object Clone()
        {
            // The copy carries both value sets, RowTag and row state, so a clone of a modified row
            // can still be reverted to its loaded values.
            return new TTrPropertyRow(this);
        }

        public int CompareTo(object pRow)
        {
            // Counts how many of the twelve columns differ. It returns -1 for null or any other
            // type, and 0 to 12 otherwise; for example, rows that differ only in GroupName and
            // Maximum give 2. Strings are compared with !=, so null and an empty string count as
            // different. Doubles compare exactly, so NaN always counts as a difference.
            TTrPropertyRow aRow = pRow as TTrPropertyRow;
            if (aRow == null)
                return -1;
            int aRes = 0;

            if (ID != aRow.ID)
            {
                aRes = aRes + 1;
            }
            if (CompanyID != aRow.CompanyID)
            {
                aRes = aRes + 1;
            }
            if (Deleted != aRow.Deleted)
            {
                aRes = aRes + 1;
            }
            if (Revision != aRow.Revision)
            {
                aRes = aRes + 1;
            }
            if (Entity != aRow.Entity)
            {
                aRes = aRes + 1;
            }
            if (GroupName != aRow.GroupName)
            {
                aRes = aRes + 1;
            }
            if (PropertyName != aRow.PropertyName)
            {
                aRes = aRes + 1;
            }
            if (PropertyType != aRow.PropertyType)
            {
                aRes = aRes + 1;
            }
            if (Variants != aRow.Variants)
            {
                aRes = aRes + 1;
            }
            if (Minimum != aRow.Minimum)
            {
                aRes = aRes + 1;
            }
            if (Maximum != aRow.Maximum)
            {
                aRes = aRes + 1;
            }
            if (OrderIndex != aRow.OrderIndex)
            {
                aRes = aRes + 1;
            }
            return aRes;
        }

        public override void MakeNormal()
        {
            // Accepts the current values as the new baseline without any database call. Afterwards
            // RevertChanges restores these values rather than the loaded ones.
            _mID = mID;
            _mCompanyID = mCompanyID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mEntity = mEntity;
            _mGroupName = mGroupName;
            _mPropertyName = mPropertyName;
            _mPropertyType = mPropertyType;
            _mVariants = mVariants;
            _mMinimum = mMinimum;
            _mMaximum = mMaximum;
            _mOrderIndex = mOrderIndex;
            __mRowState__ = ERowState.Normal;
        }

        /// <summary>
        /// Holds one schema entry per column, in the same order as the insert statement's column
        /// list. The Entity and PropertyType entries carry the enum type names that their byte
        /// columns map to.
        /// </summary>
        public static readonly System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema> ColumnsDescription = new System.Collections.ObjectModel.ReadOnlyCollection<CColumnSchema>(new CColumnSchema[]{new CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("Revision", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("Entity", EDataBaseTypes.Byte, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "ETableID", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("GroupName", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("PropertyName", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("PropertyType", EDataBaseTypes.Byte, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "ETrPropertyType", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("Variants", EDataBaseTypes.Text, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("Minimum", EDataBaseTypes.Double, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("Maximum", EDataBaseTypes.Double, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("OrderIndex", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public)})
        ;
        /// <summary>
        /// Explicit ISyncRow implementation that forwards to the row state kept by the base class.
        /// </summary>
        ERowState ISyncRow.GetRowState()
        {
            return base.GetRowState();
        }
    }
}
