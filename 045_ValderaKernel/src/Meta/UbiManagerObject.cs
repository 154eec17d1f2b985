/*
 * Abstract base for the manager singletons that create, look up, query and delete instances, with
 * the behaviour chosen by the object's layer (velnefen, proxy or Azure). On the velnefen layer
 * each manager registers itself in its main manager's cache when it is built. It also collects the
 * processes given to RegisterProcess in a private table, which CacheInitialized freezes and then
 * notifies once the base initialization has run. Singleton properties are read through
 * GetSingleton, which keeps the value in a field owned by the caller and refetches it whenever
 * IsInstanceStillValid rejects it. Delete validates first, then deletes inside the ambient scope
 * or, when there is none, inside its own scope through DeleteTransact.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Meta {
	/// <summary>
	/// Valdera base class for dynamically defined objects (singletons). 
	/// </summary>
	[Serializable]
	abstract public class UbiManagerObject : UbiBaseObject, UbiManager {
		#region Class UbiBaseObject.Factory
		/// <summary>
		/// Factory for manager classes; its constructor flags the factory as a manager through
		/// SetIsManager once the base factory constructor has run.
		/// </summary>
		[Serializable]
		abstract public new class Factory : UbiBaseObject.Factory { 
			public Factory(UbiBaseWorld world, Type classType, string name) : base(world, classType, name) {
				SetIsManager();
			}

		} // EndClass - Factory
 
		#endregion

		/// <summary>
		/// Processes keyed by their simple type name, so two process classes with the same name in
		/// different namespaces share one slot. It is filled only on the velnefen layer and set
		/// read-only in CacheInitialized, so registrations have to happen before that call.
		/// </summary>
		private readonly UbiHashtable _processTable;

		/// <summary>
		/// Runs a delete in a transaction scope of its own, opened on the instance's main manager.
		/// A validation or delete failure is thrown from deleteEc before any commit, and a commit
		/// that ec does not accept is thrown as well.
		/// </summary>
		public void DeleteTransact(UbiBaseObject velnefenInstance) {
			// Inside this scope Delete runs again. If the instance's context then reports a scope
			// to use, Delete deletes directly instead of coming back here.
			using (UbiTransactionScope scope = new UbiTransactionScope(velnefenInstance.MainManager)) {
				UbiErrorContainer deleteEc = new UbiErrorContainer();
				if (!Delete(velnefenInstance, deleteEc)) {
					throw deleteEc.ToException();
				}
				UbiErrorContainer ec = new UbiErrorContainer();
				scope.Commit(ec, false);
				if (!ec.IsAccepted(false)) {
					throw ec.ToException();
				}
			}
		} // EndSub - DeleteTransact

		/// <summary>
		/// Velnefen-layer managers register themselves in the cache on construction. Proxy and other
		/// layers, and a null main manager, skip the registration.
		/// </summary>
		protected internal UbiManagerObject(UbiBaseObject.Factory factory, UbiMainManager mainMng) : base(factory, mainMng) {
			// Created before the cache registration below, so the table already exists by the time
			// the cache holds a reference to this manager.
			_processTable = new UbiHashtable();
			// Automatically register singleton in the cache:
			SbfBaseMainManager mgr = (SbfBaseMainManager) mainMng;
			if (mgr != null) {
				if (mgr.Layer == UbiBaseObject.LayerEnum.Velnefen) {
					mgr.Cache.RegisterManager(this);
				}
			}
		}  // EndConstructor - UbiManagerObject

		/// <summary>
		/// The caller keeps singletonHolder as a field and passes it by reference. When the holder
		/// is null or no longer valid, the value is fetched again from singletonProperty and
		/// stored. A fetched instance that is still IsNew is returned but not stored, so the next
		/// call fetches again. A null fetch is stored as null, which also forces a fetch on the
		/// next call.
		/// </summary>
		protected SingletonType GetSingleton<SingletonType>(ref SingletonType singletonHolder, UbiProperty singletonProperty) where SingletonType : UbiBaseObject {
			bool mustUpdateHolder = false;
			if (singletonHolder == null) {
				mustUpdateHolder = true;
			} else {
				mustUpdateHolder = ! IsInstanceStillValid(singletonHolder);
			}
			if (mustUpdateHolder) {
				SingletonType instance = (SingletonType)this.GetSingletonPropertyValue(singletonProperty);
				if (instance != null && instance.IsNew) {
					return instance;
				} else {
					singletonHolder = instance;
				}
			}
			return singletonHolder;
		}

        /// <summary>
        /// Velnefen layer: the instance must belong to the current cache session, must not be older
        /// than its class map when a distributed cache is used, and must not be Deleted or
        /// Forgotten. Other layers only check the proxy's deleted flag.
        /// </summary>
        private bool IsInstanceStillValid(UbiBaseObject instance) {
			if (instance == null) {
				return false;
			}
			if (this.Layer == UbiBaseObject.LayerEnum.Velnefen) {
                if (instance.BelongsToCurrentCacheSession == false) {
                    return false;
                }            
				UbiBaseObject.StateEnum instanceState;
				if (instance.Cache.UseDistributedCache) {
					// Ignore instanceState if cache version is higher than our instance
					UbiBaseObject.Factory factory = instance.GetFactory();
					UbiClassMap classMap = instance.Cache.GetClassMap(factory);
					// The class map is patched from the distributed cache before the tick
					// comparison. Example: an instance read at tick 10 against a class map now at
					// tick 12 counts as stale and returns false.
					classMap.PatchFromDistributedCacheIfNeeded(false);
					if (instance.VelnefenContext.TransactionTick < instance.VelnefenContext.ClassMap.TransactionTick) {
						return false;
					}
				}
				// Reached on the velnefen layer when no distributed cache is used, or when the
				// instance is at least as recent as its class map.
				instanceState = instance.VelnefenContext.TransactionState;
				if (instanceState == StateEnum.Deleted || instanceState == StateEnum.Forgotten) {
					return false;
				}
			} else {
				if (instance.ProxyContext.IsDeleted) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// After the base release, every property whose raw value is a UbiCollectionReference is
		/// reset to null. Other raw values are left as they are.
		/// </summary>
		override public void ReleaseMemory() {
			base.ReleaseMemory ();
			UbiBaseObject.VelnefenContextClass ctx = this.VelnefenContext;
			foreach (UbiProperty prop in this.GetFactory().Properties) {
				if (ctx.ReadRawValue(prop) is UbiCollectionReference) {
					ctx.WriteRawValue(prop, null);
				}
			}
		}

		/// <summary>
		/// Returns the UbiMainManager.
		/// </summary>
		public UbiMainManager UbiMainManager { get { return this.Context.DefaultMainManager; } }

		/// <summary>
		/// Outside the velnefen layer this is a no-op. A second process with the same simple type
		/// name replaces the first.
		/// </summary>
		public void RegisterProcess(IUbiVelnefenProcess velnefenProcess) {
			if (this.Layer != UbiBaseObject.LayerEnum.Velnefen) return;
			_processTable[velnefenProcess.GetType().Name] = velnefenProcess;
		}

		protected internal override void BeforeCacheInitialized() {
			base.BeforeCacheInitialized ();
		}

		/// <summary>
		/// Only valid on the velnefen layer. The process table is frozen before the base
		/// initialization, and the processes are notified only after the base call has returned.
		/// </summary>
		protected internal override void CacheInitialized() {
			this.AssertVelnefenLayer();
			_processTable.SetReadOnly();
			// WARNING: do NOT change the order of the two following lines
			base.CacheInitialized ();
			System.Collections.IEnumerator procEnum = _processTable.Values.GetEnumerator();
			while (procEnum.MoveNext()) {
                // The cast holds because the private table is written only by RegisterProcess,
                // which stores IUbiVelnefenProcess values.
                IUbiVelnefenProcess proc = (IUbiVelnefenProcess)procEnum.Current;
				proc.CacheInitialized();
			}
		}

		/// <summary>
		/// UbiManagerObject.Delete of an instance known by its business interface.
		/// </summary>
		public bool Delete(UbiTransactable instance, UbiErrorContainer errorContainer) {
			// Throws InvalidCastException if the transactable is not a UbiBaseObject.
			return Delete((UbiBaseObject)instance, errorContainer);
		}

		/// <summary>
		/// UbiManagerObject.Delete
		/// </summary>
		public bool Delete(UbiBaseObject velnefenInstance, UbiErrorContainer errorContainer) {
			// Returns false instead of throwing, whether validation failed or an exception
			// occurred. Any exception, including one thrown by DeleteTransact, is logged, and when
			// a container is given it receives a global message plus an error carrying the
			// exception's full message.
			this.AssertVelnefenLayer();
			try {
				velnefenInstance.ValidateDelete(errorContainer);
				// With a null container the error count cannot be checked, so deletion goes ahead
				// whatever ValidateDelete found.
				if (errorContainer != null) {
					if (errorContainer.GetErrorCount(UbiError.SeverityEnum.Error) > 0) {
						return false;
					}
				}
				// If the context already has a scope, the instance is deleted inside it and
				// committed with it; otherwise a scope is opened and committed here through
				// DeleteTransact.
				UbiTransactionScope ctx = velnefenInstance.Context.ScopeToUse;
				if (ctx != null) {
					velnefenInstance.Delete();
				} else {
					this.DeleteTransact(velnefenInstance);
				}
				return true;
			} catch (Exception e) {
				UbiLog.Exception (e);
				if (errorContainer != null) {
					errorContainer.GlobalMessage = UbiMetaStrings.ErrorEncounteredWhileDeletingObject (this);
					errorContainer.AddError (this, "", Valdera.Kernel.Core.UbiException.GetFullMessage(e));
				}
				return false;
			}
		} // EndSub - Delete     

		override public string ToString() {
			return this.GetFactory ().Name;
		}

		/// <summary>
		/// Shorthand for CreateInstance with no builder.
		/// </summary>
		protected UbiBaseObject CreateInstance(UbiBaseObject.Factory factory) {
			return CreateInstance(factory, null);
		}

		/// <summary>
		/// How an instance is built depends on the layer: velnefen initializes it against the cache,
		/// proxy delegates to the relay, and Azure builds from the root object. Any other layer
		/// throws.
		/// </summary>
		protected UbiBaseObject CreateInstance(UbiBaseObject.Factory factory, UbiObjectBuilder builder) {
			UbiCore.Assert(factory != null);
			if (this.Layer == UbiBaseObject.LayerEnum.Velnefen) {
				// The new instance is bound to the cache's main manager and initialized against
				// that cache and the builder, which may be null.
				UbiBaseObject inst = factory.NewInstance(this.VelnefenContext.Cache.MainManager);
				inst.Init(this.VelnefenContext.Cache, builder);
				return inst;
			} else if (this.Layer == UbiBaseObject.LayerEnum.Proxy) {
				return this.ProxyContext.Relay.CreateInstance(builder, factory);
			} else if (this.Layer == UbiBaseObject.LayerEnum.Azure) {
				UbiBaseObject.AzureContextClass azCtx = (UbiBaseObject.AzureContextClass)Context;
				// On Azure the instance is built from the root object's main manager and Init is
				// not called.
				UbiBaseObject res = factory.NewInstance((UbiMainManager)azCtx.AzureContext.RootObject);
				return res;
			} else {
				throw new UbiException("Invalid layer");
			}
		}

		//////////////////////////////////////////////////////////////////////////
		// Getters for domain & properties
		//

		protected UbiCollection GetAllInstances(UbiProperty collectionProperty) {
			// The SbfContext lives only for the duration of the query and is disposed when the
			// call returns.
			using (SbfContext sbfCtx = SbfContext.FromMainManager(this.MainManager))
				return GetAllInstances(sbfCtx.QueryContext, collectionProperty);
		}

		protected UbiCollection GetAllInstances(SbfQueryContext queryContext, UbiProperty collectionProperty) {
			// When the velnefen cache has its memory cache disabled, the query is marked so that
			// its results are not cached. The same check is repeated in each overload.
			if (this.Layer == UbiBaseObject.LayerEnum.Velnefen && this.Cache.DisableMemoryCache)
			{
				queryContext.SetCanResultsBeCached(false);
			}
			return Context.CollectionPropertyValue(queryContext.Context, collectionProperty);

		}

		protected UbiCollection GetAllInstances(UbiProperty collectionProperty, string suchThat, string distinctOn, string sortedBy) {
			using (SbfContext sbfCtx = SbfContext.FromMainManager(this.MainManager)) {
				if (this.Layer == UbiBaseObject.LayerEnum.Velnefen && this.Cache.DisableMemoryCache)
				{
					sbfCtx.QueryContext.SetCanResultsBeCached(false);
				}
				// The property's domain must be a collection domain whose element domain is an
				// object factory; otherwise these casts throw. The element factory becomes the
				// main factory of the query.
				UbiCollection.Domain collectionType = (UbiCollection.Domain)collectionProperty.Domain;
				UbiBaseObject.Factory elementType = (UbiBaseObject.Factory)collectionType.ElementDomain;
				return this.Context.CollectionPropertyValue(sbfCtx.QueryContext
					.SetMainFactory(elementType)
					.Context, collectionProperty, suchThat, distinctOn, sortedBy);  
			}
		}

		protected UbiCollection GetAllInstances(SbfQueryContext queryContext, UbiProperty collectionProperty, string suchThat, string distinctOn, string sortedBy) {
			if (this.Layer == UbiBaseObject.LayerEnum.Velnefen && this.Cache.DisableMemoryCache)
			{
				queryContext.SetCanResultsBeCached(false);
			}
			UbiCollection.Domain collectionType = (UbiCollection.Domain)collectionProperty.Domain;
			UbiBaseObject.Factory elementType = (UbiBaseObject.Factory)collectionType.ElementDomain;
			return this.Context.CollectionPropertyValue(queryContext.SetMainFactory(elementType).Context, collectionProperty, suchThat, distinctOn, sortedBy);      
		}

		/// <summary>
		/// Same as the overload above, with the row limit and start index passed through for
		/// paging.
		/// </summary>
		protected UbiCollection GetAllInstances(UbiProperty collectionProperty, string suchThat, string distinctOn, string sortedBy, Int32 maximumRows, Int32 startRowIndex) {
			using (SbfContext sbfCtx = SbfContext.FromMainManager(this.MainManager)) {
				if (this.Layer == UbiBaseObject.LayerEnum.Velnefen && this.Cache.DisableMemoryCache)
				{
					sbfCtx.QueryContext.SetCanResultsBeCached(false);
				}
				UbiCollection.Domain collectionType = (UbiCollection.Domain)collectionProperty.Domain;
				UbiBaseObject.Factory elementType = (UbiBaseObject.Factory)collectionType.ElementDomain;
				return this.Context.CollectionPropertyValue(sbfCtx.QueryContext
					.SetMainFactory(elementType)
					.Context, collectionProperty, suchThat, distinctOn, sortedBy, maximumRows, startRowIndex);  
			}
		}

		/// <summary>
		/// A primary key lookup is a lookup on the factory's primary-key index, which has to be
		/// unique.
		/// </summary>
		protected UbiBaseObject GetInstanceFromPK(UbiBaseObject.Factory factory, params Object[] pkValues) {
			UbiCore.Assert(factory != null);
			return GetInstanceFromIndex(factory.PrimaryKey, pkValues);
		}

		/// <summary>
		/// UbiManager.GetInstanceFromIndex
		/// </summary>
		protected UbiBaseObject GetInstanceFromIndex(UbiIndex uniqueIndex, params Object[] indexValues) {
			// Requires a unique index and at least one key value; evaluation is rooted at this
			// manager's main manager.
			UbiCore.Assert(uniqueIndex != null && uniqueIndex.IsUnique);
			UbiCore.Assert(indexValues != null && indexValues.Length > 0);
			return uniqueIndex.EvalObject((UbiBaseObject)this.MainManager, indexValues);
		}

		/// <summary>
		/// Unlike GetInstanceFromIndex, this has no uniqueness assertion; it only checks whether a
		/// first match exists.
		/// </summary>
		protected bool InstanceExists(UbiIndex index, Object[] values) {
			return index.GetFirstThat((UbiBaseObject)this.MainManager, values) != null;
		}

		/// <summary>
		/// Builds a query rooted at the main manager on the non-unique index with the given values,
		/// then delegates to the overload below.
		/// </summary>
		protected UbiCollection GetInstancesFromIndex(UbiIndex nonUniqueIndex, params Object[] indexValues) {
			using (SbfContext sbfCtx = SbfContext.FromMainManager(this.MainManager))
				return GetInstancesFromIndex(sbfCtx.QueryContext.SetRootInstance((UbiBaseObject)this.MainManager).SetIndexToQuery(nonUniqueIndex).SetValuesForIndex(indexValues));
		}

		protected UbiCollection GetInstancesFromIndex(SbfQueryContext queryContext) {
			UbiCore.Assert(queryContext.IndexToQuery != null && !queryContext.IndexToQuery.IsUnique);
			UbiCore.Assert(queryContext.ValuesForIndex != null && queryContext.ValuesForIndex.Length > 0);
			return queryContext.IndexToQuery.EvalCollection(queryContext.Context);
		}

		protected UbiCollection GetAllInstancesSortedByIndex(UbiIndex index) {
			UbiCore.Assert(index != null);
			// Passing an empty value array evaluates the whole index, so every instance is
			// returned in index order.
			return index.EvalCollection((UbiBaseObject)this.MainManager, UbiArray.Empty);
		}

		/// <summary>
		/// The caller supplies only the index; the root instance and the empty value array are set
		/// here.
		/// </summary>
		protected UbiCollection GetAllInstancesSortedByIndex(SbfQueryContext queryContext) {
			UbiCore.Assert(queryContext.IndexToQuery != null);
			return queryContext.IndexToQuery.EvalCollection(queryContext.SetRootInstance((UbiBaseObject)this.MainManager).SetValuesForIndex(UbiArray.Empty).Context);
		}

		// Typed forms of the getters above: the collection is the property's typed list, the instance the entity's interface.
		protected T CreateInstance<T>(UbiBaseObject.Factory factory) { return (T)(object)CreateInstance(factory); }
		protected UbiList<T> GetAllInstances<T>(UbiProperty collectionProperty) { return (UbiList<T>)GetAllInstances(collectionProperty); }
		protected UbiList<T> GetAllInstances<T>(SbfQueryContext queryContext, UbiProperty collectionProperty) { return (UbiList<T>)GetAllInstances(queryContext, collectionProperty); }
		protected UbiList<T> GetAllInstances<T>(UbiProperty collectionProperty, string suchThat, string distinctOn, string sortedBy) { return (UbiList<T>)GetAllInstances(collectionProperty, suchThat, distinctOn, sortedBy); }
		protected UbiList<T> GetAllInstances<T>(SbfQueryContext queryContext, UbiProperty collectionProperty, string suchThat, string distinctOn, string sortedBy) { return (UbiList<T>)GetAllInstances(queryContext, collectionProperty, suchThat, distinctOn, sortedBy); }
		/// <summary>
		/// The cast through object lets an unconstrained T such as an entity interface be used. A
		/// null result stays null when T is a reference type.
		/// </summary>
		protected T GetInstanceFromPK<T>(UbiBaseObject.Factory factory, params Object[] pkValues) { return (T)(object)GetInstanceFromPK(factory, pkValues); }
		protected T GetInstanceFromIndex<T>(UbiIndex uniqueIndex, params Object[] indexValues) { return (T)(object)GetInstanceFromIndex(uniqueIndex, indexValues); }
		protected UbiList<T> GetInstancesFromIndex<T>(UbiIndex nonUniqueIndex, params Object[] indexValues) { return (UbiList<T>)GetInstancesFromIndex(nonUniqueIndex, indexValues); }
		protected UbiList<T> GetInstancesFromIndex<T>(SbfQueryContext queryContext) { return (UbiList<T>)GetInstancesFromIndex(queryContext); }
		//
		// Getters for domain & properties
		//////////////////////////////////////////////////////////////////////////

		protected UbiBaseObject GetSingletonPropertyValue(UbiProperty prop) {
			// Returns null when the collection is null or empty. With more than one element, a
			// warning is logged and the first element is returned anyway. Example: three elements
			// give one warning and the first of the three.
			UbiCollection singletons = this.CollectionPropertyValue(prop);
			if (singletons == null || singletons.IsEmpty) {
				return null;
			}
			if (singletons.Count > 1) {
				UbiLog.Warning("SINGLETON_VIOLATION", prop.Name+": singleton is not unique");
			}
			return (UbiBaseObject) singletons.FirstElement;
		}

	} // EndClass - UbiManagerObject

} // EndPackage - Valdera.Kernel.Meta
