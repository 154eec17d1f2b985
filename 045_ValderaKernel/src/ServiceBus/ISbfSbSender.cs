/*
 * A disposable sender that sends one ISbfSbMessage per call.
 */
using System;

namespace Valdera.Kernel.ServiceBus
{
	public interface ISbfSbSender : IDisposable
	{
		void Send(ISbfSbMessage msg);
	}
}
