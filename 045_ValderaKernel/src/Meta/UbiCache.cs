/*
 * Keeps the persistent objects of one world in memory on top of a SQL database, and routes each
 * query either to these in-memory class maps or to SQL. Class maps are created lazily per factory
 * under MemorySyncRoot, and commit ticks number every invalidation; when the distributed cache is
 * on, these ticks are shared through the AppFabric driver. InitializeTables must run before the
 * information, sequence and export managers exist: it upgrades the schema, then creates those
 * managers and starts the world's tables. Each instance registers weak references to itself in a
 * static registry, which the purger thread and the invalidation strategy threads scan to purge
 * dead references or invalidate idle caches. Bulk operations lock the DbSyncRoot of every class
 * map in list order before touching them.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;
using System.Xml;

using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Diagnostics.MonitorService;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.IO;
using Valdera.Kernel.Meta.AppFabric;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Xml;
using Valdera.Kernel.Sql.MonitorService;


namespace Valdera.Kernel.Meta
{
    using DateTime = System.DateTime;

    /// <summary>
    /// Besides caching objects, the class answers remote key lookups through Resolve and holds the
    /// domain parameter values. It also exposes, through the explicit interface members below, the
    /// key, region name and lock timing that the AppFabric driver uses to store and lock this
    /// cache.
    /// </summary>
    [DebuggerDisplay("Cache {DisplayString}")]
    public class UbiCache   : UbiObject
                            , IUbiRemotingResolver
                            , IUbiDomainParameterValueManager
                            , ISbfAppFabricLockable
                            , ISbfAppFabricDistributable
    {
        /// <summary>
        /// Only the dialect has a setter, and it writes to the process-wide config container, so a
        /// change here is not limited to this cache; the other settings are read-only views of the
        /// same container.
        /// </summary>
        public static string DatabaseDialect { get { return SbfCacheConfigContainer.DatabaseDialect; } set { SbfCacheConfigContainer.DatabaseDialect = value; } }
        public static string DatabaseUrl { get { return SbfCacheConfigContainer.DatabaseUrl; } }
        public static string DatabaseLogin { get { return SbfCacheConfigContainer.DatabaseLogin; } }
        public static SecureString DatabasePassword { get { return SbfCacheConfigContainer.DatabasePassword; } }
        public static string DatabaseSchema { get { return SbfCacheConfigContainer.DatabaseSchema; } }

        /// <summary>
        /// When true, InitializeTables sets up the collection of migration SQL and writes the
        /// script files, and UpdateSchemaAndStartCache drops the cached database schema at the end
        /// of a successful start.
        /// </summary>
        public bool      IsMainCache    { get; set; }                     = true;

        public UbiLock   StatsSyncRoot  { get; }                          = new UbiLock();
                
        /// <summary>
        /// Uses world.Name as the cache name and passes no display name, so DisplayName falls back
        /// to the Id; world must not be null here because its Name is read before any other check.
        /// </summary>
        public UbiCache(SbfSqlConnectionInfo connectionInfo, UbiBaseWorld world)
            : this(connectionInfo, world, world.Name, null)
        {
        }
        /// <summary>
        /// A fresh GUID string becomes the context id, so each instance gets its own Id for the
        /// static registry and for the remoting resolver registration.
        /// </summary>
        public UbiCache(SbfSqlConnectionInfo connectionInfo, UbiBaseWorld world, string name, string displayName)
            : this(connectionInfo, world, name, displayName, SbfGuidFactory.NewGuid().ToString())
        {
        }

        /// <summary>
        /// Filled through SetDomainParameterValue and read by GetDomainParameterValue, which
        /// refuses to read until DomainParameterValueInitialized is set.
        /// </summary>
        private readonly DomainParametersTable _domainParameters = new DomainParametersTable();
        private readonly UbiHashtable _managerTable = new UbiHashtable();
        /// <summary>
        /// Used as a set of live collection references. Additions happen under MemorySyncRoot;
        /// removals are deferred through _collectionReferencesToUnregister and applied during a
        /// purge or cleared wholesale on invalidation.
        /// </summary>
        private readonly Dictionary<UbiCollectionReference, UbiCollectionReference> _collectionReferences = new Dictionary<UbiCollectionReference, UbiCollectionReference>();
        /// <summary>
        /// Pending removals, guarded by locking this list itself, so UnregisterCollectionReference
        /// can run without holding MemorySyncRoot; SyncPurgeDeadReferences drains it.
        /// </summary>
        private readonly List<UbiCollectionReference> _collectionReferencesToUnregister = new List<UbiCollectionReference>();
        /// <summary>
        /// Kept in step with _transactionStampsDebug: the entry at the same index in both lists is
        /// a pending stamp and the name of whoever allocated it, so every add or remove must touch
        /// both lists at the same position.
        /// </summary>
        private readonly UbiArrayList _transactionStamps = new UbiArrayList();
        private readonly UbiArrayList _transactionStampsDebug = new UbiArrayList();
        /// <summary>
        /// Serializes whole-cache invalidations and snapshot restores; C# locks are reentrant, so
        /// RestoreSnapShot can hold it while calling TryToInvalidateInternal, which takes it again.
        /// </summary>
        private readonly UbiLock _invalidationSyncRoot = new UbiLock();

        private readonly string _initStackTrace;
        private readonly UbiLock _memorySyncRoot;
        private readonly string _displayName;
        private readonly Dictionary<string, UbiClassMap> _classMaps;
        private readonly object[] _parameterValues;

        private UbiCache(   SbfSqlConnectionInfo connectionInfo, UbiBaseWorld world, string name, string displayName, string contextId)
        {
            _initStackTrace = Environment.StackTrace; // for debugging purpose

            // The normalized name is used as a registry key, as the lock name, as DistributedKey
            // and as the lock cache name, so every one of them sees the same identifier form.
            _name = ToValidName(name);
            _memorySyncRoot = new UbiLock(this, "Cache(" + _name + ")");
            _memorySyncRoot.LockLevel = 3;

            _displayName = displayName;

            _classMaps = new Dictionary<string, UbiClassMap>();
            // The pool is a process-wide singleton shared with other caches; calls such as
            // CloseAllConnections pass this cache's ConnectionInfo to act only on its connections.
            _pool = UbiSqlConnectionPool.Instance;

            _connectionInfo = connectionInfo;
            
            _world = world;
            // On this first call QueryCache is created rather than cleared; it must exist before
            // any collection reference is unregistered or any query runs.
            ResetCachedResults();

            // The field is set directly rather than through IsReadOnly, whose setter would
            // invalidate the cache and push the value to managers that are not registered yet.
            _isReadOnly = SbfCacheConfigContainer.ForceReadOnly;
            IsDesignMode = SbfCacheConfigContainer.ForceDesignMode;

            _id = contextId;
            // From here the cache is visible in the static registry under both its Id and its
            // Name, but lookups and GetValidCaches still skip it until RootObject has been
            // created.
            Register();

            IdentityManager = new UbiIdentityManager(this);

            _managerTable = new UbiHashtable();

            if(world != null)
            {
                // One slot per world cache parameter, addressed by UbiCacheParameter.Index; when
                // no world is given the array is not created.
                _parameterValues = new Object[world.CacheParameters.Count];
            }

            // Remote keys carrying this Id are resolved through this cache's Resolve method.
            UbiRemotingRegistry.RegisterResolver(_id, this);

            if (SbfCacheConfigContainer.MonitorPerformance)
            {
                UbiCachePerfMonitor.Initialize();
            }

            // A configured migration script is run during construction; ProcessMigrationScript
            // ends by throwing both on failure and on success, so in that case the constructor
            // never returns a cache.
            if(!String.IsNullOrEmpty(SbfCacheConfigContainer.ProcessMigrationScript))
            {
                ProcessMigrationScript();
            }

            // Dirty-object management on the shared pool is started only when the world asks for
            // the feature and the configuration allows it.
            if(world != null && world.NeedDirtyObjectsFeature() && SbfCacheConfigContainer.UseDirtyObjects)
            {
                _pool.InitDirtyObjectsManagement();
            }

            // InitCache reports whether this node is the first to create the distributed entry;
            // the forced read then seeds _lastCommitTick from the shared store so local ticks
            // continue from the value other nodes have reached.
            if (UseDistributedCache)
            {
                IsFirstDistributedCache = SbfAppFabricHelper.Driver.InitCache(this);
                _lastCommitTick = ReadDistributedInfo(true).LastCommitTick;
            }
        }

        public SbfSqlConnectionInfo ConnectionInfo { get { return _connectionInfo; } set { _connectionInfo = value; } }
        private SbfSqlConnectionInfo _connectionInfo;

        private static string ToValidName(string name)
        {
            return UbiString.ToIdentifier(name);
        }
        /// <summary>
        /// Read on nearly every query and lookup; ConnectionInfo is expected to be set from
        /// construction on, which the debug assertion checks.
        /// </summary>
        public bool UseDistributedCache { get { Debug.Assert(ConnectionInfo != null); return ConnectionInfo.UseDistributedCache; } }
        public string DistributedKey { get { return Name; } }
        internal string DistributedRegionName { get { return SbfAppFabricHelper.Driver.GetRegionName(this, SbfAppFabricObjectTypeEnum.Cache); } }
        internal bool ShouldBeDistributed { get { return SbfCacheConfigContainer.CacheShouldBeDistributed; } }

        private object _currentDistributedInfoVersion;
        private UbiTimestamp _lastReadDistributedInfoDateTime;

        /// <summary>
        /// Stores the version token returned by Put, so the next GetIfNewer in ReadDistributedInfo
        /// only returns data written after this write.
        /// </summary>
        private void WriteDistributedInfo(DistributedInfo infos)
        {
            _currentDistributedInfoVersion = SbfAppFabricHelper.Driver.Put(SbfAppFabricHelper.Driver.GetRegionName(this, SbfAppFabricObjectTypeEnum.Cache), DistributedKey, infos, "UbiCache._writeDistributedInfo");
        }

        /// <summary>
        /// Clearing the version token sends the next ReadDistributedInfo down its first-sync path,
        /// which fetches the entry unconditionally. The class maps are copied into a list first, so
        /// the loop walks a snapshot rather than the live dictionary.
        /// </summary>
        internal void ResetDistributedInfos()
        {
            UbiLog.Info(UbiLog.LogDomains.DistributedCache, "RESET", "DistributedInfo of cache '" + this.Name + "' has been reset.");

            _currentDistributedInfoVersion = null;
            var classMaps = new List<UbiClassMap>(_classMaps.Values);
            foreach (var classMap in classMaps)
            {
                classMap.ResetDistributedInfos();
            }
        }
        
        /// <summary>
        /// Has three paths. With no version token it fetches the entry, creating and writing one
        /// from the local tick if none exists. Without forceResynchronization, a read younger than
        /// the driver's resynchronization period returns a snapshot of the local tick without a
        /// round trip. Otherwise GetIfNewer fetches only when the stored version changed. Example:
        /// with a 500 ms period and the last read 200 ms ago, a non-forced call returns the local
        /// _lastCommitTick.
        /// </summary>
        private DistributedInfo ReadDistributedInfo(Boolean forceResynchronization)
        {
            DistributedInfo result;

            if (_currentDistributedInfoVersion == null)
            {
                result = SbfAppFabricHelper.Driver.Get<DistributedInfo>(SbfAppFabricHelper.Driver.GetRegionName(this, SbfAppFabricObjectTypeEnum.Cache), DistributedKey,
                                                                        out _currentDistributedInfoVersion, "UbiCache._readDistributedInfo (first sync)");

                if (result == null)
                {
                    result = new DistributedInfo(this);
                    WriteDistributedInfo(result);
                }
                // Starts the resynchronization period from the first successful sync.
                _lastReadDistributedInfoDateTime = new UbiTimestamp();
                return result;
            }

            var now = new UbiTimestamp();

            if (!forceResynchronization)
            {
                // Both timestamps are in milliseconds; a last read at 1000 and now at 1300 gives
                // 300, compared with the driver's period.
                var elapsedTime = now.Millis - _lastReadDistributedInfoDateTime.Millis;

                if (elapsedTime < SbfAppFabricHelper.Driver.CacheResynchronizationPeriodInMillis)
                {
                    return new DistributedInfo(this);
                }
            }
            // Updated before the remote call, so the period restarts even when the store turns out
            // to be unchanged.
            _lastReadDistributedInfoDateTime = now;

            Debug.Assert(_currentDistributedInfoVersion != null);
            result = SbfAppFabricHelper.Driver.GetIfNewer<DistributedInfo>(SbfAppFabricHelper.Driver.GetRegionName(this, SbfAppFabricObjectTypeEnum.Cache), DistributedKey,
                                                                           ref _currentDistributedInfoVersion, "UbiCache._readDistributedInfo(check if newer)");

            // A null result means the stored entry has not changed since the held version, so a
            // snapshot of the local tick, the last value this cache read or wrote, stands in for
            // it.
            if (result == null)
            {
                result = new DistributedInfo(this);
            }

            return result;
        }
        public string Name { get { return _name; } } private readonly string _name;
        string ISbfAppFabricDistributable.DistributedKey           { get { return DistributedKey; } }
        string ISbfAppFabricDistributable.DistributedRegionName    { get { return DistributedRegionName;  } }
        string ISbfAppFabricLockable.LockCacheName                 { get { return Name; } }
        string ISbfAppFabricLockable.LockDistributedKey            { get { return DistributedKey; } }

        private DateTime? _lastDistributedLockDateTime;
        /// <summary>
        /// Throttles distributed locking: true when no lock was ever acquired, or when more than
        /// the driver's minimum interval has passed since the last one. Example: with a 1000 ms
        /// interval and the last lock 400 ms ago it returns false. LastCommitTick and GetChangeInfo
        /// pass this value to their SbfLocker.
        /// </summary>
        public bool ShouldSetDistributedLock                       
        { 
            get
            {
                if (!_lastDistributedLockDateTime.HasValue)
                {
                    return true;
                }
                else
                {
                    var now = DateTime.UtcNow;
                    // Both values are UTC, so the elapsed time is not affected by local clock
                    // shifts.
                    double elapsed = (now - _lastDistributedLockDateTime.Value).TotalMilliseconds;
                    if(elapsed > SbfAppFabricHelper.Driver.CacheLocksMinIntervalInMillis)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// The time recorded here is what ShouldSetDistributedLock measures against.
        /// </summary>
        void ISbfAppFabricLockable.OnDistributedLockAcquired()     
        { 
            _lastDistributedLockDateTime = DateTime.UtcNow;
        }
        bool ISbfAppFabricDistributable.ShouldBeDistributed        { get { return ShouldBeDistributed; } }


        /// <summary>
        /// With an empty display name this shows the Name followed by the Id in braces, because
        /// DisplayName then falls back to the Id.
        /// </summary>
        public string DisplayString { get { return Name + "{" + DisplayName + "}"; } }
        public bool IsFirstDistributedCache { get; private set; }
        public string DisplayName { get { if (String.IsNullOrEmpty(_displayName)) { return _id; } return _displayName; } }

        private DateTime? _lastAccessDate;

        /// <summary>
        /// Returns null for an inactive cache. IsActive is itself defined as _lastAccessDate being
        /// set, so both null checks cover the same case; the invalidation strategies compare the
        /// result with lifted nullable operators, where a null age never compares greater.
        /// </summary>
        internal TimeSpan? LastAccessAge
        {
            get
            {
                if (!IsActive)
                {
                    return null;
                }

                var now = DateTime.UtcNow;

                if (!_lastAccessDate.HasValue)
                {
                    return null;
                }

                return now - _lastAccessDate.Value;
            }
        }
               
        /// <summary>
        /// Called from GetClassMap on every class map access; the first call after an invalidation
        /// is what makes the cache active again.
        /// </summary>
        internal void UpdateLastAccessDate()
        {
            _lastAccessDate = DateTime.UtcNow;
        }
         

        public bool DomainParameterValueInitialized { get; internal set; }          = false;
        public void InstantiateAllScaleParameters()
        {
            World.InstantiateAllScaleParametersHolders(this);
        }
        /// <summary>
        /// Throws until the parameters have been marked initialized, then returns the stored value,
        /// or 0 for a name that was never set.
        /// </summary>
        public int  GetDomainParameterValue(string parameterName)
        {
            if (!DomainParameterValueInitialized)
            {
                throw new UbiException("All scale parameters have not been initialized. Use the method UbiCache.InstantiateAllScaleParameters() to force the initialization.");
            }
            if (!_domainParameters.ContainsKey(parameterName))
            {
                return 0;
            }
            return _domainParameters[parameterName];
        }
        /// <summary>
        /// Overwrites any earlier value for the same name.
        /// </summary>
        internal void SetDomainParameterValue(string parameterName, int value)
        {
            _domainParameters[parameterName] = value;
        }

        // *******************************************
        //              HISTORIZATION
        // *******************************************
        
        public bool VelnefenSupportsHistorization    { get { return _supportHistorization; } }
        /// <summary>
        /// Off by default; EnableHistorizationSupport only turns it on, and nothing in this class
        /// turns it off again.
        /// </summary>
        private bool _supportHistorization = false;

        public void EnableHistorizationSupport()
        {
            _supportHistorization = true;
        }

        public string GetSqlHistoryRangeString(SbfSqlParametrizedStatement pFilter = null)
        {
            return SbfSqlBuilder.GetSqlHistoryRangeString(this, pFilter);
        }

        /// <summary>
        /// On first read it defaults to midnight of the current local day and keeps that value, so
        /// it does not move forward on later days unless set again.
        /// </summary>
        public UbiTimestamp HistoryValidityTime
        {
            get
            {
                if(_historyValidityTime == null)
                {
                    _historyValidityTime = new UbiTimestamp(System.DateTime.Today);
                }
                return _historyValidityTime;
            }
            set
            {
                _historyValidityTime = value;
            }
        }
        private UbiTimestamp _historyValidityTime = null;
        

        /// <summary>
        /// Returns a container holding one error when historization is disabled. Otherwise, for
        /// each historizing factory of the world, it queries the historized objects whose
        /// HISTORY_MaxTime is at or before the given time and queues their deletion on a single
        /// builder. The builder is submitted once, after the context is disposed, and any errors
        /// end up in the returned container.
        /// </summary>
        public UbiErrorContainer PurgeHistory(UbiTimestamp firstValidityTimeToPurge)
        {
            var container = new UbiErrorContainer();

            if (!VelnefenSupportsHistorization)
            {
                container.AddError(null, (string)null, World.ErrorMessageProvider.HistorizationIsDisabled);
                return container;
            }

            var builder = new UbiObjectBuilder(MainManager);

            using (var ctx = SbfContext.FromLazyScopeEvaluator())
            {
                foreach (UbiDomain domain in World.Domains)
                {
                    var factory = domain as UbiBaseObject.Factory;
                    if (factory != null)
                    {
                        if (factory.VelnefenSupportsHistorization)
                        {
                            foreach (UbiHistorizedObject.Factory historizedObjectFactory in factory.HistorizedObjectFactories)
                            {
                                // The cut-off is embedded in the where expression as a canonical
                                // timestamp string rather than as a bound parameter.
                                var collection = QueryInstances(historizedObjectFactory, "HISTORY_MaxTime <= timestamp(" + firstValidityTimeToPurge.ToCanonicalString() + ")");
                                foreach (UbiBaseObject o in collection)
                                {
                                    builder.Delete(ctx, o, null, true);
                                }
                            }
                        }
                    }
                }
            }

            // A single submit for all factories, so the deletions of every historized class go out
            // together.
            builder.Submit(container, true);

            return container;
        }

        // *******************************************
        //           POLYMORPHIC DOMAIN SUPPORT
        // *******************************************

        public bool SupportsPolymorphicDomains    { get { return _domainDescriptorManager != null; } }

        /// <summary>
        /// Set only by EnablePolymorphicDomainsSupport; while null, SupportsPolymorphicDomains is
        /// false and invalidation skips its memory release.
        /// </summary>
        private IUbiDomainDescriptorManager _domainDescriptorManager;
      
        internal IUbiDomainDescriptorManager DomainDescriptorManager { get { return _domainDescriptorManager; } }

        public void EnablePolymorphicDomainsSupport()
        {

            // The factory instance is created against MainManager, so this call creates RootObject
            // if needed and throws the stored fatal exception if initialization failed; the result
            // is cast to the concrete manager class.
            _domainDescriptorManager      = (UbiDomainDescriptorManager)World.DomainDescriptorManagerFactory.NewInstance(MainManager);
        }

        // *******************************************
        //              INSPECTION SUPPORT
        // *******************************************


        public SbfDiagnosticsManager DiagnosticManager { get { return _diagnosticManager; } }
        private SbfDiagnosticsManager _diagnosticManager;

        /// <summary>
        /// Does nothing when the world has no diagnostics factory; unlike the export and sequence
        /// managers, no table is configured for it here.
        /// </summary>
        private void CreateDiagnosticManager(Sql.SbfSqlSchemaUpgrader.CommandsLauncherDelegate offLineCommandsLauncher, Sql.SbfSqlSchemaUpgrader.CommandsLauncherDelegate onLineCommandsLauncher)
        {
            if (_world.SbfDiagnosticsManagerFactory == null)
            {
                return;
            }
            _diagnosticManager = (SbfDiagnosticsManager)World.SbfDiagnosticsManagerFactory.NewInstance(MainManager);
        }

        // *******************************************
        //              EXPORT SUPPORT
        // *******************************************


        public UbiExportManagerObject ExportManager    { get { return _exportManager; } }
        private UbiExportManagerObject _exportManager;

        /// <summary>
        /// Does nothing when the world has no export factory. With a null connection it opens its
        /// own, configures the export table and disposes it; otherwise it uses the caller's
        /// connection and leaves it open.
        /// </summary>
        private void CreateExportManager(UbiSqlConnection cnx, Sql.SbfSqlSchemaUpgrader.CommandsLauncherDelegate offLineCommandsLauncher, Sql.SbfSqlSchemaUpgrader.CommandsLauncherDelegate onLineCommandsLauncher)
        {
            if (_world.ExportManagerFactory == null)
            {
                return;
            }
            _exportManager = (UbiExportManagerObject)World.ExportManagerFactory.NewInstance(MainManager);

            if (cnx == null)
            {
                using (cnx = AllocDbConnection())
                {
                    Sql.SbfSqlSchemaUpgrader.ConfigureTable(cnx, this, World.ExportManagerFactory.ExportConfigurationFactory, false, null, offLineCommandsLauncher, onLineCommandsLauncher);
                }
            }
            else
            {
                Sql.SbfSqlSchemaUpgrader.ConfigureTable(cnx, this, World.ExportManagerFactory.ExportConfigurationFactory, false, null, offLineCommandsLauncher, onLineCommandsLauncher);
            }
        }

        // *******************************************
        //              MIGRATION SUPPORT
        // *******************************************

        private void ProcessMigrationScript()
        {
            // Executes the configured file line by line, each line as one SQL statement, in order,
            // over one connection. A failure logs the line number and last command, then rethrows
            // with the file left in place; success renames the file and throws a message
            // exception.
            string category = "MIGRATION_SCRIPT";

            string scriptPath = SbfCacheConfigContainer.ProcessMigrationScript;
            UbiLog.Info(category, "Will use script stored in '" + scriptPath + "'");

            // Stays -1 if opening the file fails, and is 0 when the file opened but nothing was
            // read yet, so the error log tells these cases apart.
            int lineNumber = -1;

            DateTime startTime = DateTime.Now;

            string command = null;
            try
            {
                using (TextReader reader = new StreamReader(scriptPath))
                {
                    lineNumber = 0;

                    using (UbiSqlConnection cnx = AllocDbConnection())
                    {
                        while ((command = reader.ReadLine()) != null)
                        {
                            lineNumber++;

                            if (lineNumber % 1000 == 0)
                            {
                                TimeSpan ellapsedTime = DateTime.Now - startTime;
                                UbiLog.Info(category, "Heartbeat : line = " + lineNumber + ", ellapsed time = " + ellapsedTime + ", command = '" + command + "'");
                            }
                                // Every line read, including blank ones, is passed unchanged to
                                // ExecuteNonQuery.
                                cnx.ExecuteNonQuery(command);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                UbiLog.Error(category, "Migration failed. Line number = " + lineNumber + ", last command = '" + command + "', error = " + UbiException.GetMessage(exception) + ", elapsed time = " + (DateTime.Now - startTime));
                throw;
            }

            TimeSpan duration = DateTime.Now - startTime;
            UbiLog.Info(category, lineNumber + " lines successfully imported, elapsed time = " + duration);


            // The script is renamed to its path plus ".imported", so the same path no longer
            // points at it after a successful run.
            string renamedScriptPath = scriptPath + ".imported";
            File.Move(scriptPath, renamedScriptPath);
            UbiLog.Info(category, "File '" + scriptPath + "' was successfully renamed to '" + renamedScriptPath + "'");


            // Thrown after a successful import as well, so the constructor that called this method
            // stops here and no cache is handed out.
            throw new UbiException("Script '" + scriptPath + "' has been successfully imported (" + lineNumber + " lines processed, duration = " + duration + ")");
        }
        
        // *******************************************
        //              SEQUENCE SUPPORT
        // *******************************************

        private Int64 GetSequenceInitialValue(UbiBaseObject.Factory factory, UbiSequenceObject.SequenceContext sequenceContext)
        {
            // An abstract factory has no table of its own, so the result is the largest value
            // among its subclasses, found recursively; e.g. subclasses at 40 and 75 give 75, and
            // no subclasses give 0.
            if (factory.IsAbstract)
            {
                Int64 result = 0;
                foreach (UbiBaseObject.Factory subclass in factory.Subclasses)
                {
                    result = Math.Max(result, GetSequenceInitialValue(subclass, sequenceContext));
                }
                return result;
            }
            string tableName = GetTableName(factory, true);
            string columnName = factory.GetSequenceProperty(sequenceContext).ColumnName;
            using (UbiSqlConnection cnx = AllocDbConnection())
            {
                try
                {
                    // Reads the current maximum of the sequence column from the prefixed table;
                    // the FROM clause comes from the dialect, which is also given the
                    // distributed-cache flag.
                    using (UbiSqlResultSet tools = cnx.ExecuteQuery("SELECT MAX(" + ConnectionInfo.Dialect.BracketName(columnName) + ") FROM " + ConnectionInfo.Dialect.GetSqlFromClause(UseDistributedCache, ConnectionInfo.Dialect.BracketName(tableName))))
                    {
                        // With no row the initial value is 0; otherwise the first column is read
                        // through the dialect.
                        return tools.MoveNext() ? ConnectionInfo.Dialect.GetLong(tools,0) : 0;
                    }
                }
                catch(Exception) // an exception will occur when the table does not exist in schema
                {
                    // Any failure, not only a missing table, yields 0 as the initial value.
                    return 0;
                }
            }
        }

        // *******************************************
        //              ASCONSOLE OPTIMISATION
        // *******************************************

        internal bool ShouldSkipSchemaVerification(UbiSqlConnection connection, UbiBaseWorld world)
        {
            // Verification may be skipped only when the configuration allows it and the meta model
            // version stored in the database equals the world's version.
            if ( SbfCacheConfigContainer.SkipVerificationFromVelnefenVersion
                && InformationManager.GetInformation(world).VelnefenMetaModelVersion == world.VelnefenMetaModelVersion)
            {
                return true;
            }
            return false;
        }

        // *******************************************
        //              INFORMATION SUPPORT
        // *******************************************

        private void CreateInformationsManager(UbiSqlConnection cnx, IDictionary<UbiBaseObject.Factory, List<UbiProperty>> preCreatedColumnsByFactory, Sql.SbfSqlSchemaUpgrader.CommandsLauncherDelegate offLineCommandsLauncher, Sql.SbfSqlSchemaUpgrader.CommandsLauncherDelegate onLineCommandsLauncher)
        {
            // The manager is created first and initialized only after its table has been
            // configured. Columns that CreateMissingTablesAndColumns already added for the
            // information factory are passed on, so ConfigureTable knows about them.
            _informationManager = (UbiInformationManager)World.InformationManagerFactory.NewInstance(MainManager);

            UbiInformationObject.Factory informationObjectFactory = World.InformationManagerFactory.InformationFactory;
            List<UbiProperty> newColumns = null;
            if (preCreatedColumnsByFactory != null)
            {
                preCreatedColumnsByFactory.TryGetValue(informationObjectFactory, out newColumns);
            }

            if (cnx == null)
            {
                using (cnx = AllocDbConnection())
                {
                    Sql.SbfSqlSchemaUpgrader.ConfigureTable(cnx, this, World.InformationManagerFactory.InformationFactory, false, newColumns, offLineCommandsLauncher, onLineCommandsLauncher);
                }
            }
            else
            {
                Sql.SbfSqlSchemaUpgrader.ConfigureTable(cnx, this, World.InformationManagerFactory.InformationFactory, false, newColumns, offLineCommandsLauncher, onLineCommandsLauncher);
            }
            _informationManager.Initialize();
        }

        /// <summary>
        /// Returns early when the world has no sequence factory. Otherwise it configures the
        /// sequence table, then builds all sequences through InitializeSequences, which is given
        /// the original argument, so a null connection makes it open its own;
        /// World.InitializeSequences runs last.
        /// </summary>
        private void CreateSequenceManager(UbiSqlConnection cnx, Sql.SbfSqlSchemaUpgrader.CommandsLauncherDelegate offLineCommandsLauncher, Sql.SbfSqlSchemaUpgrader.CommandsLauncherDelegate onLineCommandsLauncher)
        {
            if (_world.SequenceManagerFactory == null)
            {
                return;
            }
            _sequenceManager = (UbiSequenceManagerObject)World.SequenceManagerFactory.NewInstance(MainManager);

            if (cnx == null)
            {
                using (UbiSqlConnection localCnx = AllocDbConnection())
                {
                    Sql.SbfSqlSchemaUpgrader.ConfigureTable(localCnx, this, World.SequenceManagerFactory.SequenceFactory, false, null, offLineCommandsLauncher, onLineCommandsLauncher);
                }

            }
            else
            {
                Sql.SbfSqlSchemaUpgrader.ConfigureTable(cnx, this, World.SequenceManagerFactory.SequenceFactory, false, null, offLineCommandsLauncher, onLineCommandsLauncher);
            }

            InitializeSequences(cnx);
            World.InitializeSequences(this);
        }

        /// <summary>
        /// For each concrete factory and each of its sequence contexts, a missing sequence is
        /// created, seeded from the column's current maximum, and a not-yet-initialized one gets
        /// that maximum as its initial value. Each sequence is then attached to the factory's class
        /// map. All created or changed sequences are committed in one call at the end. Because
        /// GetClassMap is used, this also marks the cache active.
        /// </summary>
        private void InitializeSequences(UbiSqlConnection cnx)
        {
            UbiArrayList classes = _world.Classes;
            UbiArrayList modifiedSequences = new UbiArrayList();
            foreach (UbiBaseObject.Factory factory in classes)
            {
                if (factory.IsAbstract)
                {
                    continue;
                }

                foreach (UbiSequenceObject.SequenceContext context in factory.SequenceContexts)
                {
                    // Sequences are looked up by context name, so two factories whose contexts
                    // share a name share one sequence.
                    UbiSequenceObject sequence = _sequenceManager.GetSequenceByName(context.Name);
                    if (sequence == null)
                    {
                        sequence = _sequenceManager.CreateSequence(context, GetSequenceInitialValue(factory, context));
                        modifiedSequences.Add(sequence);
                    }
                    else
                    {
                        if (sequence.IsNotInitialized)
                        {
                            sequence.FixInitialValue(GetSequenceInitialValue(factory, context));
                            modifiedSequences.Add(sequence);
                        }
                    }
                    UbiClassMap classMap = GetClassMap(factory);
                    classMap.AddSequence(sequence);
                }
            }
            if (cnx == null)
            {
                using (cnx = AllocDbConnection())
                {
                    _sequenceManager.CommitModifiedSequences(cnx, modifiedSequences);
                }
            }
            else
            {
                _sequenceManager.CommitModifiedSequences(cnx, modifiedSequences);
            }
        }

        public UbiSequenceManagerObject SequenceManager   { get { return _sequenceManager; } }
        private UbiSequenceManagerObject _sequenceManager;


        public UbiIdentityManager       IdentityManager     { get; }

        public UbiInformationManager    InformationManager { get { return _informationManager; } }
        private UbiInformationManager _informationManager;

        public string Id                { get { return _id; } } private readonly string _id;

        internal ICollection GetClassMaps()
        {
            return _classMaps.Values;
        }

        /// <summary>
        /// Server side only. Returns the oldest pending transaction stamp, or ReferenceTimestamp
        /// when none is pending, minus 1000 ms. Example: with no pending stamp and a reference time
        /// at second 5, it returns second 4; with a pending stamp at second 58 it returns second 57
        /// and logs a collision warning naming that stamp's holder. Locks the stamp list, then the
        /// debug list, the same order ClearTransactionStamps uses.
        /// </summary>
        public UbiTimestamp ImportTimestamp
        {
            get
            {
                UbiCore.Assert(UbiCore.IsServerSide);
                lock (_transactionStamps.SyncRoot)
                {
                    int count = _transactionStamps.Count;
                    UbiTimestamp result = (count == 0)
                                          ? ReferenceTimestamp
                                          : (UbiTimestamp)_transactionStamps[0];
                    if (count > 0)
                    {
                        lock (_transactionStampsDebug.SyncRoot)
                        {
                            string from = (string)_transactionStampsDebug[0];
                            UbiLog.Warning("TSTAMP_COLLIDE", "timestamp collision: count=" + count + " oldest=" + result + " from=" + from);
                        }
                    }
                    return result.MinusMillis(1000);
                }
            }
        }
        /// <summary>
        /// Stamps are whole seconds taken from ReferenceTimestamp, so transactions starting in the
        /// same second get equal values. The caller must hand the same stamp back to
        /// ReleaseTransactionStamp.
        /// </summary>
        public UbiTimestamp AllocTransactionStamp(string fullName)
        {
            lock (_transactionStamps.SyncRoot)
            {
                UbiTimestamp result = ReferenceTimestamp;
                _transactionStamps.Add(result);
                _transactionStampsDebug.Add(fullName);
                return result;
            }
        }
        /// <summary>
        /// Removes the same index from both lists, keeping each stamp paired with its caller name.
        /// </summary>
        public void      ReleaseTransactionStamp(UbiTimestamp stamp)
        {
            lock (_transactionStamps.SyncRoot)
            {
                int pos = _transactionStamps.IndexOf(stamp);
                _transactionStamps.RemoveAt(pos);
                _transactionStampsDebug.RemoveAt(pos);
            }
        }
        /// <summary>
        /// Takes both locks in the same order as ImportTimestamp; called at the end of every full
        /// invalidation, which drops any stamps still pending.
        /// </summary>
        private void ClearTransactionStamps()
        {
            lock (_transactionStamps.SyncRoot)
            {
                lock (_transactionStampsDebug.SyncRoot)
                {
                    _transactionStamps.Clear();
                    _transactionStampsDebug.Clear();
                }
            }
        }
        public bool NeedsInvalidateHint { get; set; }

        private IList<string> _configuredFactories;

        /// <summary>
        /// Configured tables are tracked by table name, prefixed when the dialect has extra
        /// columns, so factories mapped to the same table count once. ResetSchema sets the list
        /// back to null, so every table is checked again afterwards.
        /// </summary>
        internal bool HasAlreadyBeenConfigured(UbiBaseObject.Factory factory)
        {
            if (_configuredFactories == null)
            {
                _configuredFactories = new List<string>();
            }
            string tableName = GetTableName(factory, ConnectionInfo.Dialect.HasExtraColumns());
            return _configuredFactories.Contains(tableName);
        }
        internal void MarkAsConfigured(UbiBaseObject.Factory factory)
        {
            if (_configuredFactories == null)
            {
                _configuredFactories = new List<string>();
            }
            string tableName = GetTableName(factory, ConnectionInfo.Dialect.HasExtraColumns());
            if (!_configuredFactories.Contains(tableName))
            {
                _configuredFactories.Add(tableName);
            }
        }

        /// <summary>
        /// Reads the meta model version stored in the database, or uses 0 when the information
        /// table does not exist yet. A stored version newer than the world's stops the process with
        /// a mismatch error. The world's pre-creation upgrade scripts then run from that version.
        /// </summary>
        private void CallBeforeCreateDatabaseSQLScriptsBeforeCreateTable(UbiSqlConnection cnx, UbiCache cache, ref bool reloadSchema)
        {
            bool newReloadSchemaResult;

            int currentVelnefenMetaModelVersion;
            if (cnx.HasTable(cache.GetTableName(World.InformationManagerFactory.InformationFactory, cnx.ConnectionInfo.Dialect.HasExtraColumns())))
            {
                currentVelnefenMetaModelVersion = cnx.Dialect.ReadVelnefenMetaVersionFromDb(cache, cnx);

                if (currentVelnefenMetaModelVersion > _world.VelnefenMetaModelVersion)
                {
                    throw new UbiException(World.DetailedMessageProvider.VelnefenMetaModelVersionMismatch(currentVelnefenMetaModelVersion, _world.VelnefenMetaModelVersion));
                }
            }
            else
            {
                currentVelnefenMetaModelVersion = 0;
            }

            cnx.ResetTableNames();

            _world.ExecuteUpgradeDatabaseSQLScriptsBeforeCreateTable(this, currentVelnefenMetaModelVersion, cnx, out newReloadSchemaResult);

            // Accumulates with OR: once any step asks for a schema reload, the flag stays set for
            // the caller.
            reloadSchema = reloadSchema || newReloadSchemaResult;
        }
        /// <summary>
        /// Runs after table creation, so the information table is expected to exist and the stored
        /// version is read without checking for the table.
        /// </summary>
        private void CallUpgradeDatabaseSQLScriptsAfterCreateTable(UbiSqlConnection cnx, UbiCache cache, ref bool reloadSchema)
        {
            bool newReloadSchemaResult;

            int currentVelnefenMetaModelVersion = cnx.Dialect.ReadVelnefenMetaVersionFromDb(cache, cnx);

            if (currentVelnefenMetaModelVersion > _world.VelnefenMetaModelVersion)
            {
                throw new UbiException(World.DetailedMessageProvider.VelnefenMetaModelVersionMismatch(currentVelnefenMetaModelVersion, _world.VelnefenMetaModelVersion));
            }

            _world.ExecuteUpgradeDatabaseSQLScriptsAfterCreateTable(this, currentVelnefenMetaModelVersion, cnx, out newReloadSchemaResult);
            
            reloadSchema = reloadSchema || newReloadSchemaResult;
        }

        /// <summary>
        /// A plain counter with no lock around its increment.
        /// </summary>
        public int ReplicationTick { get; private set; }

        public void IncrementReplicationTick()
        {
            ReplicationTick++;
        }

        /// <summary>
        /// Static, so they are shared by every cache. A main cache resets them at the start of
        /// InitializeTables; a non-main cache reuses whatever the last main cache left in them.
        /// </summary>
        private static Sql.SbfSqlSchemaUpgrader.CommandsLauncherDelegate _offLineCommandsLauncher;
        private static Sql.SbfSqlSchemaUpgrader.CommandsLauncherDelegate _onLineCommandsLauncher;

        /// <summary>
        /// Rethrows a stored fatal exception from an earlier failed attempt. The work runs under a
        /// user lock named after the cache, which is distributed when the distributed cache is on.
        /// For a main cache it may collect the generated SQL into on-line and off-line scripts and
        /// save them after the tables are initialized. Any exception, including the ones thrown on
        /// purpose, is wrapped and stored as the fatal exception.
        /// </summary>
        public void InitializeTables()
        {
            try
            {
                if (_fatalException != null)
                {
                    throw _fatalException;
                }

                using (SbfLocker.CreateUserLock("UbiCache.InitializeTables." + Name, MainManager, UseDistributedCache))
                {
                    List<string> offLineCommands = null;
                    List<string> onLineCommands = null;

                    if(IsMainCache)
                    {
                        _offLineCommandsLauncher = null;
                        _onLineCommandsLauncher  = null;

                        offLineCommands = new List<string>();

                        if (SbfCacheConfigContainer.GenerateMigrationOnLineScript)
                        {
                            UbiLog.Info("MIGRATION", "Starting the generation of onLine migration scripts for cache " + World.Name + ", prefix = " + TablePrefix);

                            onLineCommands = new List<string>();
                            // Collects statements instead of executing them: each one is recorded
                            // with a trailing semicolon, e.g. "ALTER TABLE X ADD Y INT" becomes
                            // "ALTER TABLE X ADD Y INT;", while one already ending with ";" is
                            // kept as is.
                            _onLineCommandsLauncher = (sqlCommands) =>
                                                       {
                                                           foreach (string s in sqlCommands)
                                                           {
                                                               if (s.EndsWith(";"))
                                                               {
                                                                   onLineCommands.Add(s); // keep original version
                                                               }
                                                               else
                                                               {
                                                                   onLineCommands.Add(s + ";");
                                                               }
                                                           }
                                                       };

                            // Off-line scripts are only produced together with on-line ones;
                            // otherwise the off-line flag is ignored with a warning.
                            if (SbfCacheConfigContainer.GenerateMigrationOffLineScript)
                            {
                                UbiLog.Info("MIGRATION", "Starting the generation of offLine migration scripts for cache " + World.Name + ", prefix = " + TablePrefix);

                                offLineCommands  = new List<string>();
                                _offLineCommandsLauncher = (sqlCommands) =>
                                                           {
                                                               foreach (string s in sqlCommands)
                                                               {
                                                                   if (s.EndsWith(";"))
                                                                   {
                                                                       offLineCommands.Add(s); // keep original version
                                                                   }
                                                                   else
                                                                   {
                                                                       offLineCommands.Add(s + ";");
                                                                   }
                                                               }
                                                           };
                            }
                        }
                        else
                        {
                            if (SbfCacheConfigContainer.GenerateMigrationOffLineScript)
                            {
                                UbiLog.Warning("MIGRATION", "GenerateMigrationOffLineScript flag has been ignored since GenerateMigrationOnLineScript flag is not set");
                            }
                        }
                    }

                    InitializeTables(_offLineCommandsLauncher, _onLineCommandsLauncher);

                    if(IsMainCache && SbfCacheConfigContainer.GenerateMigrationOnLineScript)
                    {
                        // Scripts go to a "scripts" folder under the common application data
                        // folder, with file names made of a local timestamp in yyyyMMdd-HHmmss
                        // form followed by "-onLine.sql" or "-offLine.sql".
                        var schemaFolderName = UbiApplicationData.CommonFolder + "\\scripts";

                        DateTime generationTimestamp = DateTime.Now;
                        string schemaOnLineStateFileNamePrefix = schemaFolderName + "\\" + generationTimestamp.ToString("yyyyMMdd-HHmmss");
                        string schemaOnLineStateFileName = schemaOnLineStateFileNamePrefix + "-onLine.sql";

                        System.IO.Directory.CreateDirectory(schemaFolderName);

                        UbiLog.Info("MIGRATION", "Online script successfully generated (" + World.Name + ", prefix = " + TablePrefix + ")");

                        // The file starts with the dialect-commented header, followed by the
                        // collected statements one per line.
                        string onLineContent               = ConnectionInfo.Dialect.ConvertToComment(UbiMetaStrings.GeneratedMigrationScriptHeaderOnLine(generationTimestamp)) + String.Join(Environment.NewLine, onLineCommands.ToArray());

                        UbiFile.SaveText(schemaOnLineStateFileName, onLineContent);

                        UbiLog.Info("MIGRATION", "On-line script saved to '" + schemaOnLineStateFileName + "'");


                        if (SbfCacheConfigContainer.GenerateMigrationOffLineScript)
                        {
                            UbiLog.Info("MIGRATION", "Offline script successfully generated (" + World.Name + ", prefix = " + TablePrefix + ")");

                            string schemaOffLineStateFileName = schemaOnLineStateFileNamePrefix + "-offLine.sql";
                            string offLineContent             = ConnectionInfo.Dialect.ConvertToComment(UbiMetaStrings.GeneratedMigrationScriptHeaderOffLine(generationTimestamp)) + String.Join(Environment.NewLine, offLineCommands.ToArray());

                            UbiFile.SaveText(schemaOffLineStateFileName, offLineContent);

                            UbiLog.Info("MIGRATION", "Off-line script saved to '" + schemaOffLineStateFileName + "'");

                            // Thrown after the off-line script is saved; the catch below stores it
                            // as the fatal exception, so RootObject and later InitializeTables
                            // calls on this cache rethrow it.
                            throw new UbiException("Migration offLine scripts have been successfully generated");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A stored fatal exception rethrown at the top lands here too, and gets wrapped in
                // a new fatal exception, which then replaces the stored one.
                _fatalException = new SbfFatalException(e, UbiMetaStringsBase.ErrorCouldNotInitializeTheCache);
                throw _fatalException;
            }
        }

        /// <summary>
        /// A lazily read snapshot of the database schema, dropped by ResetSchema and after schema
        /// changes so that the next GetDbSchema reads it again.
        /// </summary>
        private SbfSqlDialect.DbSchema _dbSchema;

        public void ResetSchema()
        {
            _dbSchema = null;
            _configuredFactories = null;
        }
        /// <summary>
        /// Reads the schema through the dialect only when no snapshot is held, and logs the time
        /// taken; later calls return the snapshot whatever connection they pass.
        /// </summary>
        internal SbfSqlDialect.DbSchema GetDbSchema(UbiSqlConnection connection)
        {
            if (_dbSchema == null)
            {
                DateTime startTime = DateTime.Now;
                UbiLog.Debug("READ_DB_SCHEMA(1) : Start reading the schema from Db");
                
                _dbSchema = ConnectionInfo.Dialect.ReadDbSchema(connection);
                
                UbiLog.Debug("READ_DB_SCHEMA(1) : Reading done, duration = " + (DateTime.Now - startTime));
            }
            return _dbSchema;
        }

        /// <summary>
        /// Starts from every table name in the database schema and removes each table that backs a
        /// world factory, leaving the names no factory maps to.
        /// </summary>
        private void ListObsoleteTables()
        {
            SbfSqlDialect.DbSchema dbSchema = GetDbSchema(null);
            if (dbSchema != null)
            {

                // Consider an empty set
                List<string> obsoleteTables = new List<string>();

                // Add all tables in the schema
                foreach (SbfSqlDialect.TableSchema table in dbSchema.Tables)
                {
                    obsoleteTables.Add(table.Name);
                }

                // Remove all tables in the factories
                foreach (UbiDomain domain in _world.Domains)
                {
                    UbiBaseObject.Factory factory = domain as UbiBaseObject.Factory;
                    if (factory != null && factory.HasTable)
                    {
                        obsoleteTables.Remove(factory.TableName);
                    }
                }
            }
        }

        /// <summary>
        /// Optionally creates the database first. When the dialect supports escalated privileges,
        /// schema setup, table creation and start share one connection; on failure it asks the
        /// cache event service for privileged credentials and retries creation and start, but not
        /// schema setup, on a connection opened with them. Without that support, tables are created
        /// on one connection, which is disposed, and the start runs with a null connection so each
        /// step opens its own.
        /// </summary>
        internal void InitializeTables(Sql.SbfSqlSchemaUpgrader.CommandsLauncherDelegate offLineCommandsLauncher, Sql.SbfSqlSchemaUpgrader.CommandsLauncherDelegate onLineCommandsLauncher)
        {
            var preCreatedColumnsByFactory = new Dictionary<UbiBaseObject.Factory, List<UbiProperty>>();

            if (SbfCacheConfigContainer.CacheCreateDatabaseIfNotExists)
            {
                CreateDatabaseIfNotExists();
            }

            if (ConnectionInfo.Dialect.SupportEscalatedPrivileged)
            {
                using (UbiSqlConnection connection = AllocDbConnection())
                {
                    try
                    {
                        _world.InitSchemas(connection, this);
                        CreateMissingTablesAndColumns(connection, preCreatedColumnsByFactory, offLineCommandsLauncher, onLineCommandsLauncher);
                        UpdateSchemaAndStartCache(connection, preCreatedColumnsByFactory, offLineCommandsLauncher, onLineCommandsLauncher);
                    }
                    catch(Exception e)
                    {
                        UbiLog.Warning("CACHE", "InitializeTables failed, give one more try with escalated privileged");
                        UbiLog.Exception(e);

                        var cacheEventService = SbfServiceContainer.Instance.GetService<ISbfCacheEventService>();

                        if (cacheEventService != null)
                        {
                            string login;
                            SecureString password;
                            cacheEventService.NeedPrivilegedDbCredentials(out login, out password);

                            // Copies dialect, URL, schema and table prefix from the normal
                            // connection info and replaces only the login and password.
                            SbfSqlConnectionInfo escalatedPrivilegedConnectionInfo = new SbfSqlConnectionInfo(ConnectionInfo.Dialect, ConnectionInfo.Url, login, password, ConnectionInfo.SchemaName, ConnectionInfo.TablePrefix);
                            using (UbiSqlConnection cnx = ConnectionPool.AllocDbConnection(escalatedPrivilegedConnectionInfo))
                            {
                                try
                                {
                                    CreateMissingTablesAndColumns(cnx, preCreatedColumnsByFactory, offLineCommandsLauncher, onLineCommandsLauncher);
                                    UpdateSchemaAndStartCache(cnx, preCreatedColumnsByFactory, offLineCommandsLauncher, onLineCommandsLauncher);
                                }
                                catch(Exception)
                                {
                                    // The retry's own exception is dropped; the thrown error wraps
                                    // the first failure.
                                    throw new UbiException(e, "Error in InitializeTables");
                                }
                            }
                        }
                        else
                        {
                            throw new UbiException(e, "Error in InitializeTables");
                        }
                    }
                }
            }
            else
            {
                try
                {
                    using (UbiSqlConnection connection = AllocDbConnection())
                    {
                        _world.InitSchemas(connection, this);
                        CreateMissingTablesAndColumns(connection, preCreatedColumnsByFactory, offLineCommandsLauncher, onLineCommandsLauncher);
                    }
                    UpdateSchemaAndStartCache(null, preCreatedColumnsByFactory, offLineCommandsLauncher, onLineCommandsLauncher);
                }
                catch(Exception e)
                {
                    UbiLog.Warning("CACHE", "InitializeTables failed, give one more try with escalated privileged");
                    UbiLog.Exception(e);

                    throw;
                }
            }
        }

        /// <summary>
        /// Only acts for the SQL Server dialect: it parses the URL into the server and database
        /// name on ConnectionInfo, then creates the database when it does not exist.
        /// </summary>
        private void CreateDatabaseIfNotExists()
        {
            if (ConnectionInfo.Dialect is SbfSqlServerDialect)
            {
                ConnectionInfo.Dialect.ParseDatabaseUrl(ConnectionInfo.Url, ConnectionInfo);
                bool dbExists = ConnectionInfo.Dialect.IsDataBaseExists(ConnectionInfo.DbServer, ConnectionInfo.DbName, ConnectionInfo.Login, ConnectionInfo.Password);
                if (!dbExists)
                {
                    ConnectionInfo.Dialect.CreateDataBase(ConnectionInfo.DbServer, ConnectionInfo.DbName, ConnectionInfo.Login, ConnectionInfo.Password, true);
                }
            }
        }

        /// <summary>
        /// Order matters: pre-creation scripts, then the world's table creation, then a schema
        /// reread if the scripts changed it, then missing columns for each table not configured
        /// yet, and last the post-creation scripts. Columns added per factory are recorded so that
        /// later configuration steps know about them. Any failure drops the cached schema and
        /// configured-table list before rethrowing.
        /// </summary>
        private void CreateMissingTablesAndColumns(UbiSqlConnection connection, Dictionary<UbiBaseObject.Factory, List<UbiProperty>> preCreatedColumnsByFactory,
                                                   Sql.SbfSqlSchemaUpgrader.CommandsLauncherDelegate offLineCommandsLauncher, Sql.SbfSqlSchemaUpgrader.CommandsLauncherDelegate onLineCommandsLauncher)
        {
            try
            {
                bool reloadSchema = false;
                CallBeforeCreateDatabaseSQLScriptsBeforeCreateTable(connection, this, ref reloadSchema);

                _world.CreateTables(connection, this, offLineCommandsLauncher);

                if (reloadSchema)
                {
                    _dbSchema = null;
                    GetDbSchema(connection);
                }

                foreach (UbiDomain domain in _world.Domains)
                {
                    UbiBaseObject.Factory baseObject = domain as UbiBaseObject.Factory;
                    if (baseObject != null && baseObject.HasTable && !HasAlreadyBeenConfigured(baseObject))
                    {
                        // Columns are added either when table verification and missing-column
                        // repair are both configured, or for system factories when system-table
                        // repair is configured.
                        if (((SbfCacheConfigContainer.VerifyTables && SbfCacheConfigContainer.FixMissingColumns)) || (baseObject is ISbfSystemFactory && SbfCacheConfigContainer.FixSystemTables))
                        {
                            List<UbiProperty> newColumns = Sql.SbfSqlSchemaUpgrader.CreateMissingColumns(connection, this, baseObject, offLineCommandsLauncher);
                            // An entry is stored even when no column was added, so later steps see
                            // which factories were checked.
                            preCreatedColumnsByFactory[baseObject] = newColumns;
                            if (newColumns.Count > 0)
                            {
                                reloadSchema = true;
                            }
                        }
                    }
                }

                CallUpgradeDatabaseSQLScriptsAfterCreateTable(connection, this, ref reloadSchema);
                if (reloadSchema)
                {
                    _dbSchema = null;
                }
            }
            catch (Exception e)
            {
                UbiLog.Exception(e);
                ResetSchema();
                throw;
            }
        }

        /// <summary>
        /// Creates the information, sequence, export and diagnostics managers in that order, then
        /// runs the world's table setup, security items and table initialization, and finally the
        /// information manager's information pass. A main cache drops the schema snapshot and
        /// configured-table list at the end; any failure drops them too and rethrows.
        /// </summary>
        private void UpdateSchemaAndStartCache(UbiSqlConnection connection, Dictionary<UbiBaseObject.Factory, List<UbiProperty>> preCreatedColumnsByFactory,
                                               Sql.SbfSqlSchemaUpgrader.CommandsLauncherDelegate offLineCommandsLauncher, Sql.SbfSqlSchemaUpgrader.CommandsLauncherDelegate onLineCommandsLauncher)
        {
            try
            {
                CreateInformationsManager(connection, preCreatedColumnsByFactory, offLineCommandsLauncher, onLineCommandsLauncher);
                CreateSequenceManager(connection, offLineCommandsLauncher, onLineCommandsLauncher);
                CreateExportManager(connection, offLineCommandsLauncher, onLineCommandsLauncher);
                CreateDiagnosticManager(offLineCommandsLauncher, onLineCommandsLauncher);

                _world.InitTables(connection, this, preCreatedColumnsByFactory, offLineCommandsLauncher, onLineCommandsLauncher);
                _world.InitializeSecurityItems(this);

                _world.InitializeTables(connection, this);

                _informationManager.FixInformations();
                
                if (IsMainCache)
                {
                    ResetSchema();
                }
            }
            catch (System.Exception e)
            {
                UbiLog.Exception(e);
                ResetSchema();
                throw;
            }
        }

        public UbiSqlConnectionPool ConnectionPool { get { return _pool; } }
        private readonly UbiSqlConnectionPool _pool;

        /// <summary>
        /// Each call takes a connection from the shared pool for the current ConnectionInfo;
        /// callers dispose it through using blocks.
        /// </summary>
        public UbiSqlConnection AllocDbConnection()
        {
            return _pool.AllocDbConnection(this.ConnectionInfo);
        }

        public UbiBaseWorld World
        {
            get { return _world; }
            set { _world = value; }
        }
        private UbiBaseWorld _world;

        /// <summary>
        /// A change invalidates the whole cache, closing its connections, then pushes the new value
        /// to every registered manager. The value is stored even if invalidation is refused because
        /// a transaction is running.
        /// </summary>
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                if (value != _isReadOnly)
                {
                    _isReadOnly = value;
                    TryToInvalidate();
                    foreach (UbiManager manager in _managerTable.Values)
                    {
                        ((UbiManagerObject)manager).IsReadOnly = _isReadOnly;
                    }
                }
            }
        }
        private bool _isReadOnly;

        /// <summary>
        /// Turning it on invalidates the cache, since lookups then go straight to the database;
        /// turning it off leaves the cache as it is.
        /// </summary>
        public bool DisableMemoryCache
        {
            get { return _disableMemoryCache; }
            set
            {
                if (value != _disableMemoryCache)
                {
                    _disableMemoryCache = value;
                    // if we disable it, there is no need to maintain any connected stucture
                    if (_disableMemoryCache)
                    {
                        TryToInvalidate();
                    }
                }
            }
        }

        private bool _disableMemoryCache;

        public bool IsDesignMode { get; set; }

        /// <summary>
        /// Created lazily under MemorySyncRoot; returns null whenever the world does not use a lock
        /// manager.
        /// </summary>
        public UbiLockManager LockManager
        {
            get
            {
                using (SbfLocker locker = new SbfLocker(MemorySyncRoot))
                {
                    if (!_world.UseLockManager)
                    {
                        return null;
                    }
                    if (_lockManager == null)
                    {
                        _lockManager = new UbiLockManager(this);
                    }
                    return _lockManager;
                }
            }
        }
        private UbiLockManager _lockManager;
        public SbfFatalException FatalException { get { return _fatalException; } } private SbfFatalException _fatalException;
        
        /// <summary>
        /// Rethrows the stored fatal exception if initialization failed. On first use it creates
        /// the root main manager from the world's root factory, initializes and binds it to the
        /// data layer, then registers stats, timing the whole step with the monitor service. Until
        /// this runs, the registry lookups ignore the cache.
        /// </summary>
        public SbfBaseMainManager RootObject
        {
            get 
            {
                if (_fatalException != null)
                {
                    throw _fatalException;
                }
                if (_rootObject == null)
                {
                    SbfMonitorCk monitorCk = SbfCacheMonitorService.Instance.StartMonitorSection();
                    _rootObject = (SbfBaseMainManager)World.RootFactory.NewInstance();
                    _rootObject.Init(this);
                    _rootObject.InitMainManager();
                    _rootObject.IsBoundToDataLayer = true;
                    RegisterStatsItem(World);
                    SbfCacheMonitorService.Instance.EndMonitorSection(monitorCk, SbfCacheMonitorService.Instance.CacheInit, 1);
                }
                return _rootObject;
            }

            internal set
            {
                // for test only
                _rootObject = value;
            }
        }
        /// <summary>
        /// Unlike RootObject, reading this never creates the root object.
        /// </summary>
        public bool        HasRootObject
        {
            get { return _rootObject != null; }
        }
        /// <summary>
        /// Every use of MainManager goes through RootObject, so it can create the root object or
        /// throw the stored fatal exception.
        /// </summary>
        public UbiMainManager MainManager { get { return RootObject; } }

        private SbfBaseMainManager _rootObject;

        /// <summary>
        /// Managers are keyed by their runtime type name, so registering a second manager of the
        /// same type replaces the first.
        /// </summary>
        public void RegisterManager(UbiManager manager)
        {
            _managerTable[manager.GetType().Name] = manager;
        }

        /// <summary>
        /// Freezes the manager table, then notifies every registered manager and every main manager
        /// referenced from the root, in that order.
        /// </summary>
        public void CacheInitialized()
        {
            _managerTable.SetReadOnly();
            foreach (UbiManager manager in _managerTable.Values)
            {
                ((UbiManagerObject)manager).CacheInitialized();
            }
            foreach (SbfBaseMainManager mainManager in RootObject.GetAllReferencedMainManagers())
            {
                mainManager.CacheInitialized();
            }
        }

        /// <summary>
        /// The same notification pass as CacheInitialized, without freezing the manager table.
        /// </summary>
        public void BeforeCacheInitialized()
        {
            foreach (UbiManager manager in _managerTable.Values)
            {
                ((UbiManagerObject)manager).BeforeCacheInitialized();
            }
            
            foreach (SbfBaseMainManager mainManager in RootObject.GetAllReferencedMainManagers())
            {
                mainManager.BeforeCacheInitialized();
            }
        }

        internal UbiLock MemorySyncRoot { get { return _memorySyncRoot; } }

        /// <summary>
        /// Both checks do nothing unless synchronization verification is configured; GetClassMap
        /// uses the negative form, so class maps must be fetched without MemorySyncRoot held.
        /// </summary>
        internal void CheckLockIsAcquired()
        {
            if (!SbfCacheConfigContainer.VerifySynchronization)
            {
                return;
            }
            if (!_memorySyncRoot.IsAcquired)
            {
                throw new UbiException("Locking strategy violation : lock " + _memorySyncRoot.Name + " should be acquired !!!");
            }
        }

        internal void CheckLockIsNotAcquired()
        {
            if (!SbfCacheConfigContainer.VerifySynchronization)
            {
                return;
            }
            if (_memorySyncRoot.IsAcquired)
            {
                throw new UbiException("Locking strategy violation : lock " + _memorySyncRoot.Name + " should **NOT** be acquired !!!");
            }
        }

        internal void RegisterCollectionReference(UbiCollectionReference collectionReference)
        {
            // locker
            using (new SbfLocker(this.MemorySyncRoot))
            {
                _collectionReferences[collectionReference] = collectionReference; 
            }
        }
        /// <summary>
        /// Removes the reference's query-cache entry at once but only queues the reference itself,
        /// which SyncPurgeDeadReferences later removes from _collectionReferences under
        /// MemorySyncRoot.
        /// </summary>
        internal void UnregisterCollectionReference(UbiCollectionReference collectionReference)
        {
            lock (_collectionReferencesToUnregister)
            {
                if (!String.IsNullOrEmpty(collectionReference.QueryKey))
                {
                    QueryCache.Remove(collectionReference.QueryKey);
                }
                _collectionReferencesToUnregister.Add(collectionReference);
            }
        }

        public bool TryToInvalidate()
        {
            return TryToInvalidate(true);
        }

        /// <summary>
        /// Logs the caller's stack trace so each forced invalidation can be traced; returns false
        /// when the cache is involved in a transaction.
        /// </summary>
        public bool TryToInvalidate(bool closeConnections)
        {
            UbiLog.Info(UbiLog.LogDomains.CacheInvalidation, "FORCED INVALIDATION", Environment.StackTrace);

            return TryToInvalidateInternal(closeConnections);
        }

        public void CreateSnapShot()
        {
            // Without a name, snapshots use the database name followed by "_Snap01", so create,
            // restore and drop all refer to the same snapshot.
            CreateSnapShot(ConnectionInfo.DbName + "_Snap01");
        }
        public void CreateSnapShot(string snapName)
        {
            using (UbiSqlConnection cnx = AllocDbConnection())
            {
                CreateSnapShot(cnx, snapName);
            }
        }

        public static void CreateSnapShot(UbiSqlConnection cnx, string snapName)
        {
            cnx.Dialect.CreateSnapShot(cnx, snapName);
        }
        public void RestoreSnapShot()
        {
            RestoreSnapShot(ConnectionInfo.DbName + "_Snap01");
        }
        /// <summary>
        /// Invalidates before and after the restore while holding the invalidation lock, so no
        /// cached object from before the restore survives it.
        /// </summary>
        public void RestoreSnapShot(string snapName)
        {
            lock (_invalidationSyncRoot)
            {
                TryToInvalidateInternal(true);
                using (UbiSqlConnection cnx = AllocDbConnection())
                {
                    RestoreSnapShot(cnx, snapName);
                }
                TryToInvalidateInternal(true);
            }
        }

        public static void RestoreSnapShot(UbiSqlConnection cnx, string snapName)
        {
            cnx.Dialect.RestoreSnapShot(cnx, snapName);
        }
        public void DropSnapShot()
        {
            DropSnapShot(ConnectionInfo.DbName + "_Snap01");
        }
        public void DropSnapShot(string snapName)
        {
            using (UbiSqlConnection cnx = AllocDbConnection())
            {
                DropSnapShot(cnx, snapName);
            }
        }

        public static void DropSnapShot(UbiSqlConnection cnx, string snapName)
        {
            cnx.Dialect.DropSnapShot(cnx, snapName);
        }

        /// <summary>
        /// Refuses while the main manager is in a transaction. Otherwise it snapshots the class
        /// maps under MemorySyncRoot, keeps the sequence class map apart so it is not invalidated,
        /// and optionally sorts the others before locking them all for invalidation. Returns true
        /// once that is done.
        /// </summary>
        private bool TryToInvalidateInternal(bool closeConnections)
        {
            lock (_invalidationSyncRoot)
            {
                if (UbiTransactionScope.IsInvolvedInTransaction(this.MainManager))
                {
                    UbiLog.Warning("CACHE", "The cache '" + this.DisplayString + "' could not be invalidated (it was currently involved in a transaction), stackTrace = " + Environment.StackTrace);
                    return false;
                }

                UbiClassMap sequencesClassMap = null;
                List<UbiClassMap> classMapsToInvalidate = new List<UbiClassMap>();

                using (new SbfLocker(MemorySyncRoot, false))
                {
                    foreach (UbiClassMap classMap in _classMaps.Values)
                    {
                        if (_sequenceManager != null && _sequenceManager.SequenceFactory == classMap.Factory)
                        {
                            sequencesClassMap = classMap;
                        }
                        else
                        {
                            classMapsToInvalidate.Add(classMap);
                        }
                    }
                }

                // Sorting puts the class maps in a stable order before their locks are taken;
                // without the flag they are locked in dictionary order.
                if (SbfCacheConfigContainer.Patch201902)
                {
                    classMapsToInvalidate.Sort(); 
                }

                SyncTryToInvalidate(classMapsToInvalidate, 0, closeConnections, sequencesClassMap);
                return true;
            }
        }

        /// <summary>
        /// Takes the DbSyncRoot of each class map by recursion, so the locks nest in list order:
        /// for maps A, B, C it locks A, then B, then C, runs the body, then releases C, B, A. The
        /// body invalidates every map with one new commit tick, clears the query cache, starts a
        /// new session, closes connections if asked and marks the cache inactive. It then releases
        /// the managers' memory, invalidates and forgets all collection references, and clears
        /// pending transaction stamps.
        /// </summary>
        private void SyncTryToInvalidate(List<UbiClassMap> classMapsToInvalidate, int lockIndex, bool closeConnections, UbiClassMap sequencesClassMap)
        {
            if (lockIndex < classMapsToInvalidate.Count)
            {
                using (new SbfLocker(classMapsToInvalidate[lockIndex].DbSyncRoot))
                {
                    SyncTryToInvalidate(classMapsToInvalidate, lockIndex + 1, closeConnections, sequencesClassMap);
                }
                return;
            }

            long tick = NextCommitTick();
            foreach (UbiClassMap classMap in classMapsToInvalidate)
            {
                classMap.InvalidateAll(tick);
            }

            ResetCachedResults();

            // A new SessionId is reported by GetChangeInfo, so a consumer can tell that the cache
            // was fully invalidated.
            SessionId++;

            if (closeConnections)
            {
                _pool.CloseAllConnections(ConnectionInfo);
            }


            // Only an active cache is counted in the performance monitor, so the counter is
            // decremented once per active period.
            if (IsActive)
            {
                _lastAccessDate = null;
                UbiCachePerfMonitor.DecrementNumberOfCachesCount();
            }

            if (_sequenceManager != null)
            {
                _sequenceManager.ReleaseMemory();
            }
            if (_informationManager != null)
            {
                _informationManager.ReleaseMemory();
            }
            if (_exportManager != null)
            {
                _exportManager.ReleaseMemory();
            }
            if (_sequenceManager != null)
            {
                _sequenceManager.ReleaseMemory();
            }
            if (_domainDescriptorManager != null)
            {
                ((UbiBaseObject)_domainDescriptorManager).ReleaseMemory();
            }

            // The sequence class map, which is not invalidated above, is passed along, and then
            // the whole set is emptied; the pending unregister list is left alone.
            UbiCollectionReference.InvalidateCollectionReferences(_collectionReferences.Keys, sequencesClassMap); 
            _collectionReferences.Clear(); 

            ((UbiBaseObject)MainManager).ReleaseMemory();

            ClearTransactionStamps();
        }
        /// <summary>
        /// Consumes a commit tick even when no class map matches; returns false when the factory
        /// has no class map yet. It takes no class map lock.
        /// </summary>
        public bool InvalidateCache(UbiBaseObject.Factory factory)
        {
            long tick = NextCommitTick();
            foreach (UbiClassMap classMap in _classMaps.Values)
            {
                if (factory == classMap.Factory)
                {
                    classMap.InvalidateAll(tick);
                    return true;
                }
            }
            return false;
        }

        internal bool HasClassMap(UbiBaseObject.Factory factory)
        {
            return _classMaps.ContainsKey(factory.Name);
        }
        public UbiClassMap GetClassMap(UbiBaseObject.Factory factory)
        {
            return GetClassMap(factory, false, false);
        }

        /// <summary>
        /// Uses GetClassMap with synchronization skipped, so it neither checks MemorySyncRoot nor
        /// patches from the distributed cache, but it still creates a missing class map.
        /// </summary>
        internal bool HasFactoryPatcher(UbiBaseObject.Factory factory)
        {
            return factory.CanHaveFactoryPatcher && GetClassMap(factory, false, true).UseFactoryPatcher;
        }

        /// <summary>
        /// Checks that MemorySyncRoot is not held, unless synchronization is skipped, then records
        /// the access; the first access of an inactive cache counts it in the monitor and notifies
        /// the main manager. The class map is first looked up without a lock, then again under
        /// MemorySyncRoot before creating it, so concurrent callers end up with one map per
        /// factory. Unless skipped, it is then patched from the distributed cache.
        /// </summary>
        internal UbiClassMap GetClassMap(UbiBaseObject.Factory factory, bool forceResynchronization, bool skipSynchronization)
        {
            if (SbfCacheConfigContainer.VerifySynchronization && !skipSynchronization)
            {
                CheckLockIsNotAcquired();
            }
             
            bool needCachActivated = false;
            if (!IsActive)
            {
                needCachActivated = true;
            }
            UpdateLastAccessDate();
            if (needCachActivated)
            {
                UbiCachePerfMonitor.IncrementNumberOfCachesCount();
                UbiLog.Info("CACHE", "Cache '" + this.DisplayString + "' is active.");
                ((UbiBaseObject)MainManager).CacheActivated();
            }
            UbiClassMap result = SyncGetClassMap(factory);
            if (result == null)
            {

                using (new SbfLocker(MemorySyncRoot))
                {
                    result = SyncGetClassMap(factory);
                    if (result == null)
                    {
                        result = SyncCreateNewClassMap(factory);
                    }
                }
            }

            if (UseDistributedCache && !skipSynchronization)
            {
                result.PatchFromDistributedCacheIfNeeded(forceResynchronization);
            }
            return result;
        }

        /// <summary>
        /// Caller must hold MemorySyncRoot; maps are keyed by factory Name, the same key
        /// SyncGetClassMap and HasClassMap use.
        /// </summary>
        private UbiClassMap SyncCreateNewClassMap(UbiBaseObject.Factory factory)
        {
            UbiClassMap result = new UbiClassMap(this, factory);
            
            _classMaps[factory.Name] = result;
            
            return result;
        }

        private UbiClassMap SyncGetClassMap(UbiBaseObject.Factory factory)
        {
            UbiClassMap result;
            if (_classMaps.TryGetValue(factory.Name, out result))
            {
                return result;
            }
            return null;
        }

        public bool IsActive { get { return _lastAccessDate != null; } }

        internal SbfQueryCache QueryCache    { get; private set; }

        /// <summary>
        /// Creates the query cache on the first call and only clears it afterwards, so references
        /// to QueryCache stay valid across invalidations.
        /// </summary>
        private void ResetCachedResults()
        {
            if (QueryCache == null)
            {
                QueryCache = new SbfQueryCache(this);
            }
            else
            {
                QueryCache.Clear();
            }
        }

        /// <summary>
        /// These checks count rows in the database with SELECT COUNT; they never look at the
        /// in-memory class maps.
        /// </summary>
        public bool HasRow(string className)
        {
            UbiBaseObject.Factory factory = _world.FindFactory(className);
            return HasRow(factory, null);
        }
        public bool HasRow(string className, SbfSqlParametrizedStatement where)
        {
            UbiBaseObject.Factory factory = _world.FindFactory(className);
            return HasRow(factory, where);
        }
        public bool HasRow(UbiBaseObject.Factory factory)
        {
            return (GetSelectCount(factory, null) > 0);
        }
        public bool HasRow(UbiBaseObject.Factory factory, SbfSqlParametrizedStatement where)
        {
            return (GetSelectCount(factory, where) > 0);
        }

        public UbiCollection QueryInstances(SbfQueryContext query)
        {
            return query.Query();
        }

        public UbiCollection QueryInstances(string factoryName)
        {
            return QueryInstances(World.FindFactory(factoryName));
        }
        public UbiCollection QueryInstances(string factoryName, string suchThat, int max)
        {
            return QueryInstances(World.FindFactory(factoryName), suchThat, max);
        }
        public UbiCollection QueryInstances(string factoryName, string suchThat)
        {
            return QueryInstances(World.FindFactory(factoryName), suchThat);
        }

        /// <summary>
        /// Sets only the main factory, so query and instance caching keep the context defaults,
        /// unlike the overloads with a where expression.
        /// </summary>
        public UbiCollection QueryInstances(UbiBaseObject.Factory factory)
        {
            using (SbfContext ctx = SbfContext.FromMainManager(MainManager))
            {
                SbfQueryContext query = ctx.QueryContext.SetMainFactory(factory);
                
                return query.Query();
            }
        }
        /// <summary>
        /// The overloads with a where expression turn on both the query cache and the instance
        /// cache; max is passed through unchanged.
        /// </summary>
        public UbiCollection QueryInstances(UbiBaseObject.Factory factory, string suchThat, string orderBy, int max)
        {
            using (SbfContext ctx = SbfContext.FromMainManager(MainManager))
            {
                SbfQueryContext query = ctx.QueryContext.SetMainFactory(factory)
                                                        .SetUseQueryCache(true)
                                                        .SetUseInstanceCache(true)
                                                        .SetWhereExpression(suchThat)
                                                        .SetOrderByExpression(orderBy)
                                                        .SetMaxResultCount(max);

                return query.Query();
            }
        }
        public UbiCollection QueryInstances(UbiBaseObject.Factory factory, string suchThat, int max)
        {
            using (SbfContext ctx = SbfContext.FromMainManager(MainManager))
            {

                SbfQueryContext query = ctx.QueryContext.SetMainFactory(factory)
                                                        .SetUseQueryCache(true)
                                                        .SetUseInstanceCache(true)
                                                        .SetWhereExpression(suchThat)
                                                        .SetMaxResultCount(max);
                return query.Query();
            }
        }
        internal UbiCollection QueryInstances(UbiBaseObject.Factory factory, string suchThat, int max, UbiIndex index)
        {
            using (SbfContext ctx = SbfContext.FromMainManager(MainManager))
            {
                SbfQueryContext query = ctx.QueryContext.SetMainFactory(factory)
                                                        .SetUseQueryCache(true)
                                                        .SetUseInstanceCache(true)
                                                        .SetWhereExpression(suchThat)
                                                        .SetIndexToQuery(index)
                                                        .SetMaxResultCount(max);
                return query.Query();
            }
        }
        public UbiCollection QueryInstances(UbiBaseObject.Factory factory, string suchThat)
        {
            using (SbfContext ctx = SbfContext.FromMainManager(MainManager))
            {
                SbfQueryContext query = ctx.QueryContext.SetMainFactory(factory)
                                                        .SetUseQueryCache(true)
                                                        .SetUseInstanceCache(true)
                                                        .SetWhereExpression(suchThat);
                return query.Query();
            }
        }

        /// <summary>
        /// With the memory cache disabled, it runs the index query in SQL, limited to one row for
        /// unique lookups. A unique lookup that the index can answer from the class map returns a
        /// one-item collection carrying the index information. Everything else goes through the
        /// index map.
        /// </summary>
        private UbiCollection QueryIndexImplemention(SbfContext context, bool unique, bool bypassHistoryManagement)
        {
            if (DisableMemoryCache)
            {
                context.QueryContext.SetQueryTarget(SbfQueryContext.QueryTargetEnum.Database);
                using (SbfContext ctx = SbfContext.FromSourceContext(context))
                {
                    SbfQueryContext query = ctx.QueryContext.SetMainFactory(ctx.QueryContext.IndexToQuery.DeclaringClass)
                                                            .SetPatchCollection(false);
                    if (unique)
                    {
                        query.SetMaxResultCount(1);
                    }

                    return SbfSqlBuilder.QueryDatabase(query);
                }
            }

            if (unique && context.QueryContext.IndexToQuery.CanQueryClassMap)
            {
                // try to query the class map
                var obj = context.QueryContext.IndexToQuery.QueryClassMap(this, context.QueryContext.ValuesForIndex);
                if (obj != null)
                {
                    var result = obj.GetFactory().NewCollection();
                    result.Add(obj);
                    // The third argument is 0 for an ascending index and -1 otherwise.
                    result.SetIndexInfo(context.QueryContext.IndexToQuery,
                                        context.QueryContext.IndexToQuery.Expressions,
                                        context.QueryContext.IndexToQuery.UseAscendingSortOrder ? 0 : -1,
                                        context.QueryContext.ValuesForIndex);

                    return result;
                }
            }
             
            UbiIndexMap indexMap = GetIndexMap(context.QueryContext.IndexToQuery);
            return indexMap.VelnefenLookupObjects(context, bypassHistoryManagement);
        }
        private UbiCollection QueryIndexImplemention(SbfContext context, bool unique)
        {
            return QueryIndexImplemention(context, unique, false);
        }
        /// <summary>
        /// Public entry for index queries; like the internal overload, it copies this cache's
        /// distributed flag into the query context first.
        /// </summary>
        public UbiCollection QueryIndex(UbiIndex index, Object[] vals, bool unique)
        {
            using (SbfContext ctx = SbfContext.FromMainManager(MainManager))
            {
                ctx.QueryContext.SetUseDistributedCache(UseDistributedCache);
                return QueryIndex(ctx.QueryContext.SetIndexToQuery(index)
                                                  .SetValuesForIndex(vals)
                                                  .Context, unique);
            }
        }
        internal UbiCollection QueryIndex(SbfContext context, bool unique)
        {
            context.QueryContext.SetUseDistributedCache(UseDistributedCache);
            return QueryIndexImplemention(context, unique);
        }
        /// <summary>
        /// Same memory-or-database split as the lookup methods below: with the memory cache
        /// disabled it reads at most one row from SQL and returns null when there is none.
        /// </summary>
        internal UbiBaseObject VelnefenQueryUniqueObject(UbiIndex index, Object[] vals, bool disablePredictiveFeature)
        {
            if (DisableMemoryCache)
            {
                UbiCollection coll = SbfSqlBuilder.QueryDatabase(this, false, index, UbiBaseObject.PositionEnum.Equal, vals, 1);
                if (coll.Count == 0)
                {
                    return null;
                }
                return (UbiBaseObject)coll[0];
            }

            UbiIndexMap indexMap = GetIndexMap(index);
            return indexMap.VelnefenLookupObject(UbiBaseObject.PositionEnum.Equal, vals, disablePredictiveFeature);
        }

        /// <summary>
        /// Resolves the factory by its remote name, queries with no result limit (-1), then applies
        /// distinct and sort to the returned collection in memory.
        /// </summary>
        public UbiCollection QueryInterface(string interfaceName, string suchThat, string sortedBy, string distinctOn, bool interactive)
        {
            using (SbfContext ctx = SbfContext.FromMainManager(MainManager))
            {
                UbiBaseObject.Factory factory = (UbiBaseObject.Factory)World.FindDomainByRemoteName(interfaceName);
                SbfQueryContext query = ctx.QueryContext.SetMainFactory(factory)
                                                        .SetMaxResultCount(-1)
                                                        .SetWhereExpression(suchThat);

                UbiCollection results = query.Query();
                return (UbiCollection)results.DistinctOn(distinctOn).SortedBy(sortedBy);
            }
        }

        /// <summary>
        /// Routes a query. Query mode picks a target, memory or database, from the requested
        /// target, the factory patcher and the class map size; purge mode deletes rows in SQL and
        /// returns null. Cache-targeted queries are checked for database-only options. A database
        /// query that fails falls back to memory unless Database was asked for explicitly. The
        /// memory path evaluates an index over the whole set, then filters, sorts, applies distinct
        /// and pages.
        /// </summary>
        internal UbiCollection Query(SbfContext originalContext)
        {
            using (SbfContext ctx = SbfContext.FromSourceContext(originalContext))
            {
                var query = ctx.QueryContext.SetUseDistributedCache(UseDistributedCache);
                SbfQueryContext.QueryTargetEnum queryTarget  = query.QueryTarget;

                switch (query.QueryMode)
                {
                    case SbfQueryContext.QueryModeEnum.Query:
                        {
                            if (DisableMemoryCache)
                            {
                                queryTarget = SbfQueryContext.QueryTargetEnum.Database;
                            }
                            else
                            {
                                switch (queryTarget)
                                {
                                    case SbfQueryContext.QueryTargetEnum.Database:
                                        {
                                            // Even an explicit database request is served from
                                            // memory when the factory has an active factory
                                            // patcher.
                                            if (HasFactoryPatcher(query.MainFactory) && !query.FactoryPatcherDisabled)
                                            {
                                                // can we ask the factoryPatcher to handle this query ?
                                                queryTarget = SbfQueryContext.QueryTargetEnum.Cache;
                                            }
                                            break;
                                        }
                                    case SbfQueryContext.QueryTargetEnum.Auto:
                                        {
                                            if (HasFactoryPatcher(query.MainFactory))
                                            {
                                                if (query.FactoryPatcherDisabled)
                                                {
                                                    queryTarget = SbfQueryContext.QueryTargetEnum.Database;
                                                }
                                                else
                                                {
                                                    // factoryPatcher favorite; populate the cache in order to query it in memory
                                                    queryTarget = SbfQueryContext.QueryTargetEnum.Cache;
                                                }
                                            }
                                            else if (GetClassMap(query.MainFactory).RowCount > SbfCacheConfigContainer.MaxRecordForDirectRequest)
                                            {
                                                // Reached when the class map holds more rows than
                                                // MaxRecordForDirectRequest; e.g. with a limit of
                                                // 5000 and 12000 rows the query goes to SQL instead
                                                // of memory.
                                                queryTarget = SbfQueryContext.QueryTargetEnum.Database;
                                            }
                                            else
                                            {
                                                queryTarget = SbfQueryContext.QueryTargetEnum.Cache;
                                            }
                                            break;
                                        }
                                }
                            }
                        }
                        break;
                    // Purge runs with auto-commit and returns null instead of a collection. It
                    // deletes either the rows matching the SQL where clause or, when there is
                    // none, every row of the table; class maps in memory are not touched here.
                    case SbfQueryContext.QueryModeEnum.Purge:
                    default:
                        {
                            using (UbiSqlConnection cnx = AllocDbConnection())
                            {
                                cnx.AutoCommit = true;
                                string tableName = String.Empty;
                                if (cnx.ConnectionInfo.SchemaName == null)
                                {
                                    tableName = cnx.ConnectionInfo.Dialect.BracketName(query.MainFactory.TableName);
                                }
                                else
                                {
                                    // With a schema, the name is the dialect-bracketed schema
                                    // followed by the table name in square brackets.
                                    tableName = cnx.ConnectionInfo.Dialect.BracketName(cnx.ConnectionInfo.SchemaName) + ".[" + query.MainFactory.TableName + "]";
                                }

                                if (!String.IsNullOrEmpty(query.SqlWhereClause))
                                {
                                    string purgeCommand = "delete from " + tableName + " where " + query.SqlWhereClause;
                                    // The where clause text is sent with the parameters of
                                    // SqlWhereClauseWithParam bound to the command.
                                    using (System.Data.IDbCommand command = query.SqlWhereClauseWithParam.CreateCommand(cnx, purgeCommand))
                                    {
                                        cnx.ExecuteNonQuery(command);
                                    }
                                    return null;
                                }

                                cnx.ExecuteNonQuery("delete from " + tableName);
                            }
                            return null;
                        }
                }

                if (queryTarget == SbfQueryContext.QueryTargetEnum.Cache)
                {
                    // Raw SQL fragments and filter values for the index only make sense in SQL, so
                    // a memory-targeted query carrying them is rejected.
                    if (!String.IsNullOrEmpty(query.SqlWhereClause))
                    {
                        throw new UbiException("Invalid query : SqlWhereClause is used only in explicit Database Target");
                    }
                    if (!String.IsNullOrEmpty(query.SqlOrderByClause))
                    {
                        throw new UbiException("Invalid query : SqlOrderByClause is used only in explicit Database Target");
                    }
                    if (!query.UseInstanceCache && !DisableMemoryCache && !HasFactoryPatcher(query.MainFactory))
                    {
                        throw new UbiException("Invalid query : instance cache must be enabled for cache-based queries");
                    }

                    if (query.FilterValuesForIndex != null && query.FilterValuesForIndex.Length != 0)
                    {
                        throw new UbiException("Invalid query : FilterValuesForIndex is used only in explicit Database Target");
                    }
                }

                if (queryTarget == SbfQueryContext.QueryTargetEnum.Database)
                {
                    try
                    {
                        return SbfSqlBuilder.QueryDatabase(query);
                    }
                    catch (Exception e)
                    {
                        // query.QueryTarget still holds the requested target, while the local
                        // queryTarget may have been changed; an Auto query that was sent to the
                        // database therefore falls back to memory.
                        if (query.QueryTarget == SbfQueryContext.QueryTargetEnum.Database)
                        {
                            // we obviously throw the exception, since the user explicitelly wanted to run the query in database
                            throw e;
                        }

                        UbiLog.Debug(new UbiException(e, "UbiCache: QueryDatabase throw an Exception. Execute the Query in Cache mode"));
                        // else no problem, we'll run the query in memory instead
                    }
                }

                // when the query target is not Database, it means Cache | Auto
                if (query.IndexToQuery == null)
                {
                    // Memory evaluation defaults to the primary key with no index values, and uses
                    // the main manager as root instance, so without other settings it reads every
                    // instance of the factory.
                    query = query.SetIndexToQuery(query.MainFactory.PrimaryKey);
                }
                if (query.ValuesForIndex == null)
                {
                    query = query.SetValuesForIndex(new Object[0]);
                }
                if (query.RootInstance == null)
                {
                    query = query.SetRootInstance(query.MainManager);
                }

                if (!query.IndexToQuery.IsUnique)
                {
                    query.SetIndexToQuery(query.IndexToQuery.MakeUnique());
                }

                // Paging is saved and cleared so the index returns the full set; the saved values
                // are applied after filtering, sorting and distinct.
                int startPos = query.StartResultPos;
                int max = query.MaxResultCount;
                query.ResetPaging();

                UbiCollection result = query.IndexToQuery.EvalCollection(query.Context);

                if (!String.IsNullOrEmpty(query.WhereExpression))
                {
                    // The filter uses the caller's original context, not the derived one created
                    // for this query.
                    result = result.SuchThat(originalContext, query.WhereTreeExpression);
                }
                if (!String.IsNullOrEmpty(query.OrderByExpression))
                {
                    UbiArrayList sortExpressionList = new UbiArrayList();
                    // The parser returns the sort direction used for all sort expressions.
                    int ascendingOrder = query.MainFactory.ParseSortExpressions(query.OrderByExpression, sortExpressionList);
                    UbiIndex indexToQuery = query.MainFactory.PrimaryKey;


                    // Primary-key properties that the order-by does not mention are appended as
                    // tie-breakers. Example: with a key of (A, B) and "order by B", the sort runs
                    // on B then A, so equal B values keep a stable order.
                    List<String> attributsNameOfPk = new List<String>();

                    foreach (UbiProperty prop in indexToQuery.Properties)
                    {
                        attributsNameOfPk.Add(prop.Name);
                    }

                    for (int i = 0; i < sortExpressionList.Count; i++)
                    {
                        UbiExpression expression = (UbiExpression)sortExpressionList[i];
                        UbiPropertyExpression propExpr = expression as UbiPropertyExpression;
                        if (propExpr != null)
                        {
                            UbiProperty ubIProperty = propExpr.Property;
                            attributsNameOfPk.Remove(ubIProperty.Name);
                        }
                    }

                    foreach (UbiProperty prop in indexToQuery.Properties)
                    {
                        if (attributsNameOfPk.Contains(prop.Name))
                        {
                            sortExpressionList.Add(new UbiPropertyExpression(prop, null));
                        }
                    }

                    UbiExpression[] expressions = new UbiExpression[sortExpressionList.Count];
                    sortExpressionList.CopyTo(expressions);
                    result = result.Sorted(expressions, ascendingOrder);
                }
                if (!String.IsNullOrEmpty(query.DistinctOnExpression))
                {
                    result = result.DistinctOn(query.DistinctOnExpression);
                }

                // Example: start 5, max 10, 12 items; since 12 < 15 max becomes 7 and the result
                // is items 5 to 11, with PagingTotalCount 12 when requested. A negative start
                // counts as 0, and max -1 means no limit.
                int startPosActual = (startPos < 0) ? 0 : startPos;
                if (max != -1 && result.Count < startPosActual + max)
                {
                    // the max doesn't fit the collection
                    max = result.Count - startPosActual;
                }
                if (max >= 0)
                {
                    if (result.Count >= startPosActual + max)
                    {
                        int totalCount = result.Count;

                        result = result.ExtractRange(startPosActual, max);

                        if (originalContext.QueryContext.ComputePagingTotalCount)
                        {
                            result.PagingTotalCount = totalCount;
                        }
                    }
                } 
                else if (startPos > 0)
                {
                    // With no limit and a positive start, e.g. start 3 and 10 items, the result is
                    // the last 7 items and the total count is 10.
                    if (startPos < result.Count)
                    {
                        int totalCount = result.Count;

                        result = result.ExtractRange(startPos, result.Count - startPos);
                        if (originalContext.QueryContext.ComputePagingTotalCount)
                        {
                            result.PagingTotalCount = totalCount;
                        }
                    }
                }

                return result;
            }
        }

        private long _lastCommitTick;

        /// <summary>
        /// Under MemorySyncRoot. Locally the tick is pre-incremented, e.g. 41 becomes 42. With the
        /// distributed cache it forces a fresh read, increments the shared value, writes it back
        /// and mirrors it locally, so ticks stay unique across nodes.
        /// </summary>
        internal long NextCommitTick()
        {
            using (SbfLocker locker = new SbfLocker(this.MemorySyncRoot, true, true))
            {
                if (!UseDistributedCache)
                {
                    return ++_lastCommitTick;
                }

                DistributedInfo dist = ReadDistributedInfo(true);
                dist.LastCommitTick++;
                WriteDistributedInfo(dist);
                this._lastCommitTick = dist.LastCommitTick;
                return this._lastCommitTick;
            }
        }

        /// <summary>
        /// With the distributed cache it refreshes from the store through a non-forced read, so
        /// within the resynchronization period it returns the local value without a round trip.
        /// </summary>
        public long LastCommitTick
        {
            get
            {
                using (SbfLocker locker = new SbfLocker(this.MemorySyncRoot, ShouldSetDistributedLock, true))
                {
                    if (UseDistributedCache)
                    {
                        this._lastCommitTick = ReadDistributedInfo(false).LastCommitTick;
                    }
                    return this._lastCommitTick;
                }
            }
        }

        /// <summary>
        /// Incremented by each full invalidation and reported in GetChangeInfo.
        /// </summary>
        internal long   SessionId       { get; private set; }
        
        public UbiBaseObject CreateObject(string className)
        {
            UbiBaseObject.Factory factory = _world.FindFactory(className);
            UbiBaseObject obj = factory.NewInstance(MainManager);
            return obj;
        }
        
        public string GetTableName(UbiBaseObject.Factory factory, bool prefixed)
        {
            return factory.GetTableName(ConnectionInfo, prefixed);
        }
        public string TablePrefix { get { return _connectionInfo.TablePrefix; } }

        /// <summary>
        /// Secondary keys with a declaring class take the name "SK_" plus that class's table name;
        /// other indexes use their own name. Example: prefix "T1_" and a secondary key on table
        /// "Orders" give "T1_SK_Orders" when prefixed.
        /// </summary>
        public string GetIndexName(UbiIndex index, bool prefixed)
        {
            string baseName = null;
            if (index.IsSecondaryKey && index.DeclaringClass != null)
            {
                baseName = "SK_" + index.DeclaringClass.TableName;
            }
            if (String.IsNullOrEmpty(baseName))
            {
                baseName = index.Name;
            }
            return GetIndexName(baseName, prefixed);
        }
        public string GetIndexName(string indexBaseName, bool prefixed)
        {
            if (!prefixed)
            {
                return indexBaseName;
            }
            return TablePrefix + indexBaseName;
        }

        /// <summary>
        /// These counters are static, so they count across all caches; each increment runs under a
        /// shared lock and is mirrored to the performance monitor, while the getters read without
        /// that lock.
        /// </summary>
        public static void IncrementCollectionDbLoadCount()
        {
            lock (_totalsSyncRoot)
            {
                _totalCollectionDbLoadCount++;
                UbiCachePerfMonitor.IncrementCollectionDbLoadCount();
            }
        }
        public static void IncrementCollectionDbReloadCount()
        {
            lock (_totalsSyncRoot)
            {
                _totalCollectionDbReloadCount++;
                UbiCachePerfMonitor.IncrementCollectionDbReloadCount();
            }
        }
        public static void IncrementCollectionCacheHitCount()
        {
            lock (_totalsSyncRoot)
            {
                _totalCollectionCacheHitCount++;
                UbiCachePerfMonitor.IncrementCollectionCacheHitCount();
            }
        }
        public static int TotalCollectionDbLoadCount { get { return _totalCollectionDbLoadCount; } }
        public static int TotalCollectionDbReloadCount { get { return _totalCollectionDbReloadCount; } }
        public static int TotalCollectionCacheHitCount { get { return _totalCollectionCacheHitCount; } }
        
        private static readonly UbiLock _totalsSyncRoot = new UbiLock();

        private static int _totalCollectionDbLoadCount;
        private static int _totalCollectionDbReloadCount;
        private static int _totalCollectionCacheHitCount;

        /// <summary>
        /// Current time truncated to whole seconds, which is why transaction stamps allocated in
        /// the same second are equal.
        /// </summary>
        public virtual UbiTimestamp ReferenceTimestamp
        {
            get
            {
                return new UbiTimestamp().WithoutMillis();
            }
        }

        /// <summary>
        /// Parses the key as XML and looks up its root element; a parse or lookup failure is
        /// rethrown with the key text in the message.
        /// </summary>
        public UbiBaseObject VelnefenLookupObject(string xmlKey)
        {
            try
            {
                XmlDocument doc = UbiXml.ParseXml(xmlKey);
                return VelnefenLookupObject(doc.DocumentElement);
            }
            catch (Exception e)
            {
                throw new UbiException(e, "object lookup failed: key=" + xmlKey);
            }
        }

        /// <summary>
        /// The element name selects the factory, and one attribute per primary-key property gives
        /// its value; a missing attribute is parsed from null. Returns null for a null element, an
        /// unknown factory, or a result that does not hold exactly one object.
        /// </summary>
        public UbiBaseObject VelnefenLookupObject(XmlElement keyElt)
        {
            using (SbfContext ctx = SbfContext.FromMainManager(MainManager))
            {
                ctx.QueryContext.SetUseDistributedCache(UseDistributedCache);
                if (keyElt == null)
                {
                    return null;
                }
                String moniker = keyElt.Name;
                UbiBaseObject.Factory factory = _world.FindFactory(moniker);
                if (factory == null)
                {
                    return null;
                }
                UbiIndex index = factory.PrimaryKey;
                UbiProperty[] properties = index.Properties;
                Object[] vals = new Object[properties.Length];
                for (int j = 0; j < properties.Length; j++)
                {
                    UbiProperty property = properties[j];
                    String valString = null;
                    if (keyElt.HasAttribute(property.Name))
                    {
                        valString = keyElt.GetAttribute(property.Name);
                    }
                    vals[j] = property.RawDomain.ParseValue(valString);
                }

                UbiCollection coll = QueryIndexImplemention(ctx.QueryContext.SetIndexToQuery(index)
                                                                             .SetValuesForIndex(vals)
                                                                             .Context, true);
                return (coll.Count == 1) ? (UbiBaseObject)coll[0] : null;
            }
        }

        /// <summary>
        /// Aims the context at the primary key of the given factory, using this cache's main
        /// manager, before running the lookup.
        /// </summary>
        internal UbiBaseObject VelnefenLookupObject(SbfContext context, UbiBaseObject.Factory factory, Object[] values, bool bypassHistoryManagement)
        {
            return VelnefenLookupObject(context.QueryContext.SetMainManager(MainManager)
                                                          .SetMainFactory(factory)
                                                          .SetIndexToQuery(factory.PrimaryKey)
                                                          .SetValuesForIndex(values)
                                                          .Context, 
                                      bypassHistoryManagement);
        }
        internal UbiBaseObject VelnefenLookupObject(SbfContext context, bool unique)
        {
            return VelnefenLookupObject(context, unique, false);
        }
        /// <summary>
        /// Copies this cache's distributed flag into the context; zero or several matches both give
        /// null.
        /// </summary>
        internal UbiBaseObject VelnefenLookupObject(SbfContext context, bool unique, bool bypassHistoryManagement)
        {
            context.QueryContext.SetUseDistributedCache(UseDistributedCache);
            UbiCollection coll = QueryIndexImplemention(context, unique, bypassHistoryManagement);
            return (coll.Count == 1) ? (UbiBaseObject)coll[0] : null;
        }
        internal UbiBaseObject VelnefenLookupObject(SbfContext context, UbiBaseObject.Factory factory, Object[] values)
        {
            return VelnefenLookupObject(context, factory, values, false);
        }

        /// <summary>
        /// Uses the named unique index when the key carries one, or the primary key otherwise; an
        /// unknown index name throws. The lookup is not marked unique, so several matches give
        /// null.
        /// </summary>
        public UbiBaseObject VelnefenLookupObject(UbiRemoteKey key)
        {
            using (SbfContext ctx = SbfContext.FromMainManager(MainManager))
            {
                UbiBaseObject.Factory cls = (UbiBaseObject.Factory)_world.FindDomainByRemoteName(key.InterfaceName);
                SbfDateTimeStack stack = new SbfDateTimeStack();

                UbiIndex index;
                if (string.IsNullOrEmpty(key.UniqueIndexName))
                {
                    index = cls.PrimaryKey;
                }
                else
                {
                    index = cls.GetIndexByName(key.UniqueIndexName);
                    if (index == null)
                    {
                        throw new UbiException("Could not resolve index " + key.InterfaceName + "." + key.UniqueIndexName);
                    }
                }

                Object[] vals = UbiInterface.ParseIdentity(key.Key, index.Properties);
                stack.AddStep();
                return VelnefenLookupObject(ctx.QueryContext.SetMainFactory(cls)
                                                          .SetIndexToQuery(index)
                                                          .SetValuesForIndex(vals)
                                                          .Context, false);
            }
        }
        /// <summary>
        /// Entry point for the remoting registry, which the constructor bound to this cache's Id.
        /// </summary>
        public Object Resolve(UbiRemoteKey key)
        {
            return VelnefenLookupObject(key);
        }

        public UbiBaseObject GetDeletedObject(UbiBaseObject.Factory factory, Object key)
        {
            UbiClassMap classMap = GetClassMap(factory);
            return classMap.VelnefenGetDeletedObj(key);
        }

        internal bool UsesSqlCascadeDelete { get { return _world.UsesSqlCascadeDelete; } }

        /// <summary>
        /// Index maps live in the class map of the index's declaring class, which is created if
        /// missing.
        /// </summary>
        private UbiIndexMap GetIndexMap(UbiIndex index)
        {
            UbiClassMap classMap = GetClassMap(index.DeclaringClass);
            return classMap.GetIndexMap(index);
        }


        public UbiBaseObject VelnefenLookupObject(UbiIndex index, UbiBaseObject.PositionEnum position, Object[] values)
        {
            return VelnefenLookupObject(index, position, values, false);
        }

        /// <summary>
        /// With the memory cache disabled it reads one row at the given position from SQL;
        /// otherwise the index map answers.
        /// </summary>
        internal UbiBaseObject VelnefenLookupObject(UbiIndex index, UbiBaseObject.PositionEnum position, Object[] values, bool disablePredictiveFeature)
        {
            if (DisableMemoryCache)
            {
                UbiCollection coll = SbfSqlBuilder.QueryDatabase(this, false, index, position, values, 1);
                if (coll.Count == 0)
                {
                    return null;
                }
                return (UbiBaseObject)coll[0];
            }

            UbiIndexMap indexMap = GetIndexMap(index);
            return indexMap.VelnefenLookupObject(position, values, disablePredictiveFeature);
        }
        /// <summary>
        /// Same split as the single lookup, returning up to max objects.
        /// </summary>
        public UbiCollection VelnefenLookupObjects(UbiIndex index, UbiBaseObject.PositionEnum position, Object[] values, int max)
        {
            if (DisableMemoryCache)
            {
                return SbfSqlBuilder.QueryDatabase(this, false, index, position, values, max);
            }

            UbiIndexMap indexMap = GetIndexMap(index);
            return indexMap.VelnefenLookupObjects(position, values, max);
        }

        /// <summary>
        /// Under the class map's database lock: clears the table in SQL, takes one commit tick,
        /// invalidates this class map and those of its vital-relationship factories with that tick,
        /// and clears the query cache. Only this table is cleared in SQL; the related factories are
        /// invalidated in memory.
        /// </summary>
        public void DeleteAllInstances(UbiBaseObject.Factory factory)
        {
            UbiClassMap classMap = GetClassMap(factory);
            using (new SbfLocker(classMap.DbSyncRoot))
            {
                ClearTable(GetTableName(factory, true));
                long tick = NextCommitTick();
                classMap.InvalidateAll(tick);
                DeleteAllVitalRelationshipInstances(factory, tick);
                ResetCachedResults();
            }
        }

        internal void ClearTable(string tableName)
        {
            using (UbiSqlConnection cnx = AllocDbConnection())
            {
                cnx.AutoCommit = true;
                cnx.ExecuteNonQuery("DELETE FROM " + tableName);
            }
        }
        /// <summary>
        /// Recurses through each factory's vital-relationship factories, invalidating every class
        /// map reached with the same tick.
        /// </summary>
        private void DeleteAllVitalRelationshipInstances(UbiBaseObject.Factory factory, long tick)
        {
            UbiClassMap classMap = GetClassMap(factory);
            classMap.InvalidateAll(tick);

            foreach (UbiBaseObject.Factory refFactory in factory.VitalRelationshipFactories)
            {
                DeleteAllVitalRelationshipInstances(refFactory, tick);
            }
        }
        /// <summary>
        /// Registers weak references, so the registry does not keep the cache alive; dead entries
        /// are removed by GetValidCaches.
        /// </summary>
        private void Register()
        {
            lock (_cachesById.SyncRoot)
            {
                UbiLog.Debug("Cache '" + this.Id + "' is registered, '" + DisplayString + "'.");
                _cachesById[Id] = new WeakReference(this);
                _cachesById[Name] = new WeakReference(this);
            }
        }

        /// <summary>
        /// Scans every registry entry; each cache appears under both its Id and its Name, and the
        /// first match wins. Caches without a root object are skipped.
        /// </summary>
        public static UbiCache GetCacheByDisplayName(string displayName)
        {
            lock (_cachesById.SyncRoot)
            {
                foreach (DictionaryEntry entry in _cachesById)
                {
                    UbiCache ubiCache = (UbiCache)((WeakReference)entry.Value).Target;

                    if (ShouldFilterCache(ubiCache, false))
                        continue;

                    if (ubiCache.DisplayName == displayName)
                    {
                        return ubiCache;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// The name may be either a cache Name or an Id, since both are registry keys; a collected
        /// cache or one without a root object gives null.
        /// </summary>
        internal static UbiCache GetCacheByName(string cacheName)
        {
            lock (_cachesById.SyncRoot)
            {
                // NOTE : There is no possibility to get the displayName according to the cache, since the cache and the contextID are directly bound with the
                // displayName.

                WeakReference weakReference = (WeakReference)_cachesById[cacheName];

                if (weakReference == null)
                    return null;

                UbiCache ubiCache = (UbiCache)weakReference.Target;

                if (ShouldFilterCache(ubiCache, false))
                    return null;

                return ubiCache;
            }
        }

        /// <summary>
        /// A cache is filtered out when it has been collected, has no root object yet, or is off
        /// line while only on-line caches are wanted.
        /// </summary>
        private static bool ShouldFilterCache(UbiCache cache, bool keepOnlyOnlineCaches)
        {
            if (cache == null)
            {
                return true;
            }
            if (cache._rootObject == null)
            {
                return true;
            }
            if (keepOnlyOnlineCaches && cache.IsOffLine)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Dead keys are gathered during the scan and removed afterwards, since the hashtable
        /// cannot change while it is enumerated. Each live cache is listed under two keys, so
        /// duplicates are dropped: three live caches mean six entries but three results.
        /// </summary>
        private static UbiCache[] GetValidCaches(bool keepOnlyOnlineCaches)
        {
            List<UbiCache> result = new List<UbiCache>();
            lock (_cachesById.SyncRoot)
            {
                List<string> invalidKeys = new List<string>();
                foreach (DictionaryEntry entry in _cachesById)
                {
                    string key = (string)entry.Key;
                    UbiCache ubiCache = (UbiCache)((WeakReference)entry.Value).Target;
                    if (ubiCache == null)
                    {
                        invalidKeys.Add(key);
                    }
                    if (!ShouldFilterCache(ubiCache, keepOnlyOnlineCaches))
                    {
                        if (!result.Contains(ubiCache))
                        {
                            result.Add(ubiCache);
                        }
                    }
                }
                foreach (string key in invalidKeys)
                {
                    _cachesById.Remove(key);
                    UbiLog.Debug("Cache '" + key + "' is un-registered.");
                }
            }
            return result.ToArray();
        }
        public static UbiCache[] GetValidCaches()
        {
            return GetValidCaches(false);
        }
        public static UbiCache[] GetValidOnLineCaches()
        {
            return GetValidCaches(true);
        }

        /// <summary>
        /// Sums the cached instance counts of this cache's class maps without taking
        /// MemorySyncRoot.
        /// </summary>
        public int GetCachedObjectsCount()
        {
            int result = 0;
            foreach (UbiClassMap classMap in _classMaps.Values)
            {
                result += classMap.CachedInstanceCount;
            }

            return result;
        }
        public static int GetTotalCachedObjectsCount()
        {
            int result = 0;
            foreach (UbiCache cache in GetValidCaches())
            {
                result += cache.GetCachedObjectsCount();
            }
            return result;
        }

        /// <summary>
        /// The per-cache count grows in PurgeDeadReferences; the static total is updated by the
        /// purger thread.
        /// </summary>
        private int _purgedObjectsCount;
        private static int _totalPurgedObjectsCount;

        /// <summary>
        /// Locks every class map's DbSyncRoot in list order by recursion, then takes
        /// MemorySyncRoot. It purges dead references in every class map of the dictionary, then
        /// drains the pending unregistrations from _collectionReferences, logging each stage when
        /// purge reports are on.
        /// </summary>
        private int SyncPurgeDeadReferences(List<UbiClassMap> classMaps, int lockIndex)
        {
            int result = 0;
            if (lockIndex < classMaps.Count)
            {
                using (new SbfLocker(classMaps[lockIndex].DbSyncRoot, false))
                {
                    result = SyncPurgeDeadReferences(classMaps, lockIndex + 1);
                }
                return result;
            }
            using (new SbfLocker(MemorySyncRoot, true))
            {
                if (SbfCacheConfigContainer.CachePurgeReport)
                {
                    UbiLog.Info(UbiLog.LogDomains.Memory, "CACHE_PURGE", "Purge cache " + Name + " process prefix=" + this.ConnectionInfo.TablePrefix);
                }
                foreach (UbiClassMap classMap in _classMaps.Values)
                {
                    result += classMap.PurgeDeadReferences();
                }

                int beforeCount = _collectionReferencesToUnregister.Count;
                DateTime before = DateTime.Now;

                if (SbfCacheConfigContainer.CachePurgeReport)
                {
                    UbiLog.Info(UbiLog.LogDomains.Memory, "CACHE_PURGE", "Purge cache start prefix=" + this.ConnectionInfo.TablePrefix + ", purged=" + result + ", colRefToUnregister=" + beforeCount);
                }

                lock (_collectionReferencesToUnregister)
                {
                    if (SbfCacheConfigContainer.CachePurgeReport)
                    {
                        UbiLog.Info(UbiLog.LogDomains.Memory, "CACHE_PURGE", "Purge cache after lock prefix=" + this.ConnectionInfo.TablePrefix + ", purged=" + result + ", colRefToUnregister=" + beforeCount);
                    }

                    if (_collectionReferencesToUnregister.Count > 0)
                    {
                        foreach (UbiCollectionReference reference in _collectionReferencesToUnregister)
                        {
                            _collectionReferences.Remove(reference);
                        }

                        _collectionReferencesToUnregister.Clear(); 
                    }
                }

                DateTime after = DateTime.Now;
                if (SbfCacheConfigContainer.CachePurgeReport)
                {
                    UbiLog.Info(UbiLog.LogDomains.Memory, "CACHE_PURGE", "Purge cache end prefix=" + this.ConnectionInfo.TablePrefix + ", purged=" + result + ", colRefToUnregister=" + beforeCount + ",delay=" + (after - before));
                }
            }
            return result;
        }

        /// <summary>
        /// Sorts a copy of the class maps so the nested locks are always taken in the same order.
        /// </summary>
        internal int PurgeDeadReferences()
        {
            List<UbiClassMap> classMaps = new List<UbiClassMap>(_classMaps.Values);
            classMaps.Sort();
            int result = SyncPurgeDeadReferences(classMaps, 0);
            _purgedObjectsCount += result;
            return result;
        }

        private static int PurgeRegisteredCaches()
        {
            int result = 0;
            foreach (UbiCache cache in GetValidCaches())
            {
                result += cache.PurgeDeadReferences();
            }
            return result;
        }
        
        /// <summary>
        /// Wakes the purger thread right away; passing true also forces a garbage collection before
        /// that purge.
        /// </summary>
        public static void WakeupPurge(bool collect)
        {
            _purgerThread.Wakeup(collect);
        }
        public static int GetTotalPurgedObjectsCount()
        {
            return _totalPurgedObjectsCount;
        }

        internal static bool IsPurging { get { return _purgerThread.IsPurging; } }

        /// <summary>
        /// Started by the static initializer of UbiCache, so it runs once per process for all
        /// caches. Each cycle waits for the configured delay unless a wake-up already asked for a
        /// purge, purges every valid cache, and logs memory use before and after in KB. Errors are
        /// logged and the loop goes on.
        /// </summary>
        private sealed class PurgerThread : UbiThread
        {
            private bool _collect;
            private bool _purging;

            internal PurgerThread()
                : base("CachePurger")
            {
                Start();
            }
            public bool IsPurging
            {
                get
                {
                    lock (this)
                    {
                        return _purging;
                    }

                }
            }
            public override void Run()
            {

                while (!IsStopRequested)
                {
                    lock (this)
                    {
                        if (!_purging)
                        {
                            // Skipped when Wakeup set _purging before the thread got here, so a
                            // wake-up between cycles is not lost in a full wait.
                            Wait(SbfCacheConfigContainer.PurgeDelayInMinutes * UbiDuration.MillisPerMinute);
                        }
                        _purging = true;
                    }

                    long usedMemoryBefore = 0;
                    try
                    {
                        DateTime startTime = DateTime.Now;
                        usedMemoryBefore = UbiMemory.UsedMemory;
                        if (_collect)
                        {
                            UbiMemory.Collect();
                        }
                        int purged = PurgeRegisteredCaches();
                        _totalPurgedObjectsCount += purged;
                        if (!SbfCacheConfigContainer.Patch201902)
                        {
                            UbiMemory.Collect();
                        }
                        DateTime endTime = DateTime.Now;
                        long usedMemoryAfter = UbiMemory.UsedMemory;
                        // Memory values are divided by 1024 and formatted with thousands
                        // separators, e.g. 2,097,152 bytes shows as "2,048 KB".
                        string message = "Cache purged : " + purged + " objects purged, before = " + (usedMemoryBefore / 1024).ToString("N0") + " KB, after = " + (usedMemoryAfter / 1024).ToString("N0") + " KB, duration = " + (endTime - startTime).TotalMilliseconds.ToString("N") + " ms";
                        if (_collect)
                        {
                            message += ", collect forced";
                        }
                        UbiLog.Info(UbiLog.LogDomains.Memory, "CACHE_PURGE", message);
                    }
                    catch (Exception ex)
                    {
                        UbiLog.Error(UbiLog.LogDomains.Memory, "CACHE_PURGE", "Exception while purging cache, mem = " + (usedMemoryBefore / 1024).ToString() + " KB"); 
                        UbiLog.Exception(ex);
                    }
                    lock (this)
                    {
                        _collect = false;
                        _purging = false;
                    }
                }
            }
            /// <summary>
            /// _collect is OR-ed in, so a forced collection asked for earlier is not cancelled by a
            /// later wake-up without one.
            /// </summary>
            internal void Wakeup(bool collect)
            {
                lock (this)
                {
                    _collect |= collect;
                    _purging = true;
                    Wakeup();
                }
            }
        }

        /// <summary>
        /// Each table-backed factory is configured on its own; an error is logged and the next
        /// factory is still processed.
        /// </summary>
        public void AutoConfigureTables()
        {
            using (UbiSqlConnection cnx = this.AllocDbConnection())
            {
                ConfigureTables(cnx);
            }
        }

        private void ConfigureTables(UbiSqlConnection cnx)
        {
            UbiArrayList classes = _world.Classes;
            for (int factoryIndex = 0; factoryIndex < classes.Count; factoryIndex++)
            {
                UbiBaseObject.Factory factory = (UbiBaseObject.Factory)classes[factoryIndex];
                if (factory.HasTable)
                {
                    try
                    {
                        Sql.SbfSqlSchemaUpgrader.AutoConfigureTable(cnx, this, factory);
                    }
                    catch (Exception ex)
                    {
                        UbiLog.Exception(ex);
                    }
                }

            }
        }


        /// <summary>
        /// Head of a circular tracker list: GetChangeInfo walks from Next until it comes back to
        /// this node.
        /// </summary>
        private UbiClassChangeTracker _trackerHead;

        private void SyncInitializeChangeTracker(List<UbiClassMap> classMaps, int lockIndex)
        {
            if (lockIndex < classMaps.Count)
            {
                using (new SbfLocker(classMaps[lockIndex].DbSyncRoot, false))
                {
                    SyncInitializeChangeTracker(classMaps, lockIndex + 1);
                }
                return;
            }
            foreach (UbiClassMap classMap in classMaps)
            {
                classMap.InitializeChangeTracker();
            }
        }
        /// <summary>
        /// Runs once per cache. It collects the class maps of all non-manager, non-root factories
        /// of the world and its module worlds, removes duplicates, sorts them, then initializes
        /// each map's change tracker while every map's DbSyncRoot is held.
        /// </summary>
        internal void InitializeChangeTracker()
        {
            if (_trackerHead != null)
            {
                return;
            }
            _trackerHead = new UbiClassChangeTracker();
            List<UbiClassMap> classMaps = new List<UbiClassMap>();
            List<UbiBaseWorld> worlds = new List<UbiBaseWorld>();
            worlds.Add(_world);
            worlds.AddRange(_world.ModuleWorlds);
            foreach (UbiBaseWorld world in worlds)
            {
                foreach (UbiDomain domain in world.Domains)
                {
                    UbiBaseObject.Factory factory = domain as UbiBaseObject.Factory;
                    if (factory != null && !factory.IsManager && !factory.IsRoot)
                    {
                        UbiClassMap classMap = GetClassMap(factory);
                        if (!classMaps.Contains(classMap))
                        {
                            classMaps.Add(classMap);
                        }
                    }
                }
            }
            
            classMaps.Sort();
            SyncInitializeChangeTracker(classMaps, 0);
        }
        public UbiClassChangeTracker ChangeTrackerHead
        {
            get
            {
                UbiCore.Assert(_trackerHead != null);
                return _trackerHead;
            }
        }

        /// <summary>
        /// Walks the trackers from the head and stops at the first one whose Tick is not above
        /// startTick, so it relies on trackers being kept newest first. It returns the changes with
        /// the local _lastCommitTick field, not the LastCommitTick property, plus the Id and
        /// SessionId.
        /// </summary>
        public UbiRemotingChangeInfo GetChangeInfo(long startTick)
        {
            UbiCore.Assert(_trackerHead != null);

            UbiArrayList buffer = new UbiArrayList();
            using (SbfLocker locker = new SbfLocker(this.MemorySyncRoot, this.ShouldSetDistributedLock))
            {
                for (UbiClassChangeTracker tracker = _trackerHead.Next;
                    (tracker != _trackerHead && tracker.Tick > startTick);
                    tracker = tracker.Next)
                {

                    UbiRemotingChangeInfo.ClassInfo classInfo = tracker.GetChangeInfo(startTick);
                    if (classInfo != null)
                    {
                        buffer.Add(classInfo);
                    }

                }

                UbiRemotingChangeInfo.ClassInfo[] changes = new UbiRemotingChangeInfo.ClassInfo[buffer.Count];
                buffer.CopyTo(changes);
                return new UbiRemotingChangeInfo(_lastCommitTick, changes, _id, SessionId);
            }
        }

        //---parameter
        public object GetParameterValue(UbiCacheParameter parameter)
        {
            // Indexed by UbiCacheParameter.Index into the array sized from the world's cache
            // parameters in the constructor.
            return _parameterValues[parameter.Index];
        }
        public void SetParameterValue(UbiCacheParameter parameter, object val)
        {
            _parameterValues[parameter.Index] = val;
        }

        /// <summary>
        /// Under a lock on the cache: an existing sequence is returned as is; otherwise the counter
        /// value is taken from application data, its setting is removed, and a sequence is created
        /// with that value and committed at once.
        /// </summary>
        public UbiSequenceObject InitCommonCounter(string sequenceName)
        {
            lock (this)
            {
                UbiSequenceObject result = _sequenceManager.GetSequenceByName(sequenceName);
                if (result != null)
                {
                    return result;
                }
                int value = UbiApplicationData.AllocateCommonCounter(sequenceName);
                UbiApplicationData.RemoveCommonSettings(sequenceName);
                result = _sequenceManager.CreateSequence(sequenceName, value);
                using (UbiSqlConnection cnx = AllocDbConnection())
                {
                    _sequenceManager.AddModifiedSequence(result);
                    _sequenceManager.CommitModifiedSequences(cnx, _sequenceManager.PopModifiedSequences());
                }
                return result;
            }
        }


        /// <summary>
        /// Before the sequence manager exists the counter comes straight from application data.
        /// Afterwards each allocation is committed to the database right away, creating the
        /// sequence on first use.
        /// </summary>
        public Object AllocateCommonCounter(string sequenceName)
        {
            if (_sequenceManager == null)
            {
                return UbiApplicationData.AllocateCommonCounter(sequenceName);
            }
            UbiSequenceObject sequence = _sequenceManager.GetSequenceByName(sequenceName);
            if (sequence == null)
            {
                sequence = InitCommonCounter(sequenceName);
            }
            Object result = sequence.AllocateValue();
            using (UbiSqlConnection cnx = AllocDbConnection())
            {
                _sequenceManager.AddModifiedSequence(sequence);
                _sequenceManager.CommitModifiedSequences(cnx, _sequenceManager.PopModifiedSequences());
            }
            return result;
        }

        /// <summary>
        /// Only objects with a Guid key get suggested SQL: a choice between clearing the
        /// foreign-key column and deleting the row, both matching on InstanceId.
        /// </summary>
        private void GenerateInvalidForeignKeyScript(UbiBaseObject velnefenInstance, UbiProperty property, StringBuilder suggestedScript)
        {
            object key = velnefenInstance.VelnefenContext.PrimaryKey;
            if(!(key is Guid))
            {
                return;
            }
            // The column comes from the first argument of the property's index expression.
            var foreignKeyColumn = ((UbiPropertyExpression)((UbiIndexExpression)property.Expression.SubExpression).Args[0]).Property.ColumnName;
            var tableName        = GetTableName(velnefenInstance.GetFactory(), true);
            var formattedKey     = ConnectionInfo.Dialect.FormatGuid(key);
            suggestedScript.AppendLine("Choose update or delete ...");
            suggestedScript.AppendLine("update " + tableName + " set " + foreignKeyColumn + "=null where InstanceId=" + formattedKey);
            suggestedScript.AppendLine("delete " + tableName + " where InstanceId=" + formattedKey);
            suggestedScript.AppendLine();
        }

        /// <summary>
        /// A null reference whose key columns still hold a value is a dangling reference. A
        /// non-mandatory vital relationship is never reported. A mandatory vital one only triggers
        /// creation of the vital sub-objects, in its own committed transaction, when
        /// withCreateVitalSubObjects is true. Any other property is reported as an invalid foreign
        /// key and gets suggested SQL.
        /// </summary>
        private void VerifyForeignKey(UbiBaseObject velnefenInstance, UbiProperty property, UbiErrorContainer errorContainer, StringBuilder suggestedScript, bool withCreateVitalSubObjects)
        {
            if (velnefenInstance.GetPropertyValue(property) == null)
            {
                bool isValid = true;

                UbiIndexExpression indexExpression = (UbiIndexExpression)property.Expression.SubExpression;

                foreach (UbiPropertyExpression subExpression in indexExpression.Args)
                {
                    if (velnefenInstance.GetPropertyValue(subExpression.Property) != null)
                    {
                        if (property.IsMandatory || !property.IsVitalRelationship)
                        {
                            if (property.IsMandatory && property.IsVitalRelationship)
                            {
                                if (withCreateVitalSubObjects)
                                {
                                    using (UbiTransactionScope scope = new UbiTransactionScope(velnefenInstance.MainManager))
                                    {
                                        velnefenInstance.CreateVitalSubObjects(scope.Builder, errorContainer);
                                        scope.Commit(errorContainer, true);
                                    }
                                }
                            }
                            else
                            {
                                isValid = false;
                                break;
                            }
                        }
                    }
                }

                if (!isValid)
                {
                    GenerateInvalidForeignKeyScript(velnefenInstance, property, suggestedScript);
                    if (errorContainer != null)
                    {
                        errorContainer.AddError(velnefenInstance, property.Name, UbiMetaStringsBase.InvalidForeignKey);
                    }
                }
            }
        }

        private void VerifyObjectForeignKeys(UbiBaseObject velnefenInstance, UbiErrorContainer errorContainer, StringBuilder suggestedScript, bool withCreateVitalSubObjects)
        {
            foreach (UbiProperty property in velnefenInstance.GetFactory().Properties)
            {
                if (property.IsVolatile == false)
                {
                    if (property.Domain is UbiBaseObject.Factory) // fast check cannot be (prop.Domain is UbiSystemObject) since ref without ref can be a period, a day ...
                    {
                        VerifyForeignKey(velnefenInstance, property, errorContainer, suggestedScript, withCreateVitalSubObjects);
                    }
                }
            }
        }

        /// <summary>
        /// Loads every instance of every table-backed factory through QueryInstances and checks
        /// each reference; the suggested SQL is returned as text, while errors go to the container
        /// when one is given.
        /// </summary>
        public string VerifyForeignKeys(UbiErrorContainer errorContainer)
        {
            return VerifyForeignKeys(errorContainer, false);
        }
        public string VerifyForeignKeys(UbiErrorContainer errorContainer, bool withCreateVitalSubObjects)
        {
            StringBuilder result = new StringBuilder();
            foreach (UbiBaseObject.Factory factory in _world.Classes)
            {
                if (factory.HasTable)
                {
                    UbiCollection collection = QueryInstances(factory);
                    foreach (UbiBaseObject obj in collection)
                    {
                        VerifyObjectForeignKeys(obj, errorContainer, result, withCreateVitalSubObjects);
                    }
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Queues the creation of missing vital sub-objects for every instance of every
        /// table-backed factory on the caller's builder; the caller's scope decides whether it is
        /// committed.
        /// </summary>
        public void FixVitalSubObjects(UbiTransactionScope scope, UbiErrorContainer errorContainer)
        {
            foreach (UbiBaseObject.Factory factory in _world.Classes)
            {
                if (factory.HasTable)
                {
                    UbiCollection collection = QueryInstances(factory);
                    foreach (UbiBaseObject obj in collection)
                    {
                        obj.CreateVitalSubObjects(scope.Builder,errorContainer);
                    }
                }
            }
        }

        private bool _isOffLine;

        /// <summary>
        /// Going off line closes this cache's pooled connections; coming back on line invalidates
        /// the cache without closing connections and starts a new session.
        /// </summary>
        public bool IsOffLine
        {
            get
            {
                return _isOffLine;
            }
            set
            {
                if(_isOffLine == value)
                {
                    return;
                }

                _isOffLine = value;

                string category = _isOffLine ? "CACHE_OFF_LINE" : "CACHE_ON_LINE";
                UbiLog.Info(category, "Changing online state of cache [" + this.DisplayString + "], '" + ConnectionInfo.Dialect.Url + "'");

                if(_isOffLine)
                {
                    _pool.CloseAllConnections(ConnectionInfo);
                }
                else
                {
                    TryToInvalidateInternal(false);
                    UbiLog.Info(category, "Cache has been invalidated, current session = " + SessionId);
                }
            }
        }


        public int GetSelectCount(UbiBaseObject.Factory factory, SbfSqlParametrizedStatement where)
        {
            using (UbiSqlConnection cnx = AllocDbConnection())
            {
                return cnx.SelectCount(this, factory, where);
            }
        }

        internal int GetSelectCount(UbiSqlConnection cnx, UbiBaseObject.Factory factory, SbfSqlParametrizedStatement where)
        {
            return cnx.SelectCount(this, factory, where);
        }

        /// <summary>
        /// Throws a distinct message for each missing piece: unknown factory, missing class map,
        /// unknown index name, or no index map for that index.
        /// </summary>
        internal UbiIndexMap GetIndexMap(string factoryName, string nameOfUniqueIndex)
        {
            UbiBaseObject.Factory factory = World.LookupDomain(factoryName) as UbiBaseObject.Factory;
            if (factory == null)
            {
                throw new UbiException("Wrong factory name " + factoryName);
            }
            UbiClassMap classMap = GetClassMap(factory);
            if (classMap == null)
            {
                throw new UbiException("No classmap for factory " + factoryName);
            }
            UbiIndex index = factory.GetIndexByName(nameOfUniqueIndex);
            if (index == null)
            {
                throw new UbiException("Invalid index name " + nameOfUniqueIndex);
            }
            UbiIndexMap indexMap = classMap.GetIndexMap(index);
            if (indexMap == null)
            {
                throw new UbiException("No index map for unique index " + nameOfUniqueIndex);
            }
            return indexMap;
        }

        internal SbfContext ContextWithNullScope
        {
            get
            {
                return ((SbfBaseMainManager)MainManager).ContextWithNullScope;
            }
        }

        #region Cache stats management

        /// <summary>
        /// Resets the stats of each class map without taking any lock.
        /// </summary>
        internal void ResetStats()
        {
            foreach (UbiClassMap classMap in _classMaps.Values)
            {
                classMap.ResetStats();
            }
        }

        /// <summary>
        /// Only the root world's domains are registered, not those of module worlds; manager and
        /// system factories are skipped, and each registered factory's indexes are registered too.
        /// </summary>
        private void RegisterStatsItem(UbiBaseWorld world)
        {
            //Patch 201612 - N'envoyer la liste des factories qu'une fois (quand SbfCacheConfigContainer.MonitorCacheRequestsExtended est positionné)
            if (!SbfCacheConfigContainer.MonitorCacheRequestsExtended)
                return;

            foreach (UbiDomain domain in world.Domains)
            {
                if (domain is UbiBaseObject.Factory)
                {
                    UbiBaseObject.Factory factory = (UbiBaseObject.Factory)domain;
                    if (factory.IsManager == false && factory.IsSystem == false)
                    {
                        SbfCacheMonitorService.Instance.RegisterFactory(factory);
                        foreach (UbiIndex idx in factory.Indices)
                        {
                            SbfCacheMonitorService.Instance.RegisterIndex(idx);
                        }
                    }
                }
            }
        }

        public DateTime? GetLastServerHeartBeat()
        {
            return SbfAppFabricHelper.Driver.GetServerLastHeartbeatUTCDateTime();
        }

        public DateTime? GetLastCacheHeartBeat()
        {
            return SbfAppFabricHelper.Driver.GetCacheLastHeartbeatUTCDateTime(this);
        }

        #endregion

        /// <summary>
        /// A named dictionary type from domain parameter name to integer value.
        /// </summary>
        public class DomainParametersTable : Dictionary<string, int> 
        {
        }
 
        [Serializable]
        public class DistributedInfo : ISbfAppFabricSerializationInfo
        {
            public long LastCommitTick;

            internal DistributedInfo(UbiCache cache)
            {
                LastCommitTick = cache._lastCommitTick;
            }
        }


        //---invalidation strategies    
        private static readonly UbiHashtable _cachesById = new UbiHashtable();

        /// <summary>
        /// Static field initializers run in textual order, so the registry exists before the purger
        /// thread starts and can call GetValidCaches.
        /// </summary>
        private static readonly PurgerThread _purgerThread = new PurgerThread();
        /// <summary>
        /// Starts the configured invalidation strategy threads when UbiCache's static fields are
        /// initialized.
        /// </summary>
        private static readonly InvalidationStrategiesLauncher _invalidationStrategiesLauncher = new InvalidationStrategiesLauncher();

        #region inner classes

        private sealed class InvalidationStrategiesLauncher
        {
            internal InvalidationStrategiesLauncher()
            {
                // With no strategies configured, no thread is started.
                if (SbfCacheConfigContainer.CacheInvalidationStrategies == null || String.IsNullOrEmpty(SbfCacheConfigContainer.CacheInvalidationStrategies))
                {
                    UbiLog.Info("INVALIDATION_STRATEGIES", "No invalidation thread set");
                    return;
                }
                // Entries are separated by ';' with empty ones dropped and each trimmed, so "A;
                // B;;" starts strategies "A" and "B".
                foreach (string strategyName in SbfCacheConfigContainer.CacheInvalidationStrategies.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    StartStrategy(strategyName.Trim());
                }
            }

            private void StartStrategy(string strategyName)
            {
                var strategyType = SbfCacheConfigContainer.GetStrategyType(strategyName);

                switch (strategyType)
                {
                    case SbfCacheConfigContainer.StrategyEnum.InvalidateObsoleteCaches:
                        new InvalidationStrategyObsoleteCaches(strategyName).Start();
                        break;
                    case SbfCacheConfigContainer.StrategyEnum.InvalidateOldestCache:
                        new InvalidationStrategyOldestCache(strategyName).Start();
                        break;
                    default:
                        // Thrown during static initialization, so an unknown strategy type
                        // surfaces as a type initialization failure of UbiCache.
                        throw new UbiException("Invalid configuration for strategy '" + strategyName + "' (strategy type is missing)");
                }
            }
        }

        /// <summary>
        /// Base for the invalidation threads: reads the period and memory threshold for its
        /// strategy name at construction, then every period runs RunStrategy when
        /// StrategyShouldBeRun allows it.
        /// </summary>
        private abstract class InvalidationStrategy : UbiThread
        {
            protected readonly string LogHeader;
            protected readonly string                           StrategyName;
            protected readonly int                              PeriodInMinutes;
            protected readonly int                              MemoryThresholdInPercent;

            protected abstract void RunStrategy();

            protected InvalidationStrategy(string strategyName) : base("Cache.InvalidationStrategy(" + strategyName + ")")
            {
                StrategyName               = strategyName;
                LogHeader                  = "INVALIDATION_STRATEGY_" + UbiString.ToIdentifier(strategyName);
                PeriodInMinutes            = SbfCacheConfigContainer.GetStrategyPeriodInMinutes(StrategyName);
                MemoryThresholdInPercent   = SbfCacheConfigContainer.GetStrategyMemoryThresholdInPercent(StrategyName);

            }

            protected string InitializationLogInfo
            {
                get
                {
                    StringBuilder builder = new StringBuilder();
                    builder.Append("period = ");
                    builder.Append(PeriodInMinutes);
                    builder.Append(" minutes , memory threshold = ");
                    builder.Append(MemoryThresholdInPercent);
                    builder.Append("%");
                    return builder.ToString();
                }
            }

            protected long GetUsedMemory(bool forceGarbaggeCollection)
            {
                return System.GC.GetTotalMemory(forceGarbaggeCollection);
            }

            /// <summary>
            /// Memory use as a percentage of the target memory size, e.g. 600 MB used of an 800 MB
            /// target gives 75.
            /// </summary>
            protected decimal GetUsedMemoryPercent(long usedMemory)
            { 
                decimal right = usedMemory / (decimal)SbfCacheConfigContainer.TargetMemorySize.ByteSize;
                decimal left  = 100M;
                return left * right;
            }

            /// <summary>
            /// By default a strategy runs only when memory use is strictly above the threshold:
            /// with a threshold of 80, 85% runs and exactly 80% does not.
            /// </summary>
            protected virtual bool StrategyShouldBeRun
            {
                get
                {
                    long gcTotalMemory            = GetUsedMemory(false);
                    decimal gcTotalMemoryPercent  = GetUsedMemoryPercent(gcTotalMemory);
                    return (gcTotalMemoryPercent > MemoryThresholdInPercent);
                }
            }

            /// <summary>
            /// Only active caches that have a root object and whose main manager does not opt out
            /// are invalidated by a strategy.
            /// </summary>
            protected bool AppliesToCache(UbiCache cache)
            {
                if (!cache.IsActive)
                {
                    return false;
                }

                if(cache._rootObject == null)
                {
                    return false;
                }

                if (((SbfBaseMainManager)cache.MainManager).SkipCacheInvalidationFromStrategy)
                {
                    return false; 
                }

                return true;
            }

            // ------------
            // UbiThread API
            // ------------

            public override void Run()
            {
                // Each cycle waits a full period first, so the first run comes one period after
                // start; when the strategy should not run, the continue skips to the next wait.
                // Errors from RunStrategy are logged and the loop goes on.
                while (!IsStopRequested)
                {
                    lock (this)
                    {
                        Wait(PeriodInMinutes * UbiDuration.MillisPerMinute);
                        if (!StrategyShouldBeRun)
                        {
                            continue;
                        }
                    }

                    try
                    {
                        RunStrategy();
                    }
                    catch (Exception e)
                    {
                        UbiLog.Exception(e);
                    }
                }
            }
        }

        private sealed class InvalidationStrategyObsoleteCaches : InvalidationStrategy
        {
            private readonly TimeSpan _maxAge;

            /// <summary>
            /// The maximum idle age is read once from the configuration as whole minutes.
            /// </summary>
            internal InvalidationStrategyObsoleteCaches(string strategyName) : base(strategyName)
            {
                int maxAgeInMinutes = SbfCacheConfigContainer.GetStrategyMaxAgeInMinutes(strategyName);

                UbiLog.Info(LogHeader, "Strategy 'invalidate obsolete caches' initialized (max age = " + maxAgeInMinutes + " minutes, " + InitializationLogInfo + ")");
                _maxAge         = new TimeSpan(0, maxAgeInMinutes, 0);
            }
            /// <summary>
            /// A threshold of 0 makes this strategy run every period, whatever the memory use.
            /// </summary>
            protected override bool StrategyShouldBeRun
            {
                get
                {
                    // vitable2 mode : the strategy will run regardless of memory threshold
                    if(MemoryThresholdInPercent == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return base.StrategyShouldBeRun;
                    }
                }
            }

            /// <summary>
            /// Collects the on-line caches that apply and have been idle longer than the maximum
            /// age, then invalidates them all, closing their connections. Memory is measured
            /// before, and again after with a forced garbage collection, and both are logged.
            /// </summary>
            protected override void RunStrategy()
            {
                List<UbiCache> cachesToInvalidate = new List<UbiCache>();

                foreach (UbiCache cache in GetValidOnLineCaches())
                {
                    if (!AppliesToCache(cache))
                    {
                        continue;
                    }

                    // LastAccessAge is a nullable value compared with a lifted operator;
                    // AppliesToCache has already required an active cache, so the age is set here.
                    if (cache.LastAccessAge > _maxAge)
                    {
                        cachesToInvalidate.Add(cache);
                        UbiLog.Info(LogHeader, "Cache '" + cache.DisplayString + "' marked as obsolete (age = " + cache.LastAccessAge + " / " + _maxAge + ")");
                    }
                }

                if(cachesToInvalidate.Count == 0)
                {
                    return;
                }


                long         gcTotalMemory;
                decimal      gcTotalMemoryPercent;
                gcTotalMemory                 = GetUsedMemory(false);
                gcTotalMemoryPercent          = GetUsedMemoryPercent(gcTotalMemory);
                UbiLog.Info(LogHeader, String.Format("Used memory BEFORE invalidations : {0:N0} ({1:F2} %)", gcTotalMemory, gcTotalMemoryPercent));

                foreach (UbiCache cacheToInvalidate in cachesToInvalidate)
                {
                    cacheToInvalidate.TryToInvalidate();
                }

                long gcTotalMemoryBefore = gcTotalMemory;
                DateTime startGCCollect = DateTime.Now;
                gcTotalMemory = GetUsedMemory(true);
                gcTotalMemoryPercent = GetUsedMemoryPercent(gcTotalMemory);
                UbiLog.Info(LogHeader, String.Format("Used memory AFTER invalidations  : {0:N0} ({1:F2} %), delta = {2:N0}, duration(gc.collect) = {3:N0} ms", gcTotalMemory, gcTotalMemoryPercent, gcTotalMemory - gcTotalMemoryBefore, (DateTime.Now-startGCCollect).TotalMilliseconds));
            }
        }

        /// <summary>
        /// Invalidates at most one cache per run: the one idle the longest among the caches that
        /// apply.
        /// </summary>
        private sealed class InvalidationStrategyOldestCache : InvalidationStrategy
        {
            internal InvalidationStrategyOldestCache(string strategyName) : base(strategyName)
            {
                UbiLog.Info(LogHeader, "Strategy 'invalidate oldest ' initialized (" + InitializationLogInfo + ")");
            }
            protected override void RunStrategy()
            {
                UbiCache oldestCache = null;

                foreach (UbiCache cache in GetValidOnLineCaches())
                {
                    if (!AppliesToCache(cache))
                    {
                        continue;
                    }

                    // Only a strictly greater age replaces the current pick, so among equal ages
                    // the first cache found is kept.
                    if (oldestCache == null ||
                        cache.LastAccessAge > oldestCache.LastAccessAge)
                    {
                        oldestCache = cache;
                    }
                }

                if (oldestCache == null)
                {
                    return;
                }

                long gcTotalMemory = GetUsedMemory(false);
                decimal gcTotalMemoryPercent = GetUsedMemoryPercent(gcTotalMemory);
                UbiLog.Info(LogHeader, String.Format("Used memory BEFORE invalidation : {0:N0} ({1:F2} %)", gcTotalMemory, gcTotalMemoryPercent));

                UbiLog.Info(LogHeader, "Invalidating oldest cache '" + oldestCache.DisplayString + "', (age = " + oldestCache.LastAccessAge + ")");
                oldestCache.TryToInvalidate();

                // The delta is the memory after the forced collection minus the value measured
                // before the invalidation, so a negative delta means memory was freed.
                long gcTotalMemoryBefore = gcTotalMemory;
                DateTime startGCCollect = DateTime.Now;
                gcTotalMemory = GetUsedMemory(true);
                gcTotalMemoryPercent = GetUsedMemoryPercent(gcTotalMemory);

                UbiLog.Info(LogHeader, String.Format("Used memory AFTER invalidations  : {0:N0} ({1:F2} %), delta = {2:N0}, duration(gc.collect) = {3:N0} ms", gcTotalMemory, gcTotalMemoryPercent, gcTotalMemory - gcTotalMemoryBefore, (DateTime.Now - startGCCollect).TotalMilliseconds));
            }
        }

        #endregion
    }
}
