/*
 * Signs the user in through an OAuth client library, keeps the access token, and asks a SOAP
 * portal service whether the account carries a customer code, opening browser windows for the
 * login choice or registration when needed. Connect drives the whole flow: a silent pass, an
 * optional choice page, authorisation, the user-info lookup and, if still unregistered,
 * registration. When the caller is not STA, windows run on a separate STA thread with its own
 * dispatcher loop, and the caller polls a flag until the dialog closes. Failures are reported
 * through the manager's LastException and LastErrorMessage.
 */
using SageID.OAuthClientLibrary;
using SageID.OAuthClientLibrary.Interfaces;
using SageID.OAuthClientLibrary.Storage;
using SageID.OAuthClientLibrary.Extensions;
using Sage.EdiPostFront.EdiPortal;
using System.ServiceModel;
using System;
using System.Net.Http;
using System.Threading;
using Sage.EdiPostFront.Utility;
using System.Windows.Threading;
using System.Configuration;
using SageID.OAuthClientLibrary.Interfaces.Exceptions;

namespace Sage.EdiPostFront
{
    public class OAuthHelper
    {
        #region Members

        private volatile WebBrowserWindow _webBrowserWindow;
        private volatile Thread _thread;
        private const string NotRegistered = "not_registered";
        private const string DefaultTemplateName = "sagefrglobal";
        #endregion

        #region Windows API

        [System.Runtime.InteropServices.DllImport("wininet.dll", SetLastError = true)]
        private static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int lpdwBufferLength);
        private const int INTERNET_OPTION_END_BROWSER_SESSION = 42;

        #endregion

        #region Properties

        private EdiPostFrontManager _manager;
        public string AccessToken { get; set; }
        public string Scope { get; set; }
        public string ClientId { get; set; }
        public string ConnectTemplateName { get; set; }
        public UserInfo UserInfo { get; private set; }
        /// <summary>
        /// Set by GetUserInfo. When it is true, Connect skips the registration check, so a failed
        /// service call is not taken for an unregistered user.
        /// </summary>
        private bool GetUserInfoFailed = false;

