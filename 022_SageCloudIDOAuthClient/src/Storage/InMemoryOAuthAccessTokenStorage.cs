/*
 * Holds access tokens in a concurrent dictionary, so parallel reads and writes need no locks. Keys
 * come from Key, which the persistent refresh storage also uses for its file names and encryption
 * entropy.
 */
namespace Sage.CloudID.OAuthClient.Storage
{
    using System;
    using System.Collections.Concurrent;

    /// <summary>
    /// Keeps access tokens in memory for the life of the process, keyed by client ID, scope, audience and partition.
    /// </summary>
    public class InMemoryOAuthAccessTokenStorage : IOAuthAccessTokenStorageOverride
    {
        private readonly ConcurrentDictionary<string, Token> _tokens = new ConcurrentDictionary<string, Token>();
        private readonly Action<LogLevel, string>? _loggingOverride;

        public InMemoryOAuthAccessTokenStorage(Action<LogLevel, string>? loggingOverride)
        {
            this._loggingOverride = loggingOverride;
        }

        public Token? Read(string clientID, string scope, string audience, string? storagePartition = null)
        {
            // Returns the token whatever its expiry; the caller checks Expiry.
            return this._tokens.TryGetValue(Key(clientID, scope, audience, storagePartition), out var token) ? token : null;
        }

        public void Store(Token accessToken, string clientID, string scope, string audience, string? storagePartition = null)
        {
            // Overwrites any token already stored under the same key.
            this._tokens[Key(clientID, scope, audience, storagePartition)] = accessToken;
            this._loggingOverride?.Invoke(LogLevel.Info, "Access token stored for client " + clientID);
        }

        public void Clear(string clientID, string scope, string audience, string? storagePartition = null)
        {
            // Does nothing when no token is stored under the key.
            this._tokens.TryRemove(Key(clientID, scope, audience, storagePartition), out _);
        }

        internal static string Key(string clientID, string scope, string audience, string? storagePartition)
        {
            // Parts are trimmed and joined with a newline, and a null part joins as empty.
            // Example: ("abc ", "openid", "api", null) gives "abc\nopenid\napi\n", the same key as
            // partition "" or "  ". Changing this format makes Read miss stored refresh tokens.
            return string.Join("\n", clientID?.Trim(), scope?.Trim(), audience?.Trim(), storagePartition?.Trim() ?? string.Empty);
        }
    }
}
