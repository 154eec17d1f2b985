/*
 * Holds diagnostics settings as static fields that start with hard-coded defaults and are
 * overwritten from configuration when InitConfig runs. Each read passes the same default as the
 * field initializer, so a key that is absent leaves the field at its declared value. Other
 * diagnostics code reads the fields directly, so any value read before InitConfig runs is the
 * initializer default.
 */
using static Valdera.Kernel.Core.UbiConfiguration;
using Valdera.Kernel.Core;
using Sage.Common.Tools.Configuration;

namespace Valdera.Kernel.Diagnostics
{
    public class SbfDiagnosticsConfigContainer : AbstractConfigContainer
	{
        /// <summary>
        /// Single shared instance, created when the type is first initialized.
        /// </summary>
        private static SbfDiagnosticsConfigContainer _configContainer = new SbfDiagnosticsConfigContainer();


        internal static bool ShowMemory = false;
        public static bool TryMinimize = true;
        internal static string PerfCounterSuffix = null;
        internal static bool RebuildCounter = false;
        internal static bool ResetCounter = false;
        internal static string InstanceFilter = null;

        public static int MinimunGCDelayInMinutes = 1;
        public static int MaxDays = 35;

        internal static bool MemoryReport = false;
        public static bool EnableMonitoring = false;
        internal static string CountersDomain = null;

        /// <summary>
        /// ShowMemory and MaxDays are read under literal key strings. The other settings use
        /// UbiConfigurationKeys constants, so renaming a key needs a change in both places.
        /// </summary>
        protected override void InitConfig()
		{
			ShowMemory   =	SctConfiguration.GetBooleanValue ("ShowMemory", false);
			PerfCounterSuffix   =	SctConfiguration.GetStringValue(UbiConfigurationKeys.PerfCounterSuffix, null);
			RebuildCounter = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.PerfCounterRebuild, false);
			ResetCounter = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.PerfCounterReset, false);
			InstanceFilter = SctConfiguration.GetStringValue(UbiConfigurationKeys.PerfCounterInstanceFilter, null);
            TryMinimize = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.MemoryTryMinimize, true);
            MemoryReport = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.MemoryReport, false);
            MinimunGCDelayInMinutes = SctConfiguration.GetIntValue(UbiConfigurationKeys.MinimunGCDelayInMinutes, 1);
            EnableMonitoring = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.MonitorEnableMonitoring, false);
            MaxDays = SctConfiguration.GetIntValue("Ubiquis.Kernel.Globalization.IsoCountry.Duration", 35);
            CountersDomain = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheCountersDomains, null);
        }
    }
}
