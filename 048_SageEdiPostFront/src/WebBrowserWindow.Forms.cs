using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Windows.Forms;
using System.Windows.Threading;

namespace Sage.EdiPostFront
{
    /// <summary>
    /// Stands in for WebBrowserWindow.xaml and its code-behind, a WPF window that doesn't build or run here: the
    /// same members and rules over a WinForms form holding the WebView2 WinForms control. Dispatcher is the one
    /// of the thread that made the window, as a WPF window's is.
    /// </summary>
    public class WebBrowserWindow : Form
    {
        public WebBrowserWindow(string url, string headers)
        {
            Url = url;
            Headers = headers;
            WebBrowser = new WebView2 { Dock = DockStyle.Fill };
            WebBrowser.NavigationStarting += WebBrowser_NavigationStarting;
            Controls.Add(WebBrowser);
            FormClosing += Window_Closing;
            ForceClose = false;
        }

        public WebView2 WebBrowser { get; }
        public Dispatcher Dispatcher { get; } = Dispatcher.CurrentDispatcher;
        public bool ForceClose { get; set; }
        public string Url { get; set; }
        public string Headers { get; set; }

        internal OpenAccountLoginStaticResult Result = OpenAccountLoginStaticResult.Nothing;

        protected override async void OnShown(EventArgs e)
        {
            base.OnShown(e);
            await WebBrowser.EnsureCoreWebView2Async(await CoreWebView2Environment.CreateAsync(null, System.IO.Path.Combine(System.IO.Path.GetTempPath(), "EdiWebView")));
            if (!String.IsNullOrEmpty(Url))
            {
                WebBrowser.Source = new Uri(Url);
            }
        }

        private void Window_Closing(object sender, FormClosingEventArgs e)
        {
            if (ForceClose == false && WebBrowser.Source != null && WebBrowser.Source.AbsoluteUri.Contains("RegisterUser"))
            {
                e.Cancel = MessageBox.Show("Attention, vous abandonnez votre référencement Orvane EDI Online nécessaire à l'utilisation du service." + Environment.NewLine + Environment.NewLine + "Confirmez-vous l'abandon ?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes;
            }
        }

        private void WebBrowser_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            if (e.Uri.Contains("RedirectToClose"))
            {
                Close();
            }
            else if (e.Uri.Contains("actionRegister"))
            {
                Result = OpenAccountLoginStaticResult.Register;
                Close();
            }
            else if (e.Uri.Contains("actionConnect"))
            {
                Result = OpenAccountLoginStaticResult.Connect;
                Close();
            }
        }
    }
}
