/*
 * Base for generated API proxies, with hooks called around each request. The string-url
 * PrepareRequestAsync resolves a token through TokenResolver, adds it as the Authorization header
 * and logs the request. ProcessResponseAsync logs the status with the correlation and request ids.
 * The StringBuilder overload does nothing. A subclass must set TokenResolver before the first
 * request, and Logger may stay null.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.BusinessCloud.Common.NSwag
{
    public abstract class ProxyBase
    {
        public ITokenResolver TokenResolver { get; protected set; }

        [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")]
        public Core.Log.ILogger<IoC.VelnoVel> Logger { get; protected set; }

        protected Task PrepareRequestAsync([SuppressMessage("ReSharper", "UnusedParameter.Global")] System.Net.Http.HttpClient client, HttpRequestMessage request, StringBuilder url, CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }

        protected async Task PrepareRequestAsync(System.Net.Http.HttpClient client, HttpRequestMessage request, string url, CancellationToken cancellationToken)
        {
            if (TokenResolver == null)
            {
                // Thrown on every request until a subclass assigns a resolver.
                throw new System.InvalidOperationException("Token Resolver must be set before using it.");
            }

            var tokenValue = await TokenResolver.ResolveAsync(cancellationToken).ConfigureAwait(false);

            // The value is added unchanged, so the resolver must return the full header value.
            // TokenResolver returns "Bearer <token>".
            request.Headers.Add("Authorization", tokenValue);

            Logger?.Debug($"Request: {request.Method} {request.RequestUri}");
        }

        protected Task ProcessResponseAsync(System.Net.Http.HttpClient client, HttpResponseMessage response, CancellationToken cancellationToken)
        {
            Logger?.Debug($"Response: {response.StatusCode} - X-Correlation-Id : {GetResponseHeaderValue(response, "x-correlation-id")} - X-Request-Id : {GetResponseHeaderValue(response, "x-request-id")}");

            return Task.CompletedTask;
        }

        private string GetResponseHeaderValue(HttpResponseMessage response, string headerName)
        {
            // A missing header logs as empty, and several values are joined with ";".
            if (!response.Headers.Contains(headerName))
                return string.Empty;

            return string.Join(";", response.Headers.GetValues(headerName));
        }
    }
}
