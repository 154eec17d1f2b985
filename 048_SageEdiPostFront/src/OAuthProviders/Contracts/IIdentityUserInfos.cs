using System.Collections.Generic;
using System.Security.Claims;
using System.Threading.Tasks;

namespace Sage.EdiPostFront.OAuthProviders.Contracts
{
    /// <summary>
    /// Claims are fetched with an access token supplied by the caller, typically from
    /// IIdentityServiceProxy.
    /// </summary>
    public interface IIdentityUserInfos
    {
        /// <summary>
        ///     Fetches the user info.
        /// </summary>
        /// <returns>An asynchronous task of the user claims.</returns>
        Task<IEnumerable<Claim>> GetUserInfoAsync(string accessToken);
        /// <summary>
        ///     Fetches the user info.
        /// </summary>
        /// <returns>The user claims.</returns>
        IEnumerable<Claim> GetUserInfo(string accessToken);
    }

    /// <summary>
    ///  Specifies the identity implementation used.
    /// </summary>
    public enum IdentityImplementation
    {
        OAUthStd = 0,
        OAUthSage = 1
    }
    /// <summary>
    /// Same names and values as CloudEnvironment; converting between them by integer relies on that
    /// staying in step.
    /// </summary>
    public enum IdentityEnvironment
    {
        Preview = 0,
        Shadow = 1,
        Prod = 2
    }
    /// <summary>
    ///  Specifies the identity mode used.
    /// </summary>
    public enum IdentityMode
    {
        /// <summary>
        /// M2M matches the mode reported by isM2MAuthentication.
        /// </summary>
        User    = 0,
        M2M     = 1 
    }
}
