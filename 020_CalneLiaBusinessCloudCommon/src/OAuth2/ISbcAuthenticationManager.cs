/*
 * Declares the authorization calls: getting an authorization for the current user or for a given
 * auth0Id, checking or reading the authenticated subject, and fetching user info for an
 * authorization. Every async call accepts a cancellation token, and the subject queries take
 * optional flags that are false by default.
 */
using System.Threading;
using System.Threading.Tasks;
using CalneLia.Core.CloudId;

namespace CalneLia.BusinessCloud.Common.OAuth2 {
  /// <summary>
  /// Gives the cached Sage ID authorization, renewing it when it is expired.
  /// </summary>
  public interface ISbcAuthenticationManager
  {
    Task<IAuthorizationResult> GetAuthorizationAsync(bool forceUserInteraction, bool suppressUserInteraction, CancellationToken cancellationToken);

    Task<IAuthorizationResult> GetAuthorizationForAsync(string auth0Id, bool forceUserInteraction, bool suppressUserInteraction, CancellationToken cancellationToken);

    bool IsSubjectAuthenticated(string subject, bool reload = false);

    string GetAuthenticatedSubject(bool renewIfExpired = false);

    Task<IUserInfoResult> GetUserInfoAsync(IAuthorizationResult authorization, CancellationToken cancellationToken = default);
  }
}
