/*
 * Supplies the SQL Server Compact flavour of the SQL dialect. It builds and parses "SqlCompact:"
 * URLs that point at .sdf files, maps property types to SQL column types and back, reads table,
 * column and index metadata from the INFORMATION_SCHEMA views, and creates new database files
 * through the SqlServerCE driver. A single default instance is built lazily by Instance, and
 * construction fails unless that driver is loaded. Url, GetUrl, GetDatasource, GetDataBaseDir and
 * PatchHomeDir chain together to turn a database name into a file path. Schema reading runs the
 * column query before the index query, because index rows are attached to the tables and columns
 * collected in the first pass.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Xml;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Sql.Drivers;
using System.Configuration;

namespace Valdera.Kernel.Sql
{
    public class UbiSqlServerCompactDialect : UbiSqlServerDialect
    {
        /// <summary>
        /// Holds the default dialect created on the first read of Instance; later reads return the
        /// same object.
        /// </summary>
        private static UbiSqlServerCompactDialect _instance;

        /// <summary>
        /// Delegates with a null database name, so the URL comes from configuration or from the
        /// fallback path built in the main constructor.
        /// </summary>
        protected UbiSqlServerCompactDialect(string name, bool isSource) : this(null, name, isSource)
        {
        }

        internal override UbiSqlDialect.StringComparisonTypeEnum GetStringComparisonType()
        {
            // Tells shared query-building code to apply SQL Server CE string comparison rules.
            return StringComparisonTypeEnum.SqlServerCE;
        }

        protected UbiSqlServerCompactDialect(string dbName, string name, bool isSource)
            : base(name, isSource)
        {
            // Runs before any other setup, so no dialect object is ever built without the
            // SqlServerCE plug-in.
            if (SbfSqlDriversManager.Instance.SqlServerCE == null)
                throw new UbiException("Could not initialize SqlServcerCE plug-in");

            // A configured cache database URL takes precedence over the default file location.
            this._databaseURL = UbiConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabaseUrl, null);
            
            // The fallback puts "<dbName>.sdf" in the common application folder; for example,
            // dbName "cache" gives SqlCompact:Data Source='<CommonFolder>\cache.sdf'.
            if (string.IsNullOrEmpty(this._databaseURL))
                this._databaseURL = "SqlCompact:Data Source='" + UbiApplicationData.CommonFolder + "\\" + dbName + ".sdf'";
        }

        public static UbiSqlServerCompactDialect Instance
        {
            get
            {
                // Creates the instance on first access and caches it in the static field.
                if (_instance == null)
                    _instance = new UbiSqlServerCompactDialect("Default Sql Server Compact dialect", false);
                return _instance;
            }
        }

        public override string[] GetTableNames(UbiSqlConnection cnx)
        {
            List<string> ret = new List<string>();
            using (IDbCommand cmd = cnx.Connection.CreateCommand())
            {
                // Keeps only rows whose table_type is 'TABLE'. There is no ORDER BY, so names come
                // back in whatever order the engine returns them.
                cmd.CommandText = "select table_name from INFORMATION_SCHEMA.TABLES where table_type='TABLE'";
                using (IDataReader rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        string name = rdr.GetString(0);
                        ret.Add(name);
                    }
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Read once when the type initializes; the second argument is the value used when the
        /// configuration key is absent. The Password property returns this same value for every
        /// instance.
        /// </summary>
        private static string _password = UbiConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabasePassword, "<cache-database-password>");

        internal override void AddSqlCommandUpdateIndex(string tableName, IndexSchema sqlIndex, UbiIndex index, UbiCache cache, IList<string> sqlCommands)
        {
            // Any existing index is dropped first, unless the table update already dropped it, and
            // the create statement is then always appended. The index is therefore rebuilt, and
            // the drop must come before the create in the list so the names do not collide.
            if (sqlIndex != null && !sqlIndex.DroppedByTableUpdate)
                AddSqlCommandDropIndex(tableName, sqlIndex, sqlCommands);
            sqlCommands.Add(index.GetSqlCreateString(this, cache));
        }

        public override string GetStringTypeString(int maxLength)
        {
            // Caps the length at 4000, so 10000 gives NVARCHAR(4000) and 255 gives NVARCHAR(255).
            // VerifyColumnType checks against this same 4000 cap for raw-value domains.
            maxLength = Math.Min(4000, maxLength);
            return "NVARCHAR(" + maxLength + ")";
        }

        public override string MemoTypeString
        {
            // Memo columns become NTEXT, which InitFromDb reads back as string with the text
            // domain.
            get { return "NTEXT"; }
        }

        public override object IndexNullString
        {
            get { return null; }
        }
        public override string GetDecimalTypeString(int precision, int scale)
        {
            // For example, (18, 4) gives NUMERIC(18,4). InitFromDb reads this back as "numeric",
            // and VerifyColumnType compares its precision and scale.
            return "NUMERIC(" + precision + "," + scale + ")";
        }

        public override string GetRealTypeString(Type javaType)
        {
            // The type argument is ignored, so every real type becomes FLOAT; InitFromDb reads
            // FLOAT back as double.
            return "FLOAT";
        }

        public override void FillBytesParameter(IDbDataParameter parameter)
        {
            // Binary parameters get Size 0 rather than a fixed length.
            parameter.DbType = DbType.Binary;
            parameter.Size = 0;
        }

        /// <summary>
        /// Returns true when an existing column can hold the property's domain. With forceFix off,
        /// matching types are enough; length and scale are checked only when SbfCacheConfigContainer.ExtFixColumns
        /// is set.
        /// </summary>
        protected internal override bool VerifyColumnType(ColumnSchema dataColumn, UbiDomain propDomain, bool forceFix)
        {
            Type dataDbType = dataColumn.DataType;
            Type propDomainType = propDomain.Type;
            // A Nullable<T> property is compared by T, so a decimal? property matches a numeric
            // column just as decimal does.
            if (propDomain.IsNullable)
            {
                if (propDomainType.IsGenericType)
                {
                    propDomainType = propDomainType.GetGenericArguments()[0];
                }
            }

            // When the types match exactly, the result is true unless the length or scale checks
            // below fail.
            if (dataDbType == propDomainType)
            {
                // Also verify length and scale if needed
                if (SbfCacheConfigContainer.ExtFixColumns)
                {
                    if (dataDbType == typeof(string)
                         && propDomainType == typeof(string))
                    {
                        // A raw-value domain on a column of length 4000, the cap
                        // GetStringTypeString applies, is accepted whatever its StorageSize.
                        if ((propDomain is UbiVariant.RawValueDomain) && (dataColumn.MaxLength == 4000)) return true;
                        // A MaxLength of zero or less, as with columns that never had one set,
                        // skips the check. Otherwise, a 100-length column for a domain of size 50
                        // returns false.
                        if (dataColumn.MaxLength != propDomain.StorageSize && dataColumn.MaxLength > 0)
                            return false;
                    }
                    if (dataDbType == typeof(decimal)
                        && propDomainType == typeof(decimal))
                    {
                        int? precision = dataColumn.DecimalPrecision;
                        int? scale = dataColumn.DecimalScale;
                        UbiDecimal.Domain decimalDomain = (UbiDecimal.Domain)propDomain;
                        // A null precision or scale skips that comparison. Otherwise, a
                        // NUMERIC(18,2) column for a domain with scale 4 returns false.
                        if (((scale != null) && (scale.Value != decimalDomain.Scale))
                            || ((precision != null) && (precision.Value != decimalDomain.Precision)))
                            return false;
                    }
                }
                return true;
            }
            else
            {
                // Domain based verification (dataType has the same storage type as domain type)
                if (dataDbType == typeof(System.DateTime))
                {
                    // The branches below accept columns whose CLR type differs from the property
                    // type but stores it: DateTime holds UbiDate and UbiTimestamp, int holds
                    // UbiTime, short holds bool, double holds float, byte holds sbyte, and string
                    // holds XmlDocument.
                    if (propDomainType == typeof(UbiDate))
                        return true;
                    if (propDomainType == typeof(UbiTimestamp))
                        return true;
                }
                else if (dataDbType == typeof(int))
                {
                    if (propDomainType == typeof(UbiTime))
                        return true;
                }
                else if (dataDbType == typeof(short))
                {
                    if (propDomainType == typeof(bool))
                        return true;
                }
                else if (dataDbType == typeof(double))
                {
                    if (propDomainType == typeof(float))
                        return true;
                }
                else if (dataDbType == typeof(byte))
                {
                    if (propDomainType == typeof(sbyte))
                        return true;
                }
                else if (dataDbType == typeof(string))
                {
                    if (propDomainType == typeof(XmlDocument))
                        return true;
                }
                // Any other pair of differing types is reported as a mismatch.
                return false;
            }
        }

        public static string PatchHomeDir(string dir)
        {
            // Null or empty input gives null. Otherwise "%%HOME_DIR%%\db" becomes
            // "<ParentInstallationFolder>\db".
            if (string.IsNullOrEmpty(dir))
                return null;
            else
                return dir.Replace("%%HOME_DIR%%", UbiApplicationData.ParentInstallationFolder);
        }

        public static string GetDataBaseDir(string serverName)
        {
            string dir;

            // A non-empty serverName is used as the directory itself. Without one, the directory
            // comes from configuration and is null when that key is unset.
            if (!string.IsNullOrEmpty(serverName))
                dir = serverName;
            else
            {
                string configServer = UbiConfiguration.GetStringValue(UbiConfigurationKeys.CacheSqlServerCompactDataBasesDir, null);
                dir = PatchHomeDir(configServer);
            }
            return dir;
        }

        internal override string GetPrefixForUrl()
        {
            return "SqlCompact";
        }

        public static string GetDataBaseFile(string dataBaseName)
        {
            // For example, "orders" gives "orders.sdf".
            return string.Format("{0}.sdf", dataBaseName);
        }

        public static string GetDatasource(string serverName, string databaseName,  bool forConnectionString)
        {
            // Joins the directory and the file name, so ("C:\data", "orders") gives
            // "C:\data\orders.sdf".
            string ret = string.Format("{0}\\{1}", GetDataBaseDir(serverName), GetDataBaseFile(databaseName));
            // Doubles single quotes so the path can sit inside a single-quoted DataSource value;
            // "C:\o'b" becomes "C:\o''b". File-system callers pass false to keep the raw path.
            return forConnectionString ? ret.Replace("'", "''") : ret;
        }

        public override string GetUrl(string serverName, string databaseName)
        {
            // Produces, for example, SqlCompact:DataSource='C:\data\orders.sdf'. Url and
            // ParseDatabaseUrl recognise both "DataSource" and "Data Source".
            return string.Format("{0}:DataSource='{1}'", GetPrefixForUrl(), GetDatasource(serverName, databaseName, true));
        }

        public override void ParseDatabaseUrl(string databaseUrl, SbfSqlConnectionInfo connectionInfo)
        {
            // Splits the URL into ';'-separated entries and each entry on '='. An entry that does
            // not yield exactly two non-empty pieces, such as one whose value contains '=', is
            // skipped.
            string[] parts = databaseUrl.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string part in parts)
            {
                string[] keyAndValue = part.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                if (keyAndValue.Length != 2)
                    continue;
                // Strips everything up to the first ':' in the key, so "SqlCompact:Data Source" is
                // compared as "Data Source".
                int pos = keyAndValue[0].IndexOf(":");
                if (pos >= 0)
                {
                    keyAndValue[0] = keyAndValue[0].Substring(pos + 1);
                }

                if (keyAndValue[0].Trim().Equals("Data Source", StringComparison.InvariantCultureIgnoreCase)
                    || keyAndValue[0].Trim().Equals("DataSource", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Only whitespace is trimmed, so a quoted value keeps its quotes in DbName.
                    // The first matching entry wins; if none matches, DbName is left unchanged.
                    connectionInfo.DbName = keyAndValue[1].Trim();
                    return;
                }
            }
        }

        public override ConnectionStringSettings BuildConnectionStringSettings(string name, SbfSqlConnectionInfo connectionInfo)
        {
            // The URL is parsed only when the server or the name is missing, and parsing fills
            // only DbName.
            if (string.IsNullOrEmpty(connectionInfo.DbServer) || string.IsNullOrEmpty(connectionInfo.DbName))
            {
                ParseDatabaseUrl(connectionInfo.Url, connectionInfo);
            }
            // Produces "Data Source=<DbName>;Password='<Password>'" from the connection info.
            ConnectionStringSettings connectionString = new ConnectionStringSettings(name,
               "Data Source=" + connectionInfo.DbName + ";" +
               "Password='" + connectionInfo.Password + "'");
            // Fixes the provider to the SqlServerCe connection type, whatever the connection info
            // says.
            connectionString.ProviderName =
                "System.Data.SqlServerCe.SqlCeConnection, System.Data.SqlServerCe, Version=3.5.1.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91";
            return connectionString;
         }

        private string _databaseURL;

        public override string Url
        {
            get
            {
                // With an empty base URL, the URL from configuration or the constructor fallback
                // is used.
                string databaseUrl = base.Url;
                if (string.IsNullOrEmpty(databaseUrl))
                    return this._databaseURL;
                else if (databaseUrl.ToUpper().Contains("DATASOURCE") || databaseUrl.ToUpper().Contains("DATA SOURCE"))
                    return databaseUrl;
                else
                {
                    // A base URL with no data source is searched for a "Database=name" entry,
                    // compared case-insensitively.
                    databaseUrl = databaseUrl.Replace("SqlCompact:", "");

                    string[] parts = databaseUrl.Split(';');
                    foreach (string part in parts)
                    {
                        string[] keyAndVal = part.Split('=');
                        if (keyAndVal.Length == 2)
                        {
                            // For example, "SqlCompact:Database=orders" becomes GetUrl(null,
                            // "orders"), that is, DataSource='<configured dir>\orders.sdf'.
                            if (keyAndVal[0].ToUpper() == "DATABASE")
                                return this.GetUrl(null, keyAndVal[1]);
                        }
                    }
                    // With no Database entry, falls back to the configured or default URL.
                    return this._databaseURL;
                }
            }
        }

        public override string Password
        {
            get { return _password; }
        }

        private sealed class SqlServerCompactSchema : DbSchema
        {
            private static string _getColumnKey(string tableName, string columnName)
            {
                // Builds a key such as "Orders/Id" that is unique per table and column; the index
                // pass uses it to find ColumnSchema objects.
                return tableName + "/" + columnName;
            }

            internal override void InitFromDb(UbiSqlConnection cnx, string dbSchemaName, string filter)
            {
                string currentDbName = cnx.Connection.Database;

                // Ordering by table and then ordinal position keeps each table's rows together,
                // which the table-change check below relies on.
                string sql = "SELECT Table_Name, Column_Name, Is_Nullable, Data_Type, " +
                             "Character_Maximum_Length, Numeric_Precision, Numeric_Scale FROM " +
                             "information_schema.Columns " +
                             "ORDER BY Table_Name, Ordinal_Position";
                TableSchema currentTable = null;
                // read columns
                List<ColumnSchema> missedColumns = new List<ColumnSchema>();
                Dictionary<string, TableSchema> tables = new Dictionary<string, TableSchema>();
                Dictionary<string, ColumnSchema> columns = new Dictionary<string, ColumnSchema>();

                using (UbiSqlResultSet rs = cnx.ExecuteQuery(sql))
                {
                    while (rs.MoveNext())
                    {
                        String tableName = rs.GetString(0);
                        // A new TableSchema is started only when the table name changes, so a
                        // table that appeared twice in non-contiguous rows would be split.
                        if (currentTable == null || tableName != currentTable.Name)
                        {
                            currentTable = new TableSchema(tableName);
                            this.AddTable(currentTable);
                            tables[tableName] = currentTable;
                        }
                        string columnName = rs.GetString(1);
                        ColumnSchema column = new ColumnSchema(columnName);
                        // The column is registered before its type is resolved, so indexes can
                        // still reference columns whose type was deferred.
                        columns[_getColumnKey(tableName, columnName)] = column;

                        currentTable.AddColumn(column);
                        // Only "YES", in any case, marks the column nullable; any other value
                        // makes it non-nullable.
                        column.IsNullable = string.Equals(rs.GetString(2), "YES", StringComparison.InvariantCultureIgnoreCase);

                        string type = rs.GetString(3);

                        if (type == "nvarchar")
                        {
                            column.DataType = typeof(string);
                            column.MaxLength = rs.GetInt(4);
                            column.SetDomain(UbiDomain.CodeString);
                        }
                        else if (type == "tinyint")
                        {
                            column.DataType = typeof(byte);
                            // tinyint, smallint, int and bigint all get the short code domain but
                            // keep distinct CLR types.
                            column.SetDomain(UbiDomain.CodeShort);
                        }
                        else if (type == "smallint")
                        {
                            column.DataType = typeof(short);
                            column.SetDomain(UbiDomain.CodeShort);
                        }
                        else if (type == "int")
                        {
                            column.DataType = typeof(int);
                            column.SetDomain(UbiDomain.CodeShort);
                        }
                        else if (type == "bigint")
                        {
                            column.DataType = typeof(long);
                            column.SetDomain(UbiDomain.CodeShort);
                        }
                        else if (type == "ntext")
                        {
                            column.DataType = typeof(string);
                            column.SetDomain(UbiDomain.CodeText);
                        }
                        else if (type == "numeric")
                        {
                            column.DataType = typeof(decimal);
                            column.DecimalPrecision = rs.GetInt(5);
                            column.DecimalScale = rs.GetInt(6);
                            column.SetDomain(UbiDomain.CodeDecimal);
                        }
                        else if (type == "float")
                        {
                            column.DataType = typeof(double);
                            // FLOAT also records precision and scale and gets the decimal domain,
                            // while its CLR type is double.
                            column.DecimalPrecision = rs.GetInt(5);
                            column.DecimalScale = rs.GetInt(6);
                            column.SetDomain(UbiDomain.CodeDecimal);
                        }
                        else if (type == "uniqueidentifier")
                        {
                            column.DataType = typeof(Guid);
                            column.SetDomain(UbiDomain.CodeGuid);
                        }
                        else if (type == "datetime")
                        {
                            column.DataType = typeof(System.DateTime);
                            column.SetDomain(UbiDomain.CodeDateTime);
                        }
                        else if (type == "image")
                        {
                            column.DataType = typeof(byte[]);
                            column.SetDomain(UbiDomain.CodeBinary);
                        }
                        else
                        {
                            // Unrecognised types are logged and deferred to the per-column
                            // fallback below.
                            UbiLog.Error("READ_DB_SCHEMA", "Type of column '" + column.Table.Name + "'.'" + column.Name + "' could not be resolved, will try long method");
                            missedColumns.Add(column);
                        }
                    }
                }

                foreach (ColumnSchema column in missedColumns)
                {
                    // Each deferred column is resolved only after the column result set has been
                    // disposed.
                    this.OldColumnDataTypeRetrieval(cnx, column);
                }

                // Read indexes
                sql = "SELECT table_name, index_name, primary_key, [unique], column_name FROM " +
                     "information_schema.indexes ORDER BY table_name, index_name, ordinal_position";

                // Index rows are ordered by table, index and column position, so a change in the
                // "table@index" key marks the start of a new index.
                string currenttableNameAndIndex = null;
                currentTable = null;
                IndexSchema currentIndex = null;
                using (UbiSqlResultSet rs = cnx.ExecuteQuery(sql))
                {
                    while (rs.MoveNext())
                    {
                        String tableName = rs.GetString(0);
                        String indexName = rs.GetString(1);
                        // Flags are read as ints: 1 means true and any other value false.
                        bool isPK = rs.GetInt(2) == 1;
                        bool unique = rs.GetInt(3) == 1;
                        String columnName = rs.GetString(4);
                        String tableNameAndIndex = tableName + "@" + indexName;
                        if (tableNameAndIndex != currenttableNameAndIndex)
                        {
                            if (currentTable == null || currentTable.Name != tableName)
                            {
                                // A table missing from the column pass is logged and its row
                                // skipped. Because the marker is not updated, every row of that
                                // index is skipped the same way.
                                if (!tables.TryGetValue(tableName, out currentTable))
                                {
                                    UbiLog.Error("READ_DB_SCHEMA", "Table '" + tableName + "' is not defined, while reading index '" + indexName + "'");
                                    continue;
                                }
                            }
                            currentIndex = new IndexSchema(indexName, unique);
                            // A primary-key index is stored as the table's PrimaryKey instead of
                            // joining its list of indexes.
                            if (isPK)
                                currentTable.PrimaryKey = currentIndex;
                            else
                                currentTable.AddIndex(currentIndex);
                            currenttableNameAndIndex = tableNameAndIndex;
                        }
                        ColumnSchema column;
                        // An unknown column is logged and skipped, while the index keeps its other
                        // columns.
                        if (!columns.TryGetValue(_getColumnKey(tableName, columnName), out column))
                        {
                            UbiLog.Error("READ_DB_SCHEMA", "Column '" + tableName + "." + columnName + "' is not defined, while reading index '" + indexName + "'");
                            continue;
                        }
                        currentIndex.AddColumn(column);
                    }
                }
            }
        }

        protected internal override DbSchema CreateEmptyDatabaseSchema()
        {
            // Returns the schema object whose InitFromDb reads the metadata described above.
            return new SqlServerCompactSchema();
        }

        protected internal override Exception TestConnection(UbiSqlConnection connection)
        {
            // Uses a select against the engine's __sysobjects catalog as the connection probe.
            return TestConnection(connection, "SELECT * FROM __sysobjects");
        }

        protected internal override string GetSelectLimitClause(long limit)
        {
            // For example, limit 10 gives "TOP (10) ", with a trailing space so the select list
            // can follow directly.
            return "TOP (" + limit + ") ";
        }

        internal override string GetSqlFromClause(string tableName, bool withlock)
        {
            // The withlock flag is ignored, and no table hint is emitted.
            return "FROM " + tableName;
        }

        public override void InitConnection(UbiSqlConnection cnx)
        {
            base.InitConnection(cnx);
        }

        public override bool SupportsTimeoutSettings
        {
            get
            {
                // Tells callers that this engine does not take command timeout settings.
                return false;
            }
        }

        /// <summary>
        /// Menthod to create a new database (sql server compact) and return the connection url
        /// </summary>
        /// <param name="serverName">the server NAme (or "" if we are using attach method)</param>
        /// <param name="dbName">database name</param>
        /// <param name="adminLogin">login of the administrator</param>
        /// <param name="adminPwd">password of the administrator</param>
        /// <returns>the connection url to access to the DB</returns>
        public override string CreateDataBase(string serverName, string dbName, string adminLogin, string adminPwd, bool errorIfExists)
        {
            // The unescaped path is used for the file-system checks; the quote-escaped form is
            // built separately for the connection string.
            string datasource = GetDatasource(serverName, dbName, false);
            if (File.Exists(datasource))
            {
                // With errorIfExists set, an existing file is an error. Otherwise the file is
                // deleted, and any failure to delete is reported as a UbiException without the
                // underlying exception.
                if(errorIfExists)
                   throw new UbiException("Can't create db '" + datasource + "', the file already exists");
                try
                {
                    File.Delete(datasource);
                }
                catch
                {
                    throw new UbiException("Can't create db '" + datasource + "', the file already exists and can't be deleted");
                }
            }
            string dataSourceConnection = GetDatasource(serverName, dbName, true);
            // The connection string quotes the data source in single quotes and the admin password
            // in double quotes, and sets LCID to a fixed value.
            string createConnectionString = "Data Source='" + dataSourceConnection + "'; LCID=4105; Password=\"" + adminPwd + "\"";
            SbfSqlDriversManager.Instance.SqlServerCE.CreateDataBase(createConnectionString);
            // The returned URL uses an unquoted "Data Source=" entry, which Url and
            // ParseDatabaseUrl both recognise.
            return "SqlCompact:Data Source=" + dataSourceConnection;
        }
    }
}
