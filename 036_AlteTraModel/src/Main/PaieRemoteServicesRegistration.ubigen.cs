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
        /// Default port
        /// </summary> 
        public readonly static int DefaultPort = SctConfiguration.GetIntValue("Paie.Proxy.Port", 8101);

        /// <summary>
        /// Default service name
        /// </summary> 
        public readonly static string ServiceName = SctConfiguration.GetStringValue("Paie.Proxy.ServiceName", "AlteTra.Paie");
    }
}
