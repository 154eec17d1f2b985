/*
 * Tracks, for one object builder, its private clones of cached objects and the inserts, updates
 * and deletes made on them, and answers index queries as that builder sees the data. Clone copies
 * an instance, or the nearest non-isolated parent scope's copy, into _clones under its local key.
 * TrackObjectImplementation then moves objects through their transaction states and records them
 * in ordered, set and per-factory modification collections. Nested scopes merge back through
 * UpdateFromNestedMappingContext, and queries patch collections by replaying each pending scope's
 * ComputeCollection. Client transactions also keep stamps and per-factory counts, which CommitHook
 * writes out, and SyncCheckDistributedConflicts checks modifications against versions in the
 * distributed cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

using Valdera.Kernel.Sql;
using Valdera.Kernel.Sql.MonitorService;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Diagnostics.MonitorService;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Security;
using Valdera.Kernel.Meta.Marker;
using Valdera.Kernel.DateTime;


namespace Valdera.Kernel.Meta {
	/// <summary>
	/// The debugger shows the number taken from the static counter and ModifiedObjectsCount, which
	/// reads 0 when tracking is off.
	/// </summary>
	[DebuggerDisplay("CacheMappingContext #{_id}, {ModifiedObjectsCount} modifications")]
	public sealed class UbiCacheMappingContext : UbiBaseMappingContext
	{
		/// <summary>
		/// When trackModified is false the four modification collections stay null.
		/// TrackObjectImplementation tests _modifiedObjects for null and then skips its whole
		/// state-transition switch, applying the requested state directly.
		/// </summary>
		internal UbiCacheMappingContext(UbiCache cache, UbiObjectBuilder builder, bool trackModified)
			: base(builder)
		{
			// _nextId is static and shared by every instance, so each context takes the next
			// number from one counter.
			_id = _nextId++;
			_cache = cache;
			_clones = new UbiHashtable();
			if (trackModified) {
				_modifiedObjects = new UbiArrayList();
				_unorderedModifiedObjects = new HashSet<UbiBaseObject>();
				_modifiedObjectsByFactory = new Dictionary<UbiBaseObject.Factory, List<UbiBaseObject>>();
				_modifiedPropertiesByFactory = new Dictionary<UbiBaseObject.Factory, BitArray>();
			} else {
				_modifiedObjects = null;
				_unorderedModifiedObjects = null;
				_modifiedObjectsByFactory = null;
				_modifiedPropertiesByFactory = null;
			}
			_cachedCollections = new UbiHashtable();
			// The commit tick is captured only when the distributed cache is used; otherwise
			// _transactionTickAtInit keeps its initial 0. SyncCheckDistributedConflicts walks
			// versions from a class map's current tick back down to this value.
			if (cache.UseDistributedCache) {
				_transactionTickAtInit = cache.LastCommitTick;
			}
		}

		/// <summary>
		/// Creates the client-tracking tables lazily. _perClassInfos doubles as the flag, so both
		/// tables are created together once, on the first read of _needClientTracking that finds a
		/// client transaction.
		/// </summary>
		private void EnsureInit()
		{
			if (_perClassInfos != null) {
				return;
			}
			_perClassInfos = new UbiHashtable();
			_deletedObjs = new UbiHashtable();
		}

		/// <summary>
		/// Under client tracking, stamps the inserted object and counts it as inserted. A deleted
		/// object with the same primary key is looked for first in the class map, then in this
		/// context's _deletedObjs. If one is found, the insertion becomes an update that replaces
		/// it, and the key leaves _deletedObjs. Example: deleting and then re-inserting key 42 in
		/// one transaction leaves one Updated object, with both _deletedCount and _insertedCount
		/// raised by one.
		/// </summary>
		private UbiBaseObject TrackClientInsertion(UbiBaseObject velnefenInstance, UbiBaseObject.StateEnum state)
		{
			if (!_needClientTracking) {
				return velnefenInstance;
			}
			UbiClassMap classMap = velnefenInstance.Cache.GetClassMap(velnefenInstance.GetFactory());
			object key = velnefenInstance.VelnefenContext.PrimaryKey;
			UbiBaseObject deleted = classMap.VelnefenGetDeletedObj(key);
			if (deleted == null) {
				deleted = (UbiBaseObject)_deletedObjs[key];
			}
			// The modification stamp and the insert count are applied before the deleted check, so
			// both branches below get them.
			SetModificationStamp(velnefenInstance, Builder.SourceScope.ReplicationStamp);
			GetPerClassInfo(velnefenInstance)._insertedCount++;
			if (deleted == null) {
				// An existing creation stamp is kept; only a missing one is filled from the
				// replication stamp.
				if (velnefenInstance.CreationTimestamp == null) {
					SetCreationStamp(velnefenInstance, Builder.SourceScope.ReplicationStamp);
				}
				velnefenInstance.VelnefenContext.TransactionState = UbiBaseObject.StateEnum.Inserted;
				return velnefenInstance;
			}
			// object has been deleted in the same transaction
			UbiTimestamp myStamp = Builder.SourceScope.ClientTransactionHelper.GetServerStamp(velnefenInstance.GetFactory());
			velnefenInstance.VelnefenContext.ReplacedDeletedInstance = deleted;
			// One second before the server stamp puts the creation before myStamp. A later
			// TrackClientDeletion of this object therefore finds creationStamp.CompareTo(myStamp)
			// <= 0 and registers the deletion.
			SetCreationStamp(velnefenInstance, myStamp.MinusMillis(1000));
			velnefenInstance.VelnefenContext.TransactionState = UbiBaseObject.StateEnum.Updated;
			_deletedObjs.Remove(key);
			return velnefenInstance;
		}

		/// <summary>
		/// Returns the requested state unchanged when there is no client tracking, or when the
		/// object was created after the server stamp for its factory. Otherwise it pushes the
		/// creation stamp to LongAgo, stamps the modification, stores the object in _deletedObjs by
		/// primary key, counts it and returns null. TrackObjectImplementation reads that null as
		/// leaving the state and the modified collections untouched.
		/// </summary>
		private UbiBaseObject.StateEnum? TrackClientDeletion(UbiBaseObject velnefenInstance, UbiBaseObject.StateEnum state)
		{
			if (!_needClientTracking) {
				return state;
			}
			UbiTimestamp creationStamp = velnefenInstance.CreationTimestamp;
			UbiTimestamp myStamp = Builder.SourceScope.ClientTransactionHelper.GetServerStamp(velnefenInstance.GetFactory());
			if (creationStamp.CompareTo(myStamp) > 0) {
				// if the object has been inserted after the last extraction, don't register the deletion
				return state;
			}
			UbiBaseObject.StateEnum prevState = velnefenInstance.VelnefenContext.TransactionState;
			SetCreationStamp(velnefenInstance, UbiTimestamp.LongAgo);
			SetModificationStamp(velnefenInstance, Builder.SourceScope.ReplicationStamp);
			_deletedObjs[velnefenInstance.VelnefenContext.PrimaryKey] = velnefenInstance;
			GetPerClassInfo(velnefenInstance)._deletedCount++;
			return null;
		}

		/// <summary>
		/// Dispatches on the current state: Inserted and Updated objects get client stamps and
		/// counts, and every other state returns the instance as is. Each branch returns the same
		/// instance it was given.
		/// </summary>
		internal UbiBaseObject TrackClientObject(UbiBaseObject velnefenInstance)
		{
			// client replication object actions
			UbiBaseObject.StateEnum bizState = velnefenInstance.VelnefenContext.TransactionState;
			switch (bizState) {
				case UbiBaseObject.StateEnum.Inserted:
					return TrackClientInsertion(velnefenInstance, bizState);
				case UbiBaseObject.StateEnum.Updated:
					return TrackClientUpdate(velnefenInstance, bizState);
			}
			return velnefenInstance;
		}

		/// <summary>
		/// Stamps and counts only under client tracking; the instance comes back unchanged either
		/// way.
		/// </summary>
		private UbiBaseObject TrackClientUpdate(UbiBaseObject velnefenInstance, UbiBaseObject.StateEnum state)
		{
			if (this._needClientTracking) {
				SetModificationStamp(velnefenInstance, Builder.SourceScope.ReplicationStamp);
				GetPerClassInfo(velnefenInstance)._updatedCount++;
			}
			return velnefenInstance;
		}

		/// <summary>
		/// True only when a builder exists, it has a source scope, and that scope is a client
		/// transaction. Reading it calls EnsureInit as a side effect, which is what creates
		/// _perClassInfos and _deletedObjs before GetPerClassInfo or CommitHook use them.
		/// </summary>
		private bool _needClientTracking {
			get {
				if (Builder!=null) {

					if (Builder.SourceScope!=null) {
						if (Builder.SourceScope.IsClientTransaction) {
							EnsureInit();
							return true;
						}
					}
				}
				return false;
			}
		}

		/// <summary>
		/// The cast throws if the base parent is a different kind of mapping context.
		/// </summary>
		internal UbiCacheMappingContext ParentMappingContext
		{
			get { return (UbiCacheMappingContext) base.ParentMappingContext; }
		}

		public override int ModifiedObjectsCount
		{
			get
			{
				if (_modifiedObjects == null) {
					return 0;
				}
				return _modifiedObjects.Count;
			}
		}

		/// <summary>
		/// Resolves the factory by the interface's remote name in the cache's world and creates an
		/// instance for the cache's main manager. The instance is then bound to this context's
		/// builder, and the explicit cast throws if the domain found is not a factory.
		/// </summary>
		public override UbiTransactable CreateObject(UbiInterface interf)
		{
			UbiBaseObject.Factory factory = (UbiBaseObject.Factory) _cache.World.FindDomainByRemoteName(interf.Name);
			UbiBaseObject obj = factory.NewInstance(_cache.MainManager);
			obj.Init(_cache, Builder);
			return obj;
		}

		/// <summary>
		/// Manager and root objects are returned as they are. Every other object resolves to the
		/// clone registered in _clones for its local key.
		/// </summary>
		internal override UbiTransactable LookupEditClone(SbfContext context, UbiTransactable transactable)
		{
			UbiBaseObject velnefenInstance = (UbiBaseObject)transactable;
			UbiBaseObject.Factory factory = velnefenInstance.GetFactory();
			if (factory.IsManager || factory.IsRoot) {
				return velnefenInstance;
			}
			return LookupClone(context, velnefenInstance);
		}

		public override UbiTransactable CloneForEdit(UbiTransactable objToClone)
		{
			// The short-lived context only serves this clone and is disposed right after it; the
			// clone is always made for edit.
			using (SbfContext context = SbfContext.FromLazyScopeEvaluator()) {
				return Clone(context, objToClone, true);
			}
		}

		internal override UbiTransactable CloneForEdit(SbfContext context, UbiTransactable objToClone)
		{
			return Clone(context, objToClone, true);
		}

		/// <summary>
		/// After normal insertion tracking, moves obj in _modifiedObjects so it sits just before
		/// nextObj. That list order is the order RunPostChecks and ValidateSlaveObjects follow.
		/// Example: with [A, B, obj] and nextObj A, the result is [obj, A, B]. nextObj must already
		/// be tracked, as the assertion requires.
		/// </summary>
		public override void Add(UbiTransactable obj, UbiTransactable nextObj)
		{
			Add(((UbiBaseObject)obj));
			if (nextObj!=null) {
				// obj is removed before IndexOf so the position of nextObj is computed without obj
				// in the list.
				_modifiedObjects.Remove(obj);
				int pos = _modifiedObjects.IndexOf(nextObj);
				UbiCore.Assert(pos>=0);
				_modifiedObjects.Insert(pos, obj);
			}

		}

		/// <summary>
		/// Only instances bound to an object builder can be updated; others raise an exception
		/// asking for a clone first. Only UpToDate objects move to Updated, so calling this on
		/// inserted or already updated objects changes nothing.
		/// </summary>
		public override void Update(UbiTransactable obj)
		{
			UbiBaseObject velnefenInstance = (UbiBaseObject)obj;
			velnefenInstance.AssertVelnefenLayer();
			UbiBaseObject.VelnefenContextClass objMgr = velnefenInstance.VelnefenContext;
			if (objMgr.ObjectBuilder==null) {
				throw new UbiException("invalid attempt to update cached object, you should clone it first");
			}
			if (objMgr.TransactionState==UbiBaseObject.StateEnum.UpToDate) {
				TrackObject(velnefenInstance, UbiBaseObject.StateEnum.Updated);
			}
		}

		internal override void Delete(SbfContext context, UbiTransactable transactable, UbiTransactable nextTransactable, SbfBulkDeleteInfos bulkDelete, bool skipHistoryManagement)
		{
			// Same reordering as Add with a next object: after the delete is tracked, transactable
			// is moved to sit just before nextTransactable.
			Delete(context, transactable, bulkDelete, skipHistoryManagement);
			if (nextTransactable!=null) {
				_modifiedObjects.Remove(transactable);
				int pos = _modifiedObjects.IndexOf(nextTransactable);
				UbiCore.Assert(pos>=0);
				_modifiedObjects.Insert(pos, transactable);
			}
		}

		/// <summary>
		/// Checks this transaction's modifications against changes other servers committed to the
		/// distributed cache. Stage one patches the class map of each modified factory. Stage two,
		/// per map, gathers the version infos between the tick captured at construction and the
		/// map's current tick. It then inspects each modified object's primary key in the versions
		/// newer than the object's own tick. Problems go into errors, and a missing or unloadable
		/// version ends the whole check at once.
		/// </summary>
		internal void SyncCheckDistributedConflicts(UbiErrorContainer errors)
		{
			// The lock checks run only when VerifySynchronization is on: one on the cache before
			// the loop, then one on each class map.
			if (SbfCacheConfigContainer.VerifySynchronization) {
				_cache.CheckLockIsNotAcquired();
			}
			// first stage : update the class maps
			List<UbiClassMap> ckms = new List<UbiClassMap>();
			foreach (UbiBaseObject.Factory factory in _modifiedObjectsByFactory.Keys)
			{
				UbiClassMap ckm = _cache.GetClassMap(factory);
				if (SbfCacheConfigContainer.VerifySynchronization) {
					ckm.CheckLockIsAcquired();
				}
				ckm.PatchFromDistributedCacheIfNeededEvenWhenLocked(true);
				ckms.Add(ckm);
			}

			// second stage
			foreach (UbiClassMap ckm in ckms) {
				List<UbiBaseObject> modifiedObjs = _modifiedObjectsByFactory[ckm.Factory];

				long localTick = ckm.TransactionTick;
				long initTick = _transactionTickAtInit;
				// Equal ticks mean no version of this class was committed since the context was
				// created, so there is nothing to compare.
				if (initTick==localTick) {
					continue;
				}

				long t = localTick;
				SortedDictionary<long, UbiClassMap.DistributedVersionInfo> infosToCheck = new SortedDictionary<long, UbiClassMap.DistributedVersionInfo>();
				// Walks back along the version chain through FromTick. Example: init 10 and local
				// 15, with versions 15 (from 12) and 12 (from 10), collects ticks 12 and 15 and
				// stops at 10. A missing link adds one error and abandons the check.
				for (;t>initTick;) {
					UbiClassMap.DistributedVersionInfo info;
					info = ckm.ReadDistributedVersionInfo(t);
					if (info==null) {
						errors.AddError(null, (string)null, "Not all the versions are available in the distributed cache (at least version "+ckm.Factory.Name+"."+t+" is missing)");
						return;
					}
					infosToCheck[t] = info;
					t = info.FromTick;
				}

				// check if all the infos are ok
				foreach(UbiClassMap.DistributedVersionInfo info in infosToCheck.Values) {
					// Every collected version must load its items before any object is compared;
					// the first failure adds an error and abandons the check.
					if (!info.LoadItems()) {
						errors.AddError(null, (string)null, "Could not synchronize version '"+ckm.Factory.Name+"."+info+"' with the distributed cache ... infos are missing");
						return;
					}
				}

				// check it there are some conflict
				foreach(UbiBaseObject obj in modifiedObjs) {
					object[] pkValues = obj.VelnefenContext.PrimaryKeyValues;

					long objMaxTick;
					// objMaxTick is the tick the object's state is based on. Created and inserted
					// objects are compared with every version since the context began, while
					// updated and deleted ones only with versions after the tick recorded on the
					// object. Objects in any other state are skipped.
					switch(obj.VelnefenContext.TransactionState) {
						case UbiBaseObject.StateEnum.Created:
						case UbiBaseObject.StateEnum.Inserted:
							objMaxTick = initTick;
							break;
						case UbiBaseObject.StateEnum.Updated:
						case UbiBaseObject.StateEnum.Deleted:
							objMaxTick = obj.VelnefenContext.TransactionTick;
							break;
						default:
							continue;
					}

					t = localTick;
					List<UbiProperty> updatedProperties = new List<UbiProperty>();
					// Visits versions from newest down to objMaxTick. Every tick reached must be
					// one of those gathered above, which holds while objMaxTick is not below
					// initTick.
					for (;t>objMaxTick;) {
						UbiClassMap.DistributedVersionInfo info = infosToCheck[t];
						t = info.FromTick;

						UbiClassMap.DistributedVersionInfo.InfoItem item;
						item = info[pkValues];
						if (item!=null) {
							// A remote creation clashes only with this transaction's own creation
							// or insertion of the same key. A remote deletion is always reported,
							// and a remote update gathers the properties changed on both sides.
							if (item.ModificationType==UbiClassMap.DistributedVersionInfo.InfoItem.ModificationTypeEnum.Creation) {
								if (obj.VelnefenContext.TransactionState==UbiBaseObject.StateEnum.Created
									||
									obj.VelnefenContext.TransactionState==UbiBaseObject.StateEnum.Inserted) {
									errors.AddError(obj, (string)null, "An instance with the same PK has already been created by another server");
								}
							} else if (item.ModificationType==UbiClassMap.DistributedVersionInfo.InfoItem.ModificationTypeEnum.Update) {
								UbiTransactionScope currentScope = this.Builder.SourceContext.Scope;
								// Intersects this transaction's modified-property flags with the
								// version's UpdatedProperties bit by bit. Example: local bits set
								// at 1 and 2 and remote bits at 2 and 3 add only property 2, once
								// even if several versions share it.
								BitArray modFlags = obj.VelnefenContext.GetModifiedPropertiesIndices(currentScope, _cache.ConnectionInfo.Dialect);
								for(int i=0; i<modFlags.Count;i++) {
									if (modFlags[i] && item.UpdatedProperties[i]) {
										UbiProperty prop = ckm.Factory.GetPropertyByIndex(i);
										if (!updatedProperties.Contains(prop)) {
											updatedProperties.Add(prop);
										}
									}
								}
							} else if (item.ModificationType==UbiClassMap.DistributedVersionInfo.InfoItem.ModificationTypeEnum.Deletion) {
								errors.AddError(obj, (string)null, "This instance has been deleted by another server");
							}
						}
					}
					// Overlapping properties are not yet an error. The row is reread from the
					// database by primary key, bypassing instance and query caches and limited to
					// one result. Only properties whose database value differs from this object's
					// value are reported.
					if (updatedProperties.Count>0) {
						UbiIndex fastPkIndex = obj.GetFactory().PrimaryKey;
						List<UbiProperty> propsToLoad = new List<UbiProperty>();
						// The primary-key properties come first, followed by the overlapping
						// properties that are not already in the list.
						propsToLoad.AddRange(fastPkIndex.Properties);
						foreach(UbiProperty up in updatedProperties) {
							if (propsToLoad.Contains(up)==false) {
								propsToLoad.Add(up);
							}
						}

						UbiCollection coln;
						using (SbfContext context = SbfContext.FromMainManager(obj.MainManager)) {
							SbfQueryContext qctx = context.QueryContext.SetMainFactory(obj.GetFactory()).SetPropertiesToQuery(propsToLoad.ToArray()).SetIndexToQuery(fastPkIndex).SetValuesForIndex(obj.VelnefenContext.PrimaryKeyValues);
							qctx = qctx.SetQueryTarget(SbfQueryContext.QueryTargetEnum.Database)
														 .SetUseInstanceCache(false)
														 .SetUseQueryCache(false);
							qctx = qctx.SetPatchCollection(false);
							qctx = qctx.SetMaxResultCount(1);
							coln = qctx.Query();
						}
						if (coln.Count==0) {
							errors.AddError(obj, (string)null, "The instance has been updated on another server but could not be refreshed from the database");
						} else {
							UbiBaseObject dbInstance = (UbiBaseObject)coln[0];
							foreach (UbiProperty up in updatedProperties) {
								object origVal = obj.VelnefenContext.ReadBasicValue(up);
								object newVal = dbInstance.VelnefenContext.ReadBasicValue(up);
								// At the first differing property, one error is added, and the
								// cached instance is patched from the database row with all
								// overlapping properties. The conflict is then logged, and the
								// break stops further comparisons for this object in this class
								// map.
								if (up.RawDomain.CompareValues(newVal, origVal)!=0) {
									errors.AddError(obj, up, "The property '"+up+"' of the instance '"+obj+"' has already been updated by another server");
									obj.VelnefenContext.CurrentInCache.VelnefenContext.PatchFromDbInstance(dbInstance.VelnefenContext, updatedProperties.ToArray());
									string msg = "The instance '"+obj+"' has been refreshed from the database (tick was "+objMaxTick+", refreshed to "+localTick+")";
									UbiLog.Info("DISTRIBUTED_CONFLICT", msg);
									break;
								}
							}
						}
					}

				}
			}
		}

		/// <summary>
		/// Returns the field itself, so callers see later changes; it is null when tracking is off.
		/// </summary>
		public override System.Collections.ICollection ModifiedObjects
		{
			get { return _modifiedObjects; }
		}

		internal Dictionary<UbiBaseObject.Factory, List<UbiBaseObject>> ModifiedObjectsByFactory
		{
			get { return _modifiedObjectsByFactory; }
		}

		/// <summary>
		/// Returns the flags gathered for the factory, or null when none of its properties was
		/// tracked.
		/// </summary>
		internal BitArray GetModifiedProperties(UbiBaseObject.Factory factory)
		{
			BitArray ret = null;
			_modifiedPropertiesByFactory.TryGetValue(factory, out ret);
			return ret;
		}

		/// <summary>
		/// Volatile properties are never recorded. The array has one bit per factory property,
		/// indexed by ValueOffset; for example, a factory with 5 properties and an offset of 3 sets
		/// bit 3 of a 5-bit array.
		/// </summary>
		internal void TrackModifiedProperty(UbiBaseObject.Factory factory, UbiProperty prop)
		{
			BitArray modFlags = null;
			if (prop.IsVolatile) {
				return;
			}
			if (_modifiedPropertiesByFactory.TryGetValue(factory, out modFlags)==false) {
				modFlags = new BitArray(factory.Properties.Length, false);
				_modifiedPropertiesByFactory.Add(factory, modFlags);
			}
			modFlags.Set(prop.ValueOffset, true);
		}

		/// <summary>
		/// ORs src into the factory's flags, so bits already set stay set; src must not be longer
		/// than the factory's property count.
		/// </summary>
		internal void TrackModifiedProperties(UbiBaseObject.Factory factory, BitArray src)
		{
			BitArray modFlags = null;
			if (_modifiedPropertiesByFactory.TryGetValue(factory, out modFlags)==false) {
				modFlags = new BitArray(factory.Properties.Length, false);
				_modifiedPropertiesByFactory.Add(factory, modFlags);
			}
			for(int i=0; i<src.Length;i++) {
				if (src[i]) {
					modFlags[i] = true;
				}
			}
		}

		/// <summary>
		/// Returns null at once when there is no primary object. Otherwise only the primary object
		/// is validated: if the errors are not accepted the result is null, and if they are, the
		/// whole builder goes to the main manager for processing.
		/// </summary>
		public override UbiTransactable Submit(UbiErrorContainer errorContainer, bool acceptWarnings)
		{
			UbiBaseObject velnefenInstance = (UbiBaseObject)PrimaryObject;
			if (velnefenInstance==null) {
				return velnefenInstance;
			}
			velnefenInstance.Validate(null, errorContainer);
			if (!errorContainer.IsAccepted(acceptWarnings)) {
				return null;
			}
			return velnefenInstance.MainManager.ProcessObjectBuilder(Builder, errorContainer, acceptWarnings);
		}

		internal IList ModifiedObjectsAsList
		{
			get { return _modifiedObjects; }
		}

		/// <summary>
		/// Nested contexts made through this override always track modifications, whatever flag
		/// this one was built with.
		/// </summary>
		protected override UbiBaseMappingContext CreateMappingContext(UbiObjectBuilder builder)
		{
			UbiBaseMappingContext mappingContext = new UbiCacheMappingContext(_cache, builder, true);
			return mappingContext;
		}

		internal override UbiBaseMappingContext Clone(UbiObjectBuilder builder)
		{
			UbiCacheMappingContext clone = (UbiCacheMappingContext)base.Clone(builder);
			return clone;
		}

		/// <summary>
		/// Folds a nested scope's changes into this context. Ticks and modified factories are
		/// copied first, then each nested modified object is either merged into this context's
		/// existing clone or adopted as this context's own clone. Forgotten objects are skipped. In
		/// isolated mode, inserted objects and deleted objects with no local clone are skipped too.
		/// One SbfContext is made from the first object's main manager and disposed at the end.
		/// </summary>
		internal override void UpdateFromNestedMappingContext(UbiBaseMappingContext nestedMappingCtx, bool isolatedMode)
		{
			UbiCacheMappingContext nestedCtx = (UbiCacheMappingContext) nestedMappingCtx;
			// The nested tick overwrites this context's tick rather than being combined with it,
			// and each nested factory entry replaces any entry for the same factory.
			_lastModificationTick = nestedCtx._lastModificationTick;
			foreach(KeyValuePair<UbiBaseObject.Factory, long> kvp in nestedCtx._modifiedFactories) {
				_modifiedFactories[kvp.Key] = kvp.Value;
			}
			SbfContext context = null;
			foreach(UbiBaseObject nestedObj in nestedCtx._modifiedObjects) {
				if (context==null) {
					context = SbfContext.FromMainManager(nestedObj.MainManager);
				}
				UbiBaseObject.VelnefenContextClass bsLocalObj = nestedObj.VelnefenContext;
				if (bsLocalObj.TransactionState==UbiBaseObject.StateEnum.Forgotten) {
					continue;
				}
				UbiBaseObject selfObj = LookupClone(context, nestedObj);
				if (isolatedMode
					&& (bsLocalObj.TransactionState==UbiBaseObject.StateEnum.Inserted
							||(bsLocalObj.TransactionState==UbiBaseObject.StateEnum.Deleted
									&& selfObj==null)
							)
					) {
					// already done at db commit time
					continue;
				}
				// Property flags are carried over only for updated objects and are merged for the
				// whole factory, not per object.
				if (bsLocalObj.TransactionState==UbiBaseObject.StateEnum.Updated) {
					// transfert the modified properties flags
					BitArray nestedFlags = null;
					if (nestedCtx._modifiedPropertiesByFactory.TryGetValue(nestedObj.GetFactory(), out nestedFlags)) {
						TrackModifiedProperties(nestedObj.GetFactory(), nestedFlags);
					}
				}
				if (nestedObj.IsNew) {
					// transfert the objectBuilder : may be set by insertion with clear relation
					bsLocalObj.SetObjectBuilder(Builder);
				}
				// An existing local clone takes the nested values and goes through the normal
				// state transition, so an invalid transition throws here. Otherwise the nested
				// object itself is registered as modified and stored in _clones under its local
				// key; it also becomes the primary object when there is none.
				if (selfObj!=null) {
					// it is needed double management in the case of table optimisation
					selfObj.VelnefenContext.CopyContextValues(nestedObj.VelnefenContext);
					this.TrackObject(context, selfObj, nestedObj.VelnefenContext.TransactionState);
				} else {
					AddModifiedObject(nestedObj);
					// transfert the objectBuilder : may be set by a clear relation
					nestedObj.VelnefenContext.SetObjectBuilder(Builder);
					_clones[bsLocalObj.GetLocalKey(context)] = nestedObj;
					if (PrimaryObject==null) {
						_firstVelnefenClone = nestedObj;
						PrimaryObject = nestedObj;
					}
				}
			}
			// The context exists only if the loop reached at least one nested object.
			if (context!=null) {
				context.Dispose();
			}
		}

		internal void RemoveFromClones(SbfContext context, UbiBaseObject velnefenInstance)
		{
			_clones.Remove(velnefenInstance.VelnefenContext.GetLocalKey(context));
		}

		internal void AddToClones(SbfContext context, UbiBaseObject velnefenInstance)
		{
			_clones[velnefenInstance.VelnefenContext.GetLocalKey(context)] = velnefenInstance;
		}

		/// <summary>
		/// Clears clones, factory marks, cached collections and the primary object. The
		/// modification collections are recreated only if they existed, so a non-tracking context
		/// stays non-tracking.
		/// </summary>
		internal void Reset()
		{
			_clones = new UbiHashtable();
			ResetModifiedFactories();
			if (_modifiedObjects!=null) {
				_modifiedObjects = new UbiArrayList();
				_unorderedModifiedObjects = new HashSet<UbiBaseObject>();
				_modifiedObjectsByFactory = new Dictionary<UbiBaseObject.Factory, List<UbiBaseObject>>();
				_modifiedPropertiesByFactory = new Dictionary<UbiBaseObject.Factory, BitArray>();
			}
			_firstVelnefenClone = null;
			PrimaryObject = null;
			_cachedCollections = new UbiHashtable();
		}

		private void AddModifiedObject(UbiBaseObject velnefenInstance)
		{
			AddModifiedKey<UbiBaseObject>(velnefenInstance, velnefenInstance.GetFactory(), _modifiedObjects, _unorderedModifiedObjects, _modifiedObjectsByFactory);
		}

		private IEnumerable<UbiBaseObject> GetReadOnlyModifiedObjectsByFactory(UbiBaseObject.Factory factory)
		{
			return GetReadOnlyModifiedObjectsByFactory<UbiBaseObject>(factory, _modifiedObjectsByFactory);
		}

		private List<UbiBaseObject> GetWritableModifiedObjectsByFactory(UbiBaseObject.Factory factory, bool createIfNotExist)
		{
			return GetWritableModifiedObjectsByFactory<UbiBaseObject>(factory, createIfNotExist, _modifiedObjectsByFactory);
		}

		internal UbiBaseObject LookupClone(SbfContext context, UbiBaseObject velnefenInstance)
		{
			// Objects without a VelnefenContextClass context give null, and so does an empty
			// _clones, before any local key is computed.
			if(!(velnefenInstance.Context is UbiBaseObject.VelnefenContextClass)) {
				return null;
			}
			if (_clones.IsEmpty) {
				return null;
			}
			return (UbiBaseObject)_clones[velnefenInstance.VelnefenContext.GetLocalKey(context)];
		}

		internal UbiBaseObject LookupClone(SbfMarker marker)
		{
			return (UbiBaseObject)_clones[marker.LocalKey];
		}

		/// <summary>
		/// Produces this builder's private copy of an instance, and objects already owned by this
		/// builder come back as they are. Otherwise parent scopes are searched, up to the first
		/// isolated one, for a copy to clone from, and the instance itself is the source when none
		/// is found. A clone already made from that source's key is reused, so each key is cloned
		/// once per context. In a real transaction the source is auto-locked before cloning, and
		/// the first clone also becomes the primary object.
		/// </summary>
		internal UbiTransactable Clone(SbfContext context, UbiTransactable objToClone, bool forEdit)
		{
			if (objToClone==null) {
				return null;
			}
			UbiBaseObject velnefenInstance = (UbiBaseObject)objToClone;
			if (velnefenInstance.IsReadOnly) {
				throw UbiCore.InternalError("Invalid attempt to clone a read-only instance");
			}
			velnefenInstance.AssertVelnefenLayer();
			UbiBaseObject.VelnefenContextClass bsLocalObj = velnefenInstance.VelnefenContext;
			UbiCore.Assert(ReferenceEquals(bsLocalObj.Cache, _cache));
			if (ReferenceEquals(bsLocalObj.ObjectBuilder, Builder)) {
				return objToClone;
			}
			UbiBaseObject fromCloneObj=null;

			// find the closest parentclone
			if(!context.CanReturnScope) {
				context.SetScope(velnefenInstance.Context.ScopeToUse);
			}

			if(context.Scope!=null) {
				// The search starts at the parent scope; this context's own clones are checked
				// after the loop, under the source's key.
				UbiTransactionScope currentScope = context.Scope.ParentScope;

				object localKey = bsLocalObj.GetLocalKey(context);
				while (currentScope!=null) {
					if (currentScope.IsIsolated) {
						break;
					}
					UbiCacheMappingContext parentMappingCtx = (UbiCacheMappingContext) (currentScope.Context.Builder.MappingContext);
					fromCloneObj = (UbiBaseObject) parentMappingCtx._clones[localKey];
					if (fromCloneObj!=null) {
						break;
					}
					currentScope = currentScope.ParentScope;
				}
			}

			if (fromCloneObj==null) {
				fromCloneObj = velnefenInstance;
			}

			// Clones are stored under the source object's local key, whether that source is a
			// parent scope's copy or the instance itself.
			object localKeyFrom = fromCloneObj.VelnefenContext.GetLocalKey(context);
			if (_clones.ContainsKey(localKeyFrom)) {
				 return (UbiBaseObject)_clones[localKeyFrom];
			}

			// lock manager
			if (Builder.IsRealTransaction) {
				Builder.AutoLock(fromCloneObj);
			}

			// make the clone in the current scope
			velnefenInstance = fromCloneObj.Clone(Builder, forEdit);
			_clones[localKeyFrom] = velnefenInstance;
			if (_firstVelnefenClone==null) {
				_firstVelnefenClone = velnefenInstance;
			}
			if (PrimaryObject==null) {
				PrimaryObject = velnefenInstance;
			}
			return velnefenInstance;
		}

		internal UbiBaseObject Clone(SbfContext context, UbiTransactable objToClone)
		{
			return (UbiBaseObject)Clone(context, objToClone, false);
		}
		// see if the request may concern a deleted object in this context

		internal UbiTransactable LookupDeletedObject(UbiBaseObject.Factory factory, object primaryKey)
		{
			// Scans this context's modified objects of the factory for a Deleted one with an equal
			// primary key. Without a list for that factory it returns null, and the cost is linear
			// in that list's length.
			List<UbiBaseObject> list = GetWritableModifiedObjectsByFactory(factory, false);
			if (list==null) {
				return null;
			}
			foreach (UbiBaseObject velnefenInstance in list) {
				UbiBaseObject.VelnefenContextClass bsLocalObj = velnefenInstance.VelnefenContext;
				// look if the request concerns a deleted object
				if (bsLocalObj.TransactionState==UbiBaseObject.StateEnum.Deleted) {
					if (ReferenceEquals(velnefenInstance.GetFactory(), factory)) {
						if (bsLocalObj.PrimaryKey.Equals(primaryKey)) {
							return velnefenInstance;
						}
					}
				}
			}
			return null;
		}

		internal void Delete(SbfContext context, UbiTransactable transactable, SbfBulkDeleteInfos bulkDelete, bool skipHistoryManagement)
		{
			UbiBaseObject velnefenInstance = (UbiBaseObject)transactable;
			// Objects of this layer return before any assertion, permission check or tracking.
			if (velnefenInstance.Layer==UbiBaseObject.LayerEnum.Azure) {
				// should not try to delete an Azure entitiy : it is automatcially deleted if it's physical part is destroyed
				return;
			}
			velnefenInstance.AssertVelnefenLayer();
			UbiBaseObject.VelnefenContextClass bsLocalObj = velnefenInstance.VelnefenContext;
			UbiBaseObject.Factory factory = velnefenInstance.GetFactory();

			// check permission and defines events
			using(UbiAccessControlGate gate = UbiAccessControlGate.GetAccessControlGate(factory)) {
				// The delete permission is demanded before anything changes. A historized object
				// whose HistoryMinTime differs from the cache's HistoryValidityTime is not
				// deleted: it only gets HistoryMaxTime set, unless skipHistoryManagement is true.
				UbiAccessControlGate.Demand(gate, (factory==null)?null:factory.DeletePermission, this);
				if(skipHistoryManagement==false && bsLocalObj.SupportsHistorization && (bsLocalObj.HistoryMinTime==bsLocalObj.Cache.HistoryValidityTime)==false) {
					bsLocalObj.HistoryMaxTime = bsLocalObj.Cache.HistoryValidityTime;
					return;
				}

				UbiBaseObject objToTrack = null;
				// Cached instances are cloned first so the deletion is tracked on this builder's
				// copy; other instances are tracked directly.
				if(bsLocalObj.IsCached) {
					// make the delete clone
					objToTrack = Clone(context, transactable);
				} else {
					objToTrack = velnefenInstance;
				}

				UbiCachePerfMonitor.IncrementDeletedCacheObjects();
				// do update modification
				TrackObject(context, objToTrack, UbiBaseObject.StateEnum.Deleted);
				if(bulkDelete!=null) {
					objToTrack.VelnefenContext.BulkDeleteAction = bulkDelete;
				}

				// Sub-objects are marked deleted immediately outside a real transaction, or when
				// the original instance's state has become Forgotten.
				if(!Builder.IsRealTransaction || bsLocalObj.TransactionState==UbiBaseObject.StateEnum.Forgotten) {
					MarkVitalDeleted(context, objToTrack);
				}
			}
		}

		private void MarkVitalDeleted(SbfContext context, UbiBaseObject velnefenInstance)
		{
			// Only acts when the cache uses SQL cascade delete.
			if (velnefenInstance.VelnefenContext.Cache.UsesSqlCascadeDelete) {
				velnefenInstance.VelnefenContext.MarkSubObjectsDeleted(context, Builder);
			}

		}

		public void Add(UbiBaseObject velnefenInstance)
		{
			// The first object added becomes both the primary object and the first clone.
			if (PrimaryObject==null) {
				PrimaryObject = velnefenInstance;
				_firstVelnefenClone = velnefenInstance;
			}
			// do update modification
			TrackObject(velnefenInstance, UbiBaseObject.StateEnum.Inserted);
			UbiErrorContainer errorContainer = new UbiErrorContainer() ;
			if (velnefenInstance.World.AutoCreateSubObjects && !Builder.IsForRemoteOperations) {
				velnefenInstance.CreateVitalSubObjects(Builder, errorContainer);
			}
			if (!errorContainer.IsAccepted(true)) {
				throw new UbiException(errorContainer.GlobalMessage);
			}
			if (!Builder.IsForRemoteOperations) {
				velnefenInstance.AfterAdd();
			}
		}

		public void CommitHook(UbiSqlConnection sqlCnx)
		{
			// Under client tracking, writes one extraction state per counted factory under the
			// replication stamp. Inserts and updates go in as one count and deletions as another;
			// example: 2 inserts, 3 updates and 1 delete give 5 and 1.
			if (_needClientTracking) {
				if (_perClassInfos==null) {
					throw new UbiException("internal error in UbiCacheMappingContext : _perClassInfos==null");
				}
				foreach (UbiBaseObject.Factory f in _perClassInfos.Keys) {
					UbiCacheMappingContext.PerClassInfo pci = (UbiCacheMappingContext.PerClassInfo)_perClassInfos[f];
					Builder.SourceScope.ClientTransactionHelper.SetTableExtractionState(sqlCnx, f.Name, Builder.SourceScope.ReplicationStamp, pci._updatedCount+pci._insertedCount, pci._deletedCount);
				}
			}
		}

		// forget the object : reset local copy state to 'Deleted'
		// doing this, transactionManager stores its own copy
		// and it is no more in the primary keys list
		private UbiBaseObject Forget(SbfContext context, UbiBaseObject velnefenInstance)
		{
			// Takes an inserted object out of tracking rather than recording a deletion. An object
			// owned by this builder is unregistered from the modified collections and _clones and
			// then marked Forgotten. Any other instance is cloned first, and the clone is marked
			// Forgotten, or Deleted when the instance is not cached; TrackObjectImplementation
			// then registers such a Deleted clone as a modification.
			bool fromWritable;
			UbiBaseObject velnefenInstanceForLocalCopy;
			UbiBaseObject.StateEnum newState = UbiBaseObject.StateEnum.Forgotten;

			if (velnefenInstance.ObjectBuilder==Builder) {
				velnefenInstanceForLocalCopy = velnefenInstance;
				fromWritable = true;
			} else {
				if (!velnefenInstance.IsCached) {
					newState = UbiBaseObject.StateEnum.Deleted;
				}
				velnefenInstanceForLocalCopy = Clone(context, velnefenInstance);
				fromWritable = false;
			}

			// remove all references to local instance
			if (fromWritable) {
				UnregisterKey<UbiBaseObject>(velnefenInstanceForLocalCopy.GetFactory(), velnefenInstanceForLocalCopy, _modifiedObjects, _unorderedModifiedObjects, _modifiedObjectsByFactory );
				_clones.Remove(velnefenInstanceForLocalCopy.VelnefenContext.GetLocalKey(context));
			}

			velnefenInstanceForLocalCopy.VelnefenContext.TransactionState = newState;
			return velnefenInstanceForLocalCopy;
		}

		internal void AddCascadeDeleted(SbfContext context, UbiBaseObject velnefenInstance)
		{
			// The table is created on the first cascade delete and is keyed by primary key for
			// IsCascadeDeleted.
			if (_cascadeDeleted==null) {
				_cascadeDeleted = new UbiHashtable();
			}
			UbiBaseObject.VelnefenContextClass bsLocalObj = velnefenInstance.VelnefenContext;
			_cascadeDeleted[bsLocalObj.PrimaryKey] = velnefenInstance;
			// An object inserted in this transaction is also forgotten rather than left in
			// tracking.
			if (bsLocalObj.TransactionState==UbiBaseObject.StateEnum.Inserted) {
				Forget(context, velnefenInstance);
			}
		}

		internal bool IsCascadeDeleted(object primKey)
		{
			return (_cascadeDeleted!=null) && (_cascadeDeleted[primKey]!=null);
		}

		public void AutoTrackUpdate(UbiBaseObject velnefenInstance, bool primKeyModified)
		{
			// Nothing is tracked when the primary key changed or auto add is off; tracking an
			// already Updated object returns early.
			if(!primKeyModified && Builder.AutoAddEnabled) {
				TrackObject(velnefenInstance, UbiBaseObject.StateEnum.Updated);
			}
		}

		internal bool HasKeyClash(UbiBaseObject obj)
		{
			// note that we cannot assume that a hascode is computed
			int keyPos = _modifiedObjects.IndexOf(obj);
			return (keyPos >= 0) && !ReferenceEquals(_modifiedObjects[keyPos], obj);
		}

		internal void TrackObject(UbiBaseObject velnefenInstance, UbiBaseObject.StateEnum state)
		{
			// Opens a context from the instance's main manager only for this call and disposes it
			// afterwards.
			using(SbfContext context = SbfContext.FromMainManager(velnefenInstance.MainManager)) {
				TrackObjectImplementation(context, velnefenInstance, state);
			}
		}

		internal void TrackObject(SbfContext context, UbiBaseObject velnefenInstance, UbiBaseObject.StateEnum state)
		{
			TrackObjectImplementation(context, velnefenInstance, state);
		}

		private void TrackObjectImplementation(SbfContext context, UbiBaseObject velnefenInstance, UbiBaseObject.StateEnum state)
		{
			// Rejects use after cleanup, cached instances on the server side, and any change to a
			// Deleted instance, and asking for the current state again does nothing. With tracking
			// on, the old state decides whether the object joins the modified collections and
			// which state it ends in. The state is written at the end only when newState is not
			// null.
			if (_closed) {
				throw UbiCore.InternalError("invalid reuse of closed object builder");
			}
			UbiBaseObject.VelnefenContextClass bsLocalObj = velnefenInstance.VelnefenContext;
			if (bsLocalObj.IsCached && UbiCore.IsServerSide) {
				throw UbiCore.InternalError("invalid object for transaction: "+velnefenInstance.GetType().FullName+" (cached objects must be cloned before being used in transactions)");
			}
			UbiBaseObject.StateEnum oldState = bsLocalObj.TransactionState;
			if (oldState==UbiBaseObject.StateEnum.Deleted) {
				throw new UbiException("Invalid attempt to change the state of a deleted instance.");
			}
			if (oldState==state) {
				return;
			}
			// Sequence values are assigned only for insertions by builders not used for remote
			// operations.
			if (state==UbiBaseObject.StateEnum.Inserted && !Builder.IsForRemoteOperations && bsLocalObj!=null) {
				// set the sequences values
				bsLocalObj.SetSequences();
			}
			UbiBaseObject.StateEnum? newState = state;
			// update count indicators
			if (_modifiedObjects!=null) {
				// Client tracking may absorb a deletion by turning newState into null, but the
				// factory is marked modified in every case.
				if (state==UbiBaseObject.StateEnum.Deleted) {
					newState = TrackClientDeletion(velnefenInstance, state);
					// the bulk update cannot be done for client objects

					MarkFactoryAsModified(bsLocalObj.Factory);
				}

				switch (oldState) {
					case UbiBaseObject.StateEnum.Created:
						// Created to Inserted also registers the object in _clones under its local
						// key, so later clone lookups and marker resolution find it.
						if (newState==UbiBaseObject.StateEnum.Inserted) {
							// keey trace of primary keys
							object prefix = "unknow";
							if (bsLocalObj!=null) {
								prefix = velnefenInstance.VelnefenContext.GetLocalKey(context);
							}
							AddModifiedObject(velnefenInstance);
							_clones[prefix] = velnefenInstance;
						} else if (newState==UbiBaseObject.StateEnum.Updated
									||newState==UbiBaseObject.StateEnum.Deleted) {
							AddModifiedObject(velnefenInstance);
						} else {
							if (newState!=null) {
								throw new UbiException("bad state transition "+newState+" : object may only be inserted, updated or deleted");
							}
						}
						break;
					case UbiBaseObject.StateEnum.Inserted:
						// Deleting an object inserted in this transaction forgets it. Only a
						// Deleted clone of a non-cached foreign instance is added as a
						// modification, and the early return skips the final state assignment.
						if (newState==UbiBaseObject.StateEnum.Deleted) {
							// don't let the object as deleted : instead forget all about it
							UbiBaseObject deletedObj = Forget(context, velnefenInstance);
							if (deletedObj.VelnefenContext.TransactionState==UbiBaseObject.StateEnum.Deleted) {
								AddModifiedObject(deletedObj);
							}
							return;
						} else if (newState==UbiBaseObject.StateEnum.Updated) {
							// probably never used, but it is safer to accept it
							newState = UbiBaseObject.StateEnum.Inserted;
						} else {
							if (newState!=null) {
								throw new UbiException("bad state transition "+newState+" : inserted object may only be updated or deleted");
							}
						}
						break;
					// A clone that was never tracked joins the modified collections on its first
					// update or deletion; an insert request is rejected.
					case UbiBaseObject.StateEnum.UpToDate:
						// untracked editable clone
						if (newState==UbiBaseObject.StateEnum.Updated
							||newState==UbiBaseObject.StateEnum.Deleted) {
							AddModifiedObject(velnefenInstance);
						} else {
							if (newState!=null) {
								throw new UbiException("bad state transition "+newState+" : clone of cache object may only be updated or deleted");
							}
						}
						break;
					case UbiBaseObject.StateEnum.Updated:
						// An Updated object is already tracked, so moving to Deleted adds nothing
						// and only changes its state.
						if (newState!=null && newState!=UbiBaseObject.StateEnum.Deleted) {
							throw new UbiException("bad state transition: updated object may only be deleted");
						}
						break;
					case UbiBaseObject.StateEnum.Deleted:
						if (newState!=null) {
							throw new UbiException("bad state transition "+newState+" : deleted object may not change state");
						}
						break;
					case UbiBaseObject.StateEnum.Forgotten:
						// Deleting a forgotten object is silently ignored and its state stays
						// Forgotten.
						if (newState==UbiBaseObject.StateEnum.Deleted) {
							return;
						}
						if (newState!=null) {
							throw new UbiException("bad state transition "+newState+" : forgotten object may not change state");
						}
						break;
					default:
						throw new UbiException("bad state transition "+newState+" : old state="+oldState);
				}
			}
			// With tracking off the switch was skipped, so any requested state is applied here
			// directly.
			if (bsLocalObj!=null && newState!=null) {
				bsLocalObj.TransactionState = (UbiBaseObject.StateEnum)newState;
			}
		}

		internal void RunPostChecks(UbiErrorContainer errors)
		{
			// Nothing runs when no object was modified; otherwise one context from the first
			// object's main manager serves every check.
			if (_modifiedObjects.Count==0) {
				return;
			}
			using(SbfContext context = SbfContext.FromMainManager(((UbiBaseObject)_modifiedObjects[0]).MainManager)) {
				// The count is reread on every pass, so objects appended during the checks are
				// checked as well, in list order.
				for(int i=0; i<_modifiedObjects.Count;i++) {
					UbiBaseObject objToCheck = (UbiBaseObject)_modifiedObjects[i];
					objToCheck.RunPostChecks(context, errors);
				}
			}
		}

		internal void ValidateSlaveObjects(UbiBaseObject startObj, UbiEvaluationContext evalContext, UbiErrorContainer errors, bool doRules)
		{
			if (_modifiedObjects==null) {
				return;
			}
			// Runs only when called for the first clone; every other tracked object is then
			// validated, by rules only or fully depending on doRules.
			if (!ReferenceEquals(startObj, _firstVelnefenClone)) {
				// may be null in some unusual cases
				return;
			}
			for(int i=0; i<_modifiedObjects.Count;i++) {
				UbiBaseObject obj = (UbiBaseObject)_modifiedObjects[i];
				if (!ReferenceEquals(obj, _firstVelnefenClone)) {
					if (doRules) {
						obj.ValidateRules(errors);
					} else {
						obj.Validate(evalContext, errors);
					}
				}
			}
			// After full validation, clones still UpToDate are refreshed from the cache.
			if (!doRules) {
				foreach(UbiBaseObject obj in _clones.Values) {
					UbiBaseObject.VelnefenContextClass bsLocalObj = obj.VelnefenContext;
					if (bsLocalObj.TransactionState==UbiBaseObject.StateEnum.UpToDate) {
						bsLocalObj.RefreshFromCache();
					}
				}
			}
		
		}

		internal void CleanupAfterTransaction()
		{
			// Once closed, TrackObjectImplementation throws for this context, and nothing in this
			// class clears the flag again. Factory marks, the tracking collections (when they
			// exist) and cached collections are reset, while _clones and the primary object stay.
			_closed = true;
			ResetModifiedFactories();
			if (_modifiedObjects!=null) {
				_modifiedObjects = new UbiArrayList();
				_modifiedObjectsByFactory = new Dictionary<UbiBaseObject.Factory, List<UbiBaseObject>>();
				_modifiedPropertiesByFactory = new Dictionary<UbiBaseObject.Factory, BitArray>();
			}
			_cachedCollections = new UbiHashtable();
		}

		private static object CollectionKey(UbiIndex index, object[] vals)
		{
			int n = vals.Length;
			object[] fullVals = new object[n+1];
			fullVals[0] = index;
			Array.Copy(vals, 0, fullVals, 1, vals.Length);
			return UbiHashKey.Make(fullVals);
		}

		/// <summary>
		/// Filters list into builder. Entries that are transactables without a base object, and
		/// markers with no clone here, are passed through unchanged, and the other markers resolve
		/// through _clones. An object is added when it is convertible to the index's class, its
		/// state is one of states and its partial key equals vals. What is added is the original
		/// reached through ClonedFrom, and when unique the method stops after the first addition.
		/// </summary>
		private void BuildCollection(UbiIndex index, object[] vals, IEnumerable list, IList builder, UbiTransactionScope currentScope, bool unique, params UbiBaseObject.StateEnum[] states) 
		{
			bool hasScope = (currentScope != null);
			using (SbfContext context = SbfContext.FromScope(currentScope))
			{
				foreach (object iter in list)
				{
					UbiBaseObject velnefenInstance = iter as UbiBaseObject;
					if (velnefenInstance == null)
					{
						UbiTransactable trans = iter as UbiTransactable;
						if (trans != null)
						{
							builder.Add(iter);
							continue;
						}
						velnefenInstance = (UbiBaseObject) _clones[((SbfMarker) iter).LocalKey];
						if (velnefenInstance == null)
						{
							builder.Add(iter);
							continue;
						}
					}
					UbiBaseObject.VelnefenContextClass objMgr = velnefenInstance.VelnefenContext;
					if (index.DeclaringClass.IsConvertibleFrom(velnefenInstance.GetFactory()))
					{
						// In the cached pass with a scope, an entry whose clone here is no longer
						// UpToDate is skipped; the modified-objects pass adds that clone instead.
						if (hasScope && states[0]==UbiBaseObject.StateEnum.Cached) {
							// if there is a clone in the track, do not let the cached version appear 
							UbiBaseObject clone = (UbiBaseObject)_clones[objMgr.GetLocalKey(context)];
							if (clone!=null && clone.VelnefenContext.TransactionState!=UbiBaseObject.StateEnum.UpToDate) {
								continue;
							}
						}
						bool stateOk = false;
						foreach (UbiBaseObject.StateEnum state in states)
						{
							if (objMgr.TransactionState == state)
							{
								stateOk = true;
								break;
							}
						}
						if (stateOk)
						{
							// UpToDate objects are refreshed from the cache before their key is
							// compared.
							if (objMgr.TransactionState == UbiBaseObject.StateEnum.UpToDate)
							{
								objMgr.RefreshFromCache();
							}
							if (index.ComparePartialKeys(context, velnefenInstance, vals) == 0)
							{
								UbiBaseObject obj = velnefenInstance;
								while (obj.Context.ClonedFrom != null)
								{
									obj = obj.Context.ClonedFrom;
								}
								builder.Add(obj);
								if (unique && builder.Count>0)
									return;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds coln as this scope sees it. First come the entries of coln that pass the
		/// filter, then this context's modified objects of the index's class that match; the second
		/// pass is skipped once a unique query has a result. Sort, index and marker settings are
		/// copied from coln.
		/// </summary>
		private UbiCollection ComputeCollection(UbiTransactionScope scope, UbiCache cache, UbiIndex index, object[] vals, bool unique, UbiCollection coln)
		{
			// calculate a new collection : first get the whole list
			UbiCollection builder = UbiCollection.ForDomain(index.DeclaringClass, coln.SortExpressions, coln.SortBits);
			// then filter it , using the indispensable info
			BuildCollection(index, vals, coln.GetRawEnumerable(), builder, scope, unique, UbiBaseObject.StateEnum.Cached, UbiBaseObject.StateEnum.Inserted, UbiBaseObject.StateEnum.UpToDate);
			if (!unique || builder.Count==0) {
				IEnumerable<UbiBaseObject> modObjs=GetReadOnlyModifiedObjectsByFactory(index.DeclaringClass);
				BuildCollection(index, vals, modObjs, builder, scope, unique, UbiBaseObject.StateEnum.Inserted, UbiBaseObject.StateEnum.Updated, UbiBaseObject.StateEnum.Cached);
			}
			builder.SetIndexInfo(coln.IndexOrigin, coln.SortExpressions, coln.SortBits, coln.RestrictingValues);
			builder.MarkerResolver = coln.MarkerResolver;
			return builder;
		}

		internal UbiCollection QueryIndex(SbfContext context, bool unique, bool forEdit)
		{
			// get the key
			UbiTransactionScope currentScope = context.Scope;
			// A cached collection is reused for the same index and values; otherwise the cache
			// answers the query. The result is shallow-copied when there is a scope or cloned for
			// this builder when there is none.
			object key = CollectionKey(context.QueryContext.IndexToQuery, context.QueryContext.ValuesForIndex);
			// look if a collection is here
			UbiCollection coln = (UbiCollection)_cachedCollections[key];
			bool enableCollectionCaching = true;
			// Collection caching is turned off only when the scope disables it and the class has a
			// factory patcher; the cache is then queried every time and nothing is stored.
			if (currentScope!=null && currentScope.DisableFactoryPatcherCachedCollection) {
				enableCollectionCaching = !_cache.HasFactoryPatcher(context.QueryContext.IndexToQuery.DeclaringClass);
			}
			if (!enableCollectionCaching) {
 				coln = context.QueryContext.MainManager.Cache.QueryIndex(context, unique);
			} else if (coln==null) {
				// query the collection in the parent thread at a maximum
				coln = context.QueryContext.MainManager.Cache.QueryIndex(context, unique);
				// get a full power collection
				if (currentScope != null) {
					// must use shallow instance
					coln = coln.ShallowCopy();
				} else {
					coln = coln.Clone(Builder, forEdit);
				}
			}
			// and patch it at a minimum
			coln = PatchCollectionIfNeeded(coln, currentScope, context.QueryContext.IndexToQuery, context.QueryContext.MainManager.Cache, context.QueryContext.ValuesForIndex, unique);
			coln.Tick = _lastModificationTick;
			if (enableCollectionCaching) {
				// memorize the full power collection
				_cachedCollections[key] = coln;
			}
			return coln;
		}

		internal bool PatchListWithScope<T>(SbfContext context, List<T> list, ref long tick)
		{
			// Unique when exactly one result is wanted. tick is set to this context's tick even
			// when nothing was patched, so the caller's next call compares from there.
			bool unique = (context.QueryContext.MaxResultCount==1);
			bool ret = PatchListIfNeeded(list, tick, context.Scope, context.QueryContext.IndexToQuery, _cache, context.QueryContext.ValuesForIndex, unique);
			tick = _lastModificationTick;
			return ret;
		}

		private bool PatchListIfNeeded<T>(List<T> list, long tick, UbiTransactionScope currentScope, UbiIndex index, UbiCache cache, object[] vals, bool unique)
		{
			if (currentScope == null)
			{
				return false;
			}
			// Returns false without a scope or when no scope changed since tick.
			Stack<UbiTransactionScope> scopeStack = UbiBaseObject.AbstractContext.GetScopesToUpdateFrom(tick, currentScope, index.DeclaringClass);
			if (scopeStack.Count <= 0)
			{
				return false; // up to date
			}
			List<T> tempList = new List<T>();

			SbfMonitorCk ck = SbfCacheMonitorService.Instance.StartMonitorSection();
			// Each popped scope refilters the current list: it is copied to tempList, cleared, and
			// refilled by that scope's ComputeList, so every scope works on the previous one's
			// result.
			while (scopeStack.Count > 0)
			{
				tempList.Clear();
				tempList.AddRange(list);
				list.Clear();
				UbiTransactionScope scope = scopeStack.Pop();
				UbiCacheMappingContext mappingCtx = (UbiCacheMappingContext)scope.Context.Builder.MappingContext;
				mappingCtx.ComputeList(scope, cache, index, vals, unique, tempList, list);
			}
			SbfCacheMonitorService.Instance.EndMonitorSection(ck, SbfCacheMonitorService.Instance.PatchCollection, 1);
			return true;
		}

		private void ComputeList(UbiTransactionScope scope, UbiCache cache, UbiIndex index, object[] vals, bool unique, IList source, IList builder)
		{
			// Same two passes as ComputeCollection, but writing into a plain list.
			BuildCollection(index, vals, source, builder, scope, unique, UbiBaseObject.StateEnum.Cached, UbiBaseObject.StateEnum.Inserted, UbiBaseObject.StateEnum.UpToDate);
			if (unique && builder.Count > 0)
			{
				return;
			}
			IEnumerable<UbiBaseObject> modObjs = GetReadOnlyModifiedObjectsByFactory(index.DeclaringClass);
			BuildCollection(index, vals, modObjs, builder, scope, unique, UbiBaseObject.StateEnum.Inserted, UbiBaseObject.StateEnum.Updated, UbiBaseObject.StateEnum.Cached);
		}

		internal UbiCollection PatchCollectionIfNeeded(SbfContext context, UbiCollection coln)
		{
			bool unique;
			if (context.QueryContext.MaxResultCount==1) {
				unique = true;
			} else {
				unique = false;
			}
			// Patches with this context's own cache and the query's index and values.
			return PatchCollectionIfNeeded(coln, context.Scope, context.QueryContext.IndexToQuery, this._cache, context.QueryContext.ValuesForIndex, unique);
		}

		private UbiCollection PatchCollectionIfNeeded(UbiCollection coln, UbiTransactionScope currentScope, UbiIndex index, UbiCache cache, object[] vals, bool unique)
		{
			// Returns coln unchanged without a scope or when no scope changed since coln.Tick.
			// Otherwise each popped scope's ComputeCollection builds a new collection that feeds
			// the next.
			if (currentScope==null) {
				return coln;
			}
			UbiTransactionScope scope = currentScope;
			Stack<UbiTransactionScope> scopeStack = UbiBaseObject.AbstractContext.GetScopesToUpdateFrom(coln.Tick, currentScope, index.DeclaringClass);
			if (scopeStack.Count<=0) {
				return coln; // up to date
			}

			SbfMonitorCk ck = SbfCacheMonitorService.Instance.StartMonitorSection();
			while(scopeStack.Count>0) {
				scope = scopeStack.Pop();
				UbiCacheMappingContext mappingCtx = (UbiCacheMappingContext) scope.Context.Builder.MappingContext;
				UbiCollection newColn = mappingCtx.ComputeCollection(scope, cache, index, vals, unique, coln);
				coln = newColn;
			}
			SbfCacheMonitorService.Instance.EndMonitorSection(ck, SbfCacheMonitorService.Instance.PatchCollection, 1);
			return coln;
		}

		internal UbiBaseObject LookupObject(UbiTransactionScope scope, UbiIndex index, UbiCache cache, object[] vals, bool disablePredictiveFeature)
		{
			// Lookups without a collection cached here go straight to the cache. Otherwise the
			// cached collection is patched as unique, restamped and stored again, and its first
			// entry is returned, or null when it is empty.
			object key = CollectionKey(index, vals);
			// if i have already a collection, query it
			UbiCollection coln = (UbiCollection)_cachedCollections[key];
			if(coln==null) {
				// if not, query is done in a parent context or in database
				return cache.VelnefenLookupObject(index, UbiBaseObject.PositionEnum.Equal, vals, disablePredictiveFeature);
			}
			// update the collection is needed
			coln = PatchCollectionIfNeeded(coln, scope, index, cache, vals, true);
			coln.Tick = _lastModificationTick;
			// memorize the full power collection
			_cachedCollections[key] = coln;
			if (coln==null || coln.IsEmpty) {
				return null;
			}
			return (UbiBaseObject)coln[0];
		}

		// alloc a pseudo transaction stamp for change operations
		public UbiTimestamp AllocTransactionStamp(string fullName)
		{
			return _cache.AllocTransactionStamp(fullName);
		}

		public void ReleaseTransactionStamp(UbiTimestamp stamp)
		{
			_cache.ReleaseTransactionStamp(stamp);
		}

		private PerClassInfo GetPerClassInfo(UbiBaseObject obj)
		{
			// Creates a factory's counters on first use; _perClassInfos must exist, which reading
			// _needClientTracking guarantees.
			UbiBaseObject.Factory factory = obj.GetFactory();
			PerClassInfo pci = (PerClassInfo)_perClassInfos[factory];
			if (pci==null) {
				pci = new PerClassInfo(factory);
				_perClassInfos[factory]=pci;
			}
			return pci;
		}

		private void SetModificationStamp(UbiBaseObject obj, UbiTimestamp stamp)
		{
			// Every client-tracked change also marks the object as extracted for replication.
			obj.ModificationTimestamp = stamp;
			obj.ReplicationState = UbiBaseObject.STATE_EXTRACTED;
		}

		private void SetCreationStamp(UbiBaseObject obj, UbiTimestamp stamp)
		{
			obj.CreationTimestamp = stamp;
		}

		/// <summary>
		/// Insert, update and delete counts for one factory in a client transaction, read by
		/// CommitHook.
		/// </summary>
		sealed private class PerClassInfo {
			internal PerClassInfo(UbiBaseObject.Factory clas)
			{
				this._clas = clas;
			}

			internal int _insertedCount = 0;
			internal int _updatedCount = 0;
			internal int _deletedCount = 0;
			internal UbiBaseObject.Factory _clas; 
		}

		// local tracking
		private readonly UbiCache _cache;
		/// <summary>
		/// Maps a local key to this context's copy of an object; filled by Clone, by insertions and
		/// by nested merges.
		/// </summary>
		private UbiHashtable _clones;
		/// <summary>
		/// The modified objects grouped by factory, used for conflict checks, deleted-object
		/// lookups and collection patching.
		/// </summary>
		private Dictionary<UbiBaseObject.Factory, List<UbiBaseObject>> _modifiedObjectsByFactory;
		/// <summary>
		/// The modified objects in tracking order, which Add and Delete can change through their
		/// next-object overloads; null when tracking is off.
		/// </summary>
		private UbiArrayList _modifiedObjects;
		private HashSet<UbiBaseObject> _unorderedModifiedObjects;
		/// <summary>
		/// The first clone made or added, which ValidateSlaveObjects requires as its start object.
		/// </summary>
		private UbiBaseObject _firstVelnefenClone = null;
		// misc
		private UbiHashtable _cachedCollections = null;
		// cascade delete
		private UbiHashtable _cascadeDeleted = null;
		/// <summary>
		/// Set by CleanupAfterTransaction; TrackObjectImplementation throws once it is set.
		/// </summary>
		private bool _closed;
		private static int _nextId = 0;
		private readonly int _id;
		private UbiHashtable _perClassInfos;
		/// <summary>
		/// Client-tracked deletions keyed by primary key, so that a later insertion of the same key
		/// becomes an update.
		/// </summary>
		private UbiHashtable _deletedObjs;
		/// <summary>
		/// Stays 0 unless the cache uses the distributed cache.
		/// </summary>
		private readonly long _transactionTickAtInit = 0;
		/// <summary>
		/// One bit array per factory, with a bit set for each property that some object of that
		/// factory modified.
		/// </summary>
		private Dictionary<UbiBaseObject.Factory, BitArray> _modifiedPropertiesByFactory;
	}
}
