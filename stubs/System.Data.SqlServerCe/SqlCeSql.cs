// Stands in for System.Data.SqlServerCe (SQL Server Compact 3.5), which is Windows-only and not served:
// SQL Server Compact's SQL, as its callers send it, said in MariaDB's. The connection runs in MariaDB's sql_mode
// MSSQL (it takes [bracketed] names); each rule below rewrites one construct of SQL Server Compact that MariaDB
// does not take. Bracketed names and quoted strings are never rewritten.
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
	internal static class SqlCeSql
	{
		/// <summary>
		/// The system views of SQL Server Compact, answered for the file's own database with its names and types.
		/// </summary>
		private const string Tables = "(SELECT TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM information_schema.tables WHERE TABLE_SCHEMA = DATABASE() AND TABLE_TYPE = 'BASE TABLE') AS TABLES";

		private const string SysObjects = "(SELECT TABLE_NAME AS name, 'TABLE' AS type FROM information_schema.tables WHERE TABLE_SCHEMA = DATABASE()) AS __sysobjects";

		private const string Columns = "(SELECT TABLE_NAME, COLUMN_NAME, ORDINAL_POSITION, COLUMN_DEFAULT, IS_NULLABLE, " +
			"CASE WHEN COLUMN_TYPE = 'char(36)' THEN 'uniqueidentifier' WHEN DATA_TYPE = 'varchar' THEN 'nvarchar' WHEN DATA_TYPE = 'longtext' THEN 'ntext' " +
			"WHEN DATA_TYPE = 'longblob' THEN 'image' WHEN DATA_TYPE = 'decimal' THEN 'numeric' WHEN DATA_TYPE = 'double' THEN 'float' ELSE DATA_TYPE END AS DATA_TYPE, " +
			"CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE FROM information_schema.columns WHERE TABLE_SCHEMA = DATABASE()) AS Columns";

		private const string Indexes = "(SELECT TABLE_NAME, CASE WHEN INDEX_NAME = 'PRIMARY' THEN CONCAT('PK_', TABLE_NAME) ELSE INDEX_NAME END AS INDEX_NAME, " +
			"INDEX_NAME = 'PRIMARY' AS PRIMARY_KEY, NON_UNIQUE = 0 AS [UNIQUE], COLUMN_NAME, SEQ_IN_INDEX AS ORDINAL_POSITION " +
			"FROM information_schema.statistics WHERE TABLE_SCHEMA = DATABASE()) AS indexes";

		private static readonly Regex _names = new Regex(@"\[[^\]]*\]|'(?<guid>[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12})'|'(?:[^']|'')*'|\b(?:information_schema\.(?<view>tables|columns|indexes)\b|(?<view>__sysobjects)\b|(?<type>ntext|image|uniqueidentifier|float|datetime|tinyint)\b|(?<alter>ALTER\s+COLUMN)\b)", RegexOptions.IgnoreCase);

		private static readonly Regex _sysobjects = new Regex(@"\[__sysobjects\]", RegexOptions.IgnoreCase);

		private static readonly Regex _lockTimeout = new Regex(@"^\s*SET\s+LOCK_TIMEOUT\s+(-?\d+)\s*$", RegexOptions.IgnoreCase);

		private static readonly Regex _top = new Regex(@"^(\s*SELECT\s+)(DISTINCT\s+)?TOP\s*\(\s*(\d+)\s*\)\s*", RegexOptions.IgnoreCase);

		private static readonly Regex _dropIndex = new Regex(@"^\s*DROP\s+INDEX\s+([^\s.]+)\.(\S+)\s*$", RegexOptions.IgnoreCase);

		private static readonly Regex _dropPrimaryKey = new Regex(@"\bDROP\s+CONSTRAINT\s+\[?PK_[^\]\s]*\]?", RegexOptions.IgnoreCase);

		private static readonly Regex _noLock = new Regex(@"\s+with\s*\(\s*nolock\s*\)", RegexOptions.IgnoreCase);

		private static readonly Regex _ddl = new Regex(@"^\s*(CREATE\s+TABLE|ALTER\s+TABLE)\b", RegexOptions.IgnoreCase);

		/// <summary>
		/// SQL Server Compact orders uniqueidentifier values by their bytes 10 to 15, 8 and 9, 6 and 7, 4 and 5, then 0
		/// to 3: a GUID is stored as the text of its bytes in that order, which MariaDB orders as SQL Server Compact does.
		/// </summary>
		private static readonly int[] _guidOrder = { 10, 11, 12, 13, 14, 15, 8, 9, 6, 7, 4, 5, 0, 1, 2, 3 };

		public static Guid ToStored(Guid value)
		{
			byte[] bytes = value.ToByteArray();
			var text = new StringBuilder();
			foreach (int i in _guidOrder)
				text.Append(bytes[i].ToString("x2"));
			return Guid.ParseExact(text.ToString(), "N");
		}

		public static object FromStored(object value)
		{
			if (!(value is Guid))
				return value;
			string text = ((Guid)value).ToString("N");
			var bytes = new byte[16];
			for (int i = 0; i < 16; i++)
				bytes[_guidOrder[i]] = Convert.ToByte(text.Substring(2 * i, 2), 16);
			return new Guid(bytes);
		}

		public static string ToMariaDb(string sql)
		{
			if (string.IsNullOrEmpty(sql))
				return sql;
			// SET LOCK_TIMEOUT n (milliseconds): the lock wait of the session, in seconds.
			Match m = _lockTimeout.Match(sql);
			if (m.Success)
			{
				long ms = long.Parse(m.Groups[1].Value);
				return "SET SESSION innodb_lock_wait_timeout = " + (ms < 0 ? 31536000 : Math.Max(1, (ms + 999) / 1000));
			}
			// SELECT TOP (n) ...: LIMIT n at the end.
			m = _top.Match(sql);
			if (m.Success)
				sql = m.Groups[1].Value + m.Groups[2].Value + sql.Substring(m.Length) + " LIMIT " + m.Groups[3].Value;
			// DROP INDEX table.index
			sql = _dropIndex.Replace(sql, "DROP INDEX $2 ON $1");
			// A table's own primary key constraint, PK_<table>.
			sql = _dropPrimaryKey.Replace(sql, "DROP PRIMARY KEY");
			// Lock hints: MariaDB's reads do not lock.
			sql = _noLock.Replace(sql, "");
			sql = _sysobjects.Replace(sql, "__sysobjects");
			bool ddl = _ddl.IsMatch(sql);
			return _names.Replace(sql, n =>
			{
				if (n.Groups["guid"].Success)
					return "'" + ToStored(new Guid(n.Groups["guid"].Value)) + "'";
				if (n.Groups["view"].Success)
				{
					switch (n.Groups["view"].Value.ToLowerInvariant())
					{
						case "tables": return Tables;
						case "columns": return Columns;
						case "indexes": return Indexes;
						default: return SysObjects;
					}
				}
				if (n.Groups["alter"].Success)
					return ddl ? "MODIFY COLUMN" : n.Value;
				if (!n.Groups["type"].Success || !ddl)
					return n.Value;
				// The column types of SQL Server Compact (NVARCHAR, NUMERIC, SMALLINT, INT, BIGINT are MariaDB's too).
				switch (n.Value.ToLowerInvariant())
				{
					case "ntext": return "LONGTEXT";
					case "image": return "LONGBLOB";
					case "uniqueidentifier": return "CHAR(36)";
					case "float": return "DOUBLE";
					case "datetime": return "DATETIME(3)";
					default: return "TINYINT UNSIGNED";
				}
			});
		}
	}
}
