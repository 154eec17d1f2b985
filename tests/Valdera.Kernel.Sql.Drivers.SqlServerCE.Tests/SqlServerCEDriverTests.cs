/*
 * Tests the SQL Server Compact driver that the drivers manager hands out. Each test uses a fresh
 * .sdf path under the temp folder and builds its connection string the way the dialect does: a
 * database URL is parsed into connection info, and the driver turns that info into a provider
 * string. The tests check the exact string, a repair that keeps data written before it, and the
 * error code reported for a wrong password. xUnit creates one MariaDbServer for the class and
 * disposes it after the last test.
 */
using System;
using System.Data;
using System.IO;
using Sage.Common.Tools.Base;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Sql.Drivers;
using Valdera.Kernel.Sql.Drivers.Interface;
using Xunit;

namespace Valdera.Kernel.Sql.Drivers.SqlServerCE.Tests
{
	public class SqlServerCEDriverTests : IClassFixture<MariaDbServer>
	{
		/// <summary>
		/// Builds the connection info with the password as a SecureString, lets the dialect fill it
		/// from the URL, and asks the driver for the final string; the two calls must run in this
		/// order so the info holds the parsed data source.
		/// </summary>
		private static string _connectionString(string file, string password)
		{
			string url = "SqlCompact:Data Source=" + file;
			var info = new SbfSqlConnectionInfo(SbfSqlServerCompactDialect.Instance, url, null, password.ConvertToSecureString(), null);
			SbfSqlServerCompactDialect.Instance.ParseDatabaseUrl(url, info);
			return SbfSqlDriversManager.Instance.SqlServerCE.GetConnectionString(info);
		}

		private static string _newFile()
		{
			return Path.Combine(Path.GetTempPath(), "sqlce-" + Guid.NewGuid().ToString("N") + ".sdf");
		}

		[Fact]
		public void DriverManagerGivesTheConnectionStringOfTheFileWithItsPassword()
		{
			ISbfDriverForSqlServerCE driver = SbfSqlDriversManager.Instance.SqlServerCE;
			string file = _newFile();

			string connectionString = _connectionString(file, "s3cret");

			// The concrete driver class depends on whether the process is 64-bit or 32-bit.
			Assert.Equal(Environment.Is64BitProcess ? "SbfDriverForSqlServerCEx64" : "SbfDriverForSqlServerCEx86", driver.GetType().Name);
			Assert.Equal("Data Source='" + file + "'; password='s3cret';Max Database Size = 4000;Max Buffer Size = 20000;autoshrink threshold = 100;", connectionString);
		}

		[Fact]
		public void RepairKeepsTheRowsOfADatabaseItCreated()
		{
			ISbfDriverForSqlServerCE driver = SbfSqlDriversManager.Instance.SqlServerCE;
			string file = _newFile();
			string connectionString = _connectionString(file, "s3cret");
			driver.CreateDataBase(connectionString);
			// Both the connection and the command are disposed before the repair, so no open
			// handle on the file is held while it runs.
			using (IDbConnection cnx = driver.CreateConnection(connectionString))
			{
				cnx.Open();
				using (IDbCommand cmd = cnx.CreateCommand())
				{
					cmd.CommandText = "CREATE TABLE Salarie (Nom NVARCHAR(40))";
					cmd.ExecuteNonQuery();
					cmd.CommandText = "INSERT INTO Salarie (Nom) VALUES (@P0)";
					IDbDataParameter p = cmd.CreateParameter();
					p.ParameterName = "@P0";
					p.Value = "Durand";
					// The driver sets the parameter's type for memo text before the parameter is
					// added to the command.
					driver.SetDbTypeForMemo(p);
					cmd.Parameters.Add(p);
					cmd.ExecuteNonQuery();
				}
			}

			driver.RepairDataBase(connectionString);

			using (IDbConnection cnx = driver.CreateConnection(connectionString))
			{
				cnx.Open();
				using (IDbCommand cmd = cnx.CreateCommand())
				{
					cmd.CommandText = "SELECT Nom FROM Salarie";
					// ExecuteScalar returns the single column of the first row, so this checks
					// that the inserted row survived the repair.
					Assert.Equal("Durand", cmd.ExecuteScalar());
				}
			}
		}

		[Fact]
		public void CheckConnectionGivesTheEngineErrorForAWrongPassword()
		{
			ISbfDriverForSqlServerCE driver = SbfSqlDriversManager.Instance.SqlServerCE;
			string file = _newFile();
			driver.CreateDataBase(_connectionString(file, "s3cret"));

			// CheckConnection gives 0 when the connection succeeds and the engine's error number
			// when it fails.
			Assert.Equal(0, driver.CheckConnection(_connectionString(file, "s3cret")));
			Assert.Equal(25028, driver.CheckConnection(_connectionString(file, "wrong")));
		}
	}
}
