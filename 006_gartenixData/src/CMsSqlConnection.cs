/*
 * Implements the SQL Server side of the data layer over one SqlConnection and at most one current
 * transaction: every command built here takes the connection's timeout and the current
 * transaction, so BeginTransaction must come before the commands meant to run inside it and Commit
 * or Rollback after them. Queries and the generic procedure call map each result row to TRow
 * through its DataConstructor-marked constructor. Schema support either builds a script as text
 * (GenerateSqlCode) or runs it directly (GenerateDataBase), which drops and recreates each table
 * and procedure and gathers failures into one message instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Reflection;
using gartenix.Core;
namespace gartenix.Data
{
    public class CMsSqlConnection : IDataConnection, IDisposable
    {
        /// <summary>
        /// The transaction opened by BeginTransaction, null when none; every command created here
        /// attaches it, which SqlClient requires for commands on a connection with a pending
        /// transaction.
        /// </summary>
        SqlTransaction mTransaction = null;
        /// <summary>
        /// Created with the object and never replaced; Connect only sets its string and opens it,
        /// and SqlClient refuses a new ConnectionString on an already open connection.
        /// </summary>
        private readonly SqlConnection mConn = new SqlConnection();
        
        public CMsSqlConnection() { }
        public CMsSqlConnection(string pConnString)  { Connect(pConnString); }

        #region IDataConnection Members

        public void Connect(String pConnString)
        {
            mConn.ConnectionString = pConnString;
            mConn.Open();
        }

        public void Disconnect()
        {
            mConn.Close();
        }

       
       
        /// <summary>
        /// Returns the affected-row count reported by the server; a null command returns -1 without
        /// touching the connection.
        /// </summary>
        public int Execute(CSqlCommand pCommand)
        {
            if (pCommand != null)
                return GetCommand(pCommand).ExecuteNonQuery();
            return -1;
        }


        public void BeginTransaction() { mTransaction = mConn.BeginTransaction(); }
        /// <summary>
        /// Commit and rollback clear the field, so later commands run outside any transaction;
        /// without a prior BeginTransaction both do nothing.
        /// </summary>
        public void CommitTransaction() { if (mTransaction != null) mTransaction.Commit(); mTransaction = null; }
        public void RollbackTransaction() { if (mTransaction != null) mTransaction.Rollback(); mTransaction = null; }


        public void CreateDatabase(string pDbName)
        {
            // The name is wrapped in brackets with any ']' doubled so it stays one identifier:
            // "a]b" becomes [a]]b]. A null name gives [].
            SqlCommand cmd = new SqlCommand ("create database [" + (pDbName ?? "").Replace("]", "]]") + "]", mConn);
            cmd.CommandTimeout = mConn.ConnectionTimeout;
            cmd.Transaction = mTransaction;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// This string is also the key looked up in the schema's PreGenerationCode,
        /// PostGenerationCode and procedure Code dictionaries.
        /// </summary>
        public string ProviderName { get { return "Microsoft SQL Server 2000/2005"; } }
        /// <summary>
        /// Both report this library's own assembly, not the SqlClient one.
        /// </summary>
        public string ProviderVersion { get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(); } }
        public string ProviderAssembly { get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().FullName; } }

        /// <summary>
        /// The reader is closed also when a row cannot be mapped.
        /// </summary>
        CEventList<TRow> IDataConnection.Query<TRow>(CSqlCommand pCommand)
        {
            // Explicit interface member, reachable only through IDataConnection; ExecuteReader
            // builds the whole list before returning, so the result holds no open reader.
            SqlDataReader res = GetCommand(pCommand).ExecuteReader();
          
            try { return ExecuteReader<TRow>(res); }
            finally { res.Close(); }
        }

        /// <summary>
        /// Returns "" when everything succeeded, else a report of failures; only a failing
        /// pre-generation step stops the run early, while table and procedure failures are
        /// collected and the rest still runs.
        /// </summary>
        public string GenerateDataBase(CDataSchema pSchema, bool pGenProcsOnly,  string pPrefix)
        {
            string sTableErrors = "";

            // run pre-generation code
            if (pSchema.PreGenerationCode.ContainsKey(this.ProviderName) && !string.IsNullOrEmpty(pSchema.PreGenerationCode[this.ProviderName]))
                try { Execute(new CSqlCommand(pSchema.PreGenerationCode[this.ProviderName])); }
                catch (Exception e) { return "PreGenerationCode failed:\r\n\r\n" + e.Message; }

            // Tables go first, in list order; CreateTable drops an existing table of the same
            // name, so its rows are lost.
            for (int i = 0; i < pSchema.Tables.Count; i++)
            {
                string er = this.CreateTable(pSchema.Tables[i]);
                if (!string.IsNullOrEmpty(er))
                    sTableErrors += er + "\r\n\r\n";
            }

            string sProcErrors = "";
            // Procedures are created only after all tables.
            foreach (CProcedureSchema p in pSchema.Procedures)
            {
                string er = this.CreateProcedure(p);
                if (!string.IsNullOrEmpty(er))
                    sProcErrors += er + "\r\n\r\n";
            }
          
            string res = "";
            
            // Example: one failed table and no failed procedure gives "Tables failed:" followed by
            // that table's message.
            if (sTableErrors.Length > 0) res = "Tables failed:\r\n\r\n" + sTableErrors;
            // The post-generation step below runs only if both error lists were empty, so res is
            // still ""; a failure there is appended rather than thrown.
            if (sProcErrors.Length > 0) res += "Procedures failed:\r\n\r\n" + sProcErrors;
            // run post-generation code
            if (pSchema.PostGenerationCode.ContainsKey(this.ProviderName) && res.Length == 0 && !string.IsNullOrEmpty(pSchema.PostGenerationCode[this.ProviderName]))
                try { Execute(new CSqlCommand(pSchema.PostGenerationCode[this.ProviderName])); }
                catch (Exception e) { res += "PostGenerationCode failed:\r\n\r\n" + e.Message; }
            return res;
        }

        #endregion

        #region IDataConnection Members


        public bool IsConnected
        {
            get 
            {
                // Connecting, Closed and Broken count as not connected.
                return (mConn.State == ConnectionState.Executing ||
                       mConn.State == ConnectionState.Fetching ||
                       mConn.State == ConnectionState.Open);
            }
        }

        #endregion


        public object ExecuteProcedure(string pProcName, List <object> pResults, params object[] pParams)
        {
            SqlCommand cmd = new SqlCommand(pProcName);
            cmd.CommandTimeout = mConn.ConnectionTimeout;
            cmd.CommandType = CommandType.StoredProcedure;

            // prepare input params
            for (int i = 0; i < pParams.Length; i += 4)
            {
                // Example: with 6 items the group starting at 4 would need index 7, so it is
                // dropped.
                if (i + 3 >= pParams.Length)
                    break;

                EDataBaseTypes t = (EDataBaseTypes)pParams[i + 1];
                SqlParameter par = new SqlParameter(pParams[i + 2].ToString(), pParams[i + 3]);
                par.Direction = (ParameterDirection)pParams[i];
                par.DbType = CDataSchema.DataBaseTypeToSqlType(t);
                // A null string or text value is sent as DBNull so the parameter counts as
                // supplied with SQL NULL.
                if ( (t == EDataBaseTypes.String || t == EDataBaseTypes.Text) && pParams[i + 3] == null)
                {
                    par.Value = DBNull.Value;
                }

                // Size 255 matches the varchar(255) that GetDataBaseType generates for String.
                if (t == EDataBaseTypes.String)
                    par.Size = 255;
                cmd.Parameters.Add(par);
            }

            cmd.Connection = mConn;
            cmd.Transaction = mTransaction;

            object res = cmd.ExecuteScalar();

            // extract output parameters
            foreach (SqlParameter p in cmd.Parameters)
                if (p.Direction == ParameterDirection.Output ||
                    p.Direction == ParameterDirection.InputOutput)
                    pResults.Add(p.Value);


            return res;
        }


        /// <summary>
        /// Same four-item parameter layout as the non-generic overload, but rows are mapped to TRow
        /// and that list is returned; here null values are passed as they are, and the 255 size
        /// follows the mapped DbType rather than the enum value.
        /// </summary>
        public CEventList<TRow> ExecuteProcedure<TRow>(string pProcName, List<object> pResults, params object[] pParams)
        {
            SqlCommand cmd = new SqlCommand(pProcName);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = mConn.ConnectionTimeout;

            // prepare input params
            for (int i = 0; i < pParams.Length; i += 4)
            {
                if (i + 3 >= pParams.Length)
                    break;

                SqlParameter par = new SqlParameter(pParams[i + 2].ToString(), pParams[i + 3]);
                par.DbType = CDataSchema.DataBaseTypeToSqlType((EDataBaseTypes) pParams[i + 1]);
                par.Direction = (ParameterDirection)pParams[i];
                if (par.DbType == DbType.String)
                    par.Size = 255;
                cmd.Parameters.Add(par);
            }

            cmd.Connection = mConn;
            cmd.Transaction = mTransaction;

            SqlDataReader dr = cmd.ExecuteReader();
            
            CEventList<TRow> res;
            // The reader is closed before output parameters are read, since SqlClient fills output
            // values only once the reader is closed.
            try { res = ExecuteReader<TRow>(dr); }
            finally { dr.Close(); }
            // extract output parameters
            foreach (SqlParameter p in cmd.Parameters)
                if (p.Direction == ParameterDirection.Output || 
                    p.Direction == ParameterDirection.InputOutput)
                    pResults.Add(p.Value);

            return res;
        }


        public string GenerateUpdateProcedureCode(CProcedureSchema pProc, CTableSchema pTable)
        {
            string s = GetProcHeaderCode(pProc);

            s += "    SET NOCOUNT ON\r\n";

            // UPDATE [table_name] SET column_name_1 = @column_name_1, column_name_N [= @column_name_N, ...] WHERE column_name = @column_name_param
            s += "         UPDATE " + pTable.Name + " SET ";
            string sUpdates = "";
            foreach (CProcedureParamSchema pr in pProc.Parameters)
            {
                if (!pTable.GetColumn(pr.Name).AutoIncrement)
                    sUpdates += "\r\n            [" + pr.Name + "] = @" + pr.Name + ", ";
            }
            // Drops the trailing ", " left after the last assignment.
            if (sUpdates.Length > 0)
                sUpdates = sUpdates.Substring(0, sUpdates.Length - 2);

            s += sUpdates;

            string s_PK = pTable.GetPrimaryKey().Name;
            s += "\r\n        WHERE [" + s_PK + "] = @" + s_PK + "\r\n";

            s += "RETURN\r\n";

            return s;
        }

        public string GenerateInsertProcedureCode(CProcedureSchema pProc, CTableSchema pTable)
        {
            string s = GetProcHeaderCode(pProc);

            s += "    SET NOCOUNT ON\r\n";

           // INSERT INTO [table_name] (column_name_1, column_name_N[, column_name_N]) VALUES (@column_name_1, @column_name_N[,@column_name_N])

            s += "         INSERT INTO " + pTable.Name;

            string sColsNames = "";
            string sValParam = "";
            foreach (CProcedureParamSchema pr in pProc.Parameters)
            {
                // skip autoincremented Colmns
                if (!pTable.GetColumn(pr.Name).AutoIncrement)
                {
                    sColsNames += "\r\n            [" + pr.Name + "],";
                    sValParam += "\r\n            @" + pr.Name + ",";
                }
            }

            // Each list ends with exactly one comma, so both are trimmed by one character.
            if (sColsNames.Length > 0) sColsNames = sColsNames.Substring(0, sColsNames.Length - 1);
            if (sValParam.Length > 0) sValParam = sValParam.Substring(0, sValParam.Length - 1);

            
            s += "(" + sColsNames + ")\r\n        VALUES (" + sValParam + ")";

            // set identity column value if any
            foreach (CColumnSchema cs in pTable.Columns)
                if (cs.AutoIncrement)
                {
                    // SCOPE_IDENTITY gives the identity value generated in this procedure's scope;
                    // only the first identity column is handled.
                    s += "\r\n    SET @" + cs.Name + " = SCOPE_IDENTITY()";
                    break;
                }
            s += "\r\nRETURN\r\n";
            return s;
        }

        /// <summary>
        /// Uses only the first procedure parameter as the key column; a procedure with no
        /// parameters makes Parameters[0] throw.
        /// </summary>
        public string GenerateDeleteProcedureCode(CProcedureSchema pProc, CTableSchema pTable)
        {
            string s = GetProcHeaderCode(pProc);

            s += "    SET NOCOUNT ON\r\n";
            s += "         DELETE FROM " + pTable.Name;
            s += " WHERE [" + pProc.Parameters[0].Name + "] = @" + pProc.Parameters[0].Name + "\r\n";
            s += "RETURN\r\n";

            return s;
        }

        /// <summary>
        /// Same key rule as the delete builder: the first parameter names the column filtered on,
        /// and all columns are returned.
        /// </summary>
        public string GenerateSelectRowProcedureCode(CProcedureSchema pProc, CTableSchema pTable)
        {
            string s = GetProcHeaderCode(pProc);

            s += "    SET NOCOUNT ON\r\n";
            s += "         SELECT * FROM " + pTable.Name;
            s += " WHERE [" + pProc.Parameters[0].Name + "] = @" + pProc.Parameters[0].Name + "\r\n";
            s += "RETURN\r\n";

            return s;
        }

      

        public string GetProcHeaderCode(CProcedureSchema pProc)
        {
            // generate parameters
            string sParams = "CREATE PROCEDURE " + pProc.Name;
            if (pProc.Parameters.Count != 0)
                sParams += " (";

            foreach (CProcedureParamSchema pr in pProc.Parameters)
            {
                sParams += "@" + pr.Name + " " + GetDataBaseType(pr.Type) + " ";
                if (pr.Direction != ParameterDirection.Input)
                    sParams += "OUTPUT";
                sParams += ", ";
            }
            // Removes the final ", " and closes the list.
            if (pProc.Parameters.Count != 0)
                sParams = sParams.Substring(0, sParams.Length - 2) + ")";

            // append beginning
            return sParams + " AS\r\n";
        }


        // generic methods for any table

        public string GenerateGrabProcedureCode(CProcedureSchema pProc, CTableSchema pTable)
        {
            // Returns every row of the table with no filter; parameters, if any, are only declared
            // in the header.
            string s = GetProcHeaderCode(pProc);
            s += "    SET NOCOUNT ON\r\n";
            s += "         SELECT * FROM " + pTable.Name;
            s += "\r\nRETURN\r\n";
            return s;
        }


        #region IGenerator Members

        /// <summary>
        /// Builds the same schema as text only, executing nothing: pre-generation code, each
        /// table's create statement with its indexes, then per procedure a drop line followed by
        /// its code, then post-generation code. Unlike GenerateDataBase, tables get no drop and
        /// post-generation code is always included.
        /// </summary>
        public string GenerateSqlCode(CDataSchema pSchema, string pPrefix)
        {
            string s = "";

            // Create tables
            if (pSchema.PreGenerationCode.ContainsKey(this.ProviderName) && !string.IsNullOrEmpty(pSchema.PreGenerationCode[this.ProviderName]))
                s += pSchema.PreGenerationCode[this.ProviderName];

            s += Environment.NewLine;
            for (int i = 0; i < pSchema.Tables.Count; i++)
            {
                s += GetTableCreateCmd(pSchema.Tables[i]);
                s += Environment.NewLine;
                foreach (CColumnSchema cs in pSchema.Tables[i].Columns)
                {
                    if (cs.DataBaseIndexed)
                    {
                        s += GetIndexCreateCmd(pSchema.Tables[i], cs);
                        s += Environment.NewLine;
                    }
                }

            }
            
            s += Environment.NewLine;
            s += Environment.NewLine;

            // Create procedures
            foreach (CProcedureSchema p in pSchema.Procedures)
            {
                s += "drop procedure [" + p.Name + "]";
                s += Environment.NewLine;
                // Provider-specific code wins over the shared "Common code" entry; with neither,
                // only the drop line is written.
                if (p.Code.ContainsKey(this.ProviderName))
                    s += p.Code[this.ProviderName];
                else if (p.Code.ContainsKey("Common code"))
                    s += p.Code["Common code"];
                s += Environment.NewLine;
            }

            if (pSchema.PostGenerationCode.ContainsKey(this.ProviderName) && !string.IsNullOrEmpty(pSchema.PostGenerationCode[this.ProviderName]))
                s += pSchema.PostGenerationCode[this.ProviderName];

            return s;

        }

        public string ProcedureParamPrefix { get { return "@"; } }

        public void GenerateSchemaTable(CDataSchema pSchema) { throw new NotSupportedException(); }
        public void ApplyDifferenceToSchema(CDataSchema pSchema) { throw new NotSupportedException(); }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// An open transaction is rolled back before the connection is disposed, so uncommitted
        /// work is discarded.
        /// </summary>
        public void Dispose()
        {
            if (mTransaction != null)
            {
                mTransaction.Rollback();
                mTransaction.Dispose();
            }
            if (mConn != null)
                mConn.Dispose();
        }

        #endregion

        /////////////////////////////////////
        /// Private members
        ///////
        
        private CEventList<TRow> ExecuteReader<TRow>(SqlDataReader reader)
        {
            // Maps each row by calling TRow's first public constructor marked DataConstructor with
            // the reader positioned on that row; the constructor must read its values before
            // returning, because the next Read moves on. Throws when no such constructor exists,
            // and closes the reader itself after the last row.
            CEventList<TRow> res = new CEventList <TRow>();

            Type rowType = typeof(TRow);
            // get constructor with aproparate attribute
            ConstructorInfo[] infos = rowType.GetConstructors();
            ConstructorInfo DataConstructor = null;
            // The attribute search runs again on every query call.
            foreach (var info in infos)
            {
                object[] attrs = info.GetCustomAttributes(false);
                foreach (var attr in attrs)
                {
                    if (attr is DataConstructorAttribute)
                    {
                        DataConstructor = info;
                        break;
                    }
                }
                if (DataConstructor != null)
                    break;
            }
            if (DataConstructor == null)
                throw new Exception("No Data constructor available for row type " + rowType);

            while (reader.Read())
                res.Add((TRow)DataConstructor.Invoke(new object[] { reader }));

            reader.Close();
            return res;
        }

        private SqlCommand GetCommand(CSqlCommand pCmd)
        {
            // Copies the command text and each named parameter onto a SqlCommand bound to this
            // connection, its timeout and the current transaction.
            SqlCommand cmd = new SqlCommand(pCmd.Command, mConn);
            cmd.CommandTimeout = mConn.ConnectionTimeout;
            cmd.Transaction = mTransaction;
            foreach (String k in pCmd.Params.Keys)
            {
                object v = pCmd.Params[k];
                // A null Value would make SqlClient treat the parameter as not supplied, so null
                // is sent as DBNull, that is SQL NULL.
                if (v == null) v = DBNull.Value;
                cmd.Parameters.AddWithValue(k, v);
            }
            cmd.Transaction = mTransaction;
            return cmd;
        }


        /// <summary>
        /// Returns "" on success or the procedure name with the full exception text.
        /// </summary>
        private string CreateProcedure(CProcedureSchema p)
        {
            try
            {
                try
                {
                    // Dropping first lets an existing procedure be replaced; the error raised when
                    // it does not exist yet is swallowed.
                    string q = "drop procedure [" + p.Name + "]";
                    Execute(q);
                }
                catch {  }
                // With neither provider-specific nor "Common code" text, nothing is created and
                // success is still reported.
                if (p.Code.ContainsKey(this.ProviderName))
                    Execute(p.Code[this.ProviderName]);
                else if (p.Code.ContainsKey("Common code"))
                    Execute(p.Code["Common code"]);
                return "";
            }
            catch (Exception e)
            {
                return p.Name + " creation failed, beacuse: " + e;
            }
        }

        /// <summary>
        /// Maps schema types to SQL Server column types; any other value, Text among them, becomes
        /// ntext.
        /// </summary>
        private string GetDataBaseType(EDataBaseTypes eType)
        {

            switch (eType)
            {
                case EDataBaseTypes.DateTime: return "datetime";
                case EDataBaseTypes.Double: return "float";
                case EDataBaseTypes.Guid: return "uniqueidentifier";
                case EDataBaseTypes.Byte: return "tinyint";
                case EDataBaseTypes.Int16: return "smallint";
                case EDataBaseTypes.Int32: return "int";
                case EDataBaseTypes.Int64: return "bigint";
                case EDataBaseTypes.String: return "varchar(" + (255).ToString() + ")";
                case EDataBaseTypes.Boolean: return "bit";
                default: return "ntext";
            }
        }

        /// <summary>
        /// Runs raw SQL text with the same timeout and transaction as every other command here;
        /// used for the schema statements.
        /// </summary>
        private int Execute(string pCmd)
        {
            
            SqlCommand cmd = new SqlCommand(pCmd, mConn);
            cmd.CommandTimeout = mConn.ConnectionTimeout;
            cmd.Transaction = mTransaction;
            return cmd.ExecuteNonQuery();
        }

    
       
        private string GetTableCreateCmd(CTableSchema dt)
        {
            // Create table

            string code = "";
            
            // Example: a column Id of type Int32, identity from 1 step 1, not nullable and primary
            // gives "[Id] int IDENTITY(1, 1) NOT NULL PRIMARY KEY", with columns joined by ", "
            // inside the parentheses.
            code = "create table [" + dt.Name + "] (";
            bool bTouched = false;
            foreach (CColumnSchema cs in dt.Columns)
            {
                code += "[" + cs.Name + "]";
                code += " " + GetDataBaseType(cs.Type);
                if (cs.AutoIncrement)
                {
                    code += " IDENTITY(" + cs.AutoIncrementStart + ", " + cs.AutoIncrementStep + ")";
                }
                if (!cs.AllowNull)
                    code += " NOT NULL";
                if (cs.Primary)
                    code += " PRIMARY KEY";
                if (cs.Unique)
                    code += " UNIQUE";
                code += ", ";
                bTouched = true;
            }
            // The trailing ", " is cut only when a column was written, so a table with no columns
            // yields "create table [T] ()" instead of losing the opening parenthesis.
            if (bTouched)
                code = code.Substring(0, code.Length - 2);
            code += ")";
            return code;

        }

        private string GetIndexCreateCmd(CTableSchema dt, CColumnSchema col)
        {
            // The index is named table_column, e.g. Users_Email for column Email of table Users.
            return "create index " + dt.Name + "_" + col.Name + " ON " + dt.Name + " (" + col.Name + ")";
        }


        /// <summary>
        /// Drops the table if a user table of that name exists in dbo, creates it and its indexes,
        /// and returns "" or the table name with the exception text.
        /// </summary>
        private string CreateTable(CTableSchema dt)
        {
            // Create table

            try
            {
                Execute(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + dt.Name + "]') AND type in (N'U')) drop table [" + dt.Name + "]");

                Execute(GetTableCreateCmd(dt));
                foreach (CColumnSchema cs in dt.Columns)
                {
                    if (cs.DataBaseIndexed)
                    {
                        Execute(GetIndexCreateCmd(dt, cs));
                    }
                }
                
                return "";
            }
            catch (Exception e)
            {
                return dt.Name + " creation failed, beacuse: " + e; 
            }
        }

      
    }
}
