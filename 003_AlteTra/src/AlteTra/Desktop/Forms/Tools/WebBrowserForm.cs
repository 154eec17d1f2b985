using System.Diagnostics;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// Fenêtre de navigation affichant une page d'aide ou un document en ligne.
    /// </summary>
    internal class WebBrowserForm : PaieForm
    {
        private readonly System.Windows.Forms.WebBrowser _webBrowser;

        public WebBrowserForm(string url) : base(null)
        {
            _webBrowser = new System.Windows.Forms.WebBrowser { Dock = DockStyle.Fill, Name = "_webBrowser" };
            Controls.Add(_webBrowser);
            Width = CstDesign.MainFormWidth;
            Height = CstDesign.MainFormHeight;
            ShowInTaskbar = true;
            Text = url;
            if (!string.IsNullOrEmpty(url))
                _webBrowser.Navigate(url);
        }

        /// <summary>
        /// Online (the program runs on a remote session) the page shows in this window; otherwise
        /// it goes to the workstation's own browser.
        /// </summary>
        public static void AfficherUrl(string url, bool isDsOnline)
        {
            if (isDsOnline)
                new WebBrowserForm(url).Show();
            else
                Process.Start(url);
        }

        /// <summary>
        /// A PDF document is shown the same way as a page.
        /// </summary>
        public static void AfficherPdf(string url, bool isDsOnline)
        {
            AfficherUrl(url, isDsOnline);
        }
    }
}
