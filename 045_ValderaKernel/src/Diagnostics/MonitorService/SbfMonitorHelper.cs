/*
 * Resets or averages every monitor held by the service container. Both methods walk all registered
 * types and keep only those whose immediate base class is SbfAbstractMonitorService, so a class
 * derived one level further is skipped. Each match is resolved from the container, and the
 * matching method is called on it.
 */
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Diagnostics.MonitorService
{
    public class SbfMonitorHelper
    {
        static public void ResetAll()
        {
            var container = SbfServiceContainer.Instance;
            foreach (var serviceType in container.RegisteredTypes)
            {
                if (serviceType.BaseType != typeof(SbfAbstractMonitorService))
                    continue;
                var sbfMonitor = (ISbfMonitor) container.GetService(serviceType);
                sbfMonitor.ResetAllStatisticsItems();
            }
        }

        static public void Average(int numberOfSample)
        {
            var container = SbfServiceContainer.Instance;
            foreach (var serviceType in container.RegisteredTypes)
            {
                if (serviceType.BaseType != typeof(SbfAbstractMonitorService))
                    continue;
                var sbfMonitor = (ISbfMonitor)container.GetService(serviceType);
                sbfMonitor.Average(numberOfSample);
            }
        }
    }
}
