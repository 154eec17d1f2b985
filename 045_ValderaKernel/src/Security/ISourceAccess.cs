/*
 * Describes a request source: a local flag, a host name, a host IP and a client Guid.
 */
using System;
using System.Net;

namespace Valdera.Kernel.Security
{
	public interface ISourceAccess
	{
		bool isLocal { get; }
		string HostName { get; }
		IPAddress HostIp { get; }
		Guid ClientId { get; }
	}
}
