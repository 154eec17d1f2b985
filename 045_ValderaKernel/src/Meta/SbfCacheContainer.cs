using System;
using System.Collections.Generic;
using Sage.Common.Tools.Services;
using Valdera.Kernel.Proxy;
using Valdera.Kernel.Services;
using Valdera.Kernel.Sql;
using Valdera.Proxy.Main;

namespace Valdera.Kernel.Meta
{
  /// <summary>
  /// The container of the caches of a process: its service container, the default cache name,
  /// the data layer initialization event, and the services that keep the relays and main
  /// managers.
  /// </summary>
  public abstract class SbfCacheContainer
  {
    public const string DEFAULT_CACHENAME = "Default";

    /// <summary>
    /// The dialect of the container's database, by default or by name.
    /// </summary>
    public abstract SbfSqlDialect GetDialect();

    public abstract SbfSqlDialect GetDialect(string dialectName);

    /// <summary>
    /// The world whose objects this container keeps.
    /// </summary>
    public abstract UbiBaseWorld GetWorld();

    /// <summary>
    /// Builds the cache and the main manager of the container's world and registers the manager.
    /// </summary>
    protected abstract void InitVelnefenDataLayer(ISbfMainManagerProviderService mainManagerProviderService);

    /// <summary>
    /// True when the tenant placement tables have a cache of their own.
    /// </summary>
    public bool TenantIndependantCache { get; protected set; }

    /// <summary>
    /// Where the container keeps its objects: the configured layer unless the container sets its own.
    /// </summary>
    public UbiBaseObject.LayerEnum DataAccessLayer { get; protected set; } = SbfCacheConfigContainer.DataAccessLayer;

    /// <summary>
    /// The main manager built by the data layer initialization.
    /// </summary>
    public SbfBaseMainManager BaseMainManager { get; protected set; }

    /// <summary>
    /// The connection to the configured database through the container's dialect.
    /// </summary>
    public SbfSqlConnectionInfo BuildConnectionInfo()
    {
      SbfSqlDialect dialect = GetDialect();
      return new SbfSqlConnectionInfo(dialect, dialect.Url, dialect.Login, dialect.Password, dialect.SchemaName, "");
    }

    /// <summary>
    /// Initializes the data layer, then raises DataLayerInit.
    /// </summary>
    public void InitDataLayer()
    {
      InitVelnefenDataLayer(SbfServiceContainer.Instance.GetService<ISbfMainManagerProviderService>());
      DataLayerInit?.Invoke(this, Valdera.Kernel.Core.SbfGuidFactory.NewGuid());
    }

    public delegate void DataLayerInitDelegate(SbfCacheContainer container, Guid id);

    /// <summary>
    /// Raised when a container initializes its data layer.
    /// </summary>
    public static event DataLayerInitDelegate DataLayerInit;

    public static ISctServiceContainer ServiceContainer => SbfServiceContainer.Instance;

    /// <summary>
    /// The dialect registered under that name.
    /// </summary>
    public static SbfSqlDialect GetDefaultDialect(string dialectName)
    {
      return SbfSqlDialect.LookupByName(dialectName);
    }

    /// <summary>
    /// Keeps the relays, one per type.
    /// </summary>
    public class RelayProviderService : ISbfRelayProviderService
    {
      private readonly List<SbfRelay> _relays = new List<SbfRelay>();

      public void RegisterRelay(SbfRelay relay)
      {
        lock (_relays)
          _relays.Add(relay);
      }

      public RelayType GetRelay<RelayType>() where RelayType : SbfRelay
      {
        lock (_relays)
        {
          foreach (SbfRelay relay in _relays)
            if (relay.GetType() == typeof(RelayType))
              return (RelayType)relay;
        }
        return null;
      }
    }

    /// <summary>
    /// Keeps the main managers; a manager owns an instance when both work on the same cache (or
    /// relay).
    /// </summary>
    public class MainManagerProviderService : ISbfMainManagerProviderService
    {
      private readonly List<SbfBaseMainManager> _mainManagers = new List<SbfBaseMainManager>();

      public void RegisterMainManager(SbfBaseMainManager mainManager)
      {
        lock (_mainManagers)
        {
          if (!_mainManagers.Contains(mainManager))
            _mainManagers.Add(mainManager);
        }
      }

      public void UnRegisterMainManager(SbfBaseMainManager mainManager)
      {
        lock (_mainManagers)
          _mainManagers.Remove(mainManager);
      }

      public void ClearRegisteredMainManagers()
      {
        lock (_mainManagers)
          _mainManagers.Clear();
      }

      public void Reset()
      {
        ClearRegisteredMainManagers();
      }

      public MainManagerType GetMainManager<MainManagerType>(UbiBaseObject instance) where MainManagerType : UbiMainManager
      {
        return (MainManagerType)GetMainManager(typeof(MainManagerType), instance);
      }

      public UbiMainManager GetMainManager(Type mainMngType, UbiBaseObject instance)
      {
        // The instance's own context gives its main manager (its MainManager property may ask
        // this service); the type asked may be an interface of the manager.
        SbfBaseMainManager owner = instance as SbfBaseMainManager ?? instance?.Context.DefaultMainManager as SbfBaseMainManager;
        if (owner != null && mainMngType.IsInstanceOfType(owner))
          return owner;
        lock (_mainManagers)
        {
          foreach (SbfBaseMainManager mainManager in _mainManagers)
          {
            if (mainMngType.IsInstanceOfType(mainManager)
                && (owner == null || mainManager.DomainDescriptorManager == owner.DomainDescriptorManager))
              return mainManager;
          }
        }
        return null;
      }

      public bool IsRegistered<MainManagerType>() where MainManagerType : UbiMainManager
      {
        lock (_mainManagers)
        {
          foreach (SbfBaseMainManager mainManager in _mainManagers)
            if (mainManager is MainManagerType)
              return true;
        }
        return false;
      }
    }
  }
}
