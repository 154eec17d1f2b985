/*
 * Acts as the root main manager of a tenant world, owning one cache manager and one application
 * manager. InitMainManager creates both from the world's models, passing itself in as their main
 * manager, before it runs the base initialisation. ReleaseMemory forwards to both, so it needs
 * InitMainManager to have run first. A static Initialize sets up the process-wide cache provider
 * service under a lock, and LogTenantDbInfo writes out the server, database and cache location
 * tree.
 */
#region Using
using System;
using Sage.Components.Tenant.Model.Cache;
using Sage.Components.Tenant.Model.Application;
using Sage.Components.Tenant.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Services;
using SbfServiceContainer = Valdera.Kernel.Meta.SbfServiceContainer;
using Sage.Components.Tenant.Velnefen.Cache;
using Sage.Components.Tenant.Velnefen.Application;
# endregion

namespace Sage.Components.Tenant.Velnefen.Main
{
  [ Serializable ]
  public sealed class SbfTenantMainManagerObject : SbfBaseMainManager,
    ISbfTenantMainManager
  {
    private CacheManagerObject _cacheManager;
    private ApplicationManagerObject _applicationManager;
    /// <summary>
    /// These static fields are shared by every tenant in the process, not held per instance.
    /// </summary>
    static internal SbfTenantMainManagerObject Instance;
    static internal SbfCacheProviderService CacheService;
    /// <summary>
    /// Guards Initialize so that concurrent callers cannot both create and register a cache
    /// service.
    /// </summary>
    private static readonly object _syncRoot = new object();
   
    #region Creation
    private SbfTenantMainManagerObject( SbfTenantMainManagerObject.Factory factory, UbiMainManager mainManager ) : base( factory, mainManager ) { }
    #endregion

    #region Initialisation, un-initialisation
    public override void InitMainManager()
    {
      // Both managers must exist before base.InitMainManager runs, and they receive this object as
      // their main manager.
      _cacheManager = (CacheManagerObject)World.CacheModel.NewInstance(this);
      _applicationManager = (ApplicationManagerObject)World.ApplicationModel.NewInstance(this);
      ConstructorUserCode();
      base.InitMainManager();
    } 
    #endregion

    #region Manager
    public ICacheManager CacheManager 
    {
        get { return _cacheManager;  } 
    }
    public CacheManagerObject CacheManagerObject
    {
      get { return _cacheManager; } 
    }

    public IApplicationManager ApplicationManager
    {
      get { return _applicationManager; }     
    }
    public ApplicationManagerObject ApplicationManagerObject
    {
      get { return _applicationManager; }
    }
    
    #endregion

    #region Services
    #endregion
    
    #region Accès au monde

    internal new SbfTenantWorld World { get { return (SbfTenantWorld)base.World; } }
    #endregion

    #region Stockage en mémoire
    public override void ReleaseMemory()
    {
      base.ReleaseMemory();

      // Throws NullReferenceException if InitMainManager has not created the managers yet.
      _cacheManager.ReleaseMemory();
      _applicationManager.ReleaseMemory();
    }
    #endregion

    #region UserCode
    private void ConstructorUserCode()
    {
    }
    #endregion

    /// <summary>
    /// Returns at once when Instance is already set. Otherwise it creates the cache service only
    /// when the container's data access layer is Velnefen; for any other layer CacheService stays
    /// null.
    /// </summary>
    public static void Initialize(SbfCacheContainer cacheContainer)
    {
      // Only one time with first Tenant instance...
      lock (_syncRoot)
      {
        // She has yet been initialised (singleton) !
        if (Instance != null)
          return;

        // Storage in database
        if (cacheContainer.DataAccessLayer == UbiBaseObject.LayerEnum.Velnefen)
        {
          // Re-checked inside the lock, so the service is created, initialised and registered at
          // most once.
          if (CacheService == null)
          {
            CacheService = new SbfCacheProviderService();
            // Init runs before AddService, so the service is already initialised when it becomes
            // visible in the container.
            CacheService.Init(cacheContainer);
            SbfServiceContainer.Instance.AddService<ISbfCacheProviderService>(CacheService);
            
          }
        }
      }
    }
    /// <summary>
    /// Writes one header line, then one line per server, then per database location with one tab of
    /// indent, then per cache location with two tabs, so the nesting shows in the log. Requires
    /// InitMainManager to have run, since it goes through CacheManagerObject.
    /// </summary>
    public void LogTenantDbInfo()
    {
      UbiList<ISbfDbServerLocation> listServer = this.CacheManagerObject.GetAllSbfDbServerLocations();

      UbiLog.DataLog(SbfCacheProviderService.TenantLoggerName, "Tenant DB Infos : ", SbfCacheProviderService.TenantLogDomain);
      foreach (ISbfDbServerLocation tdi in listServer)
      {
        UbiLog.DataLog(SbfCacheProviderService.TenantLoggerName, string.Format("ServerLocatioInfo, ServerName={0}, Stype={1}, Ratio={2}, TSize={3}, Enable={4}",
                        tdi.ServerName, tdi.ServerType, tdi.Ratio, tdi.TotalSize, tdi.Enabled), SbfCacheProviderService.TenantLogDomain);

        foreach (ISbfDbLocation li in tdi.DbLocations)
        {
          UbiLog.DataLog(SbfCacheProviderService.TenantLoggerName, string.Format("\tDbLocationInfo, BaseName={0}, WorldNames={1}, Enabled={2}, TotalSize={3}, IncrSize={4}, Ratio={5}, MultiCache={6}",
                            li.BaseName, li.WorldNames, li.Enabled, li.TotalSize, li.IncrSize, li.Ratio, li.MultiCache), SbfCacheProviderService.TenantLogDomain);
          foreach (ISbfDbCacheLocation ci in li.CacheLocations)
          {
            UbiLog.DataLog(SbfCacheProviderService.TenantLoggerName, "\t\tCacheLocationInfo, CacheName=" + ci.CacheName +  ", DbName=" + ci.DbName
                           + ", SchemaName=" + ci.SchemaName + ", WorldName=" + ci.WorldName + ", WorldVersion=" + ci.WorldVersion, SbfCacheProviderService.TenantLogDomain);

          }
        }

      }
      
    }

    #region Factory.
    [ Serializable ]
    public sealed new class Factory : SbfTenantMainManagerModel
    {
      public Factory( SbfTenantModel model ) : base( model, typeof( SbfTenantMainManagerObject ), "ISbfTenantMainManager" ) 
      {
        SetIsRoot();
        ConstructorUserCode();
      }

      /// <summary>
      /// The only construction path, because the constructor is private.
      /// </summary>
      public override UbiBaseObject NewInstance( UbiMainManager mainManager )
      {
        return new SbfTenantMainManagerObject( this, mainManager );
      }

      #region UserCode
      private void ConstructorUserCode()
      {
      }
      #endregion
    }
    #endregion
  }
}
