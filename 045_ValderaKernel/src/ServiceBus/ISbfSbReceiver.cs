/*
 * Messages arrive in three ways. Receive can take an optional server wait time. BeginReceive and
 * EndReceive work as a pair, with EndReceive taking the IAsyncResult from BeginReceive. OnMessage
 * registers a callback.
 */
using System;

namespace Valdera.Kernel.ServiceBus
{
	public delegate void SbfSbMessageReceivedEventHandler(ISbfSbMessage message);

	public interface ISbfSbReceiver : IDisposable
	{
		ISbfSbMessage Receive();
		ISbfSbMessage Receive(TimeSpan serverWaitTime);
		IAsyncResult BeginReceive(AsyncCallback callback, object state);
		IAsyncResult BeginReceive(TimeSpan timeout, AsyncCallback callback, object state);
		ISbfSbMessage EndReceive(IAsyncResult result);
		void OnMessage(Action<ISbfSbMessage> action);
	}
}
