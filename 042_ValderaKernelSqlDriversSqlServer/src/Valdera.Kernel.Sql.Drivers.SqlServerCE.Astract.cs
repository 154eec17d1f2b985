/*
 * Builds and checks SQL Server CE connections, creates and repairs database files, and registers
 * itself as a plugin. Connection strings from GetConnectionString and CreateConnection get engine
 * limits appended from four static settings. These settings are read from configuration once, when
 * the type is first used. Initialize copies the native engine libraries next to the host's
 * executables and reports success even when the copy fails.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;
using Sage.Common.Tools.Plugins;
using Valdera.Kernel.Core;
using Valdera.Kernel.Sql.Drivers.Interface;

namespace Valdera.Kernel.Sql.Drivers.SqlServerCE.Astract
{
public abstract class SbfDriverForSqlServerCEAbstract : ISbfDriverForSqlServerCE, ISbfDriver, ISctPlugin
    {
        /// <summary>
        /// Each of these limits is left out of the connection string when its setting is -1; the
        /// flush interval defaults to -1, so it is omitted unless configured.
        /// </summary>
        public static int SqlCeDatabaseSize = SctConfiguration.GetIntValue(UbiConfigurationKeys.SqlCEDatabaseSize, 4000);
        public static int SqlCeBufferSize = SctConfiguration.GetIntValue(UbiConfigurationKeys.SqlCEBufferSize, 20000);


        public static int SqlCeAutoShrinkThresold =
            SctConfiguration.GetIntValue(UbiConfigurationKeys.SqlCeAutoShrinkThresold, 100);

        public static int SqlCeFlushInterval = SctConfiguration.GetIntValue(UbiConfigurationKeys.SqlCeFlushInterval,-1);

#region ISbfDriverForSqlServerCE Implementation

/// <summary>
/// CreateConnection
/// </summary>
public virtual IDbConnection CreateConnection(string connectionString)
        {
            connectionString = AppendConnectionStringWithDefaultConfiguration(connectionString);
            return new SqlCeConnection(connectionString);
        }

        /// <summary>
        /// CreateDataBase
        /// </summary>
        public void CreateDataBase(string connectionString)
        {
            // The string is passed unchanged, so the configured size and buffer limits are not
            // appended here.
            var sqlCeEngine = new SqlCeEngine(connectionString);
            sqlCeEngine.CreateDatabase();
        }

        public void RepairDataBase(string connectionString)
        {
            using(var engine = new SqlCeEngine(connectionString))
            {
                // Passing null repairs the file named by the engine's own connection string, and
                // RecoverAllOrFail makes the repair fail rather than drop unrecoverable rows.
                engine.Repair(null, RepairOption.RecoverAllOrFail);
            }
        }

        public int CheckConnection(string connectionString)
        {
            try
            {
                // The connection comes from the shared drivers manager, not from this instance
                // directly.
                using(IDbConnection cn = SbfSqlDriversManager.Instance.SqlServerCE.CreateConnection(connectionString))
                {
                    cn.Open();
                    cn.Close();
                }
                return 0;
            }
            catch(SqlCeException e)
            {
                // Success returns 0, and SQL CE failures return their native error code; any other
                // exception type reaches the caller.
                return e.NativeError;
            }
        }

        public string GetConnectionString(SbfSqlConnectionInfo connectionInfo)
        {
            // Both values are quoted and the string ends with a semicolon, so the appended
            // settings start as separate keywords; the password is turned into a plain string
            // here.
            string connectionString = "Data Source='" + connectionInfo.DbName +
                                      "'; password='" + connectionInfo.Password.ConvertToUnsecureString() + "';";
            return AppendConnectionStringWithDefaultConfiguration(connectionString);
        }

        public void SetDbTypeForMemo(IDbDataParameter parameter)
        {
            // The cast throws unless the parameter came from the SQL CE provider.
            var cP = (SqlCeParameter)parameter;
            cP.SqlDbType = SqlDbType.NText;
        }


		#endregion

		#region ISctPlugin Implementation

		/// <summary>
		/// PluginName
		/// </summary>
		public string PluginName => Name;

		public string Name => "SqlServerCE";

		public bool HasSqlSupport => true;

		public bool Initialize()
		{
			FileInfo file = new FileInfo(new Uri(GetType().Assembly.CodeBase).LocalPath);
			string   src  = file.DirectoryName ;
			// Two levels above the assembly folder; existing files there are overwritten.
			string   dest = new DirectoryInfo(file.DirectoryName+ @"\..\..").FullName;
			try
			{
				string[] files = new string[] {"sqlceme35.dll", "sqlceqp35.dll", "sqlcese35.dll", "sqlcecompact35.dll" };
				foreach (string f in files)
				    System.IO.File.Copy(src+ @"\" + f, dest  + @"\" + f, true);	
			}
			catch(Exception e)
			{
				UbiLog.Exception(e);
				UbiLog.Error("SQL CE Driver", "Failed to copy dlls from path " +src+" to "+ dest);
			}

			return true;
        }

        private static string AppendConnectionStringWithDefaultConfiguration(string connectionString)
        {
            // With default settings, "Data Source='a';" gains "Max Database Size = 4000;Max Buffer
            // Size = 20000;autoshrink threshold = 100;".
            if (SqlCeDatabaseSize != -1)
                connectionString += "Max Database Size = " + SqlCeDatabaseSize + ";";
            if (SqlCeBufferSize != -1)
                connectionString += "Max Buffer Size = " + SqlCeBufferSize + ";";
            if(SqlCeAutoShrinkThresold != -1) 
                connectionString += "autoshrink threshold = " + SqlCeAutoShrinkThresold + ";";
            if(SqlCeFlushInterval!= -1) 
                connectionString += "flush interval = " + SqlCeFlushInterval + ";";

            return connectionString;
        }

        #endregion

    }
}
