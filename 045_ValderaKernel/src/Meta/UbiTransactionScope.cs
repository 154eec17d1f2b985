/*
 * Manages transaction scopes that are registered per main manager and thread. Creating a scope
 * makes it the current one for that pair and remembers the previous current scope as its parent;
 * Dispose restores the parent. A non-isolated scope nested in another clones its parent's context
 * and merges back on commit, while an isolated or top-level scope gets a new context and applies
 * its own changes. Commit overloads first check the scope is not already committed and that no
 * non-isolated scope opened later is still current, then delegate to UbiTransactionContext. Scopes
 * serialize as their modified instances, which are replayed into a new scope on deserialization.
 */
namespace Valdera.Kernel.Meta
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Runtime.Serialization;

    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Remoting;
    using Valdera.Kernel.Expressions;
    using Valdera.Proxy.Main;

    /// <summary>
    /// Dispose must be called to remove the scope from the static registries and make its parent
    /// current again; until then it stays in _allScopes.
    /// </summary>
    [Serializable]
    public class UbiTransactionScope : IDisposable, ISerializable
    {
        private readonly UbiTransactionContext _context;
        /// <summary>
        /// Set once a commit succeeds; it blocks later commits and IncrementTick, and makes
        /// creating a non-isolated scope nested under this one fail.
        /// </summary>
        private bool _isCommitted;
        /// <summary>
        /// When true, a constructor looking for a parent treats this scope as if no scope were
        /// current.
        /// </summary>
        private bool _afterCommit;
        /// <summary>
        /// Incremented each time a nested scope's context is merged into this one.
        /// </summary>
        private long _tick;
        private static int _nextId;
        private readonly int _id;
        private readonly UbiTransactionScope _parentScope;
        private readonly bool _isIsolated;
        private UbiTimestamp _stamp;

        /// <summary>
        /// Maps a key built from a manager's hash and a thread id to the scope currently open for
        /// that pair; it also serves as the lock guarding _allScopes.
        /// </summary>
        private static readonly Dictionary<long, UbiTransactionScope> _scopesByManagerKey = new Dictionary<long, UbiTransactionScope>();
        /// <summary>
        /// 2^32, so in GetManagerKey the manager's hash fills the high 32 bits and the thread id
        /// the low ones.
        /// </summary>
        private static readonly long _managerKeyShift = (long)Math.Pow(2, 32);
        /// <summary>
        /// Every scope not yet disposed, across all threads; IsInvolvedInTransaction scans it.
        /// </summary>
        private static readonly List<UbiTransactionScope> _allScopes = new List<UbiTransactionScope>();

        /// <summary>
        /// Site and client transaction flags are set by the Prepare methods, and the tolerance
        /// flags through setters that also reach the parent chain.
        /// </summary>
        private bool _isSiteTransaction;
        private bool _replicate;
        private bool _isClientTransaction;
        private ISbfClientTransactionHelper _clientTransactionHelper;
        private bool _tolerantRetry;
        private bool _tolerantSkip;
        private bool _disableFactoryPatcherCachedCollection;

        public UbiTransactionScope(UbiMainManager mainManager, bool isIsolated)
            : this(mainManager, null, true, isIsolated)
        {
        }

        /// <summary>
        /// Collection references registered while the scope is open; Dispose invalidates and then
        /// clears them.
        /// </summary>
        private readonly List<UbiCollectionReference> _collectionReferencesWithPartialInstances = new List<UbiCollectionReference>();

        /// <summary>
        /// Restores only the context; the other fields keep their defaults. Normal serialization
        /// goes through the nested Serializable type instead, selected by SetType in GetObjectData.
        /// </summary>
        public UbiTransactionScope(SerializationInfo info, StreamingContext context)
        {
            _context = (UbiTransactionContext)info.GetValue("Context", typeof(UbiTransactionContext));
        }

        public UbiTransactionScope(UbiMainManager mainManager)
            : this(mainManager, null, true, false)
        {
        }

        /// <summary>
        /// Wraps an existing context instead of creating one; that context must have the same
        /// (resolved) main manager and no owning scope.
        /// </summary>
        internal UbiTransactionScope(UbiMainManager mainManager, UbiTransactionContext context)
            : this(mainManager, context, false, false)
        {
        }

        private UbiTransactionScope(UbiMainManager mainManager, UbiTransactionContext context, bool createContext, bool isIsolated)
        {
            // Resolves the data-layer-bound manager first, so the registry key and the context use
            // the same manager that GetScope resolves to.
            UbiMainManager dataLayerBoundMainManager = ((SbfBaseMainManager)mainManager).DataLayerBoundMainManager;
            if (dataLayerBoundMainManager != null)
            {
                mainManager = dataLayerBoundMainManager;
            }

            // Sequential id, shown by ToString and in the nesting error message.
            _id = _nextId;
            _nextId++;
            _isIsolated = isIsolated;

            // The scope currently open for this manager on this thread becomes the parent, unless
            // that scope is flagged AfterCommit.
            UbiTransactionScope scope = GetScope(mainManager);
            // After commit means that the Commit method has been called but method Dispose hasn't been called
            // In such a case we want to consider there's no other transaction
            if (scope != null && scope.AfterCommit)
            {
                scope = null;
            }

            if (scope != null)
            {
                _parentScope = scope;
                if (scope._isCommitted && !this._isIsolated)
                {
                    // A new transaction is being nested in a committed tran.
                    throw new UbiException(UbiMetaStringsBase.ScopeCreateErrorWrongNestingLevel + " " + scope._id);
                }
            }

            // When a factory is configured, each scope gets its own external scope, which the
            // context commits first in Commit.
            if (ExtTransactionScopeFactory != null)
            {
                this.ExtTransactionScope = ExtTransactionScopeFactory.Create(null, mainManager);
            }

            if (createContext)
            {
                // Isolated and top-level scopes start from an empty builder; a non-isolated nested
                // scope starts from a clone of the parent's context, so it begins with the
                // parent's pending changes.
                if (_isIsolated || scope == null)
                {
                    _context = new UbiTransactionContext(mainManager, this);
                }
                else
                {
                    _context = scope.Context.Clone(this);
                }
            }
            else
            {
                if (context.MainManager != mainManager)
                {
                    throw new UbiException("MainManagers mismatch");
                }
                _context = context;
                UbiCore.Assert(_context.Scope == null);
                _context.Scope = this;
            }

            // Registration replaces the parent as the current scope for this manager and thread;
            // Dispose later puts the parent back.
            lock (_scopesByManagerKey)
            {
                _scopesByManagerKey[GetManagerKey(mainManager)] = this;
                _allScopes.Add(this);
            }
        }

        internal void RegisterCollectionReferenceWithPartialInstances(UbiCollectionReference colRefWithPartialInstances)
        {
            lock (_collectionReferencesWithPartialInstances)
            {
                _collectionReferencesWithPartialInstances.Add(colRefWithPartialInstances);
            }
        }

        /// <summary>
        /// Called from Dispose; all registered references are invalidated in one call before the
        /// list is cleared.
        /// </summary>
        private void PurgeCollectionReferencesWithPartialInstances()
        {
            lock (_collectionReferencesWithPartialInstances)
            {
                if (_collectionReferencesWithPartialInstances.Count == 0)
                {
                    return;
                }

                UbiCollectionReference.InvalidateCollectionReferences(_collectionReferencesWithPartialInstances, null);
                _collectionReferencesWithPartialInstances.Clear();
            }
        }

        public static IExtTransactionScopeFactory ExtTransactionScopeFactory { get; set; }

        public IExtTransactionScope ExtTransactionScope { get; set; }

        public void PrepareSiteTransaction(string fullName)
        {
            this.PrepareSiteTransaction(fullName, true);
        }

        /// <summary>
        /// Requires a cache mapping context. With replicate a transaction stamp is allocated by
        /// name, and Dispose releases it; without replicate no stamp is kept.
        /// </summary>
        public void PrepareSiteTransaction(string fullName, bool replicate)
        {
            _isSiteTransaction = true;
            _replicate = replicate;
            UbiCacheMappingContext cacheCtx = this.Builder.MappingContext as UbiCacheMappingContext;
            if (cacheCtx == null)
            {
                throw new UbiException("SiteTransaction is not support in Proxy context so far !!!");
            }


            _stamp = replicate ? cacheCtx.AllocTransactionStamp(fullName) : null;
        }

        public UbiTimestamp ReplicationStamp
        {
            get { return _stamp; }
        }

        /// <summary>
        /// A client transaction uses the helper's reference timestamp as the scope's stamp, which
        /// Dispose does not release because the scope is not a site transaction.
        /// </summary>
        public void PrepareClientTransaction(ISbfClientTransactionHelper clientTransactionHelper)
        {
            _isClientTransaction = true;
            _stamp = clientTransactionHelper.ReferenceTimestamp;
            _clientTransactionHelper = clientTransactionHelper;
        }

        public ISbfClientTransactionHelper ClientTransactionHelper { get { return _clientTransactionHelper; } }

        public bool IsClientTransaction { get { return _isClientTransaction; } }

        /// <summary>
        /// Does nothing when no scope is open for the manager on this thread.
        /// </summary>
        public static void SetDisableFactoryPatcherCachedCollection(UbiMainManager mainManager)
        {
            UbiTransactionScope scope = GetScope(mainManager);
            if (scope != null)
            {
                scope.DisableFactoryPatcherCachedCollection = true;
            }
        }

        /// <summary>
        /// The setter recurses up the parent chain, so setting the flag on a nested scope also sets
        /// it on every ancestor, while setting it on a parent never reaches its children;
        /// TolerantRetry and TolerantSkip work the same way.
        /// </summary>
        public bool DisableFactoryPatcherCachedCollection
        {
            get { return _disableFactoryPatcherCachedCollection; }

            set
            {
                if (_parentScope != null)
                {
                    _parentScope.DisableFactoryPatcherCachedCollection = value;
                }

                _disableFactoryPatcherCachedCollection = value;
            }
        }

        public bool TolerantRetry
        {
            get { return _tolerantRetry; }

            set
            {
                if (_parentScope != null)
                {
                    _parentScope.TolerantRetry = value;
                }

                _tolerantRetry = value;
            }
        }

        public bool TolerantSkip
        {
            get { return _tolerantSkip; }

            set
            {
                if (_parentScope != null)
                {
                    _parentScope.TolerantSkip = value;
                }

                _tolerantSkip = value;
            }
        }

        public bool IsSiteTransaction { get { return _isSiteTransaction; } }

        public bool Replicate { get { return _replicate; } }

        /// <summary>
        /// Locked means committed: IncrementTick then throws, so a committed scope refuses further
        /// merges from nested scopes.
        /// </summary>
        public bool IsLocked { get { return _isCommitted; } }

        /// <summary>
        /// The merge happens before the tick is incremented, so on a committed parent the changes
        /// are already merged when IncrementTick throws.
        /// </summary>
        internal void UpdateFromNestedScope(UbiTransactionScope nestedScope)
        {
            Context.UpdateFromNestedContext(nestedScope.Context, nestedScope.IsIsolated);
            this.IncrementTick();
        }

        /// <summary>
        /// Returns an empty array when no scope is open for the manager on the calling thread.
        /// </summary>
        public static UbiProperty.Modification[] GetModifications(UbiMainManager mainManager, UbiTransactable instance)
        {
            UbiTransactionScope transactionScope = GetScope(mainManager);
            if (transactionScope != null)
            {
                return transactionScope.GetModifications(instance);
            }
            else
            {
                return new UbiProperty.Modification[] { };
            }
        }

        /// <summary>
        /// Compares each property of the transaction's copy against the copy it was cloned from.
        /// Inserted or new instances, and cache instances without an edit clone, give an empty
        /// array. For a cache context the edit clone is looked up; for a proxy context the instance
        /// is found by its remote key.
        /// </summary>
        public UbiProperty.Modification[] GetModifications(UbiTransactable transactable)
        {
            List<UbiProperty.Modification> modifAry = new List<UbiProperty.Modification>();
            UbiBaseObject originalInstance;
            UbiCacheMappingContext cacheCtx = Builder.MappingContext as UbiCacheMappingContext;
            UbiBaseObject trInstance = (UbiBaseObject)transactable;

            using (SbfContext context = SbfContext.FromScope(this))
            {
                if (cacheCtx != null)
                {
                    if (trInstance.VelnefenContext.TransactionState == UbiBaseObject.StateEnum.Inserted)
                    {
                        return new UbiProperty.Modification[] { };
                    }

                    originalInstance = (UbiBaseObject)cacheCtx.LookupEditClone(context, transactable);
                    if (originalInstance == null)
                    {
                        return new UbiProperty.Modification[] { };
                    }
                }
                else
                {
                    UbiProxyMappingContext proxyCtx = Builder.MappingContext as UbiProxyMappingContext;
                    if (trInstance.IsNew)
                    {
                        return new UbiProperty.Modification[] { };
                    }

                    UbiProxyMappingContext.ObjectInfo objInfo = proxyCtx.GetObjectInfo(trInstance.RemoteKey);
                    originalInstance = objInfo.Instance;
                }

                UbiBaseObject clonedFrom = originalInstance.Context.ClonedFrom;
                foreach (UbiProperty prop in trInstance.GetFactory().Properties)
                {
                    // Properties with a non-empty expression string are not compared.
                    if (String.IsNullOrEmpty(prop.ExpressionStr) == false)
                        continue;

                    Object prevVal = clonedFrom.Context.ReadBasicValue(prop);
                    Object newVal = originalInstance.Context.ReadBasicValue(prop);

                    // Don't compare if some values are LOAD_ON_DEMAND; read them from DB if required
                    if ((cacheCtx != null) && prop.RawDomain.ShouldBeLoadedOnDemand)
                    {
                        // Values are read from the database only when exactly one side holds the
                        // load-on-demand marker, so two loaded values never trigger a query, and
                        // two markers count as unchanged.
                        if (newVal == UbiBaseObject.VelnefenContextClass.LoadOnDemandMarker)
                        {
                            if (prevVal == UbiBaseObject.VelnefenContextClass.LoadOnDemandMarker)
                            {
                                // Both values are LOAD_ON_DEMAND marker
                                continue;
                            }

                            newVal = originalInstance.VelnefenContext.ReadLoadOnDemandPropertyValueFromDataBase(context, prop);
                        }
                        else if (prevVal == UbiBaseObject.VelnefenContextClass.LoadOnDemandMarker)
                        {
                            prevVal = clonedFrom.VelnefenContext.ReadLoadOnDemandPropertyValueFromDataBase(context, prop);
                        }

                    }

                    // Compare values
                    if (!prop.Domain.AreValuesEqual(newVal, prevVal))
                    {
                        modifAry.Add(new UbiProperty.Modification(prop, prevVal, newVal));
                    }
                }
            }
            return modifAry.ToArray();
        }

        /// <summary>
        /// For a cache context the predicate sees the current cached instance when there is one,
        /// otherwise the transaction's copy; for a proxy context, entries without info or instance
        /// are skipped.
        /// </summary>
        public UbiBaseObject[] GetFilteredModifiedObjects(Predicate<UbiTransactable> match)
        {
            List<UbiBaseObject> instances = new List<UbiBaseObject>();
            UbiCacheMappingContext cacheCtx = Builder.MappingContext as UbiCacheMappingContext;

            if (cacheCtx != null)
            {

                foreach (UbiBaseObject trInst in cacheCtx.ModifiedObjects)
                {
                    UbiBaseObject originalInst = trInst.VelnefenContext.CurrentInCache;
                    if (originalInst == null)
                    {
                        originalInst = trInst;
                    }

                    if (match(originalInst))
                    {
                        instances.Add(originalInst);
                    }
                }
            }
            else
            {
                UbiProxyMappingContext proxyCtx = Builder.MappingContext as UbiProxyMappingContext;

                foreach (UbiRemoteKey remoteKey in proxyCtx.ModifiedObjects)
                {
                    UbiProxyMappingContext.ObjectInfo info = proxyCtx.GetObjectInfo(remoteKey);
                    if (info != null && info.Instance != null && match(info.Instance))
                    {
                        instances.Add(info.Instance);
                    }
                }
            }

            return instances.ToArray();
        }

        internal UbiTransactionScope ParentScope
        {
            get { return _parentScope; }
        }

        internal bool IsIsolated
        {
            get { return _isIsolated; }
        }

        /// <summary>
        /// True only for a non-isolated scope with a parent, that is a scope whose commit merges
        /// into the parent instead of applying.
        /// </summary>
        internal bool IsNested
        {
            get { return _isIsolated == false && _parentScope != null; }
        }

        internal long Tick { get { return _tick; } }

        internal UbiTransactionContext Context
        {
            get { return _context; }
        }

        /// <summary>
        /// Looks up the scope open for the manager, after resolving its data-layer-bound manager,
        /// on the calling thread; a null manager or an empty registry gives null.
        /// </summary>
        internal static UbiTransactionScope GetScope(UbiMainManager mainManager)
        {
            if (mainManager == null)
            {
                return null;
            }

            UbiMainManager realManager = ((SbfBaseMainManager)mainManager).DataLayerBoundMainManager;
            if (realManager == null)
            {
                realManager = mainManager;
            }

            // GetScope reads the dictionary under the same lock that writers hold.
            lock (_scopesByManagerKey)
            {
                if (_scopesByManagerKey.Count == 0)
                {
                    return null;
                }

                UbiTransactionScope scope;
                if (!_scopesByManagerKey.TryGetValue(GetManagerKey(realManager), out scope))
                {
                    return null;
                }

                return scope;
            }
        }

        /// <summary>
        /// Unlike GetScope, this matches scopes on any thread and compares managers by reference
        /// without resolving the data-layer-bound manager.
        /// </summary>
        internal static bool IsInvolvedInTransaction(UbiMainManager mainManager)
        {
            lock (_scopesByManagerKey)
            {
                foreach (UbiTransactionScope scope in _allScopes)
                {
                    if (scope.MainManager == mainManager)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        internal UbiBaseObject.StateEnum GetTransactionState(SbfContext context, UbiBaseObject instance)
        {
            return _context.GetTransactionState(context, instance);
        }

        /// <summary>
        /// Collections pass through unchanged here, whereas UbiTransactionContext.UnCloneValue also
        /// unclones them.
        /// </summary>
        internal static object UnCloneValue(object val)
        {
            if (val is UbiCollection)
            {
                return val;
            }
            return UbiTransactionContext.UnCloneValue(val);
        }

        internal UbiObjectBuilder Builder
        {
            get { return _context.Builder; }
        }

        internal UbiMainManager MainManager { get { return this._context.MainManager; } }

        /// <summary>
        /// Must run on the thread that created the scope, because the registry key includes the
        /// current thread id. It releases a site transaction's stamp, restores the parent as
        /// current or removes the entry, detaches the context if it still points here, purges
        /// partial collection references and notifies the mapping context.
        /// </summary>
        public void Dispose()
        {
            if (_stamp != null && _isSiteTransaction)
            {
                UbiCacheMappingContext cacheCtx = this.Builder.MappingContext as UbiCacheMappingContext;
                if (cacheCtx == null)
                {
                    throw new UbiException("SiteTransaction is not support in Proxy context so far !!!");
                }

                cacheCtx.ReleaseTransactionStamp(_stamp);
            }

            long scopeKey = GetManagerKey(this.MainManager);
            lock (_scopesByManagerKey)
            {
                if (_parentScope == null)
                {
                    _scopesByManagerKey.Remove(scopeKey);
                }
                else
                {
                    _scopesByManagerKey[scopeKey] = _parentScope;
                }
                _allScopes.Remove(this);
            }

            if (_context != null && _context.Scope == this)
            {
                _context.Scope = null;
            }

            PurgeCollectionReferencesWithPartialInstances();
            Builder.MappingContext.OnScopeDisposed(this);
        }

        /// <summary>
        /// Example: a hash of 5 and thread id 7 give 5 * 2^32 + 7 = 21474836487.
        /// </summary>
        private static long GetManagerKey(UbiMainManager mainManager)
        {
            return mainManager.GetHashCode() * _managerKeyShift + UbiCurrentThread.ThreadId;
        }

        internal int Id { get { return _id; } }

        public int ModifiedObjectsCount { get { return _context.Builder.MappingContext.ModifiedObjects.Count; } }

        public bool IsForRemoteOperations
        {
            get { return _context.Builder.IsForRemoteOperations; }
        }

        internal void SetForRemoteOperations()
        {
            _context.Builder.SetForRemoteOperations();
        }

        internal bool AtLeastOnePendingModification
        {
            get
            {
                // we need to count also deleted objects that may have no modification when Velnefen was used
                return _context.Builder.MappingContext.ModifiedObjects.Count > 0;
            }
        }

        /// <summary>
        /// With nothing pending the context is skipped, yet the scope is still marked committed;
        /// with no container a failed pre-commit check throws.
        /// </summary>
        public void CommitWithoutValidation()
        {
            if (!PerformPreCommitChecks(null))
            {
                return;
            }

            if (this.AtLeastOnePendingModification)
            {
                _context.CommitWithoutValidation();
            }
            _isCommitted = true;
        }

        public void CommitWithoutValidation(UbiErrorContainer errors, bool acceptWarnings)
        {
            if (!PerformPreCommitChecks(errors))
            {
                return;
            }

            if (this.AtLeastOnePendingModification)
            {
                _context.CommitWithoutValidation(errors, acceptWarnings);
            }
            _isCommitted = true;
        }

        /// <summary>
        /// With nothing pending the precheck passes without validating anything.
        /// </summary>
        public bool Precheck(UbiErrorContainer errors, bool acceptWarnings)
        {
            return !(this.AtLeastOnePendingModification) || _context.Precheck(errors);
        }

        public bool Commit(UbiErrorContainer errors, bool acceptWarnings)
        {
            return this.Commit(null, errors, acceptWarnings);
        }

        public bool Commit(UbiErrorContainer errors)
        {
            return this.Commit(null, errors, false);
        }

        /// <summary>
        /// When an external scope exists, the context commit runs even with nothing pending so the
        /// external scope is committed. Otherwise an empty scope succeeds at once. _isCommitted is
        /// set only on success, so a failed commit can be attempted again.
        /// </summary>
        public bool Commit(UbiEvaluationContext evalContext, UbiErrorContainer errors, bool acceptWarnings)
        {
            if (!PerformPreCommitChecks(errors))
            {
                return false;
            }

            bool res = false;
            if (this.Context.Scope?.ExtTransactionScope != null)
            {
                res = _context.Commit(evalContext, errors, acceptWarnings);
            }
            else
            {
                res = this.AtLeastOnePendingModification ? _context.Commit(evalContext, errors, acceptWarnings) : true;
            }

            if (!res)
            {
                return false;
            }

            _isCommitted = true;
            return true;
        }

        /// <summary>
        /// A site transaction stamps each non-deleted modified object before committing; a failed
        /// commit throws from the context and leaves the scope uncommitted.
        /// </summary>
        public void Commit(bool acceptWarnings)
        {
            if (!PerformPreCommitChecks(null))
            {
                return;
            }

            if (this.AtLeastOnePendingModification)
            {
                if (_isSiteTransaction)
                {
                    _context.StampObjects(_stamp);
                }

                _context.Commit(acceptWarnings);
            }
            _isCommitted = true;
        }

        public void Commit()
        {
            this.Commit(false);
        }

        /// <summary>
        /// Fails when the scope is already committed, or when the walk from the current scope up
        /// through the parents reaches a non-isolated scope other than this one first; isolated
        /// scopes on the way are skipped. Example: parent P with nested non-isolated N still open;
        /// committing P finds N first and fails. A null container makes failures throw; otherwise
        /// they are recorded and false is returned.
        /// </summary>
        private bool PerformPreCommitChecks(UbiErrorContainer errors)
        {
            if (_isCommitted)
            {
                string message = UbiMetaStringsBase.ScopeCommitErrorAlreadyCommitted;
                if (errors == null)
                {
                    throw new UbiException(message);
                }
                else
                {
                    errors.AddError(message);
                    return false;
                }
            }

            UbiTransactionScope scope = GetScope(this.MainManager);
            if (scope != this)
            {
                for (; scope != null && scope != this; scope = scope._parentScope)
                {
                    if (scope.IsIsolated)
                    {
                        continue;
                    }

                    if (scope != this)
                    {
                        string message = UbiMetaStringsBase.ScopeCommitErrorWrongNestingLevel;
                        if (errors == null)
                        {
                            throw new UbiException(message);
                        }
                        else
                        {
                            errors.AddError(message);
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        internal void IncrementTick()
        {
            if (this.IsLocked)
            {
                throw new UbiException("The transaction scope is locked");
            }
            _tick++;
        }

        public override string ToString()
        {
            // The parent's text is appended recursively, so the string shows the whole chain of
            // scopes.
            string res = "Scope #" + _id + " (" + ModifiedObjectsCount + " modifications)";
            if (ParentScope != null)
            {
                res += ", parent = " + ParentScope;
            }
            return res;
        }

        /// <summary>
        /// Read by the constructor: a current scope with this flag set is not taken as the new
        /// scope's parent.
        /// </summary>
        internal bool AfterCommit
        {
            get { return _afterCommit; }
            set { _afterCommit = value; }
        }




        /// <summary>
        /// Redirects serialization to the nested Serializable type, which writes the modified
        /// instances.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            UbiTransactionScope.Serializable.FillSerializationInfo(this, info, context);
        }

        /// <summary>
        /// On deserialization it builds a new scope on the named cache's manager, replays each
        /// instance's changes into it, and GetRealObject then returns that scope in place of the
        /// surrogate.
        /// </summary>
        [Serializable]
        internal class Serializable : IObjectReference, ISerializable
        {
            private readonly UbiTransactionScope _scope;

            internal Serializable(UbiTransactionScope scope)
            {
                _scope = scope;
            }

            public Serializable(SerializationInfo info, StreamingContext context)
            {
                UbiCache cache = UbiCache.GetCacheByName(info.GetString("CacheId"));
                SbfBaseMainManager manager = (SbfBaseMainManager)cache.MainManager;

                // Creating the scope registers it as current for the manager on the deserializing
                // thread, under any scope already open there.
                _scope = new UbiTransactionScope(manager, info.GetBoolean("Isolated"));

                List<UbiBaseObject.Serializable> instAry = (List<UbiBaseObject.Serializable>)info.GetValue("Instances", typeof(List<UbiBaseObject.Serializable>));
                foreach (UbiBaseObject.Serializable serializable in instAry)
                {
                    serializable.ResolveInstanceAndApplyChanges(manager);
                }
            }

            /// <summary>
            /// Casts the mapping context to a cache mapping context, so only scopes over a cache
            /// can be serialized; each modified instance is written under an indexed key and also
            /// in the Instances list.
            /// </summary>
            internal static void FillSerializationInfo(UbiTransactionScope scope, SerializationInfo info, StreamingContext context)
            {
                info.SetType(typeof(UbiTransactionScope.Serializable));

                info.AddValue("Isolated", scope.IsIsolated);
                info.AddValue("CacheId", scope.MainManager.Cache.Id);

                UbiCacheMappingContext cacheCtx = (UbiCacheMappingContext)scope.Builder.MappingContext;

                int pos = 0;
                List<UbiBaseObject.Serializable> instAry = new List<UbiBaseObject.Serializable>();
                foreach (UbiBaseObject instance in cacheCtx.ModifiedObjects)
                {
                    UbiBaseObject.Serializable serializable = new UbiBaseObject.Serializable(instance);
                    info.AddValue("Instance." + pos, serializable);

                    instAry.Add(serializable);
                    pos++;
                }

                info.AddValue("Instances", instAry);
                info.AddValue("ParentScope", scope.ParentScope);
            }

            public object GetRealObject(StreamingContext context)
            {
                return _scope;
            }

            /// <summary>
            /// Writing is done through FillSerializationInfo, so the surrogate refuses to serialize
            /// itself.
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                throw new NotSupportedException();
            }
        }
    }
}
