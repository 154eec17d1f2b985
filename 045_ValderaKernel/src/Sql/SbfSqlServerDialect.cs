/*
 * Supplies the SQL Server specifics of the dialect layer: column type strings, parameter setup,
 * TOP and paging clauses, lock hints, connection URL parsing and connection strings, and
 * database-level tasks such as creating databases and logins, measuring space and managing
 * snapshots. Schema upgrades rely on two halves that share data. SqlServerDbSchema.InitFromDb
 * reads tables, columns, default constraints and indexes from the catalog into the private schema
 * classes. VerifyColumnType and AddSqlCommandDeleteDefaultValue later cast those columns back to
 * SqlServerColumnSchema to read collation, type id and constraint name. Database creation runs
 * CreateDataBase, then CreateSqlDataBase, which creates the database, waits for it to come online,
 * optionally adds a login as db_owner and waits until a connection opens.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using Valdera.Kernel.DateTime;
using System.Configuration;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using System.Threading;
using System.Security;

namespace Valdera.Kernel.Sql
{
    //************************************************************************
    /// <summary>
    /// Stores Dialect detail for all subclasses
    /// </summary>
    public class SbfSqlServerDialect : SbfMicrosoftSqlDialect
    {

        //--------------------------------------------------------------------
        #region Members

        private static SbfSqlServerDialect _instance;
        /// <summary>
        /// Collation used in three places: appended to VARCHAR and NVARCHAR type strings when
        /// forced collation is configured, required of string columns by VerifyColumnType under
        /// that same option, and the fallback in InitFromDb when the database's own collation
        /// cannot be read.
        /// </summary>
        internal const string DefaultCollation = "Latin1_General_CI_AS";
        #endregion
        //--------------------------------------------------------------------


        //--------------------------------------------------------------------
        #region Constructors
        protected internal SbfSqlServerDialect(string name) : base(name) { }

        protected internal SbfSqlServerDialect(string name, bool isSource) : base(name) { }
        #endregion
        //--------------------------------------------------------------------


        //--------------------------------------------------------------------
        #region Properties
        public override bool BatchSupport
        {
            // Constant true: this dialect reports support for batched statements.
            get { return true; }
        }

        /// <summary>
        /// Created on the first read with the name "SqlServer" and the same object is returned
        /// afterwards.
        /// </summary>
        public static SbfSqlServerDialect Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SbfSqlServerDialect("SqlServer");
                }
                return _instance;
            }
        }
        #endregion
        //--------------------------------------------------------------------

        //--------------------------------------------------------------------
        #region Public methods
        public override string[] GetTableNames(UbiSqlConnection cnx, string schemaName)
        {
            // Lists user tables (xtype 'U') and views (xtype 'V') of one schema; with no schema
            // given the query filters on SCHEMA_NAME(), the caller's default schema, and the names
            // come back without a prefix.
            UbiArrayList tableList = new UbiArrayList();
            string query = null;
            if (string.IsNullOrEmpty(schemaName))
            {
                query = "\r\nSELECT sysobjects.name\r\nFROM " +
                    "\r\n\tsysobjects with(nolock) inner join [sys].[schemas] " +
                    "\r\n\ton sysobjects.uid = [sys].[schemas].schema_id " +
                    "\r\nWHERE [sys].[schemas].name = SCHEMA_NAME() and (xtype='U' or xtype='V')";
            }
            else
            {
                // A bracketed schema such as "[dbo]" is reduced to "dbo" by dropping the first and
                // last characters, so the name must end with the closing bracket; the unbracketed
                // form is used both in the WHERE literal and as the result prefix.
                if (schemaName[0] == '[')
                {
                    schemaName = schemaName.Substring(1, schemaName.Length - 2);
                }
                query = "\r\nSELECT sysobjects.name\r\nFROM " +
                    "\r\nsysobjects with(nolock) inner join [sys].[schemas] " +
                    "\r\non sysobjects.uid = [sys].[schemas].schema_id " +
                    "\r\nWHERE [sys].[schemas].name = '" + EscapeSqlLiteral(schemaName) +
                    "' and (xtype='U' or xtype='V')";
            }
            using (IDataReader rs = cnx.ExecuteReader(query))
            {
                // With a schema each name is prefixed, e.g. schema "[dbo]" and table "Orders" give
                // "dbo.Orders"; the reader is disposed before the list is converted to an array.
                string prefix = string.IsNullOrEmpty(schemaName) ? string.Empty : schemaName + ".";
                while (rs.Read())
                {
                    string tableName = prefix + rs.GetString(0);
                    tableList.Add(tableName);
                }
            }
            return UbiString.Array(tableList);
        }

        internal override void AddSqlCommandUpdateIndex(string tableName,
            SbfSqlDialect.IndexSchema sqlIndex, UbiIndex index, UbiCache cache, IList<string> sqlCommands)
        {
            // Builds the creation statement from the index model; when the database already holds
            // this index (sqlIndex not null) and the table rebuild has not dropped it, WITH
            // DROP_EXISTING makes SQL Server replace the existing index in one statement rather
            // than fail on the duplicate name.
            string cmd = index.GetSqlCreateString(this, cache);
            if (sqlIndex != null && !sqlIndex.DroppedByTableUpdate)
            {
                cmd += " WITH DROP_EXISTING";
            }
            sqlCommands.Add(cmd);
        }

        public override string GetRealTypeString(Type javaType)
        {
            // The type argument is ignored: every real value maps to FLOAT(53), the
            // double-precision float, which InitFromDb reads back as double, hence
            // VerifyColumnType accepting a float property over a double column.
            return "FLOAT(53)";
        }

        public override void FillBytesParameter(IDbDataParameter parameter)
        {
            // Size -1 is the SqlClient convention for a MAX length, matching the VARBINARY(max)
            // column type below, so byte parameters are not bound to a fixed length.
            parameter.DbType = DbType.Binary;
            parameter.Size = -1;
        }

        public override string ByteArrayTypeString
        {
            get { return "VARBINARY(max)"; }
        }

        public override string XmlTypeString
        {
            get { return "XML"; }
        }

        protected internal override void FillStringParameter(IDbDataParameter parameter, UbiString.Domain domain)
        {
            // Every string parameter is sent as Unicode with unbounded size whatever the domain's
            // declared length; the domain argument is not consulted.
            parameter.DbType = DbType.String;
            parameter.Size = -1;
        }

        public override string TextTypeString
        {
            get { return "NVARCHAR(max)"; }
        }

        public override string MemoTypeString
        {
            // Memo and text both map to NVARCHAR(max); InitFromDb reports legacy ntext columns
            // under the Memo domain as well.
            get { return "NVARCHAR(max)"; }
        }

        protected internal override bool VerifyColumnType(SbfSqlDialect.ColumnSchema dataColumn, UbiDomain propDomain, bool forceFix)
        {
            // Decides whether an existing column can keep serving a property, returning false on a
            // mismatch. The cast requires a column produced by SqlServerDbSchema, since only that
            // carries collation and the raw type id.
            SqlServerColumnSchema sqlServerDataColumn = (SqlServerColumnSchema)dataColumn;
            Type dataColumnType = dataColumn.DataType;
            Type propType = propDomain.Type;

            // Nullable value types are unwrapped so that, for example, a property of type int? is
            // compared with an int column.
            if (propDomain.IsNullable && propType.IsGenericType)
            {
                propType = propType.GetGenericArguments()[0];
            }


            // When default collation is forced, a string property whose column has any other
            // collation is a mismatch regardless of type; the compare ignores case, so
            // "latin1_general_ci_as" passes. Column collations were filled in by InitFromDb, with
            // the database default standing in for empty ones.
            if (SbfSqlConfigContainer.SqlServerForceDefaultCollation &&
                propDomain is UbiString.Domain &&
                string.Compare(sqlServerDataColumn.Collation, DefaultCollation, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return false;
            }
            // Identical CLR types match outright unless the ExtFixColumns option asks for the
            // stricter size checks that follow.
            if (dataColumnType == propType)
            {
                if (SbfCacheConfigContainer.ExtFixColumns)
                {
                    if (dataColumnType == typeof(string) && propType == typeof(string))
                    {
                        // A fixed length must equal the domain's StorageSize, so a 50-character
                        // column fails for a domain of 100. A null length or -1 (max) is not
                        // compared. For nvarchar, InitFromDb has already halved the byte length,
                        // so both numbers count characters.
                        if (dataColumn.MaxLength.HasValue && dataColumn.MaxLength.Value != -1)
                        {
                            if (dataColumn.MaxLength.Value != propDomain.StorageSize)
                            {
                                return false;
                            }
                        }
                        else if (sqlServerDataColumn.TypeId == 35) //type of ntext
                        {
                            // An ntext column still counts as a match; the difference is only
                            // logged as an upgrade warning.
                            UbiLog.Warning(UbiLog.LogDomains.DataBaseUpgrade, "TABLE_FIX", "The column '" +
                                dataColumn.Table.Name + "." + dataColumn.Name +
                                " is declared as ntext but should be changed to nvarchar(max)");
                        }
                    }

                    if (dataColumnType == typeof(decimal) && propType == typeof(decimal))
                    {
                        // Scale and precision are each compared only when the catalog supplied
                        // them; e.g. a decimal(18,2) column fails for a domain of precision 18 and
                        // scale 4.
                        int? precision = dataColumn.DecimalPrecision;
                        int? scale = dataColumn.DecimalScale;
                        UbiDecimal.Domain decimalDomain = (UbiDecimal.Domain)propDomain;
                        if ((scale.HasValue && scale.Value != decimalDomain.Scale)
                            || (precision.HasValue && precision.Value != decimalDomain.Precision))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }

            //Special case to support correctly UbiDate, UbiDateTime and UbiTime domains
            if (propType == typeof(UbiDate) || propType == typeof(UbiTimestamp))
            {
                // From here the CLR types differ and only the listed storage pairings are
                // accepted; date and timestamp domains live in datetime columns.
                if (dataColumnType == typeof(System.DateTime))
                {
                    return true;
                }
            }
            // Time values, and durations in the next test, are both accepted in int columns.
            if (propType == typeof(UbiTime) && dataColumnType == typeof(int))
            {
                return true;
            }
            if (propType == typeof(UbiDuration) && dataColumnType == typeof(int))
            {
                return true;
            }
            // Short and sbyte properties are accepted over int columns in every mode; the legacy
            // mapping below extends this to byte.
            if (propType == typeof(short) || propType == typeof(sbyte))
            {
                if (dataColumnType == typeof(int))
                {
                    return true;
                }
            }
            // SupportNewIntMapping comes from the base dialect; when it is off, byte properties
            // are also allowed in int columns.
            if (!SupportNewIntMapping)
            {
                //Si le type sql verifie correctement alors on retourne 'true'
                if (propType == typeof(short) || propType == typeof(byte) || propType == typeof(sbyte))
                {
                    if (dataColumnType == typeof(int))
                    {
                        return true;
                    }
                }
            }
            // Booleans are accepted in smallint columns besides bit columns, which already match
            // exactly; floats are accepted in double columns and sbyte in tinyint (byte) columns.
            if (propType == typeof(bool) && dataColumnType == typeof(short))
            {
                return true;
            }
            if (propType == typeof(float) && dataColumnType == typeof(double))
            {
                return true;
            }
            if (propType == typeof(sbyte) && dataColumnType == typeof(byte))
            {
                return true;
            }
            // Guids and XML documents may also sit in character columns; any pairing not listed
            // falls through to false.
            if (propType == typeof(Guid) && dataColumnType == typeof(string))
            {
                return true;
            }
            if (propType == typeof(XmlDocument) && dataColumnType == typeof(string))
            {
                return true;
            }
            return false;
        }

        internal override string GetPrefixForUrl()
        {
            // Matches the "SqlClient:" prefix carried by URLs this class builds, e.g.
            // "SqlClient:server=host; database=master".
            return "SqlClient";
        }

        public override void ParseDatabaseUrl(string databaseUrl, SbfSqlConnectionInfo connectionInfo)
        {
            // Splits the URL on ';' and each block on '='; blocks without exactly two parts are
            // ignored, so a value containing '=' is skipped. Example: "SqlClient:server=db01;
            // database=Sales" gives key "SqlClient:server", cut after the colon to "server", so
            // DbServer is "db01"; " database" is trimmed to "database", so DbName is "Sales".
            foreach (string block in databaseUrl.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] param = block.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                if (param.Length == 2)
                {
                    int ind = param[0].IndexOf(":");
                    if (ind >= 0)
                    {
                        param[0] = param[0].Substring(ind + 1);
                    }
                    // Keys compare case-insensitively; other keys are ignored, and a later repeat
                    // of a key overwrites the earlier value.
                    if (param[0].Trim().Equals("database", StringComparison.InvariantCultureIgnoreCase))
                    {
                        connectionInfo.DbName = param[1].Trim();
                        continue;
                    }
                    if (param[0].Trim().Equals("server", StringComparison.InvariantCultureIgnoreCase))
                    {
                        connectionInfo.DbServer = param[1].Trim();
                        continue;
                    }
                }
            }
            // Missing values are only logged: fields are set only when their key was found, so
            // callers must not assume both are filled.
            if (string.IsNullOrEmpty(connectionInfo.DbServer))
            {
                UbiLog.Warning("DATABASE_CONFIG", "Could not extract the server name from dbUrl '" +
                    databaseUrl + "' (SqlServer)");
            }
            if (string.IsNullOrEmpty(connectionInfo.DbName))
            {
                UbiLog.Warning("DATABASE_CONFIG", "Could not extract the database name from dbUrl '" +
                    databaseUrl + "' (SqlServer)");
            }
        }

        public override ConnectionStringSettings BuildConnectionStringSettings(string name, SbfSqlConnectionInfo connectionInfo)
        {
            // Server and database are parsed from the URL only when either is missing;
            // ParseDatabaseUrl then overwrites only the fields it finds.
            if (string.IsNullOrEmpty(connectionInfo.DbServer) || string.IsNullOrEmpty(connectionInfo.DbName))
            {
                ParseDatabaseUrl(connectionInfo.Url, connectionInfo);
            }
            // Assembles a SqlClient connection string from server, credentials and database, e.g.
            // "Data Source=db01;...;Initial Catalog=Sales".
            string connectionString = "Data Source=" + connectionInfo.DbServer + ";" +
                "Persist Security Info=True;Password=" + connectionInfo.Password + ";" +
                "User ID=" + connectionInfo.Login + ";Initial Catalog=" + connectionInfo.DbName;
            ConnectionStringSettings setting = new ConnectionStringSettings(name, connectionString);
            // The provider name is a fixed assembly-qualified SqlConnection type name.
            setting.ProviderName = "System.Data.SqlClient.SqlConnection, System.Data, Version=2.0.0.0, " +
                "Culture=neutral, PublicKeyToken=b77a5c561934e089";
            return setting;
        }

        protected internal override bool UseDistributedCache
        {
            // Reads the cache configuration on every access rather than keeping a copy.
            get { return SbfCacheConfigContainer.UseDistributedCache; }
        }

        protected internal override SbfSqlDialect.DbSchema CreateEmptyDatabaseSchema()
        {
            // The returned object fills itself from the catalog in its InitFromDb.
            return new SqlServerDbSchema();
        }

        protected internal override string GetSelectLimitClause(long limit)
        {
            // Produces a prefix meant to follow SELECT, with a trailing space: limit 50 gives "TOP
            // 50 ".
            return "TOP " + limit + " ";
        }
        protected internal override Exception TestConnection(UbiSqlConnection connection)
        {
            // Delegates to the base overload with a small read of sysobjects, which every SQL
            // Server database has.
            return TestConnection(connection, "SELECT TOP 10 * FROM sysobjects");
        }

        protected internal override bool AllowPaging
        {
            get { return true; }
        }

        /// <summary>
        /// Returns the SQL for the query
        /// </summary>
        /// <param name="selectClause">The clause's select</param>
        /// <param name="fromClause">The clause's from</param>
        /// <param name="whereClause">The clause where</param>
        /// <param name="orderByClause">The clause order by</param>
        /// <param name="firstRow">First row to select in result</param>
        /// <param name="maxRows">Max rows to return in query</param>
        /// <returns>The sql query string</returns>
        internal override string GetSqlQueryString(string selectClause, string fromClause, string whereClause, string orderByClause,
                long firstRow, long maxRows)
        {
            // A first row of zero or less means no offset, so the base query builder is used.
            if (firstRow <= 0)
            {
                return base.GetSqlQueryString(selectClause, fromClause, whereClause, orderByClause,
                    firstRow, maxRows);
            }
            // ROW_NUMBER() OVER needs an ORDER BY, so a query with an offset cannot be built
            // without one.
            if (string.IsNullOrEmpty(orderByClause))
            {
                throw new UbiException("Clause OrderBy is mandatory to request sql with paging");
            }

            // The query is wrapped in a derived table named query that numbers rows as sortRow;
            // the select and order-by clauses are reused outside it, so they must name columns
            // that resolve against that derived table as well.
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT ");
            sb.Append(selectClause);
            sb.Append(" FROM ");
            sb.Append("(SELECT ");
            sb.Append(selectClause);
            sb.Append(", ROW_NUMBER() OVER (");
            sb.Append("ORDER BY ");
            sb.Append(orderByClause);
            sb.Append(") as sortRow");
            sb.Append(" FROM ");
            sb.Append(fromClause);
            if (!string.IsNullOrEmpty(whereClause))
            {
                sb.Append(" WHERE ");
                sb.Append(whereClause);
            }
            sb.Append(") as query");
            sb.Append(" WHERE ");
            // sortRow starts at 1 and firstRow counts rows to skip: firstRow 20 and maxRows 10
            // give sortRow >= 21 and sortRow < 31, rows 21 to 30. A negative maxRows leaves the
            // upper bound off.
            sb.Append("(query.sortRow >= " + (firstRow + 1));
            if (maxRows >= 0)
            {
                sb.Append(" and query.sortRow < " + (firstRow + 1 + maxRows));
            }
            sb.Append(") ");
            // The outer ORDER BY is needed because numbering rows inside the derived table does
            // not order the outer result.
            sb.Append("ORDER BY ");
            sb.Append(orderByClause);

            return sb.ToString();
        }


        internal override string GetSqlFromClause(bool useDistributedCache, string tableName, bool withlock)
        {
            // Distributed cache use forces withlock, so the nolock hint, which lets reads see
            // uncommitted rows, is left off; otherwise withlock false gives e.g. "Orders
            // with(nolock)".
            if (useDistributedCache)
            {
                withlock = true;
            }
            return tableName + (withlock == false ? " with(nolock)" : "");
        }

        protected override bool DoesDbUserExist(UbiSqlConnection adminCnx, string userName)
        {
            // Looks in sys.server_principals, the server-level logins rather than database users;
            // any returned row means the name exists.
            using (UbiSqlResultSet rs = adminCnx.ExecuteQuery("SELECT name FROM sys.server_principals where name = '" + EscapeSqlLiteral(userName) + "'"))
            {
                if (rs.MoveNext())
                {
                    return true;
                }
            }
            return false;
        }

        public override void InitConnection(UbiSqlConnection cnx)
        {
            base.InitConnection(cnx);
            // After the base setup, raises the session TEXTSIZE limit to the largest int so large
            // text values read on this connection are not cut at the server default.
            cnx.ExecuteSpecial("SET TEXTSIZE 2147483647");
        }

        public override string GetStringTypeString(int maxLength)
        {
            // With forced collation, maxLength 40 gives "VARCHAR(40) COLLATE
            // Latin1_General_CI_AS", matching the check in VerifyColumnType; otherwise the column
            // takes the database default.
            if (!SbfSqlConfigContainer.SqlServerForceDefaultCollation)
            {
                return "VARCHAR(" + maxLength + ")";
            }
            else
            {
                return "VARCHAR(" + maxLength + ") COLLATE " + DefaultCollation;
            }
        }

        internal override string GetUnicodeStringTypeString(int maxLength)
        {
            // Same rule as GetStringTypeString for NVARCHAR; maxLength counts characters here,
            // while the catalog stores nvarchar lengths in bytes.
            if (!SbfSqlConfigContainer.SqlServerForceDefaultCollation)
            {
                return "NVARCHAR(" + maxLength + ")";
            }
            else
            {
                return "NVARCHAR(" + maxLength + ") COLLATE " + DefaultCollation;
            }
        }

        internal override void AddSqlCommandDeleteDefaultValue(string tableName, UbiProperty property,
                SbfSqlDialect.ColumnSchema existingColumn, IList<string> sqlCommands)
        {
            // Defaults are SQL Server constraints, so removing one drops the constraint under the
            // name InitFromDb stored; the cast requires a column read by this dialect's schema.
            SqlServerColumnSchema sqlServerColumn = (SqlServerColumnSchema)existingColumn;
            sqlCommands.Add("ALTER TABLE " + BracketName(tableName) + " DROP CONSTRAINT " + BracketName(sqlServerColumn.NameOfDefaultConstraint));
        }

        internal override string GetOptimizedCount(UbiBaseObject.Factory factory, string tableName)
        {
            // No optimized count statement is offered; null is the result for every factory and
            // table.
            return null;
        }

        public override string CreateDataBase(string serverName, string dbName, string adminLogin, SecureString adminPwd, bool errorIfExists)
        {
            try
            {
                // The first attempt uses the caller's admin credentials.
                return CreateSqlDataBase(serverName, dbName, adminLogin, adminPwd, errorIfExists);
            }
            catch (Exception e)
            {
                // If escalation is supported (true for this class) and a cache event service is
                // registered, that service supplies privileged credentials and creation is retried
                // once; a failing retry, or no service, rethrows the first exception.
                if (SupportEscalatedPrivileged)
                {
                    UbiLog.Warning("CACHE", "Create Database failed, give one more try with escalated privileged");
                    ISbfCacheEventService cacheAgent = SbfServiceContainer.Instance.GetService<ISbfCacheEventService>();
                    if (cacheAgent != null)
                    {
                        string login;
                        SecureString password;
                        cacheAgent.NeedPrivilegedDbCredentials(out login, out password);
                        try
                        {
                            return CreateSqlDataBase(serverName, dbName, login, password, errorIfExists);
                        }
                        catch (Exception)
                        {
                            throw e;
                        }
                    }
                    throw e;
                }
                throw e;
            }
        }

        public override bool IsDataBaseExists(string serverName, string dbName, string adminLogin, SecureString adminPwd)
        {
            try
            {
                string eventID = "SqlServer_DataBaseExists";
                // Connects to master on the given server and counts databases with the escaped
                // name; a count above zero means the database exists.
                string adminUrl = "SqlClient:server=" + serverName + "; database=master";
                string query = "SELECT count(database_id) FROM sys.databases WHERE Name = '" + EscapeSqlLiteral(dbName) + "';";
                // Waits two seconds before querying, as CreateSqlDataBase does before creating.
                Thread.Sleep(2000);

                UbiLog.Info(eventID, "Verify if database exists'" + dbName + "'");
                try
                {
                    using (UbiSqlConnection adminCnx = new UbiSqlConnection(
                        new SbfSqlConnectionInfo(this, adminUrl, adminLogin, adminPwd, null)))
                    {
                        UbiSqlResultSet rs = adminCnx.ExecuteQuery(query);
                        rs.MoveNext();
                        return rs.GetInt(0) > 0;
                    }
                }
                catch (Exception e)
                {
                    // Errors are logged and wrapped in UbiException; the outer catch rethrows
                    // whatever reaches it.
                    UbiLog.Exception(e);
                    throw new UbiException(e, "Database name verification failed");
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        virtual public string DbOptions
        {
            // Text appended after the collation in CREATE DATABASE; empty here and virtual so a
            // subclass can add options.
            get { return ""; }
        }

        virtual public bool DialectSupportCreateDbConnection
        {
            // When false, CreateSqlDataBase skips creating the login and its grants.
            get { return true; }
        }

        #endregion


        //private methods
        //--------------------------------------------------------------------
        private static string EscapeSqlLiteral(string value)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal: it's becomes
            // it''s. Null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private string CreateSqlDataBase(string serverName, string dbName, string adminLogin, SecureString adminPwd, bool errorIfExists)
        {
            // Creates the database through master, waits for it to report ONLINE, optionally sets
            // up this dialect's Login as db_owner, then waits until a connection to the new
            // database opens, and returns that connection URL. Failures at each step are logged
            // and wrapped in UbiException.
            string eventID = "SqlServerCreateSqlDataBase";
            UbiLog.Info(eventID, "CreateDataBase invoked (serverName = '" +
                serverName + "', dbName = '" + dbName + "', adminLogin = '" + adminLogin + "'");

            string adminUrl = "SqlClient:server=" + serverName + "; database=master";
            // The returned URL keeps the "SqlClient:" prefix and the server and database keys that
            // ParseDatabaseUrl reads back.
            string connectionUrl = "SqlClient:server=" + serverName + "; database=" + dbName;
            // The database gets the Latin1_General_CI_AS collation followed by any DbOptions text.
            string query = "CREATE DATABASE " + dbName + " COLLATE Latin1_General_CI_AS " + DbOptions;

            // Fix problem with new database not created in time
            Thread.Sleep(2000);

            UbiLog.Info(eventID, "Creating the database '" + dbName + "'");
            // countSec counts the one-second waits of the ONLINE check.
            int countSec = 0;
            try
            {
                using (UbiSqlConnection adminCnx = new UbiSqlConnection(
                    new SbfSqlConnectionInfo(this, adminUrl, adminLogin, adminPwd, null)))
                {
                    adminCnx.ExecuteNonQuery(query);

                    // Polls sys.databases once a second on the same admin connection; the 36th
                    // failed check throws, so about 36 seconds are allowed.
                    while (CheckIsOnline(adminCnx, dbName) == false)
                    {
                        Thread.Sleep(1000);
                        countSec++;
                        if (countSec > 35)
                        {
                            throw new UbiException("Database creation failed, status stait offline");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                UbiLog.Exception(e);
                throw new UbiException(e, "Database creation failed");
            }

            // Login and Password are members of this dialect, separate from the admin credentials.
            // Login setup runs only when Login is set, differs from the admin login and the
            // dialect allows it.
            if (string.IsNullOrEmpty(Login) == false && adminLogin != Login && DialectSupportCreateDbConnection)
            {
                UbiLog.Info(eventID, "Creating the connection '" + Login + "'");
                try
                {
                    // The login is created on master because logins are server-level.
                    using (UbiSqlConnection adminCnx = new UbiSqlConnection(
                       new SbfSqlConnectionInfo(this, adminUrl, adminLogin, adminPwd, null)))
                    {
                        CreateDbConnectionIfNeeded(eventID, adminCnx);
                    }
                }
                catch (Exception e)
                {
                    UbiLog.Exception(e);
                    throw new UbiException(e, "Database creation failed - could not create the connection");
                }

                UbiLog.Info(eventID, "Defining user grants");
                try
                {
                    // Granting access needs the new database, so this and the role step connect
                    // with connectionUrl; sp_grantdbaccess maps Login to a user in that database.
                    using (UbiSqlConnection adminConn = new UbiSqlConnection(
                        new SbfSqlConnectionInfo(this, connectionUrl, adminLogin, adminPwd, null)))
                    {
                        using (SqlCommand cmd = new SqlCommand("sp_grantdbaccess", (SqlConnection)adminConn.Connection))
                        {
                            cmd.CommandType = CommandType.StoredProcedure;
                            SqlParameterCollection parm = cmd.Parameters;
                            SqlParameter parm0 = parm.Add("@loginame", SqlDbType.VarChar, 30);
                            parm0.Direction = ParameterDirection.Input;
                            parm0.Value = Login;
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception e)
                {
                    UbiLog.Exception(e);
                    throw new UbiException(e, "Database creation failed - 'sp_grantdbaccess' store procedure call");
                }

                try
                {
                    using (UbiSqlConnection adminConn = new UbiSqlConnection(
                        new SbfSqlConnectionInfo(this, connectionUrl, adminLogin, adminPwd, null)))
                    {
                        // Adds the user named after Login to the db_owner role of the new
                        // database.
                        using (SqlCommand cmd = new SqlCommand("sp_addrolemember", (SqlConnection)adminConn.Connection))
                        {
                            cmd.CommandType = CommandType.StoredProcedure;
                            SqlParameterCollection parm = cmd.Parameters;
                            SqlParameter parm1 = parm.Add("@rolename", SqlDbType.VarChar, 30);
                            parm1.Direction = ParameterDirection.Input;
                            parm1.Value = "db_owner";
                            SqlParameter parm2 = parm.Add("@membername", SqlDbType.VarChar, 30);
                            parm2.Direction = ParameterDirection.Input;
                            parm2.Value = Login;
                            UbiLog.Info(eventID, "Defining user's role");
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception e)
                {
                    UbiLog.Exception(e);
                    throw new UbiException(e, "Database creation failed - 'sp_addrolemember' store procedure call");
                }
            }

            // Second wait: each attempt opens and disposes a connection to the new database, and
            // exists is set before the attempt so only a thrown exception keeps the loop going.
            // The sixth failure throws with that attempt's exception, after six one-second waits.
            countSec = 0;
            bool exists = false;
            while (exists == false)
            {
                Exception ex = null;
                try
                {
                    exists = true;
                    using (UbiSqlConnection cnx = new UbiSqlConnection(
                        new SbfSqlConnectionInfo(this, connectionUrl, adminLogin, adminPwd, null)))
                    {
                    }
                }
                catch (Exception e)
                {
                    ex = e;
                    exists = false;
                }
                if (exists == false)
                {
                    Thread.Sleep(1000);
                    countSec++;
                    if (countSec > 5)
                    {
                        throw new UbiException(ex, "Database creation failed, status stait offline");
                    }
                }
            }
            UbiLog.Info(eventID, "Creation is over - connectionUrl = '" + connectionUrl + "'");
            return connectionUrl;
        }

        private void CreateDbConnectionIfNeeded(string logEvt, UbiSqlConnection adminCnx)
        {
            // Skips when sys.server_principals already holds the login, so creating another
            // database for the same login does not fail on sp_addlogin.
            if (DoesDbUserExist(adminCnx, Login))
            {
                UbiLog.Info(logEvt, "Creation of the connection '" + Login + "' has been skipped - was already existing");
                return;
            }

            try
            {
                // Creates the login with the dialect's Password through sp_addlogin on the master
                // connection passed in; both parameters are declared as VarChar of length 30.
                using (SqlCommand cmd = new SqlCommand("sp_addlogin", (SqlConnection)adminCnx.Connection))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    SqlParameterCollection parm2 = cmd.Parameters;
                    SqlParameter parm21 = parm2.Add("@loginame", SqlDbType.VarChar, 30);
                    parm21.Direction = ParameterDirection.Input;
                    parm21.Value = Login;
                    SqlParameter parm22 = parm2.Add("@passwd", SqlDbType.VarChar, 30);
                    parm22.Direction = ParameterDirection.Input;
                    parm22.Value = Password;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                throw new UbiException(e, "Database creation failed - 'sp_addlogin' store procedure call");
            }
        }
        internal override void CreateSnapShot(UbiSqlConnection cnx, string snapName)
        {
            // Picks the data file whose path contains ".mdf"; if several rows match, the last one
            // read wins.
            string logicalName = null;
            string filename = null;

            using (UbiSqlResultSet rs = cnx.ExecuteQuery("select name, fileName from sysfiles"))
            {
                while (rs.MoveNext())
                {
                    string name = rs.GetString(0);
                    string file = rs.GetString(1);
                    if (file.IndexOf(".mdf") >= 0)
                    {
                        logicalName = name;
                        filename = file;
                    }
                }
            }
            if (logicalName == null || filename == null)
            {
                throw new UbiException("Can't create snapshot, unable to identify mdf file");
            }
            // NAME must be the logical name of the source data file, and the snapshot file goes
            // beside it: data file D:\data\app.mdf and snapName app_ss give
            // FILENAME='D:\data\app_ss.ss'.
            string path = new System.IO.FileInfo(filename).Directory.FullName;
            StringBuilder sb = new StringBuilder(500);

            sb.Append("CREATE DATABASE ");
            sb.Append(snapName);
            sb.Append(" ON ( NAME= " + logicalName + ",");
            sb.Append("FILENAME='" + path + "\\" + snapName + ".ss')");
            // The snapshot is declared over the database name held in the connection info.
            sb.Append(" AS SNAPSHOT OF " + cnx.ConnectionInfo.DbName);

            cnx.ExecuteSpecial(sb.ToString());
        }
        internal override void RestoreSnapShot(UbiSqlConnection cnx, string snapName)
        {
            StringBuilder sb = new StringBuilder(500);
            // One batch switches to master, restores the configured database from the named
            // snapshot, then switches back so the connection keeps using the restored database.
            sb.Append("use master;");
            sb.Append("RESTORE DATABASE ");
            sb.Append(cnx.ConnectionInfo.DbName);
            sb.Append(" FROM DATABASE_SNAPSHOT='" + snapName + "';");
            sb.Append("use " + cnx.ConnectionInfo.DbName + ";");

            cnx.ExecuteSpecial(sb.ToString());
        }

        internal override void DropSnapShot(UbiSqlConnection cnx, string snapName)
        {
            StringBuilder sb = new StringBuilder(500);
            // A snapshot is itself a database, so DROP DATABASE with its name removes it.
            sb.Append("DROP DATABASE ");
            sb.Append(snapName);
            cnx.ExecuteSpecial(sb.ToString());
        }

        protected internal override bool SupportEscalatedPrivileged
        {
            // True enables the privileged-credentials retry in CreateDataBase.
            get { return true; }
        }

        public override long GetTotalSpace(UbiSqlConnection connection, string dbName)
        {
            // Total space is not measured by this dialect; 0 is returned for any database.
            return 0;
        }

        public override long GetUsedSpace(UbiSqlConnection cnx, string dbName, string schemaName)
        {
            string query = null;
            if (string.IsNullOrEmpty(schemaName))
            {
                // Each query starts with "use dbName" so DB_ID() and the catalog views refer to
                // that database. Without a schema, file sizes in sys.master_files, counted in 8 KB
                // pages, are summed, times 8 and divided by 1024 to give megabytes: 1280 pages
                // give 10.00.
                query = "use " + dbName + "\r\n";
                query += @"SELECT CAST(SUM(size) * 8. / 1024 AS DECIMAL(8,2))
                            FROM sys.master_files 
                            WHERE database_id = DB_ID()";
            }
            else
            {
                // With a schema, the reserved pages of all partitions of that schema's objects are
                // summed and converted the same way.
                query = "use " + dbName + "\r\n";
                query += @"select sum(reserved_page_count) * 8.0 / 1024
                        from    
                          (sys.dm_db_partition_stats inner join sys.objects
	                        on (sys.dm_db_partition_stats.object_id = sys.objects.object_id))
	                      inner join sys.schemas on (sys.objects.schema_id = sys.schemas.schema_id)
	                      where sys.schemas.name='" + EscapeSqlLiteral(schemaName) + "'";
            }

            long bytes = 0;
            using (UbiSqlResultSet rs = cnx.ExecuteQuery(query))
            {
                // Only the first column of the first row is read; the value is in megabytes as the
                // query computes it, and 0 is returned when no row comes back.
                while (rs.MoveNext())
                {
                    bytes = rs.GetLong(0);
                    break;
                }
            }
            return bytes;
        }

        public override ICollection<string> GetAllDbNames(string serverName, string adminLogin, SecureString adminPwd)
        {
            // Connects to master with the admin credentials and returns every name in
            // sys.databases, system databases included; the list is complete before the connection
            // is disposed.
            string adminUrl = "SqlClient:server=" + serverName + "; database=master";
            using (UbiSqlConnection cnx = new UbiSqlConnection(
                    new SbfSqlConnectionInfo(this, adminUrl, adminLogin, adminPwd, null)))
            {
                List<string> list = new List<string>();
                using (UbiSqlResultSet rs = cnx.ExecuteQuery("select name FROM sys.databases"))
                {
                    while (rs.MoveNext())
                    {
                        list.Add(rs.GetString(0));
                    }
                }
                return list;
            }
        }

        public bool CheckIsOnline(UbiSqlConnection cnx, string databaseName)
        {
            // Counts databases with this name in state ONLINE; true only for exactly one, so a
            // missing database or one in any other state gives false.
            using (UbiSqlResultSet rs = cnx.ExecuteQuery("SELECT count(*) FROM sys.databases where name='" + EscapeSqlLiteral(databaseName) + "' and state_desc = 'ONLINE'"))
            {
                rs.MoveNext();
                return rs.GetInt(0) == 1;
            }
        }

        public override bool CollationInfoSupport
        {
            get
            {
                // Constant true: this dialect reports collation information.
                return true;
            }
        }

        public override string GetDefaultCollationFilter(bool accentInsensitive)
        {
            // Returns a COLLATE clause for comparisons; asking for accent-insensitive swaps AS for
            // AI on the same case-insensitive Latin1 collation.
            if (accentInsensitive)
            {
                return "COLLATE Latin1_General_CI_AI";
            }
            return "COLLATE Latin1_General_CI_AS";
        }


        //--------------------------------------------------------------------
        #region Private classes
        private sealed class SqlServerDbSchema : SbfSqlDialect.DbSchema
        {
            /// <summary>
            /// Reads the current database's catalog into table, column and index schemas in four
            /// passes: objects, columns, indexes and index columns. All passes share the WHERE
            /// clause built here, so they cover the same objects, and each joins back to sysobjects
            /// by id.
            /// </summary>
            internal override void InitFromDb(UbiSqlConnection cnx, string schemaName, string filter)
            {
                Dictionary<int, SqlServerTableSchema> tableSchemas = new Dictionary<int, SqlServerTableSchema>();
                Dictionary<int, string> defaultConstraints = new Dictionary<int, string>();
                string defaultCollation = DefaultCollation;

                // Column collations that come back empty fall back to the database's collation, or
                // to DefaultCollation if that row is missing.
                using (UbiSqlResultSet tr = cnx.ExecuteQuery("SELECT collation_name FROM sys.databases where name = DB_NAME()"))
                {
                    if (tr.MoveNext())
                    {
                        defaultCollation = tr.GetString(0);
                    }
                }

                string query = "SELECT so.xtype, so.name, so.id FROM sysobjects so";
                // 'U' tables and 'V' views become table schemas; 'D' default constraints are only
                // kept by id so columns can name their default constraint.
                string clause = " WHERE so.xtype IN ('U', 'V', 'D')";

                if (string.IsNullOrEmpty(schemaName) == false)
                {
                    // Bracketed schema names lose their first and last characters as in
                    // GetTableNames. If the schema is not found, schemaId stays -1 and the passes
                    // find no objects.
                    if (schemaName[0] == '[')
                    {
                        schemaName = schemaName.Substring(1, schemaName.Length - 2);
                    }
                    string querySchemaId = "select schema_id from [sys].[schemas] where name='" + EscapeSqlLiteral(schemaName) + "'";
                    int schemaId = -1;
                    using (UbiSqlResultSet sr = cnx.ExecuteQuery(querySchemaId))
                    {
                        if (sr.MoveNext())
                        {
                            schemaId = sr.GetInt(0);
                        }
                    }
                    clause += string.Format(" AND so.uid = {0}", schemaId);
                }
                else if (string.IsNullOrEmpty(cnx.ConnectionInfo.TablePrefix) == false)
                {
                    // Without a schema, a configured table prefix narrows objects by name; prefix
                    // "App" adds so.name LIKE ('App%').
                    clause += " AND so.name LIKE ('" + EscapeSqlLiteral(cnx.ConnectionInfo.TablePrefix) + "%')";
                }

                query += clause;

                using (UbiSqlResultSet tr = cnx.ExecuteQuery(query))
                {
                    while (tr.MoveNext())
                    {
                        string xType = tr.GetString(0).Trim();
                        // Default constraints are recorded by object id for the column pass; xtype
                        // is trimmed before comparing because the catalog pads it.
                        if (xType == "D")
                        {
                            defaultConstraints[tr.GetInt(2)] = tr.GetString(1);
                        }
                        else
                        {
                            string tableName = tr.GetString(1);
                            // filter is a substring test on the bare name, and null keeps every
                            // table. Schema-qualified names are stored, e.g. "dbo.Orders", and
                            // tables are indexed by object id for the later passes.
                            if (filter == null || tableName.Contains(filter))
                            {
                                if (string.IsNullOrEmpty(schemaName) == false)
                                {
                                    tableName = schemaName + "." + tableName;
                                }
                                SqlServerTableSchema tableSchema = new SqlServerTableSchema(tr.GetInt(2), tableName);
                                AddTable(tableSchema);
                                tableSchemas[tableSchema.TableId] = tableSchema;
                            }
                        }
                    }
                }


                // Columns whose type id is not handled below are collected and resolved by
                // OldColumnDataTypeRetrieval after this reader is closed.
                List<SqlServerColumnSchema> problematicalColumns = new List<SqlServerColumnSchema>();

                SqlServerTableSchema currentTableSchema = null;

                // Rows come ordered by table id, so currentTableSchema is reused across one
                // table's columns and looked up only when the id changes; ids not in tableSchemas,
                // such as filtered tables, skip their rows, with TryGetValue resetting the current
                // table to null.
                using (UbiSqlResultSet cr = cnx.ExecuteQuery(@"SELECT sc.id, sc.name, sc.colid, sc.isnullable, " +
                    "sc.xtype, sc.length, sc.xprec, sc.xscale, sc.cdefault, sc.collation, sc.iscomputed " +
                    "FROM syscolumns sc, sysobjects so " + clause + " AND so.id=sc.id ORDER BY sc.id"))
                {
                    while (cr.MoveNext())
                    {
                        int tableId = cr.GetInt(0);
                        if ((currentTableSchema != null && currentTableSchema.TableId == tableId) ||
                                tableSchemas.TryGetValue(tableId, out currentTableSchema))
                        {
                            SqlServerColumnSchema columnSchema = new SqlServerColumnSchema(cr.GetString(1), cr.GetInt(2));
                            // cdefault holds the column's default constraint id, or 0 when it has
                            // none; an id not found among the 'D' rows is only logged.
                            int defaultConstraintId = cr.GetInt(8);
                            if (defaultConstraintId != 0)
                            {
                                string constraintName;
                                if (defaultConstraints.TryGetValue(defaultConstraintId, out constraintName))
                                {
                                    columnSchema.NameOfDefaultConstraint = constraintName;
                                }
                                else
                                {
                                    UbiLog.Warning("READ_DB_SCHEMA", "Could not retrieve default value for column '" + currentTableSchema.Name +
                                        "'.'" + columnSchema.Name + "', constraintId = " + defaultConstraintId.ToString());
                                }
                            }
                            string collation = cr.GetString(9);
                            // An empty collation, as for non-character columns, becomes the
                            // database default.
                            columnSchema.Collation = string.IsNullOrEmpty(collation) ? defaultCollation : collation;
                            columnSchema.IsComputed = cr.GetInt(10) == 1;
                            columnSchema.IsNullable = cr.GetInt(3) != 0;
                            currentTableSchema.AddColumn(columnSchema);
                            // TypeId keeps the raw catalog type so VerifyColumnType can spot ntext
                            // columns.
                            int typeId = cr.GetInt(4);
                            columnSchema.TypeId = typeId;
                            //First resolution, faster but not efficent
                            if (typeId == 34) //type of image
                            {
                                columnSchema.DataType = typeof(byte[]);
                                columnSchema.SetDomain(UbiType.ByteArray);
                            }
                            else if (typeId == 35) //type of ntext
                            {
                                columnSchema.DataType = typeof(string);
                                columnSchema.SetDomain(UbiType.Memo);
                            }
                            else if (typeId == 36) //type of uniqueidentifier
                            {
                                columnSchema.DataType = typeof(Guid);
                                columnSchema.SetDomain(UbiType.Guid);
                            }
                            else if (typeId == 48) //type of tinyit
                            {
                                columnSchema.DataType = typeof(byte);
                                columnSchema.SetDomain(UbiType.Integer);
                            }
                            else if (typeId == 52) //type of smallit
                            {
                                columnSchema.DataType = typeof(short);
                                columnSchema.SetDomain(UbiType.Integer);
                            }
                            else if (typeId == 56) //type of int
                            {
                                columnSchema.DataType = typeof(int);
                                columnSchema.SetDomain(UbiType.Integer);
                            }
                            else if (typeId == 61) //type of datetime
                            {
                                columnSchema.DataType = typeof(System.DateTime);
                                columnSchema.SetDomain(UbiType.Timestamp);
                            }
                            else if (typeId == 62 || typeId == 59) //type of float, real
                            {
                                columnSchema.DataType = typeof(double);
                                // Float and real both become double with catalog precision and
                                // scale, sharing the Real domain with decimal.
                                columnSchema.DecimalPrecision = cr.GetInt(6);
                                columnSchema.DecimalScale = cr.GetInt(7);
                                columnSchema.SetDomain(UbiType.Real);
                            }
                            else if (typeId == 104) //type of bit
                            {
                                columnSchema.DataType = typeof(bool);
                                columnSchema.SetDomain(UbiType.Boolean);
                            }
                            else if (typeId == 106 || typeId == 108) //type of decimal,numeric
                            {
                                columnSchema.DataType = typeof(decimal);
                                columnSchema.DecimalPrecision = cr.GetInt(6);
                                columnSchema.DecimalScale = cr.GetInt(7);
                                columnSchema.SetDomain(UbiType.Real);
                            }
                            else if (typeId == 127) //type of bigint
                            {
                                columnSchema.DataType = typeof(long);
                                columnSchema.SetDomain(UbiType.Integer);
                            }
                            else if (typeId == 165) //type of varbinary
                            {
                                columnSchema.DataType = typeof(byte[]);
                                columnSchema.SetDomain(UbiType.ByteArray);
                            }
                            else if (typeId == 167) //type of varchar
                            {
                                columnSchema.DataType = typeof(string);
                                columnSchema.MaxLength = cr.GetInt(5);
                                columnSchema.SetDomain(UbiType.String);
                            }
                            else if (typeId == 175) //type of char
                            {
                                columnSchema.DataType = typeof(string);
                                columnSchema.MaxLength = cr.GetInt(5);
                                columnSchema.SetDomain(UbiType.String);
                            }
                            else if (typeId == 231) //type of nvarchar
                            {
                                columnSchema.DataType = typeof(string);
                                columnSchema.MaxLength = cr.GetInt(5);
                                // nvarchar lengths in syscolumns are bytes, two per character, so
                                // 200 becomes 100; -1 marks nvarchar(max) and is kept. Both
                                // branches set the String domain.
                                if (columnSchema.MaxLength == -1)
                                {
                                    columnSchema.SetDomain(UbiType.String);
                                }
                                else
                                {
                                    columnSchema.SetDomain(UbiType.String);
                                    columnSchema.MaxLength = columnSchema.MaxLength / 2;
                                }
                            }
                            else if (typeId == 241) //type of xml
                            {
                                columnSchema.DataType = typeof(string);
                                // XML columns are read as unbounded strings under the XmlDocument
                                // domain, which VerifyColumnType accepts for XmlDocument
                                // properties.
                                columnSchema.MaxLength = -1;
                                columnSchema.SetDomain(UbiType.XmlDocument);
                            }
                            else
                            {
                                UbiLog.Error("READ_DB_SCHEMA", "Type of column '" + columnSchema.Table.Name + "'.'" + columnSchema.Name +
                                        "' could not be resolved, will try long method");
                                // The column is already attached to its table; only its type is
                                // filled in later.
                                problematicalColumns.Add(columnSchema);
                            }
                        }
                    }
                }

                foreach (SqlServerColumnSchema columnSchema in problematicalColumns)
                {
                    OldColumnDataTypeRetrieval(cnx, columnSchema);
                }

                currentTableSchema = null;
                // Index pass, filtered like the others; indexSchemas keys are "tableId/indexId",
                // e.g. "517576882/2", so the index-column pass can find each index.
                Dictionary<string, SqlServerIndexSchema> indexSchemas = new Dictionary<string,SqlServerIndexSchema>();
                using (UbiSqlResultSet cr = cnx.ExecuteQuery(@"SELECT si.object_id, si.index_id, si.name, si.is_unique, si.is_primary_key " +
                        "FROM sys.indexes si, sysobjects so " + clause + " AND so.id=si.object_id ORDER BY si.object_id"))
                {
                    while (cr.MoveNext())
                    {
                        int tableId = cr.GetInt(0);
                        if ((currentTableSchema != null && currentTableSchema.TableId == tableId) ||
                                tableSchemas.TryGetValue(tableId, out currentTableSchema))
                        {
                            string indexName = cr.GetString(2);
                            short indexId = cr.GetShort(1);
                            bool isUnique = cr.GetBoolean(3);
                            bool isPrimaryKey = cr.GetBoolean(4);
                            // Skips nameless entries, names equal to the table name, names
                            // starting with "_WA_" and index id 255. A primary key becomes the
                            // table's PrimaryKey, other indexes are added normally, and both are
                            // registered for the column pass.
                            if (indexName != null && string.IsNullOrEmpty(indexName) == false && !indexName.Equals(currentTableSchema.Name) &&
                                !indexName.StartsWith("_WA_") && indexId != 255)
                            {
                                SqlServerIndexSchema indexSchema = new SqlServerIndexSchema(indexId, indexName, isUnique);
                                if (isPrimaryKey)
                                {
                                    currentTableSchema.PrimaryKey = indexSchema;
                                }
                                else
                                {
                                    currentTableSchema.AddIndex(indexSchema);
                                }
                                indexSchemas[tableId + "/" + indexSchema.Id] = indexSchema;
                            }
                        }
                    }
                }
                SqlServerIndexSchema currentIndexSchema = null;
                string currentIndexId = null;
                // Rows are ordered by table, index and key_ordinal, so each index receives its
                // columns in key order; currentIndexId avoids a dictionary lookup for each row of
                // the same index, and rows of indexes skipped above are passed over.
                using (UbiSqlResultSet cr = cnx.ExecuteQuery(@"SELECT sik.object_id, sik.index_id, sik.column_id " +
                        "FROM sys.index_columns sik, sysobjects so " + clause + " AND so.id=sik.object_id ORDER BY sik.object_id, sik.index_id, sik.key_ordinal"))
                {
                    while (cr.MoveNext())
                    {
                        int tableId = cr.GetInt(0);
                        int indexId = cr.GetInt(1);
                        string newIndexId = tableId + "/" + indexId;
                        if (currentIndexId == null || currentIndexId != newIndexId)
                        {
                            if (!indexSchemas.TryGetValue(newIndexId, out currentIndexSchema))
                            {
                                continue;
                            }
                            currentIndexId = newIndexId;
                        }
                        short columnId = cr.GetShort(2);
                        // column_id is matched against the colid stored as Id through the table's
                        // indexer, which returns null when no column has that id.
                        currentIndexSchema.AddColumn(((SqlServerTableSchema)currentIndexSchema.Table)[columnId]);
                    }
                }
            }
        }

        /// <summary>
        /// Carries the sysobjects id used to join columns and indexes to their table.
        /// </summary>
        private sealed class SqlServerTableSchema : SbfSqlDialect.TableSchema
        {
            internal SqlServerTableSchema(int tableId, string name)
                : base(name)
            {
                this.TableId = tableId;
            }

            internal int TableId { get; private set; }

            /// <summary>
            /// Linear search over the table's columns by catalog column id; null when none matches.
            /// </summary>
            internal SbfSqlDialect.ColumnSchema this[short columnId]
            {
                get {
                    foreach (SqlServerColumnSchema columnSchema in Columns)
                    {
                        if (columnSchema.Id == columnId)
                        {
                            return columnSchema;
                        }
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// Adds catalog details the base column schema lacks: colid, raw type id, collation and
        /// default constraint name.
        /// </summary>
        private sealed class SqlServerColumnSchema : SbfSqlDialect.ColumnSchema
        {
            internal SqlServerColumnSchema(string name, int id) : base(name)
            {
                this.Id = id;
            }

            public int Id { get; private set; }
            public override bool HasDefaultValue
            {
                // A default value exists exactly when InitFromDb recorded a default constraint
                // name.
                get { return string.IsNullOrEmpty(NameOfDefaultConstraint) == false; }
            }
            public string NameOfDefaultConstraint { get; internal set; }
            public int TypeId { get; internal set; }
            public string Collation { get; set; }

            public override string ToString()
            {
                // Appends the catalog column id to the base description.
                return base.ToString() + ", id = " + Id;
            }
        }

        /// <summary>
        /// Keeps the catalog index_id, which together with the table id forms the key linking index
        /// columns to this index.
        /// </summary>
        private sealed class SqlServerIndexSchema : SbfSqlDialect.IndexSchema
        {
            internal SqlServerIndexSchema(short id, string name, bool isUnique) : base(name, isUnique)
            {
                this.Id = id;
            }

            internal short Id { get; private set; }
            public override string ToString()
            {
                return base.ToString() + ", id = " + Id;
            }
        }

        #endregion
    }
}
