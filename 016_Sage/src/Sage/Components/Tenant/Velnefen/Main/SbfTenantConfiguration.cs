/*
 * Tenant settings are read once from SctConfiguration when the class is first used, with a key and
 * default for each field. All fields except ProxyPort are readonly, so later configuration changes
 * have no effect in a running process. ProxyPort is the one writable value, set through
 * SbfApplicationHelper.SetProxyPort.
 */
using System;
using Sage.Common.Tools.Configuration;
using System.Security;
using Sage.Common.Tools.Base;

namespace Sage.Components.Tenant.Velnefen.Main
{
    internal static class SbfTenantConfiguration
    {
        internal static readonly bool RaiseEventHostStatusModified = SctConfiguration.GetBooleanValue("Tenant.Cache.RaiseEventHostStatusModified", false);
        internal static readonly string AutoRemoveCacheWorld = SctConfiguration.GetStringValue("Tenant.AutoRemoveCache", "");
        /// <summary>
        /// Defaults are written as products: 5 * 1000 = 5000 here and 60 * 1000 = 60000 on the next
        /// line.
        /// </summary>
        internal static readonly int MonitoringHostSleep = SctConfiguration.GetIntValue("Tenant.MonitoringHostSleep", 5 * 1000); // delai d'actualisation de la date dernier accès, 5 par deéfault
        internal static readonly int MonitoringCacheSleep = SctConfiguration.GetIntValue("Tenant.MonitoringCacheSleep", 60 * 1000); // delai des "check up" d'existance de host, 60 par défaut
        internal static readonly int LastHeartBeatDuration = SctConfiguration.GetIntValue("Tenant.LastHeartBeatDuration", 60 * 3); // délai au bout duquel un host déclaré non nul est réaffecté comme mort par un serveur (en seconde), 180 par défaut
        /// <summary>
        /// Null by default, which turns off the cookie domain rewriting in
        /// SbfHttpApplicationFilter.
        /// </summary>
        internal static readonly string DnsDomain = SctConfiguration.GetStringValue("Tenant.DnsDomain", null); // nom du dns pour gérer les affinités de sessions

        internal static readonly string DatabaseDialect = SctConfiguration.GetStringValue("Tenant.DatabaseDialect", "<missing>");
        internal static readonly string DatabaseUrl = SctConfiguration.GetStringValue("Tenant.DatabaseUrl", "<missing>");
        internal static readonly string DatabaseLogin = SctConfiguration.GetStringValue("Tenant.DatabaseLogin", "<missing>");
        /// <summary>
        /// Stored as a SecureString; the plain string from configuration is not kept in a field.
        /// </summary>
        internal static readonly SecureString DatabasePassword = SctConfiguration.GetStringValue("Tenant.DatabasePassword", "").ConvertToSecureString();
        internal static readonly string DatabaseSchema = SctConfiguration.GetStringValue("Tenant.DatabaseSchema", null);

        internal static readonly bool CacheProviderMonitoringEnabled = SctConfiguration.GetBooleanValue("Tenant.Cache.MonitoringEnabled", false);
        /// <summary>
        /// The default window of 23 to 5 crosses midnight, so the minimum hour is larger than the
        /// maximum.
        /// </summary>
        internal static readonly int CacheProviderExecMoveMinHour = SctConfiguration.GetIntValue("Tenant.Cache.ExecMoveMinHour", 23);
        internal static readonly int CacheProviderExecMoveMaxHour = SctConfiguration.GetIntValue("Tenant.Cache.ExecMoveMaxHour", 5);
        internal static readonly int CacheProviderMonitoringSleepDuration = SctConfiguration.GetIntValue("Tenant.Cache.MonitoringSleepDuration", 2);
        internal static readonly bool CacheProviderReuseExistingDbStrategy = SctConfiguration.GetBooleanValue("Tenant.Cache.ReuseExistingDbStrategy", false);
        internal static readonly bool CacheProviderCompleteDbStrategy = SctConfiguration.GetBooleanValue("Tenant.Cache.CompleteDbStrategy", true);

        /// <summary>
        /// Fixed in code, not read from configuration.
        /// </summary>
        internal static readonly int CacheProviderDefaultRatio = 98; // pourcentage du free space qui déclenche le switch de cache
        /// <summary>
        /// At 10,000,000 ticks per second, 180,000,000,000 ticks is 18,000 seconds, or five hours.
        /// </summary>
        internal static readonly long CacheProviderRefreshSpaceInfosTicks = 180000000000L; // délai de rafraichissemant des infos de cache (en ticks) pour le switch de cache

        internal static readonly bool LogAdditionnalDiagnostics = SctConfiguration.GetBooleanValue("Tenant.LogAdditionnalDiagnostics", true);

        internal static readonly string ServeurLocationConfigurationFile = SctConfiguration.GetStringValue("Tenant.SeveurLocationConfigurationFile", "ServerLocations.config");


        /// <summary>
        /// The default -1 leaves the _fw redirect loop check in SbfHttpApplicationFilter off, since
        /// that check runs only for values above 0.
        /// </summary>
        internal static readonly int ServerDigitForRedirectChecking = SctConfiguration.GetIntValue("Tenant.ServerNumberForRedirectChecking", -1);
        /// <summary>
        /// Split on ';'. An empty setting yields one empty fragment, and since every path contains
        /// the empty string, affinity would then be skipped for all requests.
        /// </summary>
        internal static readonly string[] AffinityIgnoreFragmentUrls = SctConfiguration.GetStringValue("Tenant.AffinityIgnoreFragmentUrls", @"status.ashx").Split(';');

        internal static readonly bool AutomaticalyHostUp = SctConfiguration.GetBooleanValue("Tenant.AutomaticalyHostUp", false);

        internal static readonly bool HeartbeatInDatabase = SctConfiguration.GetBooleanValue("Tenant.HeartbeatInDatabase", true);
        /// <summary>
        /// Mutable static with default 8102, written by SbfApplicationHelper.SetProxyPort.
        /// </summary>
        internal static int ProxyPort = 8102;
    }
}
