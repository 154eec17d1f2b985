/*
 * Describes where a request comes from: a client id, the host IP and whether the access is local.
 * The host name is resolved by a DNS lookup the first time it is read while empty and then cached;
 * setting it skips the lookup.
 */
using System;
using System.Net;

namespace Valdera.Kernel.Security
{
    public class SourceAccess : ISourceAccess
    {
        private string _hostName = "";

        public bool isLocal { get; set; } = true;

        public IPAddress HostIp { get; set; } = IPAddress.Any;

        public Guid ClientId { get; set; } = Guid.Empty;

        public SourceAccess(Guid clientId, string hostIp, bool isLocal)
        {
            ClientId = clientId;
            // IPAddress.Parse throws FormatException for text that is not an IP address.
            HostIp = IPAddress.Parse(hostIp);
            this.isLocal = isLocal;
        }

        public SourceAccess(Guid clientId, IPAddress hostIp, bool isLocal)
        {
            ClientId = clientId;
            HostIp = hostIp;
            this.isLocal = isLocal;
        }

        public string HostName {
            get { 
                if( String.IsNullOrEmpty(_hostName))
                {
                    _hostName = SbfDnsHelper.Lookup(HostIp);
                }
                return _hostName;
            }
            set => _hostName = value;
        }

    }
}
