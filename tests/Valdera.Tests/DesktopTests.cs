/*
 * Exercises desktop pieces directly from xUnit: a small web server that serves files from a
 * folder, a tree view whose nodes carry item objects, a wizard dialog's button layout and page
 * navigation, and an HTML component's resources and URL-zone mapping. Each test builds its own
 * objects and disposes or deletes them, so tests share no state. The web-server test retries its
 * request because the server may not accept connections right after Run returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Valdera.Desktop.Forms;
using Valdera.Desktop.Web;
using Valdera.Desktop.Wizard;
using Xunit;

namespace Valdera.Tests
{
    public class DesktopTests
    {
        [Fact]
        public void WebServerAnswersAGetWithTheFileBytes()
        {
            // A fresh GUID in the folder name keeps repeated runs from sharing files; the folder
            // is deleted in the finally block.
            string root = Path.Combine(Path.GetTempPath(), "ubiweb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            // The zero and 0xFF bytes make the comparison fail if the transfer alters binary
            // content in any way.
            byte[] content = { 0x25, 0x50, 0x44, 0x46, 0x00, 0xFF, 0x10, 0x41 };
            File.WriteAllBytes(Path.Combine(root, "releve.bin"), content);

            // Binding to port 0 makes the OS choose a free port; the port is read and then
            // released so the server can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var server = new UbiWebServer { WebRootPath = root, Port = port };
            server.Run();
            try
            {
                byte[] received = null;
                // Up to 50 attempts, each failed one followed by a 100 ms pause, give the server
                // about 5 seconds; if none succeeds, received stays null and the assertion fails.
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
                // The server is stopped before the folder is deleted so it no longer serves from
                // it.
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

                // Setting SelectedTag with the original string selects the node carrying that
                // object, whose text is the upper-cased label.
                tree.SelectedTag = etablissements[2];

                Assert.Equal(3, tree.Nodes.Count);
                Assert.Equal("AGENCE NANTES", tree.SelectedNode.Text);
                // Assert.Same checks that the very same reference comes back, not just an equal
                // string.
                Assert.Same(etablissements[2], tree.SelectedTag);
            }
        }

        /// <summary>
        /// Allows going back and cancelling but not finishing, and reports itself valid, so
        /// validation has nothing to refuse.
        /// </summary>
        private sealed class WizardPage : UserControl, IUbiWizardPage
        {
            public bool AllowsPrevious() { return true; }
            public bool AllowsFinish() { return false; }
            public bool AllowsCancel() { return true; }
            public bool IsValid() { return true; }
            public void PageEnter(bool forwardDirection) { }
            public void PageLeave(bool forwardDirection) { }
        }

        /// <summary>
        /// Accepts both finishing and cancelling.
        /// </summary>
        private sealed class WizardHandler : IUbiWizardHandler
        {
            public bool Finish() { return true; }
            public bool Cancel() { return true; }
        }

        [Fact]
        public void WizardDialogShowsItsButtonsApartAndNextShowsTheNextPage()
        {
            var first = new WizardPage { Size = new Size(460, 260) };
            var second = new WizardPage { Size = new Size(460, 260) };
            using (var dialog = new UbiWizardDialog(new WizardHandler()))
            {
                dialog.Pages = new Control[] { first, second };
                // The dialog's own Show refuses (it is modal); through Form it shows without blocking.
                ((Form)dialog).Show();

                // The buttons are looked up by control name, so the dialog must name its child
                // controls exactly this way.
                var buttons = new[] { "_buttonPrevious", "_buttonNext", "_buttonFinish", "_buttonCancel" }
                    .Select(name => dialog.Controls[name]).ToList();
                Assert.Equal(new[] { "< Précédent", "Suivant >", "Terminer", "Annuler" }, buttons.Select(b => b.Text));
                foreach (var button in buttons)
                {
                    // Each button lies wholly inside the client area, and Assert.Single passes
                    // only when the one intersecting button is the button itself.
                    Assert.True(dialog.ClientRectangle.Contains(button.Bounds));
                    Assert.Single(buttons, other => other.Bounds.IntersectsWith(button.Bounds));
                }

                Control panel = dialog.Controls["_panelPage"];
                // After Show the first page sits at index 0 of the page panel; after clicking Next
                // the second page has taken its place.
                Assert.Same(first, panel.Controls[0]);
                ((Button)dialog.Controls["_buttonNext"]).PerformClick();
                Assert.Same(second, panel.Controls[0]);
            }
        }

        [Fact]
        public void HtmlComponentFindsTheResourcesItsDesignerReads()
        {
            // The component itself is not created here: past its resources, its constructor sets the
            // thread's apartment, which Mono refuses on a running thread, and hands itself to the
            // browser's ActiveX object, which the AxWebBrowser stand-in does not have (GetOcx: null).
            var resources = new ComponentResourceManager(typeof(UbiHtmlComponent));
            // Loading the component's resource set must not throw; the browser state entry is
            // expected to be absent, so GetObject returns null.
            Assert.Null(resources.GetObject("_axWebBrowser.OcxState"));
        }

        [Fact]
        public void HtmlComponentLeavesAPageZoneToTheBrowser()
        {
            // Made without its constructor, which stops under Mono (above); mapping a zone reads no field.
            var manager = (MsHtmlInterop.IInternetSecurityManager)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(UbiHtmlComponent));
            // GetUninitializedObject skips the constructor, so the finalizer is suppressed to keep
            // it from running on an object whose fields were never set.
            GC.SuppressFinalize(manager);

            // The out value is discarded; only the COM error code of the exception is checked.
            var error = Assert.Throws<System.Runtime.InteropServices.COMException>(() => manager.MapUrlToZone("http://www.example.com/", out _, 0));
            Assert.Equal(unchecked((int)0x800C0011), error.ErrorCode);
        }
    }
}
