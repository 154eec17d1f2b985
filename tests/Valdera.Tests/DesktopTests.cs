using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Valdera.Desktop.Forms;
using Valdera.Desktop.Web;
using Xunit;

namespace Valdera.Tests
{
    public class DesktopTests
    {
        [Fact]
        public void WebServerAnswersAGetWithTheFileBytes()
        {
            string root = Path.Combine(Path.GetTempPath(), "ubiweb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            byte[] content = { 0x25, 0x50, 0x44, 0x46, 0x00, 0xFF, 0x10, 0x41 };
            File.WriteAllBytes(Path.Combine(root, "releve.bin"), content);

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var server = new UbiWebServer { WebRootPath = root, Port = port };
            server.Run();
            try
            {
                byte[] received = null;
                for (int i = 0; i < 50 && received == null; i++)
                {
                    try
                    {
                        using (var client = new WebClient())
                            received = client.DownloadData("http://127.0.0.1:" + port + "/releve.bin");
                    }
                    catch (WebException)
                    {
                        Thread.Sleep(100);
                    }
                }
                Assert.Equal(content, received);
            }
            finally
            {
                server.Stop();
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void TreeViewFillsFromACollectionAndSelectsByItem()
        {
            var etablissements = new[] { "Siège", "Agence Lyon", "Agence Nantes" };
            using (var tree = new UbiTreeView())
            {
                foreach (var etablissement in etablissements)
                    tree.AddNode(etablissement, etablissement.ToUpperInvariant());

                tree.SelectedTag = etablissements[2];

                Assert.Equal(3, tree.Nodes.Count);
                Assert.Equal("AGENCE NANTES", tree.SelectedNode.Text);
                Assert.Same(etablissements[2], tree.SelectedTag);
            }
        }
    }
}
