/*
 * Maps one row of the TEvent table: the seven current column values sit beside a copy of the
 * values as last loaded or saved. A row is filled from an IDataRecord or a copy, and changed
 * through properties or the string indexer. The values reach the database through parameterized
 * SQL in Insert, Update, Replace and Delete. After a successful Insert or Update, and in
 * MakeNormal, the current values become the new originals and the state returns to Normal. Delete
 * and Update find the database row by the original ID, so they work even after ID has been changed
 * in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using gartenix.Data;
using gartenix.Core;
using System.Collections.ObjectModel;
using System.Data;
using System.ComponentModel;

namespace GGExplorer.DataLib
{
	/// <summary>
	/// Class represents a row from table TEvent.
	/// </summary>
	[Serializable]
	internal class TEventRow
			 : CRow
			 , ICloneable
			 , IComparable
			 , ISyncRow
	{
		#region Variables
		/// <summary>
		/// Current values, which setters, the indexer and RevertChanges change and Insert and
		/// Update write.
		/// </summary>
		private Int64 mID;  // unique identificator
		private Boolean mDeleted;  // deleted flag
		private Int32 mRevision;  // data revision
		private Int64 mCompanyID;  // company reference
		private String mName;  // name of event type
		private String mDescription;
		private String mSettings;  // settings for event type

		// original values
		private Int64 _mID;
		/// <summary>
		/// Original values, kept as loaded or last saved. They are only refreshed by the reader
		/// constructor, Insert, Update, MakeNormal and CopyTo, and Replace also refreshes the ID.
		/// </summary>
		private Boolean _mDeleted;
		private Int32 _mRevision;
		private Int64 _mCompanyID;
		private String _mName;
		private String _mDescription;
		private String _mSettings;
		#endregion

		#region Table row
		/// <summary>
		/// Returns columns schema
		/// </summary>
		/// <returns></returns>
		public static readonly ReadOnlyCollection<CColumnSchema> ColumnsDescription
					= new ReadOnlyCollection<CColumnSchema> (new CColumnSchema[] 
				{
					new CColumnSchema ("ID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, false, "", "", "", true, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
					new CColumnSchema ("Deleted", EDataBaseTypes.Boolean, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
					new CColumnSchema ("Revision", EDataBaseTypes.Int32, "Revision", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
					new CColumnSchema ("CompanyID", EDataBaseTypes.Int64, "", false, false, 0, 1, false, 0, true, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
					new CColumnSchema ("Name", EDataBaseTypes.String, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
					new CColumnSchema ("Description", EDataBaseTypes.Text, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
					new CColumnSchema ("Settings", EDataBaseTypes.Text, "", false, false, 0, 1, false, 0, false, "", "", "", false, false, false, false, "", EColumnAccessModifier.Public, EColumnAccessModifier.Public),
				});
		/// <summary>
		/// Returns columns schema
		/// </summary>
		/// <returns></returns>
		public ReadOnlyCollection<CColumnSchema> GetColumnSchema ()
		{
			// Every row returns the same static collection, so the seven entries follow the column
			// order used by the SQL in Insert.
			return ColumnsDescription;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public TEventRow ()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="pReader"></param>
		[DataConstructor]
		public TEventRow (IDataRecord pReader)
		{
			// Columns are matched by name, so their order in the result does not matter, extra
			// columns are skipped, and missing ones keep their type defaults (null for strings,
			// not "").
			for (int i = 0; i < pReader.FieldCount; i++)
			{
				String fieldName = pReader.GetName (i);
				switch (fieldName)
				{
					// Each case sets the current and the original value together, so a freshly
					// read row has no pending changes. A NULL becomes 0, false or "", so a NULL
					// Name reads back as "" in both fields.
					case "ID": mID = _mID = pReader.IsDBNull (i) ? (Int64)0 : pReader.GetInt64 (i); break;
					// The short-circuit avoids GetBoolean on a NULL, and NULL maps to false.
					case "Deleted": mDeleted = _mDeleted = (!pReader.IsDBNull (i)) && pReader.GetBoolean (i); break;
					case "Revision": mRevision = _mRevision = pReader.IsDBNull (i) ? (Int32)0 : pReader.GetInt32 (i); break;
					case "CompanyID": mCompanyID = _mCompanyID = pReader.IsDBNull (i) ? (Int64)0 : pReader.GetInt64 (i); break;
					case "Name": mName = _mName = pReader.IsDBNull (i) ? (String)"" : pReader.GetString (i); break;
					case "Description": mDescription = _mDescription = pReader.IsDBNull (i) ? (String)"" : pReader.GetString (i); break;
					case "Settings": mSettings = _mSettings = pReader.IsDBNull (i) ? (String)"" : pReader.GetString (i); break;
				}
			}
			// Set after all fields so the assignments above can't leave the row marked as changed.
			this.__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// Copy-constructor
		/// </summary>
		public TEventRow (TEventRow pRow)
		{
			// CopyTo assigns through the public setters and then overwrites the row state, so the
			// new row ends up with the source's state and originals.
			pRow.CopyTo (this);
		}

		/// <summary>
		/// unique identificator
		/// </summary>
		[System.ComponentModel.Browsable (false)]
		[System.ComponentModel.Description ("")]
		[System.ComponentModel.Category ("")]
		[System.ComponentModel.ReadOnly (false)]
		public Int64 ID
		{
			get { return mID; }
			set
			{
				// Modify is called before the value changes, even when the new value equals the
				// old one. The other six setters do the same.
				this.Modify ();
				mID = value;
			}
		}

		/// <summary>
		/// deleted flag
		/// </summary>
		[System.ComponentModel.Browsable (false)]
		[System.ComponentModel.Description ("")]
		[System.ComponentModel.Category ("")]
		[System.ComponentModel.ReadOnly (false)]
		public Boolean Deleted
		{
			get { return mDeleted; }
			set
			{
				this.Modify ();
				mDeleted = value;
			}
		}

		/// <summary>
		/// data revision
		/// </summary>
		[System.ComponentModel.Browsable (false)]
		[System.ComponentModel.Description ("Revision")]
		[System.ComponentModel.Category ("")]
		[System.ComponentModel.ReadOnly (false)]
		public Int32 Revision
		{
			get { return mRevision; }
			set
			{
				this.Modify ();
				mRevision = value;
			}
		}

		/// <summary>
		/// company reference
		/// </summary>
		[System.ComponentModel.Browsable (false)]
		[System.ComponentModel.Description ("")]
		[System.ComponentModel.Category ("")]
		[System.ComponentModel.ReadOnly (false)]
		public Int64 CompanyID
		{
			get { return mCompanyID; }
			set
			{
				this.Modify ();
				mCompanyID = value;
			}
		}

		/// <summary>
		/// name of event type
		/// </summary>
		[System.ComponentModel.Browsable (false)]
		[System.ComponentModel.Description ("")]
		[System.ComponentModel.Category ("")]
		[System.ComponentModel.ReadOnly (false)]
		public String Name
		{
			get { return mName; }
			set
			{
				this.Modify ();
				mName = value;
			}
		}

		[System.ComponentModel.Browsable (false)]
		[System.ComponentModel.Description ("")]
		[System.ComponentModel.Category ("")]
		[System.ComponentModel.ReadOnly (false)]
		public String Description
		{
			get { return mDescription; }
			set
			{
				this.Modify ();
				mDescription = value;
			}
		}

		/// <summary>
		/// settings for event type
		/// </summary>
		[System.ComponentModel.Browsable (false)]
		[System.ComponentModel.Description ("")]
		[System.ComponentModel.Category ("")]
		[System.ComponentModel.ReadOnly (false)]
		public String Settings
		{
			get { return mSettings; }
			set
			{
				this.Modify ();
				mSettings = value;
			}
		}

		/// <summary>
		/// Indexor function
		/// </summary>
		public object this [string pColName]
		{
			get
			{
				// Column names are matched exactly and case-sensitively; any other name throws
				// ArgumentException.
				switch (pColName) 
				{
					case "ID": return mID;
					case "Deleted": return mDeleted;
					case "Revision": return mRevision;
					case "CompanyID": return mCompanyID;
					case "Name": return mName;
					case "Description": return mDescription;
					case "Settings": return mSettings;
					default: throw new ArgumentException ("Column with name " + pColName + " does not exists");
				}
			}
			set
			{
				// Unlike the properties, the indexer setter does not call Modify, and it leaves
				// the originals alone. The unboxing casts need the exact type, so a boxed Int32
				// passed for "ID" throws InvalidCastException.
				switch (pColName) 
				{
					case "ID": mID = (Int64)value; break;
					case "Deleted": mDeleted = (Boolean)value; break;
					case "Revision": mRevision = (Int32)value; break;
					case "CompanyID": mCompanyID = (Int64)value; break;
					case "Name": mName = (String)value; break;
					case "Description": mDescription = (String)value; break;
					case "Settings": mSettings = (String)value; break;
					default: throw new ArgumentException ("Column with name " + pColName + " does not exists");
				}
			}
		}

		/// <summary>
		/// Rails back all changes made in memory
		/// </summary>
		public override void RevertChanges ()
		{
			// Only values are restored; the row state is left as it is.
			mID = _mID;
			mDeleted = _mDeleted;
			mRevision = _mRevision;
			mCompanyID = _mCompanyID;
			mName = _mName;
			mDescription = _mDescription;
			mSettings = _mSettings;
		}

		/// <summary>
		/// Selects row from the table with pID
		/// </summary>
		/// <param name="pConnection"></param>
		/// <param name="pID"></param>
		/// <returns></returns>
		public CRow SelectRow (IDataConnection pConnection, Int64 pID)
		{
			// The key is sent as a parameter named with the connection's prefix, not joined into
			// the SQL text. Only the first matching row is returned, and null means no match.
			CSqlCommand selectCommand = new CSqlCommand ("select * from TEvent where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			selectCommand.Params.Add ("___PKEY___", pID);
			CEventList<TEventRow> rows = pConnection.Query<TEventRow> (selectCommand);
			if (rows.Count > 0)
				return rows[0];
			return null;
		}

		/// <summary>
		/// Selects row from the table with pID
		/// </summary>
		/// <returns></returns>
		public CRow SelectRow (Int64 pID)
		{
			// Reads open their connection with GetConnection(true) while Delete, Insert, Replace
			// and Update use GetConnection(false). Each wrapper disposes its connection when the
			// call returns.
			using (IDataConnection connection = CConnectionSource.GetConnection (true))
			{
				return SelectRow (connection, pID);
			}
		}

		/// <summary>
		/// Deletes row
		/// </summary>
		public override void Delete ()
		{
			using (IDataConnection connection = CConnectionSource.GetConnection (false))
			{
				Delete (connection);
			}
		}

		/// <summary>
		/// Deletes row
		/// </summary>
		/// <param name="pConnection"></param>
		public override void Delete (IDataConnection pConnection)
		{
			// The WHERE clause uses the original ID, so the row as loaded is deleted even if ID
			// was changed in memory. The in-memory row state is not changed here.
			CSqlCommand deleteCommand = new CSqlCommand ("delete from TEvent where ID=" + pConnection.ProcedureParamPrefix + "___PKEY___");
			deleteCommand.Params.Add ("___PKEY___", _mID);
			pConnection.Execute (deleteCommand);
		}

		/// <summary>
		/// Inserts row
		/// </summary>
		public override void Insert ()
		{
			using (IDataConnection connection = CConnectionSource.GetConnection (false))
			{
				Insert (connection);
			}
		}

		/// <summary>
		/// Inserts row
		/// </summary>
		/// <param name="pConnection"></param>
		public override void Insert (IDataConnection pConnection)
		{
			// All seven columns, including ID, are written from the current values. The
			// string.Format argument {0} inserts the connection's parameter prefix before each
			// name.
			CSqlCommand insertCommand = new CSqlCommand (string.Format ("insert into TEvent (ID, Deleted, Revision, CompanyID, Name, Description, Settings) values ({0}id, {0}deleted, {0}revision, {0}companyid, {0}name, {0}description, {0}settings)", pConnection.ProcedureParamPrefix));
			insertCommand.Params.Add ("id", mID);
			insertCommand.Params.Add ("deleted", this.mDeleted);
			insertCommand.Params.Add ("revision", this.mRevision);
			insertCommand.Params.Add ("companyid", this.mCompanyID);
			insertCommand.Params.Add ("name", this.mName);
			insertCommand.Params.Add ("description", this.mDescription);
			insertCommand.Params.Add ("settings", this.mSettings);
			pConnection.Execute (insertCommand);
			// Runs only if Execute returns without throwing; the saved values then become the
			// originals for later Update and Delete calls.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mDescription = mDescription;
			_mSettings = mSettings;
			this.__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// Inserts row if primary key does not exist, updates instead
		/// </summary>
		public override void Replace ()
		{
			using (IDataConnection connection = CConnectionSource.GetConnection (false))
			{
				Replace (connection);
			}
		}

		/// <summary>
		/// Inserts row if primary key does not exist, updates instead
		/// </summary>
		/// <param name="pConnection"></param>
		public override void Replace (IDataConnection pConnection)
		{
			// The check uses the current ID. If a row exists, _mID is set to that ID first so that
			// Update's WHERE clause targets it rather than the ID the row was loaded with.
			if (SelectRow (pConnection, ID) == null)
				Insert (pConnection);
			else
			{
				_mID = mID;
				Update (pConnection);
			}
		}

		/// <summary>
		/// Updates row
		/// </summary>
		public override void Update ()
		{
			using (IDataConnection connection = CConnectionSource.GetConnection (false))
			{
				Update (connection);
			}
		}

		/// <summary>
		/// Updates row
		/// </summary>
		/// <param name="pConnection"></param>
		public override void Update (IDataConnection pConnection)
		{
			// ID is not in the SET list. The WHERE key comes from _mID, so an updated row is
			// matched by its original ID.
			CSqlCommand updateCommand = new CSqlCommand (string.Format ("update TEvent set Deleted={0}deleted, Revision={0}revision, CompanyID={0}companyid, Name={0}name, Description={0}description, Settings={0}settings where ID={0}___PKEY___", pConnection.ProcedureParamPrefix));
			updateCommand.Params.Add ("deleted", this.mDeleted);
			updateCommand.Params.Add ("revision", this.mRevision);
			updateCommand.Params.Add ("companyid", this.mCompanyID);
			updateCommand.Params.Add ("name", this.mName);
			updateCommand.Params.Add ("description", this.mDescription);
			updateCommand.Params.Add ("settings", this.mSettings);
			updateCommand.Params.Add ("___PKEY___", _mID);
			pConnection.Execute (updateCommand);
			// After the write succeeds, the originals take the current values, including the
			// in-memory ID.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mDescription = mDescription;
			_mSettings = mSettings;
			this.__mRowState__ = ERowState.Normal;
		}

		/// <summary>
		/// ToString function
		/// </summary>
		/// <returns></returns>
		public override string ToString ()
		{
			// Description and Settings are cut to their first 32 characters and null shows as
			// empty; a 40-character Description shows only its first 32.
			return string.Format ("ID={0}; Deleted={1}; Revision={2}; CompanyID={3}; Name={4}; Description={5}; Settings={6}; ", mID, mDeleted, mRevision, mCompanyID, mName, mDescription == null ? "" : mDescription.Length > 32 ? mDescription.Substring (0, 32) : mDescription, mSettings == null ? "" : mSettings.Length > 32 ? mSettings.Substring (0, 32) : mSettings);
		}

		/// <summary>
		/// Copies itself to destanation row
		/// </summary>
		public void CopyTo (TEventRow pTEventRow)
		{
			// Each value is copied through the target's setter and the matching original field is
			// copied directly. Assigning __mRowState__ last replaces any state the setters' Modify
			// calls produced.
			pTEventRow.ID = this.ID;
			pTEventRow._mID = this._mID;
			pTEventRow.Deleted = this.Deleted;
			pTEventRow._mDeleted = this._mDeleted;
			pTEventRow.Revision = this.Revision;
			pTEventRow._mRevision = this._mRevision;
			pTEventRow.CompanyID = this.CompanyID;
			pTEventRow._mCompanyID = this._mCompanyID;
			pTEventRow.Name = this.Name;
			pTEventRow._mName = this._mName;
			pTEventRow.Description = this.Description;
			pTEventRow._mDescription = this._mDescription;
			pTEventRow.Settings = this.Settings;
			pTEventRow._mSettings = this._mSettings;
			pTEventRow.RowTag = this.RowTag;
			pTEventRow.__mRowState__ = this.__mRowState__;
		}

		/// <summary>
		/// Copies itself to destanation row
		/// </summary>
		public void CopyTo (CRow pRow)
		{
			// Any other row type, or null, is ignored without an error.
			if (pRow is TEventRow)
				this.CopyTo ((TEventRow)pRow);
		}

		/// <summary>
		/// Returns new instance, contains copy of a row which was loaded from database (not modified values)
		/// </summary>
		public CRow GetOriginalRow ()
		{
			// Object initializers run in order, so the setters' Modify calls happen before
			// __mRowState__ is forced to Normal at the end.
			return new TEventRow
			{
				ID = 				this._mID, 
				Deleted = 				this._mDeleted, 
				Revision = 				this._mRevision, 
				CompanyID = 				this._mCompanyID, 
				Name = 				this._mName, 
				Description = 				this._mDescription, 
				Settings = 				this._mSettings, 
				RowTag = this.RowTag, 
				__mRowState__ = ERowState.Normal 
			};
		}

		/// <summary>
		/// Returns original value for column
		/// </summary>
		public object GetOriginalValue (string pColName)
		{
			// Same names as the indexer, but an unknown name throws a plain Exception rather than
			// ArgumentException.
			switch (pColName) 
			{
				case "ID": return _mID;
				case "Deleted": return _mDeleted;
				case "Revision": return _mRevision;
				case "CompanyID": return _mCompanyID;
				case "Name": return _mName;
				case "Description": return _mDescription;
				case "Settings": return _mSettings;
				default: throw new Exception ("Column " + pColName + " does not exists");
			}
		}

		#region ICloneable implementation
		/// <summary>
		/// Returns copy of itself
		/// </summary>
		public object Clone ()
		{
			// Goes through the copy constructor, so the clone keeps originals, RowTag and row
			// state as well as current values.
			return new TEventRow (this);
		}
		#endregion

		#region IComparable implementation
		/// <summary>
		/// Compares row with pRow
		/// </summary>
		/// <param name="pRow"></param>
		/// <returns></returns>
		public int CompareTo (object pRow)
		{
			// A null or non-TEventRow argument returns -1.
			TEventRow a = pRow as TEventRow;
			if (a == null)
				return -1;
			// Returns how many of the seven columns differ, from 0 to 7, not an ordering. If only
			// Name and Revision differ, the result is 2. Strings are compared by value with !=.
			int colCount = 0;
			if (ID != a.ID) colCount++;
			if (Deleted != a.Deleted) colCount++;
			if (Revision != a.Revision) colCount++;
			if (CompanyID != a.CompanyID) colCount++;
			if (Name != a.Name) colCount++;
			if (Description != a.Description) colCount++;
			if (Settings != a.Settings) colCount++;
			return colCount;
		}

		/// <summary>
		/// Changes row state to Normal
		/// </summary>
		public override void MakeNormal ()
		{
			// Accepts the current values as originals without touching the database, so later
			// Update and Delete calls key on the current ID.
			_mID = mID;
			_mDeleted = mDeleted;
			_mRevision = mRevision;
			_mCompanyID = mCompanyID;
			_mName = mName;
			_mDescription = mDescription;
			_mSettings = mSettings;
			this.__mRowState__ = ERowState.Normal;
		}
		/// <summary>
		/// Explicit ISyncRow member that returns the state kept by the base CRow.
		/// </summary>
		ERowState ISyncRow.GetRowState ()
		{
			return base.GetRowState ();
		}
		#endregion
		#endregion
	}
}
