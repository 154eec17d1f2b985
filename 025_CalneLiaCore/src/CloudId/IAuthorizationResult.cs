/*
 * The outcome of a sign-in: an access token, an ID token and the signed-in identity.
 */
namespace CalneLia.Core.CloudId
{
    public interface IAuthorizationResult
    {
        IToken AccessToken { get; }

        IToken IdToken { get; }

        ICloudIdentity Identity { get; }
    }
}
