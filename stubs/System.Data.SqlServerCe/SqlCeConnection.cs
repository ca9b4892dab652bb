// Stand-in for SQL Server Compact's connection, transaction and engine: the local database is a
// SQLite file, opened through Mono.Data.Sqlite and Debian's libsqlite3.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
	public class SqlCeConnection : IDisposable
	{
		internal readonly SqliteConnection mConn = new SqliteConnection();
		private string mConnectionString;

		/// <summary>
		/// Only the SQL CE "Data Source" keyword is handed on; the other keywords have no SQLite
		/// counterpart.
		/// </summary>
		public string ConnectionString
		{
			get { return mConnectionString; }
			set { mConnectionString = value; mConn.ConnectionString = ToSqlite(value); }
		}

		public ConnectionState State { get { return mConn.State; } }
		public int ConnectionTimeout { get { return mConn.ConnectionTimeout; } }

		public void Open() { mConn.Open(); }
		public void Close() { mConn.Close(); }
		public SqlCeTransaction BeginTransaction() { return new SqlCeTransaction(mConn.BeginTransaction()); }
		public void Dispose() { mConn.Dispose(); }

		internal static string ToSqlite(string pConnString)
		{
			DbConnectionStringBuilder b = new DbConnectionStringBuilder();
			b.ConnectionString = pConnString;
			return "Data Source=" + b["Data Source"];
		}
	}

	public class SqlCeTransaction : IDisposable
	{
		internal readonly SqliteTransaction mTrans;

		internal SqlCeTransaction(SqliteTransaction pTrans) { mTrans = pTrans; }

		public void Commit() { mTrans.Commit(); }
		public void Rollback() { mTrans.Rollback(); }
		public void Dispose() { mTrans.Dispose(); }
	}

	/// <summary>
	/// Creates the database file named by the connection string; SQLite writes it on first open.
	/// </summary>
	public class SqlCeEngine : IDisposable
	{
		private readonly string mConnectionString;

		public SqlCeEngine(string pConnString) { mConnectionString = pConnString; }

		public void CreateDatabase() { CreateFile(SqlCeConnection.ToSqlite(mConnectionString)); }

		internal static void CreateFile(string pSqliteConnString)
		{
			using (SqliteConnection c = new SqliteConnection(pSqliteConnString))
				c.Open();
		}

		public void Dispose() { }
	}
}
