/*
 * The shared sign-in contract. LoginAsync yields an authorization result, whose tokens can be
 * passed to GetUserInfoAsync to read the user's email. GetAuthorizationFromTokensAsync rebuilds a
 * result from raw token strings. The events report when the refresh token changes or is removed,
 * and warn about missing components.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.Core.CloudId
{
    public interface ICloudIdClientBase
    {
        Task LogoutAsync(CancellationToken cancellationToken = default);

        Task<IAuthorizationResult> LoginAsync(bool forceUserInteraction, bool supressUserInteraction, CancellationToken cancellationToken = default);

        Task<IUserInfoResult> GetUserInfoAsync(IAuthorizationResult authorization, CancellationToken cancellationToken = default);

        Task<IAuthorizationResult> GetAuthorizationFromTokensAsync(string accessToken, string idToken);

        string GetAccountManagementUrl();

        event EventHandler<TokenChangedEventArgs> RefreshTokenChanged;
        event EventHandler<EventArgs> RefreshTokenRemoved;
        event EventHandler<MissingComponentEventArgs> MissingComponentWarningSent;
    }
}
