using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Sql
{
    /// <summary>
    /// This class specifies a single database connection parameter set
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("ConnectionInfo {Url}")]
    public sealed class SbfSqlConnectionInfo
    {
        private readonly UbiHashtable _tableNames = new UbiHashtable();
        private SbfSqlDialect.DbSchema _dbSchema;
        /// <summary>
        /// Constructor without schema for PostGreSql
        /// </summary>
        /// <param name="dialect">SQL Dialect</param>
        /// <param name="dbUrl">URL</param>
        /// <param name="dbLogin">login</param>
        /// <param name="dbPassword">password</param>
        /// <param name="tablePrefix">table-prefix</param>
        public SbfSqlConnectionInfo(SbfSqlDialect dialect, string dbUrl,
                                     string dbLogin, SecureString dbPassword, string tablePrefix)
            : this(dialect, dbUrl, dbLogin, dbPassword, null, tablePrefix)
        { }

        /// <summary>
        /// Constructor with a schema name for MS SQL server "Schema.Table"
        /// </summary>
        /// <param name="dialect">SQL Dialect</param>
        /// <param name="dbUrl">URL</param>
        /// <param name="dbLogin">login</param>
        /// <param name="dbPassword">password</param>
        /// <param name="schemaName">The schema name</param>
        /// <param name="tablePrefix">table-prefix</param>
        public SbfSqlConnectionInfo(SbfSqlDialect dialect, string dbUrl,
                                     string dbLogin, SecureString dbPassword, string schemaName, string tablePrefix)
        {
            Dialect = dialect;
            Url = dbUrl;
            Login = dbLogin;
            Password = dbPassword;
            // An empty schema name is stored as null, so every later check only needs to test for
            // null.
            SchemaName = (schemaName == string.Empty) ? null : schemaName;
            TablePrefix = tablePrefix;
            // Makes AllSchemaNames hold just SchemaName, or be empty, until the real list is
            // supplied.
            SetAllSchemaNames(null); // initialize the array correctly.
        }
        public string TablePrefix { get; }

        /// <summary>
        /// True IIF Distributed cache to be used in this configuration. See <see cref="SbfSqlDialect.UseDistributedCache"/>
        /// </summary>
        internal bool UseDistributedCache
        {
            get { return Dialect.UseDistributedCache; }
        }

        /// <summary>
        /// Get the factory from the SQL database server
        /// </summary>
        public UbiBaseObject.StubFactory GetFactoryFromSql(string tableName)
        {
            return GetFactoryFromSql(tableName, null);
        }

        /// <summary>
        /// Get the factory from the SQL database server
        /// </summary>
        public UbiBaseObject.StubFactory GetFactoryFromSql(string tableName, IDynamicFactoryCreationHandler creationHandler)
        {
            using (UbiSqlConnection conn = AllocDbConnection())
            {
                var schema = GetDbSchema(conn);
                var factory = new UbiBaseObject.StubFactory(tableName);

                // Remove the Table Prefix and the Shema Name
                string fTableName = tableName;
                // Both prefixes are stripped only from the factory's TableName, while the schema
                // lookup below still uses the full name passed in.
                if (SchemaName != null && fTableName.StartsWith(SchemaName + ".", StringComparison.CurrentCultureIgnoreCase))
                    fTableName = fTableName.Substring(SchemaName.Length+1);
                // The schema prefix is removed first, so "dbo.XY_Orders" with prefix "XY_" gives
                // "Orders".
                if (!string.IsNullOrEmpty(TablePrefix) && fTableName.StartsWith(TablePrefix, StringComparison.CurrentCultureIgnoreCase))
                    fTableName = fTableName.Substring(TablePrefix.Length);
                factory.TableName = fTableName; // Initialize the FTableName

                SbfSqlDialect.TableSchema table = schema[tableName];
                foreach (SbfSqlDialect.ColumnSchema field in table.Columns)
                {
                    UbiProperty prop = null;
                    if (creationHandler != null)
                        prop = creationHandler.CreateProperty(factory, field);
                    if (prop == null)
                        prop = new UbiProperty(factory, field.Name, field.Domain); // Create a new property
                }

                SbfSqlDialect.IndexSchema pk = table.PrimaryKey;
                List<UbiProperty> pkProps = new List<UbiProperty>();
                // Primary-key columns are looked up by name among the properties created above, so
                // each key column must also be in table.Columns.
                foreach (SbfSqlDialect.ColumnSchema field in pk.Columns)
                {
                    pkProps.Add(factory.GetPropertyByName(field.Name));
                }
                factory.MakePrimaryKey(pkProps.ToArray()); // Initialize the Primary key

                foreach (SbfSqlDialect.IndexSchema data in table.Indices)
                {
                    List<UbiProperty> us = new List<UbiProperty>();
                    foreach (SbfSqlDialect.ColumnSchema field in data.Columns)
                    {
                        us.Add(factory.GetPropertyByName(field.Name));
                    }
                    // The index registers itself on the factory through its constructor, as the
                    // properties do.
                    UbiIndex index = new UbiIndex(factory, data.Name, us.ToArray(), data.IsUnique, true);
                }
                return factory;
            }
        }

        /// <summary>
        /// Creating the proper mapping between domain specific property and generic column
        /// </summary>
        public interface IDynamicFactoryCreationHandler
        {
            /// <summary>
            /// This method is called for each column of the table to create the corresponding property.
            /// </summary>
            /// <param name="factory">the factory to create</param>
            /// <param name="sqlColumn">a SQL column description</param>
            /// <returns>the object of the property</returns>
            /// <remarks>You may return 'null' and a property will be created with default parameters.</remarks>
            UbiProperty CreateProperty(UbiBaseObject.Factory factory, SbfSqlDialect.ColumnSchema sqlColumn);
        }

        #region Properties

        /// <summary>
        /// Gets or sets the db server.
        /// </summary>
        /// <value>The db server.</value>
        public string DbServer {
            get { return _dbServer; }
            set { _dbServer = value; }
        }
        private string _dbServer;

        /// <summary>
        /// Gets or sets the name of the db.
        /// </summary>
        /// <value>The name of the db.</value>
        public string DbName {
            get { return _dbName; }
            internal set { _dbName = value; }
        }
        private string _dbName;

        /// <summary>
        /// Gets the sql dialect.
        /// </summary>
        /// <value>The database dialect.</value>
        public SbfSqlDialect Dialect { get; }

        /// <summary>
        /// Gets the url.
        /// </summary>
        /// <value>The url.</value>
        public string Url { get; }

        /// <summary>
        /// Gets the login.
        /// </summary>
        /// <value>The login.</value>
        public string Login { get; }

        /// <summary>
        /// Gets the password.
        /// </summary>
        /// <value>The password.</value>
        public SecureString Password { get; }

        /// <summary>
        /// Gets the name of the database schema we are connected to
        /// </summary>
        public string SchemaName { get; }

        /// <summary>
        /// Gets the array of all schema names. The name normally in SchemaName is the first element in this array. The
        /// array if full containing all schema names in the database.
        /// </summary>
        public string[] AllSchemaNames { get; private set; }

        /// <summary>
        /// Sets 'AllSchemaNames'.
        /// </summary>
        /// <param name="arr">a list of all schema names in the database</param>
        internal void SetAllSchemaNames(ICollection<string> arr)
        {
            if (arr == null)
            {
                // With no list, the array holds SchemaName alone, or nothing when there is no
                // schema.
                AllSchemaNames = (SchemaName == null) ? new string[0] : new string[] { SchemaName };
                return;
            }
            // When the list already has SchemaName it is copied unchanged, so SchemaName is not
            // guaranteed to be first in that case.
            if (SchemaName == null || arr.Contains(SchemaName))
            {
                AllSchemaNames = new string[arr.Count];
                arr.CopyTo(AllSchemaNames,0);
                return;
            }
            // Otherwise SchemaName is put at index 0 ahead of the listed names.
            AllSchemaNames = new string[arr.Count+1];
            AllSchemaNames[0] = SchemaName;
            arr.CopyTo(AllSchemaNames,1);
        }

        #endregion
        public SbfSqlDialect.DbSchema GetDbSchema(UbiSqlConnection connection)
        {
            // The schema is read once and cached for the life of this instance; table changes made
            // later are not seen here. This check has no lock.
            if (_dbSchema == null)
            {
                System.DateTime t1 = System.DateTime.Now;
                UbiLog.Debug("READ_DB_SCHEMA(2) : Start reading the schema from Db");
                _dbSchema = Dialect.ReadDbSchema(connection);
                UbiLog.Debug("READ_DB_SCHEMA(2) : Reading done, duration = " + (System.DateTime.Now - t1));
            }
            return _dbSchema;
        }

        /// <summary>
        /// Test a connection with these connection infos. If the connection return succesfully, return 'null'
        /// otherwise return an exception.
        /// </summary>
        public System.Exception TestConnection()
        {
            using (UbiSqlConnection conn = new UbiSqlConnection(this))
            {
                try
                {
                    conn.TestConnection();
                }
                catch (System.Exception e)
                {
                    // Failures are returned rather than thrown, so a null result means the
                    // connection worked.
                    return e;
                }
                finally
                {
                    conn.Close();
                }
            }
            return null;
        }

        /// <summary>
        /// Create a SBF connection info from the default database settings
        /// </summary>
        /// <returns>An initialized connection info</returns>
        public static SbfSqlConnectionInfo NewDefaultServerConnectionInfo()
        {
            string dialect = UbiCache.DatabaseDialect;
            SbfSqlDialect dbDialect = SbfSqlDialect.FindByName(dialect);
            string dbUrl = UbiCache.DatabaseUrl;
            string dbLogin = UbiCache.DatabaseLogin;
            SecureString dbPassword = UbiCache.DatabasePassword;
            string schemaName = UbiCache.DatabaseSchema;
            // The default connection has an empty table prefix, so GetFactoryFromSql strips no
            // prefix.
            return new SbfSqlConnectionInfo(dbDialect, dbUrl, dbLogin, dbPassword, schemaName, "");
        }

        #region table name management

        private void LoadTableNames(UbiSqlConnection cnx)
        {
            // An empty cache triggers a reload, so after ResetTableNames the next lookup reads the
            // names from the database again.
            if (_tableNames.Count > 0) return;
            foreach (string name in Dialect.GetTableNames(cnx))
                _tableNames[name.ToUpper()] = name;
        }

        private string FormatTableName(string name)
        {
            // A leading bracketed part is unwrapped: "[Orders]" becomes "ORDERS". The name must
            // not be empty.
            if (name[0] == '[')
            {
                int i = name.IndexOf(']');
                name = name.Substring(1, i - 1) + name.Substring(i + 1);
            }
            return name.ToUpper();
        }

        /// <summary>
        /// Determines whether this database defines a table with the specified name.
        /// </summary>
        /// <param name="cnx">Database connection.</param>
        /// <param name="name">Table name.</param>
        /// <returns>
        ///     <value>true</value> if table <param name="name" /> exists in this database. Otherwise, <value>false</value>.
        /// </returns>
        /// <remarks>Do not include schemaName in 'name'. This may be used mostly for versionning and initializing databases.</remarks>
        public bool HasTable(UbiSqlConnection cnx, string name)
        {
            lock (_tableNames.SyncRoot)
            {
                LoadTableNames(cnx);
                return _tableNames.Contains(FormatTableName(name));
            }
        }

        /// <summary>
        /// Resets this instance's internal table name list.
        /// </summary>
        /// <remarks>This method is useful after executing DML or DDL statements leading to creation or deletion of tables.</remarks>
        internal void ResetTableNames()
        {
            lock (_tableNames.SyncRoot)
            {
                _tableNames.Clear();
            }
        }

        internal void AddTableName(UbiSqlConnection cnx, string name)
        {
            lock (_tableNames.SyncRoot)
            {
                LoadTableNames(cnx);
                string tName = FormatTableName(name);
                // Names added here are stored with the upper-cased form as their value too, unlike
                // names loaded from the database.
                _tableNames[tName] = tName;
            }
        }

        internal void RemoveTableName(UbiSqlConnection cnx, string name)
        {
            lock (_tableNames.SyncRoot)
            {
                LoadTableNames(cnx);
                _tableNames.Remove(FormatTableName(name));
            }
        }

        public System.Collections.IEnumerable GetTableNames(UbiSqlConnection cnx)
        {
            lock (_tableNames.SyncRoot)
                LoadTableNames(cnx);
            // A copy is returned so callers can enumerate it while other threads change the cache.
            // The copy is made outside the lock.
            UbiHashtable tbl = (UbiHashtable)_tableNames.Clone();
            return tbl.Values;
        }
        #endregion

        public UbiSqlConnection AllocDbConnection()
        {
            return UbiSqlConnectionPool.Instance.AllocDbConnection(this);
        }

        public string PoolKey
        {
            // Connections are pooled under this key, so instances that share dialect, server,
            // database, login, password and schema share a pool. The password enters the key as a
            // digest of its characters, not as text.
            get { return $"{Dialect.Name}/{_dbServer}/{_dbName}/{Login}/{PasswordDigest(Password)}/{SchemaName}"; }
        }

        private static string PasswordDigest(SecureString password)
        {
            if (password == null) return null;
            IntPtr ptr = Marshal.SecureStringToGlobalAllocUnicode(password);
            try
            {
                byte[] bytes = new byte[password.Length * 2];
                Marshal.Copy(ptr, bytes, 0, bytes.Length);
                try
                {
                    using (SHA256 sha = SHA256.Create())
                        return Convert.ToBase64String(sha.ComputeHash(bytes));
                }
                finally
                {
                    Array.Clear(bytes, 0, bytes.Length);
                }
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(ptr);
            }
        }
    }
}
