// Stands in for System.Data.SqlServerCe (SQL Server Compact 3.5), which is Windows-only and not served:
// the rows of a command, read from MariaDB, with the GUIDs as they were given (see SqlCeSql.ToStored).
using System.Collections;
using System.Data.Common;
using MySqlConnector;

namespace System.Data.SqlServerCe
{
	public sealed class SqlCeDataReader : DbDataReader
	{
		private readonly MySqlDataReader _rows;

		internal SqlCeDataReader(MySqlDataReader rows)
		{
			_rows = rows;
		}

		/// <summary>
		/// A Guid from MariaDB gets its bytes back from the order SqlCeSql.ToStored stored them in,
		/// where the library's reader returns stored values as they are; other values pass through.
		/// </summary>
		public override object GetValue(int ordinal) => SqlCeSql.FromStored(_rows.GetValue(ordinal));

		public override int GetValues(object[] values)
		{
			int n = _rows.GetValues(values);
			for (int i = 0; i < n; i++)
				values[i] = SqlCeSql.FromStored(values[i]);
			return n;
		}

		public override Guid GetGuid(int ordinal) => (Guid)SqlCeSql.FromStored(_rows.GetGuid(ordinal));

		public override object this[int ordinal] => GetValue(ordinal);

		public override object this[string name] => GetValue(GetOrdinal(name));

		public override int Depth => _rows.Depth;

		public override int FieldCount => _rows.FieldCount;

		public override bool HasRows => _rows.HasRows;

		public override bool IsClosed => _rows.IsClosed;

		public override int RecordsAffected => _rows.RecordsAffected;

		public override bool GetBoolean(int ordinal) => _rows.GetBoolean(ordinal);

		public override byte GetByte(int ordinal) => _rows.GetByte(ordinal);

		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => _rows.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);

		public override char GetChar(int ordinal) => _rows.GetChar(ordinal);

		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => _rows.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);

		/// <summary>
		/// Gives MariaDB's type names as MySqlConnector reports them, not SQL Server Compact's
		/// names such as nvarchar or uniqueidentifier.
		/// </summary>
		public override string GetDataTypeName(int ordinal) => _rows.GetDataTypeName(ordinal);

		public override DateTime GetDateTime(int ordinal) => _rows.GetDateTime(ordinal);

		public override decimal GetDecimal(int ordinal) => _rows.GetDecimal(ordinal);

		public override double GetDouble(int ordinal) => _rows.GetDouble(ordinal);

		public override IEnumerator GetEnumerator() => new DbEnumerator(this);

		public override Type GetFieldType(int ordinal) => _rows.GetFieldType(ordinal);

		public override float GetFloat(int ordinal) => _rows.GetFloat(ordinal);

		public override short GetInt16(int ordinal) => _rows.GetInt16(ordinal);

		public override int GetInt32(int ordinal) => _rows.GetInt32(ordinal);

		public override long GetInt64(int ordinal) => _rows.GetInt64(ordinal);

		public override string GetName(int ordinal) => _rows.GetName(ordinal);

		public override int GetOrdinal(string name) => _rows.GetOrdinal(name);

		public override string GetString(int ordinal) => _rows.GetString(ordinal);

		public override DataTable GetSchemaTable() => _rows.GetSchemaTable();

		public override bool IsDBNull(int ordinal) => _rows.IsDBNull(ordinal);

		public override bool NextResult() => _rows.NextResult();

		public override bool Read() => _rows.Read();

		public override void Close() => _rows.Close();

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				_rows.Dispose();
			base.Dispose(disposing);
		}
	}
}
