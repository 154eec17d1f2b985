/*
 * Values kept between starting and ending an authorization: the start URL, nonce, state, PKCE code
 * verifier and redirect URI.
 */
namespace CalneLia.Core.CloudId
{
    public interface IAuthorizationState
    {
        string StartUrl { get; }

        string Nonce { get; }

        string State { get; }

        string CodeVerifier { get; }

        string RedirectUri { get; }
    }
}
