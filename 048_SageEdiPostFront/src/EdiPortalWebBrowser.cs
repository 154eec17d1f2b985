/*
 * Hosts WebView2 windows for the EDI portals, on a dedicated STA thread when the caller isn't STA.
 * Each open method builds its window inside Invoke, which either runs it inline or starts a
 * background STA thread that runs it and then pumps a Dispatcher. The two modal openers poll every
 * 500 ms until the dialog ends, then call CloseWebBrowser. CloseWebBrowser closes the shared
 * window on its own dispatcher and shuts that dispatcher down so the thread can finish.
 */
using Microsoft.Web.WebView2.Core;
using Sage.EdiPostFront.Core;
using System;
using System.Net;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace Sage.EdiPostFront
{
    public class EdiPortalWebBrowser
    {
        // Held as object: Mono loads a field's type with its class, and it has no WPF for the window's.
        private volatile object _webBrowserWindowField;
        private WebBrowserWindow _webBrowserWindow { get { return (WebBrowserWindow)_webBrowserWindowField; } set { _webBrowserWindowField = value; } }
        private volatile Thread _thread;

        /// <summary>
        /// WinINet option passed to InternetSetOption with a null handle to end the current browser
        /// session before each new window.
        /// </summary>
        private const int INTERNET_OPTION_END_BROWSER_SESSION = 42;
        public string UrlEdiOnlinePortal { get; set; }

        [System.Runtime.InteropServices.DllImport("wininet.dll", SetLastError = true)]
        private static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int lpdwBufferLength);

        /// <summary>
        /// Windows built here get the NavigationStarting hook, which lets the RegisterAccount flow
        /// close itself. OpenWebBrowser builds its window without it.
        /// </summary>
        private WebBrowserWindow CreateWebBrowserWindows(string url, string headers)
        {
            var webBrowserWindow = new WebBrowserWindow(url, headers) { Width = 925, Height = 725 };
            webBrowserWindow.WebBrowser.NavigationStarting += WebBrowser_NavigationStarting;

            InternetSetOption(IntPtr.Zero, INTERNET_OPTION_END_BROWSER_SESSION, IntPtr.Zero, 0);

            return webBrowserWindow;
        }

        private string _accessToken;

        /// <summary>
        /// Returns this so the call can be chained before OpenEdiOnline, which adds an
        /// Authorization header only when a token was set.
        /// </summary>
        public EdiPortalWebBrowser SetAccessToken(string accessToken)
        {
            _accessToken = accessToken;
            return this;
        }

        public void OpenEdiOnline(string url)
        {
            if (string.IsNullOrEmpty(url))
                throw new ArgumentException("L'url de navigation EdiOnline est nulle ou vide.", "url");
            bool shown = true;
            // From an STA caller, Invoke runs this inline and ShowDialog blocks; shown is already
            // false at the loop and _thread is null. From an MTA caller, the dialog runs on the
            // new thread while this thread polls.
            _thread = Invoke(() =>
            {
                url = url + "from_desktop=1";

                string headers = null;
                if (_accessToken != null)
                    headers = string.Format("{0}:Bearer {1}", HttpRequestHeader.Authorization, _accessToken);
                _webBrowserWindow = CreateWebBrowserWindows(url, headers);

                _webBrowserWindow.ShowDialog();

                shown = false;
            });

            while (shown)
                Thread.Sleep(500);
            CloseWebBrowser();
        }

        /// <summary>
        /// Permet uniquement de créer un nouveau compte pour un utilisateur déjà authentifié.
        /// (Utilisé pour l'authentification par le service web RegisterAccount)
        /// </summary>
        internal OpenAccountLoginStaticResult OpenAccountLoginStatic(string url)
        {
            if (string.IsNullOrEmpty(url))
                throw new ArgumentException("L'url de login statique est nulle ou vide.", "url");
            bool shown = true;

            OpenAccountLoginStaticResult result = OpenAccountLoginStaticResult.Nothing;
            _thread = Invoke(() =>
            {
                var window = CreateWebBrowserWindows(url, null);
                _webBrowserWindow = window;

                window.ShowDialog();
                result = window.Result;

                shown = false;
            });

            while (shown)
                Thread.Sleep(500);
            CloseWebBrowser();

            return result;
        }

        private void WebBrowser_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            // Fires only when leaving a RegisterAccount page for an address inside
            // UrlEdiOnlinePortal, which must be set first because Contains throws on null. The
            // portal navigation is cancelled and the window is force-closed instead.
            if (_webBrowserWindow.WebBrowser.Source != null
                && _webBrowserWindow.WebBrowser.Source.AbsoluteUri.Contains("RegisterAccount")
                && e.Uri.Contains(UrlEdiOnlinePortal))
            {
                e.Cancel = true;
                _webBrowserWindow.ForceClose = true;
                _webBrowserWindow.Close();
                CloseWebBrowser();
            }
        }

        /// <summary>
        /// Ouverture d'une fenetre de WebBrowser dans un thread indépendant
        /// </summary>
        public void OpenWebBrowser(string initialURL)
        {
            OpenWebBrowser(initialURL, string.Empty);
        }
        public void OpenWebBrowser(string initialURL, string additionalHearders)
        {
            if (string.IsNullOrEmpty(initialURL))
                throw new ArgumentException("L'url de navigation du WebBrowser est nulle ou vide.", "initialURL");

            // Only one window is tracked, so any earlier one is closed before the new non-modal
            // window replaces it. This call returns without waiting.
            CloseWebBrowser();

            _thread = Invoke(() =>
            {
                _webBrowserWindow = new WebBrowserWindow(initialURL, additionalHearders) { Width = 925, Height = 725 };
                _webBrowserWindow.Show();
            });
        }

        public void CloseWebBrowser()
        {
            if (null != _webBrowserWindow)
            {
                Invoke(_webBrowserWindow, () =>
                {
                    _webBrowserWindow.WebBrowser.NavigationStarting -= WebBrowser_NavigationStarting;

                    _webBrowserWindow.Close();
                    _webBrowserWindow = null;
                    // A null _thread means the window ran on the caller's own STA thread, so that
                    // dispatcher is left running.
                    if (null != _thread)
                    {
                        Dispatcher.CurrentDispatcher.InvokeShutdown(); // Besoin de fermer and dispatcher sinon il y a une fuite mémoire et on n'arrive plus à ouvrir de thread
                        _thread = null;
                    }
                });
            }
        }

        private static void Invoke(WebBrowserWindow window, Action action)
        {
            if (!window.Dispatcher.CheckAccess())
                window.Dispatcher.Invoke(action);
            else
                action.Invoke();
        }
        private static Thread Invoke(Action action)
        {
            // Runs inline and returns null when already on an STA thread. Otherwise the new thread
            // is background so it can't hold the process open, and Dispatcher.Run keeps it serving
            // later Invoke calls until InvokeShutdown.
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                var thread = new Thread(() =>
                {
                    action.Invoke();
                    Dispatcher.Run(); //On Met dans le thread STA un dispatcher, sinon il faut utiliser .Invoke plutot que .BeginInvoke pour invoquer du Thread STA
                });

                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                return thread;
            }
            else
            {
                action.Invoke();
                return null;
            }
        }
    }
}
