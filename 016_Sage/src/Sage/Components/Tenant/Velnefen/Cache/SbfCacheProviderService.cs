/*
 * Keeps a registry of running database-backed caches, keyed by world and cache name and held
 * through weak references. A cache with no stored location is placed on a database chosen by free
 * space across the configured servers. The first Init call sets the shared main-manager instance
 * and reconciles the stored server and database records with the server-location XML file. With
 * monitoring enabled, one thread periodically queues cache locations from crowded databases or
 * servers, and another, inside a configured hour window, copies each queued cache to a newly
 * chosen location and removes the old copy. Creation, monitoring and moving lock the service
 * instance and share one cached space snapshot.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using Sage.Shared.Supervision;
using Sage.Components.Tenant.Velnefen.Main;
using Sage.Components.Tenant.Model.Cache;
using Sage.Common.Tools.Threading;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Http;
using Valdera.Kernel.Services;
using Tools.DbReplication;

namespace Sage.Components.Tenant.Velnefen.Cache
{
    public class SbfCacheProviderService : ISbfCacheProviderService
	{
		/// <summary>
		/// Nom du domaine de log du cache.
		/// </summary>
		public static readonly SbfLogDomain TenantLogDomain;

		/// <summary>
		/// Nom du domaine de log du cache.
		/// </summary>
		public static readonly string TenantLoggerName;

		/// <summary>
		/// Source name passed to UbiLog.Info for the monitoring and move messages, separate from
		/// the data-log domain above.
		/// </summary>
		private static readonly string EventLog_Name;

	    /// <summary>
	    /// The diagnostics setting decides the state of the data-log domain. When it is true the
	    /// domain is enabled and its rate limit is switched off; any other value leaves the domain
	    /// disabled. Only the DataLog calls in this class pass this domain; the Info, Debug and
	    /// Exception calls do not.
	    /// </summary>
	    static SbfCacheProviderService()
		{
			TenantLogDomain = SbfLogDomain.ForId("Tenant");
			TenantLoggerName = "Tenant";
			EventLog_Name = "CACHE_PROVIDER";

			if (SbfTenantConfiguration.LogAdditionnalDiagnostics == true) {
				TenantLogDomain.Enabled = true;
				TenantLogDomain.RateLimitEnabled = false;
			} else {
				TenantLogDomain.Enabled = false;
			}
		}
		/// <summary>
		/// Maps each SbfCacheId to a WeakReference to its UbiCache, so the registry does not keep a
		/// cache alive. Lookups treat a collected cache as absent, but its dead entry stays until
		/// RegisterCache overwrites it, which is why CacheCount can be higher than the number of
		/// live caches.
		/// </summary>
		private readonly UbiHashtable _caches = new UbiHashtable();
        /// <summary>
        /// Queue of cache locations waiting to be moved. ProcessMonitoring enqueues through
        /// AddCacheToPool and ExecMove dequeues, both under lock(this). CachePoolContains scans the
        /// queue so that a database location or server already represented in it is skipped.
        /// </summary>
        private readonly Queue<ISbfDbCacheLocation> _cacheLocationsToMove = new Queue<ISbfDbCacheLocation>();
		/// <summary>
		/// Both thread fields stay null when monitoring is disabled in configuration, and then
		/// nothing in this class calls ProcessMonitoring or ExecMove.
		/// </summary>
		private readonly DbCacheMonitoring _dbMonitoring;
        private readonly DbCacheMoveProvess _dbMoveProcess;

        /// <summary>
        /// The two placement strategies are copied from configuration once here and can be changed
        /// later through their setters. When monitoring is enabled, both worker threads start from
        /// this constructor and hold a reference to this instance.
        /// </summary>
        internal SbfCacheProviderService()
		{
            CompleteDbStrategy = SbfTenantConfiguration.CacheProviderCompleteDbStrategy;
		    ReuseExistingDbStrategy= SbfTenantConfiguration.CacheProviderReuseExistingDbStrategy;

            if (SbfTenantConfiguration.CacheProviderMonitoringEnabled == true)
			{
			    UbiLog.Info(EventLog_Name, "Start CacheMonitoring thread");
			    _dbMonitoring = new DbCacheMonitoring(this);
				_dbMonitoring.Start();

                UbiLog.Info(EventLog_Name, "Start CacheMoveProcess thread");
                _dbMoveProcess = new DbCacheMoveProvess(this);
                _dbMoveProcess.Start();
            }
		}

        /// <summary>
        /// Read by the move thread before it calls ExecMove. Taking the same lock as the queue's
        /// writers gives a count that is consistent with any enqueue in progress.
        /// </summary>
        public bool HasCacheToMove 
        {
            get { lock (this) return _cacheLocationsToMove.Count > 0; }
        }

	    public string ServiceName => "Multi-Cache manager service";

	    /// <summary>
	    /// When true, GetDbLocationToCache favours candidate databases that already hold caches,
	    /// both when comparing servers and when picking the final database. Candidates without
	    /// caches are then picked only through the fallback to the first accepted candidate.
	    /// </summary>
	    public bool CompleteDbStrategy { get; set; }
	    /// <summary>
	    /// When false, CreateIfNecessaryPhysicalLocation does not reuse an existing non-empty
	    /// database for a cache without a schema; it tries numbered variants of the name instead.
	    /// When true, such an existing database is used as it is.
	    /// </summary>
	    public bool ReuseExistingDbStrategy { get; set; }
	    
        /// <summary>
        /// Removes the entry only when its cache is still alive, calling TryToInvalidate first.
        /// Returns false for an unknown id or a collected cache, and in that case a dead entry
        /// stays in the table.
        /// </summary>
        public bool UnRegisterCache(SbfCacheId cacheId)
		{
			lock (this)
			{
				var ubiCache = GetCache(cacheId);
				if (ubiCache != null)
				{
                    ubiCache.TryToInvalidate();
					_caches.Remove(cacheId);
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Deletes the stored location record of a cache, and its physical data too when withData
		/// is set; the running cache, if any, is only marked offline and stays registered. Returns
		/// false, before touching anything, when the cache has no stored location.
		/// </summary>
		public bool RemoveCache(SbfCacheId cacheId, bool withData)
		{
            ISbfDbCacheLocation cacheloc = GetCacheLocation(cacheId);
		    if (cacheloc == null)
				return false;

			var cache = GetCache(cacheId);
            if (cache != null)
			    cache.IsOffLine = true;
            
            // The physical delete and the record delete share one transaction scope on the shared
            // main manager. Commit is reached only when both calls return without throwing.
            using (UbiTransactionScope t = new UbiTransactionScope(SbfTenantMainManagerObject.Instance))
			{
				if (withData)
                    RemoveCache(cacheloc);
				cacheloc.Delete();
				t.Commit();
			}
			return true;
		}

		public int CacheCount => _caches.Count;

	    /// <summary>
	    /// Iterates lazily, so the table is read only when the caller enumerates. It yields only
	    /// caches whose weak reference is still alive at that moment.
	    /// </summary>
	    public IEnumerable<UbiCache> GetAllCaches()
		{
            foreach(WeakReference weak in _caches.Values)
                if (weak.IsAlive == true)
				    yield return (UbiCache) weak.Target;
		}

        /// <summary>
        /// Returns null unless the id maps to a weak reference whose cache has not been collected.
        /// UnRegisterCache, RemoveCache, CreateCache and ExecMove all treat that null as "no
        /// running cache".
        /// </summary>
        public UbiCache GetCache(SbfCacheId cacheId)
        {
            WeakReference weak = (WeakReference) _caches[cacheId];
		    if ((weak != null) && (weak.IsAlive == true))
		        return (UbiCache) weak.Target;
            return null;
        }

        private bool MatchAutoBase(string nomBaseOrigine, string nomBaseDestination)
        {
            // Each "?" becomes "[0-9]+" and the result is anchored, so the pattern must match the
            // whole name. Other regex characters in the base name keep their regex meaning.
            string stringRegEx = "^" + nomBaseDestination.Replace("?", "[0-9]+") + "$";
            // Example: a stored base name of DB? becomes ^DB[0-9]+$. That matches db07 because
            // case is ignored, but not DB alone or DB7A, since at least one digit is required and
            // nothing may follow.
            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(nomBaseOrigine, stringRegEx, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return match.Success;
        }

        /// <summary>
        /// Builds a new cache location record on the named server and database without going
        /// through space-based placement. The server must exist in the stored list. The database is
        /// looked up by exact name, then, when a schema is given, by the first Auto location whose
        /// numbered pattern matches. If both fail, forceDbLocation decides between throwing and
        /// creating a new database location. The record is added to the location's CacheLocations,
        /// but this method opens and commits no transaction.
        /// </summary>
        public ISbfDbCacheLocation CreateSbfDbCacheLocation(SbfCacheId cacheId, string nomServeur, string nomBase, string dbSchemaName, bool forceDbLocation)
        {
            // Null and empty server lists both throw here, with a message distinct from the
            // unknown-server case below.
            UbiList<ISbfDbServerLocation> existingServerLocations = SbfTenantCacheContainer.MainManager.CacheManagerObject.GetAllSbfDbServerLocations();
            if ((existingServerLocations == null) || existingServerLocations.IsEmpty)
                throw new Exception("Impossible de créer un SbfDbCacheLocation : la liste des SbfDbServerLocation est vide.");

            ISbfDbServerLocation serverLocation = null;
            // Server names are compared with exact, case-sensitive equality here, unlike the
            // case-insensitive matching in UpdateServerLocationList. The loop does not stop at a
            // hit, so the last matching entry wins.
            foreach (ISbfDbServerLocation curSL in existingServerLocations)
            {
                if (curSL.ServerName == nomServeur)
                    serverLocation = curSL;
            }
            if (serverLocation == null)
                throw new Exception("Impossible de créer un SbfDbCacheLocation : le SbfDbServerLocation " + nomServeur + " n'existe pas.");

            UbiList<ISbfDbLocation> existingDbLoc = serverLocation.DbLocations;
            if ((existingDbLoc == null) || (existingDbLoc.IsEmpty))
                throw new Exception("Impossible de créer un SbfDbCacheLocation : la liste des SbfDbLocation pour le SbfDbServerLocation " + nomServeur + " est vide.");

            ISbfDbLocation dbLocation = null;
            // Same exact, case-sensitive comparison for base names; with duplicates the last match
            // is kept.
            foreach (ISbfDbLocation curDbLocation in existingDbLoc)
                if (curDbLocation.BaseName == nomBase)
                    dbLocation = curDbLocation;
            if (dbLocation == null)
            {
                // ResolveDbName gives caches on Auto locations a schema named after the cache, so
                // the numbered-pattern fallback is tried only when a schema name is supplied. It
                // takes the first Auto location whose pattern matches the requested base name.
                if (!String.IsNullOrEmpty(dbSchemaName))
                {
                    foreach (ISbfDbLocation curDbLocation in existingDbLoc)
                        if (curDbLocation.Type == LocationType.Auto)
                            if (MatchAutoBase(nomBase, curDbLocation.BaseName))
                            {
                                dbLocation = curDbLocation;
                                break;
                            }
                }

                if (dbLocation == null)
                {
                    if (!forceDbLocation)
                        throw new UbiException("Impossible de créer un SbfDbCacheLocation : la dblocation " + nomBase + " n'existe pas.");
                    // La création ne se fait pas dans une transaction externe et donc il y a perte de cohérence (transactionnelle)
                    // avec le flux de création d'un cache localition.
                    dbLocation = SbfTenantCacheContainer.MainManager.CacheManagerObject.CreateSbfDbLocation();
                    dbLocation.MultiCache = false;
                    dbLocation.BaseName = nomBase;
                    dbLocation.Enabled = false;
                    serverLocation.DbLocations.Add(dbLocation);
                }
            }

            // The record takes the database and schema names as given and the world name and
            // version straight from cacheId.World. It is attached to the chosen database location
            // through that location's CacheLocations list.
            ISbfDbCacheLocation cacheLocation = SbfTenantCacheContainer.MainManager.CacheManagerObject.CreateSbfDbCacheLocation();
            cacheLocation.DbName = nomBase;
            cacheLocation.SchemaName = dbSchemaName;
            cacheLocation.WorldName = cacheId.World.Name;
            cacheLocation.WorldVersion = cacheId.World.Version;
            cacheLocation.CacheName = cacheId.Name;
            dbLocation.CacheLocations.Add(cacheLocation);

            // pour lisibilité du code appelant
            return cacheLocation;
        }

        /// <summary>
        /// Starts a cache for cacheId, refusing when a live cache with that id is already
        /// registered. A stored location is reused; otherwise GetNewCacheLocation chooses one and
        /// creates its physical database. The cache is registered before initialisation. When bInit
        /// is true it then runs BeforeCacheInitialized, InitializeTables and CacheInitialized in
        /// that order, the same sequence Init uses for the tenant cache.
        /// </summary>
        public UbiCache CreateCache(SbfCacheId cacheId, SbfSqlDialect dialect, bool bInit)
		{
			lock (this)
			{
				if (GetCache(cacheId) != null)
					throw new Exception("A cache with the same Id is already running");

				UbiCache newUbiCache = null;

                ISbfDbCacheLocation cacheLoc = GetCacheLocation(cacheId);
				if (cacheLoc == null)
				    cacheLoc = GetNewCacheLocation(cacheId, dialect, 0);

                UbiLog.DataLog(TenantLoggerName, string.Format("CreateCache : {0}/{1}", cacheId.Name, cacheId.World), TenantLogDomain);
                UbiLog.DataLog(TenantLoggerName, string.Format("Location result : , CacheName={0}, DbName={1}, SchemaName={2}, InstanceId={3}, WorldName={4}, WorldVersion={5}", cacheLoc.CacheName, cacheLoc.DbName, cacheLoc.SchemaName, cacheLoc.InstanceId, cacheLoc.WorldName, cacheLoc.WorldVersion), TenantLogDomain);

                newUbiCache = new UbiCache(cacheLoc.GetConnectionInfo(dialect), cacheId.World, cacheId.Name, cacheId.Name);
				RegisterCache(newUbiCache);

				// Without bInit, the cache is returned registered but with none of the three
				// initialisation calls made.
				if (bInit == true)
				{
				    newUbiCache.BeforeCacheInitialized();
					newUbiCache.InitializeTables();
                    
				    newUbiCache.CacheInitialized();
				}

				return newUbiCache;
			}
		}
        
        /// <summary>
        /// Creates a tenant entity only when the application manager finds no entity with that
        /// name. The lookup and the creation both run under lock(this), and the entity is saved
        /// through a transaction on the tenant cache container's main manager.
        /// </summary>
        public void CreateTenant(string tenantName)
		{
			lock (this)
				if (SbfTenantCacheContainer.MainManager.ApplicationManager.GetEntityByName(tenantName) == null)
				{
					Sage.Components.Tenant.Model.Application.ISbfEntity newTenant;
					using (UbiTransactionScope t = new UbiTransactionScope(SbfTenantCacheContainer.MainManager))
					{
						newTenant = SbfTenantCacheContainer.MainManager.ApplicationManager.CreateSbfEntity();
						newTenant.Name = tenantName;
						t.Commit();
					}
				}
		}

		/// <summary>
		/// The id comes from the cache's world and name. A live cache under that id causes an
		/// exception, while a missing or collected entry is simply replaced by a new weak
		/// reference.
		/// </summary>
		internal void RegisterCache(UbiCache cache)
		{
			lock (this)
			{
				SbfCacheId cacheid = GetCacheId(cache);
				if (_caches.ContainsKey(cacheid) && ((WeakReference)_caches[cacheid]).IsAlive == true)
					throw new UbiException("A cache with the same Id is already running");
				_caches[cacheid] = new WeakReference(cache);
			}
		}

		internal static SbfCacheId GetCacheId(UbiCache cache)
		{
			return new SbfCacheId(cache.World, cache.Name);
		}

        /// <summary>
        /// Set by the first Init call. Later calls only append containers, which LookupWorld
        /// searches in the order they were added, starting with the main container.
        /// </summary>
        private bool _isInit;
	    private SbfCacheContainer _mainCacheContainer;
		private List<SbfCacheContainer> _cacheContainers;

        /// <summary>
        /// Only the first call configures the service; later calls add their container to the
        /// lookup list, ignoring one already present, and return. The main container decides where
        /// the shared manager instance comes from: a tenant-independent container gets a fresh
        /// manager and a dedicated SbfTenantCache on the configured database, and any other reuses
        /// the tenant cache container's manager. Setup ends by reading the server-location file and
        /// synchronising the stored locations with it.
        /// </summary>
        public void Init(SbfCacheContainer cacheContainer)
        {
	        lock (this)
	        {
		        if (_isInit == true)
		        {
			        if (!_cacheContainers.Contains(cacheContainer))
				        _cacheContainers.Add(cacheContainer);
			        return;
                }
                
                _isInit = true;
                _mainCacheContainer = cacheContainer;
				_cacheContainers = new List<SbfCacheContainer>() { _mainCacheContainer };

				if (_mainCacheContainer.TenantIndependantCache)
				{
					// Everything later in this class that uses
					// SbfTenantMainManagerObject.Instance, such as location lookups, transactions
					// and space snapshots, depends on this assignment or the one in the else
					// branch.
					SbfTenantMainManagerObject.Instance = (SbfTenantMainManagerObject) SbfTenantWorld.Instance.MainManagerModel.NewInstance();
					
                    // Créer un cache pour la gestion des SbfDbLocation
                    var ubiCache = new UbiCache(new SbfSqlConnectionInfo(SbfCacheContainer.GetDefaultDialect(SbfTenantConfiguration.DatabaseDialect), SbfTenantConfiguration.DatabaseUrl, SbfTenantConfiguration.DatabaseLogin, SbfTenantConfiguration.DatabasePassword, SbfTenantConfiguration.DatabaseSchema, null),
						SbfTenantWorld.Instance, "SbfTenantCache", "SbfTenantCache");
				    // The tenant cache is registered under its world and name id like any other
				    // cache. It is then initialised with the same three calls CreateCache uses
				    // when bInit is true.
				    RegisterCache(ubiCache);
				    ubiCache.BeforeCacheInitialized();
					ubiCache.InitializeTables();
				    ubiCache.CacheInitialized();
				}
				else
				{
                    UbiMainManager mainManager = _mainCacheContainer.BaseMainManager;
					SbfTenantMainManagerObject.Instance = SbfTenantCacheContainer.MainManager;
				}

				// GetConfigFile throws when the file is absent. The stream is disposed after the
				// whole read, log and synchronisation block.
				using (var stream = GetConfigFile())
				{
					// Servers or databases missing from the file are filled in from the main
					// container's connection info, so the list always holds at least one server,
					// each with at least one database.
					ServerLocationInfo[] serverInfos = ServerLocationInfo.Read(stream, _mainCacheContainer.BuildConnectionInfo());

					LogTenantConfiguration(serverInfos);
					
					SbfTenantMainManagerObject.Instance.LogTenantDbInfo();
					// UpdateServerLocationList runs after the configuration has been logged,
					// inside its own transaction on the instance chosen above.
					UpdateServerLocationList(serverInfos);
				}
	        }
        }

		/// <summary>
		/// The lookup runs on the shared manager instance set by Init. C# locks are re-entrant for
		/// the same thread, so CreateCache, which already holds lock(this), can call this without
		/// blocking.
		/// </summary>
		internal ISbfDbCacheLocation GetCacheLocation(SbfCacheId cacheId)
		{
			lock (this)
            {
                return SbfTenantMainManagerObject.Instance.CacheManagerObject.GetCacheLocationById(cacheId);
            }
		}

	    /// <summary>
	    /// Searches the world graph of each container in the order they were added and returns the
	    /// first world whose name matches, ignoring case. The visited list is shared across
	    /// containers, so a world reachable from several containers is examined once. Init must
	    /// have run first, because _cacheContainers is created there.
	    /// </summary>
	    internal UbiBaseWorld LookupWorld(string worldName)
	    {
            var processedWorlds = new List<UbiBaseWorld>();
            foreach (SbfCacheContainer cacheContainer in _cacheContainers)
	        {
	            var world = RecLookupWorld(worldName, processedWorlds, cacheContainer.GetWorld());
                if (world != null) 
                    return world;
	        }
	        return null;
        }

	    /// <summary>
	    /// Under the service lock, walks every server in the space snapshot and every physical
	    /// database of each location. A database whose free percentage is below its ratio first
	    /// gets a size increase when its location has IncrSize; if that is not enough, one of its
	    /// caches is queued for moving. Afterwards, a server whose free percentage (counting queued
	    /// caches as freed) is at or below its ratio gets one more cache queued. Errors are
	    /// rethrown wrapped, and connections are released in every case while the snapshot itself
	    /// is kept.
	    /// </summary>
	    internal void ProcessMonitoring()
		{
            lock (this)
			{
				SqlServerSpaceInfosCollection spaceInfosCollection = null;
				try
				{
				    spaceInfosCollection = GetAllSpaceInfos();
					foreach (SqlServerSpaceInfos serverInfos in spaceInfosCollection)
					{
						// Starts from the server's free space and grows by each cache queued from
						// this server, so the server test afterwards treats queued caches as
						// already gone. Example: TotalSpace 10000 and UsedSpace 9500 give 500;
						// queuing a cache using 300 raises it to 800. Then (int)(800 / 10000.0 *
						// 100) is 8, which with a ratio of 10 still passes 8 <= 10 and queues
						// another cache from the server.
						long serverFreeSpace = serverInfos.TotalSpace - serverInfos.UsedSpace;

						foreach (SqlDbSpaceInfos dbSpaceInfos in serverInfos.DbSpaceInfos)
						{
							foreach (var spaceInfos in dbSpaceInfos.GetAllSpaceInfos())
							{
								// The test that follows truncates the free percentage to an
								// integer and compares it strictly with the location ratio.
								// Example: TotalSpace 1000 and UsedSpace 950 give (int)(50 /
								// 1000.0 * 100) = 5, and 5 < 10 marks the database critical for a
								// ratio of 10. Databases with a TotalSpace of 0 are never tested.
								ISbfDbLocation dbLoc = spaceInfos.DbSpaceInfos.DbLocation;
                                
                                // Voir si la base n'est pas déjà dans le container de cache à bouger.
								if (CachePoolContains(dbLoc) == false)
								{
									// si la base est dans le ratio critique                                
									if ((spaceInfos.TotalSpace > 0) && ((int) ((spaceInfos.TotalSpace - spaceInfos.UsedSpace) / (double) spaceInfos.TotalSpace * 100) < dbSpaceInfos.Ratio))
									{
                                        // voir si la strategie DbDefault pour tenter une extension de la base
										if (dbSpaceInfos.DbLocation.IncrSize > 0)
										{
											// The dialect grows the database by IncrSize and
											// returns the new size. The new free space is divided
											// by the size measured before the increase. Example:
											// with TotalSpace 1000, UsedSpace 950 and a returned
											// size of 1200, (int)(250 / 1000.0 * 100) = 25, which
											// meets a ratio of 10, so the database is skipped
											// without queuing anything.
											try
											{
												long newSize = serverInfos.ServerLocation.Dialect.IncrTotalSpace(serverInfos.SqlConnection, spaceInfos.DbName, dbSpaceInfos.DbLocation.IncrSize);
                                                UbiLog.Info(EventLog_Name, String.Format("Increase the database size '{0}/{1}' : {2} Mo", serverInfos.ServerLocation.ServerName, spaceInfos.DbName, newSize));

                                                // si elle n'est toujours pas hors charte poursuivre, sinon passer à la suivante
												if ((int) (((double) (newSize - spaceInfos.UsedSpace) / spaceInfos.TotalSpace) * 100) >= dbSpaceInfos.Ratio)
													continue;
											}
											catch (Exception ex)
											{
												// A failed increase is logged, and the method falls
												// through to choosing a cache to move, as if no
												// increase had been configured.
												UbiLog.Exception(new UbiException(ex, "Error in CacheProvider.ProcessMonitoring"));
											}
										}

                                        // Calcul combien de  place mémoire fait le cache à bouger
                                        ISbfDbCacheLocation cacheToMove = SelectCacheToMove(dbSpaceInfos, dbSpaceInfos.GetCacheLocations(spaceInfos));
                                        // SelectCacheToMove can return null, for a single-cache
                                        // location or when no cache qualifies. AddCacheToPool
                                        // ignores that null, so nothing is queued for this
                                        // database.
                                        SqlCacheSpaceInfos cacheInfos = dbSpaceInfos.GetCacheSpaceInfos(cacheToMove);
                                       
                                        // Ajout l'utilisation du cache restant dans la base à la place mémoire libre du server en plus de celle déjà libéré
                                        if (cacheInfos != null)
                                            serverFreeSpace += cacheInfos.UsedSpace;

                                        // Ajouter le cache au pool de cache à bouger
                                        AddCacheToPool(cacheToMove);
									}
								}
							}
						}

						// Voir si le server n'est pas déjà dans le container de cache à bouger.
						if ((serverInfos.TotalSpace > 0) && (CachePoolContains(serverInfos.ServerLocation) == false))
						{
							// si le serveur est dans le ratio critique
							if ((int) (serverFreeSpace / (double) serverInfos.TotalSpace * 100) <= serverInfos.Ratio)
								AddCacheToPool(SelectCacheToMove(serverInfos));
						}
					}
				}
				catch (Exception ex)
				{
					// Any failure aborts the rest of the pass and reaches the caller wrapped in a
					// UbiException. Measurements gathered so far stay in the shared snapshot.
					throw new UbiException(ex, "Error while processing Monitoring in CacheProviderService");
				}
				finally
				{
					// Only the server connections are closed here; the snapshot remains cached. A
					// server's connection is created again on its next use through the lazy
					// SqlConnection getter.
					if (spaceInfosCollection != null)
						spaceInfosCollection.ReleaseConnections();
				}
			}
		}

	    /// <summary>
	    /// Drains the whole queue under the service lock, one cache location per iteration. Each
	    /// iteration takes the space snapshot, reads the queued cache's used size and takes the
	    /// running cache offline. It then copies the cache to a newly chosen location, points the
	    /// running cache at the new connection and brings it back online. Finally it discards the
	    /// snapshot so the next iteration measures again. A failure is rethrown wrapped and ends
	    /// the loop, and the location already dequeued is not put back.
	    /// </summary>
	    internal void ExecMove()
		{
			lock (this)
				while (_cacheLocationsToMove.Count > 0)
				{
					// Les valeurs utilisée ne doivent pas etres pris en compte des nouveaux cahces en partance
				    SqlServerSpaceInfosCollection allspaceInfos = GetAllSpaceInfos();
					try
					{
						ISbfDbCacheLocation cl = _cacheLocationsToMove.Dequeue();
						// The cache's current size is read from the snapshot entry of its own
						// database location. It becomes the reserved size when choosing the new
						// location.
						SqlCacheSpaceInfos cacheInfos = allspaceInfos.Find(cl.DbLocation).GetCacheSpaceInfos(cl);
						// A cache with no measurement reserves 0, so placement then excludes only
						// servers and databases that already show no positive free space.
						long cacheSize = cacheInfos == null ? 0 : cacheInfos.UsedSpace;
						UbiCache cache = GetCache(cl.CacheId);
                        UbiLog.Info(EventLog_Name, String.Format("Start reallocate cache location : {0}", cl.CacheId));

						// The running cache, when still registered and alive, stays offline from
						// before the copy until the finally block below, whether the move succeeds
						// or fails.
						if (cache != null)
							cache.IsOffLine = true;
						try
						{
                            cl = ReallocateCacheLocation(cl, cacheSize, CacheReallocDbAction.Copy, allspaceInfos);
							
							// The connection is switched only after ReallocateCacheLocation
							// returns, so after a failure the running cache keeps its old
							// connection info.
							if (cache != null)
								cache.ConnectionInfo = cl.ConnectionInfo;
						}
						catch (Exception ex)
						{
							throw new UbiException(ex, "Error while processing ExecMove method in CacheProviderService");
						}
						finally
						{
                            // After success cl holds the new location, and after a failure it
                            // still holds the old one. Both carry the same cache id, so the log
                            // line names the right cache either way.
                            UbiLog.Info(EventLog_Name, String.Format("End reallocate cache location : {0}", cl.CacheId));
                            if(cache != null)
								cache.IsOffLine = false;
						}
					}
					finally
					{
						// Disposing the snapshot closes its connections and nulls it, so
						// GetAllSpaceInfos builds a fresh one at the next iteration. That fresh
						// snapshot reflects the space the move just used and freed.
						ClearAllSpaceInfos();
					}
				}
		}

		/// <summary>
		/// The file name comes from configuration and is resolved against the HTTP local folder. A
		/// missing file raises a UbiException naming the full path; an existing one is returned
		/// open for the caller to dispose.
		/// </summary>
		private Stream GetConfigFile()
        {
            Stream localStream = null;

            string filePath = Path.Combine(SbfHttpConfigContainer.LocalFolder, SbfTenantConfiguration.ServeurLocationConfigurationFile);
			if (File.Exists(filePath))
				localStream = File.OpenRead(filePath);
			
			if (localStream == null)
				throw new UbiException("The serverLocations settings could not be found : " + filePath);
            return localStream;
		}

        /// <summary>
        /// Dumps each configured server and its databases to the tenant data-log domain, which the
        /// static constructor may have disabled.
        /// </summary>
        private void LogTenantConfiguration(ICollection<ServerLocationInfo> configFileList)
        {
            UbiLog.DataLog(TenantLoggerName, "Tenant configuration files :", TenantLogDomain);
            foreach (ServerLocationInfo slInfos in configFileList)
            {
                UbiLog.DataLog(TenantLoggerName, String.Format("ServerLocatioInfo, ServerName={0}, Stype={1}, Ratio={2}, TSize={3}",
                    slInfos.ServerName, slInfos.ServerType, slInfos.Ratio, slInfos.TotalSize), TenantLogDomain);
                foreach (DbLocationInfo dbInfos in slInfos.DbLocationInfos)
                    UbiLog.DataLog(TenantLoggerName, String.Format("\tDbLocationInfo, BaseName={0}, IncSize={1}, Ratio={2}, Pad={3}, TSize={4}",
                        dbInfos.BaseName, dbInfos.IncrSize, dbInfos.Ratio, dbInfos.Pad, dbInfos.TotalSize), TenantLogDomain);
            }
        }

        /// <summary>
        /// Reconciles the stored server and database locations with the configuration in one
        /// transaction, mark-and-sweep style. Every record is first disabled. Entries named in the
        /// file are matched ignoring case or created, then re-enabled and given the file's
        /// settings. Disabled database locations that hold no cache locations on disabled servers
        /// are deleted, as are servers left with no database locations. A server listing two
        /// database locations of type Auto throws before the commit.
        /// </summary>
        private void UpdateServerLocationList(ICollection<ServerLocationInfo> list)
		{
			using (UbiTransactionScope t = new UbiTransactionScope(SbfTenantMainManagerObject.Instance))
			{
                UbiList<ISbfDbServerLocation> existingServerLocations = SbfTenantMainManagerObject.Instance.CacheManagerObject.GetAllSbfDbServerLocations();

				// disabling all serverLocations and dbLocations
				foreach (ISbfDbServerLocation existingServerEntity in existingServerLocations)
				{
					existingServerEntity.Enabled = false;
					foreach (ISbfDbLocation existingDbEntity in existingServerEntity.DbLocations)
						existingDbEntity.Enabled = false;
				}

				// updating whith configuration file
				foreach (ServerLocationInfo serverInfo in list)
				{
					ISbfDbServerLocation serverLocation = null;
					foreach (ISbfDbServerLocation existingServerEntity in existingServerLocations)
					{
						// Matching ignores case under the current culture, so a file entry
						// differing only in case updates the existing record instead of creating a
						// second one.
						if (string.Equals(existingServerEntity.ServerName, serverInfo.ServerName, StringComparison.CurrentCultureIgnoreCase))
						{
							serverLocation = existingServerEntity;
							break;
						}
					}

					// ServerName and ServerType are written only when the record is new; for an
					// existing server, only Enabled and Ratio are refreshed from the file.
					if (serverLocation == null)
					{
						serverLocation = SbfTenantMainManagerObject.Instance.CacheManagerObject.CreateSbfDbServerLocation();
						serverLocation.ServerName = serverInfo.ServerName;
						serverLocation.ServerType = serverInfo.ServerType;
					}
					serverLocation.Enabled = true;
					serverLocation.Ratio = serverInfo.Ratio;

					// Reset for each server, so the single-Auto rule applies per server and not
					// across the whole file.
					bool isAutoFound = false;
					foreach (DbLocationInfo dbInfo in serverInfo.DbLocationInfos)
					{
						ISbfDbLocation dblocation = null;
						foreach (ISbfDbLocation existingDbLoc in serverLocation.DbLocations)
						{
							if (String.Equals(dbInfo.BaseName, existingDbLoc.BaseName, StringComparison.CurrentCultureIgnoreCase))
							{
								dblocation = existingDbLoc;
								break;
							}
						}

						// New database locations get only their server and base name here.
						// DbLocationInfo has no type, so the Auto check below uses the Type stored
						// on the record.
						if (dblocation == null)
						{
							dblocation = SbfTenantMainManagerObject.Instance.CacheManagerObject.CreateSbfDbLocation();
							dblocation.ServerLocation = serverLocation;
							dblocation.BaseName = dbInfo.BaseName;
						}

						//un seul dblocation en mode auto parmi les dblocations pour un meme serverlocation
						if (dblocation.Type == LocationType.Auto)
                        {
							// The first Auto location seen on a server is accepted, and a second
							// one throws, which leaves the method before Commit.
							if (!isAutoFound)
								isAutoFound = true;
							else
								throw new Exception("Il ne peut y avoir qu'une seule DbLocation en mode Auto par serverLocation");
						}

						// These settings are overwritten from the file on every synchronisation,
						// while MultiCache and Type are left as stored.
						dblocation.Enabled = true;
						dblocation.Ratio = dbInfo.Ratio;
						dblocation.WorldNames = dbInfo.WorldNames;
						dblocation.IncrSize = dbInfo.IncrSize;
						dblocation.TotalSize = dbInfo.TotalSize;
						dblocation.Pad = dbInfo.Pad;
					}
				}

				// kill disabled ones that are not anymore used
				foreach (ISbfDbServerLocation existingServerEntity in existingServerLocations)
				{
					// Only database locations that are disabled and hold no cache locations are
					// deleted, and only on servers the file no longer lists. Records still
					// referenced by caches therefore survive as disabled entries.
					if (existingServerEntity.Enabled == false)
					{
						foreach (ISbfDbLocation existingDbEntity in existingServerEntity.DbLocations)
							if ((existingDbEntity.Enabled == false) && (existingDbEntity.CacheLocations.Count == 0))
								existingDbEntity.Delete();
					}
					// This test sits outside the disabled check, so any server whose DbLocations
					// collection is empty at this point is deleted, enabled or not.
					if (existingServerEntity.DbLocations.Count == 0)
						existingServerEntity.Delete();
				}

				// A single Commit covers the disabling, updates, creations and deletions above.
				t.Commit();
			}
		}

        /// <summary>
        /// Depth-first search by name, ignoring case: first the world itself, then its module
        /// worlds, then its imported worlds. Worlds already in processedWorlds return null at once,
        /// which stops cycles in the import graph and repeat visits across containers.
        /// </summary>
        private UbiBaseWorld RecLookupWorld(string worldName, List<UbiBaseWorld> processedWorlds, UbiBaseWorld world)
        {
            if (processedWorlds.Contains(world) == false)
            {
                if (string.Equals(world.Name, worldName, StringComparison.CurrentCultureIgnoreCase))
                    return world;
                processedWorlds.Add(world);

                foreach (UbiBaseWorld impWorld in world.ModuleWorlds)
                {
                    UbiBaseWorld result = RecLookupWorld(worldName, processedWorlds, impWorld);
                    if (result != null) 
                        return result;
                }
                foreach (UbiBaseWorld impWorld in world.ImportedWorlds)
                {
                    UbiBaseWorld result = RecLookupWorld(worldName, processedWorlds, impWorld);
                    if (result != null) 
                        return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Reuses the snapshot until it is older than the configured number of ticks, counted in
        /// the 100-nanosecond units of DateTime.Now.Ticks. For example, a setting of 600000000
        /// keeps a snapshot for one minute. A null snapshot, as left by ClearAllSpaceInfos, is
        /// always rebuilt. Every caller in this class reaches here under lock(this).
        /// </summary>
        private SqlServerSpaceInfosCollection GetAllSpaceInfos()
        {
            long spaceInfosCollectionDuration = DateTime.Now.Ticks - _lastTicksRefreshSpaceInfosCollection;

            if ((_spaceInfosCollection == null) || spaceInfosCollectionDuration > SbfTenantConfiguration.CacheProviderRefreshSpaceInfosTicks )
            {
                _lastTicksRefreshSpaceInfosCollection = DateTime.Now.Ticks;
                _spaceInfosCollection = SqlServerSpaceInfosCollection.Build();
            }

            return _spaceInfosCollection;
        }

        /// <summary>
        /// Disposes the snapshot, which closes every server connection and empties it, then resets
        /// the timestamp so the next GetAllSpaceInfos call builds a new one.
        /// </summary>
        private void ClearAllSpaceInfos()
        {
            if (_spaceInfosCollection != null)
            {
                ((IDisposable)_spaceInfosCollection).Dispose();
                _spaceInfosCollection = null;
                _lastTicksRefreshSpaceInfosCollection = 0;
            }
        }

        /// <summary>
        /// Uses the shared snapshot. CreateCache reaches placement through this overload, while
        /// ReallocateCacheLocation passes the snapshot it already holds.
        /// </summary>
        private ISbfDbCacheLocation GetNewCacheLocation(SbfCacheId cacheId, SbfSqlDialect sqlDialect, long initCacheSize)
	    {
	        return GetNewCacheLocation(cacheId, sqlDialect, initCacheSize, GetAllSpaceInfos());
	    }

        /// <summary>
        /// Maps the name default, in any case, to def and returns every other name unchanged; for
        /// example, Default becomes def and Sales stays Sales.
        /// </summary>
        private string ValidateName(ISbfDbServerLocation sl, string name, bool isSchemaName)
        {
            if (string.Equals(name, "default", StringComparison.CurrentCultureIgnoreCase))
                return "def";
            return name;
        }

	    /// Resolve DbName and SchemaName with dialect settings and world/cache names
	    private void ResolveDbName(SqlDbSpaceInfos spaceInfos, SbfCacheId cacheId, out string baseName, out string schemaName)
        {
            // Derives the physical database and schema names from the location type. Fixed uses
            // the location's base name, with the cache name as schema. ByCache replaces each * in
            // the base name with the cache name and sets no schema, so CACHE_* for cache Sales
            // gives CACHE_Sales. ByWorld names the database after the world, with the cache name
            // as schema. Auto takes the highest numbered database name, starting the sequence when
            // none is known, with the cache name as schema. Any other type leaves both names null.
            baseName = null;
            schemaName = null;
            if (spaceInfos.TypeLocation == LocationType.Fixed)
            {//"def", "World"
                baseName = ValidateName(spaceInfos.ServerInfo.ServerLocation, spaceInfos.DbLocation.BaseName, false);
                schemaName = ValidateName(spaceInfos.ServerInfo.ServerLocation, cacheId.Name, true);
            }
            else if (spaceInfos.TypeLocation == LocationType.ByCache)
            {//"?" == cacheName ?
                baseName = ValidateName(spaceInfos.ServerInfo.ServerLocation, spaceInfos.DbLocation.BaseName.Replace("*", cacheId.Name), false);
            }
            else if (spaceInfos.TypeLocation == LocationType.ByWorld)
            {//"W" == World
                baseName = ValidateName(spaceInfos.ServerInfo.ServerLocation, cacheId.World.Name, false);
                schemaName = ValidateName(spaceInfos.ServerInfo.ServerLocation, cacheId.Name, true);
            }
            else if (spaceInfos.TypeLocation == LocationType.Auto)
            {// "?" == sequence numérique
                // LastBaseName is null while LastBaseIndex is 0, so the first cache on an Auto
                // location advances the index to 1. With base name TEN? and Pad 3, that yields
                // TEN001.
                if (spaceInfos.LastBaseName == null)
                    spaceInfos.NewAutoDbLocation();
                baseName = spaceInfos.LastBaseName;
                schemaName = ValidateName(spaceInfos.ServerInfo.ServerLocation, cacheId.Name, true);
            }
        }

	    /// <summary>
	    /// Picks a database location able to hold initCacheSize, resolves the database and schema
	    /// names and makes sure the physical database exists. Only then does it create and commit
	    /// the cache location record in its own transaction; the physical creation happens before,
	    /// and outside, that transaction.
	    /// </summary>
	    private ISbfDbCacheLocation GetNewCacheLocation(SbfCacheId cacheId, SbfSqlDialect sqlDialect, long initCacheSize, SqlServerSpaceInfosCollection allspaceInfos)
        {
            ISbfDbCacheLocation clNew = null;
            // Throws when no enabled server and database location accepts the cache's world with
            // enough space.
            SqlDbSpaceInfos spaceInfos = GetDbLocationToCache(cacheId, initCacheSize, allspaceInfos);

            // assure la cohérence
            string dbName = null;
            string schemaName = null;
            ResolveDbName(spaceInfos, cacheId, out dbName, out schemaName);
            // Both names are passed by ref: the database name may gain a numeric suffix and the
            // schema name may be cleared to null. The record below stores the adjusted values.
            CreateIfNecessaryPhysicalLocation(spaceInfos.ServerInfo.ServerLocation, cacheId, sqlDialect, ref dbName, ref schemaName);
            
			using (UbiTransactionScope t = new UbiTransactionScope(SbfTenantMainManagerObject.Instance))
            {
				clNew = SbfTenantMainManagerObject.Instance.CacheManagerObject.CreateSbfDbCacheLocation();
                clNew.SchemaName = schemaName;
                clNew.DbName = dbName;
                clNew.DbLocation = spaceInfos.DbLocation;
				clNew.WorldName = cacheId.World.Name;
				// The version is stored in the string form produced by
				// CacheManagerObject.GetStringWorldVersion.
				clNew.WorldVersion = CacheManagerObject.GetStringWorldVersion(cacheId.World);
				clNew.CacheName = cacheId.Name;
                t.Commit();
            }
            return clNew;
        }

		/// <summary>
		/// Chooses the database location for a new cache in two stages. A candidate is an enabled
		/// location on an enabled server that accepts the world, allows another cache and, except
		/// for ByCache, has room for reservedSize. Candidates on servers with a known size compete
		/// by server free space for one target, while those on servers of unknown size go straight
		/// to a list. The target joins that list, and the entry with the most database free space
		/// wins, subject to CompleteDbStrategy, falling back to the first entry of the list.
		/// </summary>
		private SqlDbSpaceInfos GetDbLocationToCache(SbfCacheId cacheId, long reservedSize, SqlServerSpaceInfosCollection allspaceInfos)
		{
		    var actepted = new List<DbLocationTempInfos>();
			DbLocationTempInfos target = null;

			foreach (SqlServerSpaceInfos serverInfos in allspaceInfos)
			{
				// Vérifier si le serveur est actif
				if (serverInfos.ServerLocation.Enabled)
				{
					// Vérifier l'espace libre du serveur
					if ((serverInfos.TotalSpace > 0) && (serverInfos.TotalSpace > serverInfos.UsedSpace) && (serverInfos.TotalSpace - serverInfos.UsedSpace) < reservedSize)
						continue;
					else
					{
						// The server test above skips a server only when it has a known size, is
						// not full and has less free space than reservedSize. Free space here is
						// -1 for a server with a TotalSpace of 0, marking its size as unknown. For
						// a full or overfull server it comes out zero or negative, and a negative
						// value also routes its candidates to the unknown-size list.
						long initialServerFreeSpace = serverInfos.TotalSpace > 0 ? serverInfos.TotalSpace - serverInfos.UsedSpace : -1;
                        // Records whether any database location on this server holds a cache;
                        // ByCache candidates take this value as their ContainsCaches flag.
                        bool displayInfos = false;
                        foreach (ISbfDbLocation dbLoc in serverInfos.ServerLocation.DbLocations)
                            if (dbLoc.CacheLocations.Count > 0)
                            {
                                displayInfos = true;
                                break;
                            }

                        // Parcourir les DbLocation
                        foreach (SqlDbSpaceInfos dbInfos in serverInfos.DbSpaceInfos)
						{
							// Candidates must be enabled, either accept more than one cache or
							// hold none yet, and list the cache's world or no world at all.
							ISbfDbLocation dbLoc = dbInfos.DbLocation;

							// Vérifier que la base est active
							if (dbLoc.Enabled)
							{
								// Vérifier que la base accepte plusieurs caches (Base Def)
								if (dbLoc.MultiCache || dbLoc.CacheLocations.Count <= 0)
								{
									// Vérifier si l'application World est accepter par cette base de données
									if (AcceptWorld(dbLoc,cacheId.World))
									{
                                        // décompte à rafraichir
										dbInfos.Reset();
                                        // Reset followed by Recompute rebuilds this location's
                                        // per-database and per-cache measurements. For an Auto
                                        // location it also recomputes LastBaseIndex from the names
                                        // of the databases its caches use.
                                        dbInfos.Recompute();

										string dbName;
										string schemaName;
                                        // These names serve the space checks below. The caller
                                        // resolves them again from the chosen entry, which is how
                                        // an Auto index advanced here reaches GetNewCacheLocation.
                                        ResolveDbName(dbInfos, cacheId, out dbName, out schemaName);

										SpaceInfos spaceInfos = null;
                                        long dbFreeSpace = 0;
										bool containsCaches = false;
										// Vérifier l'espace libre de la base de données
										if (dbInfos.TypeLocation == LocationType.Auto)
										{
											// An Auto location is judged on its highest numbered
											// database. When that database has no room,
											// NewAutoDbLocation advances the index so the next
											// name is used, but the candidate is kept. Example:
											// TotalSpace 1000, UsedSpace 900 and reservedSize 200
											// leave 100 < 200, so index 3 becomes 4, while
											// dbFreeSpace still reports the 100 of the full
											// database.
											spaceInfos = dbInfos.GetSpaceInfosByDbName(dbInfos.LastBaseName);
											if (spaceInfos != null)
											{
												if ((spaceInfos.TotalSpace > 0) && ((spaceInfos.TotalSpace < spaceInfos.UsedSpace) || (spaceInfos.TotalSpace - spaceInfos.UsedSpace) < reservedSize))
												{
													UbiLog.Debug("Création d'une nouvelle base Multi tenant");
													UbiLog.Debug("Dernière base actuelle : " + dbName);
													UbiLog.Debug(String.Format("TotalSpace : {0}", spaceInfos.TotalSpace));
													UbiLog.Debug(String.Format("UsedSpace : {0}", spaceInfos.UsedSpace));
													UbiLog.Debug(String.Format("reservedSize : {0}", reservedSize));
													dbName = dbInfos.NewAutoDbLocation();
												}
												if (spaceInfos.TotalSpace > spaceInfos.UsedSpace)
													dbFreeSpace = spaceInfos.TotalSpace - spaceInfos.UsedSpace;
                                            }
											if (dbLoc.CacheLocations.Count > 0)
												containsCaches = true;
										}
										else if (dbInfos.TypeLocation != LocationType.ByCache)
										{
											// Reset discards the measurements Recompute just made,
											// so GetSpaceInfosByDbName measures again on its next
											// call.
											dbInfos.Reset();
											spaceInfos = dbInfos.GetSpaceInfosByDbName(dbName);
											if (spaceInfos != null)
											{
												// For any type other than Auto and ByCache, a
												// database without room for reservedSize drops this
												// candidate; Auto instead moves on to a new numbered
												// database. If the resolved database has no
												// measurement, the candidate stays, with a
												// dbFreeSpace of 0.
												if ((spaceInfos.TotalSpace > 0) && ((spaceInfos.TotalSpace < spaceInfos.UsedSpace) || (spaceInfos.TotalSpace - spaceInfos.UsedSpace) < reservedSize))
													continue;
												else if (spaceInfos.TotalSpace > spaceInfos.UsedSpace)
													dbFreeSpace = spaceInfos.TotalSpace - spaceInfos.UsedSpace;
											}
											if (dbLoc.CacheLocations.Count > 0)
												containsCaches = true;
										}
										else
											containsCaches = displayInfos;

										// ByCache candidates have no database measured, so their
										// dbFreeSpace stays 0.
										DbLocationTempInfos temp = new DbLocationTempInfos(dbInfos, dbName, schemaName, initialServerFreeSpace, dbFreeSpace, containsCaches);
										
                                        // Example: servers A and B have known sizes with 5000 and
                                        // 8000 free, and server C has size 0. C's candidates go to
                                        // the list, and B replaces A as target when
                                        // CompleteDbStrategy is off. After the loop, the choice
                                        // between B's and C's candidates falls to their database
                                        // free space.
                                        if (temp.ServerFreeSpace < 0)
											actepted.Add(temp);
										else if (target == null)
											target = temp;
										else if (target.ServerFreeSpace < temp.ServerFreeSpace)
										{
											// With CompleteDbStrategy on, a server with more free
											// space replaces the current target only when its
											// candidate already holds caches. The first candidate
											// becomes target without that check.
											if ((CompleteDbStrategy == false) || temp.ContainsCaches)
												target = temp;
                                        }
									}
								}
							}
						}
					}
				}
			}

			// target is reset after joining the list so the loop below can reuse it to hold the
			// best entry. Because the comparison is strict, ties keep the earlier entry.
			if (target != null)
			{
			    actepted.Add(target);
				target = null;
			}
			foreach (DbLocationTempInfos temp in actepted)
			{
				if ((CompleteDbStrategy == false) || temp.ContainsCaches)
				{
					if ((target == null) || (temp.DbFreeSpace > target.DbFreeSpace))
						target = temp;
				}
			}

			if (target == null)
			{
				// When no entry passes the strategy filter, the first accepted candidate is used:
				// the first unknown-size candidate if there is one, otherwise the
				// server-free-space target. An empty list throws.
				if (actepted.Count == 0)
					throw new Exception("No ServerLocation for World '" + cacheId.World.Name + "' with enough space");
				target = actepted[0];
            }

			return target.DbSpaceInfos;
		}

        // Voir si l'espace table est contenu dans un cache
		private bool ContainsUbiInformationTable(UbiSqlConnection cnx, string schemaName)
        {
            string[] xxx = cnx.Dialect.GetTableNames(cnx, schemaName);
			foreach (string tableName in xxx)
				if (tableName.ToUpper().Contains("UBIINFORMATION"))
					return true;
            return false;
        }

		// Voir si l'espace table est contenu dans un cache
		private bool ContainsTables(UbiSqlConnection cnx, string schemaName)
		{
			// Any table at all makes a database count as used. CreateIfNecessaryPhysicalLocation
			// calls this with a null schema to decide whether an existing database can be taken
			// over.
			return cnx.Dialect.GetTableNames(cnx, schemaName).Length != 0;
		}

		/// <summary>
		/// Membership test ignoring case under the current culture, used against the server's list
		/// of database names.
		/// </summary>
		private bool ContainsIn(ICollection<string> coll, string name)
		{
			foreach (string dbName in coll)
				if (string.Equals(dbName, name, StringComparison.CurrentCultureIgnoreCase))
					return true;
			return false;
		}

		// Cree physiquement la base si elle n'existe pas
		private void CreateIfNecessaryPhysicalLocation(ISbfDbServerLocation serverLocation, SbfCacheId cacheId, SbfSqlDialect sqlDialect, ref string dbName, ref string schemaName)
        {
			// Makes sure the database for a new cache location exists, possibly renaming it. A
			// name absent from the server is created. An existing database is kept when a schema
			// name is requested; if it has no schemas, the cache is the default cache and the
			// database holds no tables, the schema name is cleared so the cache uses the database
			// directly. Without a schema and with ReuseExistingDbStrategy off, the method tries
			// the name, then the name with 1, 2 and so on appended, until it finds an empty
			// database to take over or a free name to create.
			string dbServerUrl = serverLocation.Dialect.GetUrl(serverLocation.ServerName, "");
			// Database names are fetched once, so the suffix search below checks candidates
			// against this list only.
			ICollection<string> allDbNames = serverLocation.Dialect.GetAllDbNames(serverLocation.ServerName, serverLocation.Login, serverLocation.Password);

			bool dbIsFreeToUse = false;

			if (ContainsIn(allDbNames, dbName) == false)
				dbIsFreeToUse = true;
			else if (!string.IsNullOrEmpty(schemaName))
			{
				dbServerUrl = serverLocation.Dialect.GetUrl(serverLocation.ServerName, dbName);
				using (UbiSqlConnection cnx = new UbiSqlConnection(new SbfSqlConnectionInfo(serverLocation.Dialect, dbServerUrl, serverLocation.Login, serverLocation.Password, null, null)))
                {
					ICollection<string> allSchemaNames = serverLocation.Dialect.GetAllSchemaNames(cnx);
					// Example: requesting schema Sales in an existing database with no schemas
					// leaves the schema as Sales. The default cache name with the same empty
					// database leads to a null schema. In both cases no database is created.
					if ((allSchemaNames.Count == 0))
                        if (string.Equals(cacheId.Name, SbfCacheContainer.DEFAULT_CACHENAME, StringComparison.CurrentCultureIgnoreCase))
                            if (!ContainsTables(cnx, null))
                            {
   						        schemaName = null;
                            }
                }
			}
			else if (!ReuseExistingDbStrategy)
			{
				// Example: with Sales holding tables and Sales1 existing but empty, the loop stops
				// at Sales1 and reuses it without creating anything. If Sales1 did not exist, the
				// loop would end there and Sales1 would be created.
				int idx = 0;
				string newDbName = dbName;
				dbIsFreeToUse = true;
				while (ContainsIn(allDbNames, newDbName))
				{
					dbServerUrl = serverLocation.Dialect.GetUrl(serverLocation.ServerName, newDbName);
					using (UbiSqlConnection cnx = new UbiSqlConnection(new SbfSqlConnectionInfo(serverLocation.Dialect, dbServerUrl, serverLocation.Login, serverLocation.Password, null, null)))
						if (!ContainsTables(cnx, null))
						{
							dbIsFreeToUse = false;
							break;
						}
						else
						{
							idx++;
							newDbName = dbName + idx.ToString();
						}
				}
				dbName = newDbName;
			}

			// The explicit dialect wins when supplied. ReallocateCacheLocation passes null, so
			// moves create databases with the server location's dialect.
			if (dbIsFreeToUse)
				(sqlDialect == null ? serverLocation.Dialect : sqlDialect).CreateDataBase(serverLocation.ServerName, dbName, serverLocation.Login, serverLocation.Password);
		}

		/// <summary>
		/// Replicates the cache's whole source database into the new location with
		/// DbRepDatabaseProcess. Errors that are not accepted are thrown as one exception, so
		/// ReallocateCacheLocation stops before removing the source.
		/// </summary>
		private void CopyCache(ISbfDbCacheLocation cacheLocation, ISbfDbCacheLocation newCacheLocation)
		{
            var errors = new UbiErrorContainer();
            SbfSqlConnectionInfo source = cacheLocation.ConnectionInfo;
            SbfSqlConnectionInfo target = newCacheLocation.ConnectionInfo;

            new DbRepDatabaseProcess(source, target).Execute(errors);
            
            if (errors.IsAccepted(false) == false)
                throw errors.ToException();
        }

        /// <summary>
        /// Deletes the cache's physical data through the dialect, passing both the database and
        /// schema names, over a connection built from the location's own connection info.
        /// </summary>
        private void RemoveCache(ISbfDbCacheLocation cacheLocation)
        {
			using (UbiSqlConnection cnx = new UbiSqlConnection(cacheLocation.ConnectionInfo))
				cnx.Dialect.Delete(cnx, cacheLocation.DbName, cacheLocation.SchemaName);
        }

        /// <summary>
        /// Formats a location for log lines as cache id, server, database and schema.
        /// </summary>
        private string ToString(ISbfDbCacheLocation cacheLoc)
        {
            return String.Format("CacheLocation({0},{1}/{2}/{3})", cacheLoc.CacheId, cacheLoc.DbLocation.ServerLocation.ServerName, cacheLoc.DbName, cacheLoc.SchemaName);
        }

        private enum CacheReallocDbAction { None, Copy, Remove }
		/// <summary>
		/// Creates the new location first, with its physical database, then acts on the old data
		/// according to action. Copy copies before removing, so the data exists in the new place
		/// before the old copy goes; Remove discards it; None keeps it. The old record is deleted
		/// and everything commits in one scope. The new location is returned so ExecMove can
		/// repoint the running cache.
		/// </summary>
		private ISbfDbCacheLocation ReallocateCacheLocation(ISbfDbCacheLocation cl, long cacheSize, CacheReallocDbAction action, 
			SqlServerSpaceInfosCollection allSpaceInfos)
		{
			ISbfDbCacheLocation newCacheLoc = null;

			using (UbiTransactionScope t = new UbiTransactionScope(SbfTenantMainManagerObject.Instance))
			{
				newCacheLoc = GetNewCacheLocation(cl.CacheId, null, cacheSize, allSpaceInfos);
                UbiLog.Info(EventLog_Name, String.Format("Start reallocate cache {0} to location : {1}", cl.CacheId, ToString(newCacheLoc)));

				if (action == CacheReallocDbAction.Remove)
					RemoveCache(cl);
				else if (action == CacheReallocDbAction.Copy)
				{
					CopyCache(cl, newCacheLoc);
					RemoveCache(cl);
				}
				cl.Delete();
				t.Commit();
                UbiLog.Info(EventLog_Name, String.Format("End reallocate cache {0} to location : {1}", cl.CacheId, ToString(newCacheLoc)));
			}

			return newCacheLoc;
		}

	    /// <summary>
	    /// Compares with ==, which on interface types is reference equality, so only the same
	    /// record object counts as already queued.
	    /// </summary>
	    private bool CachePoolContains(ISbfDbLocation dbLocation)
        {
			foreach (ISbfDbCacheLocation cloc in _cacheLocationsToMove)
                if (cloc.DbLocation == dbLocation)
                    return true;
            return false;
        }

        /// <summary>
        /// Same reference comparison one level up: any queued location on this server counts.
        /// </summary>
        private bool CachePoolContains(ISbfDbServerLocation serverLocation)
        {
			foreach (ISbfDbCacheLocation cloc in _cacheLocationsToMove)
                if (cloc.DbLocation.ServerLocation == serverLocation)
                    return true;
            return false;
        }

        /// <summary>
        /// Null means no cache was selected, and nothing is queued.
        /// </summary>
        private void AddCacheToPool(ISbfDbCacheLocation cacheLocation)
		{
			if (cacheLocation != null)
				_cacheLocationsToMove.Enqueue(cacheLocation);
		}
        
        /// <summary>
        /// Shares one running maximum across all database locations of the server, so the result is
        /// the biggest queue-eligible cache on the server, unless an empty cache seen later
        /// overrides it. A database that yields nothing leaves the earlier choice in place.
        /// </summary>
        private ISbfDbCacheLocation SelectCacheToMove(SqlServerSpaceInfos spaceInfos)
        {
		    long maxCacheSize = 0;
            ISbfDbCacheLocation cl = null;
            foreach (SqlDbSpaceInfos dbInfos in spaceInfos.DbSpaceInfos)
            {
                ISbfDbCacheLocation cacheLoc = SelectCacheToMove(dbInfos, ref maxCacheSize);
                if (cacheLoc != null)
                    cl = cacheLoc;
            }
            return cl;
        }

        private ISbfDbCacheLocation SelectCacheToMove(SqlDbSpaceInfos dbInfos)
        {
		    long maxCacheSize = 0;
            return SelectCacheToMove(dbInfos, ref maxCacheSize);
        }

        private ISbfDbCacheLocation SelectCacheToMove(SqlDbSpaceInfos dbInfos, ref long maxCacheSize)
        {
            return SelectCacheToMove(dbInfos, dbInfos.DbLocation.CacheLocations, ref maxCacheSize);
        }

        /// <summary>
        /// Starts a fresh maximum, so the choice is made only among the given cache locations.
        /// </summary>
        private ISbfDbCacheLocation SelectCacheToMove(SqlDbSpaceInfos dbInfos, IEnumerable<ISbfDbCacheLocation> cacheLocs)
        {
		    long maxCacheSize = 0;
            return SelectCacheToMove(dbInfos, cacheLocs, ref maxCacheSize);
        }

        /// <summary>
        /// Only MultiCache locations give up a cache. An empty cache, measured at 0, becomes the
        /// choice whenever it is met, even if already queued. Otherwise, a cache larger than every
        /// one seen so far and not yet queued is taken. The last hit wins: sizes 50, 0, 30 pick the
        /// empty cache, while 0, 50 pick the 50.
        /// </summary>
        private ISbfDbCacheLocation SelectCacheToMove(SqlDbSpaceInfos dbInfos, IEnumerable<ISbfDbCacheLocation> cacheLocs, ref long maxCacheSize)
        {
			ISbfDbCacheLocation cl = null;
			if (dbInfos.DbLocation.MultiCache)
			{
				foreach (ISbfDbCacheLocation curCacheLoc in cacheLocs)
				{
					SqlCacheSpaceInfos curCachespaceInfos = dbInfos.GetCacheSpaceInfos(curCacheLoc);
					if (curCachespaceInfos != null)
					{
						if (curCachespaceInfos.UsedSpace == 0)
							cl = curCacheLoc;
						else if ((curCachespaceInfos.UsedSpace > maxCacheSize) && (!_cacheLocationsToMove.Contains(curCacheLoc)))
						{
							maxCacheSize = curCachespaceInfos.UsedSpace;
							cl = curCacheLoc;
						}
					}
				}
			}
			return cl;
		}

        /// <summary>
        /// A location with no world names accepts every world. Otherwise the world name must equal
        /// one comma-separated entry, ignoring case; for example, A,B accepts b but not AB.
        /// </summary>
        private bool AcceptWorld(ISbfDbLocation dbLoc, UbiBaseWorld world)
        {
            // si la base n'a aucun world enregistré, elle est universelle
            if (string.IsNullOrEmpty(dbLoc.WorldNames))
                return true;

            // vérifier si le world name est concerné par ce serveur
            string[] names = dbLoc.WorldNames.Split(',');
            foreach (string name in names)
                if (string.Equals(world.Name, name, StringComparison.CurrentCultureIgnoreCase))
                    return true;

            return false;
        }
        
        /// <summary>
        /// The shared space snapshot and the DateTime ticks at which it was built; the ticks are 0
        /// after ClearAllSpaceInfos.
        /// </summary>
        private SqlServerSpaceInfosCollection _spaceInfosCollection;
        private long _lastTicksRefreshSpaceInfosCollection;

        /// <summary>
        /// One server entry of the server-location XML file. ServerType, Ratio, TotalSize and
        /// ServerName are read as attributes and DbLocationInfos as child elements; Login and
        /// Password are never read from the file.
        /// </summary>
        [Serializable]
		public class ServerLocationInfo
		{
            [XmlAttribute]
            public DialectType ServerType { get; set; }
            
            /// <summary>
            /// Clamped to 0..100 on every assignment, including deserialisation, so 150 is stored
            /// as 100 and -5 as 0.
            /// </summary>
            [XmlAttribute]
			public int Ratio
			{
                set
                {
                    if (value < 0)
                        _ratio = 0;
                    else if (value > 100)
                        _ratio = 100;
                    else
                        _ratio = value;
                }
                get { return _ratio; }
            }
            private int _ratio;
			
            [XmlAttribute]
			public int TotalSize
            {
                // Negative sizes are stored as 0.
                set { _totalSize = value < 0 ? 0 : value;}
                get { return _totalSize;}
            }
		    private int _totalSize;

            [XmlIgnore]
            public string Login { get; set; }
		    
            [XmlIgnore]
            public System.Security.SecureString Password { get; set; }

		    [XmlAttribute]
			public string ServerName { get; set; }

			/// <summary>
			/// Get-only; XmlSerializer adds the deserialised items to the list created by the
			/// constructor.
			/// </summary>
			public List<DbLocationInfo> DbLocationInfos { get; }

			public ServerLocationInfo()
            {
			    DbLocationInfos = new List<DbLocationInfo>();
            }

		    /// <summary>
		    /// Reads the file and fills the gaps from the main connection. The connection URL is
		    /// parsed first so its server and database names are available. An empty file becomes
		    /// one blank server, a server without a name takes the default server and its dialect
		    /// type, and a missing login takes the default login. A server without databases gets
		    /// one named after the default database, and each database entry is linked back to its
		    /// server.
		    /// </summary>
		    public static ServerLocationInfo[] Read(Stream stream, SbfSqlConnectionInfo defaultConnectionInfo)
			{
			    defaultConnectionInfo.Dialect.ParseDatabaseUrl(defaultConnectionInfo.Url, defaultConnectionInfo);

                XmlSerializer serializer = new XmlSerializer(typeof(ServerLocationInfo[]));
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                var reader = XmlReader.Create(stream, readerSettings);

                ServerLocationInfo[] serversInfo = (ServerLocationInfo[])serializer.Deserialize(reader);
                if (serversInfo.Length == 0)
                    serversInfo = new ServerLocationInfo[]{new ServerLocationInfo()};

                // remplacer les valeurs par default
                foreach(var info in serversInfo)
                {
                    if (String.IsNullOrEmpty(info.ServerName))
                    {
                        // ServerType is replaced together with the name, so a type given in the
                        // file for an unnamed server does not survive.
                        info.ServerName = defaultConnectionInfo.DbServer;
                        info.ServerType = CacheManagerObject.GetDialectType(defaultConnectionInfo.Dialect);
                    }
					if (String.IsNullOrEmpty(info.Login))
						info.Login = defaultConnectionInfo.Login;

                    if ( info.DbLocationInfos.Count == 0 )
                    {
                        var dbinfos = new DbLocationInfo
									  {
										  BaseName = defaultConnectionInfo.DbName,
										  ServerLocation = info
									  };
                        info.DbLocationInfos.Add(dbinfos);
                    }
                    else
                        foreach ( DbLocationInfo dblocInfo in info.DbLocationInfos )
                            dblocInfo.ServerLocation = info;
                }

                return serversInfo;
	        }

            /// <summary>
            /// Writes the array, UTF-8 and indented, in the shape Read parses.
            /// </summary>
            public static void Write(ServerLocationInfo[] arr, Stream stream)
			{
                XmlSerializer serializer = new XmlSerializer(typeof(ServerLocationInfo[]));
                XmlWriterSettings readerSettings = new XmlWriterSettings { Encoding = System.Text.Encoding.UTF8, Indent = true };
				var writer = XmlWriter.Create(stream, readerSettings);
                serializer.Serialize(writer, arr);
			}
		}

        /// <summary>
        /// One database entry under a server in the XML file. All values except ServerLocation are
        /// attributes, and Read sets ServerLocation to the owning server.
        /// </summary>
        [Serializable]
        public class DbLocationInfo
        {
            [XmlAttribute]
            public string BaseName { get; set; }

            [XmlAttribute]
            public int Ratio
            {
                // Same 0..100 clamp as the server ratio.
                set
                {
                    if (value < 0)
                        _ratio = 0;
                    else if (value > 100)
                        _ratio = 100;
                    else
                        _ratio = value;
                }
                get { return _ratio; }
            }
            private int _ratio;

            [XmlAttribute]
            public int IncrSize
            {
                // IncrSize and TotalSize store negatives as 0. Once copied onto the stored
                // location, a positive IncrSize lets ProcessMonitoring grow the database before
                // moving caches, and a positive TotalSize replaces the measured total in
                // SqlDbSpaceInfos.Recompute.
                set { _incrSize = Math.Max(0, value); }
                get { return _incrSize; }
            }
            private int _incrSize;

            /// <summary>
            /// The digit count that LastBaseName pads the Auto index to.
            /// </summary>
            [XmlAttribute]
            public byte Pad
            {
                set { _pad = Math.Max((byte)0, value); }
                get { return _pad; }
            }
            private byte _pad;

            [XmlAttribute]
            public int TotalSize
            {
                set { _totalSize = Math.Max(0, value); }
                get { return _totalSize; }
            }
            private int _totalSize;

            /// <summary>
            /// Comma-separated world list checked by AcceptWorld; when empty, the location accepts
            /// any world.
            /// </summary>
            [XmlAttribute]
            public string WorldNames { get; set; }

            [XmlIgnore]
            public ServerLocationInfo ServerLocation { get; set;}
        }

        /// <summary>
        /// Space snapshot of every stored server location, with one entry per server keyed by its
        /// location record. Building it takes no measurements: entries measure on first access and
        /// create connections lazily. ReleaseConnections closes those connections, and Dispose
        /// closes them before emptying the collection.
        /// </summary>
        private class SqlServerSpaceInfosCollection : IEnumerable<SqlServerSpaceInfos>, IDisposable
        {
            private readonly Dictionary<ISbfDbServerLocation, SqlServerSpaceInfos> _innerDico;

            private SqlServerSpaceInfosCollection()
            {
                _innerDico = new Dictionary<ISbfDbServerLocation, SqlServerSpaceInfos>();
            }

            public static SqlServerSpaceInfosCollection Build()
            {
                return Build(SbfTenantMainManagerObject.Instance.CacheManagerObject.GetAllSbfDbServerLocations());
            }

            private static SqlServerSpaceInfosCollection Build(ICollection<ISbfDbServerLocation> servers)
            {
                SqlServerSpaceInfosCollection coll = new SqlServerSpaceInfosCollection();
                foreach (ISbfDbServerLocation serveur in servers)
                {
                    SqlServerSpaceInfos info = SqlServerSpaceInfos.Build(serveur);
                    coll._innerDico.Add(serveur, info);
                }
                return coll;
            }

            /// <summary>
            /// Finds a database location's entry through its server's entry. Returns null when the
            /// server is not in the snapshot or the location is not among its databases.
            /// </summary>
            public SqlDbSpaceInfos Find(ISbfDbLocation dbLocation)
            {
                if (this._innerDico.ContainsKey(dbLocation.ServerLocation))
		        {
			        foreach (SqlDbSpaceInfos dbSpaceInfos in _innerDico[dbLocation.ServerLocation].DbSpaceInfos)
				        if (dbSpaceInfos.DbLocation == dbLocation)
					        return dbSpaceInfos;
		        }
		        return null;
            }

            /// <summary>
            /// Returns null for a server that is not in the snapshot.
            /// </summary>
            public SqlServerSpaceInfos this[ISbfDbServerLocation serverLocation] => _innerDico.ContainsKey(serverLocation) ? _innerDico[serverLocation] : null;

			#region IEnumerable<SqlServerSpaceInfos> Membres

			public IEnumerator<SqlServerSpaceInfos> GetEnumerator()
            {
                return _innerDico.Values.GetEnumerator();
            }

            #endregion

            #region IEnumerable Membres

            IEnumerator IEnumerable.GetEnumerator()
            {
                return _innerDico.Values.GetEnumerator();
            }

            #endregion

            #region IDisposable Membres

            void IDisposable.Dispose()
            {
                foreach (SqlServerSpaceInfos infos in _innerDico.Values)
                    ((IDisposable)infos).Dispose();
                _innerDico.Clear();
            }

            #endregion


            public void ReleaseConnections()
            {
                foreach (SqlServerSpaceInfos infos in _innerDico.Values)
                    infos.ReleaseConnection();
            }
        }

        /// <summary>
        /// Space figures for one server, with -1 meaning not measured. The constructor seeds them
        /// from the configured TotalSize with nothing used, so unless that size is -1 the dialect
        /// is asked only after Reset. SqlConnection creates a connection only for servers with at
        /// least one cache location, and the database and cache measurements below share that
        /// connection.
        /// </summary>
        private class SqlServerSpaceInfos : IDisposable
        {
			public long TotalSpace
			{
                get
                {
                    if (_totalSpace == -1)
                        Compute();
                    return _totalSpace;
                }
                private set { _totalSpace = value; }
            }
	        private long _usedSpace = -1;

	        private long _totalSpace = -1;

	        public long UsedSpace
			{
                get
                {
                    if (_usedSpace == -1)
                        Compute();
                    return _usedSpace;
                }
                private set { _usedSpace = value; }
            }

		    public bool ContainsCache { get; private set; }

		    public ISbfDbServerLocation ServerLocation { get; }

		    public List<SqlDbSpaceInfos> DbSpaceInfos { get; }

		    /// <summary>
		    /// Null for a server holding no cache locations, in which case every measurement
		    /// through it falls back or is skipped. Otherwise it is created on first use against
		    /// the server without a database name and kept until ReleaseConnection.
		    /// </summary>
		    public UbiSqlConnection SqlConnection
		    {
                get
                {
                    if (ContainsCache && _sqlConnection == null)
                    {
                        string url = ServerLocation.Dialect.GetUrl(ServerLocation.ServerName, "");
                        var cnxInfo = new SbfSqlConnectionInfo(ServerLocation.Dialect, url, ServerLocation.Login, ServerLocation.Password, null, null);
						_sqlConnection = new UbiSqlConnection(cnxInfo);
                    }
                    return _sqlConnection;
                }
			}
            private UbiSqlConnection _sqlConnection;

            /// <summary>
            /// A server ratio from 1 to 100 wins. A ratio of 0, the value a file entry takes when
            /// the attribute is left out, falls back to the configured default.
            /// </summary>
            public int Ratio
			{
                get
                {
                    // priorité à la Charte de gestion du tenant pour la ServerLocation
                    // sinon charte de la DbLocation a été recalculée
                    if (ServerLocation.Ratio > 0 && ServerLocation.Ratio <= 100)
                        return ServerLocation.Ratio;
                    
                    return SbfTenantConfiguration.CacheProviderDefaultRatio;
                }
		    }

		    private SqlServerSpaceInfos(ISbfDbServerLocation serverLocation)
			{
			    TotalSpace = serverLocation.TotalSize;
			    UsedSpace = 0;
				DbSpaceInfos = new List<SqlDbSpaceInfos>();
				ServerLocation = serverLocation;
			}

            /// <summary>
            /// Close errors are logged rather than thrown, and the field is cleared in every case,
            /// so the next SqlConnection read creates a new connection.
            /// </summary>
            public void ReleaseConnection()
            {
				if (_sqlConnection != null)
                {
					try
					{
						_sqlConnection.Close();
					}
					catch (Exception ex)
					{
						UbiLog.Exception(ex);
					}
					finally
					{
						_sqlConnection = null;
					}
                }
            }

            public SqlDbSpaceInfos Find(ISbfDbLocation dbLocation)
            {
                foreach (SqlDbSpaceInfos dbSpaceInfos in DbSpaceInfos)
                    if (dbSpaceInfos.DbLocation == dbLocation)
                        return dbSpaceInfos;
                return null;
            }
            
            /// <summary>
            /// Setting both figures to -1 makes the next TotalSpace or UsedSpace read measure
            /// through Compute.
            /// </summary>
            public void Reset(bool clearDbInfos)
            {
                TotalSpace = -1;
                UsedSpace = -1;
            }
            
            /// <summary>
            /// With a connection, both figures are queried from the dialect over the shared server
            /// connection.
            /// </summary>
            private void Compute()
            {
				if (SqlConnection == null)
				{
					if (TotalSpace == -1)
						TotalSpace = ServerLocation.TotalSize;
					if (UsedSpace == -1)
						UsedSpace = 0;
				}
				else
				{
					TotalSpace = ServerLocation.Dialect.GetTotalSpace(SqlConnection);
					UsedSpace = ServerLocation.Dialect.GetUsedSpace(SqlConnection);
				}
            }

			/// <summary>
			/// Flags the server as holding caches when any of its database locations has a cache
			/// location, and adds one unmeasured entry per database location.
			/// </summary>
			public static SqlServerSpaceInfos Build(ISbfDbServerLocation serverLocation)
		    {
                SqlServerSpaceInfos info = new SqlServerSpaceInfos(serverLocation);
                foreach (ISbfDbLocation dbLocation in serverLocation.DbLocations)
			    {
                    if (dbLocation.CacheLocations.Count > 0) info.ContainsCache = true;
					info.DbSpaceInfos.Add(SqlDbSpaceInfos.Build(info, dbLocation));
				}
			    return info;
		    }

		    #region IDisposable Membres

		    /// <summary>
		    /// Disposal closes the connection only; the measured figures are kept.
		    /// </summary>
		    void IDisposable.Dispose()
		    {
                ReleaseConnection();
			}

			#endregion
 		}

		/// <summary>
		/// Used space of one cache location, measured on first read, with -1 meaning not measured.
		/// </summary>
		private class SqlCacheSpaceInfos
        {
            public long UsedSpace
            {
                get
                {
                    if (_usedSpace == -1)
                        Recompute();
                    return _usedSpace;
                }
                private set { _usedSpace = value; }
            }
	        private long _usedSpace = -1;

            public SqlDbSpaceInfos DbSpaceInfos { get; }

		    public ISbfDbCacheLocation CacheLocation { get; }

		    private SqlCacheSpaceInfos(SqlDbSpaceInfos dbSpaceInfos, ISbfDbCacheLocation cacheLoc)
            {
                DbSpaceInfos = dbSpaceInfos;
                CacheLocation = cacheLoc;
            }

            /// <summary>
            /// A cache without a schema owns its database, so its size is that database's used
            /// space from the location's per-database map. Otherwise, or when that database is not
            /// in the map, the dialect measures the schema over the server connection. Without a
            /// connection nothing is set and false is returned; UsedSpace stays -1 and is tried
            /// again on the next read.
            /// </summary>
            private bool Recompute()
			{
                if (string.IsNullOrEmpty(CacheLocation.SchemaName))
				{
					SpaceInfos spaceInfos = DbSpaceInfos.GetSpaceInfosByDbName(CacheLocation.DbName);
					if (spaceInfos != null)
					{
						_usedSpace = spaceInfos.UsedSpace;
						return true;
					}
				}
			    if (DbSpaceInfos.ServerInfo.SqlConnection != null)
			    {
			        UbiSqlConnection cnx = DbSpaceInfos.ServerInfo.SqlConnection;
			        _usedSpace = cnx.Dialect.GetUsedSpace(cnx, CacheLocation.DbName, CacheLocation.SchemaName);
			        return true;
			    }
                return false;
            }

            public void Reset()
            {
                _usedSpace = -1;
            }

            public static SqlCacheSpaceInfos Build(SqlDbSpaceInfos dbspaceInfos, ISbfDbCacheLocation cacheLoc)
            {
                return new SqlCacheSpaceInfos(dbspaceInfos, cacheLoc);
            }
        }

		/// <summary>
		/// Candidate record built by GetDbLocationToCache for one database location.
		/// </summary>
		private class DbLocationTempInfos
		{
			#region Propriétés
            public readonly SqlDbSpaceInfos DbSpaceInfos;
			public bool Valid;
			public string DbName;
		    public string DbSchemaName;
            public readonly long DbFreeSpace;
            /// <summary>
            /// -1 when the server's size is unknown, which routes the candidate to the list
            /// compared by DbFreeSpace alone.
            /// </summary>
            public readonly long ServerFreeSpace;
			public readonly bool ContainsCaches;
			#endregion

			public DbLocationTempInfos(SqlDbSpaceInfos spInfos, string dbName, string schemaName, long serverFreeSpace, long dbFreeSpace, bool containsCache)
			{
				DbSpaceInfos = spInfos;
				DbName = dbName;
				DbSchemaName = schemaName;
				Valid = true;
				DbFreeSpace = dbFreeSpace;
				ServerFreeSpace = serverFreeSpace;
				ContainsCaches = containsCache;
			}
		}

        /// <summary>
        /// Fixed size figures for one physical database, as measured by SqlDbSpaceInfos.Recompute.
        /// </summary>
        private class SpaceInfos
        {
			public long TotalSpace { get; }
			public long UsedSpace { get; }
			public string DbName { get; }

		    public SqlDbSpaceInfos DbSpaceInfos { get; }

		    public SpaceInfos(SqlDbSpaceInfos dbSpaceInfos, string dbName, long totalSpace, long usedSpace)
			{
				DbName = dbName;
                DbSpaceInfos = dbSpaceInfos;
                TotalSpace = totalSpace;
				UsedSpace = usedSpace;
			}
        }

        /// <summary>
        /// Measurements for one database location: a per-database map keyed by physical name
        /// ignoring case, a per-cache list and, for Auto locations, the highest index seen.
        /// Recompute rebuilds both collections whenever it finds them empty, and Reset clears them
        /// but keeps LastBaseIndex.
        /// </summary>
        private class SqlDbSpaceInfos
        {
	        public SqlServerSpaceInfos ServerInfo { get; }

		    public ISbfDbLocation DbLocation { get; }

            /// <summary>
            /// Same precedence as the server ratio: a location ratio from 1 to 100, otherwise the
            /// configured default.
            /// </summary>
            public int Ratio
            {
                get
                {
                    // priorité à la Charte de gestion du tenant pour la DbLocation
                    // en fin de precessus, ce sera la charte du tenant de la ServerLocation
                    if (DbLocation.Ratio > 0 && DbLocation.Ratio <= 100)
                        return DbLocation.Ratio;
                    
                    return SbfTenantConfiguration.CacheProviderDefaultRatio;
                }
            }

            public bool IsTotalSpaceFixed => DbLocation.TotalSize > 0;

            private readonly Dictionary<string, SpaceInfos> _byDbNames;
            /// <summary>
            /// Empty when the server has no connection, since Recompute then measures nothing.
            /// </summary>
            public IEnumerable<SpaceInfos> GetAllSpaceInfos()
            {
                if (_byDbNames.Count == 0) 
                    Recompute();
                return _byDbNames.Values;
            }

			public LocationType TypeLocation => DbLocation.Type;

		    private readonly List<SqlCacheSpaceInfos> _cacheSpaceInfos;
            public List<SqlCacheSpaceInfos> CacheSpaceInfos
            {
                get
                {
                    if (_cacheSpaceInfos.Count == 0)
                        Recompute();
                    return _cacheSpaceInfos;
                }
            }
            
            /// <summary>
            /// 0 means no numbered database is known yet.
            /// </summary>
            internal int LastBaseIndex { get; set;}

	        /// <summary>
	        /// Example: base name TEN?, Pad 3 and index 7 give TEN007. PadLeft never truncates, so
	        /// index 1234 gives TEN1234.
	        /// </summary>
	        internal string LastBaseName
	        {
                get
                {
                    if (LastBaseIndex > 0)
                    {
                        string valIdx = LastBaseIndex.ToString().PadLeft(DbLocation.Pad, '0');
                        return DbLocation.BaseName.Replace("?", valIdx);
                    }
                    return null;
                }
            }

	        private SqlDbSpaceInfos(SqlServerSpaceInfos serverInfo, ISbfDbLocation dbLocation)
            {
                ServerInfo = serverInfo;
                DbLocation = dbLocation;
                _cacheSpaceInfos = new List<SqlCacheSpaceInfos>();
                _byDbNames = new Dictionary<string, SpaceInfos>(StringComparer.CurrentCultureIgnoreCase);
            }

            /// <summary>
            /// Cache locations of this database location whose database name equals the measured
            /// database's name, ignoring case.
            /// </summary>
            public ISbfDbCacheLocation[] GetCacheLocations(SpaceInfos spInfos)
            {
                ArrayList cacheLocs = new ArrayList();
                foreach (ISbfDbCacheLocation cloc in DbLocation.CacheLocations)
                    if (string.Equals(cloc.DbName, spInfos.DbName, StringComparison.CurrentCultureIgnoreCase))
                        cacheLocs.Add(cloc);
                return (ISbfDbCacheLocation[])cacheLocs.ToArray(typeof(ISbfDbCacheLocation));
            }

	        /// <summary>
	        /// Matching is by reference; returns null when the record does not belong to this
	        /// location.
	        /// </summary>
	        public SqlCacheSpaceInfos GetCacheSpaceInfos(ISbfDbCacheLocation cacheLoc)
            {
                if (_cacheSpaceInfos.Count == 0)
                    Recompute();
                foreach (SqlCacheSpaceInfos infos in CacheSpaceInfos)
                    if (infos.CacheLocation == cacheLoc)
                        return infos;
                return null;
	        }
            
            /// <summary>
            /// Null for a database that no cache location uses, since Recompute measures only
            /// databases named by cache locations.
            /// </summary>
            public SpaceInfos GetSpaceInfosByDbName(string dbName)
            {
                if (_byDbNames.Count == 0)
                    Recompute();
                SpaceInfos spInfos = null;
                _byDbNames.TryGetValue(dbName, out spInfos);
                return spInfos;
            }
            
			public void Reset()
            {
                _byDbNames.Clear();
                _cacheSpaceInfos.Clear();
            }

            /// <summary>
            /// Creates a per-cache entry for each cache location once. When the server has a
            /// connection, it then measures each distinct database named by the cache locations
            /// and, on Auto locations, takes LastBaseIndex as the largest number found. That number
            /// is the run of digits starting where the base name has its ?, so base name TEN? and
            /// database TEN012 give 12. A fixed TotalSize on the location replaces the measured
            /// total. Without a connection it returns false and measures no database.
            /// </summary>
            public bool Recompute()
            {
                if (_cacheSpaceInfos.Count == 0)
                    foreach (ISbfDbCacheLocation cacheLoc in DbLocation.CacheLocations)
                        _cacheSpaceInfos.Add(SqlCacheSpaceInfos.Build(this, cacheLoc));

				if (ServerInfo.SqlConnection != null)
                {
					UbiSqlConnection cnx = ServerInfo.SqlConnection;
					LastBaseIndex = 0;
					foreach (ISbfDbCacheLocation cloc in DbLocation.CacheLocations)
					{
						if (!_byDbNames.ContainsKey(cloc.DbName))
						{
							if (DbLocation.Type == LocationType.Auto)
							{
								int startIndex = DbLocation.BaseName.IndexOf('?');
								int index = startIndex;
								while (index < cloc.DbName.Length)
								{
									if (!char.IsDigit(cloc.DbName[index]))
										break;
									index++;
								}
								int curBdddIdx = Convert.ToInt32(cloc.DbName.Substring(startIndex, index - startIndex));
								if (LastBaseIndex < curBdddIdx)
									LastBaseIndex = curBdddIdx;
							}

							long totalSpace = DbLocation.TotalSize > 0 ? DbLocation.TotalSize : cnx.Dialect.GetTotalSpace(cnx, cloc.DbName);
							long usedSpace = cnx.Dialect.GetUsedSpace(cnx, cloc.DbName);
							SpaceInfos info = new SpaceInfos(this, cloc.DbName, totalSpace, usedSpace);
							_byDbNames.Add(cloc.DbName, info);
						}
					}
					return true;
				}
				return false;
			}

            public static SqlDbSpaceInfos Build(SqlServerSpaceInfos serverInfo, ISbfDbLocation dbLocation)
            {
                SqlDbSpaceInfos info = new SqlDbSpaceInfos(serverInfo, dbLocation);
                return info;
            }


            /// <summary>
            /// Advances the index in memory and returns the new name;
            /// CreateIfNecessaryPhysicalLocation creates the database itself later. Example: index
            /// 4 with base TEN? and Pad 3 returns TEN005.
            /// </summary>
            internal string NewAutoDbLocation()
            {
                LastBaseIndex++;
                return LastBaseName;
            }
        }

        /// <summary>
        /// Worker thread that checks once an hour whether the current hour is in the move window
        /// and the queue is non-empty, and if so calls ExecMove. Exceptions are logged, and the
        /// loop goes on until a stop is requested.
        /// </summary>
        private class DbCacheMoveProvess : UbiThread
        {
            private readonly SbfCacheProviderService _cacheProvider;
            public DbCacheMoveProvess(SbfCacheProviderService cacheProvider)
                : base("DbCacheMoveProvess")
            {
                _cacheProvider = cacheProvider;
            }

            public override void Run()
            {
                while (!IsStopRequested)
                {
                    try
                    {
                        int hour = DateTime.Now.Hour;
                        // Runs only when the current hour is from the min setting up to, but not
                        // including, the max setting; a window where min is not below max wraps
                        // past midnight.
                        bool inWindow = SbfTenantConfiguration.CacheProviderExecMoveMinHour < SbfTenantConfiguration.CacheProviderExecMoveMaxHour
                            ? (hour >= SbfTenantConfiguration.CacheProviderExecMoveMinHour && hour < SbfTenantConfiguration.CacheProviderExecMoveMaxHour)
                            : (hour >= SbfTenantConfiguration.CacheProviderExecMoveMinHour || hour < SbfTenantConfiguration.CacheProviderExecMoveMaxHour);
                        // Example: minimum 22 and maximum 4 run at 22, 23 and 0 to 3; minimum 1
                        // and maximum 5 run at 1 to 4. Equal settings satisfy the second test at
                        // every hour.
                        if (inWindow)
                            if (_cacheProvider.HasCacheToMove)
                                _cacheProvider.ExecMove();
                        // Because the check happens hourly and ExecMove drains the whole queue, a
                        // move can start up to an hour into the window and run past its end.
                        Sleep(1000 * 60 * 60); // 1 hours
                    }
                    catch (Exception ex)
                    {
                        UbiLog.Exception(new UbiException(ex, "Error on thread CacheMoveProcess"));
                    }
                }
			}
		}

		/// <summary>
		/// Worker thread that runs ProcessMonitoring and then sleeps for the configured number of
		/// hours, repeating until a stop is requested. An exception is logged and the loop
		/// continues.
		/// </summary>
		private class DbCacheMonitoring : UbiThread
        {
            private readonly SbfCacheProviderService _cacheProvider;
            public DbCacheMonitoring(SbfCacheProviderService cacheProvider)
                : base("DbCacheMonitoring")
            {
                _cacheProvider = cacheProvider;
            }

            public override void Run()
            {
                while (!IsStopRequested)
                {
                    try
                    {
                        _cacheProvider.ProcessMonitoring();
                        // The setting is in hours: a value of 2 sleeps 2 * 60 * 60 * 1000 =
                        // 7200000 milliseconds.
                        Sleep(SbfTenantConfiguration.CacheProviderMonitoringSleepDuration * 60 * 60 * 1000);
					}
					catch (Exception ex)
                    {
                        UbiLog.Exception(new UbiException(ex, "Error on Thread CacheMonitoring"));
                    }
                }
            }
		}
	}
}
