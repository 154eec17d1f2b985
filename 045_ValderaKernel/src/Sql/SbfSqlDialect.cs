/*
 * Base class for SQL dialects. Each subclass supplies the type names, SQL text, parameter binding
 * and value formatting for one engine, overriding the defaults here, and registers itself by
 * lower-cased name when constructed. Construction also checks the dialect's string-comparison kind
 * against a static value shared by all dialects, then warns or throws on a mismatch. Schema
 * reading goes through CreateEmptyDatabaseSchema and DbSchema.InitFromDb. Upgrade code checks
 * columns with VerifyColumnType and queues statements through the AddSqlCommand methods, which
 * append text to a caller-owned list and execute nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.IO;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Sql.Drivers;
using Valdera.Kernel.Sql.Drivers.Interface;

namespace Valdera.Kernel.Sql
{

    public abstract partial class SbfSqlDialect : UbiObject, ISbfDialect
    {

        /// <summary>
        /// NotSet is only the starting value of the shared static field; the StringComparisonType
        /// property reports SqlServer in its place.
        /// </summary>
        protected internal enum StringComparisonTypeEnum
        {
            NotSet,
            SqlServer,
            SqlServerCE,
            MySql
        }


        /// <summary>
        /// Creates a database by copying a template file into destinationFolder, creating the
        /// folder first when it is missing and overwriting an existing file of the same name. A
        /// copy failure is logged and rethrown as a UbiException, so the original exception appears
        /// only in the log.
        /// </summary>
        protected static void CreateDataBaseByCopyingTemplateFile(string logHeader, string templateFullPath, string destinationFolder)
        {
            UbiLog.Info(logHeader, 
                "CreateDataBase invoked" +
                " (templateFullPath = '" + templateFullPath + "'" +
                ", destinationFolder = '" + destinationFolder + "'");

            if (!Directory.Exists(destinationFolder))
            {
                Directory.CreateDirectory(destinationFolder);
                UbiLog.Info(logHeader, "Folder '" + destinationFolder + "' has been created");
            }

            UbiLog.Info(logHeader, "Copying the template dataBase");
            try
            {
                UbiFile.Copy(templateFullPath, destinationFolder, overwrite: true);
            }
            catch (Exception e)
            {
                UbiLog.Exception(e);
                throw new UbiException("Could not copy the template dataBase");
            }

            UbiLog.Info(logHeader, "Creation is over");
        }



        internal const string SpecialCommandMarkerPrefix = "##SPECIAL";

        /// <summary>
        /// Shared by every dialect instance in the process. It is set by ResetStringComparisonType,
        /// and nothing in this class returns it to NotSet.
        /// </summary>
        private static StringComparisonTypeEnum _currentStringComparisonType = StringComparisonTypeEnum.NotSet;

        /// <summary>
        /// The single instance that IndexNullDate returns.
        /// </summary>
        private static readonly UbiDate _nullDate = new UbiDate(1901, 2, 3);

        internal static StringComparisonTypeEnum StringComparisonType
        {
            get => _currentStringComparisonType == StringComparisonTypeEnum.NotSet ? StringComparisonTypeEnum.SqlServer : _currentStringComparisonType;
        }


        /// <summary>
        /// Keyed by dialect name lower-cased, so lookups ignore case. Every read and write shown
        /// here holds the table's SyncRoot lock.
        /// </summary>
        private static readonly UbiHashtable _registeredDialects = new UbiHashtable();


        #region Privileged Mode Handling

        protected internal virtual bool SupportEscalatedPrivileged
        {
            get { return false; }
        }

        #endregion Privileged mode handling


        #region Distributed cache

        protected internal virtual bool UseDistributedCache
        {
            get { return false; }
        }

        #endregion

        /// <summary>
        /// Each dialect returns its own DbSchema subclass, which ReadDbSchema then fills.
        /// </summary>
        protected internal abstract DbSchema CreateEmptyDatabaseSchema();

        /// <summary>
        /// The base behaviour closes each connection given, one after another.
        /// </summary>
        internal virtual void ReleaseConnections(IEnumerable<UbiSqlConnection> connections)
        {
            foreach (UbiSqlConnection cnx in connections)
                cnx.Close();
        }

        protected internal virtual bool CloseConnectionsOnRelease(UbiSqlConnection connection)
        {
            return false;
        }

        

        public string Name { get; }

        /// <summary>
        /// The comparison check runs before registration, so a dialect whose check throws is never
        /// stored. The call is dispatched virtually: the derived class's GetStringComparisonType
        /// runs before that class's constructor body. A later dialect constructed with the same
        /// name, in any letter case, replaces the earlier one in the registry.
        /// </summary>
        protected internal SbfSqlDialect(string name)
        {
            // The value is discarded; the property is read only for what its getter does.
            _ = SbfSqlDriversManager.Instance;

            ResetStringComparisonType();

            SupportNewIntMapping = true;
            Name = name;
            lock (_registeredDialects.SyncRoot)
            {
                _registeredDialects[name.ToLower()] = this;
            }
        }

        /// <summary>
        /// The first dialect to run this moves the shared kind from NotSet to its own kind and logs
        /// it. A later dialect with a different kind throws when CheckStringComparisonCompatibility
        /// is on; otherwise it logs a warning, and the shared value switches to the newer dialect's
        /// kind. Equal kinds change nothing.
        /// </summary>
        public void ResetStringComparisonType()
        {
            StringComparisonTypeEnum actualComparisonType = GetStringComparisonType();
            if (_currentStringComparisonType != actualComparisonType)
            {
                if (_currentStringComparisonType != StringComparisonTypeEnum.NotSet)
                {
                    string errorMessage = "This dialect is incompatible with a previously instantiated dialect" +
                                          " (these 2 dialects do not compare strings the same way : " + actualComparisonType + " vs " + _currentStringComparisonType + "), dialectType = " + GetType().FullName;


                    if (CheckStringComparisonCompatibility)
                        throw new UbiException(errorMessage);

                    UbiLog.Warning("INIT", errorMessage);
                }
                _currentStringComparisonType = actualComparisonType;
                UbiLog.Info("INIT", "String comparison type is set to " + actualComparisonType + ", dialectType = " + GetType().FullName);
            }
        }

        /// <summary>
        /// Returns whatever is stored under the lower-cased name; FindByName turns a missing entry
        /// into an internal error.
        /// </summary>
        public static SbfSqlDialect LookupByName(string name)
        {
            lock (_registeredDialects.SyncRoot)
                return (SbfSqlDialect)_registeredDialects[name.ToLower()];
        }

        public static SbfSqlDialect FindByName(string name)
        {
            SbfSqlDialect result = LookupByName(name);
            if (result == null)
                throw UbiCore.InternalError("Invalid SQL dialect: " + name);
            return result;
        }

        /// <summary>
        /// Similar to DbSchema.InitFromDb, but tests SchemaName only for null, so an empty string
        /// does not add a read of the null schema here. Names from every schema in AllSchemaNames
        /// are then appended, and a table name found in two schemas appears twice.
        /// </summary>
        public virtual string[] GetTableNames(UbiSqlConnection cnx)
        {
            ArrayList list = new ArrayList();

            if (cnx.ConnectionInfo.SchemaName == null)
                list.AddRange(GetTableNames(cnx, null));

            foreach (string schemaName in cnx.ConnectionInfo.AllSchemaNames)
                list.AddRange(GetTableNames(cnx, schemaName));

            return (string[])list.ToArray(typeof (string));
        }

        /// <summary>
        /// Throws unless a dialect overrides it, so the overload above fails for such dialects as
        /// well.
        /// </summary>
        public virtual string[] GetTableNames(UbiSqlConnection cnx, string schemaName)
        {
            throw new UbiException("This operation is not available for this dialect.");
        }

        public virtual bool ExistSchema(UbiSqlConnection cnx, string schemaName)
        {
            throw new UbiException("This operation is not available for this dialect.");
        }

        public virtual ICollection<string> GetAllSchemaNames(UbiSqlConnection cnx)
        {
            throw new UbiException("This operation is not available for this dialect.");
        }

        public virtual void CreateSchema(UbiSqlConnection cnx, string schemaName)
        {
            throw new UbiException("This operation is not available for this dialect.");
        }

        public virtual bool IsDataBaseExists(string serverName, string dbName, string adminLogin, SecureString adminPwd)
        {
            throw new UbiException("This operation is not available for this dialect.");
        }


        /// <summary>
        /// Same as the full overload with errorIfExists set to true.
        /// </summary>
        public virtual string CreateDataBase(string serverName, string dbName, string adminLogin, SecureString adminPwd)
        {
            return CreateDataBase(serverName, dbName, adminLogin, adminPwd, true);
        }


        public virtual string CreateDataBase(string serverName, string dbName, string adminLogin,
            SecureString adminPwd, bool errorIfExists)
        {
            throw new UbiException("This operation is not available for this dialect.");
        }


        public DbSchema ReadDbSchema(UbiSqlConnection connection)
        {
            return ReadDbSchema(connection, null);
        }

        /// <summary>
        /// Reads every schema of the connection into a fresh DbSchema; the filter is passed through
        /// unchanged, including null.
        /// </summary>
        public DbSchema ReadDbSchema(UbiSqlConnection connection, string filter)
        {
            DbSchema dbSchema = CreateEmptyDatabaseSchema();
            dbSchema.InitFromDb(connection, filter);
            return dbSchema;
        }

        /// <summary>
        /// Reads one named schema only, into a fresh DbSchema.
        /// </summary>
        public DbSchema ReadDbSchema(UbiSqlConnection connection, string schemaName, string filter)
        {
            DbSchema dbSchema = CreateEmptyDatabaseSchema();
            dbSchema.InitFromDb(connection, schemaName, filter);
            return dbSchema;
        }

        public virtual string DriverName
        {
            get { return "com.ms.jdbc.odbc.JdbcOdbcDriver"; }
        }

        public virtual void InitConnection(UbiSqlConnection cnx)
        {
        }

        public virtual bool SupportNullableAttribute
        {
            get { return false; }
        }

        public virtual bool SupportDbSort
        {
            get { return true; }
        }

        #region string to bracket string

        /// <summary>
        /// Wraps each dot-separated part of name in square brackets and keeps parts that are
        /// already bracketed. "dbo.Orders" gives "[dbo].[Orders]", "[a].b" gives "[a].[b]", and an
        /// empty name gives "".
        /// </summary>
        public virtual string BracketName(string name)
        {
            StringBuilder result = new StringBuilder();
            int firstPos = 0;
            int curPos = 0;
            while (curPos < name.Length)
            {
                if (name[curPos] == '[')
                {
                    // A '[' may only open a part; a name such as "a[b]", with text before the
                    // bracket in the same part, throws.
                    if (firstPos != curPos)
                        throw new Exception("BracketName method error");
                    curPos++;
                    // The closing ']' must exist, because the substring taken runs up to and
                    // including it.
                    while (curPos < name.Length && name[curPos] != ']')
                        curPos++;
                    result.Append(name.Substring(firstPos, curPos - firstPos + 1));
                    curPos++;
                    firstPos = curPos;
                }
                else
                {
                    if (name[curPos] == '.')
                    {
                        // A dot directly after a bracketed part, or at the very start, is copied
                        // as is; otherwise the pending unbracketed text is wrapped before the dot.
                        if (firstPos == curPos)
                            result.Append('.');
                        else
                        {
                            result.Append("[");
                            result.Append(name.Substring(firstPos, curPos - firstPos));
                            result.Append("].");
                        }
                        firstPos = curPos + 1;
                    }
                    curPos++;
                }
            }
            // Wraps the last part, which no dot has emitted yet.
            if (firstPos < name.Length)
            {
                result.Append("[");
                result.Append(name.Substring(firstPos));
                result.Append("]");
            }
            return result.ToString();
        }

        /// <summary>
        /// Strips one character at each end whenever the name starts with '['. "[Orders]" gives
        /// "Orders", but "[dbo].[Orders]" gives "dbo].[Orders". Null and empty names are returned
        /// unchanged.
        /// </summary>
        public virtual string UnBracketName(string bracketName)
        {
            if (!string.IsNullOrEmpty(bracketName) && bracketName[0] == '[')
                return bracketName.Substring(1, bracketName.Length - 2);

            return bracketName;
        }

        #endregion

        /// <summary>
        /// Connection settings default to the values held statically on UbiCache; a dialect may
        /// override each of them.
        /// </summary>
        public virtual string Url
        {
            get { return UbiCache.DatabaseUrl; }
        }

        public virtual string Login
        {
            get { return UbiCache.DatabaseLogin; }
        }

        public virtual SecureString Password
        {
            get { return UbiCache.DatabasePassword; }
        }

        public virtual string SchemaName
        {
            get { return UbiCache.DatabaseSchema; }
        }

        public virtual string FullTableName(string name)
        {
            return name;
        }

        public virtual bool SupportsTimeoutSettings
        {
            get { return true; }
        }

        public virtual bool HasExtraColumns()
        {
            return false;
        }

        public virtual bool AllowsUniqueIndex()
        {
            return true;
        }

        public virtual string CountString
        {
            get { return "COUNT(*)"; }
        }


        /// <summary>
        /// The base dialect offers no optimized count and returns null.
        /// </summary>
        internal virtual string GetOptimizedCount(UbiBaseObject.Factory factory, string tableName)
        {
            return null;
        }

        #region table and field alias handling

        /// <summary>
        /// Builds an alias of "sql_" followed by the table name, with every character that is not
        /// an ASCII letter replaced by '_'. "dbo.My_Tab1" gives "sql_dbo_My_Tab_". Brackets and
        /// braces are not letters, so they also become '_'; "[T]" gives "sql__T_".
        /// </summary>
        internal string GetTableAlias(string tablename)
        {
            StringBuilder str = new StringBuilder();
            str.Append("sql_");
            for (int i = 0; i < tablename.Length; i++)
            {
                if ((tablename[i] >= 'a' && tablename[i] <= 'z') || (tablename[i] >= 'A' && tablename[i] <= 'Z'))
                {
                    if (tablename[i] != ']' && tablename[i] != '[' && tablename[i] != '{' && tablename[i] != '}')
                        str.Append(tablename[i]);
                }
                else
                    str.Append('_');
            }
            return str.ToString();
        }

        #endregion

        #region misc jdbc "utility" functions

        public virtual string GetParameterString(int offset, UbiDomain domain, UbiSqlConnection.ParameterUsageEnum usage)
        {
            return "@P" + offset;
        }

        public virtual bool AllowsExternalTriggers
        {
            get { return false; }
        }

        /// <summary>
        /// The base dialect has no row-limit syntax, so an empty string is inserted after SELECT.
        /// </summary>
        protected internal virtual string GetSelectLimitClause(long limit)
        {
            return "";
        }

        protected internal virtual bool AllowPaging
        {
            get { return false; }
        }

        internal string GetSqlQueryString(string selectClause, string fromClause, string whereClause, string orderByClause)
        {
            return GetSqlQueryString(selectClause, fromClause, whereClause, orderByClause, -1, -1);
        }

        /// <summary>
        /// Assembles "SELECT [limit] select FROM from [WHERE where] [ORDER BY order]". WHERE and
        /// ORDER BY are left out when their clause is null or empty. The limit clause is requested
        /// only for maxRows of 0 or more, so the -1 passed by the short overload means no limit;
        /// this base form does not read firstRow. Example: ("a, b", "T", "a = 1", "") gives "SELECT
        /// a, b FROM T WHERE a = 1".
        /// </summary>
        internal virtual string GetSqlQueryString(string selectClause, string fromClause, string whereClause, string orderByClause,
            long firstRow, long maxRows)
        {
            StringBuilder result = new StringBuilder();
            result.Append("SELECT ");

            if (maxRows >= 0)
            {
                result.Append(GetSelectLimitClause(maxRows));
            }

            result.Append(selectClause);
            result.Append(" FROM ");
            result.Append(fromClause);

            if (!string.IsNullOrEmpty(whereClause))
            {
                result.Append(" WHERE ");
                result.Append(whereClause);
            }

            if (!string.IsNullOrEmpty(orderByClause))
            {
                result.Append(" ORDER BY ");
                result.Append(orderByClause);
            }
            return result.ToString();
        }

        internal virtual string GetSqlFromClause(bool useDistributedCache, string tableName)
        {
            return GetSqlFromClause(useDistributedCache, tableName, false);
        }

        internal virtual string GetSqlFromClause(bool useDistributedCache, string[] subTableNames)
        {
            return GetSqlFromClause(useDistributedCache, subTableNames, false);
        }

        /// <summary>
        /// The base FROM clause is the table name as given, or the sub-table names joined by ", ";
        /// the distributed-cache and lock flags have no effect here.
        /// </summary>
        internal virtual string GetSqlFromClause(bool useDistributedCache, string tableName, bool withlock)
        {
            return tableName;
        }

        internal virtual string GetSqlFromClause(bool useDistributedCache, string[] subTableNames, bool withlock)
        {
            return string.Join(", ", subTableNames);
        }

        internal virtual string GetSqlSchemaColumnClause(string tableName)
        {
            // Single quotes are doubled so the name stays inside the literal: "O'Neil" gives
            // table_name='O''Neil'. A null name gives table_name=''. The trailing semicolon is
            // part of the returned text.
            return "INFORMATION_SCHEMA.columns where table_name='" + (tableName == null ? null : tableName.Replace("'", "''")) + "';";
        }

        protected internal virtual bool SupportAlterColumn
        {
            get { return true; }
        }

        #endregion

        #region String type

        public virtual string TextTypeString
        {
            get { return "NTEXT"; }
        }

        public virtual string MemoTypeString
        {
            get { return "TEXT"; }
        }

        public virtual string GetSqlName(string name)
        {
            return name;
        }

        public static string SqlNotNull
        {
            get { return "NOT NULL"; }
        }

        /// <summary>
        /// The base test is a plain null check; ParseBoolean relies on it.
        /// </summary>
        public virtual bool IsNullValue(object val)
        {
            return val == null;
        }

        public virtual object IndexNullString
        {
            get { return ""; }
        }

        /// <summary>
        /// Returns the shared _nullDate instance.
        /// </summary>
        public virtual object IndexNullDate
        {
            get { return _nullDate; }
        }

        #endregion

        #region schema

        protected internal virtual bool ForceNullableFlag(UbiProperty property)
        {
            return false;
        }

        /// <summary>
        /// The base dialect reports no differences and leaves every output list as it came in.
        /// </summary>
        internal virtual void VerifyTable(UbiCache cache, UbiBaseObject.Factory factory, string tableName, TableSchema schema,
            IList<UbiProperty> columnsToCreate,
            IDictionary<ColumnSchema, SbfSqlSchemaUpgrader.ColumnFullDefinition> columnsToUpdate,
            IList<ColumnSchema> columnsToDelete, IList<SbfSqlSchemaUpgrader.ColumnFullDefinition> outOfDateNullable,
            IList<UbiIndex> indicesToCreate,
            IList<IndexSchema> indicesToUpdate,
            IList<IndexSchema> indicesToDelete)
        {
        }

        /// <summary>
        /// Tells whether a read column's CLR type fits a property's domain. A nullable generic such
        /// as Nullable&lt;int&gt; is compared by its underlying type. Equal types pass, unless
        /// column fixing is on (ExtFixColumns or forceFix) and a string length or a decimal
        /// precision or scale differs. A few differing pairs also pass: a DateTime column for
        /// UbiDate or UbiTimestamp, double for float, int for UbiTime, and string for Guid. Any
        /// other pair fails.
        /// </summary>
        protected internal virtual bool VerifyColumnType(ColumnSchema dataColumn, UbiDomain propDomain, bool forceFix)
        {
            Type colJavaType = dataColumn.DataType;
            Type propJavaType = propDomain.Type;
            if (propDomain.IsNullable && propJavaType.IsGenericType)
            {
                Type underlyingNullableType = propJavaType.GetGenericArguments()[0];
                propJavaType = underlyingNullableType;
            }

            if (colJavaType == propJavaType)
            {
                if (SbfCacheConfigContainer.ExtFixColumns || forceFix)
                {
                    // A column length that is null, zero or negative is not compared. For example,
                    // MaxLength 50 against StorageSize 100 fails, while MaxLength null passes.
                    if (colJavaType == typeof(string) && propJavaType == typeof(string))
                    {
                        // check String fields lengths
                        if (dataColumn.MaxLength != propDomain.StorageSize && dataColumn.MaxLength > 0)
                            return false;
                    }
                    // The cast is valid because the property type here is decimal.
                    if (colJavaType == typeof(decimal) && propJavaType == typeof(decimal))
                    {
                        // check Decimal fields precisions
                        int? colPrecision = dataColumn.DecimalPrecision;
                        int? colScale = dataColumn.DecimalScale;
                        UbiDecimal.Domain decimalDomain = (UbiDecimal.Domain)propDomain;
                        // A precision or scale the database did not report is ignored; a column
                        // scale of 2 against a domain scale of 4 fails.
                        if ((colScale != (int?)null && colScale != decimalDomain.Scale) ||
                            (colPrecision != (int?)null && colPrecision != decimalDomain.Precision))
                            return false;
                    }
                }
                return true;
            }
            if ((propJavaType == typeof(UbiDate) || propJavaType == typeof(UbiTimestamp))
                && colJavaType == typeof(System.DateTime))
                return true;
            if (propJavaType == typeof(float) &&
                colJavaType == typeof(double))
                return true;

            if (propJavaType == typeof(UbiTime) &&
                colJavaType == typeof(int))
                return true;

            if (propJavaType == typeof(Guid) && colJavaType == typeof(string))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Queues a drop for each index that uses the column and has not yet been dropped, then
        /// marks it as dropped, so an index spanning several changed columns is dropped only once.
        /// Primary keys go through AddSqlCommandDropPrimaryKey. A null column does nothing.
        /// </summary>
        protected void DropReferencingIndices(string tableName, ColumnSchema column, IList<string> sqlCommands)
        {
            if (column == null)
                return;

            foreach (IndexSchema index in column.ReferencingIndices)
            {
                if (!index.DroppedByTableUpdate)
                {
                    if (index.IsPrimaryKey)
                        AddSqlCommandDropPrimaryKey(tableName, index, sqlCommands);
                    else
                        AddSqlCommandDropIndex(tableName, index, sqlCommands);
                    index.DroppedByTableUpdate = true;
                }
            }
        }

        /// <summary>
        /// Skips the drop when there is no existing index or it was already dropped in this update,
        /// then always queues the create statement built from the model index.
        /// </summary>
        internal virtual void AddSqlCommandUpdateIndex(string tableName, IndexSchema sqlIndex, UbiIndex index, UbiCache cache, IList<string> sqlCommands)
        {
            if (sqlIndex != null && !sqlIndex.DroppedByTableUpdate)
                AddSqlCommandDropIndex(tableName, sqlIndex, sqlCommands);

            sqlCommands.Add(index.GetSqlCreateString(this, cache));
        }

        internal virtual void AddSqlCommandDropIndex(string tableName, IndexSchema sqlIndex, IList<string> sqlCommands)
        {
            sqlCommands.Add("DROP INDEX " + BracketName(sqlIndex.Name));
        }

        internal virtual void AddSqlCommandDropPrimaryKey(string tableName, IndexSchema existingPK, IList<string> sqlCommands)
        {
            // The constraint name is "PK_" plus the table name with dots turned into underscores.
            // For example, "dbo.Orders" gives ALTER TABLE [dbo].[Orders] DROP CONSTRAINT
            // [PK_dbo_Orders].
            sqlCommands.Add("ALTER TABLE " + BracketName(tableName) + " DROP CONSTRAINT " + BracketName("PK_" + tableName.Replace(".", "_")));
        }

        internal virtual void AddSqlCommandCreatePrimaryKey(UbiCache cache, string tableName, UbiBaseObject.Factory factory, IList<string> sqlCommands)
        {
            sqlCommands.Add("ALTER TABLE " + BracketName(tableName) + " ADD " + factory.SqlGetPrimaryKeyConstraint(this, cache));
        }

        /// <summary>
        /// Follows the same drop-once rule as indices, then queues the constraint built by the
        /// factory.
        /// </summary>
        internal virtual void AddSqlCommandUpdatePrimaryKey(UbiCache cache, string tableName, UbiBaseObject.Factory factory, IndexSchema existingPK, IList<string> sqlCommands)
        {
            if (existingPK != null && !existingPK.DroppedByTableUpdate)
                AddSqlCommandDropPrimaryKey(tableName, existingPK, sqlCommands);

            AddSqlCommandCreatePrimaryKey(cache, tableName, factory, sqlCommands);
        }

        /// <summary>
        /// Only the column name and the raw domain's type text make up this statement.
        /// </summary>
        internal virtual void AddSqlCommandAddColumn(string tableName, UbiProperty property, IList<string> sqlCommands)
        {
            string escapedColumnName = BracketName(property.ColumnName);
            sqlCommands.Add("ALTER TABLE " + BracketName(tableName) +
                            " ADD " + escapedColumnName + " " +
                            property.RawDomain.GetSqlTypeString(this));
        }

        /// <summary>
        /// The base form emits ALTER COLUMN with the new type text from the raw domain.
        /// </summary>
        internal virtual void AddSqlCommandChangeColumnType(string tableName, UbiProperty property, ColumnSchema currentColumnSchema, IList<string> sqlCommands)
        {
            UbiDomain domain = property.RawDomain;
            string sql = "ALTER TABLE " + BracketName(tableName) +
                         " ALTER COLUMN " + BracketName(property.ColumnName) + " " + domain.GetSqlTypeString(this);
            sqlCommands.Add(sql);
        }

        internal virtual void AddSqlCommandRemoveColumn(string tableName, ColumnSchema column, IList<string> sqlCommands)
        {
            sqlCommands.Add("ALTER TABLE " + BracketName(tableName) + " DROP COLUMN " + BracketName(column.Name));
        }

        /// <summary>
        /// Changes the type, then also queues the nullable change when the property allows null;
        /// the base AddSqlCommandSetColumnAsNullable adds nothing.
        /// </summary>
        internal void AddSqlCommandFixColumn(string tableName, UbiProperty property, ColumnSchema currentColumnSchema, IList<string> sqlCommands)
        {
            AddSqlCommandChangeColumnType(tableName, property, currentColumnSchema, sqlCommands);
            if (property.SqlColumnIsNullable)
                AddSqlCommandSetColumnAsNullable(tableName, property, currentColumnSchema, sqlCommands);

        }

        /// <summary>
        /// Queues an UPDATE that sets every NULL in the column to the property's default value, or
        /// to the domain's default when the property has none. The literal comes from
        /// FormatSqlValue, giving for example UPDATE [T] SET [Qty] = &lt;literal&gt; WHERE [Qty] is
        /// NULL.
        /// </summary>
        internal virtual void AddSqlCommandUpdateNullValues(string tableName, UbiProperty property, IList<string> sqlCommands)
        {
            object defaultVal = property.DefaultValue;
            if (defaultVal == null)
                defaultVal = property.RawDomain.DefaultValue;
            string defaultValueAsSql = property.RawDomain.FormatSqlValue(this, defaultVal);

            sqlCommands.Add("UPDATE " + BracketName(tableName) +
                            " SET " + BracketName(property.ColumnName) +
                            " = " + defaultValueAsSql +
                            " WHERE " + BracketName(property.ColumnName) + " is NULL");
        }

        /// <summary>
        /// The base dialect queues no statement for this change, nor for the not-nullable and
        /// default-value changes below.
        /// </summary>
        internal virtual void AddSqlCommandSetColumnAsNullable(string tableName, UbiProperty property, ColumnSchema existingColumn, IList<string> sqlCommands)
        {
        }

        internal virtual void AddSqlCommandSetColumnAsNotNullable(string tableName, UbiProperty property, ColumnSchema existingColumn, IList<string> sqlCommands)
        {
        }

        internal virtual void AddSqlCommandDeleteDefaultValue(string tableName, UbiProperty property, ColumnSchema existingColumn, IList<string> sqlCommands)
        {
        }

        #endregion


        #region internal info about schemas

        public virtual bool HandlesIndices
        {
            get { return false; }
        }


        internal virtual bool HandlesDefaultValues
        {
            get { return true; }
        }

        public virtual bool BatchSupport
        {
            get { return false; }
        }

        /// <summary>
        /// Text placed between statements when they are sent together.
        /// </summary>
        internal virtual string BatchSepator
        {
            get { return ";\n"; }
        }

        public virtual string GetDefaultCollationFilter(bool accentInsensitive)
        {
            throw new UbiException("Default collation not implemented in this dialect");
        }

        public virtual bool CollationInfoSupport
        {
            get { return false; }
        }

        internal virtual string SingleLineCommentMark
        {
            get { return "-- "; }
        }

        /// <summary>
        /// Prefixes every line with SingleLineCommentMark and ends each line with a newline. The
        /// split uses Environment.NewLine, so a bare "\n" on a platform whose NewLine is "\r\n"
        /// stays inside a single comment line.
        /// </summary>
        internal string ConvertToComment(string strToConvert)
        {
            StringBuilder comment = new StringBuilder();
            string[] commentLines = strToConvert.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            foreach (string line in commentLines)
            {
                comment.Append(SingleLineCommentMark);
                comment.AppendLine(line);
            }
            return comment.ToString();
        }
        /// <summary>
        /// SqlServer by default; a dialect that overrides this changes what
        /// ResetStringComparisonType checks against the shared value.
        /// </summary>
        internal virtual StringComparisonTypeEnum GetStringComparisonType()
        {
            return StringComparisonTypeEnum.SqlServer;
        }

        #endregion

        /// <summary>
        /// Without a driver the dialect counts as SQL-capable; otherwise the driver decides.
        /// </summary>
        public bool HasSqlSupport
        {
            get
            {
                if (Driver == null)
                    return true;
                return Driver.HasSqlSupport;
            }
        }

        public virtual void CreateTable(UbiSqlConnection cnx, string tableName)
        {
            throw new UbiException("NIY");
        }

        public virtual IEnumerable Query(UbiSqlConnection cnx, UbiBaseObject.Factory factory)
        {
            throw new UbiException("NIY");
        }

        internal virtual void CreateSnapShot(UbiSqlConnection cnx, string snapName)
        {
            throw new UbiException("NIY");
        }

        internal virtual void RestoreSnapShot(UbiSqlConnection cnx, string snapName)
        {
            throw new UbiException("NIY");
        }

        internal virtual void DropSnapShot(UbiSqlConnection cnx, string snapName)
        {
            throw new UbiException("NIY");
        }

        #region Combo models for ui

        public virtual System.Configuration.ConnectionStringSettings BuildConnectionStringSettings(string name, SbfSqlConnectionInfo connectionInfo)
        {
            return null;
        }

        #endregion

        public virtual string BooleanTypeString
        {
            get { return "SMALLINT"; }
        }

        /// <summary>
        /// Reads the column as a short, and any non-zero value counts as true.
        /// </summary>
        public virtual bool GetBooleanValue(UbiSqlResultSet rs, int colIndex)
        {
            int i = rs.GetShort(colIndex);
            return i != 0;
        }

        /// <summary>
        /// Only a value equal to UbiBoolean.True gives "1"; null and every other value give "0".
        /// </summary>
        public virtual string FormatBoolean(object val)
        {
            if (val == null)
                return "0";
            if (!val.Equals(UbiBoolean.True))
                return "0";
            return "1";
        }

        /// <summary>
        /// The exact checks for "1" and "0" run first, then "true" and "false" ignoring case. Any
        /// other text, including an empty string in the base dialect, throws.
        /// </summary>
        public virtual bool? ParseBoolean(string str)
        {
            if (IsNullValue(str))
                return null;

            if (str == "1")
                return true;
            if (str == "0")
                return false;

            if (str.Equals("true", StringComparison.InvariantCultureIgnoreCase))
                return true;
            if (str.Equals("false", StringComparison.InvariantCultureIgnoreCase))
                return false;

            throw new UbiException("Invalid boolean value: " + str);
        }

        public virtual void FillBooleanParameter(IDbDataParameter parameter)
        {
            parameter.DbType = DbType.Boolean;
        }

        /// <summary>
        /// Null is bound as DBNull.Value and any other value is bound unchanged; the other Put
        /// methods follow the same null rule.
        /// </summary>
        public virtual void PutBoolean(object val, IDbDataParameter parameter)
        {
            if (val == null)
                parameter.Value = DBNull.Value;
            else
                parameter.Value = val;
        }

        public virtual string GuidTypeString => "UNIQUEIDENTIFIER";


        /// <summary>
        /// Reorders array positions 0 to 15 in place by a fixed permutation, so the array needs at
        /// least 16 bytes; later bytes are left untouched. SwapBytesToSql undoes it. For example,
        /// this method moves byte 0 to position 12 and byte 12 to position 1, and the other method
        /// moves them back.
        /// </summary>
        protected static void SwapBytesFromSql(byte[] bytes)
        {
            byte tmp = bytes[12];
            bytes[12] = bytes[0];
            byte tmp2 = bytes[1];
            bytes[1] = tmp;

            tmp = bytes[13];
            bytes[13] = tmp2;
            bytes[0] = tmp;

            tmp = bytes[14];
            bytes[14] = bytes[2];
            tmp2 = bytes[5];
            bytes[5] = tmp;

            tmp = bytes[11];
            bytes[11] = tmp2;
            bytes[2] = tmp;

            tmp = bytes[15];
            bytes[15] = bytes[3];
            tmp2 = bytes[4];
            bytes[4] = tmp;

            tmp = bytes[10];
            bytes[10] = tmp2;
            bytes[3] = tmp;

            tmp = bytes[8];
            bytes[8] = bytes[6];
            tmp2 = bytes[7];
            bytes[7] = tmp;

            tmp = bytes[9];
            bytes[9] = tmp2;
            bytes[6] = tmp;
        }

        /// <summary>
        /// The inverse of SwapBytesFromSql: applying both, in either order, restores the original
        /// order of the 16 bytes.
        /// </summary>
        protected static void SwapBytesToSql(byte[] bytes)
        {
            byte tmp = bytes[13];
            bytes[13] = bytes[0];
            byte tmp2 = bytes[1];
            bytes[1] = tmp;

            tmp = bytes[12];
            bytes[12] = tmp2;
            bytes[0] = tmp;

            tmp = bytes[11];
            bytes[11] = bytes[2];
            tmp2 = bytes[5];
            bytes[5] = tmp;

            tmp = bytes[14];
            bytes[14] = tmp2;
            bytes[2] = tmp;

            tmp = bytes[10];
            bytes[10] = bytes[3];
            tmp2 = bytes[4];
            bytes[4] = tmp;

            tmp = bytes[15];
            bytes[15] = tmp2;
            bytes[3] = tmp;

            tmp = bytes[9];
            bytes[9] = bytes[6];
            tmp2 = bytes[7];
            bytes[7] = tmp;

            tmp = bytes[8];
            bytes[8] = tmp2;
            bytes[6] = tmp;
        }

        /// <summary>
        /// The base dialect stores Guids unchanged. ToDbGuid and FromDbGuid are the hooks a dialect
        /// overrides, and the Guid format, bind and read methods all pass through them.
        /// </summary>
        public virtual Guid ToDbGuid(Guid guid)
        {
            return guid;
        }

        public virtual Guid FromDbGuid(Guid dbGuid)
        {
            return dbGuid;
        }

        public virtual Guid GetGuidValue(UbiSqlResultSet rs, int colIndex)
        {
            return FromDbGuid(rs.GetGuid(colIndex));
        }


        /// <summary>
        /// Unboxes obj as a Guid, or returns null when obj is not a boxed Guid, null included.
        /// </summary>
        internal virtual object ConvertGuidValue(object obj)
        {
            try
            {
                return (Guid)obj;
            }
            catch (Exception)
            {
                return null;
            }
        }


        public virtual string FormatGuid(Object guid)
        {
            if (guid == null)
                return "NULL";
            // Written in the Guid's default text form between single quotes, after ToDbGuid.
            return "'" + ToDbGuid((Guid)guid) + "'";
        }

        public virtual void FillGuidParameter(IDbDataParameter parameter)
        {
            parameter.DbType = DbType.Guid;
            // 16 is the byte length of a Guid.
            parameter.Size = 16;
        }

        public virtual void PutGuid(object guid, IDbDataParameter parameter)
        {
            if (guid == null)
                parameter.Value = DBNull.Value;
            else
                parameter.Value = ToDbGuid((Guid)guid);
        }

        public virtual string ByteTypeString => "TINYINT";

        public virtual string ShortTypeString => "SMALLINT";

        public virtual string IntegerTypeString => "INTEGER";

        public virtual string LongTypeString => "BIGINT";

        public virtual short GetShort(UbiSqlResultSet rs, int index)
        {
            return rs.GetShort(index);
        }

        public virtual byte GetByte(UbiSqlResultSet rs, int index)
        {
            return rs.GetByte(index);
        }

        [Obsolete("use GetByte instead")]
        public virtual sbyte GetSByte(UbiSqlResultSet rs, int index)
        {
            return rs.GetSByte(index);
        }
        
        public virtual int GetInt(UbiSqlResultSet rs, int index)
        {
            return rs.GetInt(index);
        }

        public virtual long GetLong(UbiSqlResultSet rs, int index)
        {
            return rs.GetLong(index);
        }

        public static void FillIntParameter(IDbDataParameter parameter)
        {
            parameter.DbType = DbType.Int32;
        }

        public static void FillLongParameter(IDbDataParameter parameter)
        {
            parameter.DbType = DbType.Int64;
        }

        /// <summary>
        /// The parameter size is the string domain's maximum length.
        /// </summary>
        protected internal virtual void FillStringParameter(IDbDataParameter parameter, UbiString.Domain domain)
        {
            parameter.DbType = DbType.String;
            parameter.Size = domain.MaxLength;
        }

        public static void PutInt(object val, IDbDataParameter parameter)
        {
            parameter.Value = val;
        }

        public static void PutLong(object val, IDbDataParameter parameter)
        {
            parameter.Value = val;
        }

        /// <summary>
        /// For example, 50 gives "VARCHAR(50)", and the Unicode form below gives "NVARCHAR(50)".
        /// </summary>
        public virtual string GetStringTypeString(int maxLength)
        {
            return "VARCHAR(" + maxLength + ")";
        }

        internal virtual string GetUnicodeStringTypeString(int maxLength)
        {
            return "NVARCHAR(" + maxLength + ")";
        }

        public virtual string GetString(UbiSqlResultSet rs, int colIndex)
        {
            return rs.GetString(colIndex);
        }

        /// <summary>
        /// The value is escaped by UbiString.SqlEscape and then quoted; null gives the keyword
        /// NULL.
        /// </summary>
        public virtual string FormatString(string val)
        {
            return val != null ? "'" + UbiString.SqlEscape(val) + "'" : "NULL";
        }

        public virtual void PutString(string val, IDbDataParameter parameter)
        {
            if (val == null)
                parameter.Value = DBNull.Value;
            else
                parameter.Value = val;
        }

        public virtual string GetRealTypeString(Type javaType)
        {
            return "DOUBLE";
        }

        public virtual double GetDouble(UbiSqlResultSet rs, int colIndex)
        {
            return rs.GetDouble(colIndex);
        }

        public static float GetFloat(UbiSqlResultSet rs, int colIndex)
        {
            return rs.GetFloat(colIndex);
        }

        /// <summary>
        /// For example, precision 10 and scale 2 give "DECIMAL(10,2)".
        /// </summary>
        public virtual string GetDecimalTypeString(int precision, int scale)
        {
            return "DECIMAL(" + precision + "," + scale + ")";
        }

        public virtual decimal GetDecimal(UbiSqlResultSet rs, int colIndex)
        {
            return rs.GetDecimal(colIndex);
        }

        public virtual string DateTypeString => "DATE";

        public virtual UbiDate GetDate(UbiSqlResultSet rs, int colIndex)
        {
            System.DateTime dt = rs.GetDateTime(colIndex);
            // The DateTimeNull sentinel read from the column is turned into a null date.
            return dt != UbiTimestamp.DateTimeNull ? new UbiDate(dt) : null;
        }

        public virtual string FormatDate(UbiDate date)
        {
            // SqlFormat is given '-' as the separator, and the result is quoted.
            return date == null ? "NULL" : "'" + date.SqlFormat("-") + "'";
        }

        public virtual void FillDateParameter(IDbDataParameter parameter)
        {
            parameter.DbType = DbType.DateTime;
        }

        public virtual void PutDate(UbiDate val, IDbDataParameter parameter)
        {
            if (val == null)
                parameter.Value = DBNull.Value;
            else
                parameter.Value = val.ToDateTime();
        }

        /// <summary>
        /// Durations are stored as a count of milliseconds in a 64-bit integer: FormatDuration
        /// writes that number, PutDuration binds it, and GetDuration reads it back as milliseconds.
        /// </summary>
        public virtual void FillDurationParameter(IDbDataParameter parameter)
        {
            parameter.DbType = DbType.Int64;
        }

        public virtual string FormatDuration(UbiDuration duration)
        {
            return duration == null ? "NULL" : duration.Millis.ToString();
        }

        public virtual UbiDuration GetDuration(UbiSqlResultSet rs, int colIndex)
        {
            long millis = rs.GetLong(colIndex);
            return new UbiDuration(millis, UbiDuration.UnitEnum.Millisecond);
        }

        public virtual void PutDuration(UbiDuration val, IDbDataParameter parameter)
        {
            if (val == null)
                parameter.Value = DBNull.Value;
            else
                parameter.Value = val.Millis;
        }

        public virtual string ByteArrayTypeString => "IMAGE";

        public virtual byte[] GetBytesValue(UbiSqlResultSet rs, int colIndex)
        {
            return rs.GetBytes(colIndex);
        }

        /// <summary>
        /// Null gives NULL and an empty array gives '', otherwise the hex form from AsHex. PutBytes
        /// binds the raw bytes and not this text.
        /// </summary>
        public virtual string FormatBytes(byte[] bytes)
        {
            if (bytes == null)
                return "NULL";
            if (bytes.Length == 0)
                return "''";
            return UbiByteArray.AsHex(bytes);
        }

        public virtual void FillBytesParameter(IDbDataParameter parameter)
        {
            parameter.DbType = DbType.Binary;
        }

        public virtual void PutBytes(byte[] val, IDbDataParameter parameter)
        {
            if (val == null)
                parameter.Value = DBNull.Value;
            else
                parameter.Value = val;
        }

        /// <summary>
        /// When true, values read are turned into local time and bound values pass the flag to
        /// ToDateTime. The base dialect does neither, while its literals are formatted with
        /// NeedsTimestampGmtFormatting set to true.
        /// </summary>
        public virtual bool NeedsTimestampGmtConversion => false;

        public virtual bool NeedsTimestampGmtFormatting => true;

        public virtual string TimestampTypeString => "TIMESTAMP";

        public UbiTimestamp GetTimestamp(UbiSqlResultSet rs, int colIndex)
        {
            System.DateTime dt = rs.GetDateTime(colIndex);
            // The sentinel is tested before any time-zone conversion.
            if (dt == UbiTimestamp.DateTimeNull)
                return null;
            if (NeedsTimestampGmtConversion)
                dt = dt.ToLocalTime();
            return new UbiTimestamp(dt);
        }

        /// <summary>
        /// Used with the invariant culture: 24-hour clock, no fractional seconds.
        /// </summary>
        internal virtual string TimestampFormat => "yyyy-MM-dd HH:mm:ss";

        public virtual string FormatTimestamp(UbiTimestamp val)
        {
            if (val == null) return "NULL";
            return "'" + val.Format(TimestampFormat, System.Globalization.CultureInfo.InvariantCulture, NeedsTimestampGmtFormatting) + "'";
        }

        public virtual void PutTimestamp(UbiTimestamp val, IDbDataParameter parameter)
        {
            if (val == null)
                parameter.Value = DBNull.Value;
            else
                parameter.Value = val.ToDateTime(NeedsTimestampGmtConversion);
        }

        /// <summary>
        /// Times use the integer type. GetTime builds UbiTime from an int, while PutTime binds the
        /// time span's total milliseconds.
        /// </summary>
        public string TimeTypeString => IntegerTypeString;

        public static UbiTime GetTime(UbiSqlResultSet rs, int colIndex)
        {
            int i = rs.GetInt(colIndex);
            return new UbiTime(i);
        }

        public virtual void FillTimeParameter(IDbDataParameter parameter)
        {
            parameter.DbType = DbType.Int64;
        }

        public virtual void PutTime(UbiTime time, IDbDataParameter parameter)
        {
            if (time == null)
                parameter.Value = DBNull.Value;
            else
                parameter.Value = time.ToTimeSpan().TotalMilliseconds;
        }

        public virtual string XmlTypeString => "NTEXT";

        public virtual XmlDocument GetXmlDocument(UbiSqlResultSet rs, int index)
        {
            return rs.GetXmlDocument(index);
        }

        public virtual void FillXmlDocumentParameter(IDbDataParameter parameter)
        {
            parameter.Size = -1;
            parameter.DbType = DbType.Xml;
        }

        /// <summary>
        /// A document with no root element is bound as an empty string; null is bound as DBNull.
        /// </summary>
        public virtual void PutXmlDocument(XmlDocument document, IDbDataParameter parameter)
        {
            if (document == null)
                parameter.Value = DBNull.Value;
            else
                parameter.Value = document.DocumentElement == null ? "" : document.DocumentElement.OuterXml;
        }

        public virtual string FormatXmlDocument(object document)
        {
            return FormatXmlDocument(document, true);
        }

        /// <summary>
        /// Anything that is not an XmlDocument, null included, gives "NULL". A document with no
        /// root gives an empty literal. Otherwise the root's OuterXml is quoted with
        /// UbiString.Quote, or only escaped when addQuotes is false.
        /// </summary>
        protected string FormatXmlDocument(object document, bool addQuotes)
        {
            XmlDocument xmlDocument = document as XmlDocument;
            if (xmlDocument == null)
                return "NULL";
            XmlElement rootElement = xmlDocument.DocumentElement;
            if (rootElement == null)
            {
                return addQuotes ? "''" : "";
            }

            if (addQuotes)
            {
#pragma warning disable CS0618 // Le type ou le membre est obsolète
                return UbiString.Quote(rootElement.OuterXml);
#pragma warning restore CS0618 // Le type ou le membre est obsolète
            }

            return UbiString.SqlEscape(rootElement.OuterXml);
        }

        public virtual bool UseSingletonConnection
        {
            get { return false; }
        }


        /// <summary>
        /// The value is kept in SbfSqlConfigContainer. The setter logs only when the value actually
        /// changes, and the log includes the current stack trace.
        /// </summary>
        public static bool CheckStringComparisonCompatibility
        {
            get => SbfSqlConfigContainer.CheckStringComparisonCompatibility;
            set
            {
                if (SbfSqlConfigContainer.CheckStringComparisonCompatibility == value) return;

                string msg = "Dialects : string comparison check has been " + (value ? "enabled" : "disabled");
                msg += ", stacktrace = " + Environment.StackTrace;
                UbiLog.Info("CONFIG", msg);
                SbfSqlConfigContainer.CheckStringComparisonCompatibility = value;
            }
        }

        #region ISbfDialect impl

        public abstract ISbfDriver Driver { get; }

        #endregion ISbfDialect impl

        public virtual bool IsSystemTable(string tablename)
        {
            return false;
        }

        /// <summary>
        /// Reads the framework meta-model version from the information table and returns the first
        /// row's value, or 0 when the table has no rows.
        /// </summary>
        protected internal virtual int ReadFrameworkMetaVersionFromDb(UbiCache cache, UbiSqlConnection connection)
        {
            string tableName = cache.GetTableName(cache.World.InformationManagerFactory.InformationFactory, HasExtraColumns());
            string fromClause = GetSqlFromClause(cache.UseDistributedCache, tableName);
            string sqlString =
                "SELECT "
                + UbiInformationObject.Factory.FrameworkMetaModelVersionColumnName
            + " FROM " + fromClause;

            using (UbiSqlResultSet rs = connection.ExecuteQuery(sqlString))
            {
                if (!rs.MoveNext())
                    return 0;

                return rs.GetInt(0);
            }
        }

        /// <summary>
        /// First looks for the row whose VelnefenMetaModelName equals the world name, which is
        /// bound as a parameter. When that finds nothing, it falls back to the row whose name is
        /// NULL. Returns -1 when neither row exists. A stored value of -1 also triggers the
        /// fallback query.
        /// </summary>
        protected internal virtual int ReadVelnefenMetaVersionFromDb(UbiCache cache, UbiSqlConnection connection)
        {
            int result = -1;
            string tableName = cache.GetTableName(cache.World.InformationManagerFactory.InformationFactory, HasExtraColumns());
            string fromClause = GetSqlFromClause(cache.UseDistributedCache, tableName);
            string sqlString =
                "SELECT "
                + UbiInformationObject.Factory.VelnefenMetaModelVersionColumnName
            + " FROM " + fromClause;

            SbfSqlParametrizedStatement statement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)cache.MainManager);
            // {1} is the SELECT text and {0} is the placeholder returned by AddParameter, so the
            // WHERE clause follows the FROM clause.
            statement.Text = string.Format("{1} WHERE VelnefenMetaModelName = {0}",
                        statement.AddParameter(cache.World.InformationManagerFactory.InformationFactory.VelnefenMetaModelNameProperty, cache.World.Name),
                        sqlString);

            using (IDbCommand command = statement.CreateCommand(connection))
            {
                using (UbiSqlResultSet rs = connection.ExecuteQuery(command))
                {
                    if (rs.MoveNext())
                        result = rs.GetInt(0);
                }
            }

            if (result != -1)
                return result;

            // An IS NULL test needs no parameter, so plain text is appended here.
            using (UbiSqlResultSet rs = connection.ExecuteQuery(sqlString + " WHERE VelnefenMetaModelName IS NULL"))
            {
                if (rs.MoveNext())
                    result = rs.GetInt(0);
            }
            return result;
        }

        #region Connection test

        /// <summary>
        /// The base dialect runs no check and returns null, the same result the overload below
        /// gives when its query returns a row.
        /// </summary>
        protected internal virtual Exception TestConnection(UbiSqlConnection connection)
        {
            return null;
        }

        /// <summary>
        /// Reports failure by returning the exception rather than throwing it. An exception from
        /// checkQuery, or a result with no first row, is logged as a warning and returned; null
        /// means the query produced at least one row.
        /// </summary>
        protected Exception TestConnection(UbiSqlConnection connection, string checkQuery)
        {
            Exception throwable = null;

            try
            {
                using (UbiSqlResultSet rs = connection.ExecuteQuery(checkQuery))
                {
                    // MoveNext() should always return true if we have at least one table in our database (even empty database (ie the template database upon which our client databases are based))
                    if (!rs.DataReader.Read())
                        throwable = new UbiException("Can't read the datareader");
                }
            }
            catch (Exception e)
            {
                throwable = e;
            }

            if (throwable != null)
                UbiLog.Warning("TEST_CONNECTION", "The connection is invalid (" + connection.Dialect.Url + ") " + throwable.Message);

            return throwable;
        }

        #endregion Connection test

        internal virtual void ExecuteSpecialCommand(UbiSqlConnection connection, string specialCommand)
        {
        }

        #region database url

        public virtual void ParseDatabaseUrl(string databaseUrl, SbfSqlConnectionInfo connectionInfo)
        {
        }

        internal virtual string GetPrefixForUrl()
        {
            return null;
        }

        internal virtual string GetArgsForUrl()
        {
            return null;
        }

        public virtual string GetUrl(string serverName, string databaseName)
        {
            // For example, prefix "P" and args "A" give "P:server=S; database=D; A". The base
            // prefix and args are null, and null concatenates as empty text.
            return GetPrefixForUrl() + ":server=" + serverName + "; database=" + databaseName + "; " + GetArgsForUrl();
        }

        #endregion database url

        #region Space management

        public virtual long GetTotalSpace(UbiSqlConnection connection, string dbName)
        {
            throw new UbiException("This operation is not available for this dialect.");
        }

        /// <summary>
        /// Passes null for the database name; the two GetUsedSpace overloads below likewise pass
        /// null for each name left out.
        /// </summary>
        public long GetTotalSpace(UbiSqlConnection connection)
        {
            return GetTotalSpace(connection, null);
        }

        public virtual long GetUsedSpace(UbiSqlConnection connection, string dbName, string schemaName)
        {
            throw new UbiException("This operation is not available for this dialect.");
        }

        public long GetUsedSpace(UbiSqlConnection connection, string dbName)
        {
            return GetUsedSpace(connection, dbName, null);
        }

        public long GetUsedSpace(UbiSqlConnection connection)
        {
            return GetUsedSpace(connection, null, null);
        }


        public virtual bool Delete(UbiSqlConnection connection, string dbName, string schemaName)
        {
            throw new UbiException("This operation is not available for this dialect.");
        }


        public virtual ICollection<string> GetAllDbNames(string serverName, string adminLogin, SecureString adminPwd)
        {
            throw new UbiException("This operation is not available for this dialect.");
        }

        public virtual long IncrTotalSpace(UbiSqlConnection connection, string dbName, long incrSize)
        {
            throw new UbiException("This operation is not available for this dialect.");
        }


        /// <summary>
        /// Uses the database name from the connection's own settings.
        /// </summary>
        public long IncrTotalSpace(UbiSqlConnection connection, long incrSize)
        {
            return IncrTotalSpace(connection, connection.ConnectionInfo.DbName, incrSize);
        }

        #endregion

        #region functions

        /// <summary>
        /// Maps each logical string function to its SQL name, such as Length to "LEN"; a value
        /// outside the enum throws.
        /// </summary>
        public virtual string GetStringFunction(StringFunctionEnum func)
        {
            switch (func)
            {
                case StringFunctionEnum.Left:
                    return "LEFT";
                case StringFunctionEnum.Right:
                    return "RIGHT";
                case StringFunctionEnum.PatIndex:
                    return "PATINDEX";
                case StringFunctionEnum.CharIndex:
                    return "CHARINDEX";
                case StringFunctionEnum.Length:
                    return "LEN";
                case StringFunctionEnum.Substring:
                    return "SUBSTRING";
                case StringFunctionEnum.Lower:
                    return "LOWER";
                case StringFunctionEnum.Upper:
                    return "UPPER";
                default:
                    throw new UbiException("bad function: " + func);
            }
        }

        #endregion
        #region Exceptions

        /// <summary>
        /// Base policy: never retry, and return the exception unchanged.
        /// </summary>
        internal virtual Exception ProcessConnectionException(UbiSqlConnection cnx, Exception exceptionToProcess, string sqlQuery,
            int retryCount, out bool retry)
        {
            retry = false;
            return exceptionToProcess;
        }

        #endregion

        /// <summary>
        /// True from construction. SetCompatIntMapping switches it off, and nothing in this class
        /// turns it back on.
        /// </summary>
        public bool SupportNewIntMapping { get; private set; }

        public void SetCompatIntMapping()
        {
            SupportNewIntMapping = false;
        }

        internal int MaxRequestRetry => SbfSqlConfigContainer.MaxRequestRetry;

        internal int MaxAllowedDurationForConnectionReOpen => SbfSqlConfigContainer.MaxAllowedDurationForConnectionReOpen;

        #region string functions used in legacy DAOs

        /// <summary>
        /// The explicit numbers fix each member's integer value whatever the declaration order.
        /// </summary>
        [Serializable]
        public enum StringFunctionEnum
        {
            Left = 1,
            Right = 2,
            PatIndex = 3,
            Length = 4,
            Substring = 5,
            CharIndex = 6,
            Lower = 7,
            Upper = 8
        }

        #endregion


        #region error prone hand written SQL code helper


        /// <summary>
        /// Tries to open the connection repeatedly until it succeeds or dts.WholeDurationInMillis
        /// exceeds MaxAllowedDurationForConnectionReOpen. At least one attempt is always made,
        /// every exception from Open is swallowed, and true is returned on the first success.
        /// </summary>
        protected bool TryToReopenConnection(IDbConnection cnx)
        {
            SbfDateTimeStack dts = new SbfDateTimeStack();
            
            do
            {
                try
                {
                    cnx.Open();
                    return true;
                }
                catch
                {
                    // do nothing
                }
                // A step is recorded after each failed attempt, before the elapsed duration is
                // compared with the limit.
                dts.AddStep();
            } while (dts.WholeDurationInMillis <= MaxAllowedDurationForConnectionReOpen);
            return false;
        }

        #endregion
    }
}
