// Stand-in for the WebView2 WinForms control (Microsoft.Web.WebView2.WinForms), which needs the Edge
// runtime of Windows: a plain control that creates its core on request, keeps the address it is sent to
// and the objects handed to scripts, and raises CoreWebView2InitializationCompleted.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class CoreWebView2CreationProperties
    {
        public string UserDataFolder { get; set; }
    }

    public class WebView2 : Control, ISupportInitialize
    {
        private Uri source;

        public bool AllowExternalDrop { get; set; }
        public CoreWebView2CreationProperties CreationProperties { get; set; }
        public Color DefaultBackgroundColor { get; set; }
        public double ZoomFactor { get; set; }
        public CoreWebView2 CoreWebView2 { get; private set; }

        public event EventHandler<CoreWebView2InitializationCompletedEventArgs> CoreWebView2InitializationCompleted;
        public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public Uri Source
        {
            get { return source; }
            set
            {
                var navigation = new CoreWebView2NavigationStartingEventArgs(value.AbsoluteUri);
                NavigationStarting?.Invoke(this, navigation);
                if (navigation.Cancel)
                    return;
                source = value;
                // Before the core exists, the address is only kept here. In WebView2, setting
                // Source also starts the core's initialization; here, EnsureCoreWebView2Async
                // navigates to the kept address later.
                if (CoreWebView2 != null)
                    CoreWebView2.Navigate(value.AbsoluteUri);
            }
        }

        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2(environment);
                CoreWebView2.NavigationCompleted += (s, e) => NavigationCompleted?.Invoke(this, e);
                if (source != null)
                    CoreWebView2.Navigate(source.AbsoluteUri);
                CoreWebView2InitializationCompleted?.Invoke(this, new CoreWebView2InitializationCompletedEventArgs());
            }
            return Task.FromResult(0);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
