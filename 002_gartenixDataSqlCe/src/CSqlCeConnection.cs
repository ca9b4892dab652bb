/*
 * Wraps a SQL Server Compact connection behind IDataConnection: it opens the connection, runs
 * parameterized commands, maps query rows to objects, and creates tables and indexes from a
 * schema. Commands from GetCommand, CreateDatabase and the private Execute are bound to the one
 * connection field and to whatever transaction is currently held, so BeginTransaction must come
 * before the commands that should belong to it. Query finds the row type's constructor marked with
 * DataConstructorAttribute and calls it once per reader row. Schema creation runs from
 * GenerateDataBase to GenerateTable, which creates the table first and then one index per indexed
 * non-text column.
 */
using System;
using System.Data;

namespace gartenix.Data.SqlCe
{
	public class CSqlCeConnection: IDataConnection, IDisposable
	{
		/// <summary>
		/// Open, Executing and Fetching count as connected; Closed, Connecting and Broken do not.
		/// </summary>
		public bool IsConnected { get { return mConn.State == System.Data.ConnectionState.Executing || mConn.State == System.Data.ConnectionState.Fetching || mConn.State == System.Data.ConnectionState.Open; } }

		/// <summary>
		/// The connection object exists from construction, so Connect only has to set the string
		/// and open it.
		/// </summary>
		private System.Data.SqlServerCe.SqlCeConnection mConn = new System.Data.SqlServerCe.SqlCeConnection();
		/// <summary>
		/// Null when no transaction is active; BeginTransaction sets it, and commit or rollback
		/// clears it.
		/// </summary>
		private System.Data.SqlServerCe.SqlCeTransaction mTrans;

		public CSqlCeConnection() { }

		/// <summary>
		/// Opens at once, so a bad connection string or missing database file throws from the
		/// constructor.
		/// </summary>
		public CSqlCeConnection(string pConnString)
		{
			Connect(pConnString);
		}

		public void Connect(string pConnString)
		{
			mConn.ConnectionString = pConnString;
			mConn.Open();
		}

		public void Disconnect()
		{
			mConn.Close();
		}

		public gartenix.Core.CEventList<TRow> Query<TRow>(CSqlCommand pCommand)
		{
			System.Data.SqlServerCe.SqlCeDataReader r = GetCommand(pCommand).ExecuteReader();
			// The reader is closed in finally even if a row constructor throws, which frees the
			// connection for the next command.
			try { return ExecuteReader<TRow>(r); }
			finally { r.Close(); }
		}

		private gartenix.Core.CEventList<TRow> ExecuteReader<TRow>(System.Data.SqlServerCe.SqlCeDataReader reader)
		{
			gartenix.Core.CEventList<TRow> ret = new gartenix.Core.CEventList<TRow>();
			System.Type t = typeof(TRow);

			// GetConstructors returns only public instance constructors, so a marked non-public
			// constructor is never found.
			System.Reflection.ConstructorInfo[] ctrs = t.GetConstructors();
			System.Reflection.ConstructorInfo dataCtr = null;

			foreach (System.Reflection.ConstructorInfo i in ctrs)
			{
				object[] o = i.GetCustomAttributes(false);
				foreach (object obj in o)
				{
					if (obj is DataConstructorAttribute)
					{
						dataCtr = i; break;
					}
				}
				// The first matching constructor wins; GetConstructors has no guaranteed order, so
				// a row type should mark only one.
				if (dataCtr != null) break;
			}

			if (dataCtr == null) throw new Exception("No Data constructor available for row type " + t.ToString());

			// Each object is built from the reader itself, positioned on the current row; its
			// constructor must read its columns before returning, because the next Read moves on.
			while (reader.Read())
				ret.Add((TRow)dataCtr.Invoke(new object[] { reader }));

			return ret;
		}

		private System.Data.SqlServerCe.SqlCeCommand GetCommand(CSqlCommand pCmd)
		{
			System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand(pCmd.Command, mConn);

			foreach (string i in pCmd.Params.Keys)
			{
				object o = pCmd.Params[i];
				// A null value becomes DBNull.Value so that it is sent as SQL NULL rather than
				// left as a parameter with no value.
				if (o == null) o = System.DBNull.Value;
				cmd.Parameters.AddWithValue(i, o);
			}

			// The connection timeout is reused as the command timeout.
			cmd.CommandTimeout = mConn.ConnectionTimeout;
			cmd.Transaction = mTrans;

			return cmd;
		}

