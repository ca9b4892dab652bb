/*
 * Maps one row of the TGasStation table to a typed object and holds its load, save, revert and
 * compare logic. Each of the 16 columns is held twice: the m-fields hold current values, which the
 * properties and the indexer expose, and the _m-fields keep a snapshot of the values last read or
 * written. The IDataRecord constructor fills both sets. Insert, Update and MakeNormal copy current
 * values into the snapshot, and RevertChanges copies the snapshot back. Update and Delete find the
 * stored row by the snapshot ID. The overloads without a connection open one from
 * CConnectionSource, dispose it after use, and pass it to the overloads that take an
 * IDataConnection.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using gartenix.Data;
using gartenix.Core;

namespace GGExplorer
{
	namespace DataLib
	{
		/// <summary>
		/// Both field sets are instance fields, so serialization carries the snapshot along with
		/// the current values.
		/// </summary>
		[Serializable]
		internal class TGasStationRow : CRow, ICloneable, IComparable, ISyncRow
		{
			/// <summary>
			/// Current values. The properties and the indexer read and write them, Insert and
			/// Update bind them as parameters, and CompareTo compares them.
			/// </summary>
			private long mID;
			private bool mDeleted;
			private int mRevision;
			private long mCompanyID;
			private long mGasProviderID;
			private double mLat;
			private double mLng;
			private double mRadius;
			private string mDescription;
			private string mPhone;
			private string mAddress;
			private EFuelType mFuelTypes;
			private bool mApproved;
			private EServiceQuality mServiceQuality;
			private int mColor;
			private byte mMinRadiusPx;
			/// <summary>
			/// Snapshot of the values as last loaded or saved. Only the reader constructor, Insert,
			/// Update, MakeNormal, Replace (for _mID) and CopyTo (on its target) change it.
			/// RevertChanges, GetOriginalRow and GetOriginalValue read it, and Update and Delete
			/// use it as the key.
			/// </summary>
			private long _mID;
			private bool _mDeleted;
			private int _mRevision;
			private long _mCompanyID;
			private long _mGasProviderID;
			private double _mLat;
			private double _mLng;
			private double _mRadius;
			private string _mDescription;
			private string _mPhone;
			private string _mAddress;
			private EFuelType _mFuelTypes;
			private bool _mApproved;
			private EServiceQuality _mServiceQuality;
			private int _mColor;
			private byte _mMinRadiusPx;

			/// <summary>
			/// Returns the shared static list, so every row hands out the same instance; the
			/// read-only wrapper blocks adding or removing entries.
			/// </summary>
			public ReadOnlyCollection<CColumnSchema> GetColumnSchema()
			{
				return ColumnsDescription;
			}

			/// <summary>
			/// One entry per column, in the same order as the fields and the Insert column list.
			/// Each name must match the case labels in the reader constructor, the indexer and
			/// GetOriginalValue, since those switch on the same strings. Only FuelTypes and
			/// ServiceQuality carry an enum type name among the string arguments.
			/// </summary>
			public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription =
				new ReadOnlyCollection<CColumnSchema>(new CColumnSchema[]
			{
				new CColumnSchema("ID", EDataBaseTypes.Int64, "ID", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Deleted", EDataBaseTypes.Boolean, "Вилучений?", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("GasProviderID", EDataBaseTypes.Int64, "Торгова марка", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Lat", EDataBaseTypes.Double, "Положення заправки", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Lng", EDataBaseTypes.Double, "Положення заправки", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Radius", EDataBaseTypes.Double, "Радіус 'дії' заправки", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Description", EDataBaseTypes.String, "Опис", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Phone", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Address", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("FuelTypes", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "EFuelType", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Approved", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("ServiceQuality", EDataBaseTypes.Byte, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "EServiceQuality", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("Color", EDataBaseTypes.Int32, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				new CColumnSchema("MinRadiusPx", EDataBaseTypes.Byte, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
			});

			/// <summary>
			/// Leaves every field at its default, so strings are null rather than the empty string
			/// the reader constructor uses for DBNull. No row state is assigned here.
			/// </summary>
			public TGasStationRow()
			{
			}

			/// <summary>
			/// Fills both the current and the snapshot fields from whichever columns the record
			/// has, matching by name, so column order doesn't matter.
			/// </summary>
			[DataConstructor]
			public TGasStationRow(IDataRecord pReader)
			{
				for (int i = 0; i < pReader.FieldCount; ++i)
				{
					// Unknown column names fall through the switch and are ignored. A column
					// missing from the record leaves its fields at their defaults; for example, a
					// record without Phone leaves mPhone null. If a name appears twice, the later
					// column wins.
					switch (pReader.GetName(i))
					{
						case "ID":
							// DBNull becomes 0, false or an empty string, so a null database value
							// loads as "" for the three string columns.
							mID = _mID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
							break;
						case "Deleted":
							mDeleted = _mDeleted = !pReader.IsDBNull(i) && pReader.GetBoolean(i);
							break;
						case "Revision":
							mRevision = _mRevision = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i);
							break;
						case "CompanyID":
							mCompanyID = _mCompanyID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
							break;
						case "GasProviderID":
							mGasProviderID = _mGasProviderID = pReader.IsDBNull(i) ? 0 : pReader.GetInt64(i);
							break;
						case "Lat":
							mLat = _mLat = pReader.IsDBNull(i) ? 0 : pReader.GetDouble(i);
							break;
						case "Lng":
							mLng = _mLng = pReader.IsDBNull(i) ? 0 : pReader.GetDouble(i);
							break;
						case "Radius":
							mRadius = _mRadius = pReader.IsDBNull(i) ? 0 : pReader.GetDouble(i);
							break;
						case "Description":
							mDescription = _mDescription = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
							break;
						case "Phone":
							mPhone = _mPhone = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
							break;
						case "Address":
							mAddress = _mAddress = pReader.IsDBNull(i) ? "" : pReader.GetString(i);
							break;
						case "FuelTypes":
							// FuelTypes is stored as an integer and cast to the enum;
							// ServiceQuality and MinRadiusPx below are read with GetByte, matching
							// the Byte type given in ColumnsDescription.
							mFuelTypes = _mFuelTypes = (EFuelType)(pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i));
							break;
						case "Approved":
							mApproved = _mApproved = !pReader.IsDBNull(i) && pReader.GetBoolean(i);
							break;
						case "ServiceQuality":
							mServiceQuality = _mServiceQuality = (EServiceQuality)(pReader.IsDBNull(i) ? 0 : pReader.GetByte(i));
							break;
						case "Color":
							mColor = _mColor = pReader.IsDBNull(i) ? 0 : pReader.GetInt32(i);
							break;
						case "MinRadiusPx":
							mMinRadiusPx = _mMinRadiusPx = (byte)(pReader.IsDBNull(i) ? 0 : pReader.GetByte(i));
							break;
					}
				}
				// Set only after the loop, once the current and snapshot values agree.
				__mRowState__ = ERowState.Normal;
			}
			/// <summary>
			/// Copies through pRow.CopyTo, so the new row gets the source's current values,
			/// snapshot, RowTag and row state; a null pRow throws NullReferenceException.
			/// </summary>
			public TGasStationRow(TGasStationRow pRow)
			{
				pRow.CopyTo(this);
			}

			/// <summary>
			/// Each setter here and below calls Modify() before storing the value, even when the
			/// value is unchanged. Changing ID does not change which stored row Update and Delete
			/// address, because they bind _mID.
			/// </summary>
			[Category(""),
			Browsable(false),
			Description("ID"),
			ReadOnly(false),
			]
			public long ID
			{
				set
				{
					Modify();
					mID = value;
				}
				get
				{
					return mID;
				}
			}
			[Category(""),
			Browsable(false),
			Description("Вилучений?"),
			ReadOnly(false),
			]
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
			[Category(""),
			Browsable(false),
			Description("Revision"),
			ReadOnly(false),
			]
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
			[Category(""),
			Browsable(false),
			Description(""),
			ReadOnly(false),
			]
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
			[Category(""),
			Browsable(false),
			Description("Торгова марка"),
			ReadOnly(false),
			]
			public long GasProviderID
			{
				set
				{
					Modify();
					mGasProviderID = value;
				}
				get
				{
					return mGasProviderID;
				}
			}
			[Category(""),
			Browsable(false),
			Description("Положення заправки"),
			ReadOnly(false),
			]
			public double Lat
			{
				set
				{
					Modify();
					mLat = value;
				}
				get
				{
					return mLat;
				}
			}
			[Category(""),
			Browsable(false),
			Description("Положення заправки"),
			ReadOnly(false),
			]
			public double Lng
			{
				set
				{
					Modify();
					mLng = value;
				}
				get
				{
					return mLng;
				}
			}
			[Category(""),
			Browsable(false),
			Description("Радіус 'дії' заправки"),
			ReadOnly(false),
			]
			public double Radius
			{
				set
				{
					Modify();
					mRadius = value;
				}
				get
				{
					return mRadius;
				}
			}
			[Category(""),
			Browsable(false),
			Description("Опис"),
			ReadOnly(false),
			]
			public string Description
			{
				set
				{
					Modify();
					mDescription = value;
				}
				get
				{
					return mDescription;
				}
			}
			[Category(""),
			Browsable(false),
			Description(""),
			ReadOnly(false),
			]
			public string Phone
			{
				set
				{
					Modify();
					mPhone = value;
				}
				get
				{
					return mPhone;
				}
			}
			[Category(""),
			Browsable(false),
			Description(""),
			ReadOnly(false),
			]
			public string Address
			{
				set
				{
					Modify();
					mAddress = value;
				}
				get
				{
					return mAddress;
				}
			}
			/// <summary>
			/// Read from an Int32 column and cast, so any integer stored there becomes an EFuelType
			/// value, whether or not it matches a named member.
			/// </summary>
			[Category(""),
			Browsable(false),
			Description(""),
			ReadOnly(false),
			]
			public EFuelType FuelTypes
			{
				set
				{
					Modify();
					mFuelTypes = value;
				}
				get
				{
					return mFuelTypes;
				}
			}
			[Category(""),
			Browsable(false),
			Description(""),
			ReadOnly(false),
			]
			public bool Approved
			{
				set
				{
					Modify();
					mApproved = value;
				}
				get
				{
					return mApproved;
				}
			}
			[Category(""),
			Browsable(false),
			Description(""),
			ReadOnly(false),
			]
			public EServiceQuality ServiceQuality
			{
				set
				{
					Modify();
					mServiceQuality = value;
				}
				get
				{
					return mServiceQuality;
				}
			}
			[Category(""),
			Browsable(false),
			Description(""),
			ReadOnly(false),
			]
			public int Color
			{
				set
				{
					Modify();
					mColor = value;
				}
				get
				{
					return mColor;
				}
			}
			/// <summary>
			/// Held as a byte, so values are limited to 0 through 255.
			/// </summary>
			[Category(""),
			Browsable(false),
			Description(""),
			ReadOnly(false),
			]
			public byte MinRadiusPx
			{
				set
				{
					Modify();
					mMinRadiusPx = value;
				}
				get
				{
					return mMinRadiusPx;
				}
			}

			/// <summary>
			/// Maps a column name to its current field. Names are case-sensitive, and any other
			/// name throws ArgumentException.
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
						case "GasProviderID": return mGasProviderID;
						case "Lat": return mLat;
						case "Lng": return mLng;
						case "Radius": return mRadius;
						case "Description": return mDescription;
						case "Phone": return mPhone;
						case "Address": return mAddress;
						case "FuelTypes": return mFuelTypes;
						case "Approved": return mApproved;
						case "ServiceQuality": return mServiceQuality;
						case "Color": return mColor;
						case "MinRadiusPx": return mMinRadiusPx;
					}
					throw (new ArgumentException("Column with name " + pColName + " does not exists"));
				}
				// Unlike the property setters, this writes the field without calling Modify. The
				// value is unboxed, so it must be boxed as the field's exact type: a boxed int 5
				// for "ID" throws InvalidCastException, while 5L works.
				set
				{
					switch (pColName)
					{
						case "ID": mID = (long)value; break;
						case "Deleted": mDeleted = (bool)value; break;
						case "Revision": mRevision = (int)value; break;
						case "CompanyID": mCompanyID = (long)value; break;
						case "GasProviderID": mGasProviderID = (long)value; break;
						case "Lat": mLat = (double)value; break;
						case "Lng": mLng = (double)value; break;
						case "Radius": mRadius = (double)value; break;
						case "Description": mDescription = (string)value; break;
						case "Phone": mPhone = (string)value; break;
						case "Address": mAddress = (string)value; break;
						case "FuelTypes": mFuelTypes = (EFuelType)value; break;
						case "Approved": mApproved = (bool)value; break;
						case "ServiceQuality": mServiceQuality = (EServiceQuality)value; break;
						case "Color": mColor = (int)value; break;
						case "MinRadiusPx": mMinRadiusPx = (byte)value; break;
						default:
							throw (new ArgumentException("Column with name " + pColName + " does not exists"));
					}
				}
			}
			/// <summary>
			/// Copies the snapshot back over the current values without touching the database; the
			/// row state is not changed here.
			/// </summary>
			public override void RevertChanges()
			{
				mID = _mID;
				mDeleted = _mDeleted;
				mRevision = _mRevision;
				mCompanyID = _mCompanyID;
				mGasProviderID = _mGasProviderID;
				mLat = _mLat;
				mLng = _mLng;
				mRadius = _mRadius;
				mDescription = _mDescription;
				mPhone = _mPhone;
				mAddress = _mAddress;
				mFuelTypes = _mFuelTypes;
				mApproved = _mApproved;
				mServiceQuality = _mServiceQuality;
				mColor = _mColor;
				mMinRadiusPx = _mMinRadiusPx;
			}

			/// <summary>
			/// Opens its own connection, which is disposed after the query. The result is a new
			/// row, and this instance's fields are neither used nor changed.
			/// </summary>
			public CRow SelectRow(long pID)
			{
				using (IDataConnection dc = CConnectionSource.GetConnection(true))
					return SelectRow(dc, pID);
			}

			public CRow SelectRow(IDataConnection pConnection, long pID)
			{
				// The key is passed as a parameter: the SQL names it with the provider prefix,
				// while Params.Add takes the bare name. select * works because the reader
				// constructor matches columns by name.
				var cmd = new CSqlCommand("select * from TGasStation where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
				cmd.Params.Add("___PKEY___", pID);
				var result = pConnection.Query<TGasStationRow>(cmd);
				// When several rows share the ID, only the first one returned is used; when there
				// are none, the result is null.
				if (result.Count > 0)
					return result[0];
				return null;
			}

			public override void Delete()
			{
				using (IDataConnection dc = CConnectionSource.GetConnection(false))
					Delete(dc);
			}

			public override void Delete(IDataConnection pConnection)
			{
				// Binds _mID, the ID as last loaded or saved. If ID is changed from 7 to 9 without
				// saving, this still deletes row 7. Neither the snapshot nor the row state
				// changes.
				var cmd = new CSqlCommand("delete from TGasStation where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
				cmd.Params.Add("___PKEY___", _mID);
				pConnection.Execute(cmd);
			}

			public override void Insert()
			{
				using (IDataConnection dc = CConnectionSource.GetConnection(false))
					Insert(dc);
			}

			public override void Insert(IDataConnection pConnection)
			{
				// string.Format puts the connection's parameter prefix before each name; with a
				// prefix of "@", the values list reads "@id, @deleted, …". ID is inserted from
				// mID, so the caller supplies the key. The column list, the placeholders and the
				// Params.Add calls below must keep the same order and spelling.
				var cmd = new CSqlCommand(
					string.Format("insert into TGasStation "
						+ "(ID, Deleted, Revision, CompanyID, GasProviderID, Lat, Lng, Radius, Description, Phone, Address, FuelTypes, Approved, ServiceQuality, Color, MinRadiusPx) values ("
						+ "{0}id, {0}deleted, {0}revision, {0}companyid, {0}gasproviderid, {0}lat, {0}lng, {0}radius, {0}description, {0}phone, {0}address, {0}fueltypes, {0}approved, {0}servicequality, {0}color, {0}minradiuspx"
					+ ")", pConnection.ProcedureParamPrefix));
				cmd.Params.Add("id", mID);
				cmd.Params.Add("deleted", mDeleted);
				cmd.Params.Add("revision", mRevision);
				cmd.Params.Add("companyid", mCompanyID);
				cmd.Params.Add("gasproviderid", mGasProviderID);
				cmd.Params.Add("lat", mLat);
				cmd.Params.Add("lng", mLng);
				cmd.Params.Add("radius", mRadius);
				cmd.Params.Add("description", mDescription);
				cmd.Params.Add("phone", mPhone);
				cmd.Params.Add("address", mAddress);
				cmd.Params.Add("fueltypes", mFuelTypes);
				cmd.Params.Add("approved", mApproved);
				cmd.Params.Add("servicequality", mServiceQuality);
				cmd.Params.Add("color", mColor);
				cmd.Params.Add("minradiuspx", mMinRadiusPx);
				pConnection.Execute(cmd);
				// The snapshot is refreshed only after Execute returns, so if Execute throws, the
				// row keeps its previous snapshot and state.
				_mID = mID;
				_mDeleted = mDeleted;
				_mRevision = mRevision;
				_mCompanyID = mCompanyID;
				_mGasProviderID = mGasProviderID;
				_mLat = mLat;
				_mLng = mLng;
				_mRadius = mRadius;
				_mDescription = mDescription;
				_mPhone = mPhone;
				_mAddress = mAddress;
				_mFuelTypes = mFuelTypes;
				_mApproved = mApproved;
				_mServiceQuality = mServiceQuality;
				_mColor = mColor;
				_mMinRadiusPx = mMinRadiusPx;
				__mRowState__ = ERowState.Normal;
			}

			public override void Replace()
			{
				using (IDataConnection dc = CConnectionSource.GetConnection(false))
					Replace(dc);
			}

			public override void Replace(IDataConnection pConnection)
			{
				// Looks the row up by the current ID, while Update binds the key to _mID, so _mID is
				// set to the current ID first and Update touches the row found.
				if (SelectRow(pConnection, ID) == null)
				{
					// Insert also writes the snapshot and sets the state to Normal, as the Update
					// branch does.
					Insert(pConnection);
				}
				else
				{
					_mID = mID;
					Update(pConnection);
				}
			}

			public override void Update()
			{
				using (IDataConnection dc = CConnectionSource.GetConnection(false))
					Update(dc);
			}

			public override void Update(IDataConnection pConnection)
			{
				// Every column except ID is set, and the row is matched by _mID, so this statement
				// never rewrites ID itself.
				var cmd = new CSqlCommand(
						string.Format("update TGasStation set "
						+ "Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, GasProviderID={0}gasproviderid, Lat={0}lat, Lng={0}lng, Radius={0}radius, Description={0}description, Phone={0}phone, Address={0}address, FuelTypes={0}fueltypes, Approved={0}approved, ServiceQuality={0}servicequality, Color={0}color, MinRadiusPx={0}minradiuspx"
						+ " where ID={0}___PKEY___", pConnection.ProcedureParamPrefix));
				cmd.Params.Add("deleted", mDeleted);
				cmd.Params.Add("revision", mRevision);
				cmd.Params.Add("companyid", mCompanyID);
				cmd.Params.Add("gasproviderid", mGasProviderID);
				cmd.Params.Add("lat", mLat);
				cmd.Params.Add("lng", mLng);
				cmd.Params.Add("radius", mRadius);
				cmd.Params.Add("description", mDescription);
				cmd.Params.Add("phone", mPhone);
				cmd.Params.Add("address", mAddress);
				cmd.Params.Add("fueltypes", mFuelTypes);
				cmd.Params.Add("approved", mApproved);
				cmd.Params.Add("servicequality", mServiceQuality);
				cmd.Params.Add("color", mColor);
				cmd.Params.Add("minradiuspx", mMinRadiusPx);
				// Bound last, under the same ___PKEY___ name that SelectRow and Delete use.
				cmd.Params.Add("___PKEY___", _mID);
				pConnection.Execute(cmd);
				// As in Insert, the snapshot takes the current values only after Execute succeeds,
				// so after a failure RevertChanges still falls back to the last saved state.
				_mID = mID;
				_mDeleted = mDeleted;
				_mRevision = mRevision;
				_mCompanyID = mCompanyID;
				_mGasProviderID = mGasProviderID;
				_mLat = mLat;
				_mLng = mLng;
				_mRadius = mRadius;
				_mDescription = mDescription;
				_mPhone = mPhone;
				_mAddress = mAddress;
				_mFuelTypes = mFuelTypes;
				_mApproved = mApproved;
				_mServiceQuality = mServiceQuality;
				_mColor = mColor;
				_mMinRadiusPx = mMinRadiusPx;
				__mRowState__ = ERowState.Normal;
			}

			public override string ToString()
			{
				// Description is cut to its first 32 characters (a 40-character text shows 32),
				// and null becomes empty; the other fields are formatted as they are.
				return string.Format("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; GasProviderID={4}; Lat={5}; Lng={6}; Radius={7}; Description={8}; Phone={9}; Address={10}; FuelTypes={11}; Approved={12}; ServiceQuality={13}; Color={14}; MinRadiusPx={15}; ", mID, mDeleted, mRevision, mCompanyID, mGasProviderID, mLat, mLng, mRadius, (mDescription == null ? "" : (mDescription.Length > 32 ? mDescription.Substring(0, 32) : mDescription)), mPhone, mAddress, mFuelTypes, mApproved, mServiceQuality, mColor, mMinRadiusPx);
			}

			#region IClonable Members
			/// <summary>
			/// Writes through the target's property setters, so Modify runs on the target for each
			/// column, then copies the snapshot fields directly. RowTag and row state are assigned
			/// last, so the target ends with the source's state whatever the setters did.
			/// </summary>
			public void CopyTo(TGasStationRow pTGasStationRow)
			{
				pTGasStationRow.ID = ID;
				pTGasStationRow._mID = _mID;
				pTGasStationRow.Deleted = Deleted;
				pTGasStationRow._mDeleted = _mDeleted;
				pTGasStationRow.Revision = Revision;
				pTGasStationRow._mRevision = _mRevision;
				pTGasStationRow.CompanyID = CompanyID;
				pTGasStationRow._mCompanyID = _mCompanyID;
				pTGasStationRow.GasProviderID = GasProviderID;
				pTGasStationRow._mGasProviderID = _mGasProviderID;
				pTGasStationRow.Lat = Lat;
				pTGasStationRow._mLat = _mLat;
				pTGasStationRow.Lng = Lng;
				pTGasStationRow._mLng = _mLng;
				pTGasStationRow.Radius = Radius;
				pTGasStationRow._mRadius = _mRadius;
				pTGasStationRow.Description = Description;
				pTGasStationRow._mDescription = _mDescription;
				pTGasStationRow.Phone = Phone;
				pTGasStationRow._mPhone = _mPhone;
				pTGasStationRow.Address = Address;
				pTGasStationRow._mAddress = _mAddress;
				pTGasStationRow.FuelTypes = FuelTypes;
				pTGasStationRow._mFuelTypes = _mFuelTypes;
				pTGasStationRow.Approved = Approved;
				pTGasStationRow._mApproved = _mApproved;
				pTGasStationRow.ServiceQuality = ServiceQuality;
				pTGasStationRow._mServiceQuality = _mServiceQuality;
				pTGasStationRow.Color = Color;
				pTGasStationRow._mColor = _mColor;
				pTGasStationRow.MinRadiusPx = MinRadiusPx;
				pTGasStationRow._mMinRadiusPx = _mMinRadiusPx;
				pTGasStationRow.RowTag = RowTag;
				pTGasStationRow.__mRowState__ = __mRowState__;
			}
			/// <summary>
			/// Does nothing, and reports nothing, when pRow is null or another row type.
			/// </summary>
			public void CopyTo(CRow pRow)
			{
				if (pRow is TGasStationRow)
					CopyTo((TGasStationRow)pRow);
			}

			/// <summary>
			/// Builds a row whose current values are this row's snapshot, with the same RowTag and
			/// a state of Normal. Only its current-value side is filled: its own snapshot fields
			/// keep their defaults (0, false, null) until Insert, Update or MakeNormal runs on it.
			/// </summary>
			public CRow GetOriginalRow()
			{
				return new TGasStationRow()
				{
					ID = this._mID,
					Deleted = this._mDeleted,
					Revision = this._mRevision,
					CompanyID = this._mCompanyID,
					GasProviderID = this._mGasProviderID,
					Lat = this._mLat,
					Lng = this._mLng,
					Radius = this._mRadius,
					Description = this._mDescription,
					Phone = this._mPhone,
					Address = this._mAddress,
					FuelTypes = this._mFuelTypes,
					Approved = this._mApproved,
					ServiceQuality = this._mServiceQuality,
					Color = this._mColor,
					MinRadiusPx = this._mMinRadiusPx,
					RowTag = this.RowTag,
					__mRowState__ = ERowState.Normal,
				};
			}

			/// <summary>
			/// Reads the snapshot field for a column. An unknown name throws System.Exception, not
			/// the ArgumentException that the indexer uses.
			/// </summary>
			public object GetOriginalValue(string pColName)
			{
				switch (pColName)
				{
					case "ID": return _mID;
					case "Deleted": return _mDeleted;
					case "Revision": return _mRevision;
					case "CompanyID": return _mCompanyID;
					case "GasProviderID": return _mGasProviderID;
					case "Lat": return _mLat;
					case "Lng": return _mLng;
					case "Radius": return _mRadius;
					case "Description": return _mDescription;
					case "Phone": return _mPhone;
					case "Address": return _mAddress;
					case "FuelTypes": return _mFuelTypes;
					case "Approved": return _mApproved;
					case "ServiceQuality": return _mServiceQuality;
					case "Color": return _mColor;
					case "MinRadiusPx": return _mMinRadiusPx;
				}
				throw(new System.Exception("Column " + pColName + " does not exists"));
			}

			/// <summary>
			/// Goes through the copy constructor, so the clone also carries the snapshot, RowTag
			/// and row state.
			/// </summary>
			public object Clone()
			{
				return new TGasStationRow(this);
			}
			#endregion
			/// <summary>
			/// Counts differing columns rather than ordering rows: 0 means all 16 match, and a row
			/// differing only in Lat and Phone gives 2. Anything that is not a TGasStationRow, null
			/// included, gives -1. Strings compare by value, so null and "" count as different, as
			/// between a default-constructed row and a loaded one; NaN never equals NaN.
			/// </summary>
			public int CompareTo(object pRow)
			{
				if (!(pRow is TGasStationRow))
					return -1;
				TGasStationRow r = pRow as TGasStationRow;
				int res = 0;
				if (ID != r.ID) ++res;
				if (Deleted != r.Deleted) ++res;
				if (Revision != r.Revision) ++res;
				if (CompanyID != r.CompanyID) ++res;
				if (GasProviderID != r.GasProviderID) ++res;
				if (Lat != r.Lat) ++res;
				if (Lng != r.Lng) ++res;
				if (Radius != r.Radius) ++res;
				if (Description != r.Description) ++res;
				if (Phone != r.Phone) ++res;
				if (Address != r.Address) ++res;
				if (FuelTypes != r.FuelTypes) ++res;
				if (Approved != r.Approved) ++res;
				if (ServiceQuality != r.ServiceQuality) ++res;
				if (Color != r.Color) ++res;
				if (MinRadiusPx != r.MinRadiusPx) ++res;
				return res;
			}

			/// <summary>
			/// Accepts the current values as saved, without any database access, and marks the row
			/// Normal; Insert and Update end with the same steps.
			/// </summary>
			public override void MakeNormal()
			{
				this._mID = mID;
				this._mDeleted = mDeleted;
				this._mRevision = mRevision;
				this._mCompanyID = mCompanyID;
				this._mGasProviderID = mGasProviderID;
				this._mLat = mLat;
				this._mLng = mLng;
				this._mRadius = mRadius;
				this._mDescription = mDescription;
				this._mPhone = mPhone;
				this._mAddress = mAddress;
				this._mFuelTypes = mFuelTypes;
				this._mApproved = mApproved;
				this._mServiceQuality = mServiceQuality;
				this._mColor = mColor;
				this._mMinRadiusPx = mMinRadiusPx;
				__mRowState__ = ERowState.Normal;
			}

			#region ISyncRow Members

			/// <summary>
			/// Explicit interface member that forwards to the base class's GetRowState and casts
			/// the result to ERowState.
			/// </summary>
			ERowState ISyncRow.GetRowState()
			{
				return (ERowState)base.GetRowState();
			}

			#endregion
		}
	}
}
#pragma warning restore 1591
