/*
 * Starts the Coala program inside a separate application domain and reads the port of its HTTP
 * server from that domain's data. It then sends a raw GET /version over loopback and checks the
 * reply. The reply body must be the last-write date of CalneLia.Kernel.dll as yyyyMMdd. The domain
 * is unloaded in finally, so the server does not outlive the test.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace CalneLia.Kernel.Tests
{
    [Collection("coala.ini")]
    public class HttpServerTests
    {
        [Fact]
        public void TheLocalHttpServerAnswersVersionOnLoopback()
        {
            // The Coala program is run in its own application domain, so that it is the entry
            // assembly there, as when it is started.
            string dossier = AppDomain.CurrentDomain.BaseDirectory;
            AppDomain coala = AppDomain.CreateDomain("Coala", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                coala.ExecuteAssembly(Path.Combine(dossier, "Coala.exe"));
                // ExecuteAssembly has returned by this point, so the program must already have
                // stored SocketPort in its domain's data.
                int port = (int)coala.GetData("SocketPort");

                string reponse;
                using (TcpClient client = new TcpClient("127.0.0.1", port))
                {
                    NetworkStream stream = client.GetStream();
                    byte[] requete = Encoding.ASCII.GetBytes("GET /version HTTP/1.1\r\nHost: 127.0.0.1\r\n\r\n");
                    stream.Write(requete, 0, requete.Length);
                    // ReadToEnd returns only when the server closes the connection, so the test
                    // relies on the reply ending the connection.
                    reponse = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                }

                DateTime build = File.GetLastWriteTime(Path.Combine(dossier, "CalneLia.Kernel.dll"));
                Assert.StartsWith("HTTP/1.1 200", reponse);
                Assert.EndsWith("\r\n\r\n" + build.ToString("yyyyMMdd"), reponse);
            }
            finally
            {
                AppDomain.Unload(coala);
            }
        }
    }
}
