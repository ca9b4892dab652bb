// Stand-in for SQL Server Compact's command: runs on SQLite through Mono.Data.Sqlite after turning
// the T-SQL forms its callers send (bracket names, IDENTITY, INFORMATION_SCHEMA, GetDate, DateAdd,
// create database) into SQLite's.
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
	public class SqlCeCommand
	{
		private static readonly Regex mTSql = new Regex(
			@"'(?:[^']|'')*'" +
			@"|\[(?<name>(?:[^\]]|\]\])*)\]" +
			@"|\binformation_schema\.(?<view>tables|columns)\b" +
			@"|\b\w+\s+(?<identity>identity)\s*\(\s*\d+\s*,\s*\d+\s*\)" +
			@"|\b(?<now>getdate)\s*\(\s*\)" +
			@"|\bdateadd\s*\(\s*(?<unit>\w+)\s*,\s*(?<number>[-+]?\d+)\s*,\s*(?<date>getdate\s*\(\s*\)|[\w.""]+)\s*\)",
			RegexOptions.IgnoreCase);
		private static readonly Regex mCreateDatabase = new Regex(@"^\s*create\s+database\s+(?<file>.+?)\s*;?\s*$", RegexOptions.IgnoreCase);

		private readonly SqliteCommand mCmd;
		private SqlCeTransaction mTrans;

		public SqlCeCommand(string pCommandText, SqlCeConnection pConnection)
		{
			mCmd = new SqliteCommand(ToSqlite(pCommandText), pConnection.mConn);
			Parameters = new SqlCeParameterCollection(mCmd);
		}

		public SqlCeParameterCollection Parameters { get; private set; }
		public int CommandTimeout { get { return mCmd.CommandTimeout; } set { mCmd.CommandTimeout = value; } }

		public SqlCeTransaction Transaction
		{
			get { return mTrans; }
			set { mTrans = value; mCmd.Transaction = value == null ? null : value.mTrans; }
		}

		public SqlCeDataReader ExecuteReader() { return new SqlCeDataReader(mCmd.ExecuteReader()); }

		/// <summary>
		/// "create database NAME" makes a new, empty database file; everything else runs as SQL.
		/// </summary>
		public int ExecuteNonQuery()
		{
			Match m = mCreateDatabase.Match(mCmd.CommandText);
			if (!m.Success) return mCmd.ExecuteNonQuery();
			SqlCeEngine.CreateFile("Data Source=" + m.Groups["file"].Value.Trim('\'', '"'));
			return 0;
		}

		/// <summary>
		/// String literals pass unchanged; [a]]b] becomes "a]b", an IDENTITY column becomes SQLite's
		/// integer (a rowid alias when it is the primary key), INFORMATION_SCHEMA views become
		/// queries of sqlite_master, GetDate() the local time and DateAdd a datetime() modifier.
		/// </summary>
		internal static string ToSqlite(string pSql)
		{
			return mTSql.Replace(pSql, m =>
			{
				if (m.Groups["name"].Success) return "\"" + m.Groups["name"].Value.Replace("]]", "]").Replace("\"", "\"\"") + "\"";
				if (m.Groups["identity"].Success) return "integer";
				if (m.Groups["now"].Success) return "datetime('now', 'localtime')";
				if (m.Groups["unit"].Success) return "datetime(" + ToSqlite(m.Groups["date"].Value) + ", '" + m.Groups["number"].Value + " " + m.Groups["unit"].Value + "')";
				if (!m.Groups["view"].Success) return m.Value;
				// Names are built as expressions, since the provider can't read column details of
				// pragma_table_info.
				if (m.Groups["view"].Value.ToLower() == "tables")
					return "(select name || '' as TABLE_NAME from sqlite_master where type = 'table' and name not like 'sqlite_%')";
				return "(select t.name || '' as TABLE_NAME, c.name || '' as COLUMN_NAME from sqlite_master t, pragma_table_info(t.name) c where t.type = 'table' and t.name not like 'sqlite_%')";
			});
		}
	}

	public class SqlCeParameterCollection
	{
		private readonly SqliteCommand mCmd;

		internal SqlCeParameterCollection(SqliteCommand pCmd) { mCmd = pCmd; }

		/// <summary>
		/// Like SQL CE, the provider matches a name given without the @ of the command text.
		/// </summary>
		public void AddWithValue(string pName, object pValue) { mCmd.Parameters.AddWithValue(pName, pValue); }
	}
}
