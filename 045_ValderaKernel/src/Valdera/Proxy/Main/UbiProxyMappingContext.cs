/*
 * Tracks the proxy objects edited inside one transaction and turns their pending changes into the
 * data sent by Submit. Every object this context clones, adds, updates or deletes gets an
 * ObjectInfo in _map, holding its key, its edit instance and a StateEnum. The keys of pending
 * changes are also kept in three collections: an ordered list that fixes submission order, a set
 * for fast membership tests, and a per-factory grouping used to patch collections. These three
 * must be changed together, and UpdateRemoteKey does so when a key changes. Nested transaction
 * scopes get their own context, and UpdateFromNestedMappingContext folds their changes back into
 * the parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Collections;

namespace Valdera.Proxy.Main
{

    /// <summary>
    /// The debugger label shows the per-instance number from _id and the count of ordered modified
    /// keys.
    /// </summary>
    [DebuggerDisplay("ProxyMappingContext #{_id}, {ModifiedObjectsCount} modifications")]
    public sealed class UbiProxyMappingContext : UbiBaseMappingContext
    {
        private readonly SbfRelay _relay;

        /// <summary>
        /// Maps each remote key to its ObjectInfo, including entries that are UpToDate, Deleted or
        /// Forgotten and so have no pending change.
        /// </summary>
        private readonly UbiHashtable _map;
        /// <summary>
        /// Ordered list of keys with pending changes. Submit builds one remote entry per element in
        /// this order, and Add(obj, nextObj) reorders it.
        /// </summary>
        private readonly UbiArrayList _modifiedKeys;
        /// <summary>
        /// Mirrors _modifiedKeys as a set so "already registered?" checks do not scan the list.
        /// </summary>
        private readonly HashSet<UbiRemoteKey> _unorderedModifiedKeys;
        /// <summary>
        /// Groups the modified keys by proxy factory, so PatchCollection and PatchRemoteKeys only
        /// visit keys relevant to one element type.
        /// </summary>
        private readonly Dictionary<UbiBaseObject.Factory, List<UbiRemoteKey>> _modifiedKeysByFactory;

        /// <summary>
        /// Static counter read and incremented in the constructor. It only feeds the debugger
        /// label.
        /// </summary>
        private static int _nextId;
        private readonly int _id;

        /// <summary>
        /// Every new context gets a builder id from AllocateBuilderId, which never hands out zero.
        /// </summary>
        internal UbiProxyMappingContext(SbfRelay relay, UbiObjectBuilder builder)
            : base(builder)
        {
            _id = _nextId++;
            _map = new UbiHashtable();
            _modifiedKeys = new UbiArrayList();
            _unorderedModifiedKeys = new HashSet<UbiRemoteKey>();
            _modifiedKeysByFactory = new Dictionary<UbiBaseObject.Factory, List<UbiRemoteKey>>();

            _relay = relay;
            Builder.Id = AllocateBuilderId();
        }

        /// <summary>
        /// The base parent is cast, relying on parents of proxy contexts being proxy contexts
        /// themselves.
        /// </summary>
        internal UbiProxyMappingContext ParentMappingContext
        {
            get { return (UbiProxyMappingContext)base.ParentMappingContext; }
        }

        public override int ModifiedObjectsCount
        {
            get
            {

                return _modifiedKeys.Count;
            }
        }

        /// <summary>
        /// Builds a fresh instance through the relay's proxy factory for the interface name and
        /// binds it to this context's builder. Nothing is recorded in _map here.
        /// </summary>
        public override UbiTransactable CreateObject(UbiInterface interf)
        {
            UbiBaseObject.Factory factory = _relay.FindProxyFactory(interf.Name);
            UbiBaseObject instance = factory.NewInstance(_relay.UbiMainManager);
            instance.Init(_relay, null, Builder);
            return instance;
        }

        /// <summary>
        /// Returns the instance this context would use for the object without creating a clone.
        /// Manager and root objects are returned unchanged, and an unknown, Deleted or Forgotten
        /// key gives null.
        /// </summary>
        internal override UbiTransactable LookupEditClone(SbfContext context, UbiTransactable objToClone)
        {
            var obj = (UbiBaseObject)objToClone;

            if (obj.GetFactory().IsManager || obj.GetFactory().IsRoot) { return obj; }

            UbiRemoteKey key = obj.RemoteKey;
            var info = GetObjectInfo(key);

            if (info == null || info.State == StateEnum.Deleted || info.State == StateEnum.Forgotten) { return null; }

            return info.Instance;
        }

        /// <summary>
        /// Wraps the context-taking overload in a lazily evaluated SbfContext that is disposed
        /// after the clone is made.
        /// </summary>
        public override UbiTransactable CloneForEdit(UbiTransactable objToClone)
        {
            using (SbfContext context = SbfContext.FromLazyScopeEvaluator())
            {
                return CloneForEdit(context, objToClone);
            }
        }

        internal override UbiTransactable CloneForEdit(SbfContext context, UbiTransactable objToClone)
        {
            // An object created through this same builder is already an edit instance of this
            // context, so it is returned as is.
            if (objToClone.IsNew && objToClone.ObjectBuilder == Builder) { return objToClone; }

            var proxyClone = (UbiBaseObject)objToClone;

            UbiRemoteKey key = proxyClone.RemoteKey;

            ObjectInfo info = GetObjectInfo(key);

            if (info != null)
            {
                // Cloning something this context already deleted is an error rather than a silent
                // null.
                if (info.State == StateEnum.Deleted || info.State == StateEnum.Forgotten)
                {
                    throw new UbiException("invalid attempt to clone deleted object: " + key);
                }

                return info.Instance;
            }

            // When the context carries no scope yet, it borrows the scope the source object's
            // context designates, so the ancestor walk below has a starting point.
            if (!context.CanReturnScope)
            {
                context.SetScope(proxyClone.Context.ScopeToUse);
            }

            UbiTransactionScope parentScope = context.Scope.ParentScope;

            ObjectInfo infoFromAncestor = null;

            // Walks outward through enclosing scopes until an isolated one. The first ancestor
            // context that already holds an edit clone of the key becomes the clone source, so
            // nested edits start from the ancestor's uncommitted values instead of the original.
            while (parentScope != null)
            {

                if (parentScope.IsIsolated) { break; }

                var ancestor = (UbiProxyMappingContext)parentScope.Context.Builder.MappingContext;
                infoFromAncestor = ancestor.GetObjectInfo(key);

                if (infoFromAncestor != null)
                {
                    proxyClone = infoFromAncestor.Instance;
                    break;
                }

                parentScope = parentScope.ParentScope;
            }

            UbiTransactionScope scope = UbiTransactionScope.GetScope(proxyClone.MainManager);

            var objClone = proxyClone.GetFactory().NewInstance(this, proxyClone);

            info = new ObjectInfo(key, objClone, StateEnum.UpToDate);

            // The clone is recorded unless a transaction scope exists and the key is null.
            if (scope == null || key != null)
            {
                _map[key] = info;
            }

            // The first object cloned into an empty context becomes PrimaryObject, which Submit
            // returns and which receives general errors.
            if (PrimaryObject == null)
            {
                PrimaryObject = objClone;
            }

            return objClone;
        }

        /// <summary>
        /// After the normal Add, the object's key is moved so it sits just before nextObj's key in
        /// _modifiedKeys. For example, list [A, B, C] with obj D and nextObj B becomes [A, D, B,
        /// C], so D is submitted before B. nextObj must already be registered, as the assert
        /// checks.
        /// </summary>
        public override void Add(UbiTransactable obj, UbiTransactable nextObj)
        {
            Add(obj);

            if (nextObj != null)
            {
                UbiRemoteKey key = obj.RemoteKey;

                _modifiedKeys.Remove(key);

                int nextKeyIndex = _modifiedKeys.IndexOf(nextObj.RemoteKey);

                UbiCore.Assert(nextKeyIndex >= 0);

                _modifiedKeys.Insert(nextKeyIndex, key);
            }
        }

        /// <summary>
        /// Marks an edit instance of this context as changed. UpToDate becomes Modified, while
        /// Created and Modified keep their state, so a new object still submits as Create.
        /// </summary>
        public override void Update(UbiTransactable obj)
        {
            var proxyInstance = (UbiBaseObject)obj;
            proxyInstance.AssertProxyLayer();
            UbiCore.Assert(proxyInstance.ProxyContext.MappingContext == this);

            UbiRemoteKey key = proxyInstance.RemoteKey;
            ObjectInfo info = GetObjectInfo(key);

            if (info != null)
            {
                if (proxyInstance != info.Instance)
                {
                    throw new UbiException("cannot update object: identity was modified: " + key);
                }

                if (info.State == StateEnum.UpToDate)
                {
                    info.State = StateEnum.Modified;
                }
                else if (info.State == StateEnum.Deleted || info.State == StateEnum.Forgotten)
                {
                    throw new UbiException("cannot update deleted object: " + key);
                }
            }
            else
            {
                // An untracked key must still be known to the relay before it is recorded as
                // Modified with the given instance.
                if (_relay.GetProxy(key, true) == null)
                {
                    throw new UbiException("cannot update object: identity does not exist " + key);
                }

                info = new ObjectInfo(key, proxyInstance, StateEnum.Modified);
                _map[key] = info;
            }

            // The set check keeps a key from being registered twice when the same object is
            // updated repeatedly.
            if (!_unorderedModifiedKeys.Contains(key))
            {
                AddModifiedKey(key, proxyInstance.GetFactory());
            }
        }

        /// <summary>
        /// Deletes an object through this context, cloning it first if it belongs to another
        /// context. Existing UpToDate or Modified entries become Deleted and keep their instance,
        /// and a Created entry becomes Forgotten with no instance, since it never reached the
        /// server. A second delete throws.
        /// </summary>
        internal override void Delete(SbfContext context, UbiTransactable transactable, UbiTransactable nextTransactable, SbfBulkDeleteInfos bulkDelete, bool skipHistoryManagement)
        {
            var proxyInstance = (UbiBaseObject)transactable;

            proxyInstance.AssertProxyLayer();

            UbiBaseObject.ProxyContextClass proxyContext = proxyInstance.ProxyContext;

            if (proxyInstance.ProxyContext.MappingContext != this)
            {
                proxyInstance = (UbiBaseObject)CloneForEdit(transactable);
            }

            UbiCore.Assert(proxyInstance.ProxyContext.MappingContext == this);
            UbiRemoteKey key = proxyInstance.RemoteKey;

            ObjectInfo info = GetObjectInfo(key);

            bool forgotten = false;
            bool needAdd = false;

            if (info != null)
            {
                if (proxyInstance != info.Instance)
                {
                    throw new UbiException("cannot delete object: identity was modified: " + key);
                }

                if (info.State == StateEnum.UpToDate || info.State == StateEnum.Modified)
                {
                    info.Update(info.Instance, StateEnum.Deleted);
                    needAdd = true;
                }
                else if (info.State == StateEnum.Created)
                {
                    // Dropping the instance here is why Forgotten entries are skipped or
                    // unregistered elsewhere.
                    info.Update(null, StateEnum.Forgotten);
                }
                else
                {
                    throw new UbiException("cannot delete object twice: " + key);
                }
            }
            else
            {
                // A key with no entry must exist on the relay. It is then recorded as Deleted
                // without an instance, and this path does not register it in the modified-key
                // collections.
                if (_relay.GetProxy(key, true) == null)
                {
                    throw new UbiException("cannot delete object: identity does not exist " + key);
                }

                info = new ObjectInfo(key, null, StateEnum.Deleted);
                _map[key] = info;
            }

            if (info.State == StateEnum.Forgotten)
            {
                forgotten = true;
            }

            // A newly deleted existing object is registered so Submit sends a Delete action for
            // it.
            if (needAdd && !_unorderedModifiedKeys.Contains(key))
            {
                AddModifiedKey(key, proxyInstance.GetFactory());
                _map[key] = info;
                return;
            }

            // A created-then-deleted object is removed from all three modified-key collections, so
            // nothing is submitted for it.
            if (forgotten && _unorderedModifiedKeys.Contains(key))
            {
                UnregisterKey(proxyInstance.GetFactory(), key, _modifiedKeys, _unorderedModifiedKeys, _modifiedKeysByFactory);
            }
        }

        public override ICollection ModifiedObjects
        {
            get { return _modifiedKeys; }
        }

        /// <summary>
        /// Fixes a Created primary object's key, then converts every modified key into remote
        /// builder data. A failure there is reported on the object carried in the exception's
        /// ExtraData, or else on PrimaryObject, and null is returned without contacting the relay.
        /// </summary>
        public override UbiTransactable Submit(UbiErrorContainer errorContainer, bool acceptWarnings)
        {
            FixObjInfo((UbiBaseObject)PrimaryObject);

            List<UbiBaseObject> deletedInstances;
            UbiRemoteBuilderData[] builderData = null;
            try
            {
                builderData = GetRemoteBuilderData(out deletedInstances);
            }
            catch (UbiException e)
            {
                errorContainer.AddError(e.ExtraData as UbiBaseObject ?? PrimaryObject, (string)null, UbiException.GetFullMessage(e));
                return null;
            }
            catch (Exception e)
            {
                errorContainer.AddError(PrimaryObject, (string)null, UbiException.GetFullMessage(e));
                return null;
            }

            // Only after the relay accepts the transaction are deleted objects flagged. The flag
            // goes on the object each instance was cloned from when there is one, so holders of
            // the original see the deletion.
            if (_relay.SubmitTransaction(Builder, builderData, errorContainer, acceptWarnings))
            {
                foreach (UbiBaseObject instance in deletedInstances)
                {
                    UbiBaseObject parent = instance.Context.ClonedFrom ?? instance;
                    parent.ProxyContext.SetIsDeleted();
                }
                return PrimaryObject;
            }

            return null;
        }

        /// <summary>
        /// Only the outermost scope's disposal detaches every tracked instance from this mapping
        /// context. Nested scopes return after the base handling.
        /// </summary>
        internal override void OnScopeDisposed(UbiTransactionScope scope)
        {
            base.OnScopeDisposed(scope);

            if (scope.IsNested) { return; }

            foreach (ObjectInfo info in _map.Values)
            {
                var instance = info.Instance;
                if (instance != null)
                {
                    instance.ProxyContext.ResetMappingContext();
                }
            }
        }

        protected override UbiBaseMappingContext CreateMappingContext(UbiObjectBuilder builder)
        {
            return new UbiProxyMappingContext(_relay, builder);
        }

        /// <summary>
        /// Merges a finished nested context into this one in the nested context's modification
        /// order. Forgotten entries are skipped. In isolated mode, objects created in the nested
        /// context and deletions of objects unknown here are not carried over.
        /// </summary>
        internal override void UpdateFromNestedMappingContext(UbiBaseMappingContext nestedMappingCtx, bool isolatedMode)
        {
            var nestedMapping = (UbiProxyMappingContext)nestedMappingCtx;

            foreach (UbiRemoteKey key in nestedMapping._modifiedKeys)
            {
                ObjectInfo nestedInfo = (ObjectInfo)nestedMapping._map[key];

                if (nestedInfo.State == StateEnum.Forgotten) { continue; }

                ObjectInfo info = (ObjectInfo)_map[key];

                if (isolatedMode && (nestedInfo.State == StateEnum.Created || (nestedInfo.State == StateEnum.Deleted && info == null))) { continue; }

                AddModifiedKey(key, nestedInfo.Instance.GetFactory());

                // For a known key, the nested instance's values are copied into this context's
                // instance. A nested Deleted or Forgotten state overrides ours, and an UpToDate
                // entry becomes Modified.
                if (info != null)
                {
                    info.Instance.Context.CopyContextValues(nestedInfo.Instance.Context);
                    if (nestedInfo.State == StateEnum.Deleted || nestedInfo.State == StateEnum.Forgotten) { info.State = nestedInfo.State; }
                    else if (info.State == StateEnum.UpToDate) { info.State = StateEnum.Modified; }
                }
                else
                {
                    // An unknown key adopts the nested ObjectInfo object itself, so both contexts
                    // then share one entry.
                    if (PrimaryObject == null) { PrimaryObject = nestedInfo.Instance; }
                    _map[key] = nestedMapping._map[key];
                }
            }

        }

        internal ObjectInfo GetObjectInfo(UbiRemoteKey key)
        {
            return (ObjectInfo)_map[key];
        }

        /// <summary>
        /// Brings an in-memory collection in line with pending edits of its element type. Deleted
        /// or Forgotten instances are removed. Created or Modified instances are added when missing
        /// and accepted by the collection. Entries whose factory is not assignable from the element
        /// factory are skipped.
        /// </summary>
        internal void PatchCollection(UbiCollection coln)
        {
            var factory = (UbiBaseObject.Factory)coln.ElementDomain;

            if (!NeedsPatch(-1, factory)) { return; }

            foreach (UbiRemoteKey key in GetReadOnlyModifiedObjectsByFactory(factory, _modifiedKeysByFactory))
            {
                ObjectInfo info = GetObjectInfo(key);

                if (!info.Instance.GetFactory().IsAssignableFrom(factory)) { continue; }

                if (info.State == StateEnum.Deleted || info.State == StateEnum.Forgotten)
                {
                    if (coln.Contains(info.Instance))
                    {
                        coln.Remove(info.Instance);
                    }
                }
                else if (info.State == StateEnum.Created || info.State == StateEnum.Modified)
                {
                    if (!coln.Contains(info.Instance) && coln.Accepts(info.Instance))
                    {
                        coln.Add(info.Instance);
                    }
                }
            }
        }

        /// <summary>
        /// Applies pending edits to a remote key collection and to the caller's list of keys still
        /// to add. Created keys are queued for adding when they match the sort expressions and
        /// restricting values. Modified keys are queued for adding when they newly match, or
        /// removed when they no longer match. Deleted and Forgotten keys are dropped from both.
        /// </summary>
        internal void PatchRemoteKeys(UbiBaseObject.Factory factory, UbiRemoteCollection collectionToPatch, UbiExpression[] sortExpressions, List<UbiRemoteKey> remoteKeysToAdd)
        {
            if (!NeedsPatch(-1, factory)) { return; }

            var remoteKeysToRemove = new List<UbiRemoteKey>();
            // Membership tests use this snapshot of the keys, taken before any removal in the
            // loop.
            var oldRemoteKeys = new ArrayList(collectionToPatch.Values);

            foreach (UbiRemoteKey key in GetReadOnlyModifiedObjectsByFactory(factory, _modifiedKeysByFactory))
            {
                ObjectInfo info = GetObjectInfo(key);

                if (!info.Instance.GetFactory().IsAssignableFrom(factory)) { continue; }

                if (info.State == StateEnum.Deleted || info.State == StateEnum.Forgotten)
                {
                    if (oldRemoteKeys.Contains(key))
                    {
                        collectionToPatch.RemoveKey(key);
                    }

                    if (remoteKeysToAdd.Contains(key))
                    {
                        remoteKeysToAdd.Remove(key);
                    }
                }
                else if (info.State == StateEnum.Created)
                {
                    if (!oldRemoteKeys.Contains(key) &&
                        !remoteKeysToAdd.Contains(key) &&
                        UbiCollection.Matches(info.Instance, sortExpressions, collectionToPatch.RestrictingValues))
                    {
                        remoteKeysToAdd.Add(key);
                    }
                }
                else if (info.State == StateEnum.Modified)
                {
                    if (oldRemoteKeys.Contains(key))
                    {
                        if (!UbiCollection.Matches(info.Instance, sortExpressions, collectionToPatch.RestrictingValues))
                        {
                            remoteKeysToRemove.Add(key);
                        }
                    }
                    else
                    {
                        if (!remoteKeysToAdd.Contains(key) && UbiCollection.Matches(info.Instance, sortExpressions, collectionToPatch.RestrictingValues))
                        {
                            remoteKeysToAdd.Add(key);
                        }
                    }
                }
            }

            // Keys of modified objects that stopped matching are removed in one batch after the
            // loop.
            if (remoteKeysToRemove.Count > 0)
            {
                collectionToPatch.RemoveKeys(remoteKeysToRemove);
            }
        }

        private ObjectInfo GetObjectInfoAtIndex(int i)
        {
            return GetObjectInfo((UbiRemoteKey)_modifiedKeys[i]);
        }

        /// <summary>
        /// An untracked key counts as valid. Only Deleted or Forgotten entries are invalid.
        /// </summary>
        internal bool IsValid(UbiRemoteKey key)
        {
            ObjectInfo info = GetObjectInfo(key);
            if (info == null) { return true; }

            if (info.State == StateEnum.Deleted || info.State == StateEnum.Forgotten) { return false; }
            return true;
        }

        /// <summary>
        /// True only for entries cloned here and still UpToDate. Untracked keys and entries with
        /// pending changes give false.
        /// </summary>
        internal bool NeedsRefresh(UbiRemoteKey key)
        {
            ObjectInfo info = GetObjectInfo(key);
            if (info == null) { return false; }
            if (info.State == StateEnum.UpToDate) { return true; }
            return false;
        }

        /// <summary>
        /// Registers a new object. Re-adding over a Forgotten entry makes it Created again, and
        /// re-adding over a Deleted one makes it Modified, so the server sees an update rather than
        /// a delete and create. Re-adding over a live entry throws a primary-key conflict.
        /// </summary>
        public void Add(UbiTransactable obj)
        {
            var proxyInstance = (UbiBaseObject)obj;
            proxyInstance.AssertProxyLayer();
            UbiBaseObject.ProxyContextClass proxyContext = proxyInstance.ProxyContext;
            UbiCore.Assert(proxyContext.MappingContext == this);
            UbiCore.Assert(proxyContext.ClonedFrom == null);

            if (PrimaryObject == null)
            {
                PrimaryObject = proxyInstance;
            }

            // With no transaction scope for the object's manager, a key is generated from its
            // context. Otherwise the object's current key is used.
            UbiRemoteKey key = UbiTransactionScope.GetScope(proxyInstance.MainManager) == null ? proxyContext.MakeRemoteKey() : proxyInstance.RemoteKey;

            ObjectInfo info = GetObjectInfo(key);

            if (info != null)
            {
                if (info.State == StateEnum.Created || info.State == StateEnum.UpToDate || info.State == StateEnum.Modified)
                {
                    throw new UbiException(UbiMetaStrings.CouldNotAddObjectPKConflict(info.Instance, proxyInstance));
                }

                if (info.State == StateEnum.Forgotten)
                {
                    info.Update(proxyInstance, StateEnum.Created);
                }
                else if (info.State == StateEnum.Deleted)
                {
                    info.Update(proxyInstance, StateEnum.Modified);
                }
                else
                {
                    throw new UbiException("bad state: " + info.State);
                }
            }
            else
            {
                // The relay is checked for an existing object with the same key, except when the
                // factory uses GUID keys or the key is transient.
                if (!proxyInstance.GetFactory().UseGuidAsPK && !key.IsTransient && _relay.GetProxy(key, true) != null)
                {
                    throw new UbiException("cannot add object: conflict with existing key " + key);
                }

                info = new ObjectInfo(key, proxyInstance, StateEnum.Created);
                _map[key] = info;
            }

            if (!_unorderedModifiedKeys.Contains(key))
            {
                AddModifiedKey(key, proxyInstance.GetFactory());
            }
        }

        /// <summary>
        /// Called on property changes. A null key is ignored. A primary-key change re-keys a
        /// Created entry. Otherwise Update runs when the key is not yet registered, or when it is
        /// registered but still UpToDate.
        /// </summary>
        internal void AutoAddUpdate(UbiBaseObject proxyInstance, bool primKeyChanged)
        {
            UbiRemoteKey key = proxyInstance.RemoteKey;
            if (key != null)
            {
                if (primKeyChanged)
                {
                    FixObjInfo(proxyInstance);
                    return;
                }

                if (!_unorderedModifiedKeys.Contains(key))
                {
                    Update(proxyInstance);
                }
                else
                {
                    ObjectInfo info = GetObjectInfo(key);

                    if (info.State == StateEnum.UpToDate)
                    {
                        Update(proxyInstance);
                    }
                }
            }
        }

        private void AddModifiedKey(UbiRemoteKey key, UbiBaseObject.Factory factory)
        {
            AddModifiedKey(key, factory, _modifiedKeys, _unorderedModifiedKeys, _modifiedKeysByFactory);
        }


        /// <summary>
        /// Recomputes the object's key from its current values and moves its entry to that key,
        /// only if the entry is Created.
        /// </summary>
        private void FixObjInfo(UbiBaseObject proxyInstance)
        {
            UpdateRemoteKey(proxyInstance.RemoteKey, proxyInstance.ProxyContext.MakeRemoteKey(false), StateEnum.Created);
        }

        /// <summary>
        /// Moves an entry from oldKey to newKey, optionally only for one state. The key keeps its
        /// position in _modifiedKeys, so submission order is unchanged, but it moves to the end of
        /// its factory's list. A new ObjectInfo is made because Key is read-only, and the proxy is
        /// told its new key.
        /// </summary>
        private void UpdateRemoteKey(UbiRemoteKey oldKey, UbiRemoteKey newKey, StateEnum stateFilter)
        {
            ObjectInfo info = GetObjectInfo(oldKey);

            if (stateFilter != null && info.State != stateFilter) { return; }

            int index = _modifiedKeys.IndexOf(oldKey);

            _map.Remove(oldKey);
            var newInfo = new ObjectInfo(newKey, info.Instance, info.State);
            _map[newKey] = newInfo;
            _modifiedKeys[index] = newKey;
            info.Instance.ProxyContext.FixRemoteKey(newKey);

            UbiBaseObject.Factory factory = info.Instance.GetFactory();
            List<UbiRemoteKey> modifiedKeys = GetWritableModifiedObjectsByFactory(factory, true, _modifiedKeysByFactory);
            modifiedKeys.Remove(oldKey);
            modifiedKeys.Add(newKey);
            _unorderedModifiedKeys.Remove(oldKey);
            _unorderedModifiedKeys.Add(newKey);
        }

        /// <summary>
        /// Applies an old-to-new key map to every listed entry, with no state filter.
        /// </summary>
        internal void FixKeys(UbiHashtable keyMap)
        {
            foreach (UbiRemoteKey oldKey in keyMap.Keys)
            {
                UpdateRemoteKey(oldKey, (UbiRemoteKey)keyMap[oldKey], null);
            }
        }

        internal void AddIfNew(UbiRemoteKey remoteKey, UbiBaseObject.Factory factory)
        {
            AddModifiedKey(remoteKey, factory);
        }

        /// <summary>
        /// Created maps to Create, Modified to Update and Deleted to Delete. UpToDate and Forgotten
        /// throw, and Submit reports that as an error.
        /// </summary>
        private static UbiRemoteBuilderData.ActionEnum StateToAction(StateEnum state)
        {
            if (state == StateEnum.Created) { return UbiRemoteBuilderData.ActionEnum.Create; }
            if (state == StateEnum.Modified) { return UbiRemoteBuilderData.ActionEnum.Update; }
            if (state == StateEnum.Deleted) { return UbiRemoteBuilderData.ActionEnum.Delete; }
            throw new UbiException("bad state: " + state);
        }

        /// <summary>
        /// The result array is index-aligned with _modifiedKeys. Each deleted instance is also
        /// returned, so Submit can flag it after a successful commit.
        /// </summary>
        private UbiRemoteBuilderData[] GetRemoteBuilderData(out List<UbiBaseObject> deletedInstances)
        {
            deletedInstances = new List<UbiBaseObject>();
            var dataList = new UbiRemoteBuilderData[_modifiedKeys.Count];

            for (int i = 0; i < _modifiedKeys.Count; i++)
            {
                ObjectInfo info = GetObjectInfoAtIndex(i);
                UbiRemoteBuilderData.ActionEnum action = StateToAction(info.State);

                if (action == UbiRemoteBuilderData.ActionEnum.Delete)
                {
                    deletedInstances.Add(info.Instance);
                }

                dataList[i] = info.Instance.ProxyContext.GetRemoteBuilderData(action);
            }
            return dataList;
        }

        /// <summary>
        /// Same lookup as LookupEditClone without the manager and root shortcut. It asserts that a
        /// live entry always has an instance.
        /// </summary>
        internal UbiBaseObject LookupProxy(UbiRemoteKey remoteKey)
        {
            ObjectInfo info = GetObjectInfo(remoteKey);
            if (info == null) { return null; }
            if (info.State == StateEnum.Deleted || info.State == StateEnum.Forgotten) { return null; }
            UbiCore.Assert(info.Instance != null);
            return info.Instance;
        }

        /// <summary>
        /// The tracked entry for one key. Key is fixed for the object's lifetime, while Update
        /// swaps the instance and state together.
        /// </summary>
        internal class ObjectInfo
        {
            internal ObjectInfo(UbiRemoteKey key, UbiBaseObject proxyInstance, StateEnum state)
            {
                Key = key;
                Instance = proxyInstance;
                State = state;
            }

            internal UbiRemoteKey Key { get; }

            /// <summary>
            /// Null for Forgotten entries and for deletions of keys that were never cloned here.
            /// </summary>
            internal UbiBaseObject Instance { get; private set; }

            internal StateEnum State { get; set; }

            internal void Update(UbiBaseObject proxyInstance, StateEnum state)
            {
                Instance = proxyInstance;
                State = state;
            }

        }

        /// <summary>
        /// The five tracking states, compared by reference. ToString returns the label, so error
        /// messages read like "bad state: Deleted".
        /// </summary>
        internal sealed class StateEnum : UbiEnum
        {
            private StateEnum(int i, UbiStringResourceDelegate resourceDelegate)
                : base(i, resourceDelegate)
            {
            }

            public override string ToString()
            {
                return Label;
            }

            internal static readonly StateEnum UpToDate = new StateEnum(1, () => "UpToDate");
            internal static readonly StateEnum Created = new StateEnum(2, () => "Created");
            internal static readonly StateEnum Modified = new StateEnum(3, () => "Modified");
            internal static readonly StateEnum Deleted = new StateEnum(4, () => "Deleted");
            internal static readonly StateEnum Forgotten = new StateEnum(5, () => "Forgotten");
        }

        /// <summary>
        /// Static counter shared by every context and guarded by the type lock in
        /// AllocateBuilderId.
        /// </summary>
        private static int _lastBuilderId;

        private static int AllocateBuilderId()
        {
            lock (typeof(UbiProxyMappingContext))
            {
                _lastBuilderId++;
                // Skipping zero keeps 0 from ever being a builder id, even after the counter wraps
                // past int.MaxValue into negative values.
                if (_lastBuilderId == 0)
                {
                    _lastBuilderId++;
                }
                return _lastBuilderId;
            }
        }
    }
}
