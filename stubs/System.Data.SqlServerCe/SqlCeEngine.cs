// Stands in for System.Data.SqlServerCe (SQL Server Compact 3.5), which is Windows-only and not served.
// Here an .sdf file is a small text file naming a MariaDB database that holds the data (see SqlCeDatabaseFile).
using System.Collections.Generic;
using System.IO;
using MySqlConnector;

namespace System.Data.SqlServerCe
{
	/// <summary>
	/// What Repair does with the rows of a table that the check finds damaged.
	/// </summary>
	public enum RepairOption
	{
		DeleteCorruptedRows,
		RecoverCorruptedRows,
		RecoverAllPossibleRows,
		RecoverAllOrFail
	}

	/// <summary>
	/// Creates, repairs and compacts the database named by a connection string.
	/// </summary>
	public sealed class SqlCeEngine : IDisposable
	{
		private readonly string _connectionString;

		public SqlCeEngine(string connectionString)
		{
			_connectionString = connectionString;
		}

		/// <summary>
		/// Creates the MariaDB database of the file (dropping what a deleted file of the same path left) and writes the file.
		/// </summary>
		public void CreateDatabase()
		{
			var cs = new SqlCeConnectionString(_connectionString);
			if (File.Exists(cs.DataSource))
				throw new SqlCeException(25114, "File already exists. Try using a different database name. [ File name = " + cs.DataSource + " ]");
			string database = SqlCeDatabaseFile.DatabaseNameFor(cs.DataSource);
			using (MySqlConnection server = SqlCeDatabaseFile.OpenServer(null))
			{
				SqlCeDatabaseFile.Execute(server, "DROP DATABASE IF EXISTS `" + database + "`");
				SqlCeDatabaseFile.Execute(server, "CREATE DATABASE `" + database + "` CHARACTER SET utf8mb4");
			}
			SqlCeDatabaseFile.Write(cs.DataSource, database, cs.Password);
		}

		/// <summary>
		/// Checks every table; a damaged table is repaired by the server. With RecoverAllOrFail a table
		/// that stays damaged fails the repair. The destination may only give a new password.
		/// </summary>
		public void Repair(string connectionString, RepairOption options)
		{
			_maintain(connectionString, "REPAIR", options == RepairOption.RecoverAllOrFail);
		}

		/// <summary>
		/// Reclaims the free space of every table. The destination may only give a new password.
		/// </summary>
		public void Compact(string connectionString)
		{
			_maintain(connectionString, "OPTIMIZE", false);
		}

		private void _maintain(string destination, string command, bool failIfDamaged)
		{
			SqlCeDatabaseFile file = SqlCeDatabaseFile.Open(new SqlCeConnectionString(_connectionString));
			var dest = new SqlCeConnectionString(destination);
			if (!string.IsNullOrEmpty(dest.DataSource) && Path.GetFullPath(dest.DataSource) != Path.GetFullPath(file.Path))
				throw new SqlCeException(25120, "This stand-in repairs and compacts a database in place only: another destination file is not supported.");
			using (MySqlConnection cnx = SqlCeDatabaseFile.OpenServer(file.Database))
			{
				var tables = new List<string>();
				using (var cmd = new MySqlCommand("SELECT table_name FROM information_schema.tables WHERE table_schema = @db", cnx))
				{
					cmd.Parameters.AddWithValue("@db", file.Database);
					using (var r = cmd.ExecuteReader())
						while (r.Read())
							tables.Add(r.GetString(0));
				}
				foreach (string table in tables)
				{
					if (command == "REPAIR" && _isSound(cnx, "CHECK", table))
						continue;
					_isSound(cnx, command, table);
					if (failIfDamaged && !_isSound(cnx, "CHECK", table))
						throw new SqlCeException(25017, "The database file is corrupted and could not be repaired. [ Table = " + table + " ]");
				}
			}
			if (destination != null && dest.Password != null)
				SqlCeDatabaseFile.Write(file.Path, file.Database, dest.Password);
		}

		/// <summary>
		/// Runs CHECK, REPAIR or OPTIMIZE TABLE; sound when no row of the answer reports an error.
		/// </summary>
		private static bool _isSound(MySqlConnection cnx, string command, string table)
		{
			using (var cmd = new MySqlCommand(command + " TABLE `" + table.Replace("`", "``") + "`", cnx))
			using (var r = cmd.ExecuteReader())
			{
				bool sound = true;
				while (r.Read())
					if (string.Equals(r.GetString(2), "error", StringComparison.OrdinalIgnoreCase))
						sound = false;
				return sound;
			}
		}

		public void Dispose()
		{
		}
	}
}
