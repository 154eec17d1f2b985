/*
 * Holds the kernel's process-wide settings as static fields that other code reads directly, each
 * starting with a compiled-in default. InitConfig overwrites almost all of them from
 * SctConfiguration, usually passing the same default, so a missing key gives the same value as
 * before the call. Some values are derived after their source is read, such as MinInterval from
 * MinIntervalInMillis and the server id from the machine name. CacheContainerTypeName is read only
 * once, when the type is first initialized, and InitConfig never refreshes it.
 */
using System.Text;
using Valdera.Kernel.DateTime;

namespace Valdera.Kernel.Core
{
    public class SbfCoreConfigContainer : UbiConfiguration.AbstractConfigContainer
    {
        /// <summary>
        /// These initial values apply until InitConfig runs; most repeat the default InitConfig
        /// passes for the same key, e.g. "Log4Net.config" here and 1000 for MinIntervalInMillis.
        /// </summary>
        public static string Log4NetConfigurationFile = "Log4Net.config";
        public static SbfExecutionEnvironement.Mode Environement = SbfExecutionEnvironement.Mode.Development;
        internal static SbfGuidFactory.AlgorithmEnum GuidAlgorithm = SbfGuidFactory.AlgorithmEnum.Sequential;
        internal static bool VerifyCollections;
        /// <summary>
        /// Raw millisecond value; MinInterval holds the same amount as a UbiDuration and is rebuilt
        /// only in InitConfig, so assigning this field alone leaves MinInterval unchanged.
        /// </summary>
        internal static int MinIntervalInMillis = 1000;
        public static bool ApplyDecimalScale = true;
        internal static bool ConvertToDecimalWithCultureEnabled;
        internal static bool LogLocks;

        internal static bool CheckLockLevels;
        public static int LockTryEnterMilliSeconds;
        internal static bool LogLocksStacktrace;
        internal static UbiDuration MinInterval;
        internal static UbiDuration BlackListDuration;
        internal static bool BoxGuids;

        public static bool DoSiteInitialization = true;
        internal static int GuidsInternedCount = 1000;
        /// <summary>
        /// Stays -1 until InitConfig runs; afterwards it is either the configured cluster server id
        /// or a value from 0 to 63 computed from the machine name.
        /// </summary>
        public static long ServerId = -1;
        public static bool UseLog4Net;
        /// <summary>
        /// UTF-8 only until InitConfig runs; InitConfig replaces it with the configured encoding
        /// name and falls back to Encoding.Default, not UTF-8.
        /// </summary>
        public static Encoding LogEncoding = Encoding.UTF8;
        internal static string ActiveLoggersAsString;

        public static string DistributedCache = "DistributedCache";
        /// <summary>
        /// Static initializers run in textual order, so this instance is built after the fields
        /// above get their defaults but before the fields declared below are initialized.
        /// </summary>
        private static SbfCoreConfigContainer _configContainer = new SbfCoreConfigContainer();

        internal static bool LoggerFixVolatileData;
        internal static bool ForceCmpUpper;
        internal static bool ForceCmpRaw;
        internal static string PluginsFolder;
        internal static bool AssemblyResolverLogEnabled;
        public static bool BulkDeleteEnabled;
        internal static bool LogSbfLockerTimeEnabled;
        internal static bool LogProductLockTimeEnabled;
        internal static int LogLockerTimeThresholdInMilliSecond;
        internal static bool LogLockerTimeStackTraceEnabled;
        internal static int LogLockerTimeReminderInMilliSecond;

        /// <summary>
        /// Readonly and read with a null default during type initialization, so later configuration
        /// changes and InitConfig calls never update it.
        /// </summary>
        public static readonly string CacheContainerTypeName =
            Sage.Common.Tools.Configuration.SctConfiguration.GetStringValue(
                "Ubiquis.Webtop.IsAliveManagement.CacheContainerTypeName", null);

