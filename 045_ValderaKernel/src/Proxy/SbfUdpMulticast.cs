/*
 * Multicast text messaging over UDP, in two halves. The sender encodes a string as UTF-8 and sends
 * it as one datagram to a fixed group and port. The receiver binds that port, joins the group, and
 * hands each datagram back as a decoded string, with its sender, from a background thread. Each
 * half must be opened before use: Open creates the socket, and a Send or Start called before it
 * runs on a null client.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Valdera.Kernel.Proxy
{
    /// <summary>
    /// Sends UTF-8 text datagrams to a multicast group.
    /// </summary>
    public class SbfUdpMulticastSender
    {
        private readonly IPEndPoint _endPoint;
        private UdpClient _client;

        public SbfUdpMulticastSender(string group, int port)
        {
            _endPoint = new IPEndPoint(IPAddress.Parse(group), port);
        }

        public void Open()
        {
            _client = new UdpClient();
        }

        public void Send(string message)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(message);
            // One call sends the whole message as a single datagram, so the receiver gets it back
            // from one Receive call.
            _client.Send(bytes, bytes.Length, _endPoint);
        }
    }

    /// <summary>
    /// Listens on a multicast group and raises ReceiveEvent for each text datagram, on its own
    /// background thread.
    /// </summary>
    public class SbfUdpMulticastReceiver
    {
        public class ReceiveEventArgs : EventArgs
        {
            public ReceiveEventArgs(string message, IPEndPoint sender)
            {
                Message = message;
                Sender = sender;
            }

            public string Message { get; }

            public IPEndPoint Sender { get; }
        }

        public event EventHandler<ReceiveEventArgs> ReceiveEvent;

        private readonly IPAddress _group;
        private readonly int _port;
        private UdpClient _client;

        public SbfUdpMulticastReceiver(string group, int port)
        {
            _group = IPAddress.Parse(group);
            _port = port;
        }

        public void Open()
        {
            _client = new UdpClient();
            // ReuseAddress is set before Bind so that several receivers on one machine can share
            // the port.
            _client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _client.Client.Bind(new IPEndPoint(IPAddress.Any, _port));
            _client.JoinMulticastGroup(_group);
        }

        public void Start()
        {
            Thread thread = new Thread(Receive) { IsBackground = true, Name = "SbfUdpMulticastReceiver" };
            thread.Start();
        }

        private void Receive()
        {
            while (true)
            {
                // A fresh endpoint on each pass; Receive overwrites it with the address of whoever
                // sent the datagram.
                IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                byte[] bytes;
                try
                {
                    bytes = _client.Receive(ref sender);
                }
                catch (ObjectDisposedException)
                {
                    // Disposing the client ends the blocking Receive with this exception, and the
                    // loop then ends quietly.
                    return;
                }
                // The handler runs on this receiver thread, and the next datagram is not read
                // until it returns.
                ReceiveEvent?.Invoke(this, new ReceiveEventArgs(Encoding.UTF8.GetString(bytes), sender));
            }
        }
    }
}
