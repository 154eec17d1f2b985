/*
 * Keeps the records that say which server hosts are running and which named entities are tracked
 * on which host, and works on them through a generic base manager that loads, creates and deletes
 * instances through factory models. The nested Factory builds the sub-factories that the Model
 * property exposes to every query, create and delete call. InitHost records the running server
 * under UniqID, clears its old tracking and, when a distributed cache is configured, starts two
 * background threads. One thread marks hosts up or down from heartbeats, and the other drops
 * caches this host no longer tracks. Tracking assignment is serialized through a named lock and
 * committed in transaction scopes, while session and cache calls act on the local process.
 */
using System;
using System.Collections.Generic;
using Sage.Common.Tools.Threading;
using System.Data;
using System.Linq;
using System.Web;
using System.Xml.Xsl;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Http;
using Valdera.Kernel.Meta;
using Valdera.Security.Model.Core;
using Valdera.Kernel.Meta.AppFabric;
using Sage.Components.Tenant.Model.Application;
using Sage.Shared.Supervision.Handler;
using Sage.Components.Tenant.Velnefen.Main;
using Sage.Components.Tenant.Model.Main;

namespace Sage.Components.Tenant.Velnefen.Application
{
  /// <summary>
  /// Instances come only from the nested Factory's NewInstance, because the constructor is private.
  /// </summary>
  [Serializable]
  public sealed class ApplicationManagerObject : SbfTenantManagerObject, IApplicationManager, UbiManager
  {
    /// <summary>
    /// Name under which this process's host record is stored and looked up by the name index. It
    /// stays null until InitHost sets it, and GetCurrentHost returns null in that case.
    /// </summary>
    private string _uniqID;

    private ApplicationManagerObject(ApplicationManagerModel model, UbiMainManager mainManager)
      : base(model, mainManager)
    {
      CommonInitializations(mainManager);
    }

    private void CommonInitializations(UbiMainManager mainManager)
    {
      // The hook is empty, so construction only runs the base constructor.
      ConstructorUserCode();
    }

    #region ApplicationManager interfaces Implementation

    /// <summary>
    /// The result is an empty dictionary unless containerName is empty, "All" or the local UniqID;
    /// see GetSessionListImplementation.
    /// </summary>
    public Dictionary<string, ISession> GetSessionList(SessionHandlerType sessionHandlerType, string containerName, SecurityOperatingCompagny opCo)
    {
      return GetSessionListImplementation(sessionHandlerType, containerName, opCo);
    }

    public void InvalidateSession(string containerName, string sessionKey)
    {
      InvalidateSessionImplementation(containerName, sessionKey);
    }

    public void InvalidateCache(string key)
    {
      InvalidateCacheImplementation(key);
    }

    public UbiList<ICacheObjectView> GetCachedObjectList(string key)
    {
      return GetCachedObjectListImplementation(key);
    }

    public UbiList<ISbfHost> GetAllHosts()
    {
      // Each typed Get/GetAll/Delete/Create member in this region follows this pattern: it picks
      // the collection property or sub-model of one record type from Model, calls the base class
      // and casts the result.
      return (UbiList<ISbfHost>)base.GetAllInstances(Model.ColSbfHostProperty);
    }

    public UbiList<ISbfHost> GetAllHosts(SbfQueryContext queryContext)
    {
      return (UbiList<ISbfHost>)base.GetAllInstances(queryContext, Model.ColSbfHostProperty);
    }

    public bool DeleteHost(ISbfHost sbfHost, UbiErrorContainer errorContainer)
    {
      // The assertion only checks for null; Delete reports problems through errorContainer and
      // returns whether it succeeded.
      UbiCore.Assert(sbfHost != null);
      return Delete((UbiBaseObject)sbfHost, errorContainer);
    }

    public UbiList<ISbfHost> GetHosts(string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<ISbfHost>)base.GetAllInstances(Model.ColSbfHostProperty, suchThat, distinctOn, sortedBy);
    }

