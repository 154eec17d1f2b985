/*
 * Collects inserts, updates and deletes of cached objects in a mapping context, takes locks on
 * them, and writes them to the database in one commit. TryExecute first runs DoActions, which
 * validates the pending objects and may cancel. It then sorts the class maps involved and, through
 * Commit, holds each map's DbSyncRoot while DbSyncCommit writes. DbSyncCommit sends each factory's
 * objects through ProcessObjects, which chooses between batched SQL text and cached prepared
 * commands, and ProcessObject runs each object, using the tolerant helpers when OptionFlags ask
 * for them. After the database commit every class map receives its objects with one fresh commit
 * tick, and Close then releases the connection and every auto-taken lock; the filtering methods
 * lay pending changes over query results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Sql.MonitorService;

namespace Valdera.Kernel.Meta
{
    /// <summary>
    /// Acts both as the object builder that tracks changes and as the lock owner for them, unless
    /// another owner is assigned through LockOwner.
    /// </summary>
    public sealed class UbiTransaction : UbiObjectBuilder, UbiLockOwner
    {
        /// <summary>
        /// Bit flags that are combined into _options. Each flag says what to do when one kind of
        /// statement fails: skip the object (log it and count it) or retry it as the opposite
        /// operation. The private constructor leaves only the constants usable.
        /// </summary>
        public sealed class OptionFlags
        {
            public const int InsertOrSkip = 1 << 0;
            public const int InsertOrUpdate = 1 << 1;
            public const int UpdateOrSkip = 1 << 2;
            public const int UpdateOrInsert = 1 << 3;
            public const int DeleteOrSkip = 1 << 4;

            /// <summary>
            /// TolerantSkip is 16 | 1 | 4 = 21 and TolerantRetry is 16 | 2 | 8 = 26. Deletes are
            /// skipped in both sets, because no flag retries a failed delete.
            /// </summary>
            public static readonly int TolerantSkip = /* delete */ DeleteOrSkip | /* insert */InsertOrSkip | /* update */UpdateOrSkip;
            public static readonly int TolerantRetry = /* delete */ DeleteOrSkip | /* insert */ InsertOrUpdate | /* update */ UpdateOrInsert;

            private OptionFlags()
            {
            }
        }

        /// <summary>
        /// Records one deferred statement: the prepared command, which is shared by every object of
        /// the same factory and state, the object it runs for, whether it takes the tolerant path,
        /// and the property set used when an update command is prepared.
        /// </summary>
        internal sealed class PreparedCommandCall
        {
            public IDbCommand PreparedCommand { get; }
            public bool IsTolerant { get; }
            public UbiBaseObject VelneFenInstance { get; }
            public BitArray ModifiedProps { get; }
            /// <summary>
            /// True when the command was prepared by a bulk-delete action rather than by the
            /// object's factory.
            /// </summary>
            public bool IsBulkDelete { get; }

            public PreparedCommandCall(IDbCommand preparedCommand, bool isTolerant, UbiBaseObject velnefenInstance, BitArray modifiedProps, bool isBulkDelete)
            {
                PreparedCommand = preparedCommand;
                IsTolerant = isTolerant;
                VelneFenInstance = velnefenInstance;
                ModifiedProps = modifiedProps;
                IsBulkDelete = isBulkDelete;
            }
        }

        private readonly UbiCache _cache;
        /// <summary>
        /// Holds this transaction itself when no other owner is given. AutoLock and AutoUnlock
        /// compare it with this to choose between taking locks and only checking them.
        /// </summary>
        private UbiLockOwner _lockOwner;
        /// <summary>
        /// With auto-commit, a connection exists from construction on, so Insert, Update and Delete
        /// write at once and Commit does no SQL work.
        /// </summary>
        private readonly bool _autoCommit;
        /// <summary>
        /// Null until DbSyncCommit allocates it, unless auto-commit allocated it in the
        /// constructor. Reset and Close release it and set it back to null.
        /// </summary>
        private UbiSqlConnection _sqlCnx;
        private bool _cancelled;
        /// <summary>
        /// Bit set of OptionFlags. The Tolerant setters replace the whole value rather than adding
        /// flags to it.
        /// </summary>
        private int _options;
        private bool _ignoreVitalLinks;
        /// <summary>
        /// Counts the failures that were skipped and not thrown. TryExecute reports false when this
        /// count is not zero, even if the commit itself succeeded.
        /// </summary>
        private int _errorCount;

        /// <summary>
        /// These four fields are set only by the internal builder-based constructor, and
        /// DoObjectBuilderActions reads them.
        /// </summary>
        private readonly UbiObjectBuilder _builder;
        private readonly UbiBaseObject _velnefenInstance;
        private readonly UbiErrorContainer _errorContainer;
        private readonly bool _acceptWarnings;
        /// <summary>
        /// Set from the commit result. Close uses it to decide whether to discard the connection or
        /// release it.
        /// </summary>
        private bool _commited;
        /// <summary>
        /// Every object passed to AutoLock is appended here, so the same object can appear more
        /// than once. AutoUnlockAll walks the list and then drops it.
        /// </summary>
        private UbiArrayList _lockedObjects;

        /// <summary>
        /// Chains to the private constructor with no lock owner, no auto-commit and no options, and
        /// takes the mapping context from the given builder.
        /// </summary>
        internal UbiTransaction(UbiObjectBuilder builder, UbiBaseObject velnefenInstance, UbiErrorContainer errorContainer, bool acceptWarnings)
            : this(velnefenInstance.VelnefenContext.Cache, builder.MappingContext)
        {
            _builder = builder;
            _velnefenInstance = velnefenInstance;
            _errorContainer = errorContainer;
            _acceptWarnings = acceptWarnings;
            this.Result = null;
        }


        /// <summary>
        /// The base constructor receives the inverse of autoCommit. For example, new
        /// UbiTransaction(cache, true) opens a connection at once with AutoCommit set on, while new
        /// UbiTransaction(cache) leaves _sqlCnx null until DbSyncCommit.
        /// </summary>
        private UbiTransaction(UbiCache cache, UbiLockOwner lockOwner, bool autoCommit, int options, UbiBaseMappingContext mappingContext)
            : base(cache.MainManager, mappingContext, !autoCommit)
        {
            _sqlCnx = (autoCommit) ? cache.AllocDbConnection() : null;
            _cache = cache;
            _autoCommit = autoCommit;
            _options = options;
            if (_sqlCnx != null)
            {
                _sqlCnx.AutoCommit = autoCommit;
            }
            // A null owner makes the transaction its own lock owner, which makes AutoLock lock
            // tables and objects itself.
            _lockOwner = ((lockOwner != null) ? lockOwner : this);
            IsRealTransaction = true;
        }

        private UbiTransaction(UbiCache cache, UbiLockOwner lockOwner, bool autoCommit, int options)
            : this(cache, lockOwner, autoCommit, options, null)
        {
        }

        private UbiTransaction(UbiCache cache, UbiBaseMappingContext mappingContext)
            : this(cache, null, false, 0, mappingContext)
        {
        }

        public UbiTransaction(UbiCache cache, bool autoCommit)
            : this(cache, null, autoCommit, 0)
        {
        }

        public UbiTransaction(UbiCache cache)
            : this(cache, null, false, 0)
        {
        }

        public UbiTransaction(UbiCache cache, UbiLockOwner owner, int options)
            : this(cache, owner, false, options)
        {
        }

        public UbiTransaction(UbiCache cache, UbiLockOwner owner)
            : this(cache, owner, false, 0)
        {
        }

        /// <summary>
        /// rootObj must also be a UbiBaseObject, because it is cast to one. This constructor leaves
        /// auto-commit off, the options at zero and the connection null.
        /// </summary>
        internal UbiTransaction(UbiMainManager rootObj)
          : base(rootObj, true)
        {
            UbiBaseObject focus = (UbiBaseObject)rootObj;
            focus.AssertVelnefenLayer();
            _cache = focus.VelnefenContext.Cache;
            _lockOwner = this;
            IsRealTransaction = true;
        }

        /// <summary>
        /// Throws InvalidCastException when the mapping context is not a UbiCacheMappingContext.
        /// Almost every other member goes through this method.
        /// </summary>
        private UbiCacheMappingContext GetCacheMappingContext() { return (UbiCacheMappingContext)this.MappingContext; }

        public UbiLockOwner LockOwner { set { _lockOwner = value; } }

        public bool IgnoreVitalLinks { set { _ignoreVitalLinks = value; } }

        public UbiCache Cache { get { return _cache; } }

        /// <summary>
        /// Setting Tolerant has the same effect as setting TolerantRetry.
        /// </summary>
        public bool Tolerant
        {
            set
            {
                this.TolerantRetry = value;
            }
        }

        public bool TolerantRetry
        {
            set
            {
                // Overwrites every option. Passing false clears all flags, including any options
                // given to the constructor.
                _options = ((value) ? OptionFlags.TolerantRetry : 0);
            }
        }


        public bool TolerantSkip
        {
            set
            {
                // Setting TolerantSkip after TolerantRetry replaces the retry flags; the two sets
                // are not merged.
                _options = ((value) ? OptionFlags.TolerantSkip : 0);
            }
        }


        #region Undo management


        /// <summary>
        /// Runs an insert. When it fails, the object is either skipped or retried as an update,
        /// depending on InsertOrSkip. The connection's exception count is saved before the attempt
        /// so that it can be restored before a retry.
        /// </summary>
        private void TolerantInsert(UbiBaseObject velnefenInstance, IDbCommand preparedCommand)
        {
            velnefenInstance.AssertVelnefenLayer();
            int currentErrorCount = _sqlCnx.ExceptionCount;

            try
            {
                _sqlCnx.Insert(velnefenInstance, preparedCommand);
                return;
            }
            catch (Exception ex)
            {
                // Skip path: the failure is counted and the object is marked Forgotten, which
                // ProcessObject treats as having nothing to do. Only the first
                // TransactionErrorLogLimit failures are logged; with a limit of 10, the eleventh
                // failure is counted but not logged.
                if ((_options & OptionFlags.InsertOrSkip) != 0)
                {
                    #region Insert errors counted
                    _errorCount++;
                    velnefenInstance.VelnefenContext.TransactionState = UbiBaseObject.StateEnum.Forgotten;

                    if (_errorCount <= SbfCacheConfigContainer.TransactionErrorLogLimit)
                    {
                        UbiLog.Error("TOLERANT_INSERT_FAILED", UbiException.GetFullMessage(ex));
                    }
                    #endregion Insert errors counted
                }
                else
                {
                    // undo exception's count because we're going to retry
                    _sqlCnx.ExceptionCount = currentErrorCount;

                    // Any options without InsertOrSkip land here, including an empty set. The
                    // update is sent without a prepared command and without a property set.
                    try
                    {
                        _sqlCnx.Update(velnefenInstance, null, null);
                        return;
                    }
                    catch (Exception ex2)
                    {
                        UbiLog.Error("TOLERANT_INSERT_FAILED", UbiException.GetFullMessage(ex));
                        UbiLog.Error("TOLERANT_INSERT_UPDATE_FAILED", UbiException.GetFullMessage(ex2));

                        // transmit the first exception
                        throw new UbiException(ex, "tolerant insert/update failed");
                    }
                }
            }
        }
        /// <summary>
        /// Mirror of TolerantInsert: a failed update is skipped when UpdateOrSkip is set, and
        /// otherwise retried as a plain insert without a prepared command.
        /// </summary>
        private void TolerantUpdate(UbiBaseObject velnefenInstance, IDbCommand preparedCommand, BitArray props)
        {
            velnefenInstance.AssertVelnefenLayer();

            int currentErrorCount = _sqlCnx.ExceptionCount;

            try
            {
                _sqlCnx.Update(velnefenInstance, preparedCommand, props);
                return;
            }
            catch (Exception ex)
            {
                if ((_options & OptionFlags.UpdateOrSkip) != 0)
                {
                    #region Update errors counted
                    _errorCount++;
                    velnefenInstance.VelnefenContext.TransactionState = UbiBaseObject.StateEnum.Forgotten;

                    if (_errorCount <= SbfCacheConfigContainer.TransactionErrorLogLimit)
                    {
                        UbiLog.Error("TOLERANT_UPDATE_FAILED", UbiException.GetFullMessage(ex));
                    }
                    #endregion Update errors counted
                }
                else
                {
                    // undo exception's count because we're going to retry
                    _sqlCnx.ExceptionCount = currentErrorCount;

                    try
                    {
                        _sqlCnx.Insert(velnefenInstance, null);
                        return;
                    }
                    catch (Exception ex2)
                    {
                        UbiLog.Error("TOLERANT_UPDATE_FAILED", UbiException.GetFullMessage(ex));
                        UbiLog.Error("TOLERANT_UPDATE_INSERT_FAILED", UbiException.GetFullMessage(ex2));

                        // transmit the first exception
                        throw new UbiException(ex, "tolerant update/insert failed");
                    }
                }
            }
        }

        /// <summary>
        /// Deletes report failure through TryDelete returning false rather than through an
        /// exception. A failed delete is counted and logged, with the command text when there is
        /// one, but it is never retried and the object's state is left unchanged.
        /// </summary>
        private void TolerantDelete(UbiBaseObject velnefenInstance, IDbCommand preparedCommand)
        {
            velnefenInstance.AssertVelnefenLayer();

            if (!_sqlCnx.TryDelete(velnefenInstance, preparedCommand))
            {
                #region Delete errors counted
                _errorCount++;

                if (_errorCount <= SbfCacheConfigContainer.TransactionErrorLogLimit)
                {
                    string text = "obj=" + (velnefenInstance == null ? null : velnefenInstance.ToString());
                    if (preparedCommand != null)
                    {
                        text = text + " cmd " + preparedCommand.CommandText;
                    }
                    UbiLog.Error("TOLERANT_DELETE_FAILED", text);
                }
                #endregion Delete errors counted
            }
        }


        /// <summary>
        /// Sends every queued object as one SQL script and empties the list. It returns false only
        /// when the list is null or empty. Callers use that value to know whether flushing could
        /// change the outcome of a failed statement.
        /// </summary>
        private bool ExecuteBatch(SbfContext context, IList<UbiBaseObject> batchList)
        {
            if (batchList == null || batchList.Count == 0)
            {
                return false;
            }

            StringBuilder insertCmd = new StringBuilder();
            StringBuilder updateCmd = new StringBuilder();
            StringBuilder deleteCmd = new StringBuilder();
            // Each object's factory, or its bulk-delete action for deletes, builds a literal
            // statement, and the dialect's separator follows each one. A null statement means the
            // object adds nothing. Objects in other states are ignored here and in the counting
            // loop below.
            foreach (var obj in batchList)
            {
                var ctx = obj.VelnefenContext;
                string sqlString = null;
                switch (ctx.TransactionState)
                {
                    case UbiBaseObject.StateEnum.Inserted:
                        sqlString = ctx.Factory.SqlGetInsertString(context, _sqlCnx.Dialect, obj);
                        if (sqlString != null)
                        {
                            insertCmd.Append(sqlString);
                            insertCmd.Append(_sqlCnx.Dialect.BatchSepator);
                        }
                        break;

                    case UbiBaseObject.StateEnum.Updated:
                        sqlString = ctx.Factory.SqlGetUpdateString(_sqlCnx.Dialect, obj);
                        if (sqlString != null)
                        {
                            updateCmd.Append(sqlString);
                            updateCmd.Append(_sqlCnx.Dialect.BatchSepator);
                        }
                        break;

                    case UbiBaseObject.StateEnum.Deleted:
                        if (obj.VelnefenContext.BulkDeleteAction != null)
                        {
                            sqlString = obj.VelnefenContext.BulkDeleteAction.SqlGetBulkDeleteString(_sqlCnx.Dialect, obj);
                        }
                        else
                        {
                            sqlString = ctx.Factory.SqlGetDeleteString(_sqlCnx.Dialect, obj);
                        }
                        if (sqlString != null)
                        {
                            deleteCmd.Append(sqlString);
                            deleteCmd.Append(_sqlCnx.Dialect.BatchSepator);
                        }
                        break;
                }
            }

            // The delete buffer becomes the whole script, in the order deletes, then updates, then
            // inserts, whatever order the objects were queued in.
            deleteCmd.Append(updateCmd);
            deleteCmd.Append(insertCmd);
            var sql = deleteCmd.ToString();
            // When every statement came back null, the list is cleared and true is returned
            // without a database call.
            if (sql == string.Empty)
            {
                batchList.Clear();
                return true;
            }

            SbfSqlMonitorService sqlMonitor = null;
            System.DateTime? startTime = null;
            // The batch is timed only when monitoring is enabled in configuration and the monitor
            // service is registered.
            if (SbfCacheConfigContainer.MonitorSqlRequests)
            {
                sqlMonitor = SbfServiceContainer.Instance.GetService<SbfSqlMonitorService>();
                if (sqlMonitor != null)
                {
                    startTime = System.DateTime.UtcNow;
                }
            }
            _sqlCnx.ExecuteNonQuery(sql);
            if (sqlMonitor != null)
            {
                sqlMonitor.Batch.AddStep(startTime.Value, System.DateTime.UtcNow);
            }

            // Only after the script has run are the pool counters raised and the dirty flags
            // reset. Deleted objects are counted but their flags are not reset.
            foreach (var obj in batchList)
            {
                var ctx = obj.VelnefenContext;
                switch (ctx.TransactionState)
                {
                    case UbiBaseObject.StateEnum.Inserted:
                        _sqlCnx.SqlConnectionPool.IncrementInsertCount();
                        ctx.ResetDirty();
                        break;
                    case UbiBaseObject.StateEnum.Updated:
                        _sqlCnx.SqlConnectionPool.IncrementUpdateCount();
                        ctx.ResetDirty();
                        break;
                    case UbiBaseObject.StateEnum.Deleted:
                        _sqlCnx.SqlConnectionPool.IncrementDeleteCount();
                        break;
                }
            }
            // Clearing the list lets the same list collect the next batch.
            batchList.Clear();
            return true;
        }


        /// <summary>
        /// Runs one object through one of three paths. The tolerant path flushes the pending batch
        /// first and then uses the tolerant helper. The batch path, taken when a list exists and no
        /// prepared command was given, only queues the object. The direct path executes at once
        /// with the prepared command, or without one when it is null.
        /// </summary>
        private void ProcessObject(SbfContext context, UbiBaseObject velnefenInstance, IDbCommand preparedCommand, BitArray props, IList<UbiBaseObject> batchList, bool bTolerant)
        {
            velnefenInstance.AssertVelnefenLayer();

            var ctx = velnefenInstance.VelnefenContext;
            SbfSqlMonitorService sqlMonitor = null;
            System.DateTime? startTime = null;
            if (SbfCacheConfigContainer.MonitorSqlRequests)
            {
                sqlMonitor = SbfServiceContainer.Instance.GetService<SbfSqlMonitorService>();
                if (sqlMonitor != null)
                {
                    startTime = System.DateTime.Now;
                }
            }
            bool addedBatch = false;

            switch (ctx.TransactionState)
            {
                case UbiBaseObject.StateEnum.Inserted:
                    // Missing property values are filled before any insert path, batched or not,
                    // builds its SQL.
                    ctx.FixMissingPropertyValues();
                    if (bTolerant)
                    {
                        ExecuteBatch(context, batchList);
                        TolerantInsert(velnefenInstance, preparedCommand);
                    }
                    else if (batchList != null && preparedCommand == null)
                    {
                        batchList.Add(velnefenInstance);
                        addedBatch = true;
                    }
                    else
                    {
                        // When a direct statement fails, the pending batch is flushed and the
                        // statement is tried once more, so a statement that depended on rows still
                        // waiting in the batch gets a second chance. With nothing to flush, the
                        // original exception is rethrown unchanged.
                        try
                        {
                            _sqlCnx.Insert(velnefenInstance, preparedCommand);
                        }
                        catch
                        {
                            if (!ExecuteBatch(context, batchList))
                                throw;

                            _sqlCnx.Insert(velnefenInstance, preparedCommand);
                        }
                    }
                    // Queued objects are not timed here; ExecuteBatch records their time as one
                    // batch step.
                    if (!addedBatch && sqlMonitor != null)
                    {
                        sqlMonitor.Insert.AddStep(startTime.Value, System.DateTime.Now);
                    }
                    break;
                case UbiBaseObject.StateEnum.Updated:

                    if (bTolerant)
                    {
                        ExecuteBatch(context, batchList);
                        TolerantUpdate(velnefenInstance, preparedCommand, props);
                    }
                    else if (batchList != null && preparedCommand == null)
                    {
                        batchList.Add(velnefenInstance);
                        addedBatch = true;
                    }
                    else
                    {
                        try
                        {
                            _sqlCnx.Update(velnefenInstance, preparedCommand, props);
                        }
                        catch
                        {
                            if (!ExecuteBatch(context, batchList))
                                throw;

                            _sqlCnx.Update(velnefenInstance, preparedCommand, props);
                        }
                    }
                    if (!addedBatch && sqlMonitor != null)
                    {
                        sqlMonitor.Update.AddStep(startTime.Value, System.DateTime.Now);
                    }
                    break;
                case UbiBaseObject.StateEnum.Deleted:
                    // Such an object never reaches SQL, whatever path it would otherwise take.
                    if (_cache.UsesSqlCascadeDelete && velnefenInstance.VelnefenContext.DeletedByCascade)
                    {
                        // DB_PART : ignore this! the dependent object will be cascaded deleted by the DB
                        break;
                    }

                    // If the cached object this clone came from has already been deleted, the
                    // delete fails with the provider's object-deleted message.
                    if (ctx.ClonedFrom != null && ctx.ClonedFrom.VelnefenContext.TransactionState == UbiBaseObject.StateEnum.Deleted)
                    {
                        throw new UbiException(velnefenInstance.World.ErrorMessageProvider.ObjectDeletedOnServer(velnefenInstance));
                    }

                    // Unlike inserts and updates, a tolerant delete does not flush the pending
                    // batch first.
                    if (bTolerant)
                    {
                        TolerantDelete(velnefenInstance, preparedCommand);
                    }
                    else if (batchList != null && preparedCommand == null)
                    {
                        batchList.Add(velnefenInstance);
                        addedBatch = true;
                    }
                    else
                    {
                        try
                        {
                            _sqlCnx.Delete(velnefenInstance, preparedCommand);
                        }
                        catch
                        {
                            if (!ExecuteBatch(context, batchList))
                                throw;

                            _sqlCnx.Delete(velnefenInstance, preparedCommand);
                        }
                    }
                    if (!addedBatch && sqlMonitor != null)
                    {
                        sqlMonitor.Delete.AddStep(startTime.Value, System.DateTime.Now);
                    }
                    break;
                // Any state other than Inserted, Updated, Deleted or Forgotten is an internal
                // error. UpToDate is one example.
                default:
                    throw UbiCore.InternalError("bad transaction state: " + ctx.TransactionState.ToString());
                case UbiBaseObject.StateEnum.Forgotten:
                    break;
            }

            // A full batch is flushed at once. With CommitBatchSize 100, queuing the hundredth
            // object triggers execution, while 99 objects keep waiting.
            if (addedBatch && batchList.Count >= SbfCacheConfigContainer.CommitBatchSize)
            {
                ExecuteBatch(context, batchList);
            }
        }

        #endregion Undo management

        /// <summary>
        /// Builds the sorted, duplicate-free list of class maps whose DbSyncRoot must be held
        /// during commit, one map per class of modified object. It also records each object's state
        /// before the commit, which TryExecute later passes to AfterCommit.
        /// </summary>
        private UbiArrayList GetSyncList(ref Dictionary<UbiBaseObject, UbiBaseObject.StateEnum> currentStatusByInstance, bool lockSequences)
        {
            IEnumerable modifiedObjects = GetCacheMappingContext().ModifiedObjects;
            UbiArrayList resultList = new UbiArrayList();
            if (modifiedObjects == null)
                return resultList;

            foreach (UbiBaseObject velnefenInstance in modifiedObjects)
            {
                UbiClassMap classMap = velnefenInstance.VelnefenContext.ClassMap;
                // The sorted order makes every transaction lock the same class maps in the same
                // order.
                resultList.AddSortedIfNew(classMap);

                currentStatusByInstance[velnefenInstance] = velnefenInstance.VelnefenContext.TransactionState;
            }

            UbiSequenceManagerObject seqManager = _cache.SequenceManager;
            // The sequence factory's class map joins the list only when modified sequences will be
            // written in this commit.
            if (lockSequences)
            {
                resultList.AddSortedIfNew(_cache.GetClassMap(_cache.World.SequenceManagerFactory.SequenceFactory));
            }

            return resultList;
        }

        /// <summary>
        /// Recursively takes the DbSyncRoot of each class map in syncList and runs DbSyncCommit in
        /// the innermost call, while all the locks are held. For maps A, B and C it locks A, B, C,
        /// commits, and releases C, B, A as the using blocks unwind.
        /// </summary>
        private bool Commit(UbiArrayList syncList, int index, out bool performAfterCommits, UbiArrayList modifiedSequences)
        {
            if (_autoCommit)
            {
                // With auto-commit every change was already written by Insert, Update or Delete.
                // No SQL is run and no after-commit callbacks are requested.
                performAfterCommits = false;
                return true;
            }

            if (index < syncList.Count)
            {
                UbiClassMap classMap = (UbiClassMap)syncList[index];
                using (var dbSync = new SbfLocker(classMap.DbSyncRoot, true, true))
                {
                    return Commit(syncList, index + 1, out performAfterCommits, modifiedSequences);
                }
            }
            else
            {
                return DbSyncCommit(out performAfterCommits, modifiedSequences);
            }
        }


        /// <summary>
        /// Used before the exclusive retry. It resets the mapping context, rolls back and releases
        /// the connection, and sets it to null, so that DbSyncCommit allocates a fresh connection
        /// on the retry.
        /// </summary>
        private void Reset()
        {
            this.GetCacheMappingContext().Reset();
            if (_sqlCnx != null)
            {
                _sqlCnx.Rollback();
                _sqlCnx.Release();
                _sqlCnx = null;
            }
        }

        /// <summary>
        /// Number of objects currently tracked as modified by the mapping context.
        /// </summary>
        public int ObjectCount
        {
            get
            {
                return GetCacheMappingContext().ModifiedObjects.Count;
            }
        }

        #region Commit functions



        /// <summary>
        /// Lets the factory fill the command's SQL for the given state. Only updates use
        /// modifiedProps, and any state other than Inserted, Updated or Deleted throws.
        /// </summary>
        private void PrepareCommand(SbfContext context, IDbCommand command, UbiBaseObject.Factory factory, UbiBaseObject.StateEnum state, BitArray modifiedProps)
        {
            switch (state)
            {
                case UbiBaseObject.StateEnum.Inserted: factory.SqlPrepareInsert(context, _sqlCnx.Dialect, _cache, command); break;
                case UbiBaseObject.StateEnum.Updated: factory.SqlPrepareUpdate(context, _sqlCnx.Dialect, _cache, command, modifiedProps); break;
                case UbiBaseObject.StateEnum.Deleted: factory.SqlPrepareDelete(context, _sqlCnx.Dialect, _cache, command); break;
                default: throw new UbiException("bad state: " + state.ToString());
            }
        }


        private void DoActions()
        {
            this.DoObjectBuilderActions();
        }

        /// <summary>
        /// Validation step that runs before any SQL. In an offline cache the transaction is
        /// cancelled with an error. Otherwise it checks historization and primary keys, lets the
        /// primary object prepare itself, runs historization, and either cancels or stores the
        /// primary object as the result.
        /// </summary>
        private void DoObjectBuilderActions()
        {
            if (this.Cache.IsOffLine)
            {
                // The process cannot perform a COMMIT to the database so the transaction is canceled.
                _errorContainer.AddError(UbiMetaStringsBase.CantCommitTransactionIntoOffLineCache);
                Cancel();
            }
            else
            {
                // IsRealTransaction stays false while the checks run and is set back to true at
                // the end of the online path.
                IsRealTransaction = false;
                var myMappingContext = UbiBaseObject.GetCacheMappingContext(_builder);
                var velnefenContext = _velnefenInstance.Context;
                var scopeToUse = velnefenContext.ScopeToUse;
                using (SbfContext context = SbfContext.FromScope(scopeToUse))
                {
                    List<UbiBaseObject> historizedObjects = new List<UbiBaseObject>();

                    foreach (UbiBaseObject transactable in myMappingContext.ModifiedObjects)
                    {
                        var instance = transactable.VelnefenContext;

                        #region History preValidation


                        // A new historized object that matches an earlier deleted one is
                        // resurrected through its clone instead of being inserted as a fresh row.
                        if (instance.SupportsHistorization)
                        {
                            historizedObjects.Add(transactable);

                            UbiBaseObject instanceClone = (UbiBaseObject)this.Clone(transactable);
                            UbiBaseObject.VelnefenContextClass cloneContext = instanceClone.VelnefenContext;

                            if (cloneContext.IsNew && cloneContext.SupportsHistorization)
                            {
                                UbiBaseObject deletedHistorizedInstance = cloneContext.LookupDeletedHistorizedObject(context);
                                if (deletedHistorizedInstance != null)
                                {
                                    cloneContext.ResurrectDeletedHistorizedObject(deletedHistorizedInstance);
                                    historizedObjects.Remove(instanceClone);
                                }
                            }
                        }
                        #endregion History preValidation

                        #region PK Default Values Validations
                        // An error is raised only when every primary-key property that is checked
                        // holds its domain's PK default. Enum-domain properties and properties
                        // filled by a sequence are never counted. For example, with a key (A, B)
                        // where A is at its default and B is set, emptyPK holds 1 of 2 properties
                        // and no error is raised. With both at their defaults, one error is added
                        // per property.
                        List<UbiProperty> emptyPK = new List<UbiProperty>();
                        UbiProperty[] primaryKey = transactable.GetFactory().PrimaryKey.Properties;
                        foreach (UbiProperty prop in primaryKey)
                        {
                            object value = instance.GetPropertyValue(context, prop);
                            UbiDomain domain = prop.RawDomain;

                            // A key a sequence fills may hold its first value, 0 (the payroll world's first variant domain).
                            if (domain is UbiCSharpEnum.Domain || System.Linq.Enumerable.Any(transactable.GetFactory().SequenceContexts, c => transactable.GetFactory().GetSequenceProperty(c) == prop) || domain is Core.UbiEnum.Domain)
                                continue;

                            object defaultValue = UbiBaseObject.VelnefenContextClass.GetDomainDefaultValueForPK(domain);
                            if (domain.CompareValues(value, defaultValue) == 0)
                                emptyPK.Add(prop);
                        }

                        if (emptyPK.Count == transactable.GetFactory().PrimaryKey.Properties.Length)
                        {
                            foreach (UbiProperty conf in emptyPK)
                            {
                                _errorContainer.AddError(transactable, conf,
                                       _velnefenInstance.World.ErrorMessageProvider.PKPropertyHasItsDefaultValue(_velnefenInstance, conf));
                            }
                        }
                        #endregion


                    }

                    // The error container is judged with the accept-warnings flag from the
                    // constructor. When validation has already failed, PrepareForCommit and
                    // historization are skipped, and the container is checked again after they
                    // run.
                    bool isNOK = !_errorContainer.IsAccepted(_acceptWarnings);

                    if (!isNOK)
                    {
                        // first we test the fat commit method
                        UbiBaseObject primaryObject = myMappingContext.PrimaryObject as UbiBaseObject;
                        if (primaryObject != null)
                        {
                            primaryObject.PrepareForCommit(_errorContainer);
                        }

                        foreach (UbiBaseObject obj in historizedObjects)
                        {
                            obj.VelnefenContext.RunHistorizationProcess(context);
                        }
                        isNOK = !_errorContainer.IsAccepted(_acceptWarnings);
                    }

                    if (isNOK)
                    {
                        Cancel();
                    }
                    else
                    {
                        // ExecuteWithResult returns this value. A cancelled transaction leaves the
                        // result null.
                        Result = myMappingContext.PrimaryObject;
                    }

                    IsRealTransaction = true;
                }
            }
        }

        /// <summary>
        /// Plans the statements for one factory's modified objects. Each object is either run at
        /// once on the batch path or recorded as a prepared command call for DbSyncCommit to run
        /// later. It returns false on a conflict that has no before-update snapshot, which makes
        /// TryExecute retry in exclusive mode. A conflict with a snapshot throws a race-condition
        /// error instead.
        /// </summary>
        private bool ProcessObjects(SbfContext context,
            UbiBaseObject.Factory factory,
            IEnumerable modified,
            List<UbiBaseObject> batchList,
            UbiHashtable preparedCommands,
            List<PreparedCommandCall> preparedCommandCalls,
            Dictionary<string, SbfBulkDeleteInfos> bulkDeletes)
        {
            UbiCacheMappingContext myMappingContext = GetCacheMappingContext();

            BitArray modifiedProps = null;

            try
            {
                foreach (UbiBaseObject tr in modified)
                {
                    var bls = tr.VelnefenContext;
                    if (_cache.UsesSqlCascadeDelete && tr.VelnefenContext.DeletedByCascade)
                    {
                        // DB_PART: the delete of this dependent object will be cascaded on the DB side
                        continue;
                    }

                    // The first deleted object carrying a given bulk-delete key is planned, and
                    // later objects with the same key are skipped.
                    if (bls.TransactionState == UbiBaseObject.StateEnum.Deleted && bls.BulkDeleteAction != null)
                    {
                        if (bulkDeletes.ContainsKey(bls.BulkDeleteAction.Key))
                        {
                            continue;
                        }
                        bulkDeletes.Add(bls.BulkDeleteAction.Key, bls.BulkDeleteAction);
                    }
                    if (!bls.CheckConflicts(context, _errorContainer))
                    {
                        if (bls.BeforeUpdates == null)
                        {
                            return false;
                        }

                        throw new UbiException(UbiMetaStrings.CommitRaceCondition(tr),
                            new UbiLockManager.ErrorInfo(UbiLockManager.ErrorCode.Conflict, null, tr));
                    }

                    var state = bls.TransactionState;

                    IDbCommand preparedCommand = null;
                    bool doBatch = false;
                    bool doSingle = false;

                    // Outside parametrized mode, tolerance flags force single, tolerant execution.
                    // Otherwise an object is batched when a batch list exists, and for inserts and
                    // updates only when the factory is not FatWeigthCommit. In parametrized mode
                    // neither flag is set, so every object becomes a prepared command call with
                    // IsTolerant false.
                    if (!SbfSqlBuilder.UseParametrizedQueries)
                    {
                        if (state == UbiBaseObject.StateEnum.Updated)
                        {
                            if ((_options & (OptionFlags.UpdateOrSkip | OptionFlags.UpdateOrInsert)) != 0)
                            {
                                doSingle = true;
                            }
                            else if (batchList != null && !factory.FatWeigthCommit)
                            {
                                doBatch = true;
                            }
                        }
                        else if (state == UbiBaseObject.StateEnum.Deleted)
                        {
                            if ((_options & OptionFlags.DeleteOrSkip) != 0)
                            {
                                doSingle = true;
                            }
                            else if (batchList != null)
                            {
                                doBatch = true;
                            }
                        }
                        else if (state == UbiBaseObject.StateEnum.Inserted)
                        {
                            if ((_options & (OptionFlags.InsertOrSkip | OptionFlags.InsertOrUpdate)) != 0)
                            {
                                doSingle = true;
                            }
                            else if (batchList != null && !factory.FatWeigthCommit)
                            {
                                doBatch = true;
                            }
                        }
                    }
                    if (!doBatch)
                    {
                        // Prepared commands are cached under a key such as "Order/Updated", or
                        // factory/index/state for bulk deletes, so objects with the same key share
                        // one command.
                        if (bls.BulkDeleteAction != null)
                        {
                            var key = bls.BulkDeleteAction.FactoryName + "/" + bls.BulkDeleteAction.IndexName + "/" + state.ToString();
                            preparedCommand = (IDbCommand)preparedCommands[key];

                            if (preparedCommand == null)
                            {
                                preparedCommand = _sqlCnx.CreateCommand();
                                bls.BulkDeleteAction.SqlPrepareBulkDelete(context, _sqlCnx.Dialect, _cache, preparedCommand);
                                preparedCommands[key] = preparedCommand;
                            }
                            preparedCommandCalls.Add(new PreparedCommandCall(preparedCommand, doSingle, tr, modifiedProps, true));
                        }
                        else
                        {
                            var key = factory.Name + "/" + state.ToString();
                            preparedCommand = (IDbCommand)preparedCommands[key];

                            if (preparedCommand == null)
                            {
                                // The modified-property set is fetched once per factory, when its
                                // first update command is prepared, and passed to later calls.
                                // Calls recorded before that point carry null.
                                if (state == UbiBaseObject.StateEnum.Updated && modifiedProps == null)
                                {
                                    modifiedProps = myMappingContext.GetModifiedProperties(factory);
                                }

                                preparedCommand = _sqlCnx.CreateCommand();
                                PrepareCommand(context, preparedCommand, factory, state, modifiedProps);

                                preparedCommands[key] = preparedCommand;
                            }
                            preparedCommandCalls.Add(new PreparedCommandCall(preparedCommand, doSingle, tr, modifiedProps, false));
                        }
                    }
                    else
                    {
                        ProcessObject(context, tr, null, modifiedProps, batchList, doSingle);
                    }
                }
            }
            finally
            {
                // Runs even when an exception escapes. It reports the total number of failures
                // once the per-error logging limit has been exceeded.
                if (_errorCount > SbfCacheConfigContainer.TransactionErrorLogLimit)
                {
                    UbiLog.Warning("TRANSACTION_ERRORS", _errorCount.ToString() + " errors during transaction");
                }
            }

            return true;
        }

        /// <summary>
        /// Runs the SQL part of a commit while the class-map locks are held. With a distributed
        /// cache, conflicts are checked first, and failing that check returns false with a default
        /// global message. performAfterCommits becomes true only when this call allocated the
        /// connection itself.
        /// </summary>
        private bool DbSyncCommit(out bool performAfterCommits, UbiArrayList modifiedSequences)
        {
            if (this.Cache.UseDistributedCache)
            {
                GetCacheMappingContext().SyncCheckDistributedConflicts(_errorContainer);

                if (!_errorContainer.IsAccepted(_acceptWarnings))
                {
                    if (string.IsNullOrEmpty(_errorContainer.GlobalMessage))
                    {
                        _errorContainer.GlobalMessage = "Errors occurs during commit (distributed conflict)";
                    }
                    performAfterCommits = false;
                    return false;
                }
            }
            bool localTransaction = false;
            IEnumerable modifiedObjects = GetCacheMappingContext().ModifiedObjects;
            var modifiedObjectsByFactory = GetCacheMappingContext().ModifiedObjectsByFactory;

            // SQL is written only when no connection exists yet. This is the usual case, because
            // auto-commit transactions return from Commit before reaching this point.
            if (_sqlCnx == null)
            {
                localTransaction = true;
                _sqlCnx = _cache.AllocDbConnection();
                _sqlCnx.AutoCommit = _autoCommit;

                if (_builder != null && _builder.MappingContext is UbiCacheMappingContext)
                {
                    UbiCacheMappingContext cacheMappingContext = (UbiCacheMappingContext)_builder.MappingContext;
                    // The builder's cache mapping context receives the connection before any
                    // statement is written.
                    cacheMappingContext.CommitHook(_sqlCnx);
                }

                List<UbiBaseObject> batchList = null;
                // Batching needs both dialect support and a positive CommitBatchSize. Otherwise
                // the list stays null, and every object goes through prepared commands or direct
                // execution.
                if (_sqlCnx.Dialect.BatchSupport && SbfCacheConfigContainer.CommitBatchSize > 0)
                {
                    batchList = new List<UbiBaseObject>();
                }
                UbiHashtable preparedCommands = new UbiHashtable();
                List<PreparedCommandCall> preparedCommandCalls = new List<PreparedCommandCall>();

                Dictionary<string, SbfBulkDeleteInfos> bulkDeletes = new Dictionary<string, SbfBulkDeleteInfos>();

                try
                {
                    using (var context = SbfContext.FromMainManager(this._cache.MainManager))
                    {
                        foreach (var kvp in modifiedObjectsByFactory)
                        {
                            if (!ProcessObjects(context, kvp.Key, kvp.Value, batchList, preparedCommands, preparedCommandCalls, bulkDeletes))
                            {
                                performAfterCommits = false;
                                return false;
                            }
                        }

                        // Sends whatever is left in the batch after all factories have been
                        // planned.
                        if (batchList != null && batchList.Count > 0)
                        {
                            ExecuteBatch(context, batchList);
                        }

                        if (preparedCommandCalls != null)
                        {
                            // In parametrized mode the calls run in the order they were recorded,
                            // factory by factory. Otherwise three passes run them as deletes, then
                            // updates, then inserts. For calls [insert X, delete Y, update Z], the
                            // passes run Y, then Z, then X.
                            if (SbfCacheConfigContainer.SqlUseParametrizedQueries)
                            {
                                foreach (var call in preparedCommandCalls)
                                {
                                    ProcessObject(context, call.VelneFenInstance, call.PreparedCommand, call.ModifiedProps, null, call.IsTolerant);
                                }
                            }
                            else
                            {
                                for (int i = 0; i < 3; i++)
                                {
                                    foreach (var call in preparedCommandCalls)
                                    {
                                        if (i == 0 && call.VelneFenInstance.VelnefenContext.TransactionState == UbiBaseObject.StateEnum.Deleted
                                            || i == 1 && call.VelneFenInstance.VelnefenContext.TransactionState == UbiBaseObject.StateEnum.Updated
                                            || i == 2 && call.VelneFenInstance.VelnefenContext.TransactionState == UbiBaseObject.StateEnum.Inserted
                                            )
                                        {
                                            ProcessObject(context, call.VelneFenInstance, call.PreparedCommand, call.ModifiedProps, null, call.IsTolerant);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // Every cached prepared command is disposed, even when planning or execution
                    // throws.
                    foreach (IDbCommand cmd in preparedCommands.Values)
                    {
                        cmd.Dispose();
                    }
                }

				// Modified sequences are written on the same connection, so they commit together
				// with the objects.
				if (modifiedSequences != null && modifiedSequences.Count > 0)
				{
					_cache.SequenceManager.CommitModifiedSequences(_sqlCnx, modifiedSequences);

				}
			}

            _sqlCnx.Commit();

            // One tick is taken for the whole commit and given to every class map's CommitObjects.
            long timeStamp = _cache.NextCommitTick();
            if (modifiedObjects != null)
            {
                using (var context = SbfContext.FromScope(null))
                {
                    foreach (var kvp in modifiedObjectsByFactory)
                    {
                        var factory = kvp.Key;
                        var fooList = kvp.Value;
                        UbiClassMap classMap = _cache.GetClassMap(factory);
                        classMap.CommitObjects(context, fooList, timeStamp);
                    }
                }
            }
            performAfterCommits = localTransaction;
            return true;
        }

        #endregion Commit functions

        #region Implementation of UbiObjectBuilder

        /// <summary>
        /// Called from TryExecute's finally block. A connection that was never committed, outside
        /// auto-commit, is discarded. Otherwise AutoCommit is restored and the connection is
        /// released. All automatic locks are released in both cases, and the connection is set to
        /// null so that a second Close does no connection work.
        /// </summary>
        public void Close()
        {
            if (_sqlCnx != null)
            {
                if (!_commited && !_autoCommit)
                {
                    UbiLog.Debug("UbiTransaction::Close (uncomitted transaction) : " + Environment.StackTrace);
                    _sqlCnx.Discard();
                    _sqlCnx = null;
                }
                else
                {
                    if (!_autoCommit)
                    {
                        _sqlCnx.AutoCommit = true; // to keep the connections status good for the next caller
                    }
                    _sqlCnx.Release();
                    _sqlCnx = null;
                }
            }
            AutoUnlockAll();
        }

        /// <summary>
        /// Only allowed on an auto-commit transaction with an open connection. It drops the
        /// factory's table when it exists and then creates it again.
        /// </summary>
        public void ResetTable(UbiBaseObject.Factory factory)
        {
            UbiCore.Assert(_sqlCnx != null && _autoCommit);

            if (_sqlCnx.HasTable(_cache, factory))
            {
                SbfSqlSchemaUpgrader.DropTable(_sqlCnx, _cache, factory);
            }
            SbfSqlSchemaUpgrader.CreateTable(_sqlCnx, _cache, factory);
        }

        /// <summary>
        /// Tracks the object in the mapping context before locking it, so the lock applies to the
        /// current cached instance.
        /// </summary>
        public override void Update(UbiTransactable obj)
        {
            MappingContext.Update(obj);
            AutoLock(obj);
        }

        internal override void Delete(SbfContext context, UbiTransactable transactable, UbiTransactable nextTransactable, SbfBulkDeleteInfos bulkDelete, bool skipHistoryManagement)
        {
            MappingContext.Delete(context, transactable, nextTransactable, bulkDelete, skipHistoryManagement);
            AutoLock(transactable);
        }

        /// <summary>
        /// Tracks the object as Updated and locks it. With an auto-commit connection the update is
        /// also written at once.
        /// </summary>
        public void Update(UbiBaseObject velnefenInstance)
        {

            velnefenInstance.AssertVelnefenLayer();
            UbiCachePerfMonitor.EnterProcess("Cache.Transations.TransactionUpdate");
            GetCacheMappingContext().TrackObject(velnefenInstance, UbiBaseObject.StateEnum.Updated);
            AutoLock(velnefenInstance);
            if (_sqlCnx != null)
            {
                _sqlCnx.Update(velnefenInstance);
            }
            UbiCachePerfMonitor.LeaveProcess("Cache.Transations.TransactionUpdate");
        }

        /// <summary>
        /// Unlike Update and Delete, no lock is taken for an insert. Missing values are filled
        /// before tracking, and an auto-commit connection writes the row at once.
        /// </summary>
        public void Insert(UbiBaseObject velnefenInstance)
        {
            velnefenInstance.AssertVelnefenLayer();
            var ctx = velnefenInstance.VelnefenContext;
            UbiCachePerfMonitor.EnterProcess("Cache.Transations.TransactionInsert");
            ctx.FixMissingPropertyValues();
            GetCacheMappingContext().TrackObject(velnefenInstance, UbiBaseObject.StateEnum.Inserted);
            if (_sqlCnx != null)
            {
                _sqlCnx.Insert(velnefenInstance);
            }
            UbiCachePerfMonitor.LeaveProcess("Cache.Transations.TransactionInsert");

        }

        /// <summary>
        /// An object owned by another builder is first cloned into this transaction, and the clone
        /// is deleted. The previous state is captured so that relationship objects are deleted only
        /// the first time; deleting the same object twice skips DeleteRelationshipObject the second
        /// time. The cascade flag marks the object so that SQL cascade caches never write it.
        /// </summary>
        public void Delete(UbiTransactable obj, bool cascade, bool skipHistoryManagement)
        {
            UbiCachePerfMonitor.EnterProcess("Cache.Transations.TransactionDelete");

            using (var context = SbfContext.FromLazyScopeEvaluator())
            {
                if (obj.ObjectBuilder != null && obj.ObjectBuilder != this)
                {
                    obj = GetCacheMappingContext().Clone(context, obj);
                }
                UbiBaseObject focus = (UbiBaseObject)obj;
                focus.AssertVelnefenLayer();
                var prevState = focus.VelnefenContext.TransactionState;

                GetCacheMappingContext().Delete(context, obj, null, skipHistoryManagement);
                AutoLock(obj);
                if (cascade)
                {
                    focus.VelnefenContext.DeletedByCascade = true;
                }

                if (prevState != UbiBaseObject.StateEnum.Deleted && !_ignoreVitalLinks)
                {
                    focus.DeleteRelationshipObject(this);
                }

                if (_sqlCnx != null)
                {
                    _sqlCnx.Delete(focus);
                }
            }
            UbiCachePerfMonitor.LeaveProcess("Cache.Transations.TransactionDelete");
        }

        public void Delete(UbiBaseObject velnefenInstance)
        {
            velnefenInstance.AssertVelnefenLayer();
            this.Delete(velnefenInstance, false);
        }

        /// <summary>
        /// A cached instance is cloned first so that the delete is tracked on a copy. The cascade
        /// flag is always false here.
        /// </summary>
        public void Delete(UbiBaseObject velnefenInstance, bool skipHistoryManagement)
        {
            velnefenInstance.AssertVelnefenLayer();
            UbiTransactable clone;
            if (velnefenInstance.VelnefenContext.IsCached)
            {
                using (var context = SbfContext.FromLazyScopeEvaluator())
                {
                    clone = GetCacheMappingContext().Clone(context, velnefenInstance);
                }
            }
            else
            {
                clone = velnefenInstance;
            }

            Delete(clone, false, skipHistoryManagement);
        }

        /// <summary>
        /// A null collection does nothing. Each element must be a UbiBaseObject because of the cast
        /// in the loop.
        /// </summary>
        public void Delete(ICollection col, bool cascade)
        {
            if (col == null)
            {
                return;
            }
            foreach (UbiBaseObject velneFenInstance in col)
            {
                Delete(velneFenInstance, cascade, false);
            }
        }

        public void Delete(ICollection col)
        {
            this.Delete(col, false);
        }

        public UbiBaseObject Create(string className) { return _cache.CreateObject(className); }

        /// <summary>
        /// Creates and initializes an instance for the cache without tracking it. It joins the
        /// transaction only through Insert.
        /// </summary>
        public UbiBaseObject Create(UbiBaseObject.Factory factory)
        {
            UbiBaseObject result = factory.NewInstance(_cache.MainManager);
            result.Init(_cache, null);
            return result;
        }

        /// <summary>
        /// Only sets a flag. TryExecute and RetryExecute check it after DoActions and return false
        /// before any SQL is sent.
        /// </summary>
        public void Cancel()
        {
            _cancelled = true;
        }

        /// <summary>
        /// Exclusive-mode retry. It takes each DbSyncRoot with SbfLocker's default arguments,
        /// re-runs validation, and commits while holding every lock. A second failure throws rather
        /// than retrying again, and success still reports false when failures were skipped.
        /// </summary>
        private bool RetryExecute(UbiArrayList syncList, int index, out bool performAfterCommits, UbiArrayList modifiedSequences)
        {
            if (index < syncList.Count)
            {
                UbiClassMap classMap = (UbiClassMap)syncList[index];
                using (new SbfLocker(classMap.DbSyncRoot))
                {
                    return this.RetryExecute(syncList, index + 1, out performAfterCommits, modifiedSequences);
                }
            }
            else
            {
                this.DoActions();
                if (_cancelled)
                {
                    performAfterCommits = false;
                    return false;
                }
                else
                {
                    _commited = this.DbSyncCommit(out performAfterCommits, modifiedSequences);
                    if (_commited)
                        return (_errorCount == 0);
                    else
                        throw new UbiException("transaction exclusive mode retry failed!");
                }
            }
        }

        /// <summary>
        /// Returns true only when the commit succeeded with no skipped failures. It returns false
        /// when the transaction was cancelled or when tolerant failures were counted. A read-only
        /// cache throws before anything happens.
        /// </summary>
        public bool TryExecute()
        {
            if (_cache.IsReadOnly)
                throw new UbiException(UbiMetaStrings.CannotCommitIntoReadOnlyCache);

            bool performAfterCommits = false;
            Dictionary<UbiBaseObject, UbiBaseObject.StateEnum> currentStatusByInstance = new Dictionary<UbiBaseObject, UbiBaseObject.StateEnum>();

            // Pending sequence values are taken before the commit and pushed back to the sequence
            // manager when an exception escapes.
            UbiArrayList modifiedSequences = null;
            if (_cache.SequenceManager != null)
                modifiedSequences = _cache.SequenceManager.PopModifiedSequences();

            try
            {
                this.DoActions();

                if (_cancelled)
                {
                    return false;
                }

                UbiArrayList syncList = GetSyncList(ref currentStatusByInstance, modifiedSequences != null && modifiedSequences.Count > 0);

                // A false result means a distributed conflict or a conflict without a snapshot.
                // The connection is reset and the whole commit is tried again under exclusive
                // locks.
                _commited = this.Commit(syncList, 0, out performAfterCommits, modifiedSequences);

                if (_commited)
                {
                    return (_errorCount == 0);
                }
                else
                {
                    UbiLog.Warning("TRANSACTION_RETRY", "retrying transaction in exclusive mode");
                    this.Reset();

                    return this.RetryExecute(syncList, 0, out performAfterCommits, modifiedSequences);
                }
            }
            catch (Exception e)
            {
                if (modifiedSequences != null)
                    _cache.SequenceManager.PushModifiedSequences(modifiedSequences);
                throw e;
            }
            finally
            {
                // Always closes the transaction and marks the primary object's scope as
                // after-commit. AfterCommit callbacks receive the state each object had before the
                // commit, and they run only when DbSyncCommit allocated its own connection; a
                // cancelled or auto-commit transaction gets no callbacks.
                this.Close();
                UbiBaseObject primaryObject = GetCacheMappingContext().PrimaryObject as UbiBaseObject;
                if (primaryObject != null && primaryObject.Context !=null && primaryObject.Context.ScopeToUse !=null)
                {
                    primaryObject.Context.ScopeToUse.AfterCommit = true;
                }

                if (performAfterCommits)
                {
                    foreach (UbiBaseObject modified in GetCacheMappingContext().ModifiedObjects)
                    {
                        modified.AfterCommit(currentStatusByInstance[modified]);
                    }
                }
            }
        }
        /// <summary>
        /// Discards the success flag; failures surface only as exceptions.
        /// </summary>
        public void Execute()
        {
            TryExecute();
        }
        object Result { set { _result = value; } }

        object _result;

        /// <summary>
        /// Returns the primary object that DoObjectBuilderActions stored, or null when none was
        /// stored.
        /// </summary>
        public object ExecuteWithResult()
        {
            this.Execute();
            return _result;
        }

        #endregion Implementation of UbiObjectBuilder

        #region Locking section

        /// <summary>
        /// Without a lock manager nothing is locked or recorded. As its own owner, the transaction
        /// auto-locks the table in ManualMultiple mode and locks the current cached object. With an
        /// external owner, it only verifies that the owner may change the object. Each call records
        /// the object for AutoUnlockAll.
        /// </summary>
        protected internal override void AutoLock(UbiTransactable obj)
        {
            var lockManager = _cache.LockManager;
            if (lockManager == null) return;
            UbiBaseObject velnefenInstance = (UbiBaseObject)obj;
            velnefenInstance.AssertVelnefenLayer();
            UbiBaseObject.Factory factory = velnefenInstance.GetFactory();

            if (_lockOwner == this)
            {
                lockManager.AutoLockTable(factory, this, UbiLockManager.ModeEnum.ManualMultiple);
                lockManager.LockObject(factory, _lockOwner, UbiLockManager.OperationEnum.Lock,
                    velnefenInstance.VelnefenContext.CurrentInCache);
            }
            else
            {
                lockManager.VerifyLockAllowed(factory, _lockOwner, velnefenInstance.VelnefenContext.CurrentInCache);
            }
            if (_lockedObjects == null)
            {
                _lockedObjects = new UbiArrayList();
            }
            _lockedObjects.Add(obj);
        }

        /// <summary>
        /// Mirrors AutoLock. As its own owner the transaction releases its auto table lock;
        /// otherwise it unlocks the current cached object for the external owner.
        /// </summary>
        private void AutoUnlock(UbiBaseObject velnefenInstance)
        {
            var lockManager = _cache.LockManager;
            if (lockManager == null) return;
            if (_lockOwner == this)
            {
                lockManager.AutoUnlockTable(velnefenInstance.GetFactory(), this);
            }
            else
            {
                lockManager.UnlockObject(velnefenInstance.GetFactory(), _lockOwner,
                    velnefenInstance.VelnefenContext.CurrentInCache);
            }
        }

        private void AutoUnlockAll()
        {
            if (_lockedObjects == null) return;
            for (int i = 0; i < _lockedObjects.Count; i++)
            {
                AutoUnlock((UbiBaseObject)_lockedObjects[i]);
            }
            // Dropping the list makes a second Close unlock nothing.
            _lockedObjects = null;
        }

        public override string ToString()
        {
            return "transaction";
        }

        /// <summary>
        /// Every transaction reports the same fixed session id.
        /// </summary>
        public string SessionId
        {
            get
            {
                return "transaction";
            }
        }



        #endregion Locking section

        #region Filtering


        /// <summary>
        /// Decides whether the pending object trObj beats the current best match obj for a
        /// positioned lookup; v compares trObj's key with the searched keys. With GreaterOrEqual on
        /// key 10, a current obj at 15 and trObj at 12, v is above 0 and trObj sorts before obj, so
        /// trObj wins. A trObj at 8 gives v below 0, so obj is kept.
        /// </summary>
        private static UbiBaseObject Filter(SbfContext context, UbiIndex index, UbiBaseObject.PositionEnum position, object[] keyValues, UbiBaseObject trObj, UbiBaseObject obj)
        {
            if (!index.DeclaringClass.Type.IsAssignableFrom(trObj.GetFactory().Type)) //pb : modified objects out of query scope must not be filtered
            {
                return obj;
            }

            int v = index.ComparePartialKeys(index.GetObjectKeyValues(context, trObj), keyValues);
            switch (position.Operator)
            {
                case Expressions.UbiOperator.GreaterOrEqual: return (v < 0 || obj != null && index.CompareObjects(trObj, obj) >= 0) ? obj : trObj;
                case Expressions.UbiOperator.GreaterThan: return (v <= 0 || obj != null && index.CompareObjects(trObj, obj) >= 0) ? obj : trObj;
                case Expressions.UbiOperator.LessThan: return (v >= 0 || obj != null && index.CompareObjects(trObj, obj) <= 0) ? obj : trObj;
                case Expressions.UbiOperator.LessOrEqual: return (v > 0 || obj != null && index.CompareObjects(trObj, obj) <= 0) ? obj : trObj;
                case Expressions.UbiOperator.Equal: return (v != 0) ? obj : trObj;
                default: throw new UbiException("bad position: " + position);
            }
        }
        /// <summary>
        /// Only inserted or updated pending objects can replace or join query results. Null and
        /// every other state give false.
        /// </summary>
        private static bool MayFilter(UbiBaseObject trObj)
        {
            if (trObj != null)
            {
                switch (trObj.VelnefenContext.TransactionState)
                {
                    case UbiBaseObject.StateEnum.Inserted:
                    case UbiBaseObject.StateEnum.Updated:
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Lays the transaction's pending changes over one positioned lookup. The found object is
        /// swapped for its pending clone, and a deleted clone hides it. An Equal lookup that
        /// already has an object returns it directly. Otherwise each pending inserted or updated
        /// object can replace the best match, and an Equal lookup stops at the first match.
        /// </summary>
        public UbiBaseObject FilterObject(UbiBaseObject obj, UbiIndex index, UbiBaseObject.PositionEnum position, object[] keyValues)
        {
            using (var context = SbfContext.FromMainManager(obj != null ? obj.MainManager : _cache.MainManager))
            {
                if (obj != null)
                {
                    UbiBaseObject trObj = GetCacheMappingContext().LookupClone(context, obj);
                    if (MayFilter(trObj))
                    {
                        obj = trObj;
                    }
                    if (trObj != null && trObj.VelnefenContext.TransactionState == UbiBaseObject.StateEnum.Deleted)
                    {
                        return null;
                    }
                    if (obj != null && position.Operator == Expressions.UbiOperator.Equal)
                    {
                        return obj;
                    }
                }
                IEnumerable modifiedTObjs = GetCacheMappingContext().ModifiedObjects;
                foreach (UbiBaseObject trObj in modifiedTObjs)
                {
                    if (MayFilter(trObj))
                    {
                        obj = Filter(context, index, position, keyValues, trObj, obj);
                        if (obj != null && position.Operator == Expressions.UbiOperator.Equal)
                            return obj;
                    }
                }
            }
            return obj;
        }

        /// <summary>
        /// Lays pending changes over a query result. Objects with an Updated clone are filtered
        /// again and dropped when they no longer match. Objects with an UpToDate clone, or with no
        /// clone, are kept as they are. Objects whose clone is in any other state, Deleted
        /// included, are dropped. Pending inserts that match are then added, and matching updates
        /// are added only if not already present.
        /// </summary>
        public UbiCollection FilterObjects(UbiCollection objects, UbiIndex index, UbiBaseObject.PositionEnum position,
            int count, object[] keyValues)
        {
            UbiCollection filtered = objects.MakeEmpty(true);
            filtered.SetIndexInfo(index.Expressions);
            // The context is created from the first object met and disposed at the end. With no
            // objects in either list, no context is ever created.
            SbfContext context = null;
            for (int i = 0; i < objects.Count; ++i)
            {
                UbiBaseObject obj = (UbiBaseObject)objects[i];
                if (context == null)
                {
                    context = SbfContext.FromMainManager(obj.MainManager);
                }
                UbiBaseObject trObj = GetCacheMappingContext().LookupClone(context, obj);
                if (trObj != null)
                {
                    var state = trObj.VelnefenContext.TransactionState;
                    if (state == UbiBaseObject.StateEnum.Updated)
                    {
                        trObj = Filter(context, index, position, keyValues, trObj, null);
                        if (trObj != null)
                        {
                            filtered.Add(trObj);
                        }
                    }
                    else if (state == UbiBaseObject.StateEnum.UpToDate)
                    {
                        filtered.Add(obj);
                    }
                }
                else
                {
                    filtered.Add(obj);
                }
            }
            int nb = filtered.Count;
            IEnumerable modifiedObjects = GetCacheMappingContext().ModifiedObjects;
            foreach (UbiBaseObject trObj in modifiedObjects)
            {
                if (context == null)
                {
                    context = SbfContext.FromMainManager(trObj.MainManager);
                }
                var state = trObj.VelnefenContext.TransactionState;
                if (state == UbiBaseObject.StateEnum.Inserted)
                {
                    UbiBaseObject o = Filter(context, index, position, keyValues, trObj, null);
                    if (o != null)
                    {
                        filtered.Add(o);
                    }
                }
                else if (state == UbiBaseObject.StateEnum.Updated)
                {
                    UbiBaseObject o = Filter(context, index, position, keyValues, trObj, null);
                    if (o != null)
                    {
                        filtered.AddIfNew(o);
                    }
                }
            }
            // If the pending changes push the result past a positive count, the list is cut back
            // to count.
            if (count > 0 && filtered.Count > count)
            {
                filtered.TruncateAt(count);
            }
            if (context != null)
            {
                context.Dispose();
            }
            // The returned collection is frozen.
            return filtered.Freeze();
        }

        /// <summary>
        /// Clones the object into this transaction's mapping context, inside a context that
        /// evaluates its scope lazily.
        /// </summary>
        public UbiTransactable Clone(UbiTransactable objToClone)
        {
            using (var context = SbfContext.FromLazyScopeEvaluator())
            {
                return GetCacheMappingContext().Clone(context, objToClone);
            }
        }
        #endregion Filtering
    }
}
