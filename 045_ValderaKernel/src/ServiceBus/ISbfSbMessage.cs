/*
 * A disposable message that exposes its delivery count, sequence number, time to live, size,
 * properties, settable session id and a typed body, along with Abandon and Complete calls.
 */
using System;
using System.Collections.Generic;

namespace Valdera.Kernel.ServiceBus
{
	public interface ISbfSbMessage : IDisposable
	{
		void Abandon();
		void Complete();
		int DeliveryCount { get; }
		T GetBody<T>();
		IDictionary<string, object> Properties { get; }
		long SequenceNumber { get; }
		TimeSpan TimeToLive { get; }
		long Size { get; }
		string SessionId { get; set; }
	}
}
