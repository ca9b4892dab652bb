// Stand-in for SQL Server Compact's data reader: hands on the rows of Mono.Data.Sqlite's reader.
using System.Collections;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
	public class SqlCeDataReader : DbDataReader
	{
		private readonly DbDataReader mReader;

		/// <summary>
		/// Every member forwards to this wrapped reader, so values, type conversions and exceptions
		/// are that reader's, not those of SQL Server Compact's own reader.
		/// </summary>
		internal SqlCeDataReader(DbDataReader pReader) { mReader = pReader; }

		public override object this[int i] { get { return mReader[i]; } }
		public override object this[string name] { get { return mReader[name]; } }
		public override int Depth { get { return mReader.Depth; } }
		public override int FieldCount { get { return mReader.FieldCount; } }
		public override bool HasRows { get { return mReader.HasRows; } }
		public override bool IsClosed { get { return mReader.IsClosed; } }
		public override int RecordsAffected { get { return mReader.RecordsAffected; } }
		public override void Close() { mReader.Close(); }
		public override bool Read() { return mReader.Read(); }
		public override bool NextResult() { return mReader.NextResult(); }
		public override DataTable GetSchemaTable() { return mReader.GetSchemaTable(); }
		public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
		public override string GetName(int i) { return mReader.GetName(i); }
		public override int GetOrdinal(string name) { return mReader.GetOrdinal(name); }
		public override string GetDataTypeName(int i) { return mReader.GetDataTypeName(i); }
		public override Type GetFieldType(int i) { return mReader.GetFieldType(i); }
		public override bool IsDBNull(int i) { return mReader.IsDBNull(i); }
		public override object GetValue(int i) { return mReader.GetValue(i); }
		public override int GetValues(object[] values) { return mReader.GetValues(values); }
		public override bool GetBoolean(int i) { return mReader.GetBoolean(i); }
		public override byte GetByte(int i) { return mReader.GetByte(i); }
		public override long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferOffset, int length) { return mReader.GetBytes(i, fieldOffset, buffer, bufferOffset, length); }
		public override char GetChar(int i) { return mReader.GetChar(i); }
		public override long GetChars(int i, long fieldOffset, char[] buffer, int bufferOffset, int length) { return mReader.GetChars(i, fieldOffset, buffer, bufferOffset, length); }
		public override DateTime GetDateTime(int i) { return mReader.GetDateTime(i); }
		public override decimal GetDecimal(int i) { return mReader.GetDecimal(i); }
		public override double GetDouble(int i) { return mReader.GetDouble(i); }
		public override float GetFloat(int i) { return mReader.GetFloat(i); }
		public override Guid GetGuid(int i) { return mReader.GetGuid(i); }
		public override short GetInt16(int i) { return mReader.GetInt16(i); }
		public override int GetInt32(int i) { return mReader.GetInt32(i); }
		public override long GetInt64(int i) { return mReader.GetInt64(i); }
		public override string GetString(int i) { return mReader.GetString(i); }
	}
}
