/*
 * Hosts a WebView2 browser that fills this user control and opens the sent-declarations tracking
 * page. The address comes from EdiHelper.CreateUrl, and the access token is sent as an
 * "AccessToken" request header on the first navigation, which runs once the browser core has
 * initialised. A loading label covers the view until that first navigation completes. Any
 * navigation whose address contains "RedirectToClose" or "AccountLogin" raises OnDisconnect.
 * CheckContext tears the browser down and rebuilds it when the code or the token changes.
 * SuiviFlux signs in through SSOConnectHelper and shows the control in a modal window.
 */
using Microsoft.Web.WebView2.Core;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AlteTra.Desktop.WebBrowser
{
    public partial class AngularControl : UserControl
    {
        /// <summary>
        /// These keep the last code and token so CheckContext can tell whether anything changed;
        /// the extra URL parameters are kept so a rebuilt address still carries them.
        /// </summary>
        private string _codeOctave = string.Empty, _accessToken = string.Empty, _parametreUrl = string.Empty;
        /// <summary>
        /// Set by CreateWebBrowser before the view starts initialising, and read later by the
        /// initialisation handler, which navigates to it.
        /// </summary>
        private string _currentUrl = string.Empty;

        public delegate void OnDisconnectDelegate();
        /// <summary>
        /// Assigned by the caller after construction; while it is null, navigations to the closing
        /// pages are ignored.
        /// </summary>
        public OnDisconnectDelegate OnDisconnect;

        #region Constructor
        /// <summary>
        /// Creates no browser; only the constructor with arguments and CheckContext do.
        /// </summary>
        public AngularControl()
        {
            InitializeComponent();
        }

        public AngularControl(string codeOctave, string accessToken, string parametreUrl)
        {
            InitializeComponent();

            _codeOctave = codeOctave;
            _accessToken = accessToken;
            _parametreUrl = parametreUrl;

            // The suffix from_ds is appended directly to whatever CreateUrl returns, and
            // parametreUrl, when given, follows after an ampersand.
            string url = EdiHelper.CreateUrl(codeOctave, accessToken) + "from_ds";

            if (!string.IsNullOrEmpty(parametreUrl))
            {
                url += "&" + parametreUrl;
            }

            CreateWebBrowser(url);
        }
        #endregion

        #region Method
        /// <summary>
        /// Opens the follow-up of the sent declarations for the file's client code, once signed in;
        /// the window closes when the page disconnects, and onDisconnect is then called.
        /// </summary>
        public static void SuiviFlux(Form owner, OnDisconnectDelegate onDisconnect)
        {
            // The client code comes from user settings and is an empty string when none is stored;
            // the same value is used for sign-in and for the page address.
            var codeClient = Valdera.Kernel.Core.UbiApplicationData.GetUserStringSetting("CodeClient", string.Empty);
            var acces = SSO.SSOConnectHelper.ControlAccesToken(false, codeClient);
            // A null result or a failed sign-in returns without opening any window.
            if (acces?.Success != true)
                return;
            // The using block disposes the window, and the control inside it, once ShowDialog
            // returns.
            using (var form = new Form { Text = "Suivi des envois", Size = new Size(1200, 800), StartPosition = FormStartPosition.CenterParent })
            {
                var control = new AngularControl(codeClient, acces.AccessToken, null) { Dock = DockStyle.Fill };
                // Closing the form ends ShowDialog; the caller's onDisconnect then runs, and only
                // if it was supplied.
                control.OnDisconnect = () => { form.Close(); onDisconnect?.Invoke(); };
                form.Controls.Add(control);
                form.ShowDialog(owner);
            }
        }

        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url.AbsoluteUri.Contains("RedirectToClose") || e.Url.AbsoluteUri.Contains("AccountLogin"))
            {
                if (OnDisconnect != null)
                {
                    OnDisconnect();
                }
            }
        }

        /// <summary>
        /// The creation properties must be set before EnsureCoreWebView2Async starts. Every
        /// instance uses the same user data folder in the temp directory, so browser data stored
        /// there is shared between them.
        /// </summary>
        private void InitWebBrower(Microsoft.Web.WebView2.WinForms.WebView2 wv)
        {
            wv.CreationProperties = new Microsoft.Web.WebView2.WinForms.CoreWebView2CreationProperties
            {
                UserDataFolder = Path.Combine(Path.GetTempPath(), "DSWebViewSuiviEnvoi")
            };

            wv.AllowExternalDrop = false;
            // Initialisation is started without waiting; navigation happens in the completion
            // handler subscribed on the next line.
            wv.EnsureCoreWebView2Async();

            wv.CoreWebView2InitializationCompleted += _webBrowser_CoreWebView2InitializationCompleted;
        }

        /// <summary>
        /// Logs any failure. Then, if the core exists, it turns off browser shortcuts, the default
        /// context menu and dev tools, and makes the first navigation with the token header.
        /// </summary>
        private void _webBrowser_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            Microsoft.Web.WebView2.WinForms.WebView2 wv = sender as Microsoft.Web.WebView2.WinForms.WebView2;

            // A failure is only logged; with no navigation, the loading label stays visible.
            if (!e.IsSuccess)
                Valdera.Kernel.Core.UbiLog.Debug("WEBVIEW2 : erreur d'initialisation.");

            if (e.InitializationException != null)
            {
                string msg = e.InitializationException.Message;
                if (e.InitializationException.InnerException != null)
                    msg += e.InitializationException.InnerException?.Message;

                Valdera.Kernel.Core.UbiLog.Debug("WEBVIEW2 : Exception :" + msg);
            }

            if (wv != null && wv.CoreWebView2 != null)
            {
                wv.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
                wv.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
                wv.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
                wv.CoreWebView2.Settings.AreDevToolsEnabled = false;

                // The header block is a single "AccessToken: <token>" line ending in CRLF. Only
                // this first request carries it.
                var wr = wv.CoreWebView2.Environment.CreateWebResourceRequest(_currentUrl, "GET", null, "AccessToken: " + _accessToken + "\r\n");
                wv.CoreWebView2.NavigateWithWebResourceRequest(wr);
            }
        }

        /// <summary>
        /// The order matters: _currentUrl is stored first for the initialisation handler, then the
        /// view is added, then the label is added on top of it.
        /// </summary>
        private void CreateWebBrowser(string url)
        {
            _currentUrl = url;

            var wv = new Microsoft.Web.WebView2.WinForms.WebView2();
            InitWebBrower(wv);

            Controls.Add(wv);
            wv.Dock = DockStyle.Fill;
            wv.NavigationStarting += WebBrowser_NavigationStarting;

            // On ajoute un text de chargement
            Label labelLoading = new Label();
            Controls.Add(labelLoading);

            labelLoading.Text = "Veuillez-patienter pendant le chargement du suivi des envois.";
            labelLoading.Font = new Font("Tahoma", 9f);
            labelLoading.Dock = DockStyle.Fill;
            labelLoading.AutoSize = false;
            labelLoading.TextAlign = ContentAlignment.MiddleCenter;
            // Both controls are docked to fill the area, so the label has to be in front to hide
            // the view while it loads.
            labelLoading.BringToFront();

            // On retire le label de chargement lorsque l'on a finit le chargement de l'angular.
            wv.NavigationCompleted += (object s, CoreWebView2NavigationCompletedEventArgs e) =>
            {
                if(labelLoading.Visible == true)
                {
                    labelLoading.Visible = false;
                }
            };

            // Processes pending messages so the label can paint before the caller continues.
            Application.DoEvents();
        }

        /// <summary>
        /// The markers are matched anywhere in the URI, the query included. The navigation itself
        /// is not cancelled; only OnDisconnect is raised.
        /// </summary>
        private void WebBrowser_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            if (e.Uri.Contains("RedirectToClose") || e.Uri.Contains("AccountLogin"))
            {
                if (OnDisconnect != null)
                {
                    OnDisconnect();
                }
            }
        }

        /// <summary>
        /// Does nothing when both values are unchanged. Otherwise it disposes every child control
        /// and builds a new browser, using the new code and token and the parameters kept from the
        /// constructor.
        /// </summary>
        public void CheckContext(string codeOctave, string accessToken)
        {
            if (_codeOctave != codeOctave || _accessToken != accessToken)
            {
                _codeOctave = codeOctave;
                _accessToken = accessToken;

                // Removes and disposes the previous web view and label before new ones are added.
                Control[] oldControls = new Control[Controls.Count];
                // The controls are copied first because Clear empties the collection; the copies
                // are disposed only after they have been removed.
                Controls.CopyTo(oldControls, 0);
                Controls.Clear();
                foreach (Control oldControl in oldControls)
                    oldControl.Dispose();

                string url = EdiHelper.CreateUrl(codeOctave, accessToken) + "from_ds";
                if (!string.IsNullOrEmpty(_parametreUrl))
                {
                    url += "&" + _parametreUrl;
                }

                CreateWebBrowser(url);
            }
        }
        #endregion
    }
}
