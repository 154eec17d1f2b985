/*
 * Tests SbfRemoteAgent registration over .NET remoting TCP channels. A test agent type is
 * registered on a free loopback port and called through a proxy. Registration on a port range that
 * is already taken must fail. Channels and the static loop-on-failure setting are restored in
 * finally, because they are shared by the whole process.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using Valdera.Kernel.Remoting;
using Xunit;

namespace Valdera.Kernel.Tests
{
    public class RemotingTests
    {
        public sealed class PayrollRemoteAgent : SbfRemoteAgent
        {
        }

        [Fact]
        public void RemoteAgentAnswersOnALoopbackPort()
        {
            // Binding to port 0 lets the system choose a free port, which is released right away
            // so Register can take it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Assert.Equal(SbfRemoteAgent.RegistrationStateEnum.Done, SbfRemoteAgent.Register(typeof(PayrollRemoteAgent), port, "PayrollAgent"));
            var clientChannel = new TcpClientChannel("kernel-test-client", null);
            ChannelServices.RegisterChannel(clientChannel, false);
            try
            {
                // The proxy's URL combines the port with the object name given to Register.
                var agent = (SbfRemoteAgent)Activator.GetObject(typeof(PayrollRemoteAgent), "tcp://127.0.0.1:" + port + "/PayrollAgent");

                Assert.Equal(SbfRemotingConfigContainer.HeartbeatTimeOutInSeconds, agent.ServerHeartbeatTimeOutInSeconds);
                // The relay of the agent's own type is served by the agent itself.
                Assert.NotNull(agent.GetRemoteForRelay(new UbiRemotingContext(Guid.NewGuid()), "PayrollRelay"));
            }
            finally
            {
                ChannelServices.UnregisterChannel(clientChannel);
                // The server channel that Register created is named "tcp-server-" followed by the
                // port; it must be removed so later tests can reuse the port.
                ChannelServices.UnregisterChannel(ChannelServices.GetChannel("tcp-server-" + port));
            }
        }

        [Fact]
        public void RegistrationOnARangeOfBusyPortsFails()
        {
            // The listener stays open for the whole test, so the first port of the range is busy.
            var listener = new TcpListener(IPAddress.Any, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            bool loop = SbfRemotingConfigContainer.RegistrationLoopIfFail;
            // Turned off so Register gives up and returns Failed rather than trying again.
            SbfRemotingConfigContainer.RegistrationLoopIfFail = false;
            try
            {
                Assert.Equal(SbfRemoteAgent.RegistrationStateEnum.Failed,
                    SbfRemoteAgent.Register(typeof(PayrollRemoteAgent), port + "-" + (port + 1), "BusyPayrollAgent"));
            }
            finally
            {
                SbfRemotingConfigContainer.RegistrationLoopIfFail = loop;
                listener.Stop();
            }
        }
    }
}