        protected override void InitConfig()
        {
            VerifyCollections =
                Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(UbiConfigurationKeys.ThreadingVerifyCollections);
            Log4NetConfigurationFile =
                Sage.Common.Tools.Configuration.SctConfiguration.GetStringValue(UbiConfigurationKeys.Log4NetConfigurationFile, "Log4Net.config");
            Environement =
                Sage.Common.Tools.Configuration.SctConfiguration.GetEnumValue("ExecutionEnvironement.Mode",
                                                                              SbfExecutionEnvironement.Mode.Development);
            GuidAlgorithm =
                Sage.Common.Tools.Configuration.SctConfiguration.GetEnumValue(UbiConfigurationKeys.GuidsAlgorithm,
                                                                              SbfGuidFactory.AlgorithmEnum.Sequential);
            LogLocks =
                Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(UbiConfigurationKeys.LocksLog);
            // Without an explicit setting, lock-level checking follows UbiCore.IsDebug.
            CheckLockLevels =
                Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(UbiConfigurationKeys.CheckLockLevels, UbiCore.IsDebug);
            LogLocksStacktrace =
                Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(UbiConfigurationKeys.LocksLogStackTrace);

            // Must be read before MinInterval is built on the next line; a setting of 250 gives a
            // 250 ms UbiDuration.
            MinIntervalInMillis = Sage.Common.Tools.Configuration.SctConfiguration.GetIntValue(UbiConfigurationKeys.MinIntervalInMillis, 1000);
            MinInterval = new UbiDuration(MinIntervalInMillis, UbiDuration.UnitEnum.Millisecond);
            ApplyDecimalScale =
                Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(UbiConfigurationKeys.DecimalApplyDecimalScale,
                                                                              true);
            DoSiteInitialization = Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(
                UbiConfigurationKeys.EnvironmentDoSiteInitialization, true);
            // Configured in whole seconds; 10 seconds when unset.
            BlackListDuration =
                new UbiDuration(Sage.Common.Tools.Configuration.SctConfiguration.GetIntValue(UbiConfigurationKeys.BlackListDuration, 10),
                                UbiDuration.UnitEnum.Second);
            BoxGuids =
                Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(UbiConfigurationKeys.GuidsBoxingActivate);
            GuidsInternedCount =
                Sage.Common.Tools.Configuration.SctConfiguration.GetIntValue(UbiConfigurationKeys.GuidsBoxingInternedCount,
                                                                          1000);
            // ComputeDefaultServerId runs on every call, because the argument is evaluated before
            // GetLongValue looks for a configured value.
            ServerId = Sage.Common.Tools.Configuration.SctConfiguration.GetLongValue(UbiConfigurationKeys.ClusterServerId,
                                                                               ComputeDefaultServerId());
            UseLog4Net = Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(UbiConfigurationKeys.LoggingUseLog4Net);
            // Encoding.GetEncoding throws for a name it does not know, so a bad value ends
            // InitConfig here and the assignments after this line do not happen.
            LogEncoding = Encoding.GetEncoding(Sage.Common.Tools.Configuration.SctConfiguration.GetStringValue(UbiConfigurationKeys.LoggingLogEncoding,
                                                                              Encoding.Default.
                                                                                  HeaderName));
            ActiveLoggersAsString =
                Sage.Common.Tools.Configuration.SctConfiguration.GetStringValue(UbiConfigurationKeys.LoggingActiveLoggers);
            DistributedCache =
                Sage.Common.Tools.Configuration.SctConfiguration.GetStringValue(UbiConfigurationKeys.DistributedCache_LoggerName,
                                                                             "DistributedCache");

            LoggerFixVolatileData =
                Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(UbiConfigurationKeys.LoggerFixVolatileData);
            ForceCmpUpper =
                Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(UbiConfigurationKeys.StringForceCmpUpper);
            ForceCmpRaw =
                Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(UbiConfigurationKeys.StringForceCmpRaw);

            PluginsFolder =
                Sage.Common.Tools.Configuration.SctConfiguration.GetStringValue(Sage.Common.Tools.Configuration.SctConfigurationKeys.PluginsFolder);
            AssemblyResolverLogEnabled =
                Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(
                    Sage.Common.Tools.Configuration.SctConfigurationKeys.AssemblyResolverLogEnabled);

            ConvertToDecimalWithCultureEnabled =
                Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(
                    Sage.Common.Tools.Configuration.SctConfigurationKeys.ConvertToDecimalWithCultureEnabled);
            BulkDeleteEnabled =
                Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(
                    UbiConfigurationKeys.BulkDeleteEnabled);

            LogSbfLockerTimeEnabled =
                Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(
                    UbiConfigurationKeys.LogSbfLockerTimeEnabled);
            LogProductLockTimeEnabled =
                Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(
                    UbiConfigurationKeys.LogProductLockTimeEnabled);
            // The threshold defaults to 5000 ms, and the reminder below defaults to 600000 ms,
            // which is ten minutes.
            LogLockerTimeThresholdInMilliSecond =
                Sage.Common.Tools.Configuration.SctConfiguration.GetIntValue(
                    UbiConfigurationKeys.LogLockerTimeThresholdInMilliSecond, 5000);
            LogLockerTimeStackTraceEnabled =
                Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue(
                    UbiConfigurationKeys.LogLockerTimeStackTraceEnabled);
            LogLockerTimeReminderInMilliSecond =
                Sage.Common.Tools.Configuration.SctConfiguration.GetIntValue(
                    UbiConfigurationKeys.LogLockerTimeReminderInMilliSecond, 600000);
        }

        /// <summary>
        /// Adds the UTF-16 code of every character of the machine name and keeps the remainder
        /// modulo 64, giving 0 to 63; e.g. "AB" gives 65 + 66 = 131, and 131 % 64 = 3. Machines
        /// whose sums share a remainder get the same id.
        /// </summary>
        private static long ComputeDefaultServerId()
        {
            long result = 0;
            string machineName = System.Environment.MachineName;
            foreach (char c in machineName)
            {
                result += c;
            }
            return result % 64;
        }
    }
}