		public int Execute(CSqlCommand pCommand)
		{
			if (pCommand != null)
			{
				return GetCommand(pCommand).ExecuteNonQuery();
			}
			// A null command is not run, and -1 is returned instead of a row count.
			return -1;
		}

		public void BeginTransaction()
		{
			mTrans = mConn.BeginTransaction();
		}

		public void CommitTransaction()
		{
			if (mTrans != null)
			{
				mTrans.Commit();
				// Clearing the field makes later commands run outside a transaction and makes a
				// second Commit or Rollback do nothing.
				mTrans = null;
			}
		}

		public void RollbackTransaction()
		{
			if (mTrans != null)
			{
				mTrans.Rollback();
				mTrans = null;
			}
		}

		public void CreateDatabase(string pDbName)
		{
			System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("create database " + pDbName, mConn);
			cmd.CommandTimeout = mConn.ConnectionTimeout;
			cmd.Transaction = mTrans;

			cmd.ExecuteNonQuery();
		}

		#region Generate Sql

		public string ProviderName { get { return "SqlCe"; } }
		public string ProviderVersion { get { return "1.0"; } }
		/// <summary>
		/// This is the full display name of the assembly containing this class, with name, version,
		/// culture and public key token.
		/// </summary>
		public string ProviderAssembly { get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().FullName; } }

		public string ProcedureParamPrefix { get { return "@"; } }

		// SQL Server Compact has no stored procedures: their code is empty, as with the dummy
		// provider, and running one is not supported.
		public string GenerateUpdateProcedureCode(CProcedureSchema pProc, CTableSchema pTable) { return ""; }
		public string GenerateInsertProcedureCode(CProcedureSchema pProc, CTableSchema pTable) { return ""; }
		public string GenerateDeleteProcedureCode(CProcedureSchema pProc, CTableSchema pTable) { return ""; }
		public string GenerateSelectRowProcedureCode(CProcedureSchema pProc, CTableSchema pTable) { return ""; }
		public string GenerateGrabProcedureCode(CProcedureSchema pProc, CTableSchema pTable) { return ""; }
		public string GetProcHeaderCode(CProcedureSchema pProc) { return ""; }

		public object ExecuteProcedure(string pProcName, System.Collections.Generic.List<object> pResults, params object[] pParams)
		{
			throw new NotSupportedException("SQL Server Compact has no stored procedures");
		}

		public gartenix.Core.CEventList<TRow> ExecuteProcedure<TRow>(string pProcName, System.Collections.Generic.List<object> pResults, params object[] pParams)
		{
			throw new NotSupportedException("SQL Server Compact has no stored procedures");
		}

		/// <summary>
		/// Creates every table of the schema through GenerateTable; returns the errors, or an
		/// empty string.
		/// </summary>
		public string GenerateDataBase(CDataSchema pSchema, bool pGenProcsOnly, string pPrefix)
		{
			// Every table failure is caught, so the remaining tables are still tried; for example,
			// two failing tables give two lines, each ending in CR LF. When pGenProcsOnly is true,
			// nothing runs and the result is empty.
			string errors = "";
			if (!pGenProcsOnly)
				foreach (CTableSchema t in pSchema.Tables)
					try { GenerateTable(t); }
					catch (Exception e) { errors += t.Name + " creation failed, because: " + e.Message + "\r\n"; }
			return errors;
		}

