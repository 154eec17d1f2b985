using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;

using Sage.Common.Tools.Configuration;

namespace AlteTra.Orchestra.Model.Main
{
    /// <summary>
    /// Remote presentation accessible transactables
    /// </summary>
    public static class PaieOrchestraRemoteServiceRegistration
    {
        /// <summary>
        /// Default ip/host
        /// </summary> 
        public readonly static string IP = SctConfiguration.GetStringValue("Orchestra.Proxy.IP", null);

        /// <summary>
        /// Default port
        /// </summary> 
        public readonly static int DefaultPort = SctConfiguration.GetIntValue("Orchestra.Proxy.Port", 8102);

        /// <summary>
        /// Default service name
        /// </summary> 
        public readonly static string ServiceName = SctConfiguration.GetStringValue("Orchestra.Proxy.ServiceName", "AlteTra.Orchestra");
    }
}
