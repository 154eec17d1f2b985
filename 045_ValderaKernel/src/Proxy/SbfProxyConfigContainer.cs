/*
 * Holds the proxy settings as static fields with built-in defaults, which InitConfig overwrites
 * from configuration. Each read passes the field's initial value as its fallback. Other code reads
 * these fields directly. The multicast group, port, filter and TSE flag are used by
 * SbfMulticastHelper to build its sender, receiver and message filter. The private static instance
 * is created the first time the class is used.
 */
using Valdera.Kernel.Core;
using Sage.Common.Tools.Configuration;

namespace Valdera.Kernel.Proxy
{
    /// <summary>
    /// The Class SbfProxyConfigContainer.
    /// Singleton specialized in handling of multicast and the reading of registry keys.
    /// </summary>
    public class SbfProxyConfigContainer : UbiConfiguration.AbstractConfigContainer
    {
        /// <summary>
        /// The window size
        /// </summary>
        public static int WindowSize = 100; 

        /// <summary>
        /// The preload Of Query Relay properties segment size
        /// </summary>
        public static int RelayAutoPreloadPropertiesSegmentSize = 1000;

        /// <summary>
        /// The preload Of Query Relay properties treshold
        /// </summary>
        public static int RelayAutoPreloadPropertiesThreshold = 10;

        /// <summary>
        /// Enables the statement Relay auto preload of simple properties.
        /// </summary>
       public static bool RelayAutoPreloadPropertiesEnabled = false;

        /// <summary>
        /// Use remote sessions
        /// If proxy does not have to be in touch with remote sessions
        /// </summary>
        internal static bool UseRemoteSessions = true;

        /// <summary>
        /// Gets or sets the value by which to multiply ShutDownTimeout to get the timeout for how long to wait for a connection to go away.
        /// </summary>
        /// <value>The tick factor.</value>
        internal static int TickFactor = 3;

        /// <summary>
        /// Gets or sets the refresh interval in milliseconds.
        /// </summary>
        /// <value>The refresh millis.</value>
        internal static int RefreshMillis = 2000;

        /// <summary>
        /// Monitor egines performances on client side
        /// </summary>
        internal static bool MonitorClientPerformances = false;

        /// <summary>
        /// Multicast multicast listening group
        /// </summary>
        internal static string MulticastListeningGroup = "224.100.0.1";

        /// <summary>
        /// Multicast multicast filter
        /// </summary>
        internal static string MulticastFilter = "Default";

        /// <summary>
        /// Multicast Tse filter
        /// </summary>
        internal static bool TseFilter = true;

        /// <summary>
        /// Multicast multicast listening port
        /// </summary>
        internal static int MulticastListeningPort = 9050;

     

       /// <summary>
        /// Publish Callback
        /// </summary>
        public static bool PublishCallback = false;

        /// <summary>
        /// Use remote observers
        /// </summary>
        public static bool UseObservers = false;

        /// <summary>
        /// Initialisation of the singleton
        /// </summary>
        private static SbfProxyConfigContainer _configContainer = new SbfProxyConfigContainer();


        /// <summary>
        /// Reads the proxy configuration values.
        /// </summary>
        protected override void InitConfig()
        {
            // Every fallback here repeats the field's initializer, so changing a default means
            // editing both the declaration and this call, or the two will disagree.
            WindowSize = SctConfiguration.GetIntValue(UbiConfigurationKeys.ProxyWindowSize, 100);
            // The segment size and threshold are read whether or not the preload flag below is
            // enabled.
            RelayAutoPreloadPropertiesSegmentSize =
                SctConfiguration.GetIntValue(
                    UbiConfigurationKeys.RelayAutoPreloadPropertiesSegmentSize,
                    1000);
            RelayAutoPreloadPropertiesThreshold =
                SctConfiguration.GetIntValue(
                    UbiConfigurationKeys.RelayAutoPreloadPropertiesThreshold,
                    10);

            RelayAutoPreloadPropertiesEnabled =
                SctConfiguration.GetBooleanValue(UbiConfigurationKeys.RelayAutoPreloadPropertiesEnabled, false);

            MonitorClientPerformances =
         SctConfiguration.GetBooleanValue(UbiConfigurationKeys.ProxyMonitorPerformancesClient, false);

            // Defaults to true, unlike the other switches read here, which default to false.
            UseRemoteSessions = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.ProxyUseSessions, true);
            // Per its documentation, this is multiplied by ShutDownTimeout to get the time allowed
            // for a connection to go away, so the default of 3 means three shutdown timeouts.
            TickFactor = SctConfiguration.GetIntValue(UbiConfigurationKeys.ProxyTickFactor, 3);
            RefreshMillis = SctConfiguration.GetIntValue(UbiConfigurationKeys.ProxyRefreshMillis, 2000);
            PublishCallback = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.ProxyCallbackEnabled, false);
            UseObservers = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.ProxyObserversEnabled, false);

            // Processes find each other only when group and port are equal. The helper's
            // constructor reads these two once, so later changes do not move its open sender or
            // receiver.
            MulticastListeningGroup = SctConfiguration.GetStringValue(UbiConfigurationKeys.ProxyMulticastGroup, "224.100.0.1");
            // The filter is read again by the helper's RecalcFilter, so a new value, or one set
            // through SbfMulticastHelper.MulticastFilter, applies only from the next
            // EnableTSEFilter or DisableTSEFilter call.
            MulticastFilter = SctConfiguration.GetStringValue(UbiConfigurationKeys.ProxyMulticastFilter, "Default");
            // When true, the helper appends the process's session id to the filter, so processes
            // in different sessions ignore each other's messages.
            TseFilter = SctConfiguration.GetBooleanValue(UbiConfigurationKeys.ProxyMulticastTSEFilter, true);
            MulticastListeningPort = SctConfiguration.GetIntValue(UbiConfigurationKeys.ProxyMulticastPort, 9050);

           
         }
    }
}
