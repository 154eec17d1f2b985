// The WPF control's stand-in (stubs/Microsoft.Web.WebView2.Wpf, its own assembly as in the real package) creates its core.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Microsoft.Web.WebView2.Wpf")]
