/*
 * Builds SQL Server Compact connection strings, creates and upgrades database files, tests whether
 * a connection opens, and on Initialize copies three native dlls two folders above the driver's
 * own folder. The four static limits are read from configuration once, when the type is first
 * used, and a value of -1 leaves its key out. Both CreateConnection and GetConnectionString pass
 * through _appendConnectionStringWithDefaultConfiguration, so every string they produce carries
 * the same configured limits.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using Valdera.Kernel.Core;
using Valdera.Kernel.OrmDotNet.Sql;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Sql.Drivers.Interface;

namespace Valdera.Kernel.Sql.Drivers.SqlServerCE.Astract
{
	public abstract class SbfDriverForSqlServerCEAbstract : ISbfDriverForSqlServerCE
	{
        /// <summary>
        /// Defaults are 4000, 20000 and 100; the flush interval defaults to -1, so it is appended
        /// only when configured.
        /// </summary>
        public static int SqlCeDatabaseSize = UbiConfiguration.GetIntValue(UbiConfigurationKeys.SqlCEDatabaseSize, 4000);
        public static int SqlCeBufferSize = UbiConfiguration.GetIntValue(UbiConfigurationKeys.SqlCEBufferSize, 20000);
        public static int SqlCeAutoShrinkThresold = UbiConfiguration.GetIntValue(UbiConfigurationKeys.SqlCeAutoShrinkThresold, 100);
        public static int SqlCeFlushInterval = UbiConfiguration.GetIntValue(UbiConfigurationKeys.SqlCeFlushInterval, -1);

        public virtual IDbConnection CreateConnection(string connectionString)
        {
            // Keys are appended straight after the caller's text, so that text must end with ';'
            // for the pairs to stay separate.
            connectionString = _appendConnectionStringWithDefaultConfiguration(connectionString);

            return new SqlCeConnection(connectionString);
        }

        /// <summary>
        /// Create a new Sql Compact Database.
        /// </summary>
        public void CreateDataBase(string connectionString)
        {
            // Uses the connection string as given, without the configured limits appended.
            var engine = new SqlCeEngine(connectionString);
            engine.CreateDatabase();
        }

        /// <summary>
        /// Upgrade the database file to the current engine format.
        /// </summary>
        public void RepairDataBase(string connectionString)
        {
            using (var engine = new SqlCeEngine(connectionString))
            {
                // The same string is passed as the upgrade destination, so the file is upgraded in
                // place.
                engine.Upgrade(connectionString);
            }
        }

        /// <summary>
        /// Check the connection with the connection string informations
        /// </summary>
        public int CheckConnection(string connectionString)
        {
            try
            {
                // Goes through the registered SqlServerCE driver rather than this instance, so
                // that driver's CreateConnection and its appended limits apply.
                using (var conn = SbfSqlDriversManager.Instance.SqlServerCE.CreateConnection(connectionString))
                {
                    conn.Open();
                    conn.Close();
                }
                return 0;
            }
            catch (SqlCeException exp)
            {
                // A result of 0 means the connection opened; exceptions other than SqlCeException
                // propagate to the caller.
                return exp.NativeError;
            }
        }

        public string GetConnectionString(SbfSqlConnectionInfo connectionInfo)
        {
            // Ends with ';', so the appended keys follow cleanly, for example "Data
            // Source='a.sdf'; password='x';Max Database Size = 4000;".
            string connectionString = "Data Source='" + connectionInfo.DbName + "'; password='" + connectionInfo.Password + "';";
            connectionString = _appendConnectionStringWithDefaultConfiguration(connectionString);
            return connectionString;
        }

        public string Name
        {
            get { return "SqlServerCE"; }
        }

        public bool HasSqlSupport
        {
            get { return true; }
        }

        /// <summary>
        /// Initialize the driver : copy the needed dlls two folders above the driver folder
        /// </summary>
        public bool Initialize()
        {
            string driverDir = GetType().Assembly.CodeBase;
            // CodeBase is a URI, so LocalPath turns it into a file system path.
            string driverDllPath = new Uri(driverDir).LocalPath;
            var driverFileInfo = new FileInfo(driverDllPath);
            string originPath = driverFileInfo.DirectoryName;
            string destinationPath = new DirectoryInfo(driverFileInfo.DirectoryName + @"\..\..").FullName;
            try
            {
                foreach (var dll in new[] { "sqlceme35.dll", "sqlceqp35.dll", "sqlcese35.dll" })
                {
                    // The third argument overwrites dlls already present at the destination.
                    File.Copy(originPath + @"\" + dll, destinationPath + @"\" + dll, true);
                }
            }
            catch (Exception x)
            {
                UbiLog.Exception(x);
                UbiLog.Error("SQL CE Driver", "Failed to copy dlls from path " + originPath + " to " + destinationPath);
            }

            // Returns true even when copying fails; failures are only logged.
            return true;
        }

        /// <summary>
        /// Add default configuration configured in the driver module
        /// </summary>
        private static string _appendConnectionStringWithDefaultConfiguration(string connectionString)
        {
            if (SqlCeDatabaseSize != -1)
                connectionString += "Max Database Size = " + SqlCeDatabaseSize + ";";

            if (SqlCeBufferSize != -1)
                connectionString += "Max Buffer Size = " + SqlCeBufferSize + ";";

            if (SqlCeAutoShrinkThresold != -1)
                connectionString += "autoshrink threshold = " + SqlCeAutoShrinkThresold + ";";

            if (SqlCeFlushInterval != -1)
                connectionString += "flush interval = " + SqlCeFlushInterval + ";";

            return connectionString;
        }

    }
}
