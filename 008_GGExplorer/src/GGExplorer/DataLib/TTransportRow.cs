/*
 * Maps one record of the TTransport table to an object and back, keeping two values for each of
 * its 27 columns: a current value and an original value. Rows come from a data reader or a
 * primary-key select. They are changed through property setters that call Modify, and written back
 * with Insert, Update, Replace or Delete over an IDataConnection. Once Insert or Update has
 * executed, or when MakeNormal is called, the originals are set equal to the current values;
 * RevertChanges copies them back the other way. Update and Delete find the stored record by the
 * original ID, so the order of edits and writes decides which record they touch.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using gartenix.Data;
using gartenix.Core;

namespace GGExplorer.DataLib
{
    /// <summary>
    /// The class keeps two parallel sets of column fields: callers read and write the m-prefixed
    /// ones, and the _m-prefixed ones hold the values last loaded or written. Because the class is
    /// marked Serializable, both sets are serialized with the row. A deserialized copy can
    /// therefore still revert to its originals or report them through GetOriginalValue.
    /// </summary>
    [Serializable]
    class TTransportRow : CRow, ICloneable, IComparable, ISyncRow
    {
        // Column names cache array
        public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription = new ReadOnlyCollection<CColumnSchema>(new CColumnSchema[] {new CColumnSchema("ID", EDataBaseTypes.Int64, "ID", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, (int)0, (int)1, false, (int)0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "Компанія якої належить транспорт", false, false, (int)0, (int)1, false, (int)0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("StateNumber", EDataBaseTypes.String, "Держ. номер", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("Name", EDataBaseTypes.String, "Назва", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("Description", EDataBaseTypes.Text, "Опис", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("GroupID", EDataBaseTypes.Int64, "Група транспорту", false, false, (int)0, (int)1, false, (int)0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("AutoModelID", EDataBaseTypes.Int64, "Модель авто", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("Color", EDataBaseTypes.Int32, "Колір", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("IconTxt", EDataBaseTypes.Text, "Іконка на мапі", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("FuelTank1", EDataBaseTypes.Int16, "Об'єм бака 1, л", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("FuelTank2", EDataBaseTypes.Int16, "Об'єм бака 2, л", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("FuelType", EDataBaseTypes.Byte, "Тип палива", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "EFuelType", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("VehicleType", EDataBaseTypes.Byte, "Тип транспортного засобу", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "EVehicleType", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("DepletionWinter", EDataBaseTypes.Double, "Витрата взимку", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("DepletionSummer", EDataBaseTypes.Double, "Витрата влітку", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("DepletionDeviation", EDataBaseTypes.Double, "Відхилення витрати", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("MaxSpeed", EDataBaseTypes.Byte, "Макс. дозволена швидкість", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("WheelSchema", EDataBaseTypes.Byte, "Схема коліс (індекс)", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("CustomID", EDataBaseTypes.String, "Айдішка :)", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("TrailerID", EDataBaseTypes.Int64, "", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("Settings", EDataBaseTypes.Text, "", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("AccumulatorXML", EDataBaseTypes.Text, "", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("WearXML", EDataBaseTypes.Text, "", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("DriversList", EDataBaseTypes.Text, "", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public), new CColumnSchema("FuelTypeReal", EDataBaseTypes.Int32, "", false, false, (int)0, (int)1, false, (int)0, false, "", "", "", false, false, false, false, "EFuelType", EColumnAccessModifier.Public, EColumnAccessModifier.Public)});

        // Column fields
        private long mID;                           // Field name ID
        private bool mDeleted;                      // Field name Deleted
        private int mRevision;                      // Field name Revision
        private long mCompanyID;                    // Field name CompanyID
        private string mStateNumber;                // Field name StateNumber
        private string mName;                       // Field name Name
        private string mDescription;                // Field name Description
        private long mGroupID;                      // Field name GroupID
        private long mAutoModelID;                  // Field name AutoModelID
        private int mColor;                         // Field name Color
        private string mIconTxt;                    // Field name IconTxt
        private short mFuelTank1;                   // Field name FuelTank1
        private short mFuelTank2;                   // Field name FuelTank2
        private EFuelType mFuelType;                // Field name FuelType
        private EVehicleType mVehicleType;          // Field name VehicleType
        private double mDepletionWinter;            // Field name DepletionWinter
        private double mDepletionSummer;            // Field name DepletionSummer
        private double mDepletionDeviation;         // Field name DepletionDeviation
        private byte mMaxSpeed;                     // Field name MaxSpeed
        private byte mWheelSchema;                  // Field name WheelSchema
        private string mCustomID;                   // Field name CustomID
        private long mTrailerID;                    // Field name TrailerID
        private string mSettings;                   // Field name Settings
        private string mAccumulatorXML;             // Field name AccumulatorXML
        private string mWearXML;                    // Field name WearXML
        private string mDriversList;                // Field name DriversList
        private EFuelType mFuelTypeReal;            // Field name FuelTypeReal

        /// <summary>
        /// These original-value fields are assigned only by the data constructor, Insert, Update,
        /// MakeNormal, Replace (ID only) and CopyTo on a target row, never by the property setters.
        /// Comparing them with the m-prefixed fields above shows what changed in memory since the
        /// last load or write. Delete and Update use _mID, not mID, to pick the stored record.
        /// </summary>
        private long _mID;                          // Field name ID
        private bool _mDeleted;                     // Field name Deleted
        private int _mRevision;                     // Field name Revision
        private long _mCompanyID;                   // Field name CompanyID
        private string _mStateNumber;               // Field name StateNumber
        private string _mName;                      // Field name Name
        private string _mDescription;               // Field name Description
        private long _mGroupID;                     // Field name GroupID
        private long _mAutoModelID;                 // Field name AutoModelID
        private int _mColor;                        // Field name Color
        private string _mIconTxt;                   // Field name IconTxt
        private short _mFuelTank1;                  // Field name FuelTank1
        private short _mFuelTank2;                  // Field name FuelTank2
        private EFuelType _mFuelType;               // Field name FuelType
        private EVehicleType _mVehicleType;         // Field name VehicleType
        private double _mDepletionWinter;           // Field name DepletionWinter
        private double _mDepletionSummer;           // Field name DepletionSummer
        private double _mDepletionDeviation;        // Field name DepletionDeviation
        private byte _mMaxSpeed;                    // Field name MaxSpeed
        private byte _mWheelSchema;                 // Field name WheelSchema
        private string _mCustomID;                  // Field name CustomID
        private long _mTrailerID;                   // Field name TrailerID
        private string _mSettings;                  // Field name Settings
        private string _mAccumulatorXML;            // Field name AccumulatorXML
        private string _mWearXML;                   // Field name WearXML
        private string _mDriversList;               // Field name DriversList
        private EFuelType _mFuelTypeReal;           // Field name FuelTypeReal

        /// <summary>
        /// Returns the static ColumnsDescription, which has one CColumnSchema per column in the
        /// same order as the field declarations, the insert column list and the ToString output.
        /// Every row and every caller gets the same collection instance. It is a ReadOnlyCollection
        /// over a private array, so callers cannot add, remove or replace entries. The FuelType and
        /// FuelTypeReal entries carry the name EFuelType and VehicleType carries EVehicleType,
        /// matching the enum types of those fields. Adding a column means changing this list
        /// together with the fields, switches and SQL texts.
        /// </summary>
        public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
        {
            return ColumnsDescription;
        }

        /// <summary>
        /// Leaves every field at its type default: numbers and enums 0, Deleted false, and strings
        /// null rather than the empty strings the data constructor uses for DBNull. No row state is
        /// assigned here, so the row starts in whatever state CRow gives it. It serves for building
        /// a new row to insert, and as the target of CopyTo when cloning.
        /// </summary>
        public TTransportRow()
        {
        }

        /// <summary>
        /// Fills the row from the record the reader is currently positioned on, matching columns by
        /// name rather than by position. The select list may therefore be in any order or contain
        /// only some of the columns. The reader is only read here; advancing and closing it is left
        /// to the caller.
        /// </summary>
        [DataConstructor]
        public TTransportRow(IDataRecord pReader)
        {
            // The loop walks the reader's columns rather than this class's list. A reader column
            // this switch does not name is skipped silently. A column named here but absent from
            // the reader keeps its default, which for strings is null. Names compare
            // case-sensitively, so a reader that returns "id" instead of "ID" leaves the ID at 0.
            for (int ri = 0; ri < pReader.FieldCount; ri++)
            {
                string columnName = pReader.GetName(ri);
                switch (columnName)
                {
                    case "ID":
                        // Each case writes the same value into the current and the original field
                        // in one chained assignment, so a freshly read row has no pending
                        // differences. DBNull becomes 0 for numeric columns, so a stored null and
                        // a stored 0 load identically.
                        mID = _mID = pReader.IsDBNull(ri) ? (long)0 : pReader.GetInt64(ri);
                        break;
                    case "Deleted":
                        // A null Deleted loads as false, the same as a record explicitly marked
                        // not deleted.
                        mDeleted = _mDeleted = pReader.IsDBNull(ri) ? false : pReader.GetBoolean(ri);
                        break;
                    case "Revision":
                        mRevision = _mRevision = pReader.IsDBNull(ri) ? (int)0 : pReader.GetInt32(ri);
                        break;
                    case "CompanyID":
                        mCompanyID = _mCompanyID = pReader.IsDBNull(ri) ? (long)0 : pReader.GetInt64(ri);
                        break;
                    case "StateNumber":
                        // String and Text columns alike become the empty string on DBNull. A row
                        // loaded this way has no null strings for the columns the reader supplied,
                        // unlike a row built with the parameterless constructor.
                        this.mStateNumber = this._mStateNumber = pReader.IsDBNull(ri) ? (string)"" : pReader.GetString(ri);
                        break;
                    case "Name":
                        this.mName = this._mName = pReader.IsDBNull(ri) ? (string)"" : pReader.GetString(ri);
                        break;
                    case "Description":
                        this.mDescription = this._mDescription = pReader.IsDBNull(ri) ? (string)"" : pReader.GetString(ri);
                        break;
                    case "GroupID":
                        mGroupID = _mGroupID = pReader.IsDBNull(ri) ? (long)0 : pReader.GetInt64(ri);
                        break;
                    case "AutoModelID":
                        mAutoModelID = _mAutoModelID = pReader.IsDBNull(ri) ? (long)0 : pReader.GetInt64(ri);
                        break;
                    case "Color":
                        mColor = _mColor = pReader.IsDBNull(ri) ? (int)0 : pReader.GetInt32(ri);
                        break;
                    case "IconTxt":
                        this.mIconTxt = this._mIconTxt = pReader.IsDBNull(ri) ? (string)"" : pReader.GetString(ri);
                        break;
                    case "FuelTank1":
                        this.mFuelTank1 = this._mFuelTank1 = pReader.IsDBNull(ri) ? (short)0 : pReader.GetInt16(ri);
                        break;
                    case "FuelTank2":
                        this.mFuelTank2 = this._mFuelTank2 = pReader.IsDBNull(ri) ? (short)0 : pReader.GetInt16(ri);
                        break;
                    case "FuelType":
                        // FuelType is read as a byte and then cast to EFuelType. The cast does not
                        // check that the number is a defined member, so a stored 200 loads as an
                        // EFuelType holding 200. DBNull loads as the member with value 0.
                        this.mFuelType = this._mFuelType = (EFuelType)(pReader.IsDBNull(ri) ? (byte)0 : pReader.GetByte(ri));
                        break;
                    case "VehicleType":
                        // VehicleType follows the same rule as FuelType: a byte cast to
                        // EVehicleType without a check for defined members, and 0 on DBNull.
                        this.mVehicleType = this._mVehicleType = (EVehicleType)(pReader.IsDBNull(ri) ? (byte)0 : pReader.GetByte(ri));
                        break;
                    case "DepletionWinter":
                        mDepletionWinter = _mDepletionWinter = pReader.IsDBNull(ri) ? (double)0 : pReader.GetDouble(ri);
                        break;
                    case "DepletionSummer":
                        mDepletionSummer = _mDepletionSummer = pReader.IsDBNull(ri) ? (double)0 : pReader.GetDouble(ri);
                        break;
                    case "DepletionDeviation":
                        mDepletionDeviation = _mDepletionDeviation = pReader.IsDBNull(ri) ? (double)0 : pReader.GetDouble(ri);
                        break;
                    case "MaxSpeed":
                        // MaxSpeed and WheelSchema are single bytes, so any stored value must fit
                        // 0 to 255 for GetByte to return it.
                        this.mMaxSpeed = this._mMaxSpeed = pReader.IsDBNull(ri) ? (byte)0 : pReader.GetByte(ri);
                        break;
                    case "WheelSchema":
                        this.mWheelSchema = this._mWheelSchema = pReader.IsDBNull(ri) ? (byte)0 : pReader.GetByte(ri);
                        break;
                    case "CustomID":
                        this.mCustomID = this._mCustomID = pReader.IsDBNull(ri) ? (string)"" : pReader.GetString(ri);
                        break;
                    case "TrailerID":
                        mTrailerID = _mTrailerID = pReader.IsDBNull(ri) ? (long)0 : pReader.GetInt64(ri);
                        break;
                    case "Settings":
                        this.mSettings = this._mSettings = pReader.IsDBNull(ri) ? (string)"" : pReader.GetString(ri);
                        break;
                    case "AccumulatorXML":
                        this.mAccumulatorXML = this._mAccumulatorXML = pReader.IsDBNull(ri) ? (string)"" : pReader.GetString(ri);
                        break;
                    case "WearXML":
                        this.mWearXML = this._mWearXML = pReader.IsDBNull(ri) ? (string)"" : pReader.GetString(ri);
                        break;
                    case "DriversList":
                        this.mDriversList = this._mDriversList = pReader.IsDBNull(ri) ? (string)"" : pReader.GetString(ri);
                        break;
                    case "FuelTypeReal":
                        // FuelTypeReal decodes to the same enum as FuelType, but it is read with
                        // GetInt32 to match its Int32 schema entry, whereas FuelType is read with
                        // GetByte. The two columns need different stored types even though both
                        // end up as EFuelType.
                        this.mFuelTypeReal = this._mFuelTypeReal = (EFuelType)(pReader.IsDBNull(ri) ? (int)0 : pReader.GetInt32(ri));
                        break;
                }
            }
            // The state is set to Normal only after the loop. The loop assigns fields directly and
            // never goes through the property setters, so Modify is not invoked while loading. The
            // row therefore reports no changes even though every supplied column was assigned.
            __mRowState__ = ERowState.Normal;
        }
    
        /// <summary>
        /// Delegates to pRow.CopyTo, which runs the property setters on this new row and then
        /// overwrites its state with pRow's. The copy ends with the same current values, originals,
        /// RowTag and row state as the source. A null pRow throws NullReferenceException on the
        /// call.
        /// </summary>
        public TTransportRow(TTransportRow pRow)
        {
            pRow.CopyTo(this);
        }

        // Property for ID

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("ID")]
        public long ID
        {
            get { return mID; }
            // Like every property setter here, this one calls Modify before storing the value,
            // even when the value is unchanged. Changing ID in memory does not change which record
            // Update or Delete target, because both use the original ID. For example, load ID 5,
            // set ID to 9, then call Update: record 5 is written and its ID column stays 5, since
            // ID is not in the set list. Afterwards the row's original ID becomes 9.
            set
            {
                Modify();
                mID = value;
            }
        }

        // Property for Deleted

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("")]
        public bool Deleted
        {
            get { return mDeleted; }
            set
            {
                // Setting this flag only changes the value held in memory; the record stays in the
                // table. Insert and Update write Deleted like any other column, and Delete is a
                // separate call that removes the record.
                Modify();
                mDeleted = value;
            }
        }

        // Property for Revision

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Revision")]
        public int Revision
        {
            get { return mRevision; }
            set
            {
                // No code in this class increments Revision. It changes only when a caller assigns
                // it, and it is written as given by Insert and Update.
                Modify();
                mRevision = value;
            }
        }

        // Property for CompanyID

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Компанія якої належить транспорт")]
        public long CompanyID
        {
            get { return mCompanyID; }
            set
            {
                Modify();
                mCompanyID = value;
            }
        }

        // Property for StateNumber

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Держ. номер")]
        public string StateNumber
        {
            get { return mStateNumber;  }
            set
            {
                // The value may be set to null; Insert and Update pass it on as it is. ToString
                // prints StateNumber in full, unlike the Text columns, which it shortens.
                Modify();
                mStateNumber = value;
            }
        }

        // Property for Name

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Назва")]
        public string Name
        {
            get { return mName;  }
            set
            {
                Modify();
                mName = value;
            }
        }

        // Property for Description

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Опис")]
        public string Description
        {
            get { return mDescription;  }
            set
            {
                Modify();
                mDescription = value;
            }
        }

        // Property for GroupID

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Група транспорту")]
        public long GroupID
        {
            get { return mGroupID; }
            set
            {
                // GroupID, like CompanyID and AutoModelID, is held as a plain long; the class does
                // not check that a matching record exists elsewhere.
                Modify();
                mGroupID = value;
            }
        }

        // Property for AutoModelID

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Модель авто")]
        public long AutoModelID
        {
            get { return mAutoModelID; }
            set
            {
                Modify();
                mAutoModelID = value;
            }
        }

        // Property for Color

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Колір")]
        public int Color
        {
            get { return mColor; }
            set
            {
                // Color is an int that this class neither interprets nor range-checks; DBNull
                // loads as 0.
                Modify();
                mColor = value;
            }
        }

        // Property for IconTxt

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Іконка на мапі")]
        public string IconTxt
        {
            get { return mIconTxt;  }
            set
            {
                Modify();
                mIconTxt = value;
            }
        }

        // Property for FuelTank1

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Об'єм бака 1, л")]
        public short FuelTank1
        {
            get { return mFuelTank1; }
            set
            {
                // A short holds -32768 to 32767. The setter accepts any such value, negatives
                // included, without a check.
                Modify();
                mFuelTank1 = value;
            }
        }

        // Property for FuelTank2

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Об'єм бака 2, л")]
        public short FuelTank2
        {
            get { return mFuelTank2; }
            set
            {
                Modify();
                mFuelTank2 = value;
            }
        }

        // Property for FuelType

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Тип палива")]
        public EFuelType FuelType
        {
            get { return mFuelType; }
            set
            {
                // Any EFuelType value is accepted, defined or not. Insert and Update add the enum
                // value itself to the command parameters rather than a converted number.
                Modify();
                mFuelType = value;
            }
        }

        // Property for VehicleType

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Тип транспортного засобу")]
        public EVehicleType VehicleType
        {
            get { return mVehicleType; }
            set
            {
                Modify();
                mVehicleType = value;
            }
        }

        // Property for DepletionWinter

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Витрата взимку")]
        public double DepletionWinter
        {
            get { return mDepletionWinter; }
            set
            {
                Modify();
                mDepletionWinter = value;
            }
        }

        // Property for DepletionSummer

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Витрата влітку")]
        public double DepletionSummer
        {
            get { return mDepletionSummer; }
            set
            {
                Modify();
                mDepletionSummer = value;
            }
        }

        // Property for DepletionDeviation

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Відхилення витрати")]
        public double DepletionDeviation
        {
            get { return mDepletionDeviation; }
            set
            {
                Modify();
                mDepletionDeviation = value;
            }
        }

        // Property for MaxSpeed

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Макс. дозволена швидкість")]
        public byte MaxSpeed
        {
            get { return mMaxSpeed; }
            set
            {
                // Being a byte, MaxSpeed takes 0 to 255. Values above that need an explicit cast,
                // which wraps around; for example, (byte)300 stores 44.
                Modify();
                mMaxSpeed = value;
            }
        }

        // Property for WheelSchema

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Схема колес (индекс)")]
        public byte WheelSchema
        {
            get { return mWheelSchema; }
            set
            {
                Modify();
                mWheelSchema = value;
            }
        }

        // Property for CustomID

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("Айдішка :)")]
        public string CustomID
        {
            get { return mCustomID;  }
            set
            {
                Modify();
                mCustomID = value;
            }
        }

        // Property for TrailerID

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("")]
        public long TrailerID
        {
            get { return mTrailerID; }
            set
            {
                // TrailerID loads as 0 both from DBNull and from a stored 0, so the row cannot
                // tell these apart.
                Modify();
                mTrailerID = value;
            }
        }

        // Property for Settings

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("")]
        public string Settings
        {
            get { return mSettings;  }
            set
            {
                // Settings is a Text column, like Description, IconTxt, AccumulatorXML, WearXML
                // and DriversList. ToString shows only its first 32 characters, but Insert and
                // Update store the whole string.
                Modify();
                mSettings = value;
            }
        }

        // Property for AccumulatorXML

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("")]
        public string AccumulatorXML
        {
            get { return mAccumulatorXML;  }
            set
            {
                Modify();
                mAccumulatorXML = value;
            }
        }

        // Property for WearXML

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("")]
        public string WearXML
        {
            get { return mWearXML;  }
            set
            {
                Modify();
                mWearXML = value;
            }
        }

        // Property for DriversList

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("")]
        public string DriversList
        {
            get { return mDriversList;  }
            set
            {
                Modify();
                mDriversList = value;
            }
        }

        // Property for FuelTypeReal

        [Category("")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Description("")]
        public EFuelType FuelTypeReal
        {
            get { return mFuelTypeReal; }
            set
            {
                // FuelTypeReal uses the same enum as FuelType but maps to an Int32 column, so its
                // values are not limited to the byte range that FuelType is read with.
                Modify();
                mFuelTypeReal = value;
            }
        }

        // This indexer make TTransportRow capable to work with reflection
        public object this[string pColName]
        {
            // Looks up a column by its exact, case-sensitive name and returns the current field
            // boxed as object. An unknown name throws ArgumentException. Enum columns come back as
            // the enum type, not as a number, so a caller expecting a byte from "FuelType" must
            // convert it.
            get {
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
                    case "StateNumber":
                        return mStateNumber;
                    case "Name":
                        return mName;
                    case "Description":
                        return mDescription;
                    case "GroupID":
                        return mGroupID;
                    case "AutoModelID":
                        return mAutoModelID;
                    case "Color":
                        return mColor;
                    case "IconTxt":
                        return mIconTxt;
                    case "FuelTank1":
                        return mFuelTank1;
                    case "FuelTank2":
                        return mFuelTank2;
                    case "FuelType":
                        return mFuelType;
                    case "VehicleType":
                        return mVehicleType;
                    case "DepletionWinter":
                        return mDepletionWinter;
                    case "DepletionSummer":
                        return mDepletionSummer;
                    case "DepletionDeviation":
                        return mDepletionDeviation;
                    case "MaxSpeed":
                        return mMaxSpeed;
                    case "WheelSchema":
                        return mWheelSchema;
                    case "CustomID":
                        return mCustomID;
                    case "TrailerID":
                        return mTrailerID;
                    case "Settings":
                        return mSettings;
                    case "AccumulatorXML":
                        return mAccumulatorXML;
                    case "WearXML":
                        return mWearXML;
                    case "DriversList":
                        return mDriversList;
                    case "FuelTypeReal":
                        return mFuelTypeReal;
                    default:
                        throw new ArgumentException("Column with name " + pColName + " does not exists");
                }
            }

            // Casts value to the field's exact type and assigns the field directly, without
            // calling Modify. Changes made by name therefore do not pass through the path the
            // properties use. Unboxing needs the exact type: row["ID"] = 5 throws
            // InvalidCastException because 5 is an int, while row["ID"] = 5L works. A null value
            // is accepted for string columns but throws for value-type columns.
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
                    case "StateNumber":
                        mStateNumber = (string)value;
                        break;
                    case "Name":
                        mName = (string)value;
                        break;
                    case "Description":
                        mDescription = (string)value;
                        break;
                    case "GroupID":
                        mGroupID = (long)value;
                        break;
                    case "AutoModelID":
                        mAutoModelID = (long)value;
                        break;
                    case "Color":
                        mColor = (int)value;
                        break;
                    case "IconTxt":
                        mIconTxt = (string)value;
                        break;
                    case "FuelTank1":
                        mFuelTank1 = (short)value;
                        break;
                    case "FuelTank2":
                        mFuelTank2 = (short)value;
                        break;
                    case "FuelType":
                        mFuelType = (EFuelType)value;
                        break;
                    case "VehicleType":
                        mVehicleType = (EVehicleType)value;
                        break;
                    case "DepletionWinter":
                        mDepletionWinter = (double)value;
                        break;
                    case "DepletionSummer":
                        mDepletionSummer = (double)value;
                        break;
                    case "DepletionDeviation":
                        mDepletionDeviation = (double)value;
                        break;
                    case "MaxSpeed":
                        mMaxSpeed = (byte)value;
                        break;
                    case "WheelSchema":
                        mWheelSchema = (byte)value;
                        break;
                    case "CustomID":
                        mCustomID = (string)value;
                        break;
                    case "TrailerID":
                        mTrailerID = (long)value;
                        break;
                    case "Settings":
                        mSettings = (string)value;
                        break;
                    case "AccumulatorXML":
                        mAccumulatorXML = (string)value;
                        break;
                    case "WearXML":
                        mWearXML = (string)value;
                        break;
                    case "DriversList":
                        mDriversList = (string)value;
                        break;
                    case "FuelTypeReal":
                        mFuelTypeReal = (EFuelType)value;
                        break;
                    default:
                        throw new ArgumentException("Column with name " + pColName + " does not exists");
                }
            }
        }
            
        /// <summary>
        /// Copies every original field back into its current field, undoing in-memory edits made
        /// since the last load, Insert, Update, MakeNormal or CopyTo. This method does not assign
        /// __mRowState__, so the row state stays as it was before the call.
        /// </summary>
        public override void RevertChanges()
        {
            mID = _mID;
            mDeleted = _mDeleted;
            mRevision = _mRevision;
            mCompanyID = _mCompanyID;
            mStateNumber = _mStateNumber;
            mName = _mName;
            mDescription = _mDescription;
            mGroupID = _mGroupID;
            mAutoModelID = _mAutoModelID;
            mColor = _mColor;
            mIconTxt = _mIconTxt;
            mFuelTank1 = _mFuelTank1;
            mFuelTank2 = _mFuelTank2;
            mFuelType = _mFuelType;
            mVehicleType = _mVehicleType;
            mDepletionWinter = _mDepletionWinter;
            mDepletionSummer = _mDepletionSummer;
            mDepletionDeviation = _mDepletionDeviation;
            mMaxSpeed = _mMaxSpeed;
            mWheelSchema = _mWheelSchema;
            mCustomID = _mCustomID;
            mTrailerID = _mTrailerID;
            mSettings = _mSettings;
            mAccumulatorXML = _mAccumulatorXML;
            mWearXML = _mWearXML;
            mDriversList = _mDriversList;
            mFuelTypeReal = _mFuelTypeReal;
        }

        // Shortcut selectors
        public CRow SelectRow(long pID)
        {
            // Opens a connection from CConnectionSource, runs the select on it and disposes the
            // connection when leaving the using block, including when the query throws. The
            // instance this is called on is neither read nor changed, so any TTransportRow, even
            // an empty one, can be used to look up another record.
            using (IDataConnection lConnection = CConnectionSource.GetConnection(true))
            {
                return SelectRow(lConnection, pID);
            }
        }

        // Shortcut selectors (with connection usage)
        public CRow SelectRow(IDataConnection pConnection, long pID)
        {
            // The key goes in as a named parameter, and the command text puts the connection's own
            // prefix in front of the placeholder name. When several records match, only the first
            // one returned is used; when none matches, the method returns null.
            CSqlCommand lCommand = new CSqlCommand("select * from TTransport" +
                " where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
            lCommand.Params.Add("___PKEY___", pID);
            var lTable = pConnection.Query<TTransportRow>(lCommand);
            if (lTable.Count > 0)
            {
                return lTable[0];
            }
            return null;
        }

        // Deleter(s)
        public override void Delete()
        {
            // Opens its own connection for the delete and disposes it afterwards, even if the
            // delete throws.
            using (IDataConnection lConnection = CConnectionSource.GetConnection(false))
            {
                Delete(lConnection);
            }
        }

        // Delete with connection specified
        public override void Delete(IDataConnection pConnection)
        {
            CSqlCommand lCommand = new CSqlCommand(
                "delete from TTransport where ID=" + pConnection.ProcedureParamPrefix  + "___PKEY___"
                );
            // The record to remove is found by the original ID, not the current one, so an ID
            // changed in memory but not yet written does not affect which record goes. The row's
            // fields and state are left as they were, and the object still holds all its values
            // after the delete.
            lCommand.Params.Add("___PKEY___", _mID);
            pConnection.Execute(lCommand);
        }

        // Inserter(s)
        public override void Insert()
        {
            using (IDataConnection lConnection = CConnectionSource.GetConnection(false))
            {
                Insert(lConnection);
            }
        }

        // Insert with specified connection
        public override void Insert(IDataConnection pConnection)
        {
            // Every column, ID included, is sent from the current values, and nothing here
            // generates an ID, so the ID the caller set is the one stored. Parameter names are
            // lower-case forms of the column names. They appear in the text after the connection's
            // prefix and are added to Params without it.
            CSqlCommand lCommand = new CSqlCommand(
                String.Format("insert into TTransport (ID, Deleted, Revision, CompanyID, StateNumber, Name, Description, GroupID, AutoModelID, Color, IconTxt, FuelTank1, FuelTank2, FuelType, VehicleType, DepletionWinter, DepletionSummer, DepletionDeviation, MaxSpeed, WheelSchema, CustomID, TrailerID, Settings, AccumulatorXML, WearXML, DriversList, FuelTypeReal) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}statenumber, {0}name, {0}description, {0}groupid, {0}automodelid, {0}color, {0}icontxt, {0}fueltank1, {0}fueltank2, {0}fueltype, {0}vehicletype, {0}depletionwinter, {0}depletionsummer, {0}depletiondeviation, {0}maxspeed, {0}wheelschema, {0}customid, {0}trailerid, {0}settings, {0}accumulatorxml, {0}wearxml, {0}driverslist, {0}fueltypereal)",
                pConnection.ProcedureParamPrefix));
            lCommand.Params.Add("id", mID);
            lCommand.Params.Add("deleted", mDeleted);
            lCommand.Params.Add("revision", mRevision);
            lCommand.Params.Add("companyid", mCompanyID);
            lCommand.Params.Add("statenumber", mStateNumber);
            lCommand.Params.Add("name", mName);
            lCommand.Params.Add("description", mDescription);
            lCommand.Params.Add("groupid", mGroupID);
            lCommand.Params.Add("automodelid", mAutoModelID);
            lCommand.Params.Add("color", mColor);
            lCommand.Params.Add("icontxt", mIconTxt);
            lCommand.Params.Add("fueltank1", mFuelTank1);
            lCommand.Params.Add("fueltank2", mFuelTank2);
            lCommand.Params.Add("fueltype", mFuelType);
            lCommand.Params.Add("vehicletype", mVehicleType);
            lCommand.Params.Add("depletionwinter", mDepletionWinter);
            lCommand.Params.Add("depletionsummer", mDepletionSummer);
            lCommand.Params.Add("depletiondeviation", mDepletionDeviation);
            lCommand.Params.Add("maxspeed", mMaxSpeed);
            lCommand.Params.Add("wheelschema", mWheelSchema);
            lCommand.Params.Add("customid", mCustomID);
            lCommand.Params.Add("trailerid", mTrailerID);
            lCommand.Params.Add("settings", mSettings);
            lCommand.Params.Add("accumulatorxml", mAccumulatorXML);
            lCommand.Params.Add("wearxml", mWearXML);
            lCommand.Params.Add("driverslist", mDriversList);
            lCommand.Params.Add("fueltypereal", mFuelTypeReal);
            pConnection.Execute(lCommand);

            // The originals are synced only after Execute returns. If the insert throws, the row
            // keeps its previous originals and state. After a successful insert, Update and Delete
            // address the record by the ID just inserted.
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mStateNumber = mStateNumber;
            _mName = mName;
            _mDescription = mDescription;
            _mGroupID = mGroupID;
            _mAutoModelID = mAutoModelID;
            _mColor = mColor;
            _mIconTxt = mIconTxt;
            _mFuelTank1 = mFuelTank1;
            _mFuelTank2 = mFuelTank2;
            _mFuelType = mFuelType;
            _mVehicleType = mVehicleType;
            _mDepletionWinter = mDepletionWinter;
            _mDepletionSummer = mDepletionSummer;
            _mDepletionDeviation = mDepletionDeviation;
            _mMaxSpeed = mMaxSpeed;
            _mWheelSchema = mWheelSchema;
            _mCustomID = mCustomID;
            _mTrailerID = mTrailerID;
            _mSettings = mSettings;
            _mAccumulatorXML = mAccumulatorXML;
            _mWearXML = mWearXML;
            _mDriversList = mDriversList;
            _mFuelTypeReal = mFuelTypeReal;
            // Setting the state to Normal after the sync means the row reports no changes once its
            // values match what was written.
            __mRowState__ = ERowState.Normal;
        }

        // Replacer
        public override void Replace()
        {
            // Opens a single connection so that the existence check and the following insert or
            // update run on the same connection; it is disposed afterwards.
            using (IDataConnection lConnection = CConnectionSource.GetConnection(false))
            {
                Replace(lConnection);
            }
        }

        // Replacer with specified connection
        public override void Replace(IDataConnection pConnection)
        {
            // The existence check uses the current ID, while Update matches on the original ID, so
            // that is set to the current ID first and both refer to the same row. The check and
            // the write are separate commands on the same connection.
            if (SelectRow(pConnection, ID) == null)
                Insert(pConnection);
            else
            {
                _mID = mID;
                Update(pConnection);
            }
        }

        // Updater
        public override void Update()
        {
            // Opens its own connection for the update and disposes it afterwards, even if the
            // update throws.
            using (IDataConnection lConnection = CConnectionSource.GetConnection(false))
            {
                Update(lConnection);
            }
        }

        // Update with specified connection
        public override void Update(IDataConnection pConnection)
        {
            // ID is absent from the set list and appears only in the where clause, bound to the
            // original ID. This method does not check how many records the command changed, so
            // updating a row whose original ID matches no record returns without any sign of it.
            CSqlCommand lCommand = new CSqlCommand(
                String.Format("update TTransport set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, StateNumber={0}statenumber, Name={0}name, Description={0}description, GroupID={0}groupid, AutoModelID={0}automodelid, Color={0}color, IconTxt={0}icontxt, FuelTank1={0}fueltank1, FuelTank2={0}fueltank2, FuelType={0}fueltype, VehicleType={0}vehicletype, DepletionWinter={0}depletionwinter, DepletionSummer={0}depletionsummer, DepletionDeviation={0}depletiondeviation, MaxSpeed={0}maxspeed, WheelSchema={0}wheelschema, CustomID={0}customid, TrailerID={0}trailerid, Settings={0}settings, AccumulatorXML={0}accumulatorxml, WearXML={0}wearxml, DriversList={0}driverslist, FuelTypeReal={0}fueltypereal where ID={0}___PKEY___",
                pConnection.ProcedureParamPrefix));
            lCommand.Params.Add("deleted", mDeleted);
            lCommand.Params.Add("revision", mRevision);
            lCommand.Params.Add("companyid", mCompanyID);
            lCommand.Params.Add("statenumber", mStateNumber);
            lCommand.Params.Add("name", mName);
            lCommand.Params.Add("description", mDescription);
            lCommand.Params.Add("groupid", mGroupID);
            lCommand.Params.Add("automodelid", mAutoModelID);
            lCommand.Params.Add("color", mColor);
            lCommand.Params.Add("icontxt", mIconTxt);
            lCommand.Params.Add("fueltank1", mFuelTank1);
            lCommand.Params.Add("fueltank2", mFuelTank2);
            lCommand.Params.Add("fueltype", mFuelType);
            lCommand.Params.Add("vehicletype", mVehicleType);
            lCommand.Params.Add("depletionwinter", mDepletionWinter);
            lCommand.Params.Add("depletionsummer", mDepletionSummer);
            lCommand.Params.Add("depletiondeviation", mDepletionDeviation);
            lCommand.Params.Add("maxspeed", mMaxSpeed);
            lCommand.Params.Add("wheelschema", mWheelSchema);
            lCommand.Params.Add("customid", mCustomID);
            lCommand.Params.Add("trailerid", mTrailerID);
            lCommand.Params.Add("settings", mSettings);
            lCommand.Params.Add("accumulatorxml", mAccumulatorXML);
            lCommand.Params.Add("wearxml", mWearXML);
            lCommand.Params.Add("driverslist", mDriversList);
            lCommand.Params.Add("fueltypereal", mFuelTypeReal);
            // The key parameter carries _mID. In the Replace path, _mID has just been set to the
            // current ID, so there both the check and the update use the same number.
            lCommand.Params.Add("___PKEY___", _mID);
            pConnection.Execute(lCommand);

            // As in Insert, the originals take the current values only once Execute has returned.
            // In the earlier example of a row loaded as 5 and edited to 9, this is the point where
            // the original ID becomes 9.
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mStateNumber = mStateNumber;
            _mName = mName;
            _mDescription = mDescription;
            _mGroupID = mGroupID;
            _mAutoModelID = mAutoModelID;
            _mColor = mColor;
            _mIconTxt = mIconTxt;
            _mFuelTank1 = mFuelTank1;
            _mFuelTank2 = mFuelTank2;
            _mFuelType = mFuelType;
            _mVehicleType = mVehicleType;
            _mDepletionWinter = mDepletionWinter;
            _mDepletionSummer = mDepletionSummer;
            _mDepletionDeviation = mDepletionDeviation;
            _mMaxSpeed = mMaxSpeed;
            _mWheelSchema = mWheelSchema;
            _mCustomID = mCustomID;
            _mTrailerID = mTrailerID;
            _mSettings = mSettings;
            _mAccumulatorXML = mAccumulatorXML;
            _mWearXML = mWearXML;
            _mDriversList = mDriversList;
            _mFuelTypeReal = mFuelTypeReal;
            __mRowState__ = ERowState.Normal;
        }

        // To string operator
        public override string ToString()
        {
            // Prints current values, not originals. Text columns (Description, IconTxt, Settings,
            // AccumulatorXML, WearXML, DriversList) are cut to their first 32 characters, and a
            // null among them prints as empty. String columns such as StateNumber, Name and
            // CustomID print in full. For example, a 40-character Description shows only its first
            // 32 characters.
            return String.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; StateNumber={4}; Name={5}; Description={6}; GroupID={7}; AutoModelID={8}; Color={9}; IconTxt={10}; FuelTank1={11}; FuelTank2={12}; FuelType={13}; VehicleType={14}; DepletionWinter={15}; DepletionSummer={16}; DepletionDeviation={17}; MaxSpeed={18}; WheelSchema={19}; CustomID={20}; TrailerID={21}; Settings={22}; AccumulatorXML={23}; WearXML={24}; DriversList={25}; FuelTypeReal={26}; ",
                mID, mDeleted, mRevision, mCompanyID, mStateNumber, mName, mDescription == null ? "" : (mDescription.Length > 32 ? mDescription.Substring(0, 32) : mDescription), mGroupID, mAutoModelID, mColor, mIconTxt == null ? "" : (mIconTxt.Length > 32 ? mIconTxt.Substring(0, 32) : mIconTxt), mFuelTank1, mFuelTank2, mFuelType, mVehicleType, mDepletionWinter, mDepletionSummer, mDepletionDeviation, mMaxSpeed, mWheelSchema, mCustomID, mTrailerID, mSettings == null ? "" : (mSettings.Length > 32 ? mSettings.Substring(0, 32) : mSettings), mAccumulatorXML == null ? "" : (mAccumulatorXML.Length > 32 ? mAccumulatorXML.Substring(0, 32) : mAccumulatorXML), mWearXML == null ? "" : (mWearXML.Length > 32 ? mWearXML.Substring(0, 32) : mWearXML), mDriversList == null ? "" : (mDriversList.Length > 32 ? mDriversList.Substring(0, 32) : mDriversList), mFuelTypeReal
            );
        }
    
        /// <summary>
        /// Copies both the current and the original values into the target, followed by RowTag and
        /// the row state. Current values go through the target's property setters, so Modify runs
        /// on the target once per column. The state assignment comes last and overwrites whatever
        /// those calls left. The source row is not changed. A null target throws
        /// NullReferenceException on the first assignment.
        /// </summary>
        public void CopyTo(TTransportRow pTTransportRow)
        {
            pTTransportRow.ID = ID;
            pTTransportRow._mID = _mID;
            pTTransportRow.Deleted = Deleted;
            pTTransportRow._mDeleted = _mDeleted;
            pTTransportRow.Revision = Revision;
            pTTransportRow._mRevision = _mRevision;
            pTTransportRow.CompanyID = CompanyID;
            pTTransportRow._mCompanyID = _mCompanyID;
            pTTransportRow.StateNumber = StateNumber;
            pTTransportRow._mStateNumber = _mStateNumber;
            pTTransportRow.Name = Name;
            pTTransportRow._mName = _mName;
            pTTransportRow.Description = Description;
            pTTransportRow._mDescription = _mDescription;
            pTTransportRow.GroupID = GroupID;
            pTTransportRow._mGroupID = _mGroupID;
            pTTransportRow.AutoModelID = AutoModelID;
            pTTransportRow._mAutoModelID = _mAutoModelID;
            pTTransportRow.Color = Color;
            pTTransportRow._mColor = _mColor;
            pTTransportRow.IconTxt = IconTxt;
            pTTransportRow._mIconTxt = _mIconTxt;
            pTTransportRow.FuelTank1 = FuelTank1;
            pTTransportRow._mFuelTank1 = _mFuelTank1;
            pTTransportRow.FuelTank2 = FuelTank2;
            pTTransportRow._mFuelTank2 = _mFuelTank2;
            pTTransportRow.FuelType = FuelType;
            pTTransportRow._mFuelType = _mFuelType;
            pTTransportRow.VehicleType = VehicleType;
            pTTransportRow._mVehicleType = _mVehicleType;
            pTTransportRow.DepletionWinter = DepletionWinter;
            pTTransportRow._mDepletionWinter = _mDepletionWinter;
            pTTransportRow.DepletionSummer = DepletionSummer;
            pTTransportRow._mDepletionSummer = _mDepletionSummer;
            pTTransportRow.DepletionDeviation = DepletionDeviation;
            pTTransportRow._mDepletionDeviation = _mDepletionDeviation;
            pTTransportRow.MaxSpeed = MaxSpeed;
            pTTransportRow._mMaxSpeed = _mMaxSpeed;
            pTTransportRow.WheelSchema = WheelSchema;
            pTTransportRow._mWheelSchema = _mWheelSchema;
            pTTransportRow.CustomID = CustomID;
            pTTransportRow._mCustomID = _mCustomID;
            pTTransportRow.TrailerID = TrailerID;
            pTTransportRow._mTrailerID = _mTrailerID;
            pTTransportRow.Settings = Settings;
            pTTransportRow._mSettings = _mSettings;
            pTTransportRow.AccumulatorXML = AccumulatorXML;
            pTTransportRow._mAccumulatorXML = _mAccumulatorXML;
            pTTransportRow.WearXML = WearXML;
            pTTransportRow._mWearXML = _mWearXML;
            pTTransportRow.DriversList = DriversList;
            pTTransportRow._mDriversList = _mDriversList;
            pTTransportRow.FuelTypeReal = FuelTypeReal;
            pTTransportRow._mFuelTypeReal = _mFuelTypeReal;
            pTTransportRow.RowTag = RowTag;
            pTTransportRow.__mRowState__ = __mRowState__;
        }

        public void CopyTo(CRow pRow)
        {
            // Only a TTransportRow target is filled. Any other CRow is ignored without error, and
            // so is null, because the is test is false for null.
            if (pRow is TTransportRow)
                CopyTo((TTransportRow)pRow);
        }

        /// <summary>
        /// Builds a new row whose current values are this row's originals, with the same RowTag.
        /// The object initializer runs the property setters, and thus Modify, before the final
        /// __mRowState__ assignment sets the state to Normal. The initializer does not assign the
        /// new row's own original fields, so they keep their type defaults: 0, false and null.
        /// </summary>
        public CRow GetOriginalRow()
        {
            return new TTransportRow(){ID = _mID, 
Deleted = _mDeleted, 
Revision = _mRevision, 
CompanyID = _mCompanyID, 
StateNumber = _mStateNumber, 
Name = _mName, 
Description = _mDescription, 
GroupID = _mGroupID, 
AutoModelID = _mAutoModelID, 
Color = _mColor, 
IconTxt = _mIconTxt, 
FuelTank1 = _mFuelTank1, 
FuelTank2 = _mFuelTank2, 
FuelType = _mFuelType, 
VehicleType = _mVehicleType, 
DepletionWinter = _mDepletionWinter, 
DepletionSummer = _mDepletionSummer, 
DepletionDeviation = _mDepletionDeviation, 
MaxSpeed = _mMaxSpeed, 
WheelSchema = _mWheelSchema, 
CustomID = _mCustomID, 
TrailerID = _mTrailerID, 
Settings = _mSettings, 
AccumulatorXML = _mAccumulatorXML, 
WearXML = _mWearXML, 
DriversList = _mDriversList, 
FuelTypeReal = _mFuelTypeReal, 
RowTag = (object)RowTag, 
__mRowState__ = ERowState.Normal};
        }

        /// <summary>
        /// Mirrors the indexer's getter but reads the original fields. For an unknown name it
        /// throws a plain Exception rather than the ArgumentException the indexer uses, so a caller
        /// catching only ArgumentException will not catch it here.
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
                case "StateNumber":
                    return _mStateNumber;
                case "Name":
                    return _mName;
                case "Description":
                    return _mDescription;
                case "GroupID":
                    return _mGroupID;
                case "AutoModelID":
                    return _mAutoModelID;
                case "Color":
                    return _mColor;
                case "IconTxt":
                    return _mIconTxt;
                case "FuelTank1":
                    return _mFuelTank1;
                case "FuelTank2":
                    return _mFuelTank2;
                case "FuelType":
                    return _mFuelType;
                case "VehicleType":
                    return _mVehicleType;
                case "DepletionWinter":
                    return _mDepletionWinter;
                case "DepletionSummer":
                    return _mDepletionSummer;
                case "DepletionDeviation":
                    return _mDepletionDeviation;
                case "MaxSpeed":
                    return _mMaxSpeed;
                case "WheelSchema":
                    return _mWheelSchema;
                case "CustomID":
                    return _mCustomID;
                case "TrailerID":
                    return _mTrailerID;
                case "Settings":
                    return _mSettings;
                case "AccumulatorXML":
                    return _mAccumulatorXML;
                case "WearXML":
                    return _mWearXML;
                case "DriversList":
                    return _mDriversList;
                case "FuelTypeReal":
                    return _mFuelTypeReal;
                default:
                    throw new Exception("Column " + pColName + " does not exists");
            }
        }

        /// <summary>
        /// Goes through the copy constructor, so the clone has the same current values, originals,
        /// RowTag and row state as this row. The result is typed object and has to be cast by the
        /// caller.
        /// </summary>
        public object Clone()
        {
            return new TTransportRow(this);
        }
        
        /// <summary>
        /// Counts the columns whose current values differ instead of ordering the rows. A result of
        /// 0 means all 27 columns are equal, and 27 is the largest possible result. Anything that
        /// is not a TTransportRow, null included, gives -1. For example, two rows that differ only
        /// in Name and Color give 2 whichever row the method is called on. Originals, RowTag and
        /// row state are not compared.
        /// </summary>
        public new int CompareTo(object pRow)
        {
            TTransportRow lRow = pRow as TTransportRow;
            if (lRow == null)
                return -1;
            int lRet = 0;
            if (ID != lRow.ID)
                lRet++;
            if (Deleted != lRow.Deleted)
                lRet++;
            if (Revision != lRow.Revision)
                lRet++;
            if (CompanyID != lRow.CompanyID)
                lRet++;
            // String columns are compared by value with !=, so null and the empty string count as
            // different. A row from the parameterless constructor, with null strings, differs in
            // every string column from a row loaded with DBNull, where those columns are empty
            // strings.
            if (StateNumber != lRow.StateNumber)
                lRet++;
            if (Name != lRow.Name)
                lRet++;
            if (Description != lRow.Description)
                lRet++;
            if (GroupID != lRow.GroupID)
                lRet++;
            if (AutoModelID != lRow.AutoModelID)
                lRet++;
            if (Color != lRow.Color)
                lRet++;
            if (IconTxt != lRow.IconTxt)
                lRet++;
            if (FuelTank1 != lRow.FuelTank1)
                lRet++;
            if (FuelTank2 != lRow.FuelTank2)
                lRet++;
            if (FuelType != lRow.FuelType)
                lRet++;
            if (VehicleType != lRow.VehicleType)
                lRet++;
            // The double columns compare with !=, so a NaN in both rows still counts as a
            // difference, while 0.0 and -0.0 count as equal.
            if (DepletionWinter != lRow.DepletionWinter)
                lRet++;
            if (DepletionSummer != lRow.DepletionSummer)
                lRet++;
            if (DepletionDeviation != lRow.DepletionDeviation)
                lRet++;
            if (MaxSpeed != lRow.MaxSpeed)
                lRet++;
            if (WheelSchema != lRow.WheelSchema)
                lRet++;
            if (CustomID != lRow.CustomID)
                lRet++;
            if (TrailerID != lRow.TrailerID)
                lRet++;
            if (Settings != lRow.Settings)
                lRet++;
            if (AccumulatorXML != lRow.AccumulatorXML)
                lRet++;
            if (WearXML != lRow.WearXML)
                lRet++;
            if (DriversList != lRow.DriversList)
                lRet++;
            if (FuelTypeReal != lRow.FuelTypeReal)
                lRet++;
            return lRet;
        }

        /// <summary>
        /// Accepts the current values as the new baseline without writing to the database: the
        /// originals take the current values and the state becomes Normal. After this,
        /// RevertChanges returns to these values, and Update and Delete target the current ID.
        /// </summary>
        public override void MakeNormal()
        {
            _mID = mID;
            _mDeleted = mDeleted;
            _mRevision = mRevision;
            _mCompanyID = mCompanyID;
            _mStateNumber = mStateNumber;
            _mName = mName;
            _mDescription = mDescription;
            _mGroupID = mGroupID;
            _mAutoModelID = mAutoModelID;
            _mColor = mColor;
            _mIconTxt = mIconTxt;
            _mFuelTank1 = mFuelTank1;
            _mFuelTank2 = mFuelTank2;
            _mFuelType = mFuelType;
            _mVehicleType = mVehicleType;
            _mDepletionWinter = mDepletionWinter;
            _mDepletionSummer = mDepletionSummer;
            _mDepletionDeviation = mDepletionDeviation;
            _mMaxSpeed = mMaxSpeed;
            _mWheelSchema = mWheelSchema;
            _mCustomID = mCustomID;
            _mTrailerID = mTrailerID;
            _mSettings = mSettings;
            _mAccumulatorXML = mAccumulatorXML;
            _mWearXML = mWearXML;
            _mDriversList = mDriversList;
            _mFuelTypeReal = mFuelTypeReal;
            __mRowState__ = ERowState.Normal;
        }

        /// <summary>
        /// This explicit ISyncRow implementation forwards to CRow's GetRowState, so it is reachable
        /// only through an ISyncRow reference and reports the same state as the base method.
        /// </summary>
        ERowState ISyncRow.GetRowState()
        {
            return base.GetRowState();
        }

    }
}
