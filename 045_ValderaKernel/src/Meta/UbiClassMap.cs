/*
 * Caches one factory's rows in memory: live instances (weakly held, except for two factory names),
 * deleted instances in a separate table, index maps, a row count and the commit tick this state
 * reflects. CommitObjects is the write path. It sorts modified instances into the live or dead
 * table, adjusts the row count and index maps, and advances the tick up the parent chain. With the
 * distributed cache on, it also publishes the tick and a version record of changed key values.
 * PatchFromDistributedCacheIfNeeded replays other nodes' version records, or invalidates
 * everything when one is missing. Most mutators require the class map lock to be held.
 */
using Valdera.Kernel.Collections;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Meta.AppFabric;
using Valdera.Kernel.Meta.FactoryPatcher;
using Valdera.Kernel.Sql.Drivers.Interface;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Meta
{
    /// <summary>
    /// Instances order by factory name through CompareTo. The lock and distributed interfaces
    /// expose the cache name and a cache-name/factory-name key.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{_labelForDebug}")]
    public sealed class UbiClassMap : UbiObject, IComparable, ISbfAppFabricLockable, ISbfAppFabricDistributable
    {
        private readonly UbiCache _cache;

        private readonly UbiBaseObject.Factory _factory;

        /// <summary>
        /// Maps a primary key to the value made by NewRef. For non-strong maps that value is a
        /// WeakReference whose target may already be collected, so always read it through Deref.
        /// </summary>
        private readonly UbiHashtable _liveInstances;

        /// <summary>
        /// Deleted instances are stored directly, never wrapped, so they stay reachable until
        /// removed or cleared by InvalidateAll.
        /// </summary>
        private readonly UbiHashtable _deadInstances;

        /// <summary>
        /// Fixed at construction from the factory name. When true, live entries are the instances
        /// themselves, and PurgeDeadReferences returns at once.
        /// </summary>
        private readonly bool _isStrong;

        public delegate void ClassMapUpdatedEventHandler(UbiClassMap updatedClassMap);

        /// <summary>
        /// Raised at the very end of CommitObjects, after the tables, row count, tick and index
        /// maps reflect the commit.
        /// </summary>
        public event ClassMapUpdatedEventHandler ClassMapUpdated;

        /// <summary>
        /// Each property of the primary key and of every other index (in unique form) appears here
        /// once, in first-seen order. InfoItem.AllValues uses the same order. The field stays null
        /// unless the distributed cache is used.
        /// </summary>
        private UbiProperty[] _distributedProperties = null;
        /// <summary>
        /// For each of those indices, the positions of its properties inside
        /// _distributedProperties. An index's key values are picked out of an InfoItem through
        /// these positions instead of being stored per index.
        /// </summary>
        private readonly Dictionary<UbiIndex, int[]> _offsetsOfDistributedPropertiesByUniqueIndex = new Dictionary<UbiIndex, int[]>();

        /// <summary>
        /// Keyed by index.MakeUnique(), not by the index object passed to GetIndexMap.
        /// </summary>
        private readonly UbiHashtable _indexMaps;

        /// <summary>
        /// Null until InitializeChangeTracker runs; commits and InvalidateAll feed it only when it
        /// exists.
        /// </summary>
        private UbiClassChangeTracker _changeTracker;

        /// <summary>
        /// Set only by InvalidateAll and by a distributed patch, to the tick the local state was
        /// rebuilt from; ordinary commits leave it alone.
        /// </summary>
        private long _firstTransactionTick;
        internal long FirstTransactionTick
        {
            get { return _firstTransactionTick; }
        }

        /// <summary>
        /// Last commit tick this map reflects. It starts at the cache's LastCommitTick, advances in
        /// UnsyncFinishCommit, and jumps to the remote tick on a distributed patch or invalidation.
        /// </summary>
        private long _transactionTick;
        internal long TransactionTick
        {
            get { return _transactionTick; }
        }

        /// <summary>
        /// Searched linearly by name in GetSequence.
        /// </summary>
        private readonly List<UbiSequenceObject> _sequences = new List<UbiSequenceObject>();

        /// <summary>
        /// _rowCount is valid only while _rowCountTick equals _transactionTick. A tick of -1 means
        /// no count is held: the next RowCount read queries the database, and UpdateRowCount
        /// discards deltas.
        /// </summary>
        private int _rowCount = 0;
        private long _rowCountTick = -1;

        /// <summary>
        /// The parent class map is obtained (or created) through the cache, so building a subclass
        /// map also builds its ancestors' maps. The distributed property list is built here because
        /// InfoItem's constructor indexes into it during every commit.
        /// </summary>
        internal UbiClassMap(UbiCache cache, UbiBaseObject.Factory factory)
        {
            // The lock name carries both the cache and factory names, and that name is what the
            // locking-violation messages report.
            _dbSyncRoot = new UbiLock(this, "ClassMap(" + cache.Name + "." + factory.Name + ")");
            _dbSyncRoot.LockLevel = 1;
            _cache = cache;
            _factory = factory;
            // All three tables share the cache's MemorySyncRoot, the same lock that
            // CachedInstances and GetIndexMap take.
            _liveInstances = new UbiHashtable(cache.MemorySyncRoot, false);
            _deadInstances = new UbiHashtable(cache.MemorySyncRoot, false);
            _indexMaps = new UbiHashtable(cache.MemorySyncRoot, false);
            // Only these two factory names get strong references. Every other factory's live
            // instances can be collected once nothing else holds them.
            _isStrong = _factory.Name.Equals("UbiSite") || _factory.Name.Equals("PfSite");

            UbiBaseObject.Factory parentFactory = (UbiBaseObject.Factory) _factory.ParentClass;
            if (parentFactory == null)
            {
                _parent = null;
            }
            else
            {
                _parent = _cache.GetClassMap(parentFactory, false, true);
            }

            // Starting from the cache's last commit tick means a fresh map reports no pending
            // changes against the cache.
            _transactionTick = cache.LastCommitTick;

            if (Cache.UseDistributedCache)
            {
                BuildListOfPropertiesToDistribute();
            }
        }

        /// <summary>
        /// Drops all cached state and sets both ticks to the given tick. Index maps are kept but
        /// invalidated. The row count becomes unknown. The factory patcher will be resolved again
        /// on next access, and the root lock is dropped so GetRootLock(true) allocates a new one.
        /// </summary>
        public void InvalidateAll(long tick)
        {
            _deadInstances.Clear();
            _liveInstances.Clear();

            foreach (UbiIndexMap map in _indexMaps.Values)
            {
                map.Invalidate();
            }

            _initFactoryPatcher = false;
            _factoryPatcher = null;

            _firstTransactionTick = tick;
            _transactionTick = tick;
            _rowCount = 0;
            _rowCountTick = -1;
            _rootLock = null;

            // Recursion goes only upward through _parent, so every ancestor map is invalidated
            // with the same tick, while child and sibling maps are not touched.
            if (_parent != null)
            {
                _parent.InvalidateAll(tick);
            }

            // With a tracker, every instance is recorded as changed at the new tick.
            if (_changeTracker != null)
            {
                _changeTracker.TrackAllInstances(_transactionTick);
            }
        }

        public UbiBaseObject.Factory Factory
        {
            get { return _factory; }
        }

        public UbiCache Cache
        {
            get { return _cache; }
        }

        /// <summary>
        /// Comes from one of three sources: the factory patcher's total when a patcher exists; the
        /// sum of subclass counts for abstract factories; otherwise a database count cached against
        /// _transactionTick. For example, a count stamped with tick 42 is returned without a query
        /// until the tick changes.
        /// </summary>
        public int RowCount
        {
            get
            {
                if (UseFactoryPatcher)
                {
                    return this.FactoryPatcher.TotalCount;
                }
                else if (_factory.IsAbstract)
                {
                    // assume no duplicates
                    int count = 0;
                    // Each subclass map applies the same rules, so nested abstract factories sum
                    // recursively. An instance appearing under two subclasses would be counted
                    // twice.
                    foreach (UbiBaseObject.Factory childFactory in _factory.Subclasses)
                    {
                        count += this.Cache.GetClassMap(childFactory).RowCount;
                    }
                    return count;
                }
                else
                {
                    // Per default, do not count deleted instances

                    lock (this)
                    {
                        // Assigning through the setter stores the queried count together with the
                        // current tick.
                        if (_rowCountTick != _transactionTick)
                        {
                            RowCount = Cache.GetSelectCount(_factory, null);
                        }
                        return _rowCount;
                    }
                }
            }
            // The value becomes valid for the current tick only; the next tick change makes the
            // getter query again.
            set
            {
                _rowCount = value;
                _rowCountTick = _transactionTick;
            }
        }
        /// <summary>
        /// Applies a commit's net insert/delete delta to the cached count and restamps it with the
        /// current tick. For example, 100 rows and a delta of +1 give 101. When no count is held
        /// (tick -1), the delta is dropped and the next read queries the database.
        /// </summary>
        private void UpdateRowCount(int delta)
        {
            lock (this)
            {
                // we don't wan't to store an inaccurate row count, so just lose it
                if (_rowCountTick == -1) return;

                string oldInfo = "Row count[" + Factory.Name + "] was updated from " + _rowCount + " to ";
                string oldInfoTick = "ref tick : " + _rowCountTick + " -> ";

                _rowCount = _rowCount + delta;
                _rowCountTick = _transactionTick;

                oldInfo = oldInfo + _rowCount;
                oldInfoTick = oldInfoTick + _rowCountTick + ", delta = " + delta;
            }
        }

        /// <summary>
        /// Allocated lazily by GetRootLock(true) and cleared by InvalidateAll; GetRootLock(false)
        /// returns null until it is allocated.
        /// </summary>
        UbiLockManager.Lock _rootLock = null;

        internal UbiLockManager.Lock GetRootLock(bool allocate)
        {
            if (_rootLock == null && allocate)
            {
                _rootLock = new UbiLockManager.Lock(this);
            }
            return _rootLock;
        }

        internal void AddSequence(UbiSequenceObject val)
        {
            _sequences.Add(val);
        }

        /// <summary>
        /// Returns the first sequence whose name matches with ordinal string equality, or null.
        /// AddSequence does not prevent duplicate names.
        /// </summary>
        internal UbiSequenceObject GetSequence(string name)
        {
            foreach (UbiSequenceObject seq in _sequences)
            {
                if (seq.Name == name) return seq;
            }

            return null;
        }

        private readonly UbiLock _dbSyncRoot;
        /// <summary>
        /// Hands out the class map lock, but only after the cache's CheckLockIsNotAcquired call.
        /// Code that reads _dbSyncRoot directly, such as the verification methods and the patch
        /// entry point, bypasses that call.
        /// </summary>
        internal UbiLock DbSyncRoot
        {
            get
            {
                _cache.CheckLockIsNotAcquired();
                return _dbSyncRoot;
            }
        }

        /// <summary>
        /// Does nothing unless VerifySynchronization is on; then it throws UbiException when the
        /// class map lock is not held. Mutating methods call it first, so a missing lock is
        /// reported where the mutation happens.
        /// </summary>
        internal void CheckLockIsAcquired()
        {
            if (!SbfCacheConfigContainer.VerifySynchronization) return;

            if (!_dbSyncRoot.IsAcquired)
            {
                throw new UbiException(
                    "Locking strategy violation : lock " + _dbSyncRoot.Name + " should be acquired !!!");
            }
        }

        /// <summary>
        /// Mirror of CheckLockIsAcquired, also active only under VerifySynchronization, and
        /// throwing when the lock is held.
        /// </summary>
        internal void CheckLockIsNotAcquired()
        {
            if (!SbfCacheConfigContainer.VerifySynchronization) return;

            if (_dbSyncRoot.IsAcquired)
            {
                throw new UbiException(
                    "Locking strategy violation : lock " + _dbSyncRoot.Name + " should **NOT** be acquired !!!");
            }
        }

        private readonly UbiClassMap _parent;

        /// <summary>
        /// A null or non-class-map argument gives 1, so it sorts before this map. Names are
        /// compared with the argument first, so class maps sort by factory name in descending
        /// ordinal order.
        /// </summary>
        public int CompareTo(Object obj)
        {
            UbiClassMap cmap = obj as UbiClassMap;
            if (cmap == null) return 1;
            return String.CompareOrdinal(cmap._factory.Name, _factory.Name);
        }

        /// <summary>
        /// Replaces each element of builder with the instance its context interns into this map,
        /// and removes elements for which interning yields null. The caller must already hold the
        /// class map lock taken for the select.
        /// </summary>
        internal void Intern(UbiCollection builder)
        {
            //only used to fill collections => the lock needs to be acquired
            // and the lock needs to be locked when the select is performed !!

            CheckLockIsAcquired();

            using (SbfContext ctx = SbfContext.FromScope(null))
            {
                // actually, intern the instances
                int i = 0;
                // The index advances only when an element is kept, because RemoveObjectAt shifts
                // later elements down. For example, with [a, b, c] and b dropped, c moves to
                // position 1 and is examined next.
                while (i < builder.Count)
                {
                    UbiBaseObject inst = (UbiBaseObject) builder[i];
                    inst = inst.VelnefenContext.InternInstance(ctx, this);
                    if (inst != null)
                    {
                        builder[i] = inst;
                        i++;
                    }
                    else
                    {
                        builder.RemoveObjectAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Makes CheckQueryThreshold log at most once per class map object; InvalidateAll does not
        /// reset it.
        /// </summary>
        bool _warnedAboutThreshold = false;

        /// <summary>
        /// Asserts a concrete factory, then asks the primary-key index map, created on first use,
        /// for the objects under an empty value array.
        /// </summary>
        public UbiCollection GetAllInstances()
        {
            UbiCore.Assert(!_factory.IsAbstract);

            UbiIndexMap map = GetIndexMap(_factory.PrimaryKey);
            UbiCollection result = map.VelnefenLookupObjects(UbiArray.Empty);
            return result;
        }

        /// <summary>
        /// Turns a stored live-table value back into an instance. Null stays null, strong maps
        /// stored the instance itself, and other maps stored a WeakReference whose Target is null
        /// once collected. Callers treat null as not cached.
        /// </summary>
        private UbiBaseObject Deref(object reference)
        {
            if (reference == null)
            {
                return null;
            }
            else if (_isStrong)
            {
                return (UbiBaseObject) reference;
            }
            else
            {
                WeakReference weakRef = (WeakReference) reference;
                return (UbiBaseObject) weakRef.Target;
            }
        }

        /// <summary>
        /// Counterpart of Deref: the choice between strong and weak storage depends only on
        /// _isStrong.
        /// </summary>
        private object NewRef(UbiBaseObject velnefenInstance)
        {
            if (_isStrong)
            {
                return velnefenInstance;
            }
            else
            {
                return new WeakReference(velnefenInstance);
            }
        }

        /// <summary>
        /// Takes a snapshot of the live instances still reachable, under the cache memory lock
        /// (also distributed when the cache asks for it), and returns it as a frozen sorted
        /// collection. Collected weak entries are skipped here but stay in the table until
        /// PurgeDeadReferences.
        /// </summary>
        public UbiCollection CachedInstances
        {
            get
            {
                UbiCollection result = _factory.NewSortedCollection();

                using (new SbfLocker(_cache.MemorySyncRoot, _cache.ShouldSetDistributedLock))
                {
                    foreach (Object reference in _liveInstances.Values)
                    {
                        UbiBaseObject velnefenInstance = Deref(reference);
                        if (velnefenInstance != null)
                        {
                            result.Add(velnefenInstance);
                        }
                    }
                }

                return result.Freeze();
            }
        }

        /// <summary>
        /// Counts table entries, including weak entries whose instance was already collected, so it
        /// can exceed the size of CachedInstances.
        /// </summary>
        public int CachedInstanceCount
        {
            get { return _liveInstances.Count; }
        }

        /// <summary>
        /// Builds the key from raw values with UbiHashKey.Make, the same form the distributed patch
        /// uses when removing keys. Returns null when the key is absent or its instance was
        /// collected.
        /// </summary>
        internal UbiBaseObject VelnefenGetObjectAtKey(Object[] vals)
        {
            Object key = UbiHashKey.Make(vals);
            UbiBaseObject velnefenInstance = Deref(_liveInstances[key]);
            return velnefenInstance;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private String _labelForDebug
        {
            get
            {
                return "ClassMap " + _factory.Name + "(tick = " + _transactionTick + ")";
            }
        }

        /// <summary>
        /// Reads the dead table under the cache memory lock and returns null when the key has no
        /// deleted instance stored.
        /// </summary>
        public UbiBaseObject VelnefenGetDeletedObj(object key)
        {
            using (new SbfLocker(_cache.MemorySyncRoot, _cache.ShouldSetDistributedLock))
            {
                return (UbiBaseObject)_deadInstances[key]; // arg = instance.VelnefenContext.PrimaryKey
            }
        }

        /// <summary>
        /// Opens a context from the instance's main manager for the duration of the add and
        /// disposes it afterwards.
        /// </summary>
        internal void AddInstance(UbiBaseObject velnefenInstance)
        {
            //only used to fill collections => the lock needs to be acquired
            // and the lock needs to be locked when the select is performed !!
            CheckLockIsAcquired();

            using (SbfContext ctx = SbfContext.FromMainManager(velnefenInstance.MainManager))
            {
                AddInstance(ctx, velnefenInstance);
            }
        }

        /// <summary>
        /// Routes the instance by its deleted flag: deleted ones go into the dead table as they
        /// are, others into the live table through NewRef. An existing entry under the same key in
        /// the target table is overwritten.
        /// </summary>
        internal void AddInstance(SbfContext context, UbiBaseObject velnefenInstance)
        {
            CheckLockIsAcquired();
            velnefenInstance.AssertVelnefenLayer();

            Object key = velnefenInstance.VelnefenContext.GetPrimaryKey(context);
            if (velnefenInstance.ECommerceIsDeleted)
            {
                _deadInstances[key] = velnefenInstance;
            }
            else
            {
                _liveInstances[key] = NewRef(velnefenInstance);
            }
        }

        /// <summary>
        /// Removes the key, taken from the factory's primary key, from the live table only; the
        /// dead table keeps whatever it holds.
        /// </summary>
        public void TryRemoveObject(UbiBaseObject velnefenInstance)
        {
            CheckLockIsAcquired();

            if (velnefenInstance != null)
            {
                // can be null in error handling mode (not tested, but at least it doesn't crash).
                velnefenInstance.AssertVelnefenLayer();
            }
            Object key = _factory.PrimaryKey.GetObjectKey(velnefenInstance);
            _liveInstances.Remove(key);
        }

        /// <summary>
        /// Applies a commit in a fixed order. Changed index values of pre-existing instances are
        /// pushed to their index maps. Each instance is sorted into the live or dead table while a
        /// distributed version record is built. The row count is adjusted, the tick advanced up the
        /// parent chain and distributed info published. Finally every index map learns of new or
        /// deleted objects and ClassMapUpdated fires. Forgotten instances are skipped; a Cached one
        /// throws UbiException.
        /// </summary>
        internal void CommitObjects(SbfContext context, List<UbiBaseObject> modifiedInstances, long tick)
        {
            CheckLockIsAcquired();

            // Try to propagate
            Dictionary<UbiIndex, List<UbiBaseObject>> propagateMap = new Dictionary<UbiIndex, List<UbiBaseObject>>();

            // keyToInstMap holds, per primary key, the object that ends up representing it in the
            // cache, which is the existing live one when there was one. updateCount counts
            // instances flagged deleted as well as instances in the Deleted state.
            Dictionary<Object, UbiBaseObject> keyToInstMap = new Dictionary<Object, UbiBaseObject>();
            int updateCount = 0;
            // Set when any deleted instance carries a bulk delete action. Every index map is then
            // invalidated instead of patched, and the row count is discarded.
            bool bulkOperation = false;

            foreach (UbiBaseObject inst in modifiedInstances)
            {
                UbiBaseObject.StateEnum state = inst.VelnefenContext.TransactionState;
                // Inserted instances have no earlier index values to move and Forgotten ones are
                // not committed, so only the remaining states with cached index values are grouped
                // per index.
                if (state != UbiBaseObject.StateEnum.Inserted && state != UbiBaseObject.StateEnum.Forgotten && inst.VelnefenContext.CachedIndexValues.Count > 0)
                {
                    foreach (UbiIndex index in inst.VelnefenContext.CachedIndexValues.Keys)
                    {
                        List<UbiBaseObject> map;
                        if (!propagateMap.TryGetValue(index, out map))
                        {
                            map = new List<UbiBaseObject>();
                            propagateMap[index] = map;
                        }
                        map.Add(inst);
                    }
                }
            }
            if (propagateMap.Count > 0)
            {
                foreach (var kvp in propagateMap)
                {
                    UbiIndexMap index = GetIndexMap(kvp.Key);
                    index.PropagateModifiedIndex(kvp.Value);
                }
            }

            // update version infos if needed
            DistributedVersionInfo versionInfo = null;
            // FromTick is the tick this map reflected before the commit and ToTick is the commit
            // tick. This links the record to the previous one, which ReadDistributedInfos follows
            // backwards.
            if (Cache.UseDistributedCache)
            {
                versionInfo = new DistributedVersionInfo();
                versionInfo.SetClassMap(this);
                versionInfo.FromTick = TransactionTick;
                versionInfo.ToTick = tick;
            }

            int deltaRowCount = 0;

            foreach (UbiBaseObject inst in modifiedInstances)
            {
                UbiBaseObject.StateEnum state = inst.VelnefenContext.TransactionState;

                if (state != UbiBaseObject.StateEnum.Forgotten)
                {
                    if (state == UbiBaseObject.StateEnum.Cached)
                    {
                        throw new UbiException("A cached object cannot be committed.");
                    }

                    UbiBaseObject modifiedObject;

                    // Inserted and Created both add a row. When the instance has a ClonedFrom
                    // object, that object is the one recorded and cached instead of the
                    // transaction copy.
                    if (state == UbiBaseObject.StateEnum.Inserted || state == UbiBaseObject.StateEnum.Created)
                    {
                        deltaRowCount++;
                        modifiedObject = inst.VelnefenContext.ClonedFrom;
                        
                        if(modifiedObject == null)
                        {
                            modifiedObject = inst;
                        }

                        if (Cache.UseDistributedCache)
                        {
                            // 'creation'
                            versionInfo.Items.Add(
                                new DistributedVersionInfo.InfoItem(
                                    context,
                                    versionInfo,
                                    modifiedObject,
                                    DistributedVersionInfo.InfoItem.ModificationTypeEnum.Creation, 
                                    null
                                )
                            );
                        }
                    } 
                    else if (state == UbiBaseObject.StateEnum.Deleted)
                    {
                        // Deleted instances lower the row count; updates leave it unchanged.
                        deltaRowCount--;
                        modifiedObject = inst;

                        if (Cache.UseDistributedCache)
                        {
                            // 'dead'
                            versionInfo.Items.Add(
                                new DistributedVersionInfo.InfoItem(
                                    context, 
                                    versionInfo, 
                                    modifiedObject, 
                                    DistributedVersionInfo.InfoItem.ModificationTypeEnum.Deletion, 
                                    null
                                )
                            );
                        }
                    }
                    else if (state == UbiBaseObject.StateEnum.Updated)
                    {
                        modifiedObject = inst;
                        if (Cache.UseDistributedCache)
                        {
                            // Only updates record which properties changed; creations and
                            // deletions pass null for them.
                            System.Collections.BitArray updatedProperties = modifiedObject.VelnefenContext.GetModifiedPropertiesIndices(context.Scope, null);
                            // 'update'
                            versionInfo.Items.Add(
                                new DistributedVersionInfo.InfoItem(context, versionInfo, modifiedObject, DistributedVersionInfo.InfoItem.ModificationTypeEnum.Update, updatedProperties));
                        }
                    }
                    else
                    {
                        // Any other state skips the tables, the tracker and the row count
                        // entirely.
                        continue;
                    }

                    UbiBaseObject.VelnefenContextClass bctx = modifiedObject.VelnefenContext;
                    Object key = _factory.PrimaryKey.GetObjectKey(modifiedObject);

                    if (_changeTracker != null)
                    {
                        // The tracker receives the key's hash code, not the key itself, together
                        // with the commit tick.
                        _changeTracker.Track(key.GetHashCode(), tick);
                    }
                    UbiBaseObject liveInst = Deref(_liveInstances[key]);

                    // classmap live and dead instances
                    if (bctx.TransactionState != UbiBaseObject.StateEnum.Deleted)
                    {
                        // The instance is flagged deleted but is not in the Deleted state. The
                        // live copy, if any, takes the new values and is the object moved into the
                        // dead table, so the already-shared object is the one stored.
                        if (modifiedObject.ECommerceIsDeleted)
                        {
                            if (liveInst != null)
                            {
                                liveInst.VelnefenContext.UpdateFrom(modifiedObject, tick);
                                modifiedObject = liveInst;
                            }
                            _deadInstances[key] = modifiedObject;
                            _liveInstances.Remove(key);
                            keyToInstMap[key] = modifiedObject;
                            updateCount++;
                        }
                        else
                        {
                            // For a live object, any dead entry for the key is dropped. A new
                            // object is prepared for the cache and stored, while an existing live
                            // one is updated in place so its identity is kept.
                            _deadInstances.Remove(key);
                            if (liveInst == null)
                            {
                                bctx.PrepareForCache(tick);
                                _liveInstances[key] = NewRef(modifiedObject);
                                keyToInstMap[key] = modifiedObject;
                            }
                            else
                            {
                                liveInst.VelnefenContext.UpdateFrom(modifiedObject, tick);
                                keyToInstMap[key] = liveInst;
                            }
                        }
                    }
                    else
                    {
                        // In the Deleted state, the context's current cached instance stands in
                        // when the live table no longer holds the object. If one is found, it is
                        // removed, updated and marked Deleted. Nothing is added to the dead table
                        // here.
                        _deadInstances.Remove(key);

                        if (liveInst == null)
                        {
                            liveInst = bctx.CurrentInCache;
                        }

                        if (bctx.BulkDeleteAction != null)
                        {
                            bulkOperation = true;
                        }

                        if (liveInst != null)
                        {
                            _liveInstances.Remove(key);
                            liveInst.VelnefenContext.UpdateFrom(modifiedObject, tick);
                            liveInst.VelnefenContext.TransactionState = UbiBaseObject.StateEnum.Deleted;
                            modifiedObject = liveInst;
                        }

                        keyToInstMap[key] = modifiedObject;
                        updateCount++;
                    }

                }
            }

            // A bulk delete, or a count already stale for the old tick, makes the count unknown.
            // UpdateRowCount below then drops the delta instead of applying it to a wrong base.
            lock (this)
            {
                if (bulkOperation || _rowCountTick != _transactionTick) _rowCountTick = -1;
            }
            // Order matters: UnsyncFinishCommit moves _transactionTick to the commit tick first,
            // then UpdateRowCount stamps the adjusted count with that new tick. For example, 100
            // rows valid at tick 5 and a commit at tick 6 with two inserts and one delete give 101
            // rows valid at tick 6.
            UnsyncFinishCommit(tick);
            UpdateRowCount(deltaRowCount);

            // DistributedInfo captures the tick just set, so it publishes the new tick; the
            // version record for the previous-to-new tick range is written next, with its items.
            if (Cache.UseDistributedCache)
            {
                WriteDistributedInfo(new DistributedInfo(this));
                WriteDistributedVersionInfo(versionInfo);
            }

            // propagate for each index
            foreach (UbiIndexMap im in _indexMaps.Values)
            {
                if (bulkOperation)
                {
                    im.Invalidate();
                }
                else
                {
                    im.SetNewOrDeletedObjects(keyToInstMap.Values, updateCount);
                }
            }

            if (ClassMapUpdated != null)
            {
                ClassMapUpdated(this);
            }
        }

        /// <summary>
        /// Each index map first decides whether it must be invalidated, and only then is the new
        /// tick set. The same is repeated for the parent factory's class map, fetched through the
        /// cache, so every ancestor ends at the same tick. It takes no lock itself.
        /// </summary>
        private void UnsyncFinishCommit(long tick)
        {
            UbiBaseObject.Factory parent;

            foreach (UbiIndexMap map in _indexMaps.Values)
            {
                // if the map was built between 2 updates of the collections,
                // if previous build has been updated (_factoryTick != _cacheTick)
                // it should be invalidated
                map.InvalidateIfNeeded();
            }

            _transactionTick = tick;

            parent = _factory.ParentClass as UbiBaseObject.Factory;
            if (parent != null)
            {
                Cache.GetClassMap(parent).UnsyncFinishCommit(tick);
            }
        }

        /// <summary>
        /// Looks the instance up in the dead table by its context's primary key; a missing entry
        /// means not dead.
        /// </summary>
        internal bool IsDead(UbiBaseObject velnefenInstance)
        {
            return _deadInstances[velnefenInstance.VelnefenContext.PrimaryKey] != null;
        }

        /// <summary>
        /// Creates the map when it does not exist yet.
        /// </summary>
        internal UbiIndexMap GetIndexMap(UbiIndex index)
        {
            return GetIndexMap(index, true);
        }

        /// <summary>
        /// Looks up the map for the unique form of index under the cache memory lock, without a
        /// distributed lock. When missing and creation is allowed, the map is built from the
        /// original index but stored under the unique one. With the distributed cache, the lookup
        /// repeats after the distributed locker is taken, so a map created meanwhile is reused
        /// rather than replaced. With bforceCreate false, a missing map gives null.
        /// </summary>
        internal UbiIndexMap GetIndexMap(UbiIndex index, bool bforceCreate)
        {
            var uniqueIndex = index.MakeUnique();
            using (SbfLocker lock_ = new SbfLocker(_cache.MemorySyncRoot, false))
            {
                var indexMap = (UbiIndexMap)_indexMaps[uniqueIndex];
                if (indexMap == null && bforceCreate)
                {
                    if (Cache.UseDistributedCache)
                    {
                        using (lock_.CreateDistributedLocker(false))
                        {
                            indexMap = (UbiIndexMap)_indexMaps[uniqueIndex];
                            if (indexMap == null)
                                indexMap = SyncCreateNewIndexMap(index, uniqueIndex);
                        }
                    }
                    else
                    {
                        indexMap = SyncCreateNewIndexMap(index, uniqueIndex);
                    }
                }
                return indexMap;
            }
        }

        private UbiIndexMap SyncCreateNewIndexMap(UbiIndex index, UbiIndex uniqueIndex)
        {
            UbiIndexMap indexMap;
            indexMap = new UbiIndexMap(this, index);
            _indexMaps[uniqueIndex] = indexMap;
            return indexMap;
        }

        /// <summary>
        /// Logs a BIG_QUERY warning the first time RowCount exceeds a positive configured
        /// threshold; a threshold of zero or less disables it. Reading RowCount here may run a
        /// database count.
        /// </summary>
        internal void CheckQueryThreshold()
        {
            if(!_warnedAboutThreshold && SbfCacheConfigContainer.QueryWarningThreshold > 0 && RowCount > SbfCacheConfigContainer.QueryWarningThreshold)
            {
                UbiLog.Warning("BIG_QUERY", "query all instances on " + _factory.Name + ": RowCount=" + RowCount);
                _warnedAboutThreshold = true;
            }
        }

        /// <summary>
        /// Removes live entries whose weak target was collected and asks every index map to purge
        /// likewise. It returns how many live entries were removed; index-map purges are not
        /// counted. Strong maps return 0 at once and skip the index maps too.
        /// </summary>
        internal int PurgeDeadReferences()
        {
            // Purge objects already deleted
            if (_isStrong)
            {
                return 0;
            }

            UbiArrayList keysToKill = new UbiArrayList();
            IDictionaryEnumerator diKeys = _liveInstances.GetEnumerator();

            // Keys are gathered during enumeration and removed in a second loop, so the table is
            // not changed while it is being enumerated.
            while (diKeys.MoveNext())
            {
                if (Deref(diKeys.Value) == null)
                {
                    keysToKill.Add(diKeys.Key);
                }
            }

            for (int i = 0; i < keysToKill.Count; i++)
            {
                _liveInstances.Remove(keysToKill[i]);

            }

            foreach (UbiIndexMap map in _indexMaps.Values)
            {
                map.PurgeDeadReferences();
            }

            return keysToKill.Count;
        }

        /// <summary>
        /// Must run at most once, which is asserted; abstract factories get no tracker. Capacity is
        /// the fill-factor percentage of the row count, at least 1 and at most the configured
        /// limit. For example, 5000 rows at 20 percent give 1000, lowered to the limit if it is
        /// smaller, and 0 rows give 1.
        /// </summary>
        internal void InitializeChangeTracker()
        {
            UbiCore.Assert(_changeTracker == null);

            if (_factory.IsAbstract) return;

            int rowCount = RowCount;
            int count = Math.Max(1, rowCount * SbfCacheConfigContainer.ChangeTrackerFillFactor / 100);
            count = Math.Min(count, SbfCacheConfigContainer.ChangeTrackerLimit);
            _changeTracker = new UbiClassChangeTracker(this, count);
        }

        /// <summary>
        /// Collects the primary key plus the unique form of every other index, lists each property
        /// once, and records for each index where its properties sit. For example, a primary key
        /// (Id) and an index (Code, Id) give properties [Id, Code], offsets [0] for the key and [1,
        /// 0] for the index.
        /// </summary>
        private void BuildListOfPropertiesToDistribute()
        {
            List<UbiIndex> indexes = new List<UbiIndex>();
            indexes.Add(Factory.PrimaryKey);
            foreach (UbiIndex index in Factory.Indices)
            {
                if (!index.IsPrimaryKey)
                {
                    indexes.Add(index.MakeUnique());
                }
            }

            List<UbiProperty> propertiesToDistribute = new List<UbiProperty>();

            foreach (UbiIndex uniqueIndex in indexes)
            {
                List<int> offsetsForIndex = new List<int>(uniqueIndex.Properties.Length);
                foreach (UbiProperty property in uniqueIndex.Properties)
                {
                    // A property shared by several indices is stored once, and all of them point
                    // to the same offset.
                    int index = propertiesToDistribute.IndexOf(property);
                    if (index < 0)
                    {
                        propertiesToDistribute.Add(property);
                        index = propertiesToDistribute.Count - 1;
                    }
                    offsetsForIndex.Add(index);
                }
                _offsetsOfDistributedPropertiesByUniqueIndex[uniqueIndex] = offsetsForIndex.ToArray();
            }

            _distributedProperties = propertiesToDistribute.ToArray();
        }

        /// <summary>
        /// Value access, with uniqueIndex offsets
        /// </summary>
        internal object[] GetValuesFromDistributedInfoItem(DistributedVersionInfo.InfoItem infoItem, UbiIndex uniqueIndex)
        {
            // uniqueIndex must be one of the keys registered by BuildListOfPropertiesToDistribute;
            // any other index makes the dictionary lookup throw KeyNotFoundException. Values come
            // out in the index's property order.
            var offsets = _offsetsOfDistributedPropertiesByUniqueIndex[uniqueIndex];
            var values = new object[offsets.Length];
            for (int i = 0; i < offsets.Length; i++)
            {
                values[i] = infoItem.AllValues[offsets[i]];
            }
            return values;
        }

        /// <summary>
        /// Uses the same tag format that WriteDistributedVersionInfo attaches to version records.
        /// </summary>
        public static string[] BuildDataCacheTags(string factoryName)
        {
            return new string[] { "F:" + factoryName };
        }

        //////////////////////////////////////////////////////
        #region AF Sync
        //////////////////////////////////////////////////////

        internal string DistributedKey
        {
            // The key is the cache name, a slash and the factory name. Version records and their
            // item fragments extend it, for example Cache/Factory, Cache/Factory/42 and
            // Cache/Factory/42/0.
            get
            {
                return this.Cache.Name + "/" + this.Factory.Name;
            }
        }

        internal string DistributedRegionName
        {
            get
            {
                return SbfAppFabricHelper.Driver.GetRegionName(this.Cache, SbfAppFabricObjectTypeEnum.ClassMap);
            }
        }

        internal bool ShouldBeDistributed
        {
            get
            {
                // Every class map reports itself as distributed.
                return true;
            }
        }

        /// <summary>
        /// The only shared per-map state is the last committed tick; nodes compare it with their
        /// own tick to decide whether to patch.
        /// </summary>
        [Serializable]
        public class DistributedInfo : ISbfAppFabricSerializationInfo
        {
            public long TransactionTick;

            internal DistributedInfo(UbiClassMap classMap)
            {
                this.TransactionTick = classMap.TransactionTick;
            }
        }

        /// <summary>
        /// Clearing the stored version handle sends the next ReadDistributedInfo through its
        /// first-read path again, including seeding the entry if it is missing.
        /// </summary>
        internal void ResetDistributedInfos()
        {
            this._currentDistributedInfoVersion = null;
            UbiLog.Info(UbiLog.LogDomains.DistributedCache, "RESET", "DistributedInfo of classmap '" + _factory.Name + "' has been reset");
        }

        /// <summary>
        /// _currentDistributedInfoVersion is the driver's handle for the last DistributedInfo read
        /// or written, and null means none yet. _lastReadDistributedInfoDateTime, in UTC, throttles
        /// remote reads; MinValue guarantees the first check is never recent.
        /// </summary>
        private object _currentDistributedInfoVersion = null;
        private System.DateTime _lastReadDistributedInfoDateTime = System.DateTime.MinValue;

        /// <summary>
        /// Keeps the version handle returned by Put, so the next GetIfNewer compares against what
        /// this node wrote.
        /// </summary>
        private void WriteDistributedInfo(DistributedInfo info)
        {
            _currentDistributedInfoVersion = SbfAppFabricHelper.Driver.Put(
                SbfAppFabricHelper.Driver.GetRegionName(Cache, SbfAppFabricObjectTypeEnum.ClassMap),
                DistributedKey, info, "UbiClassMap._writeDistributedInfo(" + info.TransactionTick + ")");
        }

        /// <summary>
        /// The first call fetches the shared entry. If none exists, it publishes this map's tick
        /// and an initial version record from tick 0, giving later readers a start for the chain.
        /// Later calls return the local tick, meaning nothing new, when a read happened within the
        /// resynchronization period and neither flag disables that check. Otherwise they fetch only
        /// a newer entry and fall back to the local tick.
        /// </summary>
        private DistributedInfo ReadDistributedInfo(bool forceResynchronization, bool skipTimestampsVerification)
        {
            if (_currentDistributedInfoVersion == null)
            {
                // first time, just get the item
                var result = SbfAppFabricHelper.Driver.Get<DistributedInfo>(
                    SbfAppFabricHelper.Driver.GetRegionName(Cache, SbfAppFabricObjectTypeEnum.ClassMap),
                    DistributedKey, out _currentDistributedInfoVersion, "UbiClassMap._readDistributedInfo (first sync)");
                if (result == null)
                {
                    // first transaction on class map !
                    result = new DistributedInfo(this);
                    this.WriteDistributedInfo(result);

                    // write initial version
                    var version = new DistributedVersionInfo();
                    version.SetClassMap(this);
                    version.FromTick = 0;
                    version.ToTick = this.TransactionTick;
                    this.WriteDistributedVersionInfo(version);
                }

                _lastReadDistributedInfoDateTime = System.DateTime.UtcNow;
                return result;
            }
            else
            {
                if (!forceResynchronization && !skipTimestampsVerification && this.WasRecentlySynchronizedWithDistributedCache())
                {
                    return new DistributedInfo(this);
                }

                _lastReadDistributedInfoDateTime = System.DateTime.UtcNow;

                var result = SbfAppFabricHelper.Driver.GetIfNewer<DistributedInfo>(
                    SbfAppFabricHelper.Driver.GetRegionName(Cache, SbfAppFabricObjectTypeEnum.ClassMap),
                    DistributedKey, ref _currentDistributedInfoVersion,
                    "UbiClassMap._readDistributedInfo(check if newer, force = " + forceResynchronization + ")");

                // A null result is treated as no change: the local tick is returned, and the
                // caller sees equal ticks and stops.
                if (result == null)
                {
                    result = new DistributedInfo(this);
                }

                return result;
            }
        }

        internal string GetDistributedKeyForVersionInfo(long toTick)
        {
            return this.DistributedKey + "/" + toTick;
        }

        /// <summary>
        /// One record per commit tick range: the header holds only FromTick and ToTick. The changed
        /// rows are stored separately as ItemsContainer fragments under keys derived from ToTick.
        /// The class map link is not serialized and must be restored with SetClassMap before items
        /// are loaded, written or looked up.
        /// </summary>
        [Serializable]
        public class DistributedVersionInfo : ISbfAppFabricSerializationInfo, ISerializable
        {
            /// <summary>
            /// FragmentId is zero-based. FragmentCount is the total and is repeated in every
            /// fragment, so fragment 0 alone tells the reader how many to fetch.
            /// </summary>
            [Serializable]
            public class ItemsContainer : ISbfAppFabricSerializationInfo
            {
                public int FragmentId;
                public int FragmentCount;
                public List<DistributedVersionInfo.InfoItem> Items;

                public ItemsContainer()
                {
                }
            }

            public long FromTick;
            public long ToTick;
            public List<InfoItem> Items { get; private set; }

            /// <summary>
            /// Makes LoadItems fetch at most once per object.
            /// </summary>
            private bool _itemsLoaded = false;

            [NonSerialized]
            private UbiClassMap _classMap = null;

            /// <summary>
            /// Built lazily by the indexer from the items present at that moment.
            /// </summary>
            private Dictionary<object, InfoItem> _infoItemsByPk;

            public DistributedVersionInfo()
            {
                this.Items = new List<InfoItem>();
            }

            /// <summary>
            /// Deserialization restores only the two ticks and starts with an empty item list,
            /// which LoadItems fills from the fragments.
            /// </summary>
            public DistributedVersionInfo(SerializationInfo info, StreamingContext context)
            {
                this.FromTick = info.GetInt64("f");
                this.ToTick = info.GetInt64("t");
                this.Items = new List<InfoItem>();
            }

            [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                info.SetType(typeof(DistributedVersionInfo));
                info.AddValue("f", this.FromTick);
                info.AddValue("t", this.ToTick);
            }

            /// <summary>
            /// Reads fragment 0 and, when it reports more, each remaining fragment in order,
            /// appending their items. Any missing fragment returns false. A single fragment's list
            /// replaces Items outright. Every loaded item then gets this record as its owner, which
            /// converts its values back through the property domain.
            /// </summary>
            public bool LoadItems()
            {
                if (_itemsLoaded) return true;
                _itemsLoaded = true;

                string distributedKey = GetDistributedKeyForItemsContainer(0);

                object version;
                var container = SbfAppFabricHelper.Driver.Get<ItemsContainer>(
                    SbfAppFabricHelper.Driver.GetRegionName(_classMap.Cache, SbfAppFabricObjectTypeEnum.ClassMapTickVersionItems),
                    distributedKey, out version,
                    "UbiClassMap.LoadItems(" + this.ToString() + ")");

                if (container == null) return false;

                int fragments = container.FragmentCount;
                if (fragments == 1)
                {
                    Items = container.Items;
                }
                else
                {
                    Items.AddRange(container.Items);

                    for (int frag = 1; frag < fragments; frag++)
                    {
                        container = SbfAppFabricHelper.Driver.Get<ItemsContainer>(
                            SbfAppFabricHelper.Driver.GetRegionName(_classMap.Cache, SbfAppFabricObjectTypeEnum.ClassMapTickVersionItems),
                            GetDistributedKeyForItemsContainer(frag), out version,
                            "UbiClassMap.LoadItems(" + this.ToString() + " - " + (frag + 1) + "/" + fragments + " )");

                        if (container == null) return false;

                        Items.AddRange(container.Items);
                    }
                }

                foreach (var item in this.Items)
                {
                    item.SetVersionInfo(this);
                }

                return true;
            }

            /// <summary>
            /// Each fragment gets the same time-to-live as the version record headers and no tags.
            /// </summary>
            private void WriteItemsContainer(ItemsContainer container)
            {
                string distributedKey = GetDistributedKeyForItemsContainer(container.FragmentId);

                SbfAppFabricHelper.Driver.Put(
                    SbfAppFabricHelper.Driver.GetRegionName(_classMap.Cache, SbfAppFabricObjectTypeEnum.ClassMapTickVersionItems),
                    distributedKey, container, new TimeSpan(0, 0, 0, 0, SbfAppFabricHelper.Driver.VersionInfosTimeToLiveInMillis), null, 
                    "UbiClassMap.WriteItems(" + this.ToString() + " - " + (container.FragmentId + 1) + " / " + container.FragmentCount + ")");
            }

            /// <summary>
            /// Splits Items into fragments of SerializationSegmentSize. For example, 2500 items
            /// with size 1000 give ceil(2.5) = 3 fragments of 1000, 1000 and 500 items, starting at
            /// 0, 1000 and 2000. Fewer items than the size are written as fragment 0 holding the
            /// list itself. Exactly the size goes through the loop and still yields one fragment.
            /// </summary>
            internal void WriteItems()
            {
                int fragmentSize = SbfAppFabricHelper.Driver.SerializationSegmentSize;
                if (Items.Count < fragmentSize)
                {
                    var container = new ItemsContainer()
                    {
                        Items = this.Items,
                        FragmentId = 0,
                        FragmentCount = 1
                    };
                    WriteItemsContainer(container);
                    return;
                }

                int fragments = (int)Math.Ceiling(1.0 * Items.Count / fragmentSize);
                
                int position = 0;
                var array = new InfoItem[Items.Count];
                Items.CopyTo(array);

                for (int i = 0; i < fragments; i++)
                {
                    var container = new ItemsContainer()
                    {
                        FragmentId = i,
                        FragmentCount = fragments
                    };

                    int length = fragmentSize;
                    // The last fragment is cut down to the items that remain.
                    if (length + position > array.Length) length = array.Length - position;

                    InfoItem[] items = new InfoItem[length];

                    Array.Copy(array, position, items, 0, length);

                    container.Items = new List<InfoItem>(items);
                    WriteItemsContainer(container);
                    position += length;
                }
            }

            internal string GetDistributedKeyForItemsContainer(int fragmentId)
            {
                // Fragment keys are the version record key followed by the fragment id.
                return _classMap.GetDistributedKeyForVersionInfo(ToTick) + "/" + fragmentId;
            }

            internal UbiClassMap GetClassMap()
            {
                return _classMap;
            }

            /// <summary>
            /// Also rebinds the items already present, which converts their values through
            /// SetVersionInfo. A freshly built record has no items yet, so only the link is set.
            /// </summary>
            internal void SetClassMap(UbiClassMap classMap)
            {
                _classMap = classMap;
                foreach(var item in Items)
                {
                    item.SetVersionInfo(this);
                }
            }

            /// <summary>
            /// Finds the item for a primary key, or returns null. The lookup dictionary is built on
            /// first use, keyed the same way as the argument; when two items share a key, the later
            /// one wins.
            /// </summary>
            public InfoItem this[Object[] primaryKeyValues]
            {
                get
                {
                    if (_infoItemsByPk == null)
                    {
                        _infoItemsByPk = new Dictionary<object, InfoItem>();
                        foreach (var item in Items)
                        {
                            var itemPk = item.GetKeysForIndex(_classMap.Factory.PrimaryKey);
                            _infoItemsByPk[ComputeKeyForInfoItem(itemPk)] = item;

                        }
                    }

                    InfoItem result;
                    if (_infoItemsByPk.TryGetValue(ComputeKeyForInfoItem(primaryKeyValues), out result))
                    {
                        return result;
                    }
                    return null;
                }
            }

            /// <summary>
            /// A single value is used as is; several are joined with ':' into a string, so [7, "A"]
            /// becomes "7:A". An empty array gives null.
            /// </summary>
            private object ComputeKeyForInfoItem(object[] primaryKeyValues)
            {
                // inspiration from UbiHashKey
                if (primaryKeyValues.Length == 0) return null;
                if (primaryKeyValues.Length == 1) return primaryKeyValues[0];
                return String.Join(":", primaryKeyValues);
            }

            public override string ToString()
            {
                // The format reads, for example, "Version ] 10, 42 ] : Factory" once a class map
                // is attached.
                string value = "Version ] " + FromTick + ", " + ToTick + " ]";
                if (_classMap != null)
                {
                    value += " : " + _classMap.Factory.Name;
                }
                return value;
            }

            /// <summary>
            /// One changed row: its modification type, the changed property indices for updates,
            /// and AllValues in _distributedProperties order. The link to the owning record is not
            /// serialized.
            /// </summary>
            [Serializable]
            public class InfoItem
            {
                public enum ModificationTypeEnum
                {
                    Creation,
                    Update,
                    Deletion
                }

                [NonSerialized]
                DistributedVersionInfo _versionInfo;

                public object[] AllValues;

                public ModificationTypeEnum ModificationType;

                public InfoItem()
                {
                }

                /// <summary>
                /// Reads every distributed property from the instance and stores it in SQL-domain
                /// form. This relies on the class map having built _distributedProperties, which
                /// happens only when the distributed cache is enabled.
                /// </summary>
                internal InfoItem(SbfContext context, DistributedVersionInfo versionInfo, UbiBaseObject instance, ModificationTypeEnum modificationType, System.Collections.BitArray updatedProperties)
                {
                    _versionInfo = versionInfo;
                    UbiClassMap classMap = _versionInfo.GetClassMap();

                    object[] values = new object[classMap._distributedProperties.Length];
                    for (int i = 0; i < classMap._distributedProperties.Length; i++) 
                    {
                        UbiProperty property = classMap._distributedProperties[i];
                        object value = instance.GetPropertyValue(context, property);
                        values[i] = property.RawDomain.SqlDomain.ConvertValue(value);
                    }
                    AllValues = values;

                    ModificationType = modificationType;
                    UpdatedProperties = updatedProperties;
                }

                /// <summary>
                /// Converts each stored value in place with the property's RawDomain converter. The
                /// conversion runs on every call, both for freshly loaded items and when
                /// SetClassMap rebinds items.
                /// </summary>
                internal void SetVersionInfo(DistributedVersionInfo versionInfo)
                {
                    _versionInfo = versionInfo;
                    UbiClassMap classMap = _versionInfo.GetClassMap();

                    for (int i = 0; i < AllValues.Length; i++)
                    {
                        UbiProperty property = classMap._distributedProperties[i];
                        AllValues[i] = property.RawDomain.ConvertValue(AllValues[i]);
                    }
                }

                /// <summary>
                /// Caches key arrays per index. Because the field is NonSerialized, its initializer
                /// does not run during binary deserialization, so it arrives null and
                /// GetKeysForIndex recreates it.
                /// </summary>
                [NonSerialized]
                private Dictionary<UbiIndex, object[]> _valuesByUniqueIndex = new Dictionary<UbiIndex, object[]>();

                public System.Collections.BitArray UpdatedProperties { get; private set; }

                /// <summary>
                /// Starts with the modification type; updates then list the set bit positions of
                /// UpdatedProperties. A dash and the values follow. A maxValuesCount of -1 prints
                /// all values; otherwise values up to index maxValuesCount are printed, so 3 shows
                /// four values before ", ...". Example: "Update(props=1, 4)-7, A, x, y, ...".
                /// </summary>
                public string FormatAsString(int maxValuesCount)
                {
                    string value = ModificationType.ToString();
                    if(ModificationType == ModificationTypeEnum.Update)
                    {
                        value += "(props=";
                        bool firstProp = true;
                        for (int i = 0; i < UpdatedProperties.Count; i++)
                        {
                            if (UpdatedProperties[i])
                            {
                                if (!firstProp)
                                {
                                    value += ", ";
                                }
                                value += i;
                                firstProp = false;
                            }
                        }
                        value += ")";
                    }
                    value += "-";
                    for (int i = 0; i < AllValues.Length; i++)
                    {
                        if (maxValuesCount != -1 && i > maxValuesCount)
                        {
                            value += ", ...";
                            break;
                        }
                        if (i > 0)
                            value += ", ";

                        value += AllValues[i]?.ToString();
                    }
                    return value;
                }

                public override string ToString()
                {
                    return FormatAsString(3);
                }

                /// <summary>
                /// Returns an index's key values, computed once per index and cached. When the
                /// cache dictionary is null, as after deserialization, it is recreated and the
                /// values are computed without a lookup.
                /// </summary>
                internal object[] GetKeysForIndex(UbiIndex uniqueIndex)
                {
                    UbiCore.Assert(uniqueIndex.IsUnique);
                    object[] result;
                    if(_valuesByUniqueIndex == null)
                    {
                        _valuesByUniqueIndex = new Dictionary<UbiIndex, object[]>();
                    }
                    else if(_valuesByUniqueIndex.TryGetValue(uniqueIndex, out result))
                    {
                        return result;
                    }
                    UbiClassMap classMap = _versionInfo.GetClassMap();
                    result = classMap.GetValuesFromDistributedInfoItem(this, uniqueIndex);

                    _valuesByUniqueIndex[uniqueIndex] = result;

                    return result;
                }
            }
        }

        /// <summary>
        /// versionInfo[0] = latest version ! => used to update the cache
        /// </summary>
        internal List<DistributedVersionInfo> ReadDistributedInfos(long fromTick, long toTick, out long unavailableVersionTick)
        {
            // Walks backwards from toTick: it reads the record ending at the requested tick, adds
            // it, and continues from that record's FromTick until reaching fromTick or below. For
            // example, fromTick 10 and toTick 30 with records (22, 30] and (10, 22] give
            // [30-record, 22-record]. A missing record returns null and reports its tick; success
            // reports -1. Equal ticks give an empty list.
            var result = new List<DistributedVersionInfo>();

            long requestedVersion = toTick;

            while (requestedVersion > fromTick)
            {
                DistributedVersionInfo info = ReadDistributedVersionInfo(requestedVersion);
                if (info == null)
                {
                    unavailableVersionTick = requestedVersion;
                    return null;
                }

                result.Add(info);

                requestedVersion = info.FromTick;
            }

            unavailableVersionTick = -1;
            return result;
        }

        /// <summary>
        /// The header is written first, then the item fragments. A reader that finds the header but
        /// not every fragment gets false from LoadItems and invalidates instead.
        /// </summary>
        private void WriteDistributedVersionInfo(DistributedVersionInfo versionInfo)
        {
            ISbfDriverForAppFabric appFabric = SbfAppFabricHelper.Driver;
            string regionName = SbfAppFabricHelper.Driver.GetRegionName(Cache, SbfAppFabricObjectTypeEnum.ClassMapTickVersion);
            string key = GetDistributedKeyForVersionInfo(versionInfo.ToTick);
            appFabric.Put(regionName, key, versionInfo, new TimeSpan(0, 0, 0, 0, SbfAppFabricHelper.Driver.VersionInfosTimeToLiveInMillis), new[] { "F:" + Factory.Name }, "UbiClassMap._writeDistributedVersionInfo(" + versionInfo + ")");

            versionInfo.WriteItems();
        }

        /// <summary>
        /// Returns null when no header exists for that tick, for example after its time-to-live ran
        /// out. Otherwise it binds the record to this map; its items are not loaded yet.
        /// </summary>
        internal DistributedVersionInfo ReadDistributedVersionInfo(long tick)
        {
            var region = SbfAppFabricHelper.Driver.GetRegionName(Cache, SbfAppFabricObjectTypeEnum.ClassMapTickVersion);
            string key = GetDistributedKeyForVersionInfo(tick);
            object version;

            var result = SbfAppFabricHelper.Driver.Get<DistributedVersionInfo>(region, key, out version, 
                "UbiClassMap.ReadDistributedVersionInfo (" + tick + ")");

            if (result != null)
            {
                result.SetClassMap(this);
            }

            return result;
        }

        /// <summary>
        /// This is the entry point for pulling other nodes' commits. It returns at once when this
        /// map's lock is already held or a remote read was recent. Otherwise it takes the class map
        /// lock, adding a distributed lock when the filter list is null, empty or names this
        /// factory. Timestamps are not checked again inside, since that check was just done here.
        /// Exceptions are logged and swallowed unless configuration asks to rethrow.
        /// </summary>
        internal void PatchFromDistributedCacheIfNeeded(bool forceResynchronization)
        {
            if(_dbSyncRoot.IsAcquired)
            {
                // this cache is opened
                // => will be resynchronized at next release
                return;
            }

            if (WasRecentlySynchronizedWithDistributedCache())
            {
                // no need for remote calls, no need for local locks !
                return;
            }

            try
            {
                if(SbfCacheConfigContainer.FilteredFactoriesWithDistributedLock == null || SbfCacheConfigContainer.FilteredFactoriesWithDistributedLock.Count == 0 || SbfCacheConfigContainer.FilteredFactoriesWithDistributedLock.Contains(_factory.Name))
                {
                    UbiLog.Info(UbiLog.LogDomains.PatchFromDistributedCache, "DISTRIBUTED_PATCH", "Classmap " + Factory.Name + " is patching WITH distributed lock");
                    using (new SbfLocker(DbSyncRoot, true))
                    {
                        PatchFromDistributedCacheIfNeededEvenWhenLocked(forceResynchronization, true);
                    }
                }
                else
                {
                    UbiLog.Info(UbiLog.LogDomains.PatchFromDistributedCache, "DISTRIBUTED_PATCH", "Classmap " + Factory.Name + " is patching WITHOUT distributed lock");
                    using (new SbfLocker(DbSyncRoot, false))
                    {
                        PatchFromDistributedCacheIfNeededEvenWhenLocked(forceResynchronization, true);
                    }
                }
            }
            catch(Exception e)
            {
                UbiLog.Info(UbiLog.LogDomains.PatchFromDistributedCache, "DISTRIBUTED_PATCH", $"Exception classMap {Factory.Name} (catched : {!SbfCacheConfigContainer.ThrowExceptionInPatchFromDistributedCache}): " + e.Message);

                if (SbfCacheConfigContainer.ThrowExceptionInPatchFromDistributedCache)
                {
                    throw;
                } 
            }
        }

        /// <summary>
        /// A read within the configured resynchronization period counts as recent.
        /// </summary>
        private bool WasRecentlySynchronizedWithDistributedCache()
        {
            double millis = (System.DateTime.UtcNow - _lastReadDistributedInfoDateTime).TotalMilliseconds;
            return millis < SbfAppFabricHelper.Driver.ClassMapResynchronizationPeriodInMillis;
        }

        /// <summary>
        /// Keeps the timestamp check, so a caller already holding the lock may still get no remote
        /// read.
        /// </summary>
        internal void PatchFromDistributedCacheIfNeededEvenWhenLocked(bool forceResynchronization)
        {
            PatchFromDistributedCacheIfNeededEvenWhenLocked(forceResynchronization, false);
        }

        /// <summary>
        /// Requires the lock and stops when the remote and local ticks are equal. Otherwise it
        /// reads the chain of version records back to the local tick and all their items. If any
        /// piece is missing, the map and its ancestors are invalidated at the remote tick instead.
        /// With everything present, index maps apply the records first, and then every touched key
        /// is dropped from the live table.
        /// </summary>
        private void PatchFromDistributedCacheIfNeededEvenWhenLocked(bool forceResynchronization, bool skipTimestampsVerification)
        {
            CheckLockIsAcquired();

            var remoteInfo = ReadDistributedInfo(forceResynchronization, skipTimestampsVerification);

            if (remoteInfo.TransactionTick == this._transactionTick) return;

            // Try to update delta locally
            long unavailableVersionTick = -1;

            var versionInfos = ReadDistributedInfos(_transactionTick, remoteInfo.TransactionTick, out unavailableVersionTick);
            if (unavailableVersionTick != -1)
            {
                // if any of patches was not found => invalidate all

                // memory update / cache
                InvalidateAll(remoteInfo.TransactionTick);

                UbiLog.Info(UbiLog.LogDomains.ClassMaps, "DISTRIBUTED_PATCH", "Classmap " + Factory.Name + " has been invalidated (version " + unavailableVersionTick + " was missing)");
                return;
            }

            foreach (var info in versionInfos)
            {
                if (!info.LoadItems())
                {
                    // if any of patches was not found => invalidate all

                    // memory update / cache
                    InvalidateAll(remoteInfo.TransactionTick);
                    UbiLog.Info(UbiLog.LogDomains.ClassMaps, "DISTRIBUTED_PATCH", "Classmap " + Factory.Name + " has been invalidated (items for " + info + " were missing)");
                    return;
                }
            }

            SbfDateTimeStack stack = new SbfDateTimeStack();
            List<object> impactedObjects = new List<object>();
            // First pass : update index maps
            foreach (UbiIndexMap indexMap in _indexMaps.Values)
            {
                indexMap.ApplyVersionInfos(versionInfos, stack, impactedObjects);
            }

            // Second pass : do cleanups, etc...
            foreach (DistributedVersionInfo info in versionInfos)
            {
                foreach (var item in info.Items)
                {
                    object[] primaryKeyValues = item.GetKeysForIndex(Factory.PrimaryKey);
                    object key = UbiHashKey.Make(primaryKeyValues);
                    _liveInstances.Remove(key);
                }
            }

            stack.AddStep();
            // updated class maps
            UbiLog.Info(UbiLog.LogDomains.ClassMaps, "DISTRIBUTED_PATCH", "Classmap " + Factory.Name + " has been patched (" + this._transactionTick + " -> " + remoteInfo.TransactionTick + "), duration = " + stack.WholeDurationInMillis + " ms, cache = " + Cache.LastCommitTick);
            // Both ticks jump to the remote tick and the row count becomes unknown. Parent maps
            // are not advanced here, unlike in UnsyncFinishCommit.
            _firstTransactionTick = remoteInfo.TransactionTick;
            this._transactionTick = remoteInfo.TransactionTick;

            UbiLog.Info(UbiLog.LogDomains.ClassMaps, "DISTRIBUTED_PATCH", "RowCount(" + Factory.Name + ") has been invalidated, tick = " + this._transactionTick);
            this._rowCountTick = -1;
        }

        /// <summary>
        /// The explicit interface members forward to the internal properties above or to the owning
        /// cache.
        /// </summary>
        string Valdera.Kernel.Meta.AppFabric.ISbfAppFabricDistributable.DistributedKey
        {
            get
            {
                return this.DistributedKey;
            }
        }

        string Valdera.Kernel.Meta.AppFabric.ISbfAppFabricDistributable.DistributedRegionName
        {
            get
            {
                return this.DistributedRegionName;
            }
        }

        string Valdera.Kernel.Meta.AppFabric.ISbfAppFabricLockable.LockCacheName
        {
            get
            {
                return Cache.Name;
            }
        }

        string Valdera.Kernel.Meta.AppFabric.ISbfAppFabricLockable.LockDistributedKey
        {
            get
            {
                return DistributedKey;
            }
        }

        bool Valdera.Kernel.Meta.AppFabric.ISbfAppFabricLockable.UseDistributedCache
        {
            get
            {
                return Cache.UseDistributedCache;
            }
        }

        bool Valdera.Kernel.Meta.AppFabric.ISbfAppFabricLockable.ShouldSetDistributedLock
        {
            get
            {
                return Cache.ShouldSetDistributedLock;
            }
        }

        /// <summary>
        /// Acquiring the distributed lock needs no extra step for a class map.
        /// </summary>
        void Valdera.Kernel.Meta.AppFabric.ISbfAppFabricLockable.OnDistributedLockAcquired()
        {
        }

        bool Valdera.Kernel.Meta.AppFabric.ISbfAppFabricDistributable.ShouldBeDistributed
        {
            get
            {
                return this.ShouldBeDistributed;
            }
        }

        #endregion

        /// <summary>
        /// Forwards the statistics reset to every index map.
        /// </summary>
        internal void ResetStats()
        {
            foreach (var idx in _indexMaps.Values)
            {
                ((UbiIndexMap)idx).ResetStats();
            }
        }

        //////////////////////////////////////////////////////
        #region Patcher
        //////////////////////////////////////////////////////

        internal bool UseFactoryPatcher
        {
            get
            {
                // Reading this property resolves the patcher on first use.
                return FactoryPatcher != null;
            }
        }

        /// <summary>
        /// _initFactoryPatcher records that resolution was attempted, so a null patcher is not
        /// looked up again. InvalidateAll clears both fields to force a new lookup.
        /// </summary>
        bool _initFactoryPatcher = false;
        ISbfFactoryPatcher _factoryPatcher = null;

        internal ISbfFactoryPatcher FactoryPatcher
        {
            // Resolved once. Only factories allowed to have a patcher ask the service container,
            // and a missing service leaves the patcher null.
            get
            {
                if(!_initFactoryPatcher)
                {
                    _initFactoryPatcher = true;
                    if(Factory.CanHaveFactoryPatcher)
                    {
                        var service = SbfServiceContainer.Instance.GetService<ISbfFactoryPatcherService>();
                        _factoryPatcher = service?.GetPatcher(_cache.RootObject, _factory);
                    }
                }
                return _factoryPatcher;
            }
        }

        #endregion
    }
}
