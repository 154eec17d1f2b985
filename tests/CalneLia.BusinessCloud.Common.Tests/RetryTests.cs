/*
 * Checks that the default HTTP client built by SbcHttpClientFactory retries a service answering
 * 503. A local HttpListener answers the first request with 503, a zero Retry-After and a body, and
 * the second with 200 and "ok". The test expects the client's call to return the second body after
 * exactly two requests.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Common.HttpClient;
using CalneLia.Core.Log;
using Xunit;

namespace CalneLia.BusinessCloud.Common.Tests
{
    public class RetryTests
    {
        [Fact]
        public async Task UnavailableServiceIsRetriedUntilItAnswers()
        {
            // Binding a TcpListener to port 0 lets the system pick a free port, which is read and
            // then released so HttpListener can take it; the URL ends with a slash, as
            // HttpListener prefixes require.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = $"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}/";
            port.Stop();
            var requests = 0;
            using (var server = new HttpListener())
            {
                server.Prefixes.Add(url);
                server.Start();
                var serving = Task.Run(() =>
                {
                    // The loop stops after the second request, so awaiting the serving task
                    // completes once the retry has been answered.
                    while (requests < 2)
                    {
                        var context = server.GetContext();
                        requests++;
                        if (requests == 1)
                        {
                            context.Response.StatusCode = 503;
                            context.Response.AddHeader("Retry-After", "0");
                        }
                        byte[] body = Encoding.UTF8.GetBytes(requests == 1 ? "busy" : "ok");
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                var client = SbcHttpClientFactory.CreateDefaultVelnoVelClient(new StreamLogger(new StringBuilder()));
                string answer = await client.GetStringAsync(url + "organisations");

                await serving;
                Assert.Equal("ok", answer);
                Assert.Equal(2, requests);
            }
        }
    }
}
