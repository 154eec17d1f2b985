/*
 * Wraps one ADO.NET database connection with its connection info, one optional current transaction
 * and some usage counters, and hands the instance back to its owning pool on release. Init parses
 * a 'driver:settings' URL, picks the SqlClient, SqlCompact, MySql, OleDb or Azure branch, opens
 * the connection and lets the dialect finish the setup; when opening fails,
 * TranslateConnectionError turns the error into a readable message. The string execution paths
 * attach the current transaction and the dialect timeout, retry through the dialect's exception
 * handler and count errors. The object-level Insert, Update and Delete methods and the query, fill
 * and count helpers build SQL from factories or bind prepared commands, then feed rows into
 * collections and the performance monitors. AutoCommit, OpenSnapShotForReading, Commit and
 * Rollback share the single transaction field, so Commit needs an open transaction and both Commit
 * and Rollback leave the connection in auto-commit mode.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

using Sage.Common.Tools.Configuration;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Diagnostics.MonitorService;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Marker;
using Valdera.Kernel.Sql.Drivers;
using Valdera.Kernel.Sql.Drivers.Interface;
using Valdera.Kernel.Sql.MonitorService;
using Sage.Common.Tools.Base;

using DateTime = System.DateTime;

namespace Valdera.Kernel.Sql
{
    /// <summary>
    /// Instances use UbiSqlConnectionPool.Instance unless a pool is passed in. Release, Discard and
    /// IDisposable.Dispose all hand the instance back to that pool, while Close is the member here
    /// that disposes the underlying IDbConnection.
    /// </summary>
    public sealed class UbiSqlConnection : UbiObject,IDisposable
    {
        #region Attributes, types and constants

        /// <summary>
        /// Values start at 1, so default(ParameterUsageEnum), which is 0, matches none of the named
        /// members; Set is 2 and Compare is 3.
        /// </summary>
        [Serializable]
        public enum ParameterUsageEnum
        {
            Define = 1,		// this is a String parameter for define stamement
            Set,			// this is a String parameter for set stamement (If not followed by Compare with Define specified...)
            Compare,		// this is a String parameter for where stamement (to allow CI collate)
        }

        /// <summary>
        /// The one transaction shared by commands on this connection. CreateCommand, ExecuteReader
        /// and the string form of SqlExecuteNonQuery attach it. It is null in auto-commit mode, and
        /// Commit and Rollback dispose it and set it back to null.
        /// </summary>
        private IDbTransaction _transaction;
        /// <summary>
        /// Set by Init, and Dialect reads through it, so it must be non-null before any execution
        /// member is used. It stays null after construction with initConnection false, until Init
        /// or the ConnectionInfo setter runs.
        /// </summary>
        private SbfSqlConnectionInfo _connectionInfo;
        /// <summary>
        /// Static counter shared by all instances. Each constructor run takes its current value as
        /// Id and then increments it, so the first connection gets 0.
        /// </summary>
        private static int _nextId;
        /// <summary>
        /// Used to tell connections apart in log lines and in the query error message.
        /// </summary>
        internal int Id;

        #endregion
        #region Static

        /// <summary>
        /// Read once when the type is initialised, and false when the key is missing. It gates the
        /// detailed 'Connections' log lines, so later changes to the setting are not seen by this
        /// process.
        /// </summary>
        internal static readonly bool LogsEnabled = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.SqlConnectionsLogsEnabled, false);

        #endregion
        #region Constructor, Init

        /// <summary>
        /// Every other constructor ends here. With initConnection false nothing is opened and no
        /// connection info is stored, so the caller must run Init before using the instance. Id is
        /// assigned after Init, so a failing Init throws before an Id is taken.
        /// </summary>
        internal UbiSqlConnection(UbiSqlConnectionPool pool, SbfSqlConnectionInfo connectionInfo, bool initConnection)
        {
            SqlConnectionPool = pool;

            if (initConnection)
                Init(connectionInfo);

            Id = _nextId++;
            if (LogsEnabled)
                UbiLog.Info("Connections", "Connection", "ctor(1) #" + this.Id + ", init = " + initConnection);
        }

        public UbiSqlConnection(UbiSqlConnectionPool pool, SbfSqlConnectionInfo connectionInfo)
            : this(pool, connectionInfo, true)
        {
        }

        internal UbiSqlConnection(SbfSqlConnectionInfo connectionInfo, bool initConnection)
            : this(UbiSqlConnectionPool.Instance, connectionInfo, initConnection)
        {
        }

        public UbiSqlConnection(SbfSqlConnectionInfo connectionInfo)
            : this(UbiSqlConnectionPool.Instance, connectionInfo)
        {
        }

        /// <summary>
        /// The dialect turns the server and database names into the URL format that Init parses;
        /// the last argument of the connection info is passed as null.
        /// </summary>
        public UbiSqlConnection(SbfSqlDialect dialect, string serverName, string databaseName, string login, System.Security.SecureString password)
            : this(new SbfSqlConnectionInfo(dialect, dialect.GetUrl(serverName, databaseName), login, password, null))
        {
        }

        /// <summary>
        /// Opens or switches the underlying connection for the given info. When the current info
        /// has the same pool key, the new info simply replaces it and the open connection is kept.
        /// Otherwise the old connection is closed and a new one is opened from the URL: the part
        /// before the first ':' selects the driver and the rest is the provider connection string.
        /// </summary>
        internal void Init(SbfSqlConnectionInfo connectionInfo)
        {
            // Nothing to do when there is neither a current nor a new info, for example when
            // ConnectionInfo is set to null on a connection that was never initialised.
            if (_connectionInfo == null && connectionInfo == null)
                return;

            if (_connectionInfo != null)
            {
                // Same pool key means reconnecting is skipped; only the info object is swapped.
                if (connectionInfo.PoolKey == _connectionInfo.PoolKey)
                {
                    _connectionInfo = connectionInfo;
                    return;
                }

                // Counts the switch of an already initialised connection to another pool key
                // before the old connection is closed.
                UbiCachePerfMonitor.IncrementNumberOfSqlConnectionsContextSwitchCount();

                if (Connection != null)
                    Connection.Close();
            }

            String url = connectionInfo.Url;
            String login = connectionInfo.Login;
            System.Security.SecureString password = connectionInfo.Password;

            bool integratedSecurity = false;
            // Stored before the try block, so Dialect already refers to the new info while the
            // driver is opened and while the catch block runs.
            _connectionInfo = connectionInfo;

            try
            {
                String strConnection = UbiString.Trim(url);
                // Example: 'SqlClient:Server=s;Database=d' gives the driver type 'SqlClient' and
                // the connection string 'Server=s;Database=d', to which ';' is appended below so
                // that more key=value pairs can follow.
                int index = strConnection.IndexOf(':');
                // A URL without ':' names no driver and is rejected; an unknown driver type is
                // rejected further down. Both exceptions are thrown inside the try block, so the
                // catch below rewraps them like any other failure to open.
                if (index >= 0)
                {
                    String strDriverType = strConnection.Substring(0, index);
                    strConnection = strConnection.Substring(index+1);

                    // Driver type comparisons here and below ignore case, so 'sqlclient:' and
                    // 'SqlClient:' pick the same branch.
                    if (String.Compare(strDriverType, "jdbc", true) == 0)
                        throw new UbiException("This driver is no longer supported - " + strDriverType);

                    if (!strConnection.EndsWith(";"))
                        strConnection += ";";

                    // OleDb strings get a fixed provider, the user id and, when a password is set,
                    // the database password; the password is converted to plain text only while it
                    // is appended to the connection string.
                    if (String.Compare(strDriverType, "OleDb", true) == 0)
                    {
                        strConnection += "Provider=Microsoft.Jet.OLEDB.4.0;";
                        strConnection += "User ID=" + login + ";";
                        if (password != null)
                            strConnection += "Jet OLEDB:Database Password=" + password.ConvertToUnsecureString()+";";
                    }
                    else
                    {
                        // An empty login, or the special login value from SbfSqlBuilder, turns on
                        // Windows authentication, but only for SqlClient; for other drivers this
                        // branch adds nothing.
                        if (String.IsNullOrEmpty(login) || login == SbfSqlBuilder.EngineDatabaseValues.PocketAccessingLogin)
                        {
                            if (String.Compare(strDriverType, "SqlClient", true) == 0)
                            {
                                strConnection += "Integrated Security=SSPI;";
                                integratedSecurity = true;
                            }
                        }
                    }

                    if (String.Compare(strDriverType, "SqlClient", true) == 0)
                    {
                        // With integrated security the plain string is used. Otherwise the login
                        // and the SecureString password go through SqlCredential, so the password
                        // is not written into the SqlClient connection string.
                        if (integratedSecurity)
                        {
                            Connection = new SqlConnection(strConnection);
                            Connection.Open();
                        }
                        else
                        {
                            Connection = new SqlConnection(strConnection, new SqlCredential(login, password));
                            Connection.Open();
                        }
                    }
                    else if (String.Compare(strDriverType, "SqlCompact", true) == 0)
                    {
                        // SqlCompact takes the password inside the string, in single quotes, and
                        // the connection is created through the driver manager.
                        if (password != null)
                            strConnection += " password='" + password.ConvertToUnsecureString() + "';";

                        Connection = SbfSqlDriversManager.Instance.SqlServerCE.CreateConnection(strConnection);
                        Connection.Open();
                    }
                    else if (String.Compare(strDriverType, "MySqlClient", true) == 0)
                    {
                        // MySQL gets the login and the password inside the connection string.
                        StringBuilder builder = new StringBuilder(strConnection);
                        // AppendKeyValuePair adds the ';' separator and quotes values as needed,
                        // so a login or password holding ';' or '=' does not break the string.
                        DbConnectionStringBuilder.AppendKeyValuePair(builder, "User ID", login);
                        if (password != null)
                            DbConnectionStringBuilder.AppendKeyValuePair(builder, "Password", password.ConvertToUnsecureString());

                        Connection = SbfSqlDriversManager.Instance.MySql.CreateConnection(builder.ToString());
                        Connection.Open();
                    }
                    else if (String.Compare(strDriverType, "OleDb", true) == 0)
                    {
                        Connection = new OleDbConnection(strConnection);
                        Connection.Open();
                    }
                    else if (String.Compare(strDriverType, "Azure", true) == 0)
                    {
                        // Azure creates no IDbConnection here. The dialect-specific extender built
                        // around this instance is stored instead, and Connection is left as it
                        // was.
                        ConnectionExtender = SbfSqlDriversManager.Instance.Azure.CreateConnectionExtender(this);
                    }
                    else
                        throw new UbiException("unknown driver: " + strDriverType);
                }
                else
                    throw new UbiException("This driver is no longer supported - " + strConnection);

                // Once the driver is open, the dialect reads the URL back into the info object;
                // InitConnection then runs any per-connection setup on this instance.
                if (connectionInfo.Dialect != null)
                    connectionInfo.Dialect.ParseDatabaseUrl(url, connectionInfo);

                Dialect.InitConnection(this);
            }
            catch (Exception e)
            {
                // A known driver error text becomes a user-facing message that is thrown without
                // the original exception. Anything else is wrapped with the original as its inner
                // exception and a message built from the URL, with '<masked>' as the second
                // argument.
                String msg = TranslateConnectionError(e, url);
                if (msg != null)
                    throw new UbiException(msg);

                throw new UbiException(e, UbiSqlStrings.DatabaseOdbcError(url, "<masked>"));
            }
        }

        #endregion
        #region Methods

        #region Util

        /// <summary>
        /// Prefixes the message with '[dialect:database]', for example '[Sql:Sales] ...' when the
        /// dialect name is Sql and the open database is Sales, so Connection must be set.
        /// </summary>
        private UbiException NewSqlException(string message)
        {
            return new UbiException("[" + Dialect.Name + ":" + Connection.Database + "] " + message);
        }

        /// <summary>
        /// The server error number is appended only when the failure is a SqlException. For any
        /// other exception type, including the null passed once retries run out, the
        /// SbfSqlException receives null as its first argument and still carries the SQL text.
        /// </summary>
        private UbiException NewSqlException(Exception ex, string message, string strSql)
        {
            string msg = "[" + Dialect.Name + ":" + Connection.Database + "] " + message;

            SqlException odbcEx = ex as SqlException;
            if (odbcEx != null)
                msg += ", sql error = " + odbcEx.Number;

            return new SbfSqlException(odbcEx, strSql, msg);
        }

        #endregion
        #region IsInUse

        /// <summary>
        /// True while UseCounter is above zero; nothing in this class changes UseCounter.
        /// </summary>
        internal bool IsInUse
        {
            get { return UseCounter > 0; }
        }

        internal int UseCounter { get; set; }

        #endregion

        /// <summary>
        /// Raised by each failed execution path and by Discard.
        /// </summary>
        public int ExceptionCount { get; internal set; }

        public int UsageCount { get; private set; }

        /// <summary>
        /// The only member that changes UsageCount.
        /// </summary>
        public void IncrementUsageCount()
        {
            UsageCount++;
        }

        /// <summary>
        /// Set by the driver branches of Init and cleared by Close. It is null before Init, after
        /// Close, and on a new instance whose Init took the Azure branch.
        /// </summary>
        public IDbConnection Connection { get; private set; }

        public Drivers.Interface.ISbfConnectionExtender ConnectionExtender { get; private set; }

        /// <summary>
        /// Reads through the stored connection info, so it cannot be used until Init has stored
        /// one.
        /// </summary>
        public SbfSqlDialect Dialect
        {
            get { return _connectionInfo.Dialect; }
        }

        public SbfSqlConnectionInfo ConnectionInfo
        {
            get { return _connectionInfo; }
            // Assigning runs Init: info with another pool key closes and reopens the database
            // connection, while the same pool key only swaps the info.
            set { Init(value); }
        }

        #region Transaction handling

        /// <summary>
        /// Write-only switch. Any current transaction is first disposed without an explicit commit
        /// or rollback. True then leaves no transaction; false starts a new one, with Snapshot
        /// isolation when the dialect uses the distributed cache.
        /// </summary>
        public bool AutoCommit
        {
            set
            {
                if (_transaction != null)
                    _transaction.Dispose();

                if (value)
                    _transaction = null;
                else
                {
                    if (Dialect.UseDistributedCache)
                        _transaction = Connection.BeginTransaction(IsolationLevel.Snapshot);
                    else
                        _transaction = Connection.BeginTransaction();
                }
            }
        }

        /// <summary>
        /// Starts a Snapshot transaction for consistent reads. A failure is logged and swallowed,
        /// so the caller goes on with the transaction field unchanged, possibly null.
        /// </summary>
        internal void OpenSnapShotForReading()
        {
            if (LogsEnabled)
                UbiLog.Info("Connections", "Connection", "OpenSnapShotForReading #" + Id);

            try
            {
                _transaction = Connection.BeginTransaction(IsolationLevel.Snapshot);
            }
            catch (Exception ex)
            {
                // With detailed logs on, the message goes to the 'Connections' category, otherwise
                // to the two-part form; the exception itself is logged in both cases.
                if (LogsEnabled)
                    UbiLog.Error("Connections", "Connection", "OpenSnapShotForReading #" + Id + " failed : " + UbiException.GetFullMessage(ex));
                else
                    UbiLog.Error("Connection", "OpenSnapShotForReading #" + Id + " failed : " + UbiException.GetFullMessage(ex));

                UbiLog.Exception(ex);
            }
        }

        /// <summary>
        /// Needs an open transaction. After the commit it disposes the transaction and clears the
        /// field, which returns the connection to auto-commit mode.
        /// </summary>
        public void Commit()
        {
            UbiCachePerfMonitor.EnterProcess("Cache.SqlQueries.SqlCommit");
            _transaction.Commit();
            _transaction.Dispose();
            _transaction = null;
            UbiCachePerfMonitor.LeaveProcess("Cache.SqlQueries.SqlCommit");
        }


        public void Rollback()
        {
            Rollback(true);
        }

        /// <summary>
        /// With updateStatistics false the perf monitor section is not entered or left.
        /// </summary>
        internal void Rollback(bool updateStatistics)
        {
            // With no transaction there is nothing to undo, so repeated calls, or calls in
            // auto-commit mode, return here without effect.
            if (_transaction == null)
            {
                if (LogsEnabled)
                    UbiLog.Info("Connections", "Connection", "Rollback #" + Id + " : no transaction");

                return;
            }

            if (LogsEnabled)
                UbiLog.Info("Connections", "Connection", "Rollback #" + Id);

            if (updateStatistics)
                UbiCachePerfMonitor.EnterProcess("Cache.SqlQueries.SqlRollback");

            try
            {
                // A failing rollback is only logged, and only when detailed logs are on; the
                // transaction is still disposed and cleared below, so the connection goes back to
                // auto-commit mode after a failed rollback as well.
                _transaction.Rollback();
            }
            catch (Exception ex)
            {
                if (LogsEnabled)
                    UbiLog.Error("Connections", "Connection", "Rollback #" + Id + " failed : " + ex.Message);
            }
            _transaction.Dispose();
            _transaction = null;

            if (updateStatistics)
                UbiCachePerfMonitor.LeaveProcess("Cache.SqlQueries.SqlRollback");

            if (LogsEnabled)
                UbiLog.Info("Connections", "Connection", "Rollback #" + Id + " done");
        }

        #endregion

        /// <summary>
        /// Hands this instance back to the owning pool; this method does not close the database
        /// connection itself.
        /// </summary>
        public void Release()
        {
            SqlConnectionPool.ReleaseDbConnection(this);
        }

        /// <summary>
        /// Same as Release, but the error count is raised first, so the pool receives the instance
        /// already counted as having failed.
        /// </summary>
        public void Discard()
        {
            ExceptionCount++;
            SqlConnectionPool.ReleaseDbConnection(this);
        }

        #region Monitor

        /// <summary>
        /// The monitor counters live in the pool and are skipped when no pool was given.
        /// </summary>
        private void IncrementSelectCount()
        {
            if (SqlConnectionPool != null)
                SqlConnectionPool.IncrementSelectCount();
        }

        private void IncrementInsertCount()
        {
            if (SqlConnectionPool != null)
                SqlConnectionPool.IncrementInsertCount();
        }

        private void IncrementUpdateCount()
        {
            if (SqlConnectionPool != null)
                SqlConnectionPool.IncrementUpdateCount();
        }

        private void IncrementDeleteCount()
        {
            if (SqlConnectionPool != null)
                SqlConnectionPool.IncrementDeleteCount();
        }

        #endregion

        internal UbiSqlConnectionPool SqlConnectionPool { get; }

        #region IDisposable Members

        /// <summary>
        /// Rolls back any open transaction, then disposes and drops the database connection. Errors
        /// inside are logged and not rethrown.
        /// </summary>
        public void Close()
        {
            if (LogsEnabled)
                UbiLog.Info("Connections", "Connection", "Close #" + Id);

            try
            {
                Rollback();

                if (Connection != null)
                {
                    if (LogsEnabled)
                        UbiLog.Info("Connections", "Connection", "Dispose #" + Id);

                    Connection.Dispose();
                    Connection = null;
                }
            }
            catch (Exception e)
            {
                UbiLog.Exception(e);
            }
        }

        /// <summary>
        /// Disposing through IDisposable hands the instance back to the pool instead of closing it,
        /// so a using block around a pooled connection releases it.
        /// </summary>
        void IDisposable.Dispose()
        {
            SqlConnectionPool.ReleaseDbConnection(this);
        }

        #endregion

        #region Executions

        /// <summary>
        /// Core of the string-based non-query paths. Text starting with '##SPECIAL' is handed to
        /// the dialect. Other text runs through a loop of at most MaxRequestRetry attempts: when
        /// the dialect's ProcessConnectionException returns an exception it is thrown at once,
        /// otherwise its bRetry flag decides whether another attempt follows.
        /// </summary>
        private int SqlExecuteNonQuery(string sqlStr, CommandType commandType)
        {
            SqlConnectionPool.LogQuery(sqlStr);
            UpdateLastUsageDate();

            // The special command path skips the retry loop and reports 1 whatever the dialect
            // did, which satisfies ExecuteSingle's one-row check.
            if (sqlStr.StartsWith("##SPECIAL"))
            {
                try
                {
                    Dialect.ExecuteSpecialCommand(this, sqlStr);
                    return 1;
                }
                catch (Exception specialCommandError)
                {
                    ExceptionCount++;
                    throw NewSqlException(specialCommandError, "Special SQL Command failed", sqlStr);
                }
            }

            using (IDbCommand databaseCommand = Connection.CreateCommand())
            {
                // Example: with MaxRequestRetry 3 and every failure returning null with bRetry
                // true, attempts 0, 1 and 2 run, and then the 'The request failed' exception below
                // is thrown. bRetry false ends the loop after the first failure, and
                // MaxRequestRetry 0 skips the loop entirely.
                bool retry = true;
                for (int count = 0; retry && count < Dialect.MaxRequestRetry; count++)
                {
                    try
                    {
                        // The command settings are applied again on every attempt, so each attempt
                        // uses the current value of _transaction.
                        databaseCommand.CommandText = sqlStr;
                        databaseCommand.CommandType = commandType;
                        databaseCommand.Transaction = _transaction;
                        if (Dialect.SupportsTimeoutSettings)
                            databaseCommand.CommandTimeout = SbfCacheConfigContainer.SqlCommandTimeout;

                        return databaseCommand.ExecuteNonQuery();
                    }
                    catch (Exception sqlError)
                    {
                        Exception ex = Dialect.ProcessConnectionException(this, sqlError, sqlStr, count, out bool bRetry);

                        if (ex != null)
                        {
                            // The logged SQL goes through HideSqlQueryValues while the thrown
                            // exception carries the full text; the message shows the zero-based
                            // attempt number.
                            UbiLog.Log(UbiLog.SeverityEnum.Exception, "ExecuteQuery " + HideSqlQueryValues(sqlStr), sqlError.Message);
                            ExceptionCount++;
                            throw NewSqlException(ex, "SQL Query failed (" + count + ")", sqlStr);
                        }
                        retry = bRetry;
                    }
                }
            }

            // Reached when the attempts ran out, when the dialect declined a retry without
            // returning an exception, or when MaxRequestRetry is not positive.
            throw NewSqlException(null, "The request failed", sqlStr);
        }


        /// <summary>
        /// When FilterSqlExceptionLog is set, the text is cut right after the first WHERE, SET or
        /// VALUES keyword, so logged values are hidden. For example, "UPDATE T SET a=1 WHERE id=2"
        /// becomes "UPDATE T SET...". The lazy ".+?" means the first such keyword on the line is
        /// used. Text that does not match is returned as it is.
        /// </summary>
        public static string HideSqlQueryValues(string msg)
        {
            if (SbfCacheConfigContainer.FilterSqlExceptionLog)
            {
                // Group 1 requires the statement keyword at the start or after whitespace, so a
                // word that merely contains UPDATE does not match; group 3 needs whitespace right
                // after the keyword.
                Regex regex = new Regex(@"(^|\s)(INSERT|UPDATE|SELECT|DELETE)(\s.+?)(WHERE|SET|VALUES)", RegexOptions.IgnoreCase);
                Match match = regex.Match(msg);

                if (match.Success)
                {
                    int index = match.Groups[4].Index + match.Groups[4].Length;


                    return msg.Substring(0, index) + "...";
                }
            }

            return msg;
        }

        private int SqlExecuteNonQuery(string sqlStr)
        {
            return SqlExecuteNonQuery(sqlStr, CommandType.Text);
        }

        public void ExecuteSpecial(string sqlStr)
        {
            SqlExecuteNonQuery(sqlStr);
        }

        public void ExecuteStoredProcedure(string sqlStr)
        {
            SqlExecuteNonQuery(sqlStr, CommandType.StoredProcedure);
        }

        /// <summary>
        /// Accepts exactly one affected row; more than one is accepted only when the dialect allows
        /// external triggers. Examples: 1 passes, 0 always throws, and 3 passes only when
        /// AllowsExternalTriggers is true.
        /// </summary>
        private void ExecuteSingle(string sqlStr)
        {
            int count = SqlExecuteNonQuery(sqlStr);
            if (count != 1 && (count <= 1 || !Dialect.AllowsExternalTriggers))
                throw NewSqlException(UbiSqlStrings.StatementUpdateCountError(sqlStr, count, 1));
        }

        public void ExecuteSingleRow(string sqlStr)
        {
            ExecuteSingle(sqlStr);
        }

        public int ExecuteNonQuery(string sqlStr)
        {
            return SqlExecuteNonQuery(sqlStr);
        }

        public int ExecuteNonQuery(IDbCommand command)
        {
            return SqlExecuteNonQuery(command);
        }

        private static String FormatCommand(IDbCommand command)
        {
            StringBuilder builder = new StringBuilder();

            builder.Append(command.CommandText);
            IDataParameterCollection arg = command.Parameters;
            if (arg != null && arg.Count > 0)
            {
                builder.Append(", parameters=[");
                for (int index = 0; index < arg.Count; index++)
                {
                    if (index > 0)
                        builder.Append(", ");

                    IDataParameter param = (IDataParameter)arg[index];
                    builder.Append(param.ParameterName);
                    builder.Append("=");
                    builder.Append(param.Value);
                }
                builder.Append("]");
            }
            return builder.ToString();
        }

        /// <summary>
        /// Initialised when the instance is built, so a connection that was never used reports its
        /// age as its inactivity.
        /// </summary>
        private UbiTimestamp _lastUsageDate = new UbiTimestamp();

        /// <summary>
        /// Current time minus the last execution start; each execute method in this class refreshes
        /// the value when it starts.
        /// </summary>
        internal Valdera.Kernel.DateTime.UbiDuration InactivityDuration
        {
            get { return new UbiTimestamp() - _lastUsageDate; }
        }

        private void UpdateLastUsageDate()
        {
            _lastUsageDate = new UbiTimestamp();
        }

        /// <summary>
        /// Runs a caller-built command once, without the retry loop or the special-command path. It
        /// does not attach the current transaction or timeout, so the command must already carry
        /// them, as commands from CreateCommand do. The error message includes the parameter
        /// values.
        /// </summary>
        private int SqlExecuteNonQuery(IDbCommand command)
        {
            UpdateLastUsageDate();

            try
            {
                SqlConnectionPool.LogQuery(command.CommandText);
                return command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                ExceptionCount++;
                throw NewSqlException(e, "SQL command failed", FormatCommand(command));
            }
        }

        private void ExecuteSingle(IDbCommand command)
        {
            int count = SqlExecuteNonQuery(command);
            // Same row rule as the string form; the error text shows the command with its
            // parameter values.
            if (count != 1 && (count <= 1 || !Dialect.AllowsExternalTriggers))
                throw NewSqlException(UbiSqlStrings.StatementUpdateCountError(FormatCommand(command), count, 1));
        }

        /// <summary>
        /// Unlike ExecuteQuery, this has no retry loop and no query logging; the select counter is
        /// raised only once the reader is open.
        /// </summary>
        public IDataReader ExecuteReader(string sqlStr)
        {
            UpdateLastUsageDate();

            try
            {
                using (IDbCommand command = Connection.CreateCommand())
                {
                    command.CommandText = sqlStr;
                    command.Transaction = _transaction;
                    if (Dialect.SupportsTimeoutSettings)
                        command.CommandTimeout = SbfCacheConfigContainer.SqlCommandTimeout;

                    IDataReader result = command.ExecuteReader();
                    IncrementSelectCount();
                    return result;
                }
            }
            catch (Exception e)
            {
                ExceptionCount++;
                throw NewSqlException(e, "SQL command failed", sqlStr);
            }
        }

        public UbiSqlResultSet ExecuteQuery(string sqlStr)
        {
            using (IDbCommand command = CreateCommand())
            {
                command.CommandText = sqlStr;
                return ExecuteQuery(command);
            }
        }

        /// <summary>
        /// This method does not set the transaction itself; commands from CreateCommand already
        /// carry it. The same command object is executed again on each retry.
        /// </summary>
        public UbiSqlResultSet ExecuteQuery(IDbCommand command)
        {
            UpdateLastUsageDate();
            SqlConnectionPool.LogQuery(command.CommandText);

            bool retry = true;
            for (int count = 0; retry && count < Dialect.MaxRequestRetry; count++)
            {
                try
                {
                    IDataReader reader = command.ExecuteReader();
                    IncrementSelectCount();

                    // The result set takes over the open reader; callers dispose it, as the using
                    // blocks elsewhere in this class do.
                    return new UbiSqlResultSet(reader, command.CommandText);
                }
                catch (Exception sqlError)
                {
                    Exception ex = Dialect.ProcessConnectionException(this, sqlError, command.CommandText, count, out bool bRetry);

                    if (ex != null)
                    {
                        UbiLog.Log(UbiLog.SeverityEnum.Exception, "ExecuteQuery " + HideSqlQueryValues(command.CommandText), sqlError.Message);
                        ExceptionCount++;
                        throw NewSqlException(ex, "SQL Query failed (" + count + ") #" + Id, FormatCommand(command));
                    }
                    retry = bRetry;
                }
            }

            throw NewSqlException(null, "The request failed", FormatCommand(command));
        }

        #endregion
        #region Operations on a velnefen instance

        public void Insert(UbiBaseObject velnefenInstance)
        {
            Insert(velnefenInstance, null);
        }

        public void Insert(UbiBaseObject velnefenInstance, IDbCommand preparedCommand)
        {
            // A context is created from the instance's main manager for this call only and
            // disposed afterwards; the internal overload does the work.
            using (SbfContext context = SbfContext.FromMainManager(velnefenInstance.MainManager))
            {
                UbiCachePerfMonitor.EnterProcess("Cache.SqlQueries.SqlInsert");
                Insert(context, velnefenInstance, preparedCommand);
                UbiCachePerfMonitor.LeaveProcess("Cache.SqlQueries.SqlInsert");
            }
        }

        internal void Insert(SbfContext context, UbiBaseObject velnefenInstance)
        {
            velnefenInstance.AssertVelnefenLayer();
            UbiCachePerfMonitor.EnterProcess("Cache.SqlQueries.SqlInsert");
            Insert(context, velnefenInstance, null);
            UbiCachePerfMonitor.LeaveProcess("Cache.SqlQueries.SqlInsert");
        }

        public void Update(UbiBaseObject velnefenInstance)
        {
            velnefenInstance.AssertVelnefenLayer();
            UbiCachePerfMonitor.EnterProcess("Cache.SqlQueries.SqlUpdate");
            Update(velnefenInstance, null, null);
            UbiCachePerfMonitor.LeaveProcess("Cache.SqlQueries.SqlUpdate");
        }

        public void Delete(UbiBaseObject velnefenInstance)
        {
            velnefenInstance.AssertVelnefenLayer();
            UbiCachePerfMonitor.EnterProcess("Cache.SqlQueries.SqlDelete");
            Delete(velnefenInstance, null);
            UbiCachePerfMonitor.LeaveProcess("Cache.SqlQueries.SqlDelete");
        }

        public bool TryDelete(UbiBaseObject velnefenInstance)
        {
            velnefenInstance.AssertVelnefenLayer();
            UbiCachePerfMonitor.EnterProcess("Cache.SqlQueries.SqlDelete");
            bool result = TryDelete(velnefenInstance, null);
            UbiCachePerfMonitor.LeaveProcess("Cache.SqlQueries.SqlDelete");
            return result;
        }

        #endregion
        #region Common - start

        /// <summary>
        /// Commands made here get the dialect timeout and, inside a transaction, the current
        /// transaction. Both are fixed when the command is created, so a command kept across Commit
        /// or Rollback still refers to the old transaction.
        /// </summary>
        public IDbCommand CreateCommand()
        {
            IDbCommand command = Connection.CreateCommand();
            if (Dialect.SupportsTimeoutSettings)
                command.CommandTimeout = SbfCacheConfigContainer.SqlCommandTimeout;

            if (_transaction != null)
                command.Transaction = _transaction;

            return command;
        }

        #endregion
        #region Operations

        /// <summary>
        /// With a prepared command the instance's values are bound from parameter index 0;
        /// otherwise the factory builds a literal INSERT string. Either way ExecuteSingle enforces
        /// the row count. The insert counter and the reset of the dirty state come only after that,
        /// so a failed insert leaves the instance dirty.
        /// </summary>
        internal void Insert(SbfContext context, UbiBaseObject velnefenInstance, IDbCommand preparedCommand)
        {
            velnefenInstance.AssertVelnefenLayer();
            if (preparedCommand != null)
            {
                velnefenInstance.PutSqlValues(context, Dialect, preparedCommand, 0, true /*keyOnly*/, true /*forInsert*/ );
                ExecuteSingle(preparedCommand);
            }
            else
            {
                string strSql = velnefenInstance.GetFactory().SqlGetInsertString(context, Dialect, velnefenInstance);
                ExecuteSingle(strSql);
            }
            IncrementInsertCount();
            velnefenInstance.VelnefenContext.ResetDirty();
        }

        /// <summary>
        /// With a prepared command the SET values, limited to props, are bound first and the key
        /// values follow from the index returned by the first call, matching SET before WHERE.
        /// Example: if the first call returns 3, parameters 0 to 2 hold the values and the key
        /// starts at 3.
        /// </summary>
        internal void Update(UbiBaseObject velnefenInstance, IDbCommand preparedCommand, BitArray props)
        {
            velnefenInstance.AssertVelnefenLayer();
            if (preparedCommand != null)
            {
                int nParam = velnefenInstance.PutSqlValues(Dialect, preparedCommand, 0, false /*keyOnly*/, true /*forUpdate*/, props);
                velnefenInstance.PutSqlValues(Dialect, preparedCommand, nParam, true /*keyOnly*/, false /*forUpdate*/, null);
                 ExecuteSingle(preparedCommand);
            }
            else
            {
                string strSql = velnefenInstance.GetFactory().SqlGetUpdateString(Dialect, velnefenInstance, props);
                // A null string means the factory produced no statement and nothing is executed;
                // the update is still counted and the dirty state is still reset below.
                if (strSql != null)
                    ExecuteSingle(strSql);
            }
            IncrementUpdateCount();
            velnefenInstance.VelnefenContext.ResetDirty();
        }

        /// <summary>
        /// A pending bulk delete action on the instance replaces the single-row delete and may
        /// remove any number of rows, so it skips the one-row check; otherwise ExecuteSingle
        /// enforces it.
        /// </summary>
        public void Delete(UbiBaseObject velnefenInstance, IDbCommand preparedCommand)
        {
            velnefenInstance.AssertVelnefenLayer();
            // BulkDelete
            if (velnefenInstance.VelnefenContext.BulkDeleteAction != null)
            {
                if (preparedCommand != null)
                {
                    SbfBulkDeleteInfos bulkDelete = velnefenInstance.VelnefenContext.BulkDeleteAction;
                    bulkDelete.PutSqlValues(Dialect, preparedCommand, velnefenInstance);
                    SqlExecuteNonQuery(preparedCommand);
                }
                else
                {
                    SbfBulkDeleteInfos arg = velnefenInstance.VelnefenContext.BulkDeleteAction;
                    string strSql = arg.SqlGetBulkDeleteString(Dialect, velnefenInstance);
                    SqlExecuteNonQuery(strSql);
                }
            }
            // DeleteOneInstance
            else if (preparedCommand != null)
            {
                // With a primary key only key values are bound; without one keyOnly is false and
                // the last flag is true, the reverse of the keyed case.
                bool keysOnly = velnefenInstance.GetFactory().PrimaryKey != null;
                velnefenInstance.PutSqlValues(Dialect, preparedCommand, 0, keysOnly, !keysOnly);
                ExecuteSingle(preparedCommand);
            }
            else
            {
                string strSql = velnefenInstance.GetFactory().SqlGetDeleteString(Dialect, velnefenInstance);
                ExecuteSingle(strSql);
            }

            IncrementDeleteCount();
        }

        /// <summary>
        /// Chooses the statement the same way as Delete but reports the outcome instead of
        /// throwing: a single delete succeeds only with exactly one row, a bulk delete with at
        /// least one. Example: a bulk delete removing 4 rows returns true, and a single delete that
        /// finds no row returns false. The delete counter is raised in both cases.
        /// </summary>
        public bool TryDelete(UbiBaseObject velnefenInstance, IDbCommand preparedCommand)
        {
            velnefenInstance.AssertVelnefenLayer();
            int count;

            // BulkDelete
            if (velnefenInstance.VelnefenContext.BulkDeleteAction != null)
            {
                if (preparedCommand != null)
                {
                    SbfBulkDeleteInfos bulkDelete = velnefenInstance.VelnefenContext.BulkDeleteAction;

                    bulkDelete.PutSqlValues(Dialect, preparedCommand, velnefenInstance);
                    count = SqlExecuteNonQuery(preparedCommand);
                }
                else
                {
                    SbfBulkDeleteInfos arg = velnefenInstance.VelnefenContext.BulkDeleteAction;
                    string strSql = arg.SqlGetBulkDeleteString(Dialect, velnefenInstance);
                    count = SqlExecuteNonQuery(strSql);
                }
            }
            // DeleteOneInstance
            else if (preparedCommand != null)
            {
                bool keysOnly = velnefenInstance.GetFactory().PrimaryKey != null;
                velnefenInstance.PutSqlValues(Dialect, preparedCommand, 0, keysOnly, !keysOnly);
                count = SqlExecuteNonQuery(preparedCommand);
            }
            else
            {
                string strSql = velnefenInstance.GetFactory().SqlGetDeleteString(Dialect, velnefenInstance);
                count = SqlExecuteNonQuery(strSql);
            }

            IncrementDeleteCount();

            if (velnefenInstance.VelnefenContext.BulkDeleteAction == null)
            {
                return count == 1;
            }

            return count > 0;
        }

        /// <summary>
        /// Removes every row of the factory's table in one statement, with no row count check; the
        /// table name is prefixed when the dialect has extra columns.
        /// </summary>
        public void DeleteAll(UbiCache cache, UbiBaseObject.Factory factory)
        {
            UbiCachePerfMonitor.EnterProcess("Cache.SqlQueries.SqlDeleteAll");
            SqlExecuteNonQuery("DELETE FROM " + GetTableName(factory, Dialect.HasExtraColumns()));
            UbiCachePerfMonitor.LeaveProcess("Cache.SqlQueries.SqlDeleteAll");
        }

        #endregion
        #region Queries - start

        /// <summary>
        /// A where clause with parameters builds its own command so that its values are bound;
        /// otherwise the SQL text runs through a fresh command from CreateCommand.
        /// </summary>
        public UbiSqlResultSet GetQueryStatement(SbfQueryContext query)
        {
            string sqlStr = SbfSqlBuilder.SqlGetQueryString(query);

            if (query.SqlWhereClauseWithParam != null)
            {
                IDbCommand command = query.SqlWhereClauseWithParam.CreateCommand(this, sqlStr);
                return ExecuteQuery(command);
            }

            return ExecuteQuery(sqlStr);
        }

        #region Deprecated

        /// <summary>
        /// Wraps a raw where clause in a parametrized statement without parameters and sends the
        /// query straight to the database.
        /// </summary>
        public UbiSqlResultSet GetQueryStatement(UbiCache cache, UbiBaseObject.Factory factory, string sqlWhereClause)
        {
            using (SbfContext context = SbfContext.FromMainManager(cache.MainManager))
            {
                return GetQueryStatement(context.QueryContext.
                    SetMainFactory(factory).
                    SetSqlWhereClause(new SbfSqlParametrizedStatement(sqlWhereClause)).
                    SetUseDistributedCache(cache.UseDistributedCache).
                    SetQueryTarget(SbfQueryContext.QueryTargetEnum.Database));
            }
        }

        #endregion

        #endregion
        #region Filling a collection

        /// <summary>
        /// Builds a new instance for every row of the string query; the result set is disposed
        /// before the list is returned.
        /// </summary>
        public UbiArrayList QueryVector(UbiCache cache, UbiBaseObject.Factory factory, string sqlCondition)
        {
            UbiArrayList builder = new UbiArrayList();
            using (UbiSqlResultSet rs = GetQueryStatement(cache, factory, sqlCondition))
            {
                while (rs.MoveNext())
                {
                    builder.Add(factory.NewInstance(cache, Dialect, rs));
                }
            }
            return builder;
        }

        internal void FillCollection(SbfQueryContext query, string sqlStr, UbiCollection builder)
        {
            using (IDbCommand command = CreateCommand())
            {
                command.CommandText = sqlStr;
                FillCollection(query,command, builder);
            }
        }

        /// <summary>
        /// The cache's LastCommitTick is read before the query runs and stamped on every instance
        /// built. A null PropertiesToQuery uses the factory's full row layout, and instances that
        /// are not kept in the instance cache are marked read-only. Items are appended to the
        /// builder, so its earlier content stays.
        /// </summary>
        internal void FillCollection(SbfQueryContext query, IDbCommand command, UbiCollection builder)
        {
            long timestamp = query.MainManager.Cache.LastCommitTick;
            using (UbiSqlResultSet rs = ExecuteQuery(command))
            {
                while (rs.MoveNext())
                {
                    UbiBaseObject item;
                    if (query.PropertiesToQuery == null)
                        item = query.MainFactory.NewInstance(query.MainManager.Cache, Dialect, rs, timestamp);
                    else
                        item = query.MainFactory.NewInstance(query.MainManager.Cache, Dialect, rs, query.PropertiesToQuery, timestamp);

                    if (!query.UseInstanceCache)
                        item.IsReadOnly = true;

                    item.RelationsAreAllowed = query.RelationsAreAllowed;
                    builder.Add(item);
                }
            }
        }

        internal void FillCollection(SbfQueryContext query, UbiCollection builder)
        {
            string sqlStr = SbfSqlBuilder.SqlGetQueryString(query);
            FillCollection(query, sqlStr, builder);
        }

        /// <summary>
        /// The collection's element domain must be a UbiBaseObject.Factory; it becomes the main
        /// factory of a fresh query context.
        /// </summary>
        public void FillCollection(UbiCache cache, UbiCollection builder)
        {
            using (SbfContext context = SbfContext.FromMainManager(cache.MainManager))
            {
                context.QueryContext.SetUseDistributedCache(cache.UseDistributedCache);
                FillCollection(context.QueryContext.SetMainFactory((UbiBaseObject.Factory)builder.ElementDomain), builder);
            }
        }

        #endregion
        #region Special queries

        internal void QueryMarkersFromDatabase(UbiCache cache, string queryString, SbfMarkerBuilder markerBuilder, UbiCollection builder)
        {
            using (IDbCommand command = CreateCommand())
            {
                command.CommandText = queryString;
                QueryMarkersFromDatabase(cache, command, markerBuilder, builder);
            }
        }
        /// <summary>
        /// Builds markers instead of full instances. On a row error the perf section is left before
        /// the exception is rethrown, so enter and leave stay paired. The monitor sections are
        /// closed only on success, counting one SQL get, builder.Count loaded objects and one
        /// marker query; builder.Count includes any items held before the call.
        /// </summary>
        internal void QueryMarkersFromDatabase(UbiCache cache, IDbCommand command, SbfMarkerBuilder markerBuilder, UbiCollection builder)
        {
            UbiCachePerfMonitor.EnterProcess("Cache.SqlQueries.SqlQuery");
            SbfMonitorCk section = SbfSqlMonitorService.Instance.StartMonitorSection();

            using (UbiSqlResultSet rs = ExecuteQuery(command))
            {
                try
                {
                    SbfSqlDialect dialect = Dialect;
                    while (rs.MoveNext())
                    {
                        SbfMarker item = markerBuilder.InitMarkerFromSql(cache, dialect, rs);
                        builder.Add(item);
                    }
                }
                catch (Exception e)
                {
                    UbiCachePerfMonitor.LeaveProcess("Cache.SqlQueries.SqlQuery");
                    throw NewSqlException(e, "Query failed", FormatCommand(command));
                }
            }

            SbfSqlMonitorService.Instance.EndMonitorSection(section, SbfSqlMonitorService.Instance.Get, 1);

            // count getting from database
            SbfCacheMonitorService.Instance.EndMonitorSection(section, SbfCacheMonitorService.Instance.SqlObjectLoad, builder.Count);

            SbfCacheMonitorService.Instance.EndMonitorSection(section, SbfCacheMonitorService.Instance.QueryMarkers, 1);

            UbiCachePerfMonitor.LeaveProcess("Cache.SqlQueries.SqlQuery");
        }
        /// <summary>
        /// Uses the collection's element domain as the factory and reads all of its properties.
        /// </summary>
        public void Query(UbiCache cache, string queryString, UbiCollection builder)
        {
            UbiBaseObject.Factory factory = (UbiBaseObject.Factory)builder.ElementDomain;
            Query(cache, queryString, builder, factory, factory.Properties);
        }

        internal void Query(UbiCache cache, string queryString, UbiCollection builder, UbiBaseObject.Factory factory, UbiProperty[] properties)
        {
            using (IDbCommand command = CreateCommand())
            {
                command.CommandText = queryString;
                Query(cache, command, builder, factory, properties);
            }
        }
        /// <summary>
        /// Works like QueryMarkersFromDatabase but builds full instances, stamped with the cache's
        /// LastCommitTick read before the query runs. The cache monitor counts one marker
        /// resolution and builder.Count loaded objects.
        /// </summary>
        internal void Query(UbiCache cache, IDbCommand command, UbiCollection builder, UbiBaseObject.Factory factory, UbiProperty[] properties)
        {
            UbiCachePerfMonitor.EnterProcess("Cache.SqlQueries.SqlQuery");
            long timestamp = cache.LastCommitTick;
            SbfMonitorCk section = SbfSqlMonitorService.Instance.StartMonitorSection();

            using (UbiSqlResultSet rs = ExecuteQuery(command))
            {
                try
                {
                    while (rs.MoveNext())
                    {
                        UbiBaseObject item = factory.NewInstance(cache, Dialect, rs, properties, timestamp);
                        builder.Add(item);
                    }
                }
                catch (Exception e)
                {
                    UbiCachePerfMonitor.LeaveProcess("Cache.SqlQueries.SqlQuery");
                    throw NewSqlException(e, "Query failed", FormatCommand(command));
                }
            }

            SbfSqlMonitorService.Instance.EndMonitorSection(section, SbfSqlMonitorService.Instance.Get, 1);

            // count cache access
            SbfCacheMonitorService.Instance.EndMonitorSection(section, SbfCacheMonitorService.Instance.ResolveMarkers, 1);

            // count getting from database
            SbfCacheMonitorService.Instance.EndMonitorSection(section, SbfCacheMonitorService.Instance.SqlObjectLoad, builder.Count);

            UbiCachePerfMonitor.LeaveProcess("Cache.SqlQueries.SqlQuery");
        }

        [Obsolete("Méthode obsolète, il faut utiliser les filtres paramétrés")]
        public UbiIterator SelectSorted(UbiCache cache, UbiBaseObject.Factory factory, string sqlCondition)
        {
            return SelectSorted(cache, factory, new SbfSqlParametrizedStatement(sqlCondition));
        }

        /// <summary>
        /// A null condition is replaced by one created from the cache's root object. The result set
        /// is not disposed here; it stays open inside the returned iterator, which reads the rows
        /// from it.
        /// </summary>
        public UbiIterator SelectSorted(UbiCache cache, UbiBaseObject.Factory factory, SbfSqlParametrizedStatement sqlCondition)
        {
            if (sqlCondition == null)
                sqlCondition = SbfSqlParametrizedStatement.Create(cache.RootObject);
            
            using (SbfContext context = SbfContext.FromMainManager(cache.MainManager))
            {
                string strSql = factory.SqlGetSortedQueryString(Dialect,
                    context.QueryContext.
                        SetMainFactory(factory).
                        SetSqlWhereClause(sqlCondition).
                        SetQueryTarget(SbfQueryContext.QueryTargetEnum.Database).
                        SetUseDistributedCache(cache.UseDistributedCache));

                IDbCommand command = sqlCondition.CreateCommand(this, strSql);
                UbiSqlResultSet resultSet = ExecuteQuery(command);
                return new UbiSqlIterator(Dialect, cache, factory, resultSet);
            }
        }

        /// <summary>
        /// An abstract factory is counted as the sum over all its subclasses, each counted
        /// recursively with the same condition; for example, subclasses with 3 and 5 matching rows
        /// give 8. For a concrete factory the cache conditions and the join to the original table
        /// are merged into the condition, and because it is passed by ref the merge may replace it,
        /// even when it was null.
        /// </summary>
        public int SelectCount(UbiCache cache, UbiBaseObject.Factory factory, SbfSqlParametrizedStatement sqlCondition)
        {
            if (factory.IsAbstract)
            {
                int count = 0;
                foreach (UbiBaseObject.Factory f in factory.GetAllSubclasses())
                    count += SelectCount(cache, f, sqlCondition);
                    
                return count;
            }

            string tableName = GetTableName(factory, Dialect.HasExtraColumns());
            string firstColName = factory.SqlGetFirstColumnName(Dialect, cache);

            SbfSqlBuilder.SqlCombineCacheConditions(cache, factory, ref sqlCondition);
            SbfSqlBuilder.SqlCombineOriginalTableJoin(factory, ref sqlCondition, Dialect.HasExtraColumns());
            return SelectCount(cache, factory, tableName, firstColName, sqlCondition);
        }

        [Obsolete("Méthode obsolète, il faut utiliser les filtres paramétrés")]
        public int SelectCount(UbiCache cache, UbiBaseObject.Factory factory, string sqlCondition)
        {
            // Null or empty text becomes no condition at all, which lets the private overload try
            // the dialect's optimized count.
            SbfSqlParametrizedStatement nullable = null;
            if (!String.IsNullOrEmpty(sqlCondition))
                nullable = new SbfSqlParametrizedStatement(sqlCondition);

            return SelectCount(cache, factory, nullable);
        }

        /// <summary>
        /// Dialects with a CountString count in SQL and read the single value from column 0; a
        /// count without a condition first asks the dialect for an optimized statement and
        /// otherwise builds a plain count query. Dialects without CountString select the first
        /// column and count the rows on the client, so 10 matching rows mean 10 reads. A null
        /// condition runs the text directly; any other condition builds a command so that its
        /// parameters are bound.
        /// </summary>
        private int SelectCount(UbiCache cache, UbiBaseObject.Factory factory, string tableName, string firstColName, SbfSqlParametrizedStatement sqlCondition)
        {
            string optimizedStatement = null;

            string countString = Dialect.CountString;
            if (countString != null)
            {
                // A condition with empty text also gets the optimized count, yet that statement
                // object is still used below to build the command.
                if (sqlCondition == null || String.IsNullOrEmpty(sqlCondition.Text))
                    optimizedStatement = Dialect.GetOptimizedCount(factory, tableName);

                if (optimizedStatement == null)
                {
                    string whereClause = sqlCondition?.Text;
                    optimizedStatement = Dialect.GetSqlQueryString(countString, Dialect.GetSqlFromClause(cache.UseDistributedCache, Dialect.BracketName(tableName)), whereClause, null);
                }

                if (sqlCondition == null)
                {
                    using (UbiSqlResultSet rs = ExecuteQuery(optimizedStatement))
                    {
                        rs.MoveNext();
                        return rs.GetInt(0);
                    }
                }
                else
                {
                    using (IDbCommand command = sqlCondition.CreateCommand(this, optimizedStatement))
                    {
                        using (UbiSqlResultSet rs = ExecuteQuery(command))
                        {
                            rs.MoveNext();
                            return rs.GetInt(0);
                        }
                    }
                }
            }
            else
            {
                string whereClause = sqlCondition == null?null:sqlCondition.Text;
                optimizedStatement = Dialect.GetSqlQueryString(Dialect.BracketName(firstColName), Dialect.GetSqlFromClause(cache.UseDistributedCache, Dialect.BracketName(tableName)), whereClause, null);

                if (sqlCondition == null)
                {
                    using (UbiSqlResultSet rs = ExecuteQuery(optimizedStatement))
                    {
                        int count = 0;
                        while (rs.MoveNext())
                            count++;

                        return count;
                    }
                }
                else
                {
                    using (IDbCommand command = sqlCondition.CreateCommand(this, optimizedStatement))
                    {
                        using (UbiSqlResultSet rs = ExecuteQuery(command))
                        {
                            int count = 0;
                            while (rs.MoveNext())
                                count++;

                            return count;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Null or empty text means no condition, as in the public string overload.
        /// </summary>
        private int SelectCount(UbiCache cache, UbiBaseObject.Factory factory, string tableName, string firstColName, string sqlCondition)
        {
            SbfSqlParametrizedStatement nullable = null;
            if (!String.IsNullOrEmpty(sqlCondition))
                nullable = new SbfSqlParametrizedStatement(sqlCondition);

            return SelectCount(cache, factory, tableName, firstColName, nullable);
        }

        #endregion
        #region Tables

        /// <summary>
        /// Delegates to the factory with this connection's info. Callers here pass
        /// Dialect.HasExtraColumns() as the prefix flag.
        /// </summary>
        internal string GetTableName(UbiBaseObject.Factory factory, bool prefixed)
        {
            return factory.GetTableName(ConnectionInfo, prefixed);
        }

        /// <summary>
        /// Also returns the resolved table name, using the same prefix rule as DeleteAll and
        /// SelectCount.
        /// </summary>
        internal bool HasTable(UbiCache cache, UbiBaseObject.Factory factory, out string tableName)
        {
            tableName = GetTableName(factory, Dialect.HasExtraColumns());
            return HasTable(tableName);
        }

        public bool HasTable(UbiCache cache, UbiBaseObject.Factory factory)
        {
            string tableName;
            return HasTable(cache, factory, out tableName);
        }

        /// <summary>
        /// The connection info answers, and is given this connection to run its lookup.
        /// </summary>
        public bool HasTable(string name)
        {
            return ConnectionInfo.HasTable(this, name);
        }

        internal void ResetTableNames()
        {
            ConnectionInfo.ResetTableNames();
        }

        /// <summary>
        /// Removes everything up to and including the first '.': 'dbo.Clients' gives 'Clients',
        /// 'a.b.c' gives 'b.c', and a name without a dot is returned unchanged.
        /// </summary>
        internal string GetTableName(string fullTableName)
        {
            string tableName = fullTableName;

            int point = fullTableName.IndexOf('.');
            if (point >= 0)
                tableName = fullTableName.Substring(point + 1);

            return tableName;
        }

        #endregion
        #region Special operations on the connection

        public static string TranslateConnectionError(Exception e)
        {
            return TranslateConnectionError(e, null);
        }

        /// <summary>
        /// Maps known driver error texts in the full exception message to user-facing messages. It
        /// returns null when none applies, so the caller falls back to a generic error. Every
        /// non-empty message is logged first. The checks run in order and the first match wins;
        /// only the three phrase checks under 'ERROR [HY000]' ignore case.
        /// </summary>
        public static string TranslateConnectionError(Exception e, string arg0)
        {
            // The full message text is what every check below searches; when it is empty, null is
            // returned before anything is logged.
            string msg = UbiException.GetFullMessage(e);
            if (String.IsNullOrEmpty(msg))
                return null;

            UbiLog.Exception(e);

            // The TCP provider text is checked first, so it wins even when an ERROR marker is also
            // present.
            if (msg.IndexOf("provider: TCP Provider") >= 0)
                return UbiSqlStringsBase.TCPProviderError;
            else
            {
                // Any 'ERROR [HY000]' text that matches none of the three phrases still returns
                // the InvalidSouche message, so this marker never yields null. Example: 'ERROR
                // [HY000] Record is locked' returns RecordIsLockedError.
                if (msg.IndexOf("ERROR [HY000]") >= 0)
                {
                    if (msg.IndexOf("Record is locked", StringComparison.InvariantCultureIgnoreCase) >= 0)
                        return UbiSqlStringsBase.RecordIsLockedError;

                    if (msg.IndexOf("Le compte analytique n'existe pas dans le plan affaire", StringComparison.InvariantCultureIgnoreCase) >= 0)
                        return "Vérifiez que le code affaire de votre client en compte est bien référencé dans votre plan analytique.";

                    if (msg.IndexOf("Mauvaise longueur de page poubelle", StringComparison.InvariantCultureIgnoreCase) >= 0)
                        return UbiSqlStringsBase.DatabaseCorruptedWithTrashMessage;

                    return UbiSqlStringsBase.InvalidSouche;
                }
                else
                {
                    if (msg.IndexOf("[Simba ODBC Driver][CBase]Accès refusé") >= 0 || msg.IndexOf("ERROR [42000]") >= 0)
                        return UbiSqlStrings.DatabaseBusyError;

                    if (msg.IndexOf("ERROR [08001]") >= 0)
                        return UbiSqlStringsBase.LoginPasswordIncorrect + ". " + UbiSqlStringsBase.WarningNeedSamePasswordInAccountingAndLegerDb;

                    // arg0 is used only to name the missing data source; the other checks return
                    // fixed messages.
                    if (msg.IndexOf("ERROR [IM002]") >= 0)
                        return UbiSqlStrings.OdbcDatasourceMissing(arg0);

                    if (msg.IndexOf("ERROR [S1000]") >= 0)
                        return String.Format(UbiSqlStringsBase.BackofficeDbVersionIncompatibleWithODBCVersion);
                }
            }

            return null;
        }

        /// <summary>
        /// The dialect runs the test and the outcome comes back as a returned Exception object.
        /// </summary>
        public Exception TestConnection()
        {
            return Dialect.TestConnection(this);
        }
        #endregion
        #endregion
    }
}
