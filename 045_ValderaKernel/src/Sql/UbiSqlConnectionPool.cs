using System.Collections.Generic;
using System.Threading;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Sql
{
    /// <summary>
    /// Keeps released connections by pool key for reuse and counts the statements run. A
    /// connection that failed is closed instead of being kept.
    /// </summary>
    public sealed class UbiSqlConnectionPool
    {
        public static readonly UbiSqlConnectionPool Instance = new UbiSqlConnectionPool();

        private readonly Dictionary<string, Stack<UbiSqlConnection>> _free = new Dictionary<string, Stack<UbiSqlConnection>>();
        private long _selectCount;
        private long _insertCount;
        private long _updateCount;
        private long _deleteCount;

        public long SelectCount => Interlocked.Read(ref _selectCount);
        public long InsertCount => Interlocked.Read(ref _insertCount);
        public long UpdateCount => Interlocked.Read(ref _updateCount);
        public long DeleteCount => Interlocked.Read(ref _deleteCount);

        /// <summary>
        /// A free connection of the same pool key, or a new one.
        /// </summary>
        public UbiSqlConnection AllocDbConnection(SbfSqlConnectionInfo connectionInfo)
        {
            UbiSqlConnection cnx = null;
            lock (_free)
            {
                if (_free.TryGetValue(connectionInfo.PoolKey, out Stack<UbiSqlConnection> stack) && stack.Count > 0)
                    cnx = stack.Pop();
            }
            if (cnx == null)
                cnx = new UbiSqlConnection(this, connectionInfo);
            else
                cnx.Init(connectionInfo);
            cnx.UseCounter++;
            return cnx;
        }

        /// <summary>
        /// Takes the connection back once its last user released it.
        /// </summary>
        public void ReleaseDbConnection(UbiSqlConnection cnx)
        {
            if (cnx.UseCounter > 0)
                cnx.UseCounter--;
            if (cnx.IsInUse)
                return;
            if (cnx.ExceptionCount > 0 || cnx.ConnectionInfo == null)
            {
                cnx.Close();
                return;
            }
            lock (_free)
            {
                string key = cnx.ConnectionInfo.PoolKey;
                if (!_free.TryGetValue(key, out Stack<UbiSqlConnection> stack))
                    _free[key] = stack = new Stack<UbiSqlConnection>();
                if (!stack.Contains(cnx))
                    stack.Push(cnx);
            }
        }

        /// <summary>
        /// Closes the free connections kept for these connection settings.
        /// </summary>
        public void CloseAllConnections(SbfSqlConnectionInfo connectionInfo)
        {
            Stack<UbiSqlConnection> stack;
            lock (_free)
            {
                if (!_free.TryGetValue(connectionInfo.PoolKey, out stack))
                    return;
                _free.Remove(connectionInfo.PoolKey);
            }
            foreach (UbiSqlConnection cnx in stack)
                cnx.Close();
        }

        /// <summary>
        /// Set once a world asks for dirty-object tracking (UbiCache start).
        /// </summary>
        public bool DirtyObjectsManagement { get; private set; }

        public void InitDirtyObjectsManagement()
        {
            DirtyObjectsManagement = true;
        }

        internal void IncrementSelectCount() => Interlocked.Increment(ref _selectCount);
        internal void IncrementInsertCount() => Interlocked.Increment(ref _insertCount);
        internal void IncrementUpdateCount() => Interlocked.Increment(ref _updateCount);
        internal void IncrementDeleteCount() => Interlocked.Increment(ref _deleteCount);

        internal void LogQuery(string sqlStr)
        {
            if (UbiSqlConnection.LogsEnabled)
                UbiLog.Info("Connections", "Query", UbiSqlConnection.HideSqlQueryValues(sqlStr));
        }
    }
}
