// Stand-in for the WebView2 WPF control (Microsoft.Web.WebView2.Wpf), which needs the Edge runtime of
// Windows: a plain WPF element that creates its core on request, keeps the address it is sent to and
// raises NavigationStarting before each address it is given (a cancelled navigation keeps the old one).
using System;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.Wpf
{
    public class WebView2 : FrameworkElement
    {
        private Uri source;

        public CoreWebView2 CoreWebView2 { get; private set; }

        public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;

        /// <summary>The address last given, or the one the core was sent to by a built request.</summary>
        public Uri Source
        {
            get { return CoreWebView2 != null && CoreWebView2.Source != null ? new Uri(CoreWebView2.Source) : source; }
            set
            {
                var navigation = new CoreWebView2NavigationStartingEventArgs(value.AbsoluteUri);
                NavigationStarting?.Invoke(this, navigation);
                if (navigation.Cancel)
                    return;
                source = value;
                if (CoreWebView2 != null)
                    CoreWebView2.Navigate(value.AbsoluteUri);
            }
        }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2(environment);
                if (source != null)
                    CoreWebView2.Navigate(source.AbsoluteUri);
            }
            return Task.FromResult(0);
        }
    }
}
