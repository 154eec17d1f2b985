using System.Data;
using System.Data.SqlServerCe;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql.Drivers.Interface;

namespace Valdera.Kernel.Sql.Drivers.SqlServerCE
{
	/// <summary>
	/// Driver for Sql Server CE
	/// </summary>
	[SbfDriver(typeof(ISbfDriverForSqlServerCE))]
	public class SbfDriverForSqlServerCE : ISbfDriverForSqlServerCE
	{
		/// <summary>
		/// Size of the sql ce database (can be overridden by the configuration)
		/// </summary>
		public static int SqlCeDatabaseSize = UbiConfiguration.GetIntValue(UbiConfigurationKeys.SqlCEDatabaseSize, 4000);

	    /// <summary>
	    /// Buffer size of the sql ce database
	    /// </summary>
	    public static int SqlCeBufferSize = UbiConfiguration.GetIntValue(UbiConfigurationKeys.SqlCEBufferSize, 20000);

	    /// <summary>
	    /// Auto shrink threshold of the sql ce database
	    /// </summary>
	    public static int SqlCeAutoShrinkThresold = UbiConfiguration.GetIntValue(UbiConfigurationKeys.SqlCeAutoShrinkThresold,
	                                                                             100);

	    /// <summary>
	    /// By default -1, disabled.
	    /// </summary>
	    public static int SqlCeFlushInterval = UbiConfiguration.GetIntValue(UbiConfigurationKeys.SqlCeFlushInterval, -1);

		/// <summary>
		/// Create a connection object from this string
		/// </summary>
		public IDbConnection CreateConnection(string connectionString)
		{
			// CheckConnection builds its connection through here, so the configured size, buffer,
			// shrink and flush settings apply to the check as well.
			connectionString = _appendConnectionStringWithDefaultConfiguration(connectionString);
			return new SqlCeConnection(connectionString);
		}

		/// <summary>
		/// Create a database from this connection string
		/// </summary>
		/// <param name="connectionString"></param>
		public void CreateDataBase(string connectionString)
		{
			var engine = new SqlCeEngine(connectionString);
			engine.CreateDatabase();
		}

		/// <summary>
		/// Repair a database from this connection string
		/// </summary>
		/// <param name="connectionString"></param>
		public void RepairDataBase(string connectionString)
		{
			using (var engine = new SqlCeEngine(connectionString))
			{
				// Recovered rows are written back to the same file, since no destination
				// connection string is given.
				engine.Repair(null, RepairOption.RecoverAllPossibleRows);
			}
		}

		/// <summary>
		/// Name of the driver
		/// </summary>
		public string Name
		{
			get { return "SqlServerCE"; }
		}

		/// <summary>
		/// True if it has SQL support
		/// </summary>
		public bool HasSqlSupport
		{
			get { return true; }
		}

		/// <summary>
		/// Check the connection
		/// </summary>
		/// <param name="connectionString"></param>
		/// <returns></returns>
		public int CheckConnection(string connectionString)
		{
			// Only engine errors are caught. Any other exception, such as a malformed connection
			// string, reaches the caller.
			try
			{
				using (var connection = SbfSqlDriversManager.Instance.SqlServerCE.CreateConnection(connectionString))
				{
					connection.Open();
					connection.Close();
				}
				// Zero means the open succeeded. Failures return the engine's native error code,
				// which callers tell apart from success by being non-zero.
				return 0;
			}
			catch (SqlCeException e)
			{
				return e.NativeError;
			}
		}

		/// <summary>
		/// Return the connection string from this connection info
		/// </summary>
		/// <param name="connectionInfo"></param>
		/// <returns></returns>
		public string GetConnectionString(SbfSqlConnectionInfo connectionInfo)
		{
			// The closing ';' is required so the pairs appended next stay separate keys.
			string conn = @"Data Source='" + connectionInfo.DbName +
			              "'; password='" + connectionInfo.Password + "';";
			// Do not pass this result to CreateConnection, which appends the same pairs a second
			// time.
			conn = _appendConnectionStringWithDefaultConfiguration(conn);
			return conn;
		}

		/// <summary>
		/// Appends one "key = value;" pair per setting that is not -1, so -1 turns a setting off.
		/// With the defaults the result ends in "Max Database Size = 4000;Max Buffer Size =
		/// 20000;autoshrink threshold = 100;". Nothing adds a separator first, so the incoming
		/// string must already end in ';'.
		/// </summary>
		private static string _appendConnectionStringWithDefaultConfiguration(string connectionString)
		{
			//add some default code
			if (SqlCeDatabaseSize != -1)
				connectionString = connectionString + "Max Database Size = " + SqlCeDatabaseSize + ";";

			if (SqlCeBufferSize != -1)
				connectionString = connectionString + "Max Buffer Size = " + SqlCeBufferSize + ";";

			if (SqlCeAutoShrinkThresold != -1)
				connectionString = connectionString + "autoshrink threshold = " + SqlCeAutoShrinkThresold + ";";

			if (SqlCeFlushInterval != -1)
				connectionString = connectionString + "flush interval = " + SqlCeFlushInterval + ";";

			return connectionString;
		}
	}
}