		public string GenerateSqlCode(CDataSchema pSchema, string pPrefix) { throw new NotSupportedException(); }
		public void GenerateSchemaTable(CDataSchema pSchema) { throw new NotSupportedException(); }
		public void ApplyDifferenceToSchema(CDataSchema pSchema) { throw new NotSupportedException(); }

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			// An open transaction is rolled back here, so work that was never committed is
			// discarded on dispose.
			if (mTrans != null)
			{
				mTrans.Rollback();
				mTrans.Dispose();
			}
			if (mConn != null) mConn.Dispose();
		}

		#endregion

		public DataSet GetSchemaFromDb()
		{
			DataSet ret = new DataSet();
			System.Data.SqlServerCe.SqlCeCommand cmd;
			System.Data.SqlServerCe.SqlCeDataReader r;
			DataTable t;

			// The result holds two tables: "Tables", with one Name column listing each table, and
			// "Columns", with each table name and column name pair.
			cmd = new System.Data.SqlServerCe.SqlCeCommand("select table_name as Name from INFORMATION_SCHEMA.Tables", mConn);
			r = cmd.ExecuteReader();
			t = new DataTable("Tables");
			t.Load(r, LoadOption.OverwriteChanges);
			ret.Tables.Add(t);

			cmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT TABLE_NAME, COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS", mConn);
			r = cmd.ExecuteReader();
			t = new DataTable("Columns");
			t.Load(r);
			ret.Tables.Add(t);

			return ret;
		}


		private int Execute(string pCmd)
		{
			System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand(pCmd, mConn);
			cmd.CommandTimeout = mConn.ConnectionTimeout;
			cmd.Transaction = mTrans;

			return cmd.ExecuteNonQuery();
		}

		public void GenerateTable(CTableSchema pTable)
		{
			string cmd;

			cmd = GetTableCreateCmd(pTable);
			// The table must exist before its indexes. If this throws, no index is tried, and
			// GenerateDataBase records the message.
			Execute(cmd);

			foreach (CColumnSchema i in pTable.Columns)
			{
				// Text columns map to ntext, so they get no index here and no UNIQUE constraint in
				// the table command.
				if (i.DataBaseIndexed && i.Type != EDataBaseTypes.Text)
				{
					cmd = GetIndexCreateCmd(pTable, i);
					Execute(cmd);
				}
			}
		}

		private string QuoteName(string pName)
		{
			// The name is wrapped in brackets, and closing brackets are doubled so the name cannot
			// end the identifier early; for example, a]b becomes [a]]b], and null becomes [].
			return "[" + (pName ?? "").Replace("]", "]]") + "]";
		}

		private string GetTableCreateCmd(CTableSchema dt)
		{
			string ret = "";
			ret = "create table " + QuoteName(dt.Name) + " (";
			bool add = false;

			foreach (CColumnSchema i in dt.Columns)
			{
				ret += QuoteName(i.Name);
				ret += " " + GetSqlCeType(i.Type);

				if (i.AutoIncrement)
				{
					// For example, start 1 and step 1 append " IDENTITY(1, 1)".
					ret += " IDENTITY(" + i.AutoIncrementStart + ", " + i.AutoIncrementStep + ")";
				}

				if (!i.AllowNull)
				{
					ret += " NOT NULL";
				}

				if (i.Primary)
				{
					ret += " PRIMARY KEY";
				}
				if (i.Unique && i.Type != EDataBaseTypes.Text)
				{
					ret += " UNIQUE";
				}

				ret += ", ";
				add = true;
			}
			// This drops the trailing ", " after the last column. With no columns nothing is
			// removed, and the result is "create table [T] ()".
			if (add) ret = ret.Substring(0, ret.Length - 2);
			ret += ")";

			return ret;
		}

		private string GetIndexCreateCmd(CTableSchema dt, CColumnSchema col)
		{
			// For example, table Users and column Name give "create index [Users_Name] ON [Users]
			// ([Name])".
			return "create index " + QuoteName(dt.Name + "_" + col.Name) + " ON " + QuoteName(dt.Name) + " (" + QuoteName(col.Name) + ")";
		}

		private string GetSqlCeType(EDataBaseTypes pType)
		{
			switch (pType)
			{
				case EDataBaseTypes.Boolean:
					return "bit";
				case EDataBaseTypes.Byte:
					return "tinyint";
				case EDataBaseTypes.DateTime:
					return "datetime";
				case EDataBaseTypes.Guid:
					return "uniqueidentifier";
				case EDataBaseTypes.Int32:
					return "int";
				case EDataBaseTypes.Int64:
					return "bigint";
				case EDataBaseTypes.Text:
					return "ntext";
				case EDataBaseTypes.Int16:
					return "smallint";
				case EDataBaseTypes.Double:
					return "float";
			}

			// Any type without a case here falls back to ntext, the same as Text.
			return "ntext";
		}
	}
}
