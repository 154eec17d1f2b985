namespace Sage.CloudID.OAuthClient.Storage
{
    /// <summary>
    /// Defines an interface to override refresh token storage.
    /// </summary>
    public interface IOAuthRefreshTokenStorageOverride
    {
        /// <summary>
        /// May return null. Lookups are keyed by client ID, scope, audience and optional partition.
        /// </summary>
        Token? Read(string clientID, string scope, string audience, string? storagePartition = null);

        void Store(Token refreshToken, string clientID, string scope, string audience, string? storagePartition = null);
    }
}
