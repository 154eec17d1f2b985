// Stands in for System.Data.SqlServerCe (SQL Server Compact 3.5), which is Windows-only and not served:
// the .sdf file and the MariaDB server that holds its data.
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using MySqlConnector;

namespace System.Data.SqlServerCe
{
	/// <summary>
	/// The keywords of an SQL Server Compact connection string that the stand-in reads.
	/// </summary>
	internal sealed class SqlCeConnectionString
	{
		public SqlCeConnectionString(string connectionString)
		{
			var builder = new DbConnectionStringBuilder { ConnectionString = connectionString ?? "" };
			DataSource = _get(builder, "Data Source", "DataSource");
			Password = _get(builder, "Password", "Pwd", "ssce:database password");
		}

		public string DataSource { get; private set; }

		public string Password { get; private set; }

		private static string _get(DbConnectionStringBuilder builder, params string[] keys)
		{
			foreach (string key in keys)
			{
				object value;
				if (builder.TryGetValue(key, out value))
					return Convert.ToString(value);
			}
			return null;
		}
	}

	/// <summary>
	/// An .sdf file: a header, the name of the MariaDB database holding the data and a hash of
	/// the password. The MariaDB server is set by the appSetting "SqlServerCe.Server" (a
	/// MySqlConnector connection string without database; default Server=127.0.0.1;User ID=root).
	/// </summary>
	internal sealed class SqlCeDatabaseFile
	{
		private const string Header = "SqlServerCe stand-in database file";

		public string Path { get; private set; }

		public string Database { get; private set; }

		/// <summary>
		/// One database per file path.
		/// </summary>
		public static string DatabaseNameFor(string path)
		{
			return "sdf_" + _hex(System.IO.Path.GetFullPath(path).ToLowerInvariant()).Substring(0, 24);
		}

		public static void Write(string path, string database, string password)
		{
			File.WriteAllLines(path, new[] { Header, "Database=" + database, "Password=" + _hex(database + "\n" + password) });
		}

		/// <summary>
		/// Reads the file and checks the password as the engine does when it opens a database.
		/// </summary>
		public static SqlCeDatabaseFile Open(SqlCeConnectionString cs)
		{
			if (string.IsNullOrEmpty(cs.DataSource) || !File.Exists(cs.DataSource))
				throw new SqlCeException(25046, "The database file cannot be found. Check the path to the database. [ Data Source = " + cs.DataSource + " ]");
			string[] lines = File.ReadAllLines(cs.DataSource);
			if (lines.Length < 3 || lines[0] != Header || !lines[1].StartsWith("Database="))
				throw new SqlCeException(25017, "The database file is corrupted. [ Data Source = " + cs.DataSource + " ]");
			var file = new SqlCeDatabaseFile { Path = cs.DataSource, Database = lines[1].Substring("Database=".Length) };
			if (lines[2] != "Password=" + _hex(file.Database + "\n" + cs.Password))
				throw new SqlCeException(25028, "The specified password does not match the database password. [ Data Source = " + cs.DataSource + " ]");
			return file;
		}

		/// <summary>
		/// An open connection to the MariaDB server, on the given database when not null.
		/// </summary>
		public static MySqlConnection OpenServer(string database)
		{
			var builder = new MySqlConnectionStringBuilder(ConfigurationManager.AppSettings["SqlServerCe.Server"] ?? "Server=127.0.0.1;User ID=root");
			if (database != null)
				builder.Database = database;
			var cnx = new MySqlConnection(builder.ConnectionString);
			try
			{
				cnx.Open();
			}
			catch (MySqlException e)
			{
				cnx.Dispose();
				throw new SqlCeException(e.Number, e.Message, e);
			}
			return cnx;
		}

		public static void Execute(MySqlConnection cnx, string sql)
		{
			using (var cmd = new MySqlCommand(sql, cnx))
				cmd.ExecuteNonQuery();
		}

		private static string _hex(string text)
		{
			using (var sha = SHA256.Create())
				return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""))).Replace("-", "").ToLowerInvariant();
		}
	}

	/// <summary>
	/// An error of the engine; NativeError is its error number (0 is never used).
	/// </summary>
	[Serializable]
	public class SqlCeException : DbException
	{
		public SqlCeException(int nativeError, string message, Exception inner = null)
			: base(message, inner)
		{
			NativeError = nativeError;
		}

		public int NativeError { get; private set; }
	}
}
