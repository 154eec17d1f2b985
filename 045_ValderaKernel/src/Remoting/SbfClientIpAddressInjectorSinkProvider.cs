/*
 * Server channel sink that stamps the caller's IP address onto remoting calls before they run. The
 * provider builds its sink in front of the sink made by the next provider in the chain. On each
 * request the sink copies the address from the transport headers into every UbiRemotingContext
 * argument, then passes the call on unchanged.
 */
using System.Collections;
using System.IO;
using System.Net;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

namespace Valdera.Kernel.Remoting
{
	/// <summary>
	/// Server sink provider that writes the caller's IP address (from the transport headers) into
	/// the UbiRemotingContext argument of each incoming call.
	/// </summary>
	internal class SbfClientIpAddressInjectorSinkProvider : IServerChannelSinkProvider
	{
		public IServerChannelSinkProvider Next { get; set; }

		public void GetChannelData(IChannelDataStore channelData)
		{
		}

		public IServerChannelSink CreateSink(IChannelReceiver channel)
		{
			IServerChannelSink next = Next?.CreateSink(channel);
			return new Sink(next);
		}

		private sealed class Sink : BaseChannelObjectWithProperties, IServerChannelSink
		{
			internal Sink(IServerChannelSink next)
			{
				NextChannelSink = next;
			}

			public IServerChannelSink NextChannelSink { get; }

			public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg, ITransportHeaders requestHeaders, Stream requestStream,
				out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
			{
				// The header is used only when it holds an IPAddress; a missing header, or a
				// missing headers collection, leaves the arguments untouched.
				IPAddress address = requestHeaders?[CommonTransportKeys.IPAddress] as IPAddress;
				if (address != null && requestMsg is IMethodCallMessage call)
				{
					foreach (object arg in call.Args)
					{
						if (arg is UbiRemotingContext context)
							context.ClientIpAddress = address;
					}
				}
				// Pushing this sink lets the stack route an asynchronous reply back through
				// AsyncProcessResponse; for a synchronous result it is popped again.
				sinkStack.Push(this, null);
				ServerProcessing result = NextChannelSink.ProcessMessage(sinkStack, requestMsg, requestHeaders, requestStream, out responseMsg, out responseHeaders, out responseStream);
				if (result != ServerProcessing.Async)
					sinkStack.Pop(this);
				return result;
			}

			public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers, Stream stream)
			{
				sinkStack.AsyncProcessResponse(msg, headers, stream);
			}

			public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers)
			{
				// Returning null leaves the response stream to be made elsewhere in the chain.
				return null;
			}
		}
	}
}
