/*
 * Adapts the generic SQL dialect to MySQL: names are quoted with backticks, LIMIT goes at the end
 * of a query, GUIDs travel as 36-character strings, byte-array columns are read back as UTF-8
 * text, and column changes use ALTER TABLE with MODIFY. Construction checks that the MySQL driver
 * is present and, when a standalone server id is configured, starts a local server reached over a
 * named pipe; the same id makes Url append pipe arguments. Schema checks read columns from
 * information_schema and indices from SHOW INDEX, and CreateDataBase creates the database and
 * grants rights through an admin connection.
 */
namespace Valdera.Kernel.Sql
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Threading;
    using Sage.Common.Tools.Base;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Diagnostics;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Sql.Drivers;
    using Valdera.Kernel.Sql.Drivers.Interface;
    using static Valdera.Kernel.Core.UbiDecimal;
    public class UbiMySqlDialect : UbiSqlDialect
    {
        /// <summary>
        /// Built on the first read of Instance and reused afterwards.
        /// </summary>
        static UbiMySqlDialect _instance;

        /// <summary>
        /// Building the dialect, including on the first read of Instance, may launch the standalone
        /// server and block until it answers, for up to about a minute.
        /// </summary>
        protected internal UbiMySqlDialect(string name) : base(name)
        {
            // try to instantiate MySql driver early in order to get an earlier error if it does not exist
            if (SbfSqlDriversManager.Instance.MySql == null) // will throw an error if driver if not present
                throw new UbiException("Could not initialize MySql plug-in");

            if (StandaloneServer.ShouldBeStarted)
                StandaloneServer.Start();
        }

        /// <summary>
        /// With limit 25 this yields " LIMIT 25"; the leading space lets it be appended straight
        /// after the query text.
        /// </summary>
        protected internal override string GetSelectLimitClause(long limit)
        {
            return " LIMIT " + limit;
        }

        /// <summary>
        /// Pairs with GetSelectLimitClause: the LIMIT text belongs at the end of the query.
        /// </summary>
        protected internal override bool PlaceLimitClauseAtTheEndOfQuery
        {
            get { return true; }
        }


        /// <summary>
        /// Timestamps are stored as DATETIME, which is why VerifyColumnType accepts a DateTime
        /// column for UbiTimestamp properties.
        /// </summary>
        public override string TimestampTypeString
        {
            get { return "DATETIME"; }
        }

        public static new UbiMySqlDialect Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new UbiMySqlDialect("Default MySql dialect");
                return _instance;
            }
        }

        internal override UbiSqlDialect.StringComparisonTypeEnum GetStringComparisonType()
        {
            return StringComparisonTypeEnum.MySql;
        }

        internal override string GetPrefixForUrl()
        {
            return "MySqlClient";
        }

        /// <summary>
        /// Non-null only when a standalone server id is configured; Url relies on that null to
        /// decide whether to add pipe settings. With id srv1 the result is " pipe name=srv1;
        /// Protocol=pipe".
        /// </summary>
        internal override string GetArgsForUrl()
        {
            string id = StandaloneServer.Id;

            if (!string.IsNullOrEmpty(id))
                return " pipe name=" + id + "; Protocol=pipe";

            return null;
        }

        /// <summary>
        /// Probes the connection with a small query on information_schema, limited to ten rows.
        /// </summary>
        protected internal override Exception TestConnection(UbiSqlConnection connection)
        {
            return TestConnection(connection, "select table_name from information_schema.columns limit 10");
        }

        /// <summary>
        /// Appends the pipe arguments to the base URL after a semicolon; both calls to
        /// GetArgsForUrl return the same text because Id is fixed once read.
        /// </summary>
        public override string Url
        {
            get
            {
                string url = base.Url;
                if (GetArgsForUrl() != null)
                    url += ";" + GetArgsForUrl();

                return url;
            }
        }

        /// <summary>
        /// Schema reading goes through MySqlDbSchema below, which queries information_schema
        /// directly.
        /// </summary>
        protected internal override UbiSqlDialect.DbSchema CreateEmptyDatabaseSchema()
        {
            return new MySqlDbSchema();
        }

        public override string ByteTypeString
        {
            get { return "TINYINT UNSIGNED"; }
        }

        /// <summary>
        /// MODIFY COLUMN restates the whole SQL type, taken from the property's raw domain.
        /// </summary>
        internal override void AddSqlCommandChangeColumnType(string tableName, UbiProperty property,
            ColumnSchema currentColumnSchema, IList<string> sqlCommands)
        {
            sqlCommands.Add("ALTER TABLE " + BracketName(tableName) + " MODIFY COLUMN "
                               + BracketName(property.ColumnName)
                               + " " + property.RawDomain.GetSqlTypeString(this));
        }

        /// <summary>
        /// 36 characters fit the default hyphenated text of Guid.ToString(); FormatGuid, PutGuid
        /// and FillGuidParameter all use that same text.
        /// </summary>
        public override string GuidTypeString
        {
            get { return this.GetStringTypeString(36); }
        }

        public override string FormatGuid(object guid)
        {
            return FormatString(guid == null ? null : guid.ToString());
        }

        /// <summary>
        /// The text comes through GetString, so byte-array columns are decoded first; a NULL column
        /// gives a null string, which the Guid constructor rejects with an exception.
        /// </summary>
        public override Guid GetGuidValue(UbiSqlResultSet rs, int colIndex)
        {
            var guidStr = this.GetString(rs, colIndex);
            return new Guid(guidStr);
        }

        internal override object ConvertGuidValue(object obj)
        {
            return base.ConvertGuidValue(obj);
        }

        /// <summary>
        /// A null guid is passed on as a null string.
        /// </summary>
        public override void PutGuid(object guid, IDbDataParameter parameter)
        {
            PutString(guid == null ? null : guid.ToString(), parameter);
        }

        /// <summary>
        /// Size 36 matches GuidTypeString, so parameters and columns carry the same text form.
        /// </summary>
        public override void FillGuidParameter(IDbDataParameter parameter)
        {
            parameter.DbType = DbType.String;
            parameter.Size = 36;
        }

        /// <summary>
        /// Offset 3 gives "?P3"; domain and usage do not change the name.
        /// </summary>
        public override string GetParameterString(int offset, UbiDomain domain, UbiSqlConnection.ParameterUsageEnum usage)
        {
            return "?P" + offset;
        }

        /// <summary>
        /// Under the default SQL mode a backslash escapes the next character, so it is doubled to
        /// stay literal: a\b becomes a\\b before the base dialect quotes it. Null and empty strings
        /// skip the replacement.
        /// </summary>
        public override string FormatString(string val)
        {
            // When SQL_MODE=NO_BACKSLASH_ESCAPES, the backslash character (“\”) is ordinary 
            // in all string literals, and the only quoting character that need be doubled 
            // to include within a string to start is the quoting character itself.

            if (!string.IsNullOrEmpty(val))
                val = val.Replace(@"\", @"\\");

            return base.FormatString(val);
        }

        public override void PutString(string val, IDbDataParameter parameter)
        {
            // A parameter carries the value as it is (the driver escapes it): a backslash stays single.
            base.PutString(val, parameter);
        }

        /// <summary>
        /// Columns reported as byte[], such as LONGBLOB, are decoded as UTF-8; a null buffer gives
        /// null.
        /// </summary>
        public override string GetString(UbiSqlResultSet rs, int colIndex)
        {
            if (rs.GetFieldType(colIndex) == typeof(byte[]))
            {
                byte[] buffer = GetBytesValue(rs, colIndex);
                if (buffer == null)
                    return null;
                string val = Encoding.UTF8.GetString(buffer);
                return val;
            }

            // This case is needed when column is declared as VarChar (and not ByteArray) or 
            // when an expressions concats the value of two fields (ex: TotalName), 
            return base.GetString(rs, colIndex);
        }

        /// <summary>
        /// LONGBLOB is also the type MySqlDbSchema maps back to byte[].
        /// </summary>
        public override string ByteArrayTypeString
        {
            get { return "LONGBLOB"; }
        }


        internal override bool HandlesDefaultValues
        {
            get { return false; }
        }

        public override bool HandlesIndices
        {
            get { return true; }
        }

        public override bool NeedsTimestampGmtConversion
        {
            get { return false; }
        }
        public override bool NeedsTimestampGmtFormatting
        {
            get { return false; }
        }

        /// <summary>
        /// Each dot-separated part is quoted, as the base dialect does with brackets: Table.Column becomes `Table`.`Column`.
        /// </summary>
        public override string BracketName(string name)
        {
            // The base result uses square brackets; every [ and ] is swapped for a backtick,
            // including any that belong to the name itself.
            return base.BracketName(name).Replace('[', '`').Replace(']', '`');
        }

        /// <summary>
        /// MySQL drops the primary key by table alone, so the existing key's name is not needed.
        /// </summary>
        internal override void AddSqlCommandDropPrimaryKey(string tableName, IndexSchema existingPK, IList<string> sqlCommands)
        {
            sqlCommands.Add("ALTER TABLE " + BracketName(tableName) + " DROP PRIMARY KEY");
        }

        internal override void AddSqlCommandDropIndex(string tableName, IndexSchema sqlIndex, IList<string> sqlCommands)
        {
            sqlCommands.Add("ALTER TABLE  " + BracketName(tableName)
                 + " DROP INDEX " + BracketName(sqlIndex.Name));
        }

        /// <summary>
        /// The null-value update is queued before the MODIFY, so it comes first when the list runs
        /// in order.
        /// </summary>
        internal override void AddSqlCommandSetColumnAsNullable(string tableName,
            UbiProperty property, ColumnSchema existingColumn, IList<string> sqlCommands)
        {
            AddSqlCommandUpdateNullValues(tableName, property, sqlCommands);

            sqlCommands.Add("ALTER TABLE " + BracketName(tableName)
                + " MODIFY " + BracketName(property.ColumnName)
                + " " + property.RawDomain.GetSqlTypeString(this) + " NULL");
        }

        /// <summary>
        /// Same order as for the nullable case: the null-value update precedes the MODIFY that adds
        /// NOT NULL.
        /// </summary>
        internal override void AddSqlCommandSetColumnAsNotNullable(string tableName,
            UbiProperty property, ColumnSchema existingColumn, IList<string> sqlCommands)
        {
            AddSqlCommandUpdateNullValues(tableName, property, sqlCommands);

            sqlCommands.Add("ALTER TABLE " + BracketName(tableName)
                + " MODIFY " + BracketName(property.ColumnName)
                + " " + property.RawDomain.GetSqlTypeString(this) + " NOT NULL");
        }

        /// <summary>
        /// ALTER with DROP DEFAULT changes only the default and leaves the column type unchanged.
        /// </summary>
        internal override void AddSqlCommandDeleteDefaultValue(string tableName, UbiProperty property,
            ColumnSchema existingColumn, IList<string> sqlCommands)
        {
            sqlCommands.Add("ALTER TABLE " + BracketName(tableName) +
                 " ALTER " + BracketName(property.ColumnName) + " DROP DEFAULT;");
        }

        /// <summary>
        /// The table list comes from the MySQL driver, not from SQL built here.
        /// </summary>
        public override string[] GetTableNames(UbiSqlConnection cnx)
        {
            return SbfSqlDriversManager.Instance.MySql.GetTableNames(cnx);
        }

        public override bool SupportsTimeoutSettings
        {
            get { return false; }
        }

        public override bool HasExtraColumns()
        {
            return true;
        }

        /// <summary>
        /// returns true if data types matches
        /// </summary>
        protected internal override bool VerifyColumnType(ColumnSchema dataColumn, UbiDomain propDomain, bool forceFix)
        {
            Type dataType = dataColumn.DataType;
            Type propType = propDomain.Type;

            // A nullable domain over a value type, for instance int?, is reduced to int so it can
            // match the column type.
            if (propDomain.IsNullable)
            {
                if (propType.IsGenericType)
                {
                    propType = propType.GetGenericArguments()[0];
                }
            }

            if (dataType == propType)
            {
                // Length, precision and scale are checked only when this configuration flag is
                // set; otherwise a matching CLR type is enough.
                if (SbfCacheConfigContainer.ExtFixColumns)
                {
                    if (dataType == typeof(string)
                        && propType == typeof(string))
                    {
                        // A VARCHAR(50) column for a property with StorageSize 40 fails; a
                        // MaxLength of 0 or less is not checked.
                        if (dataColumn.MaxLength != propDomain.StorageSize
                            && dataColumn.MaxLength > 0)
                        {
                            return false;
                        }
                    }

                    if (dataType == typeof(decimal)
                        && propType == typeof(decimal))
                    {
                        int? dataPrecision = dataColumn.DecimalPrecision;
                        int? dataScale = dataColumn.DecimalScale;
                        // The cast expects a decimal property's domain to be a Domain carrying
                        // Scale and Precision; any other domain type throws here.
                        Domain decimalPropDomain = (Domain)propDomain;

                        // Precision and scale are compared only where the database reported them;
                        // for example DECIMAL(18,4) against a domain with scale 2 fails.
                        if ( (dataScale != null && dataScale != decimalPropDomain.Scale)
                            || (dataPrecision != null && dataPrecision != decimalPropDomain.Precision))
                        {
                            return false;
                        }
                    }

                }

                return true; // the basic data type matches. The only field impossible to move from database is nullable

            }
            // case where we expect an UbiDate or an UbiTimestamp, but data field is a simple DateTime. UbiTimestamp is stored as a regular datetime
            // case where we expect an UbiTime, but data field is an Int
            else if ((propType == typeof(UbiDate) || propType == typeof(UbiTimestamp))
                && (dataType == typeof(DateTime)))
                return true;
            else if ((propType == typeof(UbiTime)) && (dataType == typeof(Int32)))
                return true;
            // case where we expect an short & ints store in an int
            else if ((propType == typeof(Int16) || propType == typeof(sbyte)) && (dataType == typeof(Int32)))
            {
                // The remaining branches accept storage types that differ from the property type:
                // dates and timestamps in DATETIME, UbiTime in INT, Int16 and sbyte in INT, bool
                // in SMALLINT, float in DOUBLE, sbyte in an unsigned byte column and Guid in a
                // string column.
                return true;
            }
            //case where we expect an bool & ints store in an short
            else if ((propType == typeof(Boolean)) && (dataType == typeof(Int16)))
                return true;
            //case where we expect an float store in an double
            else if ((propType == typeof(float)) && (dataType == typeof(double)))
                return true;
            //case where we expect an signed byte, unsigned byte store
            else if ((propType == typeof(sbyte)) && (dataType == typeof(byte)))
                return true;
            else if ((propType == typeof(Guid)) && (dataType == typeof(string)))
                return true;
            else
                return false;
        }


        /// <summary>
        /// Connects to the server's mysql database with the admin credentials and creates dbName
        /// with latin1 character set and collation, adding IF NOT EXISTS unless errorIfExists is
        /// set. It then grants all rights on the database to the dialect's Login, unless that login
        /// is empty or is the admin itself. Each step opens its own connection and closes it in
        /// finally; a failure is logged and rethrown as UbiException. Both return paths give the
        /// URL for dbName.
        /// </summary>
        public override string CreateDataBase(string serverName, string dbName, string adminLogin, string adminPwd, bool errorIfExists)
        {
            const string Method = "MySql_CreateDataBase";

            UbiLog.Info(Method, "CreateDataBase invoked (server = '" + serverName + "', dbName = '" + dbName + "', adminLogin = '" + adminLogin + "'");

            string urlAdmin = GetUrl(serverName, "mysql");
            string url = GetUrl(serverName, dbName);

            // create the database
            string sqlCmd = "CREATE DATABASE ";
            if (!errorIfExists)
                sqlCmd += " IF NOT EXISTS ";

            sqlCmd += BracketName(dbName) + " DEFAULT CHARACTER SET latin1 COLLATE latin1_general_ci";

            UbiLog.Info(Method, "Creating the database '" + dbName + "'");
            UbiSqlConnection cnxRoot = new UbiSqlConnection(new SbfSqlConnectionInfo(this, urlAdmin, adminLogin, adminPwd.ConvertToSecureString(), null));
            try
            {
                cnxRoot.ExecuteNonQuery(sqlCmd);
            }
            catch (Exception e)
            {
                UbiLog.Exception(e);
                throw new UbiException(e, "Database creation failed");
            }
            finally { cnxRoot.Close(); }

            // create the user if it's different from admin
            if ((string.IsNullOrEmpty(Login)) || (adminLogin == Login))
            {
                UbiLog.Info(Method, "Creation is over - user creation has been skipped (login = '" + Login + "'), connectionUrl = '" + url + "'");
                return url;
            }

            UbiLog.Info(Method, "Defining user grants");
            cnxRoot = new UbiSqlConnection(new SbfSqlConnectionInfo(this, urlAdmin, adminLogin, adminPwd.ConvertToSecureString(), null));
            try
            {
                // Login and Password are placed inside quoted literals, so they pass through
                // _escapeLiteral first.
                sqlCmd = "GRANT ALL ON " + BracketName(dbName) + ".* TO '" + _escapeLiteral(Login)
                    + "' IDENTIFIED BY '" + _escapeLiteral(Password) + "'";
                cnxRoot.ExecuteNonQuery(sqlCmd);
            }
            catch (Exception e)
            {
                UbiLog.Exception(e);
                throw new UbiException(e, "Grant failed");
            }
            finally { cnxRoot.Close(); }

            UbiLog.Info(Method, "Creation is over - connectionUrl = '" + url + "'");
            return url;
        }

        /// <summary>
        /// Doubles backslashes first, then single quotes: it's becomes it''s and a\b becomes a\\b.
        /// Null and empty values are returned unchanged.
        /// </summary>
        static string _escapeLiteral(string val)
        {
            if (string.IsNullOrEmpty(val))
                return val;
            return val.Replace(@"\", @"\\").Replace("'", "''");
        }

        public override ISbfDriver Driver
        {
            get { return SbfSqlDriversManager.Instance.MySql; }
        }

        /// <summary>
        /// Splits on ';' and then splits each part on '=', keeping only parts with exactly two
        /// non-empty pieces. Any prefix up to the first ':' is dropped, and keys are matched
        /// case-insensitively after trimming. For "default:Server=host1; Database=shop" this sets
        /// DbServer to host1 and DbName to shop. A missing value only logs a warning, so callers
        /// must check both fields.
        /// </summary>
        public override void ParseDatabaseUrl(string databaseUrl, SbfSqlConnectionInfo connectionInfo)
        {
            string[] dbUrlParamaters = databaseUrl.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string dbUrlParamater in dbUrlParamaters)
            {

                string[] paramaterSplit = dbUrlParamater.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);

                if (paramaterSplit.Length != 2)
                {
                    // cannot proceed
                    continue;
                }

                // Only the first ':' counts, so a:b:server keeps b:server and matches neither key.
                int dotsIndex = paramaterSplit[0].IndexOf(":");
                // remove the provider prefix - we me have something like default:nameOfParameter
                if (dotsIndex >= 0)
                {
                    paramaterSplit[0] = paramaterSplit[0].Substring(dotsIndex + 1);
                }

                if (paramaterSplit[0].Trim().Equals("database", StringComparison.InvariantCultureIgnoreCase))
                {
                    connectionInfo.DbName = paramaterSplit[1].Trim();
                }
                else if (paramaterSplit[0].Trim().Equals("server", StringComparison.InvariantCultureIgnoreCase))
                {
                    connectionInfo.DbServer = paramaterSplit[1].Trim();
                }
            }

            if (string.IsNullOrEmpty(connectionInfo.DbServer))
            {
                UbiLog.Warning("DATABASE_CONFIG", "Could not extract the server name from dbUrl '" + databaseUrl + "' (MySql)");
            }
            if (string.IsNullOrEmpty(connectionInfo.DbName))
            {
                UbiLog.Warning("DATABASE_CONFIG", "Could not extract the database name from dbUrl '" + databaseUrl + "' (MySql)");
            }

        }

        #region STANDALONE

        /// <summary>
        /// Controls an optional local MySQL server named by the configured Id, which serves as both
        /// the pipe name and the socket argument. All four settings are read once, when the class
        /// is first used, so later configuration changes are not seen. Start returns only after
        /// IsAlive answers; Stop launches mysqladmin shutdown over the same pipe.
        /// </summary>
        public static class StandaloneServer
        {
            /// <summary>
            /// True exactly when an Id is configured; the dialect constructor uses it to decide
            /// whether to call Start.
            /// </summary>
            public static bool ShouldBeStarted
            {
                get
                {
                    return !string.IsNullOrEmpty(Id);
                }
            }

            internal static void Start()
            {
                if (string.IsNullOrEmpty(Id))
                    throw new UbiException("Missing parameter <" + UbiConfigurationKeys.CacheMySqlStandaloneServerId + ">");

                if (IsAlive)
                    return;

                string baseDir = _getBaseDir();
                // The server listens only on the named pipe given by Id, with TCP networking off,
                // the latin1 defaults that CreateDataBase also uses, and InnoDB files under the
                // InnoDB directory.
                string args = string.Format(@"--no-defaults --basedir=""{0}"" --datadir=""{1}"" --enable-named-pipe --skip-networking --socket={2} --default-character-set=latin1 --default-collation=latin1_general_ci --innodb_data_home_dir=""{3}"" --innodb_log_group_home_dir=""{3}"" --innodb_log_arch_dir=""{3}"" --default-storage-engine=InnoDB --innodb-file-per-table --max_allowed_packet=1G", baseDir, _getDataDir(), Id, _getInnoDBDir());

                new UbiProcess
                {
                    ProvideLogs = false,
                    StartInfo =
                    {
                        CreateNoWindow = true,
                        UseShellExecute = false,
                        FileName = baseDir + "\\bin\\mysqld-nt.exe",
                        Arguments = args
                    }
                }.Start();

                // waiting for listener
                int timeOut = 0;
                // Polls every 100 ms; 600 polls make up the one-minute limit named in the error
                // message.
                while (!IsAlive)
                {
                    Thread.Sleep(100);
                    timeOut++;
                    if (timeOut == 600)
                    {
                        throw new UbiException("The standalone server did not respond for the last 1 minute (timeout)");
                    }
                }

                UbiLog.Info("MYSQL", "Standalone server started, id = '" + Id + "', baseDir = '" + baseDir + "'");

            }
            internal static void Stop()
            {
                if (string.IsNullOrEmpty(Id))
                    throw new UbiException("Missing parameter <" + UbiConfigurationKeys.CacheMySqlStandaloneServerId + ">");

                // Nothing is launched when the server is not answering.
                if (!IsAlive)
                    return;

                string baseDir = _getBaseDir();
                // mysqladmin connects over the same pipe with the cache's database login and
                // password.
                string args = "--pipe --socket=" + Id
                    + " --user=" + UbiCache.DatabaseLogin
                    + " --password=" + UbiCache.DatabasePassword.ConvertToUnsecureString() + " --silent shutdown"
                    ;
                new UbiProcess
                   {
                       ProvideLogs = false,
                       StartInfo =
                       {
                           CreateNoWindow = true,
                           UseShellExecute = false,
                           FileName = baseDir + "\\bin\\mysqladmin.exe",
                           Arguments = args
                       }
                   }.Start();
                UbiLog.Info("MYSQL", "Standalone server stopped, id = '" + Id + "'.");
            }

            /// <summary>
            /// A missing Id throws before the try block. Inside it, any failure of the probe is
            /// printed to the console and reported as not alive. The probe connects to the mysql
            /// system database over the pipe using the cache's credentials.
            /// </summary>
            public static bool IsAlive
            {
                get
                {
                    if (string.IsNullOrEmpty(Id))
                        throw new UbiException("Missing parameter <" + UbiConfigurationKeys.CacheMySqlStandaloneServerId + ">");

                    try
                    {
                        if (string.IsNullOrEmpty(Id))
                            throw new UbiException("Missing parameter <" + UbiConfigurationKeys.CacheMySqlStandaloneServerId + ">");

                        string conUrl = "server=localhost; database=mysql; pipe name=" + Id + "; Protocol=pipe"
                            + ";Uid=" + UbiCache.DatabaseLogin
                            + ";Pwd=" + UbiCache.DatabasePassword;

                        return SbfSqlDriversManager.Instance.MySql.StandaloneServerIsAlive(conUrl);

                    }
                    catch (Exception e)
                    {
                        Console.Out.WriteLine(e.ToString());
                        return false;
                    }

                }
            }

            static string _patchHomeDir(string dir)
            {
                // Replaces the %%HOME_DIR%% token with the parent installation folder, so
                // configured paths can be written relative to it.
                return dir.Replace("%%HOME_DIR%%", UbiApplicationData.ParentInstallationFolder);
            }

            /// <summary>
            /// An empty setting falls back to the MySql folder under the installation folder; the
            /// data and InnoDB directories default to its data subfolder.
            /// </summary>
            static string _getBaseDir()
            {
                string baseDir = BaseDir;
                if (string.IsNullOrEmpty(baseDir))
                    baseDir = UbiApplicationData.InstallationFolder + "\\MySql\\";
                else
                    baseDir = _patchHomeDir(baseDir);
                return baseDir;
            }
            static string _getDataDir()
            {
                string dataDir = DataDir;
                if (string.IsNullOrEmpty(dataDir))
                    dataDir = _getBaseDir() + "data\\";
                else
                    dataDir = _patchHomeDir(dataDir);
                return dataDir;
            }
            static string _getInnoDBDir()
            {
                string innoDBDir = InnoDBDir;
                if (string.IsNullOrEmpty(innoDBDir))
                    innoDBDir = _getBaseDir() + "data\\";
                else
                    innoDBDir = _patchHomeDir(innoDBDir);
                return innoDBDir;
            }

            /// <summary>
            /// A null or empty Id turns off every standalone behaviour of the dialect: no start, no
            /// pipe arguments in Url.
            /// </summary>
            internal static readonly string Id = UbiConfiguration.GetStringValue(UbiConfigurationKeys.CacheMySqlStandaloneServerId, null);
            internal static readonly string BaseDir = UbiConfiguration.GetStringValue(UbiConfigurationKeys.CacheMySqlStandaloneServerBaseDir, null);
            internal static readonly string DataDir = UbiConfiguration.GetStringValue(UbiConfigurationKeys.CacheMySqlStandaloneServerDataDir, null);
            internal static readonly string InnoDBDir = UbiConfiguration.GetStringValue(UbiConfigurationKeys.CacheMySqlStandaloneServerInnoDBDir, null);
        }

        #endregion

        #region MySqlDbSchema

        sealed class MySqlDbSchema : DbSchema
        {
            internal override void InitFromDb(UbiSqlConnection cnx, string dbSchemaName, string filter)
            {
                //  Here we cannot rely on the DataTable returned by connection.GetSchema(...) because its 
                //  implementation makes it need a listing (select) permission on at least one mysql system 
                //  table. This is what we should avoid since we want to enable the least right for valdera     
                //  user. So we try building the necessary info by using the information_schema database  
                //  and displaying its information by doing raw select statements.            

                //  Do the select
                string currentDB = cnx.Connection.Database;
                // Rows come ordered by table and column position, which the loop needs: a new
                // TableSchema starts whenever the table name changes.
                const string SQL_FORMAT =
                    "SELECT Table_Name, Column_Name, Is_Nullable, Data_Type, Character_Maximum_Length, Numeric_Precision, Numeric_Scale "
                    + "FROM information_schema.Columns WHERE Table_Schema = \"" + "{0}" + "\" ORDER BY Table_Name, Ordinal_Position";
                string sqlSelect = string.Format(SQL_FORMAT, currentDB);

                TableSchema currentTable = null;

                List<ColumnSchema> unresolvedColumnList = new List<ColumnSchema>();

                using (UbiSqlResultSet rs = cnx.ExecuteQuery(sqlSelect))
                    while (rs.MoveNext())
                    {
                        // Add a table
                        string tableName = rs.GetString(0);
                        if (currentTable == null || tableName != currentTable.Name)
                        {
                            currentTable = new TableSchema(tableName);
                            AddTable(currentTable);
                        }

                        // Add a column to this table (containing, name, nullable and type)

                        ColumnSchema column = new ColumnSchema(rs.GetString(1));
                        currentTable.AddColumn(column);
                        // Is_Nullable holds YES or NO; the comparison ignores case.
                        column.IsNullable = String.Equals(rs.GetString(2), "YES", StringComparison.InvariantCultureIgnoreCase);

                        string dataType = rs.GetString(3);
                        // Only these MySQL type names are mapped; length, precision and scale come
                        // from result columns 4 to 6 for varchar, decimal and double.
                        if (dataType == "varchar")
                        {
                            column.DataType = typeof(string);
                            column.MaxLength = rs.GetInt(4);
                        }
                        else if (dataType == "date")
                            column.DataType = typeof(DateTime);
                        else if (dataType == "tinyint")
                            column.DataType = typeof(byte);
                        else if (dataType == "smallint")
                            column.DataType = typeof(short);
                        else if (dataType == "int")
                            column.DataType = typeof(int);
                        else if (dataType == "bigint")
                            column.DataType = typeof(long);
                        else if (dataType == "timestamp")
                            column.DataType = typeof(DateTime);
                        else if (dataType == "longblob")
                            column.DataType = typeof(Byte[]);
                        else if (dataType == "text")
                            column.DataType = typeof(string);
                        else if (dataType == "decimal")
                        {
                            column.DataType = typeof(decimal);
                            column.DecimalPrecision = rs.GetInt(5);
                            column.DecimalScale = rs.GetInt(6);
                        }
                        else if (dataType == "double")
                        {
                            column.DataType = typeof(double);
                            column.DecimalPrecision = rs.GetInt(5);
                            column.DecimalScale = rs.GetInt(6);
                        }
                        else
                        {
                            // resolve at next statement using older method. 
                            // make this by sql reader to not dispose it before finish it
                            UbiLog.Error("READ_DB_SCHEMA", "Type of column '" + column.Table.Name + "'.'" + column.Name + "' could not be resolved, will try long method");
                            unresolvedColumnList.Add(column);
                        }
                    }

                // Runs only after the using block has disposed the column query.
                foreach (ColumnSchema column in unresolvedColumnList)
                {
                    OldColumnDataTypeRetrieval(cnx, column);
                }

                // Now go through tables and add indices

                foreach (TableSchema table in Tables)
                {
                    // SHOW INDEX returns one row per index column; result columns 1, 2 and 4 are
                    // Non_unique, Key_name and Column_name.
                    sqlSelect = "SHOW INDEX FROM " + cnx.Dialect.BracketName(table.Name);

                    using (UbiSqlResultSet rs = cnx.ExecuteQuery(sqlSelect))
                    {
                        IndexSchema index = null;
                        while (rs.MoveNext())
                        {
                            string indexName = rs.GetString(2);
                            // Rows of one index arrive together, so a new key name starts a new
                            // IndexSchema; Non_unique equal to 0 marks it unique.
                            if (index == null || !index.Name.Equals(indexName))
                            {
                                index = new IndexSchema(indexName, rs.GetInt(1) == 0);

                                // MySQL names the primary key PRIMARY; it becomes the table's
                                // PrimaryKey instead of an ordinary index.
                                bool isPrimalKey = index.Name == "PRIMARY";
                                if (isPrimalKey)
                                    table.PrimaryKey = index;
                                else
                                    table.AddIndex(index);
                            }

                            // The column is looked up by name in the table built from
                            // information_schema and added in row order, which gives a
                            // multi-column index its column sequence.
                            ColumnSchema column = table[rs.GetString(4)];
                            index.AddColumn(column);
                        }
                    }
                }

            }
        }

        #endregion
    }
}