    public UbiList<ISbfHost> GetHosts(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<ISbfHost>)base.GetAllInstances(queryContext, Model.ColSbfHostProperty, suchThat, distinctOn, sortedBy);
    }

    public ISbfHost GetHostByNameIdx(string name)
    {
      // InitHost treats a null result from this index lookup as meaning no host with that name
      // exists yet.
      return (ISbfHost)GetInstanceFromIndex(Model.SbfHostModel.NameIdxIndex, name);
    }

    public ISbfHost GetHost(Guid instanceId)
    {
      return (ISbfHost)GetInstanceFromPK(Model.SbfHostModel, instanceId);
    }

    public UbiList<ISbfEntity> GetAllEntitys()
    {
      return (UbiList<ISbfEntity>)base.GetAllInstances(Model.ColSbfEntityProperty);
    }

    public UbiList<ISbfEntity> GetAllEntitys(SbfQueryContext queryContext)
    {
      return (UbiList<ISbfEntity>)base.GetAllInstances(queryContext, Model.ColSbfEntityProperty);
    }

    public ISbfEntity GetEntity(Guid instanceId)
    {
      return (ISbfEntity)GetInstanceFromPK(Model.SbfEntityModel, instanceId);
    }

    public UbiList<ISbfEntity> GetEntitys(string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<ISbfEntity>)base.GetAllInstances(Model.ColSbfEntityProperty, suchThat, distinctOn, sortedBy);
    }

    public UbiList<ISbfEntity> GetEntitys(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<ISbfEntity>)base.GetAllInstances(queryContext, Model.ColSbfEntityProperty, suchThat, distinctOn, sortedBy);
    }

    public bool DeleteEntity(ISbfEntity sbfEntity, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(sbfEntity != null);
      return Delete((UbiBaseObject)sbfEntity, errorContainer);
    }

    public ISbfEntity GetEntityByName(string name)
    {
      return (ISbfEntity)GetInstanceFromIndex(Model.SbfEntityModel.NameIdxIndex, name);
    }

    public UbiList<ISbfAffinity> GetAllAffinities()
    {
      return (UbiList<ISbfAffinity>)base.GetAllInstances(Model.ColSbfAffinityProperty);
    }

    public UbiList<ISbfAffinity> GetAllAffinities(SbfQueryContext queryContext)
    {
      return (UbiList<ISbfAffinity>)base.GetAllInstances(queryContext, Model.ColSbfAffinityProperty);
    }

    public bool DeleteAffinity(ISbfAffinity sbfAffinity, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(sbfAffinity != null);
      return Delete((UbiBaseObject)sbfAffinity, errorContainer);
    }

    public UbiList<ISbfTracking> GetAllTrackings()
    {
      return (UbiList<ISbfTracking>)base.GetAllInstances(Model.ColSbfTrackingProperty);
    }

    public UbiList<ISbfTracking> GetAllTrackings(SbfQueryContext queryContext)
    {
      return (UbiList<ISbfTracking>)base.GetAllInstances(queryContext, Model.ColSbfTrackingProperty);
    }

    public bool DeleteTracking(ISbfTracking sbfTracking, UbiErrorContainer errorContainer)
    {
      UbiCore.Assert(sbfTracking != null);
      return Delete((UbiBaseObject)sbfTracking, errorContainer);
    }

    public ISbfHost CreateSbfHost()
    {
      // A new instance has no field values, so callers set them and commit inside a
      // UbiTransactionScope, as InitHost and TrackingForCurrentHost do.
      return (ISbfHost)CreateInstance(Model.SbfHostModel);
    }

    public ISbfEntity CreateSbfEntity()
    {
      return (ISbfEntity)CreateInstance(Model.SbfEntityModel);
    }

    public ISbfAffinity CreateSbfAffinity()
    {
      return (ISbfAffinity)CreateInstance(Model.SbfAffinityModel);
    }

    public ISbfTracking CreateSbfTracking()
    {
      return (ISbfTracking)CreateInstance(Model.SbfTrackingModel);
    }
    #endregion

    #region UbiFactoryObject Members

    public override void ReleaseMemory()
    {
      base.ReleaseMemory();
    }
    #endregion

    /// <summary>
    /// Resolves to the factory that created this object; the nested Factory derives from
    /// ApplicationManagerModel and re-types its sub-models.
    /// </summary>
    private ApplicationManagerModel Model
    {
      get { return (ApplicationManagerModel)GetFactory(); }
    }

    #region User code

    private void ConstructorUserCode()
    {

    }

    /// <summary>
    /// Finds the single host an entity is on. It returns null when the entity is unknown or has no
    /// host, and throws when it is on more than one: an entity whose Hosts count is 2 raises the
    /// exception.
    /// </summary>
    public ISbfHost GetHost(string entityName)
    {
      ISbfEntity entity = GetEntityByName(entityName);

      if (entity != null)
      {
        if(entity.Hosts.Count > 1)
        {
          throw new Exception("L'entité " + entityName + " est référencée sur plusieurs hosts à la fois.");
        }
        else if (entity.Hosts.Count == 1)
        {
          return entity.Hosts.FirstElement;
        }
      }

      return null;
    }

    /// <summary>
    /// Returns false only when the entity exists, has tracking links and none of them is for
    /// currentHost. For example, an entity tracked only on host A, checked from host B, gives
    /// false, while an unknown entity or one with no links gives true.
    /// </summary>
    public bool CheckTracking(string entityName, ISbfHost currentHost)
    {
      ISbfEntity entity = GetEntityByName(entityName);

      ISbfTracking tracking = null;

      if (entity != null)
      {
        // currentHost is dereferenced only when the entity exists.
        tracking = entity.GetFromTrackingLinks(currentHost.InstanceId);
      }

      if (tracking == null && entity != null && entity.TrackingLinks.Count > 0) // otherWay multitracking
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Keeps the current host if it is both enabled and up. Otherwise it picks the enabled, up host
    /// with the fewest tracking links, or null if there is none: with B holding 3 links and C
    /// holding 1, C is returned.
    /// </summary>
    public ISbfHost GetHostForTracking(ISbfHost currentHost)
    {
      List<ISbfHost> othersHosts = new List<ISbfHost>();
      ISbfHost host = null;

      if (currentHost.IsEnabled && currentHost.IsUp)
      {
        host = currentHost;
      }
      else
      {
        // Link counts are read under the same lock TrackingForCurrentHost holds while it adds
        // links, so the choice reflects finished assignments.
        using (AcquireTrackingLock())
        {
          host = GetAllHosts().Where(host1 => (host1.IsEnabled && host1.IsUp)).OrderBy(host1 => host1.TrackingLinks.Count).FirstOrDefault();
        }
      }

      return host;
    }

    /// <summary>
    /// Returns the tracking link of an entity for the current host and creates the entity or link
    /// if needed. A first read runs without the lock; only when it finds nothing does the method
    /// lock and read again.
    /// </summary>
    public ISbfTracking TrackingForCurrentHost(string entityName, ISbfHost currentHost, bool multiTracking = false)
    {
      ISbfEntity entity = GetEntityByName(entityName);

      ISbfTracking tracking = null;
      UbiList<ISbfTracking> trackingLinks = null;

      if (entity != null)
      {
        trackingLinks = entity.TrackingLinks;

        tracking = entity.GetFromTrackingLinks(currentHost.InstanceId);
      }

      if (tracking == null)
      {
        using (var tLock = AcquireTrackingLock())
        {
          // The entity is read again inside the lock, because another caller may have created it
          // or its link since the unlocked read.
          entity = GetEntityByName(entityName);

          if (entity != null)
          {
            trackingLinks = entity.TrackingLinks;

            tracking = entity.GetFromTrackingLinks(currentHost.InstanceId);
          }

          if (tracking == null)
          {
            using (UbiTransactionScope tr = new UbiTransactionScope(MainManager))
            {
              if (entity == null)
              {
                // An unknown entity name gets a new entity record, which has no tracking links
                // yet, so the branch below adds one for currentHost.
                entity = CreateSbfEntity();
                entity.Name = entityName;
                trackingLinks = entity.TrackingLinks;
              }

              // With no links, or with multiTracking, a new link to currentHost is added.
              // Otherwise the existing first link is returned, and it belongs to another host: an
              // entity already tracked on A, asked for from B without multiTracking, returns A's
              // link.
              if (trackingLinks.Count == 0 || multiTracking) // here we can do N hosts for the entity
              {
                tracking = entity.AddHosts(currentHost); //create a new tracking
              }
              else
              {
                tracking = trackingLinks[0];   //the unique link for that tracking
              }

              // The commit happens while the lock is still held, so the next caller that takes the
              // lock reads the new link.
              tr.Commit();
            }
          }
        }
      }

      return tracking;
    }

    /// <summary>
    /// HostMonitoring raises this event with the host as sender and EventArgs.Empty.
    /// </summary>
    public event EventHandler EventCurrentHostStatusModified;
    public void RaiseEventCurrentHostStatusModified(ISbfHost host)
    {
      EventCurrentHostStatusModified?.Invoke(host, EventArgs.Empty);
    }
    #endregion

    public string UniqID
    {
      get { return _uniqID; }
      set { _uniqID = value; }
    }

    public ISbfHost GetCurrentHost()
    {
      if (UniqID == null)
      {
        return null;
      }
      return GetHostByNameIdx(UniqID);
    }

    public ISbfHost InitHost(HttpRequest request)
    {
      // Both the host name and the base URL come from the static UbiHttpApplication values, not
      // from the request.
      UniqID = UbiHttpApplication.UniqID;
      string baseUrl = UbiHttpApplication.BaseUrl;

      ISbfHost host = GetHostByNameIdx(UniqID);

      // A single transaction both creates a missing host and refreshes an existing one.
      using (UbiTransactionScope tr = new UbiTransactionScope(MainManager))
      {
        if (host == null)
        {
          host = CreateSbfHost();
          host.Name = UniqID;
          SbfApplicationHelper.Log("InitHost",string.Format("create host  : {0}", host.Name));
        }

        {
          // These runtime fields are rewritten on every start, for new and existing hosts alike;
          // the IP comes from the request's LOCAL_ADDR server variable.
          host.DnsName = System.Net.Dns.GetHostName();
          host.IP = request.ServerVariables["LOCAL_ADDR"];
          host.ProxyPort = SbfTenantConfiguration.ProxyPort;
          host.IsEnabled = true;
          host.IsUp = true;

          host.BaseUrl = baseUrl;
          host.BaseFolder = UbiServlet.LocalFolder;
          // StartTime is set to now and StopTime is reset to UbiTimestamp.LongAgo, matching what
          // RegisterHost does.
          host.StartTime = new UbiTimestamp();
          host.StopTime = UbiTimestamp.LongAgo;
          host.ServerId = SbfCoreConfigContainer.ServerId;

          SbfApplicationHelper.Log("InitHost:" + UniqID, "start host  : " + host.IP + ", " + host.BaseUrl + ", " + host.StartTime.ToDateTime().ToShortTimeString() );

          // Turns the test battery on at startup; HostMonitoring later switches it off or on again
          // as the stored IsUp value changes.
          TestBatteryHandler.IsEnable = true;

          // Runs inside the outer scope, so the deletion of old tracking links is committed
          // together with the host update.
          InvalidateTracking(host);

          tr.Commit();
        }
      }

      // Both threads start only with a distributed cache. They keep just the host name and read
      // the host again on each loop.
      if (SbfCacheConfigContainer.UseDistributedCache)
      {
        HostMonitoring monitoring = new HostMonitoring((SbfTenantMainManagerObject)MainManager, host);
        monitoring.Start();

        PurgeCacheMonitoring purgeCacheMonitoring = new PurgeCacheMonitoring((SbfTenantMainManagerObject)MainManager, host);
        purgeCacheMonitoring.Start();
      }

      return host;
    }
    /// <summary>
    /// Looks up the host by name and hands it to the overload; a name with no record passes null
    /// on.
    /// </summary>
    public void RegisterHost(string UniqId)
    {
      ISbfHost host = GetHostByNameIdx(UniqId);
      RegisterHost(host);
    }
    /// <summary>
    /// Marks the host up and restarts its times. IsEnabled and tracking links are left unchanged.
    /// </summary>
    public void RegisterHost(ISbfHost host)
    {
      using (UbiTransactionScope tr = new UbiTransactionScope(MainManager))
      {
        host.IsUp = true;

        host.StartTime = new UbiTimestamp();
        host.StopTime = UbiTimestamp.LongAgo;
        
        SbfApplicationHelper.Log("RegisterHost:" + UniqID,"start host  : " + host.IP + ", " + host.BaseUrl + ", " + host.StartTime.ToDateTime().ToShortTimeString() );
        
        tr.Commit();
      }
    }
    public void UnRegisterHost(string UniqId)
    {
      ISbfHost host = GetHostByNameIdx(UniqId);
      UnRegisterHost(host);
    }
    /// <summary>
    /// Marks the host down, stamps StopTime and removes its tracking links, so
    /// TrackingForCurrentHost can assign those entities to another host.
    /// </summary>
    public void UnRegisterHost(ISbfHost host)
    {
      using (UbiTransactionScope tr = new UbiTransactionScope(MainManager))
      {
        host.IsUp = false;

        host.StopTime = new UbiTimestamp();

        InvalidateTracking(host);

        SbfApplicationHelper.Log("UnRegisterHost", "HostName: " + host.Name + ", StartTime: " + host.StartTime.ToDateTime().ToShortTimeString());
        
        tr.Commit();
      }
    }

    /// <summary>
    /// Every caller shares one named user lock, "EntityTrackingLock", distributed when the cache
    /// is; callers hold it for the span of a using block.
    /// </summary>
    public SbfLocker AcquireTrackingLock()
    {
      return SbfLocker.CreateUserLock("EntityTrackingLock", MainManager, Cache.UseDistributedCache);
    }

    //Nettoyage des tracking génèrés par l'arret brutal du serveur. (KillProcess)
    public void InvalidateTracking(ISbfHost host)
    {
      // Deletes every tracking link of the host except those whose entity is named "MODELE", in
      // one transaction; a null error container is passed to DeleteTracking.
      using (UbiTransactionScope tr = new UbiTransactionScope(MainManager))
      {
        foreach (ISbfTracking tracking in host.TrackingLinks)
        {
          if (!tracking.LinkToEntity.Name.Equals("MODELE"))
          {
            DeleteTracking(tracking, null);
          }
        }

        tr.Commit();
      }
    }

    private Dictionary<string, ISession> GetSessionListImplementation(SessionHandlerType sessionHandlerType, string containerName,SecurityOperatingCompagny opCo)
    {
      Dictionary<string, ISession> result = new Dictionary<string, ISession>();

      // A container that is empty, "All" or the local UniqID gets the local list; any other name
      // gives an empty dictionary.
      if (string.IsNullOrEmpty(containerName) || containerName.Equals("All") || containerName.Equals(this.MainManager.ApplicationManager.UniqID))
      {
        GetLocalSessionList(ref result, sessionHandlerType, containerName,opCo);
      }

      return result;
    }

    public void GetLocalSessionList(ref Dictionary<string, ISession> result, SessionHandlerType sessionHandlerType,string containerName,SecurityOperatingCompagny opCo)
    {
      // The handler is looked up by the enum member's name as a string; when no handler is
      // registered under it, result is left unchanged.
      ISessionHandler sessionHandler = SbfSessionHandlerRegistry.GetSessionHandler(Enum.GetName(typeof(SessionHandlerType), sessionHandlerType));

      if (sessionHandler != null)
      {
        AddSessionList(result, sessionHandler.GetSessionList(opCo));
      }
    }

    /// <summary>
    /// Stamps each session with the local UniqID before copying it; a key already in result is
    /// overwritten.
    /// </summary>
    private void AddSessionList(Dictionary<string, ISession> result, Dictionary<string, ISession> sessionList)
    {
      foreach (string key in sessionList.Keys)
      {
        ISession session = sessionList[key];

        session.UniqClientId = this.MainManager.ApplicationManager.UniqID;
        result[key] = session;
      }
    }

    public void InvalidateLocalSession(string key)
    {
      // Asks every registered session handler to drop the key, whichever handler owns it.
      foreach (ISessionHandler sessionHandler in SbfSessionHandlerRegistry.Instance)
      {
        sessionHandler.InvalidateSession(key);
      }
    }

    private void InvalidateSessionImplementation(string containerName, string sessionKey)
    {
      // Does nothing unless containerName equals the local UniqID.
      if (MainManager.ApplicationManager.UniqID.Equals(containerName))
      {
        InvalidateLocalSession(sessionKey);
      }
    }

    public UbiCache GetCache(string key)
    {
      return UbiCache.GetCacheByDisplayName(key);
    }

    private void InvalidateCacheImplementation(string key)
    {
      // An unknown display name gives null, and then nothing is invalidated.
      UbiCache cache = GetCache(key);
      if (cache != null)
      {
        cache.TryToInvalidate();
      }
    }

    /// <summary>
    /// The first row always holds the total cached-object count, followed by one row per important
    /// class of the cache's world. An unknown key gives a single row with Count -1.
    /// </summary>
    private UbiList<ICacheObjectView> GetCachedObjectListImplementation(string key)
    {
      UbiCache cache = GetCache(key);
      UbiList<ICacheObjectView> result = new UbiList<ICacheObjectView>();

      if (cache != null)
      {
        result.Add(new CacheObjectView(null){ Key = "CachedObjectCount", Count = cache.GetCachedObjectsCount() });

        foreach (UbiBaseObject.Factory classMap in cache.World.ImportantClasses)
        {
          result.Add(new CacheObjectView(null) { Key = classMap.Name, Count = cache.GetClassMap(classMap).CachedInstanceCount });
        }
      }
      else
      {
        result.Add(new CacheObjectView(null) { Key = "CachedObjectCount", Count = -1 });
      }

      return result;
    }

    /// <summary>
    /// Binds ApplicationManagerObject to the name "ApplicationManager"; the properties below
    /// re-type the base model's sub-models to the concrete factories.
    /// </summary>
    [Serializable]
    public new sealed class Factory : ApplicationManagerModel
    {
      public Factory(SbfTenantModel model)
        : base(model, typeof(ApplicationManagerObject), "ApplicationManager", "ApplicationManager")
      {
        ConstructorUserCode();
      }

      /// <summary>
      /// The setter is private, so only InitSubFactories assigns it, and the getter's cast relies
      /// on that.
      /// </summary>
      public new SbfHostObject.Factory SbfHostModel
      {
        get { return (SbfHostObject.Factory)base.SbfHostModel; }
        private set { base.SbfHostModel = value; }
      }

      public new SbfEntityObject.Factory SbfEntityModel
      {
        get { return (SbfEntityObject.Factory)base.SbfEntityModel; }
        private set { base.SbfEntityModel = value; }
      }

      public new SbfAffinityObject.Factory SbfAffinityModel
      {
        get { return (SbfAffinityObject.Factory)base.SbfAffinityModel; }
        private set { base.SbfAffinityModel = value; }
      }

      public new SbfTrackingObject.Factory SbfTrackingModel
      {
        get { return (SbfTrackingObject.Factory)base.SbfTrackingModel; }
        private set { base.SbfTrackingModel = value; }
      }

      #region Factory overrides

      /// <summary>
      /// Each sub-factory is built on the same tenant model (WorldObject). Cache views use the
      /// shared CacheObjectView.FACTORY rather than a new one.
      /// </summary>
      protected override void InitSubFactories()
      {
        SbfHostModel = new SbfHostObject.Factory((SbfTenantModel)WorldObject);
        SbfEntityModel = new SbfEntityObject.Factory((SbfTenantModel)WorldObject);
        SbfAffinityModel = new SbfAffinityObject.Factory((SbfTenantModel)WorldObject);
        SbfTrackingModel = new SbfTrackingObject.Factory((SbfTenantModel)WorldObject);
        CacheObjectViewModel = CacheObjectView.FACTORY;
      }

      /// <summary>
      /// The only way to build an ApplicationManagerObject, since its constructor is private.
      /// </summary>
      public override UbiBaseObject NewInstance(UbiMainManager mainManager)
      {
        return new ApplicationManagerObject(this, mainManager);
      }
      #endregion

      #region User code

      private void ConstructorUserCode()
      {

      }

      #endregion
    }


    #region Monitoring Thread
    /// <summary>
    /// Background loop that unregisters caches of the auto-remove world when this host no longer
    /// has a tracking link for the entity of the same name.
    /// </summary>
    private class PurgeCacheMonitoring : UbiThread
    {
      private readonly SbfTenantMainManagerObject _mainMng;
      private readonly string _hostName;

      public PurgeCacheMonitoring(SbfTenantMainManagerObject mainMng, ISbfHost host) : base("PurgeCacheMonitoring")
      {
        this._mainMng = mainMng;
        // Only the name is kept, and the host is read again each loop, so changes to its links are
        // seen.
        this._hostName = host.Name;
      }

      public override void Run()
      {
        while (!IsStopRequested)
        {
          try
          {
            ISbfHost host = _mainMng.ApplicationManager.GetHostByNameIdx(_hostName);

            if (SbfTenantMainManagerObject.CacheService != null)
            {
              if (host != null)
              {
                // Caches are scanned only when there are more of them than tracking links, for
                // example 5 caches against 3 links. The test is repeated after locking the cache
                // service, so two passes do not build the same removal list at once.
                if (SbfTenantMainManagerObject.CacheService.CacheCount > host.TrackingLinks.Count)
                {
                  lock(SbfTenantMainManagerObject.CacheService)
                  {
                    if (SbfTenantMainManagerObject.CacheService.CacheCount > host.TrackingLinks.Count)
                    {
                      List<SbfCacheId> cacheIdsToRemove = new List<SbfCacheId>();

                      foreach (UbiCache cache in SbfTenantMainManagerObject.CacheService.GetAllCaches())
                      {
                        // Only caches whose world name equals the configured AutoRemoveCacheWorld,
                        // ignoring case, are candidates.
                        if (string.Equals(cache.World.Name, SbfTenantConfiguration.AutoRemoveCacheWorld, StringComparison.OrdinalIgnoreCase))
                        {
                          ISbfEntity localEntity = _mainMng.ApplicationManagerObject.GetEntityByName(cache.Name);

                          ISbfTracking tracking = null;

                          if (localEntity != null)
                          {
                            tracking = localEntity.GetFromTrackingLinks(host.InstanceId);
                          }

                          // A cache is dropped when no entity has its name or when that entity has
                          // no link for this host.
                          if (tracking == null)
                          {
                            SbfCacheId sci = new SbfCacheId(cache.World, cache.Name);
                            cacheIdsToRemove.Add(sci);
                          }
                        }
                      }

                      // Removal happens after the scan rather than during it, so the caches being
                      // enumerated do not change while the loop runs.
                      foreach (SbfCacheId sci in cacheIdsToRemove)
                      {
                        // Each cache is removed from both the cache service and the default cache
                        // manager.
                        SbfTenantMainManagerObject.CacheService.UnRegisterCache(sci);
                        UbiCacheManager.Default.Unregister(sci.Name);
                      }
                    }
                  }
                }
              }
            }
          }
          catch (Exception e)
          {
            // An error is logged and the loop goes on; the finally block sleeps on every pass,
            // including after an error.
            UbiLog.Exception(new UbiException(e, "Error on Thread PurgeCacheMonitoring") );
          }
          finally
          {
            //Se met en pause
            Sleep(SbfTenantConfiguration.MonitoringCacheSleep);
          }
        }
      }
    }
    #endregion

    #region HostMonitoring Thread

    /// <summary>
    /// Background loop that mirrors this host's IsUp into the test battery flag and marks every
    /// host up or down from its last heartbeat.
    /// </summary>
    private class HostMonitoring : UbiThread
    {
      private readonly SbfTenantMainManagerObject _mainMng;
      private readonly string _hostName;

      /// <summary>
      /// Last status reported for this thread's own host, seeded from the host at construction, so
      /// the event fires only when the status changes.
      /// </summary>
      private bool _currentHostIsUp;
      private bool _currentHostIsEnabled;

      public HostMonitoring(SbfTenantMainManagerObject mainMng, ISbfHost host) : base("HostMonitoring")
      {
        this._mainMng = mainMng;
        this._hostName = host.Name;

        this._currentHostIsUp = host.IsUp;
        this._currentHostIsEnabled = host.IsEnabled;
      }

      public override void Run()
      {
        while (!IsStopRequested)
        {
          try
          {
            ISbfHost host = _mainMng.ApplicationManager.GetHostByNameIdx(_hostName);

            if (host != null)
            {
              // The stored IsUp of this host decides whether the test battery runs: down turns it
              // off and up turns it back on.
              if (!host.IsUp)
              {
                if (TestBatteryHandler.IsEnable)
                {
                  // Il faut lui dire qu'il doit arreter sa boucle des tests supervision
                  TestBatteryHandler.IsEnable = false;
                }
              }
              else if (!TestBatteryHandler.IsEnable)
              {
                TestBatteryHandler.IsEnable = true;
              }

              UbiList<ISbfHost> hostList = _mainMng.ApplicationManager.GetAllHosts();
              DateTime currentTime = DateTime.UtcNow;
              // Any heartbeat older than now minus LastHeartBeatDuration seconds counts as stale.
              // With a duration of 120 and a UTC time of 10:05:00, the threshold is 10:03:00.
              UbiTimestamp timeStampToCheck = new UbiTimestamp(currentTime.AddSeconds(-SbfTenantConfiguration.LastHeartBeatDuration));

              // Heartbeats come either from the database through the cache, or from the driver in
              // the else branch.
              if (SbfTenantConfiguration.HeartbeatInDatabase)
              {
                // Copies this server's own heartbeat into its host record and commits that before
                // the other hosts are checked.
                DateTime? lastServerHeatBeat = _mainMng.Cache.GetLastServerHeartBeat();
                if (lastServerHeatBeat != null)
                {
                  using (UbiTransactionScope tr = new UbiTransactionScope(_mainMng))
                  {
                    host.LastHeartBeat = new UbiTimestamp(lastServerHeatBeat.Value);
                    tr.Commit();
                  }
                }

                foreach (ISbfHost tHost in hostList)
                {
                  // A stale host is unregistered by name, which also removes its tracking links. A
                  // fresh host that is down is registered again only when AutomaticalyHostUp is
                  // set.
                  if (tHost.LastHeartBeat < timeStampToCheck)
                  {
                    // il y a eu une panne le host est tombé mais on a pas l'information
                    SbfApplicationHelper.Log("HostMonitoring", string.Format("heartbeat too old for host {0} (more than {1} minutes)", tHost.Name, SbfTenantConfiguration.LastHeartBeatDuration));
                    _mainMng.ApplicationManagerObject.UnRegisterHost(tHost.Name);
                  }
                  else
                  {
                    if (SbfTenantConfiguration.AutomaticalyHostUp && !tHost.IsUp)
                    {
                      SbfApplicationHelper.Log("HostMonitoring", "Auto-up host " + tHost.Name);
                      _mainMng.ApplicationManagerObject.RegisterHost(tHost);
                    }
                  }

                  // The event fires only for this thread's own host, only when
                  // RaiseEventHostStatusModified is set, and only when IsUp or IsEnabled differ
                  // from the remembered values.
                  if (SbfTenantConfiguration.RaiseEventHostStatusModified && (tHost.InstanceId == host.InstanceId))
                  {
                    if (tHost.IsUp != _currentHostIsUp || tHost.IsEnabled != _currentHostIsEnabled)
                    {
                      this._currentHostIsUp = tHost.IsUp;
                      this._currentHostIsEnabled = tHost.IsEnabled;
                      _mainMng.ApplicationManagerObject.RaiseEventCurrentHostStatusModified(host);
                    }
                  }
                }
              }
              else
              {
                // Heartbeats here are keyed by ServerId; a host with no entry is unregistered.
                // This branch raises no status event.
                IDictionary<long, DateTime> lastSeen = SbfAppFabricHelper.Driver.GetAllLastHeartbeatUTCDateTime();

                foreach (ISbfHost tHost in hostList)
                {
                  DateTime tDateTime;
                  if (!lastSeen.TryGetValue(tHost.ServerId, out tDateTime))
                  {
                    SbfApplicationHelper.Log("HostMonitoring","no heartbeat for host : " + tHost.Name);
                    _mainMng.ApplicationManagerObject.UnRegisterHost(tHost.Name);
                  }
                  else
                  {
                    UbiTimestamp ts = new UbiTimestamp(tDateTime);
                    if (ts < timeStampToCheck)
                    {
                      SbfApplicationHelper.Log("HostMonitoring", string.Format("heartbeat too old for host {0} (more than {1} minutes)", tHost.Name, SbfTenantConfiguration.LastHeartBeatDuration));
                      _mainMng.ApplicationManagerObject.UnRegisterHost(tHost.Name);
                    }
                    else
                    {
                      if (SbfTenantConfiguration.AutomaticalyHostUp && !tHost.IsUp)
                      {
                        SbfApplicationHelper.Log("HostMonitoring", "Auto-up host " + tHost.Name);
                        _mainMng.ApplicationManagerObject.RegisterHost(tHost);
                      }
                    }
                  }
                }
              }
            }
          }
          catch (Exception e)
          {
            // Errors go both to the application log and to UbiLog, and the loop keeps running.
            SbfApplicationHelper.Log("HostMonitoring-ERROR", e.Message);
            UbiLog.Exception(new UbiException(e, "Error on Thread HostMonitoring") );
          }
          finally
          {
            //Se met en pause
            Sleep(SbfTenantConfiguration.MonitoringHostSleep);
          }
        }
      }
    }
    #endregion user code
  }
}
