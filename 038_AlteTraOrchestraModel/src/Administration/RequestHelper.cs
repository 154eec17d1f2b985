using System.Text;
using System.Web;

namespace AlteTra.Orchestra.Model.Administration
{
    public static class RequestHelper
    {
        public static string GetHostUri()
        {
            // Needs a current HTTP request; outside one, HttpContext.Current is null and this
            // throws.
            return RequestHelper.GetHostUri(HttpContext.Current.Request.Url.Scheme, HttpContext.Current.Request.Url.Host, HttpContext.Current.Request.Url.Port.ToString());
        }

        public static string GetHostUri(string scheme, string host, string httpPort)
        {
            var hostUri = new StringBuilder();
            string effectiveScheme = "";
            // An empty or null scheme falls back to https, so the default port check below then
            // compares against 443.
            effectiveScheme = string.IsNullOrEmpty(scheme) ? "https" : scheme;
            hostUri.Append(effectiveScheme).Append("://");
            if (!string.IsNullOrEmpty(host))
            {
                hostUri.Append(host);
            }

            string defaultPort = "";
            if (!string.IsNullOrEmpty(httpPort))
            {
                if (effectiveScheme == "http" && httpPort != "80" || effectiveScheme == "https" && httpPort != "443")
                {
                    defaultPort = ":" + httpPort;
                }
            }

            hostUri.Append(defaultPort);
            return hostUri.ToString();
        }
    }
}
