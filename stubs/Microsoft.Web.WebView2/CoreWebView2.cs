// Stand-in for the WebView2 core (Microsoft.Web.WebView2.Core): records the page address and the host
// objects exposed to scripts; no page is rendered.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        private readonly Dictionary<string, object> hostObjects = new Dictionary<string, object>();

        internal CoreWebView2(CoreWebView2Environment environment)
        {
            Environment = environment;
        }

        public CoreWebView2Environment Environment { get; private set; }
        public string Source { get; private set; }

        public void Navigate(string uri)
        {
            Source = uri;
            // NavigationCompleted is raised synchronously inside Navigate, unlike WebView2, which
            // raises it later, after the page has loaded.
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs());
        }

        /// <summary>Request built by the environment: its address is navigated to (headers are only kept).</summary>
        public void NavigateWithWebResourceRequest(CoreWebView2WebResourceRequest request)
        {
            Navigate(request.Uri);
        }

        // Raised once a navigation is recorded (nothing is loaded).
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();

        /// <summary>Page content given as text (recorded; nothing is rendered).</summary>
        public string DocumentText { get; private set; }

        public void NavigateToString(string htmlContent)
        {
            // No navigation event is raised here, unlike WebView2, which raises NavigationStarting
            // and NavigationCompleted for string content too.
            DocumentText = htmlContent;
        }

        // Raised by a rendering browser only: this stand-in shows no menu.
        public event EventHandler<CoreWebView2ContextMenuRequestedEventArgs> ContextMenuRequested;

        public void AddHostObjectToScript(string name, object rawObject)
        {
            hostObjects[name] = rawObject;
        }

        public void RemoveHostObjectFromScript(string name)
        {
            hostObjects.Remove(name);
        }
    }

    public class CoreWebView2Environment
    {
        private CoreWebView2Environment(string browserExecutableFolder, string userDataFolder, CoreWebView2EnvironmentOptions options)
        {
            BrowserExecutableFolder = browserExecutableFolder;
            UserDataFolder = userDataFolder;
            Options = options;
        }

        public string BrowserExecutableFolder { get; private set; }
        public string UserDataFolder { get; private set; }
        public CoreWebView2EnvironmentOptions Options { get; private set; }

        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null, CoreWebView2EnvironmentOptions options = null)
        {
            return Task.FromResult(new CoreWebView2Environment(browserExecutableFolder, userDataFolder, options));
        }

        public CoreWebView2WebResourceRequest CreateWebResourceRequest(string uri, string method, System.IO.Stream postData, string headers)
        {
            return new CoreWebView2WebResourceRequest { Uri = uri, Method = method, Content = postData, Headers = headers };
        }
    }

    public class CoreWebView2EnvironmentOptions
    {
        public CoreWebView2EnvironmentOptions(string additionalBrowserArguments = null, string language = null, string targetCompatibleBrowserVersion = null, bool allowSingleSignOnUsingOSPrimaryAccount = false, IEnumerable<object> customSchemeRegistrations = null)
        {
            AdditionalBrowserArguments = additionalBrowserArguments;
            Language = language;
            TargetCompatibleBrowserVersion = targetCompatibleBrowserVersion;
            AllowSingleSignOnUsingOSPrimaryAccount = allowSingleSignOnUsingOSPrimaryAccount;
        }

        public string AdditionalBrowserArguments { get; set; }
        public string Language { get; set; }
        public string TargetCompatibleBrowserVersion { get; set; }
        public bool AllowSingleSignOnUsingOSPrimaryAccount { get; set; }
    }

    public class CoreWebView2Settings
    {
        public bool AreBrowserAcceleratorKeysEnabled { get; set; } = true;
        public bool AreDefaultContextMenusEnabled { get; set; } = true;
        public bool AreDevToolsEnabled { get; set; } = true;
    }

    public class CoreWebView2ContextMenuRequestedEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class CoreWebView2NavigationStartingEventArgs : EventArgs
    {
        public CoreWebView2NavigationStartingEventArgs(string uri) { Uri = uri; }
        public string Uri { get; private set; }
        public bool Cancel { get; set; }
    }

    public class CoreWebView2WebResourceRequest
    {
        public string Uri { get; set; }
        public string Method { get; set; }
        public System.IO.Stream Content { get; set; }
        public string Headers { get; set; }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Always true in this stub, unlike WebView2, which reports a failed navigation as false.
        /// </summary>
        public bool IsSuccess { get { return true; } }
    }

    public class CoreWebView2InitializationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get { return true; } }
        public Exception InitializationException { get { return null; } }
    }
}
