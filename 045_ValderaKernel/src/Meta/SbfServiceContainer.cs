using Sage.Common.Tools.Configuration;
using Sage.Common.Tools.Log;
using Sage.Common.Tools.Plugins;
using Sage.Common.Tools.Services;
using System.Collections.Generic;
using System.Data.Common;
using System.Runtime.CompilerServices;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Core.MonitorService;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Meta.AppFabric.MonitorService;
using Valdera.Kernel.Proxy;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Services;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Sql.MonitorService;
using Valdera.Kernel.VFile;

namespace Valdera.Kernel.Meta
{
  /// <summary>
  /// Implements a static service container dedicated to main managers.
  /// </summary>
  public abstract class SbfServiceContainer
  {
    private static ISctServiceContainer _serviceContainer = null;

    /// <summary>
    /// Initializes the dedicated service container to main managers.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public static void InitSbfServiceContainer()
    {
      // The check and the assignment below run under the same lock as Instance, so only one
      // container is built and it is handed out only once fully registered.
      if (_serviceContainer != null)
        return; // the container is already set

      // Make sure that the generic SctServiceContainer has not initialized the configuration service
      if (SctServiceContainer.Instance.HasService<ISctConfigurationService>())
      {
        // The configuration service must come from this container only; a second one already
        // present in the generic container is treated as a fatal setup error.
        ISctConfigurationService service = (SctServiceContainer.Instance.GetService <ISctConfigurationService>());
        if (service != null)
          throw new UbiException("SERVICE_CONTAINER : A configuration service was already declared (type = " + service.GetType().FullName + ")");
      }

      // Each creator below runs only when its service is first requested, so registering services
      // has no start-up cost.
      _serviceContainer = new SctServiceContainer("CacheContainer");

      // Register all the declared resource managers
      _serviceContainer.RegisterWellKnownService<ISbfVFileManagerService>(
        new WellKnownServiceCreator(delegate { return new SbfVFileManager(); }));

      // Register well known services
      _serviceContainer.RegisterWellKnownService<ISctConfigurationService>(
        new WellKnownServiceCreator(delegate { return new UbiConfiguration(); }));

      _serviceContainer.RegisterWellKnownService<ISctLogService>(
        new WellKnownServiceCreator(delegate { return new SbfLogService(); }));

      _serviceContainer.RegisterWellKnownService<ISbfRelayProviderService>(
        new WellKnownServiceCreator(delegate { return new SbfCacheContainer.RelayProviderService(); }));

      _serviceContainer.RegisterWellKnownService<ISbfMainManagerProviderService>(
        new WellKnownServiceCreator(delegate { return new SbfCacheContainer.MainManagerProviderService(); }));

      _serviceContainer.RegisterWellKnownService<SbfSqlMonitorService>(
        new WellKnownServiceCreator(delegate { return new SbfSqlMonitorService(); }));

      _serviceContainer.RegisterWellKnownService<SbfCacheMonitorService>(
        new WellKnownServiceCreator(delegate { return new SbfCacheMonitorService(); }));

      _serviceContainer.RegisterWellKnownService<ISbfAppFabricMonitorService>(
        new WellKnownServiceCreator(delegate { return new SbfAppFabricMonitorService(); }));

      _serviceContainer.RegisterWellKnownService<SbfLockerMonitorService>(
        new WellKnownServiceCreator(delegate { return new SbfLockerMonitorService(); }));

      _serviceContainer.RegisterWellKnownService<SbfUserMonitorService>(
        new WellKnownServiceCreator(delegate { return new SbfUserMonitorService(); }));
      
      // Resolving this service loads plugins from disk, so the assembly resolver is registered
      // first to let their dependencies resolve.
      _serviceContainer.RegisterWellKnownService<ISbfAzureProviderService>(
        new WellKnownServiceCreator(delegate {
          UbiAssemblyResolver.Register();
          List<ISbfAzureProviderService> allPlugins = SctPluginsHelper.Load<ISbfAzureProviderService>(typeof(SbfAzureAssemblyProviderAttribute));
          // Only the first plugin found is used; with none found the service resolves to null and
          // callers must handle that.
          if (allPlugins.Count > 0)
            return allPlugins[ 0 ];
          return null;
        }));      
    }

    /// <summary>
    /// Returns the dedicated service container to main managers.
    /// </summary>
    public static ISctServiceContainer Instance
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get
      {
        // Getting the instance builds the container on first use, so callers never need to call
        // InitSbfServiceContainer themselves.
        if (_serviceContainer == null)
          InitSbfServiceContainer();
        return _serviceContainer;
      }
    }
  }
}
