using System;
using System.Net;

namespace Valdera.Kernel.Security
{
    /// <summary>
    /// Name lookups through the system resolver.
    /// </summary>
    public static class SbfDnsHelper
    {
        /// <summary>
        /// The host name of an address; null when there is no address or the lookup fails.
        /// </summary>
        public static string Lookup(IPAddress hostIp)
        {
            if (hostIp == null)
                return null;
            try
            {
                return Dns.GetHostEntry(hostIp).HostName;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
