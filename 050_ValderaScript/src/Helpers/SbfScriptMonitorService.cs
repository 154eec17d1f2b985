/*
 * Provides a monitoring service named Script with one statistics item, Compile. A configuration
 * flag that is read once switches it on or off.
 */
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Diagnostics.MonitorService;
using Valdera.Kernel.Meta;

namespace Valdera.Script.Helpers
{
    public sealed class SbfScriptMonitorService : SbfAbstractMonitorService
    {
        internal SbfScriptMonitorService() : base("Script")
        {
            RegisterStatisticsItem(Compile = new SbfStatisticsItem("Compile"));
        }

        static SbfScriptMonitorService()
        {
            // The flag defaults to false, so monitoring stays off unless the
            // Monitor.SbfScriptMonitorService setting turns it on; IsEnabled returns this value.
            _monitorScript = SctConfiguration.GetBooleanValue("Monitor.SbfScriptMonitorService", false);

            Instance = SbfServiceContainer.Instance.GetService<SbfScriptMonitorService>();
        }

        public SbfStatisticsItem Compile { get; }

        public static SbfScriptMonitorService Instance { get; private set; }

        private static readonly bool _monitorScript;
        protected override bool IsEnabled { get { return _monitorScript; } }
    }
}
