// Stand-in for Sage.CloudID.OAuthClient.WPF (the CloudID client's WPF sign-in windows, built on Chromium):
// WPF and Chromium don't run here. The factory makes Auth0 clients (see stubs/Auth0.OidcClient); the browsers
// show no page and answer every navigation as cancelled by the user, since no one can sign in through them.
namespace Sage.CloudID.OAuthClient.WPF
{
    using System.Threading;
    using System.Threading.Tasks;
    using Auth0.OidcClient;
    using IdentityModel.OidcClient.Browser;

    /// <summary>Stands in for System.Windows.WindowState, which WPF holds.</summary>
    public enum WindowState
    {
        Normal,
        Minimized,
        Maximized
    }

    public class Auth0WPFClientFactory : Auth0ClientFactory
    {
        public Auth0WPFClientFactory(string domain, string clientID, string scope) : base(domain, clientID, scope)
        {
        }

        public Auth0WPFClientFactory(string domain, string clientID, string scope, IBrowser browser) : base(domain, clientID, scope, browser)
        {
        }

        public override IAuth0Client CreateClientInstance()
        {
            return new Auth0Client(new Auth0ClientOptions { Domain = Domain, ClientId = ClientID, Scope = Scope, Browser = Browser });
        }
    }

    public abstract class WebBrowserChromium : IBrowser
    {
        public Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
        {
            return Task.FromResult(new BrowserResult { ResultType = BrowserResultType.UserCancel, Error = "No browser here." });
        }
    }

    public class SignInWebBrowserChromium : WebBrowserChromium
    {
        public SignInWebBrowserChromium(string title, int width, int height, bool centerOnScreen, object owner, bool suppressCookieBehavior)
        {
        }
    }

    public class SignOutWebBrowserChromium : WebBrowserChromium
    {
        public SignOutWebBrowserChromium(WindowState windowState, bool suppressCookieBehavior, object owner)
        {
        }
    }
}
