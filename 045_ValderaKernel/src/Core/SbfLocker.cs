/*
 * Wraps a process-local Monitor lock on a UbiLock and, when the lock's distributable counterpart
 * asks for it, a cache-wide lock taken through SbfAppFabricHelper.Driver. The constructor acquires
 * the local lock first and then the distributed one. Dispose releases them in the reverse order,
 * and it must run on the acquiring thread because Monitor.Exit requires the owner. User locks
 * keyed by a string id are resolved by CreateUserLock from the GetSyncRoot map or a per-id map. A
 * shared in-use list counts their acquisitions so an id mapping is dropped only after its last
 * release. Each held lock is registered with SbfLogLock, and wait and hold times go to
 * SbfLockerMonitorService when it is configured.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Web;
using Valdera.Kernel.Core.MonitorService;
using Valdera.Kernel.Meta.AppFabric;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Core
{
    /// <summary>
    /// The debugger shows ToString(), including the log id, thread id and lock name.
    /// </summary>
    [DebuggerDisplay("{_labelForDebug}")]
    public sealed class SbfLocker : IDisposable
    {
        /// <summary>
        /// Guards the _lastLogId increment and the constructor's log lines, so ids are unique and
        /// each lock's log lines stay together.
        /// </summary>
        private static readonly object _lockObject = new object();
        /// <summary>
        /// Sync roots handed out by GetSyncRoot. Entries are only added in this class, and
        /// CreateUserLock prefers them over _localUserLocksById so both paths lock the same object
        /// for an id.
        /// </summary>
        private static readonly Dictionary<string, UbiLock> _syncRootById = new Dictionary<string, UbiLock>();
        /// <summary>
        /// Per-id locks created by CreateUserLock when GetSyncRoot has none. ReleaseLocalLock
        /// removes an id once no entry for its UbiLock remains in _acquiredLocalUserLocks.
        /// </summary>
        private static readonly Dictionary<string, UbiLock> _localUserLocksById = new Dictionary<string, UbiLock>();
        /// <summary>
        /// Holds one entry, duplicates allowed, per pending or held user-lock acquisition, so it
        /// acts as a reference count per UbiLock. Its own lock also serializes lookup and creation
        /// against removal of the id mapping.
        /// </summary>
        private static readonly List<UbiLock> _acquiredLocalUserLocks = new List<UbiLock>();
        /// <summary>
        /// Per thread id (UbiCurrentThread.ThreadId, not the managed id), a stack of held locks
        /// with nonzero LockLevel, kept only when CheckLockLevels is on.
        /// </summary>
        private static readonly Dictionary<long, Stack<UbiLock>> _locksByThreadId = new Dictionary<long, Stack<UbiLock>>();
        private UbiLock _localSyncObject;
        private ISbfAppFabricLockable _distributedSyncObject;
        /// <summary>
        /// Set by Monitor.Enter's ref argument and true only if the Monitor was actually taken.
        /// ReleaseLocalLock exits only in that case.
        /// </summary>
        private bool _localLockAcquired;
        /// <summary>
        /// Recorded only when the monitor service, LogLocks or a user id will use it. Null means
        /// release does no timing or logging.
        /// </summary>
        private System.DateTime? _localCriticalSectionStart;
        private static SbfLockerMonitorService _monitorService;
        /// <summary>
        /// Becomes true on the first GetMonitorService call even when no service is found, so
        /// MonitorLockRequests is read only once per process.
        /// </summary>
        private static Boolean _monitorServiceInitialized;

        private SbfLocker.DistributedLocker _distributedLocker;

        // for debug
        private readonly long _logId;
        /// <summary>
        /// Incremented only when LogLocks is on, so _logId is 0 for lockers created while logging
        /// is off.
        /// </summary>
        private static long _lastLogId;
        private readonly long _threadId;
        private readonly long _managedThreadId;
        private StackTrace _stackTrace;
        private string _threadIdName;
        private string _managedThreadIdName;
        private Guid _sbfLocalLogLock;
        private Guid _sbfDistributedLogLock;

        /// <summary>
        /// Attempts a distributed lock when the lock's Parent implements ISbfAppFabricLockable and
        /// its flags ask for distribution. Nothing is forced and no user id is set.
        /// </summary>
        internal SbfLocker(UbiLock syncObject)
            : this(syncObject, syncObject.Parent as ISbfAppFabricLockable, false, null) { }

        /// <summary>
        /// When handleDistributedLocks is false, the third constructor passes a null distributable,
        /// which leaves only the local lock.
        /// </summary>
        internal SbfLocker(UbiLock syncObject, Boolean handleDistributedLocks)
            : this(syncObject, handleDistributedLocks, false) { }

        /// <summary>
        /// forceDistributedLock lets a parent that reports ShouldBeDistributed false still be
        /// locked, provided UseDistributedCache is true.
        /// </summary>
        internal SbfLocker(UbiLock syncObject, Boolean handleDistributedLocks, Boolean forceDistributedLock)
            : this(syncObject, handleDistributedLocks ? syncObject.Parent as ISbfAppFabricLockable : null, forceDistributedLock, null) { }

        /// <summary>
        /// The caller's using/Dispose is what releases the locks, so any failure after the local
        /// lock is taken must undo it here.
        /// </summary>
        private SbfLocker(UbiLock syncObjectForLocalLock, ISbfAppFabricLockable syncObjectForDistributedLock, Boolean forceDistributedLock, string userLockId)
        {
            this._threadId = UbiCurrentThread.ThreadId;
            this._managedThreadId = Thread.CurrentThread.ManagedThreadId;
            this._threadIdName = UbiCurrentThread.Name;
            this._managedThreadIdName = Thread.CurrentThread.Name;
            this.UserLockId = userLockId;
            this._localSyncObject = syncObjectForLocalLock;
            this._distributedSyncObject = syncObjectForDistributedLock;

            if (SbfCoreConfigContainer.LogLocks)
            {
                lock (_lockObject)
                {
                    _lastLogId++;
                    this._logId = _lastLogId;

                    UbiLog.Info(UbiLog.LogDomains.Locks, "ctor#" + this._logId.ToString(),
                        "Name = '" + this._localSyncObject.Name + "', thread = " + this._threadId.ToString());
                    if (SbfCoreConfigContainer.LogLocksStacktrace)
                    {
                        // Captures the stack with file info only when LogLocksStacktrace is also
                        // on, because this is costly on every lock.
                        this._stackTrace = new StackTrace(true);
                        UbiLog.DataLog(UbiLog.LogDomains.Locks, "*****" + this._stackTrace?.ToString());
                    }
                }
            }

            // Example: UseDistributedCache true, ShouldBeDistributed false and force false gives a
            // local lock only. UserAppFabricLockable returns true for both flags, so a user lock
            // is distributed exactly when acquireDistributedLock was passed.
            Boolean handleDistributedLocks = syncObjectForDistributedLock != null && syncObjectForDistributedLock.UseDistributedCache && (syncObjectForDistributedLock.ShouldBeDistributed || forceDistributedLock);

            // Threads in this process queue on the Monitor first, so at most one of them at a time
            // goes on to request the cache lock.
            this.AcquireLocalLock();

            if (handleDistributedLocks)
            {
                try
                {
                    CreateDistributedLocker(forceDistributedLock);
                }
                catch
                {
                    // The caller never receives this object when construction fails, so the local
                    // lock is released here or it would stay held. A release failure is only
                    // logged so the original error is the one rethrown.
                    try
                    {
                        this.ReleaseLocalLock();
                    }
                    catch (Exception ex)
                    {
                        UbiLog.Error(UbiLog.LogDomains.Locks, "ctor", "Could not release local lock for '" + this.ToString() + "', reason = " + ex?.ToString());
                    }

                    // A bare throw keeps the original exception and its stack trace.
                    throw;
                }
            }
        }

        internal string UserLockId { get; }

        /// <summary>
        /// Releases in reverse acquisition order: distributed first, then local. Each step's
        /// exception is logged and swallowed, so the local lock is still released after a
        /// distributed failure and Dispose itself does not throw.
        /// </summary>
        public void Dispose()
        {
            if (this._distributedLocker != null)
            {
                try
                {
                    this._distributedLocker.Dispose();
                    SbfLogLock.RemoveLock(_sbfDistributedLogLock);
                }
                catch (Exception ex)
                {
                    UbiLog.Error(UbiLog.LogDomains.Locks, "Dispose", "Could not release distributed lock '" + this.ToString() + "', reason = " + ex?.ToString());
                    UbiLog.Exception(UbiLog.LogDomains.Locks, ex);
                }
            }
            try
            {
                this.ReleaseLocalLock();
            }
            catch (Exception ex)
            {
                UbiLog.Error(UbiLog.LogDomains.Locks, "Dispose", "Could not release distributed lock '" + this.ToString() + "', reason = " + ex?.ToString());
                UbiLog.Exception(UbiLog.LogDomains.Locks, ex);
            }
        }

        /// <summary>
        /// Resolves the service once from the container when MonitorLockRequests is set, then
        /// returns the cached result (possibly null) on every later call.
        /// </summary>
        private static SbfLockerMonitorService GetMonitorService()
        {
            if (!_monitorServiceInitialized)
            {
                _monitorServiceInitialized = true;
                if (SbfCacheConfigContainer.MonitorLockRequests)
                    _monitorService = SbfServiceContainer.Instance.GetService<SbfLockerMonitorService>();
            }
            return _monitorService;
        }

        private void AcquireLocalLock()
        {
            // If GetMonitorService is non-null here, the start time is set, which the finally
            // block below relies on when it reads .Value.
            if (GetMonitorService() != null || SbfCoreConfigContainer.LogLocks || !String.IsNullOrEmpty(this.UserLockId))
                this._localCriticalSectionStart = System.DateTime.UtcNow;

            string name = "";
            if (_localSyncObject != null)
            {
                name = _localSyncObject.Name;
            }

            // Registered before waiting, so the SbfLogLock watchdog measures the wait plus the
            // hold. When logging is off this yields Guid.Empty, which RemoveLock ignores.
            this._sbfLocalLogLock = SbfLogLock.AddLock(String.Format("sbfLocker;threadId:{0};{1};managedThreadId:{2}{3};locksync:{4};UserLockId:{5}", this._threadId, this._threadIdName, this._managedThreadId, this._managedThreadIdName, name, this.UserLockId), true);

            // User locks are added to the in-use list by CreateUserLock, under the same lock as
            // the id lookup and before Monitor.Enter, so while a thread waits the entry still
            // counts as in use and the id mapping is kept for it.

            if (SbfCoreConfigContainer.CheckLockLevels && this._localSyncObject.LockLevel != 0)
            {
                // The shared dictionary is updated under its own lock because every thread pushes
                // into it. The push happens before Monitor.Enter.
                lock (SbfLocker._locksByThreadId)
                {
                    Stack<UbiLock> locks;
                    Int64 threadId = UbiCurrentThread.ThreadId;
                    if (!SbfLocker._locksByThreadId.TryGetValue(threadId, out locks))
                    {
                        locks = new Stack<UbiLock>();
                        SbfLocker._locksByThreadId[threadId] = locks;
                    }
                    locks.Push(this._localSyncObject);
                }
            }

            try
            {
                // With the ref overload, _localLockAcquired is true whenever the Monitor was
                // taken, even if an exception follows, so release decisions match the real state.
                Monitor.Enter(this._localSyncObject, ref this._localLockAcquired);
                if (SbfCoreConfigContainer.LogLocks)
                    UbiLog.Info(UbiLog.LogDomains.Locks, "lock#" + this._logId.ToString(), "Acquired");
            }
            catch (Exception ex)
            {
                this._localLockAcquired = false;
                if (SbfCoreConfigContainer.LogLocks || !String.IsNullOrEmpty(this.UserLockId))
                    UbiLog.Error(UbiLog.LogDomains.Locks, "lock#" + this._logId.ToString(), "Could not acquire local lock '" + this.ToString() + "', reason = " + UbiException.GetFullMessage(ex));
                throw new UbiException(ex, "Could not acquire a local lock");
            }
            finally
            {
                // Records the wait time for every attempt. Successful and failed attempts go to
                // separate counters as well as the overall one.
                if (GetMonitorService() != null)
                {
                    Double lockTimeInMilliseconds = (System.DateTime.UtcNow - this._localCriticalSectionStart.Value).TotalMilliseconds;
                    GetMonitorService().LocalLock.AddStep(lockTimeInMilliseconds);
                    if (this._localLockAcquired)
                        GetMonitorService().SuccessfullLocalLock.AddStep(lockTimeInMilliseconds);
                    else
                        GetMonitorService().FailedLocalLock.AddStep(lockTimeInMilliseconds);
                }
            }
        }

        private void ReleaseLocalLock()
        {
            // Nothing was taken, for example after Monitor.Enter failed, so there is nothing to
            // exit.
            if (!this._localLockAcquired)
            {
                if (SbfCoreConfigContainer.LogLocks)
                    UbiLog.Info(UbiLog.LogDomains.Locks, "unlock#" + this._logId.ToString(), "Local lock was not acquired : " + this.ToString());
            }
            else
            {
                System.DateTime? lockRequestCriticalSectionStartTime = null;
                // Start of the unlock itself, used to time the release separately from the whole
                // critical section.
                if (GetMonitorService() != null)
                    lockRequestCriticalSectionStartTime = System.DateTime.UtcNow;
                Exception unlockException = null;
                try
                {
                    if (SbfCoreConfigContainer.CheckLockLevels && this._localSyncObject.LockLevel != 0)
                    {
                        lock (SbfLocker._locksByThreadId)
                        {
                            Stack<UbiLock> locks;
                            Int64 threadId = UbiCurrentThread.ThreadId;
                            if (SbfLocker._locksByThreadId.TryGetValue(threadId, out locks))
                            {
                                // Pops the top of the stack, which matches the push only when
                                // nested lockers on a thread are released in reverse order.
                                locks.Pop();
                            }
                        }
                    }

                    // Monitor.Exit throws SynchronizationLockException when the current thread
                    // does not own the lock. That case is reported by the first catch below.
                    Monitor.Exit(this._localSyncObject);
                    SbfLogLock.RemoveLock(this._sbfLocalLogLock);
                    // Example: two threads on id "A" leave [L, L] in the list. The first release
                    // leaves [L] and keeps the mapping, and the second empties it and removes "A",
                    // so a later CreateUserLock creates a fresh UbiLock.
                    if (!String.IsNullOrEmpty(this.UserLockId))
                    {
                        lock (SbfLocker._acquiredLocalUserLocks)
                        {
                            SbfLocker._acquiredLocalUserLocks.Remove(this._localSyncObject);

                            if (!SbfLocker._acquiredLocalUserLocks.Contains(this._localSyncObject))
                            {
                                // The nesting is _acquiredLocalUserLocks, then
                                // _localUserLocksById, the same order CreateUserLock uses, so the
                                // two paths cannot deadlock on each other. Removing an id that
                                // came from _syncRootById is a harmless no-op here.
                                lock (SbfLocker._localUserLocksById)
                                {
                                    SbfLocker._localUserLocksById.Remove(this.UserLockId);
                                }
                            }
                        }
                    }
                }
                catch (SynchronizationLockException ex)
                {
                    unlockException = ex;
                    throw new UbiException(ex, "Could not release the local lock, was not previously locked");
                }
                catch (Exception ex)
                {
                    unlockException = ex;
                    throw new UbiException(ex, "Could not release the local lock");
                }
                finally
                {
                    // The start time exists only if AcquireLocalLock recorded it. When the monitor
                    // service exists, lockRequestCriticalSectionStartTime was also set above.
                    if (this._localCriticalSectionStart != null)
                    {
                        System.DateTime lockReleaseTime = System.DateTime.UtcNow;
                        Double criticalSectionDurationInMilliseconds = (lockReleaseTime - this._localCriticalSectionStart.Value).TotalMilliseconds;
                        if (GetMonitorService() != null)
                        {
                            Double criticalSectionExitDurationInMilliseconds = (lockReleaseTime - lockRequestCriticalSectionStartTime.Value).TotalMilliseconds;
                            GetMonitorService().LocalUnlock.AddStep(criticalSectionExitDurationInMilliseconds);
                            if (unlockException == null)
                                GetMonitorService().SuccessfullLocalUnlock.AddStep(criticalSectionExitDurationInMilliseconds);
                            else
                                GetMonitorService().FailedLocalUnlock.AddStep(criticalSectionExitDurationInMilliseconds);

                            // The critical-section duration spans from the lock request to the
                            // release, so it includes the wait for the Monitor.
                            GetMonitorService().LocalCriticalSectionDuration.AddStep(criticalSectionDurationInMilliseconds);
                        }
                        if (SbfCoreConfigContainer.LogLocks)
                        {
                            if (unlockException == null)
                                UbiLog.Info(UbiLog.LogDomains.Locks, "unlock#" + this._logId.ToString(), "Released, contention duration = " + criticalSectionDurationInMilliseconds.ToString() + " ms");
                            else
                                UbiLog.Error(UbiLog.LogDomains.Locks, "unlock#" + this._logId.ToString(), "Could not release local lock, contention duration = " + criticalSectionDurationInMilliseconds.ToString() + " ms, reason = " + UbiException.GetFullMessage(unlockException));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Skips the leading frames that belong to SbfLocker and returns the first outside caller
        /// and its caller as "Type.Method#line &lt;= Type.Method#line".
        /// </summary>
        private string GetShortStackTraceForLogs(StackTrace stackTrace)
        {
            StackFrame[] frames = stackTrace.GetFrames();
            int i = 0;
            while (i < frames.Length && frames[i].GetMethod().DeclaringType == typeof(SbfLocker))
                ++i;
            string trace = frames[i].GetMethod().DeclaringType.Name + "." + frames[i].GetMethod().Name + "#" + frames[i].GetFileLineNumber().ToString();
            if (i < frames.Length - 1)
                trace = trace + " <= " + frames[i + 1].GetMethod().DeclaringType.Name + "." + frames[i + 1].GetMethod().Name + "#" + frames[i + 1].GetFileLineNumber().ToString();
            return trace;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _labelForDebug
        {
            get { return this.ToString(); }
        }

        /// <summary>
        /// Example: LogLocks on, log id 7, thread 12 and lock "Orders" with a distributed part
        /// gives "[7][12]:Lock (Orders) - distributed". With logging off and no user id, the "[7]"
        /// part is omitted.
        /// </summary>
        public override string ToString()
        {
            string result = "";
            if (SbfCoreConfigContainer.LogLocks || !String.IsNullOrEmpty(this.UserLockId))
                result = result + "[" + this._logId.ToString() + "]";
            result = result + "[" + this._threadId.ToString() + "]:";

            if (this._localSyncObject == null)
                result += "Local lock";
            else
                result = result + "Lock (" + this._localSyncObject.Name + ")";
            if (this._distributedLocker != null)
                result += " - distributed";
            return result;
        }

        /// <summary>
        /// Takes a local-only user lock; no cache manager is involved.
        /// </summary>
        public static SbfLocker CreateUserLock(String id)
        {
            return CreateUserLock(id, null, false);
        }

        /// <summary>
        /// Dictionary lookups throw on a null key, so id must not be null. The GetSyncRoot map is
        /// checked first, then the per-id map, creating the lock if needed. The acquisition is
        /// counted before the Monitor is entered, so a waiting thread keeps the id mapping alive.
        /// </summary>
        public static SbfLocker CreateUserLock(String id, UbiMainManager mainManager, Boolean acquireDistributedLock)
        {
            UbiLock syncObject = null;
            lock (_syncRootById)
            {
                _syncRootById.TryGetValue(id, out syncObject);
            }

            // Lookup, creation and counting happen under one lock, so a concurrent release cannot
            // drop the mapping between finding the lock and counting it.
            lock (_acquiredLocalUserLocks)
            {
                if (syncObject == null)
                {
                    lock (_localUserLocksById)
                    {
                        if (!_localUserLocksById.TryGetValue(id, out syncObject))
                        {
                            syncObject = new UbiLock("user lock # " + id);
                            _localUserLocksById[id] = syncObject;
                        }
                    }
                }

                // An empty id is not counted. ReleaseLocalLock also skips bookkeeping for an empty
                // UserLockId, which keeps adds and removes paired.
                if (!String.IsNullOrEmpty(id))
                    _acquiredLocalUserLocks.Add(syncObject);
            }

            UserAppFabricLockable infosForDistributable = null;
            if (acquireDistributedLock)
                infosForDistributable = new UserAppFabricLockable(mainManager, "User-" + id);
            else
                infosForDistributable = null;
            // acquireDistributedLock doubles as forceDistributedLock, and the id is stored as
            // UserLockId for the release-side bookkeeping.
            return new SbfLocker(syncObject, infosForDistributable, acquireDistributedLock, id);
        }

        /// <summary>
        /// Gets or creates under one lock, so every caller with the same id receives the same
        /// UbiLock. Monitor locks on it therefore exclude CreateUserLock holders of that id.
        /// </summary>
        public static UbiLock GetSyncRoot(string id)
        {
            lock (_syncRootById)
            {
                UbiLock syncRoot = null;
                if (!_syncRootById.TryGetValue(id, out syncRoot))
                {
                    syncRoot = new UbiLock("user lock # " + id);
                    _syncRootById[id] = syncRoot;
                }
                return syncRoot;
            }
        }

        /// <summary>
        /// Adapts a user-lock id to the cache lock interfaces. It always asks to be distributed and
        /// locked, and it takes its region and lock cache name from the main manager's cache.
        /// </summary>
        private class UserAppFabricLockable : ISbfAppFabricUserLockable
        {
            private String _id;
            private UbiCache _cache;

            internal UserAppFabricLockable(UbiMainManager mainManager, string id)
            {
                if (mainManager == null)
                    this._cache = null;
                else
                    this._cache = mainManager.Cache;
                _id = id;
            }

            internal UbiCache Cache
            {
                get { return _cache; }
            }

            internal string Id
            {
                get { return _id; }
            }

            #region ISbfAppFabricLockable Membres

            public string LockCacheName
            {
                get { return ((ISbfAppFabricLockable)_cache).LockCacheName; }
            }

            public string LockDistributedKey
            {
                get { return this.DistributedKey; }
            }

            public bool ShouldSetDistributedLock
            {
                get { return true; }
            }

            public Boolean UseDistributedCache
            {
                get { return true; }
            }

            /// <summary>
            /// User locks have nothing to refresh after the cache lock is taken.
            /// </summary>
            public void OnDistributedLockAcquired()
            {
            }

            #endregion

            #region ISbfAppFabricDistributable Membres

            public string DistributedKey
            {
                get { return this._id; }
            }

            public string DistributedRegionName
            {
                get { return SbfAppFabricHelper.Driver.GetRegionName(this._cache, SbfAppFabricObjectTypeEnum.UserLocks); }
            }

            public bool ShouldBeDistributed
            {
                get { return true; }
            }

            #endregion
        }

        #region Distributed locks

        /// <summary>
        /// Falls back to the local lock's Parent when no distributable was given, and throws if
        /// that parent cannot be locked over the cache. The attempt is registered with SbfLogLock
        /// before locking.
        /// </summary>
        internal IDisposable CreateDistributedLocker(Boolean forceDistributedLock)
        {
            UbiCore.Assert(this._distributedLocker == null);
            if (this._distributedSyncObject == null)
            {
                this._distributedSyncObject = this._localSyncObject.Parent as ISbfAppFabricLockable;
                if (this._distributedSyncObject == null)
                    throw new UbiException("This object can't be locked over the distributed cache");
            }

            string distributedInfos = "";
            if (_distributedSyncObject != null)
            {
                distributedInfos = _distributedSyncObject.DistributedKey +"-"+ this._distributedSyncObject.DistributedRegionName + "-" + this._distributedSyncObject.LockCacheName + "-" + this._distributedSyncObject.LockDistributedKey;
                if (_localSyncObject != null)
                {
                    distributedInfos += _localSyncObject.Name;
                }
            }
            this._sbfDistributedLogLock = SbfLogLock.AddLock(String.Format("DistributedLock;forceDistributedLock:{0};threadId:{1}{2};managedThreadId:{3}{4};distributedInfo:{5};UserLockId:{6}", forceDistributedLock,this._threadId, this._threadIdName, this._managedThreadId, this._managedThreadIdName, distributedInfos, this.UserLockId), true);




            // If the DistributedLocker constructor throws, _distributedLocker stays null, so
            // Dispose will not try to release it.
            this._distributedLocker = new DistributedLocker(this, this._localSyncObject, this._distributedSyncObject, forceDistributedLock);
            return this._distributedLocker;
        }

        /// <summary>
        /// Owns one cache lock attempt. The constructor acquires it and Dispose releases it if a
        /// handle was obtained.
        /// </summary>
        private class DistributedLocker : IDisposable
        {
            /// <summary>
            /// Null when this instance holds no cache lock: either it was skipped, an outer locker
            /// already holds it, or the attempt failed while Patch201902 is set.
            /// </summary>
            private Object _distributedLockHandle;
            private ISbfAppFabricLockable _distributedSyncObject;
            private System.DateTime? _distributedCriticalSectionStart;
            private UbiLock _localSyncObject;
            private SbfLocker _locker;

            internal DistributedLocker(SbfLocker locker, UbiLock localSyncObject, ISbfAppFabricLockable distributedSyncObject, Boolean forceDistributedLock)
            {
                this._locker = locker;
                this._localSyncObject = localSyncObject;
                this._distributedSyncObject = distributedSyncObject;
                this.AcquireDistributedLock(forceDistributedLock);
            }

            public void Dispose()
            {
                this.ReleaseDistributedLock();
                this._distributedLockHandle = null;
            }

            #region Membres privs

            /// <summary>
            /// Returns early when no lock is wanted or one is already held further out. Otherwise
            /// it takes a first Lock with the true flag labelled as an intent, then the real lock.
            /// The intent is released whatever happens to the real lock.
            /// </summary>
            private void AcquireDistributedLock(Boolean forceDistributedLock)
            {
                // Do nothing if the distributed lock is not needed
                if (!this._distributedSyncObject.ShouldBeDistributed && !forceDistributedLock)
                    return;

                if (!forceDistributedLock && !this._distributedSyncObject.ShouldSetDistributedLock)
                    return;

                // Monitor is reentrant, so an outer SbfLocker on this thread may already hold the
                // cache lock for the same UbiLock. Reusing it and leaving this handle null keeps
                // this locker's release from unlocking the outer one.
                if (this._localSyncObject != null && this._localSyncObject.DistributedLockHandle != null)
                {
                    if (SbfCoreConfigContainer.LogLocks)
                        UbiLog.Info(UbiLog.LogDomains.Locks, "dist_lock#" + this._locker._logId.ToString(), "The distributed lock was already set in a parent context : " + (this._locker == null ? "" : this._locker.ToString()));
                    return;
                }

                if (this._distributedLockHandle != null)
                    throw new UbiException("A distributed lock has already been acquired for the object " + (this._localSyncObject == null ? "" : this._localSyncObject.ToString()));

                UserAppFabricLockable appFabricLocker = this._distributedSyncObject as UserAppFabricLockable;

                // Do nothing if the monitoring is not activated
                if (SbfLocker.GetMonitorService() != null || SbfCoreConfigContainer.LogLocks || appFabricLocker != null)
                    this._distributedCriticalSectionStart = System.DateTime.UtcNow;

                // Acquire an intent first
                Exception intentException = null;
                Object firstIntentHandle = null;
                try
                {
                    // If the intent fails, nothing has been taken yet, so the exception is simply
                    // wrapped and thrown.
                    firstIntentHandle = SbfAppFabricHelper.Driver.Lock(this._distributedSyncObject, true, "SbfLocker.AcquireIntent");
                }
                catch (Exception ex)
                {
                    throw new UbiException(ex, "Could not acquire an intent for distributed lock");
                }

                Exception unlockException = null;
                try
                {
                    this._distributedLockHandle = SbfAppFabricHelper.Driver.Lock(this._distributedSyncObject, false, "SbfLocker.AcquireDistributedLock");
                    this._distributedSyncObject.OnDistributedLockAcquired();
                }
                catch (Exception ex)
                {
                    unlockException = ex;
                    // With Patch201902 set, a failed lock is only logged and the handle stays
                    // null, so construction succeeds with the local lock alone.
                    if (!SbfCacheConfigContainer.Patch201902)
                        throw new UbiException(ex, "Could not acquire a distributed lock");
                }
                finally
                {
                    try
                    {
                        // Runs in finally so the intent is released after both success and
                        // failure. With Patch201902 set, a failed release is swallowed.
                        SbfAppFabricHelper.Driver.Unlock(this._distributedSyncObject, firstIntentHandle, true, "SbfLocker.ReleaseIntent");
                    }
                    catch (Exception ex)
                    {
                        if (!SbfCacheConfigContainer.Patch201902)
                            throw new UbiException(ex, "Could not release the intent for distributed lock");
                    }

                    if (this._localSyncObject != null)
                        this._localSyncObject.DistributedLockHandle = this._distributedLockHandle;

                    if (SbfLocker.GetMonitorService() != null)
                    {
                        System.DateTime lockEndTime = System.DateTime.UtcNow;
                        // The start time is non-null here because it is recorded whenever the
                        // monitor service exists.
                        Double lockRequestDurationInMilliseconds = (lockEndTime - this._distributedCriticalSectionStart.Value).TotalMilliseconds;
                        SbfLocker.GetMonitorService().DistributedLock.AddStep(lockRequestDurationInMilliseconds);
                        if (unlockException == null)
                            SbfLocker.GetMonitorService().SuccessfullDistributedLock.AddStep(lockRequestDurationInMilliseconds);
                        else
                            SbfLocker.GetMonitorService().FailedDistributedLock.AddStep(lockRequestDurationInMilliseconds);
                    }
                    if (SbfCoreConfigContainer.LogLocks || appFabricLocker != null)
                    {
                        if (unlockException == null)
                            UbiLog.Info(UbiLog.LogDomains.Locks, "dist_lock#" + this._locker._logId.ToString(), "Acquired " + (this._localSyncObject == null ? "" : this._localSyncObject.Name));
                        else
                            UbiLog.Error(UbiLog.LogDomains.Locks, "dist_lock#" + this._locker._logId.ToString(), "Dist. lock could not be acquired, reason = " + UbiException.GetFullMessage(unlockException));
                    }

                    if (appFabricLocker != null)
                    {
                        // For user locks, the cache's distributed infos are reset only after a
                        // successful lock and only if a cache was supplied.
                        if (unlockException == null && appFabricLocker.Cache != null)
                            appFabricLocker.Cache.ResetDistributedInfos();
                    }
                }
            }

            /// <summary>
            /// A null handle means nothing was taken by this instance, so it returns without
            /// touching the cache or the UbiLock's handle.
            /// </summary>
            private void ReleaseDistributedLock()
            {
                if (this._distributedLockHandle == null)
                    return;

                System.DateTime? unlockBeginTime = null;
                if (SbfLocker.GetMonitorService() != null)
                    unlockBeginTime = System.DateTime.UtcNow;

                Exception unlockException = null;
                try
                {
                    SbfAppFabricHelper.Driver.Unlock(this._distributedSyncObject, this._distributedLockHandle, false, "SbfLocker._releaseDistributedLock");
                    // Clearing the shared handle lets the next locker on this UbiLock acquire its
                    // own cache lock instead of assuming one is held.
                    this._localSyncObject.DistributedLockHandle = null;
                }
                catch (Exception ex)
                {
                    unlockException = ex;
                    throw new UbiException(ex, "Could not release the distributed lock for " + this._distributedSyncObject.LockDistributedKey);
                }
                finally
                {
                    // Do nothing if the monitor is not installed
                    if (this._distributedCriticalSectionStart != null)
                    {
                        System.DateTime lockEndTime = System.DateTime.UtcNow;
                        // The duration runs from before the intent was requested to now, so it
                        // covers the wait as well as the hold.
                        Double criticalSectionDurationInMilliseconds = (lockEndTime - this._distributedCriticalSectionStart.Value).TotalMilliseconds;

                        if (SbfLocker.GetMonitorService() != null)
                        {
                            Double unlockDurationInMilliseconds = (lockEndTime - unlockBeginTime.Value).TotalMilliseconds;
                            SbfLocker.GetMonitorService().DistributedUnlock.AddStep(unlockDurationInMilliseconds);
                            if (unlockException == null)
                                SbfLocker.GetMonitorService().SuccessfullDistributedUnlock.AddStep(unlockDurationInMilliseconds);
                            else
                                SbfLocker.GetMonitorService().FailedDistributedUnlock.AddStep(unlockDurationInMilliseconds);

                            SbfLocker.GetMonitorService().DistributedCriticalSectionDuration.AddStep(criticalSectionDurationInMilliseconds);
                        }

                        if (SbfCoreConfigContainer.LogLocks)
                        {
                            if (unlockException == null)
                                UbiLog.Info(UbiLog.LogDomains.Locks, "dist_unlock#" + this._locker._logId.ToString(), "Released, contention = " + criticalSectionDurationInMilliseconds.ToString() + " ms");
                            else
                                UbiLog.Error(UbiLog.LogDomains.Locks, "dist_unlock#" + this._locker._logId.ToString(), "Could not release distributed lock '" + this._locker?.ToString() + "', contention = " + criticalSectionDurationInMilliseconds.ToString() + " ms, reason = " + UbiException.GetFullMessage(unlockException));
                        }
                    }
                }
            }

            #endregion
        }

        #endregion
    }
}
