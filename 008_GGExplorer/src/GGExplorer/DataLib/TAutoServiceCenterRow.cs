/*
 * Holds one record of the TAutoServiceCenter table in memory and reads and writes it through an
 * IDataConnection. Each column is kept twice: a current value that properties and the indexer
 * change, and a saved value that reflects the record as last loaded or written. The reader
 * constructor fills both copies. Insert and Update write current values and then call MakeNormal,
 * which copies current into saved. Delete and Update locate the record by the saved ID, and
 * RevertChanges copies saved back into current. Parameterless overloads open their own connection
 * and pass it to the overload that takes one.
 */
using System;
using System.Data;
using System.Collections.ObjectModel;
using System.ComponentModel;
using gartenix.Data;
using gartenix.Core;

namespace GGExplorer.DataLib
{
    /// <summary>
    /// Every instance field of this class is part of the serialized form, so a serialized row
    /// carries both its current values and its saved copies.
    /// </summary>
    [Serializable]
    internal class TAutoServiceCenterRow: CRow, ICloneable, IComparable, ISyncRow
    {
        /// <summary>
        /// Current values, which properties, the indexer and the SQL writes use; the underscore
        /// fields below hold the matching saved values.
        /// </summary>
        private long mID;
        private bool mDeleted;
        private int mRevision;
        private long mCompanyID;
        private string mName;
        private string mDescription;
        private string mIconTxt;
        private double mLat;
        private double mLng;
        private string mURL;
        private string mEmail;
        private string mPhone;
        private string mAddress;
        private string mAutoMarkIDs;
        private bool mApproved;
        private double mRadius;

        /// <summary>
        /// Saved values, set only by the reader constructor, MakeNormal, CopyTo and Replace. Delete
        /// and Update use _mID, not mID, as the record key, and RevertChanges and GetOriginalValue
        /// read from these fields.
        /// </summary>
        private long _mID;
        private bool _mDeleted;
        private int _mRevision;
        private long _mCompanyID;
        private string _mName;
        private string _mDescription;
        private string _mIconTxt;
        private double _mLat;
        private double _mLng;
        private string _mURL;
        private string _mEmail;
        private string _mPhone;
        private string _mAddress;
        private string _mAutoMarkIDs;
        private bool _mApproved;
        private double _mRadius;

        /// <summary>
        /// Returns the static ColumnsDescription list, so every row hands out the same read-only
        /// instance.
        /// </summary>
        public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
        {
            return ColumnsDescription;
        }

        /// <summary>
        /// Leaves every field at its type default, so string columns start as null rather than the
        /// empty string the reader constructor produces for NULL.
        /// </summary>
        public TAutoServiceCenterRow()
        {
        }

