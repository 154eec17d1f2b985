/*
 * Sends single metric values to the Hosted Graphite service over one TCP connection kept in static
 * fields and shared by every caller. FeedToGraphite opens the connection on first use and formats
 * a plaintext line of name, value and Unix timestamp. After a write exception it reconnects and
 * tries again, up to five attempts.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Diagnostics
{
    public class SbfDiagnosticHelpers : IDisposable
    {
        static readonly string _apiKey = "YOUR_HOSTEDGRAPHITE_API_KEY";
        static TcpClient _client;
        static StreamWriter _writer;
        static IPEndPoint _endPoint;
        static NetworkStream _stream;

        static void OpenStream()
        {
            var ipAddress = Dns.GetHostAddresses("carbon.hostedgraphite.com")[0];
            _endPoint = new IPEndPoint(ipAddress, 2003);
            _client = new TcpClient();
            _client.Connect(_endPoint);
            _stream = _client.GetStream();
            _writer = new StreamWriter(_stream);
        }

        public static void FeedToGraphite(string metricName, double val, UbiTimestamp stamp)
        {
            if (_client == null)
            {
                OpenStream();
            }

            // The decimal comma is swapped for a point because ToString follows the current
            // culture, which may write 2,5 for 2.5.
            var metricString = metricName + " " + val.ToString().Replace(',', '.') + " " + stamp.ToUnixTime() + "\n";
            for (int i = 0 ; i < 5 ; i++)
            {
                try
                {
                    _writer.WriteLine(_apiKey + "." + metricString);

                    _writer.Flush();
                    break;
                }
                catch (Exception)
                {
                    OpenStream();
                }                             
            }
        }

        public void Dispose()
        {
        }
    }

}
