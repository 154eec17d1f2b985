using Sage.Common.Tools.Configuration;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// Remote presentation accessible transactables of the payroll (port and service name the
    /// remote agent registers under and the relay connects to), as the Orchestra one.
    /// </summary>
    public static class PaieRemoteServiceRegistration
    {
        /// <summary>
        /// Default ip/host (none: the caller's or this machine's)
        /// </summary> 
        public readonly static string IP = SctConfiguration.GetStringValue("Paie.Proxy.IP", null);

        /// <summary>
        /// Whether this machine is announced by its IPv4 address rather than its host name (the
        /// Windows service sets it on start)
        /// </summary> 
        public static bool TransformeIPv4 = true;

        /// <summary>
        /// Default port
        /// </summary> 
        public readonly static int DefaultPort = SctConfiguration.GetIntValue("Paie.Proxy.Port", 8101);

        /// <summary>
        /// Default service name
        /// </summary> 
        public readonly static string ServiceName = SctConfiguration.GetStringValue("Paie.Proxy.ServiceName", "AlteTra.Paie");
    }
}
