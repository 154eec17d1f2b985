/*
 * Process-wide stores shared by every OAuth client built here. Access tokens are kept only in
 * memory; refresh tokens go to persistent storage.
 */
using System.IO.IsolatedStorage;
using Sage.CloudID.OAuthClient.Storage;

namespace Sage.EdiPostFront.OAuthProviders
{
    public static class TokenStorage
    {
        public static readonly InMemoryOAuthAccessTokenStorage AccessTokenStorage = new InMemoryOAuthAccessTokenStorage(null);
        public static readonly PersistentOAuthRefreshTokenStorage RefreshTokenStorage = new PersistentOAuthRefreshTokenStorage(null, null, IsolatedStorageScope.None);
    }
}