        public OAuthHelper(EdiPostFrontManager manager)
        {
            _manager = manager;
            // The app setting overrides the default. Only a setting that is present but empty
            // makes Connect send no template options.
            ConnectTemplateName = ConfigurationManager.AppSettings["EdiPostFront.ConnectTemplateName"] ?? DefaultTemplateName;
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Callers read the outcome from AccessToken and the manager's error properties. An empty
        /// token means no sign-in.
        /// </summary>
        public void Connect(bool userInteraction)
        {
            try
            {
                _manager.LastException = null;
                _manager.LastErrorMessage = string.Empty;
                AccessToken = string.Empty;
                var endpointResolver = new DefaultOAuthEndpointResolver(new Uri(_manager.Production ? "https://eu-oauth.sso.orvane.example" : "https://eu-oauth.sso.staging.orvane.example"), null, new Uri(_manager.Production ? "https://signon.sso.orvane.example/oauth/native" : "https://signon.sso.staging.orvane.example/oauth/native"));
                var httpClientHandler = new HttpClientHandler
                {
                    Proxy = _manager.Proxy,
                    UseProxy = _manager.Proxy != null
                };
                // With interaction requested, a silent pass runs first. The nested call passes
                // false, so it recurses only once, and a token obtained there skips every window
                // below.
                if (userInteraction)
                    Connect(false);
                if (string.IsNullOrEmpty(AccessToken))
                {
                    _manager.LastException = null;
                    _manager.LastErrorMessage = string.Empty;
                    // Without interaction the result stays Nothing and the else branch authorises
                    // directly. With interaction, a choice page result other than Register or
                    // Login leaves AccessToken empty.
                    OpenAccountLoginStaticResult result = OpenAccountLoginStaticResult.Nothing;
                    if (userInteraction)
                        result = OpenAccountLoginStatic();
                    if (result == OpenAccountLoginStaticResult.Register)
                        OpenRegistration();
                    else if (!userInteraction || result == OpenAccountLoginStaticResult.Login)
                    {
                        using var browser = new TestWebBrowserOverride(userInteraction);
                        IOAuth oauth = new OAuth(browser, null, endpointResolver, null, null, null, null, httpClientHandler);
                        OAuthOptions options = null;
                        if (!string.IsNullOrEmpty(ConnectTemplateName))
                            options = new OAuthOptions() { TemplateName = ConnectTemplateName };
                        // Blocks until the library returns. The raw secure token is converted to a
                        // plain string, which is sent later in request headers.
                        var result1 = oauth.AuthoriseSync(ClientId, Scope, options);
                        AccessToken = result1.AccessToken.RAWToken.FromSecureString();
                        // Recuperer les informations de la personne
                        if (!string.IsNullOrEmpty(AccessToken))
                            GetUserInfo();
                        // Registration opens only for a user who went through the browser, whose
                        // info lookup succeeded and who has no customer code. Afterwards the info
                        // is fetched again, and if there is still no code, Disconnect clears the
                        // token.
                        if (!GetUserInfoFailed && browser.UserInteracted && !string.IsNullOrEmpty(AccessToken) && !CheckRegistrationUser())
                        {
                            OpenRegistration();
                            GetUserInfo();
                            if (!CheckRegistrationUser())
                                Disconnect();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A not-registered answer from the sign-on service is not kept as an error:
                // registration opens instead. Any other failure clears the stored credentials and
                // is kept in LastException.
                if (ex.InnerException != null && ex.InnerException is OAuthSageIDWebException oauthSageIDWebException && ((OAuthSageIDWebException)ex.InnerException).ErrorDescription == NotRegistered)
                {
                    _manager.LastException = null;
                    OpenRegistration();
                }
                else
                {
                    Disconnect();
                    _manager.LastException = ex;
                }
            }
        }

        private bool CheckRegistrationUser()
        {
            // A user counts as registered only when the service returned a non-empty customer
            // code.
            return !string.IsNullOrEmpty(UserInfo?.CodeOctave);
        }

        private void GetUserInfo()
        {
            try
            {
                // Calls the portal at the environment's address with the access token in the SOAP
                // header. A non-null code also replaces the manager's CustomerCode, which later
                // authorisation requests send.
                var soap = new EdiPortalServiceSoapClient();
                soap.Endpoint.Address = new EndpointAddress(UrlEdi);
                var header = new AuthenticationHeader() { AccessToken = AccessToken };
                UserInfo = soap.GetUserInfo(header);
                if (UserInfo?.CodeOctave != null)
                    _manager.CustomerCode = UserInfo.CodeOctave;
                GetUserInfoFailed = false;
            }
            catch 
            {
                GetUserInfoFailed = true;
            }
        }

        private WebBrowserWindow CreateWebBrowserWindows()
        {
            var wb = new WebBrowserWindow
            {
                Width = 925.0d,
                Height = 725.0d
            };
            wb.WebBrowser.Navigating += WebBrowser_Navigating;
            // Ends the WinINet browser session so that the new window starts without earlier
            // session cookies.
            bool result = InternetSetOption(IntPtr.Zero, INTERNET_OPTION_END_BROWSER_SESSION, IntPtr.Zero, 0);
            return wb;
        }

        public void OpenRegistration()
        {
            bool shown = true;
            // Runs on a new STA thread when the caller is not STA, otherwise inline. In the inline
            // case ShowDialog blocks, so shown is already false when the loop is reached.
            _thread = Invoke(() =>
            {
                _webBrowserWindow = CreateWebBrowserWindows();
                // When a token exists, it is sent as an extra header on the first navigation.
                _webBrowserWindow.WebBrowser.Navigate(UrlIndexAccount, string.Empty, null, !string.IsNullOrEmpty(AccessToken) ? "AccessToken: " + AccessToken : string.Empty);
                _webBrowserWindow.ShowDialog();
                shown = false;
            });

            // Polls every 500 ms until the modal dialog on the other thread closes, then tears
            // down the window and the thread's dispatcher.
            while (shown)
                Thread.Sleep(500);
            CloseWebBrowser();
        }

        public OpenAccountLoginStaticResult OpenAccountLoginStatic()
        {
            bool shown = true;
            OpenAccountLoginStaticResult result = OpenAccountLoginStaticResult.Nothing;
            _thread = Invoke(() =>
            {
                _webBrowserWindow = CreateWebBrowserWindows();
                _webBrowserWindow.WebBrowser.Navigate(UrlAccountLoginStatic);
                _webBrowserWindow.ShowDialog();
                result = _webBrowserWindow.Result;
                shown = false;
            });

            while (shown)
                Thread.Sleep(500);
            CloseWebBrowser();

            return result;
        }

        private void WebBrowser_Navigating(object sender, System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            // Leaving a registration page for the tracking site root counts as finished
            // registration. The navigation is cancelled and the window is closed with ForceClose
            // set.
            if (_webBrowserWindow.WebBrowser.Source != null && _webBrowserWindow.WebBrowser.Source.AbsoluteUri.Contains("RegisterAccount") && e.Uri.AbsoluteUri == UrlSuivi)
            {
                e.Cancel = true;
                _webBrowserWindow.ForceClose = true;
                _webBrowserWindow.Close();
            }
        }

        public void Disconnect()
        {
            try
            {
                _manager.LastException = null;
                _manager.LastErrorMessage = string.Empty;
                AccessToken = string.Empty;
                // Clears the persisted client credentials and refresh tokens for this client id
                // and scope, so the next silent pass of Connect cannot reuse them.
                var clientCredentialStorage = new PersistentOAuthClientCredentialStorage(null);
                var refreshTokenStorage = new PersistentOAuthRefreshTokenStorage(null);
                var AccessTokenStorage = new InMemoryOAuthAccessTokenStorage();
                clientCredentialStorage.Clear(ClientId);
                refreshTokenStorage.Clear(ClientId, Scope, null);
                AccessTokenStorage.Clear();
            }
            catch (Exception ex)
            {
                _manager.LastException = ex;
            }
        }

        #endregion

        #region Registration User

        private string UrlIndexAccount => _manager.Production ?
            "https://edi.orvane.example/Public/Account/IndexAccount.aspx?from_desktop=1&from_create" :
            "https://test-edi.orvane.example/Public/Account/IndexAccount.aspx?from_desktop=1&from_create";

        private string UrlEdi => _manager.Production ?
            "https://edi.orvane.example/EdiPortalService.asmx" :
            "https://test-edi.orvane.example/EdiPortalService.asmx";

        private string UrlSuivi => _manager.Production ?
            "https://suivi-edi.orvane.example/" :
            "https://suivi-test-edi.orvane.example/";

        private string UrlAccountLoginStatic => UrlSuivi + "#/AccountLoginStatic";

        #endregion

        #region WebBrowser Windows Manager

        /// <summary>
        /// This window is shown modelessly and the method returns at once. The STA thread's
        /// dispatcher loop keeps the window alive.
        /// </summary>
        public void OpenWebBrowser(Uri initialURL)
        {
            CloseWebBrowser();
            _thread = Invoke(() =>
            {
                _webBrowserWindow = new WebBrowserWindow
                {
                    Width = 925.0d,
                    Height = 725.0d
                };
                _webBrowserWindow.Show();
                _webBrowserWindow.WebBrowser.Navigate(initialURL);
            });
        }

        public void CloseWebBrowser()
        {
            if (_webBrowserWindow != null)
            {
                // Runs on the window's own thread. Shutting down the current dispatcher there ends
                // the Dispatcher.Run loop started by Invoke, so the background thread can finish.
                // When the window ran on the caller's thread, _thread is null and nothing is shut
                // down.
                Invoke(_webBrowserWindow, () =>
                {
                    _webBrowserWindow.WebBrowser.Navigating -= WebBrowser_Navigating;
                    _webBrowserWindow.Close();
                    _webBrowserWindow = null;
                    if (_thread != null)
                    {
                        Dispatcher.CurrentDispatcher.InvokeShutdown();
                        _thread = null;
                    }
                });
            }
        }

        #endregion

        #region Utility

        private static void Invoke(System.Windows.Window window, Action action)
        {
            if (!window.Dispatcher.CheckAccess())
                window.Dispatcher.Invoke(action);
            else
                action.Invoke();
        }

        /// <summary>
        /// WPF windows need an STA thread, so a background STA thread is created when the caller is
        /// not STA. After the action, that thread pumps messages until its dispatcher is shut down.
        /// Returns the thread, or null when the action ran inline.
        /// </summary>
        private static Thread Invoke(Action action)
        {
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                Thread thread = new Thread(delegate ()
                {
                    action.Invoke();
                    Dispatcher.Run();
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                return thread;
            }
            action.Invoke();
            return null;
        }

        #endregion

    }
}
