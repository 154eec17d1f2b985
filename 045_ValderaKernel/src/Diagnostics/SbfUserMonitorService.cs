/*
 * Monitor service named "User" that is always enabled and registers one statistics item,
 * WholeDuration.
 */
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Diagnostics
{
    public sealed class SbfUserMonitorService : Valdera.Kernel.Diagnostics.MonitorService.SbfAbstractMonitorService
    {
        static SbfUserMonitorService()
        {
            // Instance is whatever the service container returns, set once when the type is
            // initialized.
            Instance = SbfServiceContainer.Instance.GetService<SbfUserMonitorService>();
        }

        internal SbfUserMonitorService()
            : base("User")
        {
            // The item is named "WholeDuration" through nameof and is registered so the base
            // service tracks it.
            WholeDuration = new MonitorService.SbfStatisticsItem($"{nameof(WholeDuration)}");
            RegisterStatisticsItem(WholeDuration);
        }

        public static SbfUserMonitorService Instance { get; }
        protected override bool IsEnabled => true;

        public MonitorService.SbfStatisticsItem WholeDuration { get; private set; }
    }
}
