/*
 * Builds and serves the payroll orchestration layer: one root main manager creates its tenant sub
 * manager and eight domain managers, exposes them, and hands out a payroll main manager for each
 * company. How a company manager is obtained depends on the current layer. In the Velnefen layer
 * it comes from a registered payroll-folders service, or else from a process-wide cache keyed by
 * company code that opens that company's database cache. In the Relay layer it comes from an
 * injected provider, from two dictionaries keyed by company id and by company code, or from a new
 * relay connection. StartMultiCache reconciles where company database locations are stored, and a
 * weak-reference registry maps each object and thread pair to its helper. InitMainManager must run
 * before any accessor, ReleaseMemory or lookup, because the manager fields are only assigned
 * there.
 */
namespace AlteTra.Orchestra.Velnefen.Main
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Threading;

    using Sage.Common.Tools.Configuration;
    using Sage.Common.Tools.Services;
    using Sage.Components.Tenant.Velnefen.Cache;
    using Sage.Components.Tenant.Velnefen.Main;
    using Sage.Components.Tenant.Model.Cache;
    using Sage.Components.Tenant.Model.Main;
    using AlteTra.Velnefen.Main;
    using AlteTra.Model.Main;
    using AlteTra.Orchestra.Velnefen.Administration;
    using AlteTra.Orchestra.Velnefen.Autorisations;
    using AlteTra.Orchestra.Velnefen.Exploitation;
    using AlteTra.Orchestra.Velnefen.IsisCiel;
    using AlteTra.Orchestra.Velnefen.MasterData;
    using AlteTra.Orchestra.Velnefen.Modelisation;
    using AlteTra.Orchestra.Velnefen.Traitements;
    using AlteTra.Orchestra.Velnefen.Validations;
    using AlteTra.Orchestra.Model.Administration;
    using AlteTra.Orchestra.Model.Autorisations;
    using AlteTra.Orchestra.Model.Exploitation;
    using AlteTra.Orchestra.Model.IsisCiel;
    using AlteTra.Orchestra.Model.Main;
    using AlteTra.Orchestra.Model.MasterData;
    using AlteTra.Orchestra.Model.Modelisation;
    using AlteTra.Orchestra.Model.SageServicePaie;
    using AlteTra.Orchestra.Model.Traitements;
    using AlteTra.Orchestra.Model.Validations;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Remoting;
    using Valdera.Kernel.Services;
    using Valdera.Kernel.Sql;

    /// <summary>
    /// Root manager of the orchestration model. Instances are only created through the nested
    /// Factory, and every domain manager is owned by it. It can act on either layer, and most
    /// public members branch on Layer and throw UbiException for any layer other than Velnefen or
    /// Relay.
    /// </summary>
    [Serializable]
    public sealed class PaieOrchestraMainManagerObject : SbfBaseMainManager, IPaieOrchestraMainManager, IPaieMainManagerProvider
    {
        #region Fields
        /// <summary>
        /// Helper registry keyed by the string from ComputeHashKey. Each value is a WeakReference,
        /// so registering a helper does not keep it alive, and entries whose target was collected
        /// read as missing in GetHelper. All access goes through a lock on SyncRoot.
        /// </summary>
        private readonly UbiHashtable _helpers = new UbiHashtable();

        /// <summary>
        /// Relay-layer cache of company payroll managers keyed by the company's InstanceId. It is
        /// filled together with the code-keyed dictionary below when a relay connection is made.
        /// Nothing in this class removes entries, so a company's relay manager is reused for the
        /// lifetime of this object.
        /// </summary>
        readonly Dictionary<Guid, IPaieMainManager> _proxyLayerPaieManagersByCompanyPK = new Dictionary<Guid, IPaieMainManager>();

        /// <summary>
        /// Same relay-layer managers as above, keyed by company code. Only
        /// GetPaieMainManager(string) reads it, and both dictionaries are always written together,
        /// so a code and its InstanceId point to the same manager.
        /// </summary>
        readonly Dictionary<string, IPaieMainManager> _proxyLayerPaieManagersByCompanySK = new Dictionary<string, IPaieMainManager>();

        /// <summary>
        /// Tenant sub manager. It is created through RegisterSubMainManager rather than directly,
        /// is assigned before the domain managers, and is exposed only through the
        /// ISbfTenantMainManager interface.
        /// </summary>
        private SbfTenantMainManagerObject _importedSbfTenantMainManagerObject;

        private AdministrationManagerObject _administrationManager;

        private ValidationsManagerObject _validationsManager;

        private TraitementsManagerObject _traitementsManager;

        private AutorisationsManagerObject _autorisationsManager;

        private ExploitationManagerObject _exploitationManager;

        private IsisCielManagerObject _isisCielManager;

        private MasterDataManagerObject _masterDataManager;

        private ModelisationManagerObject _modelisationManager;
        #endregion

        #region Singleton
        /// <summary>
        /// Last instance whose InitMainManager ran. It is set in ConstructorUserCode and read
        /// through Instance, which returns null until some instance has been initialized. If a
        /// second instance is initialized, it replaces the first.
        /// </summary>
        static private PaieOrchestraMainManagerObject _instance;
        #endregion

        #region Constructors
        /// <summary>
        /// Only Factory.NewInstance calls this. All manager fields stay null here, so the object
        /// cannot be used until InitMainManager has run.
        /// </summary>
        private PaieOrchestraMainManagerObject(Factory factory, UbiMainManager mainManager)
            : base(factory, mainManager)
        {
        }
        /// <summary>
        /// Creation order matters. The tenant sub manager is registered first, then each domain
        /// manager is created from its model in the world with this object as its owner, then the
        /// instance is published as the singleton. base.InitMainManager runs last, after every
        /// field here has been assigned.
        /// </summary>
        public override void InitMainManager()
        {
            this._importedSbfTenantMainManagerObject = RegisterSubMainManager(delegate { return (SbfTenantMainManagerObject)World.SbfTenantWorld.MainManagerModel.NewInstance(this); });
            _administrationManager = (AdministrationManagerObject)World.AdministrationModel.NewInstance(this);
            _validationsManager = (ValidationsManagerObject)World.ValidationsModel.NewInstance(this);
            _traitementsManager = (TraitementsManagerObject)World.TraitementsModel.NewInstance(this);
            _autorisationsManager = (AutorisationsManagerObject)World.AutorisationsModel.NewInstance(this);
            _exploitationManager = (ExploitationManagerObject)World.ExploitationModel.NewInstance(this);
            _isisCielManager = (IsisCielManagerObject)World.IsisCielModel.NewInstance(this);
            _masterDataManager = (MasterDataManagerObject)World.MasterDataModel.NewInstance(this);
            _modelisationManager = (ModelisationManagerObject)World.ModelisationModel.NewInstance(this);

            // Utilisé si UserCode sur la méthode d'initialisation du Manager
            ConstructorUserCode();
            base.InitMainManager();
        }
        #endregion
        #region Accessors
        /// <summary>
        /// Each domain manager is exposed twice, once through its interface and once as the
        /// concrete object type. Both properties of a pair return the same field, so they always
        /// yield the same instance, or null before InitMainManager.
        /// </summary>
        public IAdministrationManager AdministrationManager
        {
            get { return _administrationManager; }
        }

        public AdministrationManagerObject AdministrationManagerObject
        {
            get { return _administrationManager; }
        }

        public IValidationsManager ValidationsManager
        {
            get { return _validationsManager; }
        }

        public ValidationsManagerObject ValidationsManagerObject
        {
            get { return _validationsManager; }
        }

        public ITraitementsManager TraitementsManager
        {
            get { return _traitementsManager; }
        }

        public TraitementsManagerObject TraitementsManagerObject
        {
            get { return _traitementsManager; }
        }

        public IAutorisationsManager AutorisationsManager
        {
            get { return _autorisationsManager; }
        }

        public AutorisationsManagerObject AutorisationsManagerObject
        {
            get { return _autorisationsManager; }
        }

        public IExploitationManager ExploitationManager
        {
            get { return _exploitationManager; }
        }

        public ExploitationManagerObject ExploitationManagerObject
        {
            get { return _exploitationManager; }
        }

        public IIsisCielManager IsisCielManager
        {
            get { return _isisCielManager; }
        }

        public IsisCielManagerObject IsisCielManagerObject
        {
            get { return _isisCielManager; }
        }

        public IMasterDataManager MasterDataManager
        {
            get { return _masterDataManager; }
        }

        public MasterDataManagerObject MasterDataManagerObject
        {
            get { return _masterDataManager; }
        }

        public IModelisationManager ModelisationManager
        {
            get { return _modelisationManager; }
        }

        public ModelisationManagerObject ModelisationManagerObject
        {
            get { return _modelisationManager; }
        }


        /// <summary>
        /// Returned as the interface only. The concrete tenant object stays private to this class.
        /// </summary>
        public ISbfTenantMainManager SbfTenantMainManager { get { return _importedSbfTenantMainManagerObject; } }
        /// <summary>
        /// Narrows the base world to the orchestration world. The cast throws InvalidCastException
        /// if the base world is any other type, and every domain model used in InitMainManager is
        /// read through this property.
        /// </summary>
        internal PaieOrchestraWorld World { get { return (PaieOrchestraWorld)base.World; } }
        #endregion


        #region Release
        /// <summary>
        /// permet de libérer des ressources internes qui ne sont plus utilisées et qui sont susceptibles d'être recrées par le 
        /// le lazy loading du service d'accès aux données ORM.
        /// Le principal but et de libérer des ressources qui ne sont pas gérées par le garbage collector (les DataReaders des queries ORM).
        /// </summary>
        public override void ReleaseMemory()
        {
            // The base resources are released first, then each domain manager in the same order as
            // creation. The tenant sub manager field is not called directly here. Calling this
            // before InitMainManager throws NullReferenceException on the first domain manager.
            base.ReleaseMemory();
            _administrationManager.ReleaseMemory();
            _validationsManager.ReleaseMemory();
            _traitementsManager.ReleaseMemory();
            _autorisationsManager.ReleaseMemory();
            _exploitationManager.ReleaseMemory();
            _isisCielManager.ReleaseMemory();
            _masterDataManager.ReleaseMemory();
            _modelisationManager.ReleaseMemory();
        }
        #endregion
        private void ConstructorUserCode()
        {
            // Publishes this object through the static Instance property. Because it runs inside
            // InitMainManager, Instance only ever points to an initialized manager.
            _instance = this;
        }
        public void SetRaisonSocial(IBaseSociete societe, string raisonSociale)
        {
            // The property change happens inside a transaction scope tied to this manager. Commit
            // is only reached if the assignment does not throw.
            using (UbiTransactionScope ts = new UbiTransactionScope(this))
            {
                societe.RaisonSociale = raisonSociale;
                ts.Commit();
            }
        }

        /// <summary>
        /// The key combines the object's InstanceId, its hash code and the current thread id, so
        /// the same object used on two threads gets two separate helper entries. For example,
        /// InstanceId X, hash 42 and thread 7 give the key "X/42@7".
        /// </summary>
        static private string ComputeHashKey(PaieOrchestraObject instance)
        {
            return String.Format("{0}/{1}@{2}", instance.InstanceId, instance.GetHashCode(), UbiCurrentThread.ThreadId);
        }

        /// <summary>
        /// Returns the helper registered for this object on the current thread. It returns null
        /// when no entry exists, when the weak reference's target was collected, or when the stored
        /// helper belongs to another object that happens to produce the same key. That last check
        /// guards against key collisions between distinct objects.
        /// </summary>
        internal PaieOrchestraHelperObject GetHelper(PaieOrchestraObject instance)
        {
            string hashKey = ComputeHashKey(instance);
            lock (_helpers.SyncRoot)
            {
                WeakReference helperRef = (WeakReference)_helpers[hashKey];
                if (helperRef == null || helperRef.IsAlive == false)
                {
                    return null;
                }
                PaieOrchestraHelperObject helper = (PaieOrchestraHelperObject)helperRef.Target;
                if (helper.Transactable != instance)
                {
                    return null;
                }
                return helper;
            }
        }

        /// <summary>
        /// The key is derived from the helper's own Transactable, so a later GetHelper for that
        /// object on the same thread finds it. Registering again for the same key overwrites the
        /// previous weak reference, and stale entries are never pruned.
        /// </summary>
        internal void RegisterHelper(PaieOrchestraHelperObject helper)
        {
            string hashKey = ComputeHashKey((PaieOrchestraObject)helper.Transactable);
            lock (_helpers.SyncRoot)
            {
                _helpers[hashKey] = new WeakReference(helper);
            }
        }

        /// <summary>
        /// In the Velnefen layer the address is chosen in this order: the registered service IP,
        /// then the ipOrchestra argument, then the local host name, converted to an IPv4 address
        /// when TransformeIPv4 is set. For example, with no registered IP and ipOrchestra null, the
        /// host name or its IPv4 form is used. The port and service name always come from the
        /// registration, and companyCode is not used on this branch. In the Relay layer both
        /// arguments are passed on to the relay.
        /// </summary>
        public PaieRemoteConfiguration GetRemoteConfiguration(string companyCode, string ipOrchestra)
        {
            if (Layer == LayerEnum.Velnefen)
            {
                string ip = PaieRemoteServiceRegistration.IP;
                if (String.IsNullOrEmpty(ip))
                {
                    ip = ipOrchestra;
                }
                if (String.IsNullOrEmpty(ip))
                {
                    if (PaieRemoteServiceRegistration.TransformeIPv4)
                    {
                        ip = PaieNetworkHelper.GetIPv4FromHostName(Dns.GetHostName());
                    }
                    else
                    {
                        ip = Dns.GetHostName();
                    }
                }
                int port = PaieRemoteServiceRegistration.DefaultPort;
                return new PaieRemoteConfiguration(ip, port, PaieRemoteServiceRegistration.ServiceName);
            }
            if (Layer == LayerEnum.Relay)
            {
                return ((PaieOrchestraRelay)ProxyContext.Relay).GetRemoteConfiguration(companyCode, ipOrchestra);
            }
            throw new UbiException("Invalid Layer (" + Layer + ")");
        }

        /// <summary>
        /// Null until some instance has run InitMainManager.
        /// </summary>
        static internal PaieOrchestraMainManagerObject Instance { get { return _instance; } }

        /// <summary>
        /// If true, then this instance will be use for proxies,
        /// or to confure remote services with their local main managers.
        /// </summary>
        public bool UsedByProxies { get; set; }

        /// <summary>
        /// Builds a company's payroll main manager by opening its own database cache. It gets the
        /// dialect from the company, builds connection info from that dialect's URL, login,
        /// password and schema, and creates a UbiCache named by the company code. It then
        /// initializes the tables, wires the new manager back to this orchestrator and the company,
        /// and only then signals CacheInitialized. The performance monitor section is closed in
        /// finally, so it is left even when initialization throws.
        /// </summary>
        private IPaieMainManager InitPaieMainManagerWithoutPayrollFoldersManager(IBaseSociete baseSociete)
        {
            PaiePerfMonitor.EnterProcessCacheInitialization();
            try
            {
                PaieMainManagerObject mainManager = null;
                // Démarre le process de CacheInitialization
                SbfCacheConfigContainer.SqlCommandTimeout = 5000;


                SbfSqlDialect databaseDialect = PaieCacheContainer.GetDialect(baseSociete);
                SbfSqlConnectionInfo sqlConnectionInfo;
                sqlConnectionInfo = sqlConnectionInfo = new SbfSqlConnectionInfo(databaseDialect,
                                                                                              databaseDialect.Url, databaseDialect.Login,
                                                                                              databaseDialect.Password, databaseDialect.SchemaName);
                UbiCache ubiCache = new UbiCache(sqlConnectionInfo, PaieWorld.Instance, baseSociete.Code, baseSociete.Code);
                // Logs the URL and login of the new cache but never the password.
                UbiLog.Info("CACHE_STARTED",
                                        " url=" + sqlConnectionInfo.Url +
                                        ", login=" + sqlConnectionInfo.Login + 
                                        ", password=<masked>");
                ubiCache.InitializeTables();
                SbfCacheConfigContainer.SqlCommandTimeout = SctConfiguration.GetIntValue(UbiConfigurationKeys.CacheSqlCommandTimeout, 90);
                mainManager = (PaieMainManagerObject)ubiCache.MainManager;

                // Both back-references are set before CacheInitialized is called, so the manager
                // already knows its orchestrator and company when the cache is marked initialized.
                mainManager.PaieOrchestraMainManager = this;
                mainManager.PaieOrchestraBaseSociete = baseSociete;
                ubiCache.CacheInitialized();
                return mainManager;
            }
            finally
            {
                PaiePerfMonitor.LeaveProcessCacheInitialization();
            }
        }

        /// <summary>
        /// Writes one log line per company row with its code, server, database and schema. The
        /// table name is resolved against this manager's cache connection info, but the connection
        /// comes from the tenant container's cache, so both must point at the same table.
        /// </summary>
        private void LogBaseSocieteInfo()
        {
            string baseSocieteTablename = PaieOrchestraModel.Instance.AdministrationModel.BaseSocieteModel.GetTableName(this.Cache.ConnectionInfo);
            UbiLog.DataLog(SbfCacheProviderService.TenantLoggerName, "BaseSociete infos:", SbfCacheProviderService.TenantLogDomain);

            using (UbiSqlConnection sqlConn = SbfTenantCacheContainer.MainManager.Cache.AllocDbConnection())
            {
                using (UbiSqlResultSet rs = sqlConn.ExecuteQuery("select Code, RaisonSociale, NomServeur, NomBase, DbSchemaName from " + baseSocieteTablename))
                {
                    while (rs.MoveNext())
                    {
                        string code = rs.GetString(0);
                        string nomServeur = rs.GetString(2);
                        string nomBase = rs.GetString(3);
                        string dbSchemaName = rs.GetString(4);
                        UbiLog.DataLog(SbfCacheProviderService.TenantLoggerName, "BaseSociete, Code=" + code + ", NomServeur=" + nomServeur + ", NomBase=" + nomBase + ", DbSchemaName=" + dbSchemaName, SbfCacheProviderService.TenantLogDomain);

                    }
                }
            }
        }
        /// <summary>
        /// Does nothing outside the Velnefen layer. With multi-cache enabled, database locations
        /// must live in the tenant cache-location table, so any left in company rows are migrated
        /// there and then checked. With multi-cache disabled, the reverse holds: locations are
        /// copied back into the company rows, and every cache location is deleted.
        /// </summary>
        public void StartMultiCache()
        {
            if (Layer == LayerEnum.Velnefen)
            {
                string baseSocieteTablename = PaieOrchestraModel.Instance.AdministrationModel.BaseSocieteModel.GetTableName(this.Cache.ConnectionInfo);
                if (SbfCacheConfigContainer.MultiCacheEnabled)
                {
                    // Tenant initialization happens before any tenant container access below,
                    // since every following step reads through
                    // SbfTenantCacheContainer.MainManager.
                    SbfTenantMainManagerObject.Initialize(PaieOrchestraCacheContainer.Container);
                    UbiLog.DataLog(SbfCacheProviderService.TenantLoggerName, "Tenant Framework Layer Status: enabled", SbfCacheProviderService.TenantLogDomain);
                    // Raz des caches allocation
                    using (UbiTransactionScope ts = new UbiTransactionScope(this))
                    {
                        UbiList<ISbfDbLocation> dblocs = SbfTenantCacheContainer.MainManager.CacheManager.GetAllSbfDbLocations();
                        for (int dblocIndex = 0; dblocIndex < dblocs.Count; dblocIndex++)
                        {
                            // A database location is deleted only when it is both disabled and
                            // referenced by no cache location. An enabled location, or one still
                            // in use, is kept.
                            if (!dblocs[dblocIndex].Enabled && dblocs[dblocIndex].CacheLocations.Count == 0)
                            {
                                dblocs[dblocIndex].Delete();
                            }
                        }
                        ts.Commit();
                    }
                    // The provider service is fetched from the service container and later cast to
                    // the concrete SbfCacheProviderService to create cache locations. That cast
                    // throws if another implementation is registered.
                    ISbfCacheProviderService cacheProviderService = Valdera.Kernel.Meta.SbfServiceContainer.Instance.GetService<ISbfCacheProviderService>();
                    LogBaseSocieteInfo();
                    UbiList<ISbfDbCacheLocation> cacheLocs = SbfTenantCacheContainer.MainManager.CacheManagerObject.GetAllSbfDbCacheLocations();

                    // Si la table SbfCacheLocation est vide coté BD Tenant, on fait migration à partir des données BAseSociete (si elle existe)
                    if (cacheLocs.Count == 0)
                    {
                        // Migration runs only when the tenant has no cache location at all. Once
                        // any exists, rows still carrying a NomBase are left to the check below,
                        // which rejects them.
                        UbiLog.DataLog(SbfCacheProviderService.TenantLoggerName, "Tenant enabled, but no CacheLocation, migration from BaseSociete", SbfCacheProviderService.TenantLogDomain);
                        // Migration des infos DbCacheLocation BAseSociete vers SbfDbCacheLocation
                        using (UbiSqlConnection sqlConn = Cache.AllocDbConnection())
                        {
                            using (UbiTransactionScope ts = new UbiTransactionScope(this))
                            {
                                using (UbiSqlResultSet rs = sqlConn.ExecuteQuery("select NomServeur, NomBase, DbSchemaName, Code from " + baseSocieteTablename))
                                {
                                    while (rs.MoveNext())
                                    {
                                        string nomServeur = rs.GetString(0);
                                        string nomBase = rs.GetString(1);
                                        string dbSchemaName = rs.GetString(2);
                                        string code = rs.GetString(3);

                                        UbiLog.DataLog(SbfCacheProviderService.TenantLoggerName, "Move CacheLocation from BaseSociete to  SbfCacheLoc for :" + nomBase + "/" + nomServeur, SbfCacheProviderService.TenantLogDomain);

                                        // Rows with an empty NomBase create no cache location.
                                        // When the server name is missing, it is taken from the
                                        // company's own dialect through the company helper.
                                        if (!String.IsNullOrEmpty(nomBase))
                                        {
                                            SbfCacheId cacheid = new SbfCacheId(PaieWorld.Instance, code);
                                            if (String.IsNullOrEmpty(nomServeur))
                                            {
                                                // On a pas le serverName dans le contexte
                                                // Recherche direct base
                                                IBaseSociete baseSociete = this.AdministrationManagerObject.GetBaseSocieteBySK(code);
                                                SbfSqlDialect dbDialect = PaieCacheContainer.GetDialect(baseSociete);
                                                nomServeur = baseSociete.Helper.GetNomServeur(dbDialect);
                                            }
                                            ((SbfCacheProviderService)cacheProviderService).CreateSbfDbCacheLocation(cacheid, nomServeur, nomBase, dbSchemaName, true);
                                        }
                                    }
                                }
                                ts.Commit();
                            }
                            // Runs after the transaction has committed and clears the three
                            // location columns on every company row. This is what lets the NomBase
                            // check below pass after a migration.
                            sqlConn.ExecuteNonQuery("update " + baseSocieteTablename + " set NomServeur=NULL, NomBase=NULL, DbSchemaName=NULL");
                        }
                        UbiLog.DataLog(SbfCacheProviderService.TenantLoggerName, "Tenant enabled, but no CacheLocation, migration from BaseSociete", SbfCacheProviderService.TenantLogDomain);
                        LogBaseSocieteInfo();
                        SbfTenantCacheContainer.MainManager.LogTenantDbInfo();
                    }
                    //Si on trouve des propriété NomBase non vide dans la BaseSociete dans ce contexte, on a un soucis (bascule dans le nouveau mode de MultiCache mal fait)
                    using (UbiSqlConnection sqlConn = this.Cache.AllocDbConnection())
                    {
                        // recup de tous les records
                        using (UbiSqlResultSet rs = sqlConn.ExecuteQuery("select Code, NomBase from " + baseSocieteTablename))
                        {
                            // Any row that still has a NomBase throws, naming the first such
                            // company. This stops startup when a migration to multi-cache was only
                            // partly applied.
                            while (rs.MoveNext())
                            {
                                string nombase = rs.GetString(1);
                                if (!string.IsNullOrEmpty(nombase))
                                {
                                    string soc = rs.GetString(0);
                                    // Mauvaise bascule
                                    throw new UbiException("Erreur de bascule dans le nouveau mode MultiCache : la societe '" + soc + "' a une propriété NomBase non vide");
                                }
                            }
                        }
                    }
                    // Ends the multi-cache branch. The mono-cache branch below only runs when
                    // MultiCacheEnabled is false.
                    return;
                }
                else
                {
                    // Mono-cache mode expects each company row to hold its own database location,
                    // so this branch moves any tenant cache location back into the company rows.
                    UbiLog.DataLog(SbfCacheProviderService.TenantLoggerName, "Tenant Framework Layer Status: disabled", SbfCacheProviderService.TenantLogDomain);
                    LogBaseSocieteInfo();
                    SbfTenantCacheContainer.MainManager.LogTenantDbInfo();
                    // Migration des infos DbCacheLocation dans NomServeur, 	NomBase  et DbSchemaName  de la Base Société vers SbfCacheLocation
                    bool moveCustomerLocation = false;
                    // Si on est en MonoCache, on transfert dans la BaseSociete
                    UbiList<IBaseSociete> basessocietes = AdministrationManagerObject.GetAllBasesSociete();
                    using (UbiTransactionScope ts = new UbiTransactionScope(this))
                    {
                        // Each company is cast to BaseSocieteObject, so the list must hold that
                        // concrete type or an InvalidCastException is raised.
                        foreach (BaseSocieteObject basesoc in basessocietes)
                        {
                            // Copie  les propriétés de DbCacheLocation existante vers la BaseSocité
                            ISbfDbCacheLocation loc = basesoc.GetCacheLocation();
                            if (loc != null)
                            {
                                UbiLog.DataLog(SbfCacheProviderService.TenantLoggerName, "Move CacheLocation from SbfCacheLoc to BaseSociete for :" + basesoc.NomBase + "/" + basesoc.DbSchemaName + " (" + basesoc.NomServeur + ")", SbfCacheProviderService.TenantLogDomain);
                                // Copies the server name, database, schema and database type from
                                // the cache location into the company row. This marks that at
                                // least one location was moved.
                                basesoc.NomServeur = loc.DbLocation.ServerLocation.ServerName;
                                basesoc.NomBase = loc.DbName;
                                basesoc.DbSchemaName = loc.SchemaName;
                                basesoc.TypeSGBD = PaieCacheContainer.GetTypeSGDB(loc.DbLocation.ServerLocation.Dialect);
                                moveCustomerLocation = true;
                            }
                            else
                            {
                                // On vérifier que base soc a les bonnes propriétés de positionner.
                                if (String.IsNullOrEmpty(basesoc.NomBase))
                                {
                                    // A company with neither a cache location nor a NomBase is
                                    // unusable in mono-cache mode. The throw happens inside the
                                    // scope, so the commit below is not reached.
                                    throw new UbiException("Erreur de bascule dans l'ancien mode MultiCache : la societe '" + basesoc.Code + "' a une propriété NomBase à vide");
                                }
                            }
                        }
                        // On peut supprimer toutes les cacheLocation de CacheDb
                        UbiList<ISbfDbCacheLocation> cachelocs = SbfTenantCacheContainer.MainManager.CacheManagerObject.GetAllSbfDbCacheLocations();
                        // Deletes every tenant cache location, even when none was moved, so
                        // mono-cache mode always ends with an empty cache-location table.
                        cachelocs.Delete();

                        ts.Commit();
                    }
                    // Both branches log the same details and differ only in the message saying
                    // whether anything was moved.
                    if (moveCustomerLocation)
                    {
                        UbiLog.DataLog(SbfCacheProviderService.TenantLoggerName, "Move some DbLocation to BaseSociete", SbfCacheProviderService.TenantLogDomain);
                        LogBaseSocieteInfo();
                        SbfTenantCacheContainer.MainManager.LogTenantDbInfo();
                    }
                    else
                    {
                        UbiLog.DataLog(SbfCacheProviderService.TenantLoggerName, "No DbLocation to move", SbfCacheProviderService.TenantLogDomain);
                        LogBaseSocieteInfo();
                        SbfTenantCacheContainer.MainManager.LogTenantDbInfo();
                    }
                }

            }
        }
        /// <summary>
        /// Utilisé par le proxy quand il utilise le service d'accès à distance.
        /// </summary>
        internal IPaieMainManagerProvider ProxyLayerPaieMainManagerProvider { private get; set; }
        /// <summary>
        /// Le main manager n'a pas à intérrompre la migration..
        /// </summary>
        public IPaieMainManager GetPaieMainManagerEvenIfNotInCurrentHost(IBaseSociete baseSociete)
        {
            // In the Velnefen layer without a payroll-folders service, this uses the same process
            // cache, keyed by company code, as GetPaieMainManager. With the service, it asks for
            // the manager with the ReadOnlyIfOnOtherHost option instead of the plain call. Every
            // other layer defers to GetPaieMainManager.
            if (Layer == LayerEnum.Velnefen)
            {
                IPayrollFoldersManager localPayrollFoldersManager = Valdera.Kernel.Meta.SbfServiceContainer.Instance.GetService<IPracticeManagementServicesContainer>()?.PayrollFoldersManager;
                if (localPayrollFoldersManager == null)
                {
                    return (IPaieMainManager)UbiCacheManager.Default.Make(baseSociete.Code, () => InitPaieMainManagerWithoutPayrollFoldersManager(baseSociete));
                }
                return localPayrollFoldersManager.GetMainManager(baseSociete.Code, PayrollFoldersHostTrackingOption.ReadOnlyIfOnOtherHost);
            }
            return GetPaieMainManager(baseSociete);
        }
        /// <summary>
        /// Retourne le paieMainManager pour une société.
        /// </summary>
        /// <returns>PaieMainManagerObject</returns>
        public IPaieMainManager GetPaieMainManager(IBaseSociete baseSociete)
        {
            // In the Velnefen layer a registered payroll-folders service wins. Only when none is
            // registered is the manager built, or reused, from the process cache under the company
            // code. In the Relay layer an injected provider wins, then the id-keyed dictionary,
            // then a new relay connection.
            if (Layer == LayerEnum.Velnefen)
            {
                IPayrollFoldersManager localPayrollFoldersManager = Valdera.Kernel.Meta.SbfServiceContainer.Instance.GetService<IPracticeManagementServicesContainer>()?.PayrollFoldersManager;
                if (localPayrollFoldersManager != null)
                {
                    return localPayrollFoldersManager.GetMainManager(baseSociete.Code);
                }
                return (IPaieMainManager)UbiCacheManager.Default.Make(baseSociete.Code, () => InitPaieMainManagerWithoutPayrollFoldersManager(baseSociete));
            }
            if (Layer == LayerEnum.Relay)
            {
                IPaieMainManagerProvider provider = ProxyLayerPaieMainManagerProvider;
                if(provider != null)
                {
                    return provider.GetPaieMainManager(baseSociete);
                }
                // The id-keyed dictionary is checked before connecting, so each company gets at
                // most one relay connection per orchestrator.
                if (_proxyLayerPaieManagersByCompanyPK.TryGetValue(baseSociete.InstanceId, out var mm))
                {
                    return mm;
                }
                else
                {
                    string ip = null;
                    // A proxy server IP is passed only when the running application is Orchestra.
                    // Otherwise null is passed and the address is resolved from the registration.
                    if (CstLogicielPaie.ApplicationEnCours == TypeApplication.Orchestra)
                    {
                        ip = PaieOrchestraSettingsHelper.GetOrchestraProxyServerIP();
                    }

                    PaieRemoteConfiguration paieRemoteConfiguration = GetRemoteConfiguration(baseSociete.Code, ip);

                    PaieRelay relay = new PaieRelay();
                    relay.SetConnectionInfo(paieRemoteConfiguration.IpAddress, paieRemoteConfiguration.Port, paieRemoteConfiguration.ServiceName, baseSociete.Code, "login", "pwd");
                    // The returned manager is read from the relay only after Connect.
                    relay.Connect();

                    mm = relay.MainManager;
                    // The new manager is stored under both the InstanceId and the code, so later
                    // lookups by Guid or by string skip the connection.
                    _proxyLayerPaieManagersByCompanyPK[baseSociete.InstanceId] = mm;
                    _proxyLayerPaieManagersByCompanySK[baseSociete.Code] = mm;

                    // The relay's manager is cast to the concrete type to set its back-references,
                    // so a relay returning another IPaieMainManager implementation makes this
                    // throw.
                    PaieMainManagerObject paieMainManager = (PaieMainManagerObject)mm;
                    paieMainManager.PaieOrchestraMainManager = this;
                    paieMainManager.PaieOrchestraBaseSociete = baseSociete;
                    return mm;
                }

            }
            throw new UbiException("Invalid Layer (" + Layer + ")");
        }
        /// <summary>
        /// In the Velnefen layer this goes through the company's own PaieMainManager property and
        /// returns null for an unknown code. In the Relay layer the code-keyed dictionary is tried
        /// first, then the company is looked up by code and resolved through the overload that
        /// takes an IBaseSociete.
        /// </summary>
        public IPaieMainManager GetPaieMainManager(string codeSociete)
        {
            if (Layer == LayerEnum.Velnefen)
            {
                IBaseSociete basesociete = this.AdministrationManager.GetBaseSocieteBySK(codeSociete);
                if (basesociete != null)
                {
                    return basesociete.PaieMainManager;
                }
                return null;
            }
            if (Layer == LayerEnum.Relay)
            {
                if (_proxyLayerPaieManagersByCompanySK.TryGetValue(codeSociete, out var mm))
                {
                    return mm;
                }
                else
                {
                    return GetPaieMainManager(this.AdministrationManager.GetBaseSocieteBySK(codeSociete));
                }

            }
            throw new UbiException("Invalid Layer (" + Layer + ")");
        }

        #region SessionManager
        /// <summary>
        /// A null company counts as 0. In the Velnefen layer an active payroll cache counts as
        /// exactly 1, whatever the number of sessions. In the Relay layer the remote manager's
        /// session service reports the actual count. An inactive cache gives 0 on both layers.
        /// </summary>
        public int GetCountUserPaieMainManager(IBaseSociete baseSociete)
        {
            if (baseSociete == null)
            {
                return 0;
            }
            if (Layer == LayerEnum.Velnefen)
            {
                // Le main manager courant n'est pas contacté pour le décompte des sessions.
                if (this.AdministrationManager.IsPaieCacheActive(baseSociete))
                {
                    return 1;
                }
            }
            else if (Layer == LayerEnum.Relay)
            {
                if (this.AdministrationManager.IsPaieCacheActive(baseSociete))
                {
                    IPaieMainManager mainManager = GetPaieMainManager(baseSociete);
                    if (mainManager != null)
                    {
                        return mainManager.ServiceContainer.GetService<ISbfRemoteSessionsManagerService>().GetMainManagerSessionsCount();
                    }
                }
            }
            return 0;
        }  
        #endregion
        /// <summary>
        /// Lookup by company id. In the Velnefen layer an unknown id gives null. In the Relay layer
        /// the id-keyed dictionary is tried before looking up the company and resolving it.
        /// </summary>
        public IPaieMainManager GetPaieMainManager(Guid idSociete)
        {
            if (Layer == LayerEnum.Velnefen)
            {
                IBaseSociete basesociete = this.AdministrationManager.GetBaseSociete(idSociete);
                if (basesociete != null)
                {
                    return GetPaieMainManager(basesociete);
                }
                return null;
            }
            else if (Layer == LayerEnum.Relay)
            {
                if (_proxyLayerPaieManagersByCompanyPK.TryGetValue(idSociete, out var mm))
                {
                    return mm;
                }
                else
                {
                    return GetPaieMainManager(this.AdministrationManager.GetBaseSociete(idSociete));
                }

            }
            throw new UbiException("Invalid Layer (" + Layer + ")");
        }
        /// <summary>
        /// In the Velnefen layer the user is looked up from the thread principal's name on every
        /// call, and null is returned when there is no principal. In the Relay layer the first
        /// lookup is stored in _proxyLayerCurrentUser, and later calls return that same user
        /// without reading the principal again.
        /// </summary>
        public IUtilisateur CurrentUser
        {
            get
            {
                if (Layer == LayerEnum.Velnefen)
                {
                    if(Thread.CurrentPrincipal != null && Thread.CurrentPrincipal.Identity != null)
                    {
                        string login = Thread.CurrentPrincipal.Identity.Name;
                        IUtilisateur user = this.AdministrationManager.GetUtilisateurBySK(login);
                        return user;
                    }
                    return null;
                }
                if (Layer == LayerEnum.Relay)
                {
                    if(_proxyLayerCurrentUser == null)
                    {
                        string sLogin = Thread.CurrentPrincipal.Identity.Name;
                        _proxyLayerCurrentUser = this.AdministrationManager.GetUtilisateurBySK(sLogin);
                    }
                    return _proxyLayerCurrentUser;
                }
                throw new UbiException("Invalid Layer (" + Layer + ")");

            }
        }
        /// <summary>
        /// Relay-layer user cached by CurrentUser. Once set, it is never cleared in this class.
        /// </summary>
        private IUtilisateur _proxyLayerCurrentUser;
        /// <summary>
        /// Always true for this manager, overriding the base behaviour.
        /// </summary>
        protected override bool SkipCacheInvalidationFromStrategy
        {
            get
            {
                return true;
            }
        }
        #region Factory
        /// <summary>
        /// Model and factory for this manager. It registers the class under the
        /// "IPaieOrchestraMainManager" name, marks it as the root manager, and holds the only call
        /// to the private constructor.
        /// </summary>
        [Serializable]
        public sealed class Factory : PaieOrchestraMainManagerModel
        {
            public Factory(PaieOrchestraModel model)
                : base(model, typeof(PaieOrchestraMainManagerObject), "IPaieOrchestraMainManager")
            {
                SetIsRoot();
                ConstructorUserCode();
            }

            /// <summary>
            /// Returns an uninitialized instance. Callers must still run InitMainManager before
            /// using it.
            /// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                return new PaieOrchestraMainManagerObject(this, mainManager);
            }

            private void ConstructorUserCode()
            {
            }
        }
        #endregion

    }
}
