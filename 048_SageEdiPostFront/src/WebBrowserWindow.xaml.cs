/*
 * Shows a web page in an embedded WebView2 control and closes itself when navigation reaches
 * certain marker addresses. It records in Result whether the page asked to register or to connect.
 * Content loads after the first render, optionally with extra request headers. Closing while on a
 * registration page asks the user to confirm, unless ForceClose is set.
 */
using Microsoft.Web.WebView2.Core;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Microsoft.IdentityModel.Tokens;

namespace Sage.EdiPostFront
{
    public partial class WebBrowserWindow : Window
    {
        public WebBrowserWindow(string url, string headers)
        {
            Url = url;
            Headers = headers;
            InitializeComponent();
            ForceClose = false;
        }

        public bool ForceClose { get; set; }

        public string Url { get; set; }
        public string Headers { get; set; }

        private static readonly string RedirectToClose = "RedirectToClose";
        private static readonly string ActionRegister = "actionRegister";
        private static readonly string ActionConnect = "actionConnect";
        
        /// <summary>
        /// Stays Nothing unless a navigation matched the register or connect marker before the
        /// window closed.
        /// </summary>
        internal OpenAccountLoginStaticResult Result = OpenAccountLoginStaticResult.Nothing;

        protected override async void OnContentRendered(EventArgs e)
        {
            base.OnContentRendered(e);

            try
            {
                // Uses a fixed user data folder under the temp directory, so WebView2 cookies and
                // cache are shared across these windows and across runs.
                CoreWebView2Environment environment = await CoreWebView2Environment.CreateAsync(null, Path.Combine(Path.GetTempPath(), "EdiWebView"));
                await WebBrowser.EnsureCoreWebView2Async(environment);
                // When headers are given, navigation goes through a custom GET request carrying
                // them. Headers is the raw header block CreateWebResourceRequest expects, one
                // "name: value" pair per line.
                if (!String.IsNullOrEmpty(Headers) && !String.IsNullOrEmpty(Url))
                {
                    var webResourceRequest = WebBrowser.CoreWebView2.Environment.CreateWebResourceRequest(Url, "GET", null, Headers);
                    WebBrowser.CoreWebView2.NavigateWithWebResourceRequest(webResourceRequest);
                }
                else if (!String.IsNullOrEmpty(Url))
                {
                    WebBrowser.Source = new Uri(Url);
                }

                WebBrowser.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
                WebBrowser.CoreWebView2.Settings.AreDevToolsEnabled = false;
            }
            catch (Exception ex)
            {
                // Initialization and navigation errors are only written to the console; the window
                // stays open without content.
                Console.WriteLine(ex.Message);
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //On confirme la fermeture uniquement sur l'enregistrement
            if (ForceClose == false)
            {
                if (this.WebBrowser.Source != null && this.WebBrowser.Source.AbsoluteUri.Contains("RegisterUser"))
                {
                    e.Cancel = (MessageBox.Show("Attention, vous abandonnez votre référencement Orvane EDI Online nécessaire à l'utilisation du service." + Environment.NewLine + Environment.NewLine + "Confirmez-vous l'abandon ?", this.Title, MessageBoxButton.YesNo) != MessageBoxResult.Yes);
                }
            }
        }

        /// <summary>
        /// Markers are matched anywhere in the address, in this order: RedirectToClose closes with
        /// no result, then actionRegister, then actionConnect. Matching is case-sensitive, so an
        /// address containing ActionRegister matches none of them.
        /// </summary>
        private void WebBrowser_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            if (e.Uri.Contains(RedirectToClose))
            {
                this.Close();
            }
            else if (e.Uri.Contains(ActionRegister))
            {
                this.Result = OpenAccountLoginStaticResult.Register;
                this.Close();
            }
            else if (e.Uri.Contains(ActionConnect))
            {
                this.Result = OpenAccountLoginStaticResult.Connect;
                this.Close();
            }
        }
    }
}