        [DataConstructor]
        public TAutoServiceCenterRow(IDataRecord pReader)
        {
            // Columns are matched by exact, case-sensitive name in any order. Unknown columns are
            // skipped, and a column absent from the reader leaves both copies at their defaults;
            // for example, a reader with only ID and Name leaves Description null.
            for (int i = 0; i < pReader.FieldCount; i++)
            {
                switch (pReader.GetName(i))
                {
                    case "ID":
                        // Each case assigns the current and the saved copy together, so a freshly
                        // read row has nothing pending. A NULL ID becomes 0.
                        mID = _mID = pReader.IsDBNull(i) ? 0L : pReader.GetInt64(i);
                        break;
                    case "Deleted":
                        // The && short-circuits on NULL, so GetBoolean is never called on a NULL
                        // field and NULL reads as false.
                        mDeleted = _mDeleted = !pReader.IsDBNull(i) && pReader.GetBoolean(i);
                        break;
                    case "Revision":
                        mRevision = _mRevision = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i);
                        break;
                    case "CompanyID":
                        mCompanyID = _mCompanyID = pReader.IsDBNull(i) ? 0L : pReader.GetInt64(i);
                        break;
                    case "Name":
                        // NULL text becomes the empty string, so string values read from the
                        // database are never null.
                        mName = _mName = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
                        break;
                    case "Description":
                        mDescription = _mDescription = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
                        break;
                    case "IconTxt":
                        mIconTxt = _mIconTxt = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
                        break;
                    case "Lat":
                        // A NULL coordinate reads as 0, which can't be told apart from a stored 0.
                        mLat = _mLat = pReader.IsDBNull(i) ? 0d : pReader.GetDouble(i);
                        break;
                    case "Lng":
                        mLng = _mLng = pReader.IsDBNull(i) ? 0d : pReader.GetDouble(i);
                        break;
                    case "URL":
                        mURL = _mURL = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
                        break;
                    case "Email":
                        mEmail = _mEmail = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
                        break;
                    case "Phone":
                        mPhone = _mPhone = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
                        break;
                    case "Address":
                        mAddress = _mAddress = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
                        break;
                    case "AutoMarkIDs":
                        mAutoMarkIDs = _mAutoMarkIDs = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
                        break;
                    case "Approved":
                        mApproved = _mApproved = !pReader.IsDBNull(i) && pReader.GetBoolean(i);
                        break;
                    case "Radius":
                        mRadius = _mRadius = pReader.IsDBNull(i) ? 0d : pReader.GetDouble(i);
                        break;
                }
            }
            // Set last so the row counts as unchanged once every column has been loaded.
            __mRowState__ = ERowState.Normal;
        }

        /// <summary>
        /// Copies through CopyTo, so the new row also takes the source's saved values, RowTag and
        /// row state, not just its current values.
        /// </summary>
        public TAutoServiceCenterRow(TAutoServiceCenterRow pRow)
        {
            pRow.CopyTo(this);
        }

