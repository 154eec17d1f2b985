/*
 * Tracks main manager sessions keyed by client Guid. It opens and closes them, counts them, tests
 * membership, lists client ids and resolves a client's IP address.
 */
using System;
using System.Collections.Generic;
using Sage.Common.Tools.Services;
using System.Net;

namespace Valdera.Kernel.Remoting
{
	public interface ISbfRemoteSessionsManagerService : ISctService
	{
		void OpenMainManagerSession(Guid clientId);
		void CloseMainManagerSession(Guid clientId);
		int GetMainManagerSessionsCount();
		bool HasMainManagerSession(Guid clientId);
		IEnumerable<Guid> GetClientIds();
		IPAddress GetClientIPAddress(Guid clientId);
	}
}
