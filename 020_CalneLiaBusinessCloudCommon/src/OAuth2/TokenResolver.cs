/*
 * Produces the Authorization header value by asking the manager for the current login, without
 * forcing or suppressing user interaction. An expired token therefore triggers a renewal, which
 * may involve the user.
 */
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.BusinessCloud.Common.OAuth2
{
    internal class TokenResolver : ITokenResolver
    {
        private readonly ISbcAuthenticationManager sbcAuthenticationManager;

        public TokenResolver(ISbcAuthenticationManager sbcAuthenticationManager)
        {
            this.sbcAuthenticationManager = sbcAuthenticationManager;
        }

        public async Task<string> ResolveAsync(CancellationToken cancellationToken)
        {
            var authorization = await sbcAuthenticationManager.GetAuthorizationAsync(false, false, cancellationToken).ConfigureAwait(false);
            // For example, a raw token "abc" becomes "Bearer abc".
            return "Bearer " + authorization.AccessToken.RawToken;
        }
    }
}