        /// <summary>
        /// Browsable(false) hides the property from property grids. Each property below carries the
        /// same attribute set, and only Revision has a non-empty description.
        /// </summary>
        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public long ID
        {
            get { return mID; }
            // Every setter calls base.Modify() before it stores the value, even when the new value
            // equals the old one.
            set { base.Modify(); mID = value; }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public bool Deleted
        {
            get { return mDeleted; }
            set { base.Modify(); mDeleted = value; }
        }

        [Browsable(false)]
        [Description("Revision")]
        [Category("")]
        [ReadOnly(false)]
        public int Revision
        {
            get { return mRevision; }
            set { base.Modify(); mRevision = value; }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public long CompanyID
        {
            get { return mCompanyID; }
            set { base.Modify(); mCompanyID = value; }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public string Name
        {
            get { return mName; }
            set { base.Modify(); mName = value; }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public string Description
        {
            get { return mDescription; }
            set { base.Modify(); mDescription = value; }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public string IconTxt
        {
            get { return mIconTxt; }
            set { base.Modify(); mIconTxt = value; }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public double Lat
        {
            get { return mLat; }
            set { base.Modify(); mLat = value; }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public double Lng
        {
            get { return mLng; }
            set { base.Modify(); mLng = value; }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public string URL
        {
            get { return mURL; }
            set { base.Modify(); mURL = value; }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public string Email
        {
            get { return mEmail; }
            set { base.Modify(); mEmail = value; }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public string Phone
        {
            get { return mPhone; }
            set { base.Modify(); mPhone = value; }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public string Address
        {
            get { return mAddress; }
            set { base.Modify(); mAddress = value; }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public string AutoMarkIDs
        {
            get { return mAutoMarkIDs; }
            set { base.Modify(); mAutoMarkIDs = value; }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public bool Approved
        {
            get { return mApproved; }
            set { base.Modify(); mApproved = value; }
        }

        [Browsable(false)]
        [Description("")]
        [Category("")]
        [ReadOnly(false)]
        public double Radius
        {
            get { return mRadius; }
            set { base.Modify(); mRadius = value; }
        }

        /// <summary>
        /// Reads or writes current values by column name, using the same names as the reader
        /// constructor and ColumnsDescription. The setter assigns the field directly and does not
        /// call base.Modify().
        /// </summary>
        public object this[string pColName]
        {
            get
            {
                switch (pColName)
                {
                    case "ID": return mID;
                    case "Deleted": return mDeleted;
                    case "Revision": return mRevision;
                    case "CompanyID": return mCompanyID;
                    case "Name": return mName;
                    case "Description": return mDescription;
                    case "IconTxt": return mIconTxt;
                    case "Lat": return mLat;
                    case "Lng": return mLng;
                    case "URL": return mURL;
                    case "Email": return mEmail;
                    case "Phone": return mPhone;
                    case "Address": return mAddress;
                    case "AutoMarkIDs": return mAutoMarkIDs;
                    case "Approved": return mApproved;
                    case "Radius": return mRadius;
                    default:
                        // An unknown name, including null, throws ArgumentException.
                        // GetOriginalValue throws a plain Exception for the same case.
                        throw new ArgumentException("Column with name " + pColName + " does not exists");
                }
            }
            set
            {
                switch (pColName)
                {
                    // Each assignment unboxes to the exact column type. Passing a boxed int for ID
                    // (an object holding 5 rather than 5L) throws InvalidCastException, and a null
                    // for a value-type column throws as well.
                    case "ID": mID = (long)value; break;
                    case "Deleted": mDeleted = (bool)value; break;
                    case "Revision": mRevision = (int)value; break;
                    case "CompanyID": mCompanyID = (long)value; break;
                    case "Name": mName = (string)value; break;
                    case "Description": mDescription = (string)value; break;
                    case "IconTxt": mIconTxt = (string)value; break;
                    case "Lat": mLat = (double)value; break;
                    case "Lng": mLng = (double)value; break;
                    case "URL": mURL = (string)value; break;
                    case "Email": mEmail = (string)value; break;
                    case "Phone": mPhone = (string)value; break;
                    case "Address": mAddress = (string)value; break;
                    case "AutoMarkIDs": mAutoMarkIDs = (string)value; break;
                    case "Approved": mApproved = (bool)value; break;
                    case "Radius": mRadius = (double)value; break;
                    default:
                        throw new ArgumentException("Column with name " + pColName + " does not exists");
                }
            }
        }

        /// <summary>
        /// Restores every current value from its saved copy. Only field values change, and
        /// __mRowState__ keeps whatever value it had.
        /// </summary>
        public override void RevertChanges()
        {
            mID = _mID;
            mDeleted = _mDeleted;
            mRevision = _mRevision;
            mCompanyID = _mCompanyID;
            mName = _mName;
            mDescription = _mDescription;
            mIconTxt = _mIconTxt;
            mLat = _mLat;
            mLng = _mLng;
            mURL = _mURL;
            mEmail = _mEmail;
            mPhone = _mPhone;
            mAddress = _mAddress;
            mAutoMarkIDs = _mAutoMarkIDs;
            mApproved = _mApproved;
            mRadius = _mRadius;
        }

        /// <summary>
        /// Opens a connection, delegates to the overload below and disposes the connection when the
        /// using block ends, including on an exception.
        /// </summary>
        public CRow SelectRow(long pID)
        {
            using (IDataConnection connection = CConnectionSource.GetConnection(true))
            {
                return SelectRow(connection, pID);
            }
        }

        /// <summary>
        /// Returns the first matching record as a new row, or null when none match. The lookup does
        /// not change this instance's fields.
        /// </summary>
        public CRow SelectRow(IDataConnection pConnection, long pID)
        {
            // The key is bound as a parameter named by the connection's ProcedureParamPrefix, so
            // the same text works with whatever prefix the connection supplies.
            CSqlCommand cmd = new CSqlCommand("select * from TAutoServiceCenter where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            cmd.Params.Add("___PKEY___", pID);
            CEventList<TAutoServiceCenterRow> rows = pConnection.Query<TAutoServiceCenterRow>(cmd);
            // A count of zero means no record has this ID, and Replace relies on that null.
            if (rows.Count <= 0)
                return null;
            return rows[0];
        }

        /// <summary>
        /// Opens its own connection, passes it to Delete(IDataConnection) and disposes it
        /// afterwards.
        /// </summary>
        public override void Delete()
        {
            using (IDataConnection connection = CConnectionSource.GetConnection(false))
            {
                Delete(connection);
            }
        }

        public override void Delete(IDataConnection pConnection)
        {
            CSqlCommand cmd = new CSqlCommand("delete from TAutoServiceCenter where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            // Deletes by the saved ID. If a row was loaded with ID 5 and ID was then set to 7,
            // this removes record 5. The in-memory fields and row state are left unchanged.
            cmd.Params.Add("___PKEY___", _mID);
            pConnection.Execute(cmd);
        }

        /// <summary>
        /// Opens its own connection, passes it to Insert(IDataConnection) and disposes it
        /// afterwards.
        /// </summary>
        public override void Insert()
        {
            using (IDataConnection connection = CConnectionSource.GetConnection(false))
            {
                Insert(connection);
            }
        }

        public override void Insert(IDataConnection pConnection)
        {
            // The column list and the placeholders share one order, and each placeholder is the
            // lowercase column name after the connection's prefix. The parameter names added below
            // must match these placeholders exactly.
            CSqlCommand cmd = new CSqlCommand(string.Format("insert into TAutoServiceCenter (ID, Deleted, Revision, CompanyID, Name, Description, IconTxt, Lat, Lng, URL, Email, Phone, Address, AutoMarkIDs, Approved, Radius) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}name, {0}description, {0}icontxt, {0}lat, {0}lng, {0}url, {0}email, {0}phone, {0}address, {0}automarkids, {0}approved, {0}radius)", pConnection.ProcedureParamPrefix));
            // Unlike Update, Insert writes the current ID itself, so the ID must be assigned
            // before the call.
            cmd.Params.Add("id", mID);
            cmd.Params.Add("deleted", mDeleted);
            cmd.Params.Add("revision", mRevision);
            cmd.Params.Add("companyid", mCompanyID);
            cmd.Params.Add("name", mName);
            cmd.Params.Add("description", mDescription);
            cmd.Params.Add("icontxt", mIconTxt);
            cmd.Params.Add("lat", mLat);
            cmd.Params.Add("lng", mLng);
            cmd.Params.Add("url", mURL);
            cmd.Params.Add("email", mEmail);
            cmd.Params.Add("phone", mPhone);
            cmd.Params.Add("address", mAddress);
            cmd.Params.Add("automarkids", mAutoMarkIDs);
            cmd.Params.Add("approved", mApproved);
            cmd.Params.Add("radius", mRadius);
            pConnection.Execute(cmd);
            // After the insert succeeds, the saved values are brought up to date, so a later
            // Update or Delete targets the new record. If Execute throws, this line is not reached
            // and the saved values stay as they were.
            MakeNormal();
        }

        /// <summary>
        /// Opens its own connection, passes it to Replace(IDataConnection) and disposes it
        /// afterwards.
        /// </summary>
        public override void Replace()
        {
            using (IDataConnection connection = CConnectionSource.GetConnection(false))
            {
                Replace(connection);
            }
        }

        public override void Replace(IDataConnection pConnection)
        {
            // This looks up the current ID. Update's where clause uses the saved ID, so the saved
            // ID is set to the current one first and the update targets the record found here.
            if (SelectRow(pConnection, ID) == null)
            {
                // No record has the current ID, so the row is inserted with all current values, ID
                // included, and Update is skipped.
                Insert(pConnection);
                return;
            }
            _mID = mID;
            // The existing record is overwritten with the current values, and Update then calls
            // MakeNormal.
            Update(pConnection);
        }

        /// <summary>
        /// Opens its own connection, passes it to Update(IDataConnection) and disposes it
        /// afterwards.
        /// </summary>
        public override void Update()
        {
            using (IDataConnection connection = CConnectionSource.GetConnection(false))
            {
                Update(connection);
            }
        }

        public override void Update(IDataConnection pConnection)
        {
            // ID is absent from the set list, so Update never changes a stored key. The where
            // clause matches on the saved ID through the ___PKEY___ parameter added last.
            CSqlCommand cmd = new CSqlCommand(string.Format("update TAutoServiceCenter set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, Name={0}name, Description={0}description, IconTxt={0}icontxt, Lat={0}lat, Lng={0}lng, URL={0}url, Email={0}email, Phone={0}phone, Address={0}address, AutoMarkIDs={0}automarkids, Approved={0}approved, Radius={0}radius where ID={0}___PKEY___", pConnection.ProcedureParamPrefix));
            cmd.Params.Add("deleted", mDeleted);
            cmd.Params.Add("revision", mRevision);
            cmd.Params.Add("companyid", mCompanyID);
            cmd.Params.Add("name", mName);
            cmd.Params.Add("description", mDescription);
            cmd.Params.Add("icontxt", mIconTxt);
            cmd.Params.Add("lat", mLat);
            cmd.Params.Add("lng", mLng);
            cmd.Params.Add("url", mURL);
            cmd.Params.Add("email", mEmail);
            cmd.Params.Add("phone", mPhone);
            cmd.Params.Add("address", mAddress);
            cmd.Params.Add("automarkids", mAutoMarkIDs);
            cmd.Params.Add("approved", mApproved);
            cmd.Params.Add("radius", mRadius);
            // Binds the saved ID. After loading ID 5 and setting ID to 7, record 5 is updated and
            // its ID column stays 5.
            cmd.Params.Add("___PKEY___", _mID);
            pConnection.Execute(cmd);
            // Makes the written values the new saved values, which also sets _mID to the current
            // ID.
            MakeNormal();
        }

        /// <summary>
        /// Gives a one-line dump of every current value in column order, with each field ending in
        /// "; ". Description, IconTxt and AutoMarkIDs are cut to their first 32 characters, so a
        /// 40-character description shows only 32, and a null in those three prints as empty.
        /// </summary>
        public override string ToString()
        {
            return string.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; Name={4}; Description={5}; IconTxt={6}; Lat={7}; Lng={8}; URL={9}; Email={10}; Phone={11}; Address={12}; AutoMarkIDs={13}; Approved={14}; Radius={15}; ",
                new object[]
                {
                    mID, mDeleted, mRevision, mCompanyID, mName,
                    mDescription == null ? "" : mDescription.Length > 32 ? mDescription.Substring(0, 32) : mDescription,
                    mIconTxt == null ? "" : mIconTxt.Length > 32 ? mIconTxt.Substring(0, 32) : mIconTxt,
                    mLat, mLng, mURL, mEmail, mPhone, mAddress,
                    mAutoMarkIDs == null ? "" : mAutoMarkIDs.Length > 32 ? mAutoMarkIDs.Substring(0, 32) : mAutoMarkIDs,
                    mApproved, mRadius
                });
        }

        /// <summary>
        /// Copies each current value through the target's property setters, which call the target's
        /// Modify. It then copies the saved values, RowTag and finally the row state, so the target
        /// ends with the source's state.
        /// </summary>
        public void CopyTo(TAutoServiceCenterRow pTAutoServiceCenterRow)
        {
            pTAutoServiceCenterRow.ID = ID;
            pTAutoServiceCenterRow._mID = _mID;
            pTAutoServiceCenterRow.Deleted = Deleted;
            pTAutoServiceCenterRow._mDeleted = _mDeleted;
            pTAutoServiceCenterRow.Revision = Revision;
            pTAutoServiceCenterRow._mRevision = _mRevision;
            pTAutoServiceCenterRow.CompanyID = CompanyID;
            pTAutoServiceCenterRow._mCompanyID = _mCompanyID;
            pTAutoServiceCenterRow.Name = Name;
            pTAutoServiceCenterRow._mName = _mName;
            pTAutoServiceCenterRow.Description = Description;
            pTAutoServiceCenterRow._mDescription = _mDescription;
            pTAutoServiceCenterRow.IconTxt = IconTxt;
            pTAutoServiceCenterRow._mIconTxt = _mIconTxt;
            pTAutoServiceCenterRow.Lat = Lat;
            pTAutoServiceCenterRow._mLat = _mLat;
            pTAutoServiceCenterRow.Lng = Lng;
            pTAutoServiceCenterRow._mLng = _mLng;
            pTAutoServiceCenterRow.URL = URL;
            pTAutoServiceCenterRow._mURL = _mURL;
            pTAutoServiceCenterRow.Email = Email;
            pTAutoServiceCenterRow._mEmail = _mEmail;
            pTAutoServiceCenterRow.Phone = Phone;
            pTAutoServiceCenterRow._mPhone = _mPhone;
            pTAutoServiceCenterRow.Address = Address;
            pTAutoServiceCenterRow._mAddress = _mAddress;
            pTAutoServiceCenterRow.AutoMarkIDs = AutoMarkIDs;
            pTAutoServiceCenterRow._mAutoMarkIDs = _mAutoMarkIDs;
            pTAutoServiceCenterRow.Approved = Approved;
            pTAutoServiceCenterRow._mApproved = _mApproved;
            pTAutoServiceCenterRow.Radius = Radius;
            pTAutoServiceCenterRow._mRadius = _mRadius;
            pTAutoServiceCenterRow.RowTag = RowTag;
            // Copied last so that it overrides whatever the earlier setter calls did to the
            // target's state.
            pTAutoServiceCenterRow.__mRowState__ = __mRowState__;
        }

        /// <summary>
        /// Does nothing when pRow is null or of another row type, so no exception is raised for a
        /// mismatched row.
        /// </summary>
        public void CopyTo(CRow pRow)
        {
            TAutoServiceCenterRow row = pRow as TAutoServiceCenterRow;
            if (row != null)
                CopyTo(row);
        }

        /// <summary>
        /// Builds a new row whose current values are this row's saved values, with row state
        /// Normal. Only current values are assigned, so the new row's own saved copies keep type
        /// defaults until MakeNormal is called on it.
        /// </summary>
        public CRow GetOriginalRow()
        {
            return new TAutoServiceCenterRow
            {
                ID = _mID,
                Deleted = _mDeleted,
                Revision = _mRevision,
                CompanyID = _mCompanyID,
                Name = _mName,
                Description = _mDescription,
                IconTxt = _mIconTxt,
                Lat = _mLat,
                Lng = _mLng,
                URL = _mURL,
                Email = _mEmail,
                Phone = _mPhone,
                Address = _mAddress,
                AutoMarkIDs = _mAutoMarkIDs,
                Approved = _mApproved,
                Radius = _mRadius,
                RowTag = RowTag,
                __mRowState__ = ERowState.Normal
            };
        }

        /// <summary>
        /// Returns the saved value for a column by the same names the indexer uses. Value-type
        /// columns come back boxed.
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
                case "IconTxt": return _mIconTxt;
                case "Lat": return _mLat;
                case "Lng": return _mLng;
                case "URL": return _mURL;
                case "Email": return _mEmail;
                case "Phone": return _mPhone;
                case "Address": return _mAddress;
                case "AutoMarkIDs": return _mAutoMarkIDs;
                case "Approved": return _mApproved;
                case "Radius": return _mRadius;
                default:
                    // Throws System.Exception rather than ArgumentException, so a caller that
                    // catches only ArgumentException from the indexer will not catch this one.
                    throw new Exception("Column " + pColName + " does not exists");
            }
        }

        /// <summary>
        /// Returns a full copy made through the copy constructor, so the clone matches this row's
        /// current values, saved values, RowTag and row state.
        /// </summary>
        public object Clone()
        {
            return new TAutoServiceCenterRow(this);
        }

        /// <summary>
        /// Returns how many of the 16 current values differ from the other row's, from 0 to 16,
        /// rather than an ordering. It returns -1 when the argument is null or not this row type.
        /// For example, two rows that differ only in Name and Lat give 2.
        /// </summary>
        public int CompareTo(object pRow)
        {
            TAutoServiceCenterRow other = pRow as TAutoServiceCenterRow;
            if (other == null)
                return -1;
            int differences = 0;
            if (ID != other.ID) differences++;
            if (Deleted != other.Deleted) differences++;
            if (Revision != other.Revision) differences++;
            if (CompanyID != other.CompanyID) differences++;
            // String != compares contents by ordinal value, so equal text in different instances
            // counts as the same, while null and "" count as different.
            if (Name != other.Name) differences++;
            if (Description != other.Description) differences++;
            if (IconTxt != other.IconTxt) differences++;
            // Doubles are compared exactly, and a NaN coordinate on both sides still counts as a
            // difference because NaN != NaN is true.
            if (Lat != other.Lat) differences++;
            if (Lng != other.Lng) differences++;
            if (URL != other.URL) differences++;
            if (Email != other.Email) differences++;
            if (Phone != other.Phone) differences++;
            if (Address != other.Address) differences++;
            if (AutoMarkIDs != other.AutoMarkIDs) differences++;
            if (Approved != other.Approved) differences++;
            if (Radius != other.Radius) differences++;
            return differences;
        }

        /// <summary>
        /// Copies every current value into its saved copy and sets the state to Normal, so
        /// RevertChanges afterwards has nothing to undo. Insert and Update call it after Execute.
        /// </summary>
        public override void MakeNormal()
        {
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mName = mName;
            _mDescription = mDescription;
            _mIconTxt = mIconTxt;
            _mLat = mLat;
            _mLng = mLng;
            _mURL = mURL;
            _mEmail = mEmail;
            _mPhone = mPhone;
            _mAddress = mAddress;
            _mAutoMarkIDs = mAutoMarkIDs;
            _mApproved = mApproved;
            _mRadius = mRadius;
            __mRowState__ = ERowState.Normal;
        }

        /// <summary>
        /// Lists one schema entry per column, in the same order as the SQL column lists, the
        /// indexer and ToString. ID's entry is the only one whose fourteenth argument is true, and
        /// GetColumnSchema returns this shared instance.
        /// </summary>
        public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(
            new CColumnSchema[]
			{
                new CColumnSchema("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
                new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
                new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
                new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
                new CColumnSchema("Name", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
                new CColumnSchema("Description", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
                new CColumnSchema("IconTxt", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
                new CColumnSchema("Lat", EDataBaseTypes.Double, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
                new CColumnSchema("Lng", EDataBaseTypes.Double, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
                new CColumnSchema("URL", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
                new CColumnSchema("Email", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
                new CColumnSchema("Phone", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
                new CColumnSchema("Address", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
                new CColumnSchema("AutoMarkIDs", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
                new CColumnSchema("Approved", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public ),
                new CColumnSchema("Radius", EDataBaseTypes.Double, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public )
			});


        #region ISyncRow Members

        /// <summary>
        /// The explicit ISyncRow implementation forwards to the base class's row state, so the
        /// value can be reached through the interface as well.
        /// </summary>
        ERowState ISyncRow.GetRowState()
        {
            return base.GetRowState();
        }

        #endregion
    }
}
