/*
 * Adapts the shared Microsoft SQL dialect to SQL Server Compact, where each database is a single
 * .sdf file opened through a driver plug-in. It turns server and database names into a file path
 * and a "SqlCompact:" URL, and reads the data source back out of connection strings. It maps
 * domain types to Compact column types and checks live columns against domains. It also reads the
 * existing schema from INFORMATION_SCHEMA into a DbSchema. The default URL is fixed in the
 * constructor, while Url resolves whatever base.Url holds at call time, falling back to that
 * default.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Security;
using System.Text;
using System.Xml;
using Sage.Common.Tools.Base;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql.Drivers;

namespace Valdera.Kernel.Sql
{
    /// <summary>
    /// Most members override the Microsoft SQL base with Compact-specific SQL, types or connection
    /// handling; the static helpers build file paths and URLs without needing an instance.
    /// </summary>
    public class SbfSqlServerCompactDialect : SbfMicrosoftSqlDialect
    {
        /// <summary>
        /// Built lazily by Instance; there is no locking around the null check.
        /// </summary>
        private static SbfSqlServerCompactDialect _instance;

        /// <summary>
        /// Fallback URL returned by Url when base.Url gives nothing usable; set once in the
        /// constructor.
        /// </summary>
        private readonly string _databaseURL;

        protected SbfSqlServerCompactDialect(string name) : this(null, name)
        {

        }

        /// <summary>
        /// Delegates to the two-string constructor with a null database name; isSource is not
        /// passed on.
        /// </summary>
        protected SbfSqlServerCompactDialect(string name, bool isSource) : this(null, name)
        {
        }

        /// <summary>
        /// Compact reports that it works through one shared connection rather than a connection per
        /// operation.
        /// </summary>
        public override bool UseSingletonConnection
        {
            get { return true; }
        }

        internal override StringComparisonTypeEnum GetStringComparisonType()
        {
            return StringComparisonTypeEnum.SqlServerCE;
        }

        /// <summary>
        /// Fails immediately if the SqlServerCE driver plug-in did not load, so later driver calls
        /// such as SetDbTypeForMemo and CreateDataBase can assume it exists.
        /// </summary>
        protected SbfSqlServerCompactDialect(string dbName, string name) : base(name)
        {
            if (SbfSqlDriversManager.Instance.SqlServerCE == null)
                throw new UbiException("Could not initialize SqlServerCE plug-in");

            // A database URL already held by the cache wins; the default file in the common folder
            // is used only when that is null or empty.
            _databaseURL = UbiCache.DatabaseUrl;
            if (string.IsNullOrEmpty(_databaseURL))
            {
                _databaseURL = "SqlCompact:Data Source='" + UbiApplicationData.CommonFolder + "\\" + dbName + ".sdf'";
            }
        }

        /// <summary>
        /// Created on first access through the one-argument constructor, so the database name is
        /// null and the default URL relies on UbiCache.DatabaseUrl.
        /// </summary>
        public static SbfSqlServerCompactDialect Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new SbfSqlServerCompactDialect("Default Sql Server Compact dialect");
                return _instance;
            }
        }
        
        /// <summary>
        /// Lists user tables only, because the filter table_type='TABLE' leaves out system and view
        /// entries; the reader is disposed even if reading fails.
        /// </summary>
        public override string[] GetTableNames(UbiSqlConnection cnx)
        {
            List<string> tableNames = new List<string>();
            using (IDataReader rs = cnx.ExecuteReader("select table_name from INFORMATION_SCHEMA.TABLES where table_type='TABLE'"))
            {
                while (rs.Read())
                {
                    string value = rs.GetString(0);
                    tableNames.Add(value);
                }
            }

            return tableNames.ToArray();
        }

        /// <summary>
        /// Drops the existing index first unless the table update already removed it, then
        /// recreates it, so both commands run in that order.
        /// </summary>
        internal override void AddSqlCommandUpdateIndex(string tableName, IndexSchema sqlIndex, UbiIndex index, UbiCache cache, IList<string> sqlCommands)
        {
            if (sqlIndex != null && !sqlIndex.DroppedByTableUpdate)
                AddSqlCommandDropIndex(tableName, sqlIndex, sqlCommands);
            sqlCommands.Add(index.GetSqlCreateString(this, cache));
        }

        /// <summary>
        /// Column width is capped at 4000: a request for 5000 yields "NVARCHAR(4000)", while 255
        /// yields "NVARCHAR(255)".
        /// </summary>
        public override string GetStringTypeString(int maxLength)
        {
            maxLength = Math.Min(4000, maxLength);
            return "NVARCHAR(" + maxLength + ")";
        }

        /// <summary>
        /// Unicode strings share the plain string mapping because NVARCHAR is already Unicode.
        /// </summary>
        internal override string GetUnicodeStringTypeString(int maxLength)
        {
            return GetStringTypeString(maxLength);
        }

        /// <summary>
        /// Memo domains get the driver's memo type only when the SqlCeUbiMemoAsNText setting is on;
        /// all other strings follow the base dialect.
        /// </summary>
        protected internal override void FillStringParameter(IDbDataParameter parameter, UbiString.Domain domain)
        {
            if (domain is UbiMemo.Domain && SbfCacheConfigContainer.SqlCeUbiMemoAsNText)
                SbfSqlDriversManager.Instance.SqlServerCE.SetDbTypeForMemo(parameter);
            else
                base.FillStringParameter(parameter, domain);
        }

        public override string MemoTypeString
        {
            get { return "NTEXT"; }
        }

        public override object IndexNullString
        {
            get { return null; }
        }

        public override string GetDecimalTypeString(int precision, int scale)
        {
            return "NUMERIC(" + precision + "," + scale + ")";
        }

        public override string GetRealTypeString(Type javaType)
        {
            return "FLOAT";
        }

        /// <summary>
        /// Size 0 is set together with DbType.Binary, leaving the length unfixed for any byte array
        /// value.
        /// </summary>
        public override void FillBytesParameter(IDbDataParameter parameter)
        {
            parameter.DbType = DbType.Binary;
            parameter.Size = 0;
        }

        /// <summary>
        /// Get the column type from the data base we can found in the database meta-schema
        /// and compare with the column type we should have
        /// </summary>
        /// <param name="dataColumn">Column type we can found in the database meta-schema</param>
        /// <param name="propDomain">Column type we should have</param>
        /// <param name="forceFix">Not used by this dialect</param>
        /// <returns>TRUE if types are compatibles, FALSE otherwise</returns>
        protected internal override bool VerifyColumnType(ColumnSchema dataColumn, UbiDomain propDomain, bool forceFix)
        {
            // Compares the CLR type read from the database schema with the domain's type,
            // unwrapping Nullable first, so an int? domain is checked as int.
            Type type = dataColumn.DataType;
            Type domainType = propDomain.Type;
            if (propDomain.IsNullable && domainType.IsGenericType)
                domainType = domainType.GetGenericArguments()[0];
            if (type == domainType)
            {
                // Length and precision checks run only when ExtFixColumns is set; otherwise an
                // identical CLR type is enough.
                if (SbfCacheConfigContainer.ExtFixColumns)
                {
                    // Domain de type UbiString/UbiMemo ou string et le type du champ en base
                    // est égal à la longueur du string du domaine ou la longueur du domaine est supérieure à 4000
                    if (type == typeof(string) && domainType == typeof(string))
                    {
                        // A raw value domain matches when the column holds its length capped at
                        // 4000: MaxLength 5000 matches a column of 4000, MaxLength 100 needs
                        // exactly 100.
                        UbiVariant.RawValueDomain rawDomain = propDomain as UbiVariant.RawValueDomain;
                        if (rawDomain != null)
                        {
                            int maxLength = rawDomain.MaxLength;
                            if (dataColumn.MaxLength == Math.Min(maxLength, 4000))
                                return true;
                        }
                        // Otherwise a positive column length must equal the domain's StorageSize;
                        // a length of zero or less is not compared.
                        if (dataColumn.MaxLength != propDomain.StorageSize &&  dataColumn.MaxLength > 0)
                                return false;
                    }

                    if (type == typeof(Decimal) && domainType == typeof(Decimal))
                    {
                        int? precision = dataColumn.DecimalPrecision;
                        int? scale = dataColumn.DecimalScale;
                        UbiDecimal.Domain domain = (UbiDecimal.Domain)propDomain;
                        // Precision and scale are compared only when the schema reported them, so
                        // a NUMERIC(18,2) column fails a domain of scale 4.
                        if (scale != null && scale.Value != domain.Scale || precision != null && precision.Value != domain.Precision)
                            return false;
                    }
                }
                return true;
            }
            // Types differ, so the fallback accepts only the storage substitutions this dialect
            // uses; any other pairing returns false.
            if (type == typeof(System.DateTime))
            {
                // no date or time or timestamp in sql compact: those are handled as DateTime
                if (domainType == typeof(UbiDate))
                    return true;
                if (domainType == typeof(UbiTimestamp))
                    return true;
            }
            else if (type == typeof(Int32))
            {
                //conversion time ? no, because UbiTime is init with seconds in the days, this is not a sql time
                if (domainType == typeof(UbiTime))
                    return true;
            }
            else if (type == typeof(Int16))
            {
                if (domainType == typeof(Boolean))
                    return true;
            }
            else if (type == typeof(Double))
            {
                if (domainType == typeof(Single))
                    return true;
            }
            else if (type == typeof(Byte))
            {
                if (domainType == typeof(SByte))
                    return true;
            }
            else if (type == typeof(String))
            {
                if (domainType == typeof(XmlDocument))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null for a null or empty directory; otherwise replaces each %%HOME_DIR%% marker
        /// with the parent installation folder.
        /// </summary>
        public static string PatchHomeDir(string dir)
        {
            if (string.IsNullOrEmpty(dir))
                return null;
            return dir.Replace("%%HOME_DIR%%", UbiApplicationData.ParentInstallationFolder);
        }

        /// <summary>
        /// A non-empty server name is used as the directory as it stands; only otherwise is the
        /// configured SqlCompactDatabaseDir read and patched.
        /// </summary>
        public static string GetDataBaseDir(string serverName)
        {
            string result;
            if (!string.IsNullOrEmpty(serverName))
                result = serverName;
            else
            {
                string cfgDir = SbfSqlConfigContainer.SqlCompactDatabaseDir;
                result = PatchHomeDir(cfgDir);
            }
            return result;
        }

        internal override string GetPrefixForUrl()
        {
            return "SqlCompact";
        }

        public static string GetDataBaseFile(string dataBaseName)
        {
            return dataBaseName + ".sdf";
        }

        /// <summary>
        /// Joins the directory with "&lt;name&gt;.sdf"; for connection strings each single quote is
        /// doubled so the value can sit inside '...'. Example: "it's" becomes "it''s". Path.Combine
        /// throws when the directory resolves to null.
        /// </summary>
        public static string GetDatasource(string serverName, string databaseName, bool forConnectionString)
        {
            string datasource = Path.Combine(GetDataBaseDir(serverName),
                GetDataBaseFile(databaseName));
            if (forConnectionString)
                return datasource.Replace("'", "''");
            return datasource;
        }

        /// <summary>
        /// Example: directory "C:\Data" and database "Sales" give
        /// "SqlCompact:DataSource='C:\Data\Sales.sdf'".
        /// </summary>
        public override string GetUrl(string serverName, string databaseName)
        {
            return GetPrefixForUrl() + ":DataSource='" + GetDatasource(serverName, databaseName, true) + "'";
        }

        public override void ParseDatabaseUrl(string databaseUrl, SbfSqlConnectionInfo connectionInfo)
        {
            // Splits on ';' and then on '='; a pair whose value itself contains '=' has more than
            // two parts and is skipped.
            string[] elements = databaseUrl.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string eltStr in elements)
            {
                string[] elt = eltStr.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                if (elt.Length == 2)
                {
                    // Strips everything up to the first ':', so the "SqlCompact:" prefix does not
                    // hide the key.
                    int c = elt[0].IndexOf(":");
                    if (c >= 0)
                        elt[0] = elt[0].Substring(c + 1);
                    if (elt[0].Trim().Equals("Data Source", StringComparison.InvariantCultureIgnoreCase) || elt[0].Trim().Equals("DataSource", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Takes the first Data Source or DataSource entry, trimmed but with any
                        // quotes kept: "SqlCompact:DataSource='C:\Data\Sales.sdf'" sets DbName to
                        // "'C:\Data\Sales.sdf'". If no entry matches, connectionInfo is left
                        // unchanged.
                        connectionInfo.DbName = elt[1].Trim();
                        return;
                    }
                }
            }
            return;
        }

        public override ConnectionStringSettings BuildConnectionStringSettings(string name, SbfSqlConnectionInfo connectionInfo)
        {
            // The URL is parsed only when DbServer or DbName is missing; ParseDatabaseUrl fills
            // DbName alone.
            if (string.IsNullOrEmpty(connectionInfo.DbServer) || string.IsNullOrEmpty(connectionInfo.DbName))
                ParseDatabaseUrl(connectionInfo.Url, connectionInfo);
            ConnectionStringSettings css = new ConnectionStringSettings(name, "Data Source=" + connectionInfo.DbName + ";Password='" + (connectionInfo.Password != null ? connectionInfo.Password.ToString() : null) + "'");
            // Names the SqlServerCe connection type by its full assembly-qualified name for
            // whatever code reads ProviderName.
            css.ProviderName = "System.Data.SqlServerCe.SqlCeConnection, System.Data.SqlServerCe, Version=3.5.1.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91";
            return css;
        }

        public override string Url
        {
            get
            {
                // Resolution order: an empty base value gives the constructor default, a value
                // naming a data source is returned unchanged, and a "Database=" entry is rebuilt
                // into a file URL.
                string url = base.Url;
                // base.Url : returns connection string source given by OnCreateBackupPoint function or other
                // or a legacy string url
                if (string.IsNullOrEmpty(url))
                    return _databaseURL;

                // The data source check ignores case; any text containing either spelling of the
                // key is returned unchanged.
                if (url.ToUpper().Contains("DATASOURCE") || url.ToUpper().Contains("DATA SOURCE"))
                    return url;
                // Example: "SqlCompact:Database=Sales" becomes "Database=Sales", and its value
                // gives GetUrl(null, "Sales") under the configured directory.
                url = url.Replace("SqlCompact:", "");
                string[] components = url.Split(new[] { ';' });
                foreach (string c in components)
                {
                    string[] values = c.Split(new[] { '=' });
                    // Key matching ignores case but not surrounding spaces, so " Database=Sales"
                    // is not recognised.
                    if (values.Length == 2 && values[0].ToUpper() == "DATABASE")
                    {
                        return GetUrl(null, values[1]);
                    }
                }
                // Cas très rare, quand on n'a pas de valeur DataSource et pas de Database mais une valeur par défaut
                // passée en paramètre à la cache dans le fichier de config Kernel.config par exemple
                return _databaseURL;
            }
        }

        public override SecureString Password
        {
            get { return SbfSqlConfigContainer.SqlCompactPassword; }
        }

        protected internal override DbSchema CreateEmptyDatabaseSchema()
        {
            return new SqlServerCompactSchema();
        }

        /// <summary>
        /// A query on __sysobjects serves as the connection probe; the base overload receives the
        /// query and returns the resulting exception, if any.
        /// </summary>
        protected internal override Exception TestConnection(UbiSqlConnection connection)
        {
            return TestConnection(connection, "SELECT * FROM __sysobjects");
        }

        /// <summary>
        /// Example: a limit of 10 gives "TOP (10) ".
        /// </summary>
        protected internal override string GetSelectLimitClause(long limit)
        {
            // MsSqlCompact uses a different way than Sql Server to limit result (SELECT TOP n)
            return "TOP (" + limit + ") ";
        }

        /// <summary>
        /// Returns the bare table name; the distributed cache and lock flags add nothing here.
        /// </summary>
        internal override string GetSqlFromClause(bool useDistributedCache, string tableName, bool withlock)
        {
            return tableName;
        }

        public override void InitConnection(UbiSqlConnection cnx)
        {
            base.InitConnection(cnx);
        }

        /// <summary>
        /// Reports no support for timeout settings.
        /// </summary>
        public override bool SupportsTimeoutSettings
        {
            get { return false; }
        }

        /// <summary>
        /// Create a new DataBase on the SQL compact plateform, using the given parameters
        /// </summary>
        /// <param name="serverName">is ignored in compact DB case</param>
        /// <param name="dbName">the (data source) name of the SQL compact db</param>
        /// <param name="adminLogin">is ignored in compact DB case</param>
        /// <param name="adminPwd"></param>
        /// <param name="errorIfExists">boolean parameter telling if the process</param>
        /// <returns>the URI to the database, or an error if something went wrong</returns>
        public override string CreateDataBase(string serverName, string dbName, string adminLogin, SecureString adminPwd, bool errorIfExists)
        {
            // The unescaped path is used for file checks; the quote-doubled form is built
            // separately for the connection string.
            string fileName = GetDatasource(serverName, dbName, false);
            // An existing file either raises an error or is deleted first, depending on
            // errorIfExists; a failed delete is reported as an error.
            if (File.Exists(fileName))
                if (errorIfExists)
                    throw new UbiException("Can't create db '" + fileName + "', the file already exists");
                else
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch
                    {
                        throw new UbiException("Can't create db '" + fileName + "', the file already exists and can't be deleted");
                    }
            string dataSource = GetDatasource(serverName, dbName, true);
            // The data source is single-quoted and the password double-quoted inside the
            // connection string handed to the driver.
            string connectionString = "Data Source='" + dataSource + "'; LCID=4105; Password=\"" + adminPwd.ConvertToUnsecureString() + "\"";
            SbfSqlDriversManager.Instance.SqlServerCE.CreateDataBase(connectionString);
            // The returned URL uses the "Data Source" spelling without quotes, which
            // ParseDatabaseUrl and Url both recognise.
            return "SqlCompact:Data Source=" + dataSource;
        }

        private sealed class SqlServerCompactSchema : DbSchema
        {
            /// <summary>
            /// Column lookups are keyed as "table/column", for example "Orders/Id", so equal column
            /// names in different tables stay apart.
            /// </summary>
            private static string GetColumnKey(string tableName, string columnName)
            {
                return tableName + "/" + columnName;
            }

            /// <summary>
            /// Reads columns and then indexes in two passes; the first pass fills the table and
            /// column catalogs that the second uses to attach indexes to known tables and columns.
            /// </summary>
            internal override void InitFromDb(UbiSqlConnection cnx, string schemaName, string filter)
            {
                string sql = "SELECT Table_Name, Column_Name, Is_Nullable, " +
                             "Data_Type, Character_Maximum_Length, Numeric_Precision, Numeric_Scale " +
                             "FROM information_schema.Columns ORDER BY Table_Name, Ordinal_Position";
                TableSchema cts = null;
                List<ColumnSchema> unkonwnColumns = new List<ColumnSchema>();
                Dictionary<string, TableSchema> tableCatalog = new Dictionary<string, TableSchema>();
                Dictionary<string, ColumnSchema> columnCatalog = new Dictionary<string, ColumnSchema>();
                using (UbiSqlResultSet rs = cnx.ExecuteQuery(sql))
                {
                    // Rows come ordered by table, so a new TableSchema starts whenever the table
                    // name changes, and columns are added in ordinal order.
                    while (rs.MoveNext())// read the full result set
                    {
                        string tableName = rs.GetString(0);
                        if (cts == null || tableName != cts.Name)
                        {
                            cts = new TableSchema(tableName);
                            AddTable(cts);
                            tableCatalog[tableName] = cts;
                        }

                        string columnName = rs.GetString(1);
                        ColumnSchema column = new ColumnSchema(columnName);
                        columnCatalog[GetColumnKey(tableName, columnName)] = column;
                        cts.AddColumn(column);

                        // Nullability is true only when the schema says "YES", in any case.
                        column.IsNullable = string.Equals(rs.GetString(2), "YES", StringComparison.InvariantCultureIgnoreCase);
                        string typeString = rs.GetString(3);
                        // Each known type name sets the CLR type and a domain code; nvarchar also
                        // records its length, and numeric and float also record precision and
                        // scale.
                        if (typeString == "nvarchar")
                        {
                            column.DataType = typeof(string);
                            column.MaxLength = rs.GetInt(4);
                            column.SetDomain(10);
                        }
                        else if (typeString == "tinyint")
                        {
                            column.DataType = typeof(byte);
                            column.SetDomain(6);
                        }
                        else if (typeString == "smallint")
                        {
                            column.DataType = typeof(short);
                            column.SetDomain(6);
                        }
                        else if (typeString == "int")
                        {
                            column.DataType = typeof(int);
                            column.SetDomain(6);
                        }
                        else if (typeString == "bigint")
                        {
                            column.DataType = typeof(long);
                            column.SetDomain(6);
                        }
                        else if (typeString == "ntext")
                        {
                            column.DataType = typeof(string);
                            column.SetDomain(21);
                        }
                        else if (typeString == "numeric")
                        {
                            column.DataType = typeof(decimal);
                            column.DecimalPrecision = rs.GetInt(5);
                            column.DecimalScale = rs.GetInt(6);
                            column.SetDomain(7);
                        }
                        else if (typeString == "float")
                        {
                            column.DataType = typeof(double);
                            column.DecimalPrecision = rs.GetInt(5);
                            column.DecimalScale = rs.GetInt(6);
                            column.SetDomain(7);
                        }
                        else if (typeString == "uniqueidentifier")
                        {
                            column.DataType = typeof(Guid);
                            column.SetDomain(23);
                        }
                        else if (typeString == "datetime")
                        {
                            column.DataType = typeof(System.DateTime);
                            column.SetDomain(13);
                        }
                        else if (typeString == "image")
                        {
                            column.DataType = typeof(byte[]);
                            column.SetDomain(22);
                        }
                        else
                        {
                            // Unrecognised types are logged and queued for a slower per-column
                            // lookup rather than failing the whole read.
                            UbiLog.Error("READ_DB_SCHEMA", "Type of column '" + column.Table.Name + "'.'" + column.Name + "' could not be resolved, will try long method");
                            unkonwnColumns.Add(column);
                        }
                    }
                }
                //The following columns does not return data type ...
                //MetaSchema.ColumnQuery.Reset (random issue for e.g. "nvarchar")
                foreach (ColumnSchema unkonwnColumn in unkonwnColumns)
                {
                    // The slower lookup runs only after the first result set has been disposed.
                    OldColumnDataTypeRetrieval(cnx, unkonwnColumn);
                }

                // Index rows are ordered by table, index and column position, so each index's
                // columns arrive together and in key order.
                sql = "SELECT table_name, index_name, primary_key, [unique], column_name " +
                         "FROM information_schema.indexes ORDER BY table_name, index_name, ordinal_position";
                string currentIndex = null;
                cts = null;
                IndexSchema indexSch = null;
                using (UbiSqlResultSet rs = cnx.ExecuteQuery(sql))
                {
                    while (rs.MoveNext())
                    {
                        string tableName = rs.GetString(0);
                        string indexName = rs.GetString(1);
                        // Primary key and unique flags are read as integers, where 1 means true.
                        bool isPrimaryKey = rs.GetInt(2) == 1;
                        bool unique = rs.GetInt(3) == 1;
                        string columnName = rs.GetString(4);
                        // "table@index" identifies an index, so two tables with the same index
                        // name still start separate IndexSchema objects.
                        string index = tableName + "@" + indexName;
                        if (index != currentIndex)
                        {
                            if (cts == null || cts.Name != tableName)
                            {
                                // An unknown table is logged and the row skipped; currentIndex is
                                // left unchanged, so each later row of that index retries the
                                // lookup and logs again.
                                if (!tableCatalog.TryGetValue(tableName, out cts))
                                {
                                    UbiLog.Error("READ_DB_SCHEMA", "Table '" + tableName + "' is not defined, while reading index '" + indexName + "'");
                                    continue;
                                }
                            }
                            indexSch = new IndexSchema(indexName, unique);
                            // A primary key is stored as the table's PrimaryKey rather than in its
                            // index list.
                            if (isPrimaryKey)
                                cts.PrimaryKey = indexSch;
                            else
                                cts.AddIndex(indexSch);
                            currentIndex = index;
                        }
                        ColumnSchema columnSch;
                        // A column missing from the first pass, such as one whose slow lookup
                        // failed, is logged and skipped, and the index keeps its other columns.
                        if (!columnCatalog.TryGetValue(GetColumnKey(tableName, columnName), out columnSch))
                        {
                            UbiLog.Error("READ_DB_SCHEMA", "Column '" + tableName + "." + columnName + "' is not defined, while reading index '" + indexName + "'");
                            continue;
                        }
                        indexSch.AddColumn(columnSch);
                    }
                }
            }
        }
    }
}
