/*
 * Provides an abstract manager that links to other managers and serves each request from either
 * the Velnefen-layer cache or the proxy relay, chosen by Layer. RegisterSubMainManager stores a
 * sub manager by type and has that sub manager record this one in its own module table, so every
 * link is kept in both directions. GetMainManager, IsInTransaction, DataLayerBoundMainManager,
 * InitMainManager and the reference walk all read those two dictionaries. The manager registers
 * itself with the provider service when built with a cache, on Init and on proxy connection. The
 * count, delete and progress methods branch on Layer: they read the cache's class map on Velnefen
 * and call the relay on Proxy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;

using Sage.Common.Tools.Services;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Services;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Threading;

namespace Valdera.Kernel.Meta
{
	/// <summary>
	/// Base class for a service component that exposes some methods to do globals uses of the service
	/// like getting a domain parameter value, a setting a server profile value,...
	/// </summary>
	[Serializable]
	[DebuggerDisplay("MainManager {DisplayName}")]
	public abstract class SbfBaseMainManager : UbiBaseObject, UbiMainManager, Sage.Common.Tools.Services.ISctServiceContainerProvider
    {
		/// <summary>
		/// Factory interface
		/// </summary>
		/// <remarks>For internal use only</remarks>
		[Serializable]
		public abstract class Factory : UbiBaseObject.Factory
        {
			/// <summary>
			/// Main manager factory constructor
			/// </summary>
			protected Factory(UbiBaseWorld world, System.Type type, string name)
				: base(world, type, name)
			{
				SetIsManager();
			}
		}

		#region Private properties members

        // whether scripts are allowed for variants or not
		private bool	_scriptsAllowedForVariants;

		#endregion

		#region Private instance variables

		/// <summary>
		/// Managers this one registered through RegisterSubMainManager, keyed by the generic type
		/// argument given there rather than by their runtime type.
		/// </summary>
		private readonly Dictionary<Type, UbiMainManager> _subMainManagersByType = new Dictionary<Type, UbiMainManager>();
        /// <summary>
        /// Managers that registered this one as a sub manager, keyed by their runtime type;
        /// registering a second manager of the same type replaces the first.
        /// </summary>
        private readonly Dictionary<Type, UbiMainManager> _moduleMainManagersByType = new Dictionary<Type, UbiMainManager>();

        /// <summary>
        /// Built on first read of ContextWithNullScope and kept for the life of the manager.
        /// </summary>
        private SbfContext _contextWithNullScope;

	    /// <summary>
	    /// Set at the start of InitMainManager so that a sub manager already initialised is
	    /// skipped, which also stops the recursion when managers link back to each other.
	    /// </summary>
	    private bool _initMainManagerDone;

		#endregion

		#region Constructors

        /// <summary>
        /// Unlike the cache constructor, this one does not register with the provider service.
        /// </summary>
        protected SbfBaseMainManager(Factory factory, UbiMainManager mainMng)
            : base(factory, mainMng)
        {
        }

        protected SbfBaseMainManager(Factory factory, UbiCache cache)
            : base(factory, cache)
        {
            RegisterToServiceContainer();
        }

        #endregion

        /// <summary>
        /// Registration is repeated after base initialisation; the Cache getter calls this when it
        /// borrows a sub manager's cache.
        /// </summary>
        internal override void Init(UbiCache cache)
	    {
	        base.Init(cache);
	        RegisterToServiceContainer();
	    }

        /// <summary>
        /// Registers again with the provider service once the proxy relay reports a connection.
        /// </summary>
        internal void ProxyRelayIsConnected()
        {
            RegisterToServiceContainer();
        }

        /// <summary>
		/// Create or adapt the specified list of UbiTransactable instance
		/// </summary>
		public UbiTransactable ProcessObjectBuilder(UbiObjectBuilder builder, UbiErrorContainer errorContainer, bool acceptWarnings)
		{
			return Context.ProcessObjectBuilder(builder, errorContainer, acceptWarnings);
		}

		/// <summary>
        /// Creates a mapping context
        /// </summary>
        /// <param name="builder">The builder with new values to apply.</param>
        /// <param name="trackModified">True for setting all UbiTransctable modifes as UbiTransactable.State.Modified, false otherwise.</param>
        /// <returns>A mapping context.</returns>
		public IUbiMappingContext CreateMappingContext(UbiObjectBuilder builder, bool trackModified)
		{
			return Context.CreateMappingContext(builder, trackModified);
		}

        public IUbiExportManager ExportManager
        {
            get
            {
                // Only the Velnefen layer has an export manager; any other layer throws.
                if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                    return VelnefenContext.Cache.ExportManager;
                else
                    throw new UbiException("Exports are not managed on proxy layer");
            }
        }

		/// <summary>
		/// check is transaction is applied on this main manager
		/// </summary>
		public bool IsInTransaction
		{
			get
			{
				// Only this manager's own context and its module managers are checked, each module
				// recursing through its own modules; sub managers are not consulted.
				if (Context.IsInTransaction)
                {
                    return true;
                }

				foreach (SbfBaseMainManager manager in _moduleMainManagersByType.Values)
                {
                    if (manager.IsInTransaction)
                    {
                        return true;
                    }
                }

                return false;
			}
		}

        public IUbiDomainParameterValueManager DomainParameterValueManager
		{
			get
			{
				// On Velnefen the cache itself serves as the value manager; otherwise the relay
				// does.
				if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                    return VelnefenContext.Cache;
				else
                    return ProxyContext.Relay;
			}
		}

		public IUbiDomainDescriptorManager DomainDescriptorManager
		{
			get
			{
				if (Layer == UbiBaseObject.LayerEnum.Velnefen)
					return Cache.DomainDescriptorManager;
				else
					return ProxyContext.Relay.DomainDescriptorManager;
			}
        }

		/// <summary>
		/// Define if scripts are allowed on variant or not for a cache
		/// </summary>
        public bool ScriptsAllowedForVariants
        {
            get { return _scriptsAllowedForVariants; }
            set { _scriptsAllowedForVariants = value; }
        }

        /// <summary>
        /// Gets the name of the main manager
        /// </summary>
        public string DisplayName
        {
            get
            {
                if(Layer == UbiBaseObject.LayerEnum.Velnefen)
                    return Cache.DisplayName;
                else
                    return ProxyContext.Relay.DisplayName;
            }
        }

    	// register a submanager
    	private void RegisterModuleMainManager(SbfBaseMainManager moduleMainManager)
    	{
    	    _moduleMainManagersByType[moduleMainManager.GetType()] = moduleMainManager;
    	}

    	public MainManagerType GetMainManager<MainManagerType>() where MainManagerType : UbiMainManager
    	{
            // Only the manager's exact runtime type matches here. Lookup order is self, then sub
            // managers, then module managers, and the result is null when none match.
            if (typeof(MainManagerType) == this.GetType())
                return (MainManagerType)(object)this;

            UbiMainManager mainManager;
            Type type = typeof(MainManagerType);

            if (_subMainManagersByType.TryGetValue(type, out mainManager))
                return (MainManagerType)(object)mainManager;

            if (_moduleMainManagersByType.TryGetValue(type, out mainManager))
                return (MainManagerType)(object)mainManager;

            return default(MainManagerType);
        }

        protected delegate MainManagerType MainManagerCreatorDelegate<MainManagerType>() where MainManagerType : SbfBaseMainManager;

        /// <summary>
        /// Reuses the manager the provider already holds for this type and calls creator only when
        /// there is none. Either way the manager is registered with the provider and linked both
        /// ways. Example: if a Foo manager registers a Bar manager, Foo's sub table gets Bar and
        /// Bar's module table gets Foo, so bar.GetMainManager&lt;Foo&gt;() returns foo.
        /// </summary>
        protected MainManagerType RegisterSubMainManager<MainManagerType>(MainManagerCreatorDelegate<MainManagerType> creator) where MainManagerType : SbfBaseMainManager
        {
            var mainManagerProvider = SbfServiceContainer.Instance.GetService<ISbfMainManagerProviderService>();
            var mainManager = mainManagerProvider.GetMainManager<MainManagerType>(this);
            if (mainManager == null)
            {
                mainManager = creator.Invoke();
            }

            mainManagerProvider.RegisterMainManager(mainManager);

            _subMainManagersByType[typeof(MainManagerType)] = mainManager;
            mainManager.RegisterModuleMainManager(this);

            return mainManager;
        }

        public bool IsBoundToDataLayer
        {
            get { return _isBoundToDataLayer; }
            protected internal set { _isBoundToDataLayer = value; }
        }

        [Obsolete("Use SctServiceContainer.Instance instead", false)]
        public ISctServiceContainer ServiceContainer
        {
            get { return SctServiceContainer.Instance; }
        }

        #region Private members

        private bool _isBoundToDataLayer;
        private SbfBaseMainManager _dataLayerBoundMainManager;

        #endregion

        internal SbfBaseMainManager DataLayerBoundMainManager
        {
            get
            {
                // Search order is self, then module managers, then sub managers, one level deep
                // only. A found manager is cached, but if none is bound the result stays null and
                // the search runs again on the next read.
                if(_dataLayerBoundMainManager == null)
                {
                    if(_isBoundToDataLayer)
                    {
                        _dataLayerBoundMainManager = this;
                    }
                    else
                    {
                        foreach(SbfBaseMainManager mainManager in _moduleMainManagersByType.Values)
                        {
                            if (mainManager.IsBoundToDataLayer)
                            {
                                _dataLayerBoundMainManager = mainManager;
                                break;
                            }
                        }

                        if(_dataLayerBoundMainManager == null)
                        {
                            foreach (SbfBaseMainManager mainManager in _subMainManagersByType.Values)
                            {
                                if (mainManager.IsBoundToDataLayer)
                                {
                                    _dataLayerBoundMainManager = mainManager;
                                    break;
                                }
                            }
                        }
                    }
                }

                return _dataLayerBoundMainManager;
            }
        }

        internal SbfContext ContextWithNullScope
        {
            get
            {
                if(_contextWithNullScope == null)
                {
                    // SetMainManager returns the context, so the chained result is stored; the
                    // context is then made read-only before anyone can use it.
                    _contextWithNullScope = SbfContext.FromScope(null).SetMainManager(this);
                    _contextWithNullScope.SetReadOnly();
                }

                return _contextWithNullScope;
            }
        }

        internal IEnumerable<SbfBaseMainManager> ModuleMainManagers
        {
            get
            {
                foreach (var moduleMainManager in _moduleMainManagersByType.Values)
                {
                    // The cast always succeeds because RegisterModuleMainManager only accepts
                    // SbfBaseMainManager.
                    yield return (SbfBaseMainManager)moduleMainManager;
                }
            }
        }

        internal IEnumerable<SbfBaseMainManager> GetAllReferencedMainManagers()
        {
            var mainManagers = new List<SbfBaseMainManager>();
            // Collects this manager and everything reachable through sub and module links,
            // depth-first, each manager listed once.
            PopulateListOfReferencedMainManager(this, mainManagers);
            return mainManagers;
        }

        #region SbfBaseMainManager Related Members

        protected internal virtual bool SkipCacheInvalidationFromStrategy
        {
            get { return false; }
        }

        #endregion
        
        #region Singleton / Per Thread implementation

        protected internal virtual bool IsSingleton
        {
            get { return true; }
        }

        public virtual void InitMainManager()
        {
            // The flag is set before the loop so that a sub manager linking back to this one does
            // not re-enter it; module managers are not initialised from here.
            _initMainManagerDone = true;
            foreach (SbfBaseMainManager subMainManager in this._subMainManagersByType.Values)
            {
                if (!subMainManager._initMainManagerDone)
                    subMainManager.InitMainManager();
            }
        }

        public override UbiCache Cache
        {
            get
            {
                // Throws when not on the Velnefen layer. If this manager's context has no cache,
                // the first sub manager whose context has one is used, and Init then binds and
                // registers this manager with it.
                AssertVelnefenLayer();
                var cache = VelnefenContext.Cache;
                if (cache == null)
                {
                    foreach (SbfBaseMainManager subMainManager in _subMainManagersByType.Values)
                    {
                        var subCache = subMainManager.VelnefenContext.Cache;
                        if (subCache != null)
                        {
                            cache = subCache;
                            break;
                        }
                    }

                    if (cache != null)
                        Init(cache);
                }

                // Asserts when no cache was found on this manager or any sub manager.
                UbiCore.Assert(cache != null);
                return cache;
            }
        }

        #endregion Singleton / Per Thread implementation

        #region Count Methods

        public SbfQueryContext CreateQueryContext()
        {
            return new SbfQueryContext(this);
        }

        public SbfQueryContext CreateQueryContext<InstanceType>() where InstanceType : UbiTransactable
        {
            return new SbfQueryContext(this).SetMainFactory<InstanceType>();
        }

        public int GetRowCount<InstanceType>() where InstanceType : UbiTransactable
        {
            return GetRowCount(this.World.FindFactory<InstanceType>());
        }

        public int GetRowCount(UbiBaseObject.Factory factory)
        {
            // Factories without a table count as 0 on any layer.
            if (!factory.HasTable)
                return 0;
            if(Layer == UbiBaseObject.LayerEnum.Velnefen)
                return Cache.GetClassMap(factory).RowCount;
            else if(Layer == UbiBaseObject.LayerEnum.Proxy)
                return ProxyContext.Relay.GetIdentityCount(factory);
            // Reached only when Layer is neither Velnefen nor Proxy.
            throw new UbiException("Invalid layer : " + Layer.ToString());
        }

        public int GetCachedInstanceCount<InstanceType>() where InstanceType : UbiTransactable
        {
            return GetCachedInstanceCount(this.World.FindFactory<InstanceType>());
        }

        public int GetCachedInstanceCount(UbiBaseObject.Factory factory)
        {
            if (!factory.HasTable)
                return 0;
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                return Cache.GetClassMap(factory).CachedInstanceCount;
            else if (Layer == UbiBaseObject.LayerEnum.Proxy)
                return ProxyContext.Relay.GetIdentityCount(factory);
            throw new UbiException("Invalid layer : " + Layer.ToString());
        }

        #endregion

        #region DeleteAllDBData

        public bool DeleteAllDBData()
        {
            try
            {
                using (var cnx = Cache.AllocDbConnection())
                {
                    AssertVelnefenLayer();
                    DeleteAllDBData(cnx, World);
                }
            }
            catch (Exception e)
            {
                // Any failure while deleting, including failure to allocate the connection, is
                // rethrown wrapped with this message, and invalidation is then skipped.
                throw new UbiException(e, "Error during DeleteAllDBData");
            }

            // The result is whatever the cache reports from its invalidation attempt after the
            // rows are gone.
            return Cache.TryToInvalidate();
        }

        public void DeleteAllDBData(UbiSqlConnection cnx, UbiBaseWorld world)
        {
            // Imported worlds are emptied first, depth-first, before this world's own classes.
            foreach (UbiBaseWorld subWorld in world.ImportedWorlds)
                DeleteAllDBData(cnx, subWorld);

            foreach (UbiDomain eachDomain in world.Classes)
            {
                // Only concrete data factories are emptied; abstract, manager, system and SQL view
                // factories are skipped.
                if (eachDomain is UbiBaseObject.Factory factory &&
                    !factory.IsAbstract &&
                    !factory.IsManager &&
                    !factory.IsSystem &&
                    !factory.IsSqlView)
                    cnx.DeleteAll(Cache, factory);
            }
        }

        public void BulkDeleteInstances(UbiBaseObject.Factory factory)
        {
            using (var context = new SbfQueryContext(this, factory).Context)
            {
                var bulkDeleteInfo = SbfBulkDeleteInfosBuilder.Create(this, context.QueryContext.MainFactory);

                // Only primary key properties are fetched, through the primary key index, since
                // deleting needs just the identity of each row.
                UbiCollection instances = context.QueryContext
                                                .SetPropertiesToQuery(factory.PrimaryKey.Properties)
                                                .SetIndexToQuery(factory.PrimaryKey)
                                                .Query();

                // Each instance is deleted one at a time inside the query's context, with the
                // delete info computed for that instance.
                foreach (UbiBaseObject o in instances)
                    o.Delete(context,
                             bulkDeleteInfo.Get(o));
            }
        }

        public void BulkDeleteInstances<InstanceType>() where InstanceType : UbiTransactable
        {
            BulkDeleteInstances(World.FindFactory<InstanceType>());
        }

        #endregion

        #region Progress

        public UbiProgressThreadStatus GetProgressStatus(long threadId)
        {
            if (Layer == LayerEnum.Velnefen)
                return UbiProgressThread.GetProgressStatus(threadId);
            else if (Layer == LayerEnum.Proxy)
                return ProxyContext.Relay.GetProgressThreadStatus(threadId);
            else
                throw new UbiException("NIY");
        }

        public void CancelAsyncJob(long threadId)
        {
            // On Velnefen this only records the CancelRequested status for the job; no thread is
            // stopped here.
            if (Layer == LayerEnum.Velnefen)
                UbiProgressThread.UpdateProgressStatus(threadId, UbiProgressThreadStatus.JobStatusEnum.CancelRequested);
            else if (Layer == LayerEnum.Proxy)
                ProxyContext.Relay.CancelAsyncJob(threadId);
            else
                throw new UbiException("NIY");
        }

        #endregion

        #region Files Tools
        private void PopulateListOfReferencedMainManager(SbfBaseMainManager rootMainManager, List<SbfBaseMainManager> mainManagers)
        {
            // Because sub and module links point both ways, this check is what ends the recursion.
            // List.Contains is a linear scan, so cost grows with the square of the number of
            // managers.
            if (mainManagers.Contains(rootMainManager))
            {
                return;
            }

            mainManagers.Add(rootMainManager);
            foreach (SbfBaseMainManager subMainManager in rootMainManager._subMainManagersByType.Values)
            {
                PopulateListOfReferencedMainManager(subMainManager, mainManagers);
            }

            foreach (SbfBaseMainManager subMainManager in rootMainManager._moduleMainManagersByType.Values)
            {
                PopulateListOfReferencedMainManager(subMainManager, mainManagers);
            }
        }
        #endregion

        private void RegisterToServiceContainer()
        {
            SbfServiceContainer.Instance.GetService<ISbfMainManagerProviderService>().RegisterMainManager(this);
        }       
    }
}
