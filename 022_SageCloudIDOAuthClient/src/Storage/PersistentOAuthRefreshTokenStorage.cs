/*
 * Saves one refresh token per four-part key as an encrypted file in isolated storage. The key
 * built by InMemoryOAuthAccessTokenStorage.Key gives both the file name, through GetSHA1, and the
 * entropy for encryption. A file is therefore found and decrypted only under the same client ID,
 * scope, audience and partition. Without an encryption handler the data goes through ProtectedData
 * for the current user; a given handler is used for both encryption and decryption.
 */
namespace Sage.CloudID.OAuthClient.Storage
{
    using System;
    using System.IO;
    using System.IO.IsolatedStorage;
    using System.Security.Cryptography;
    using System.Text;
    using Sage.CloudID.OAuthClient.Exceptions;
    using Sage.CloudID.OAuthClient.Storage.Internal;

    /// <summary>
    /// Keeps refresh tokens across runs, encrypted for the current user, one isolated storage file per client ID,
    /// scope, audience and partition. The scope None means the user's store for this assembly.
    /// </summary>
    public class PersistentOAuthRefreshTokenStorage : IOAuthRefreshTokenStorageOverride
    {
        private readonly Action<LogLevel, string>? _loggingOverride;
        private readonly IEncryptionHandler? _encryptionHandler;
        private readonly IsolatedStorageScope _scope;

        public PersistentOAuthRefreshTokenStorage(Action<LogLevel, string>? loggingOverride, IEncryptionHandler? encryptionHandler, IsolatedStorageScope scope)
        {
            this._loggingOverride = loggingOverride;
            this._encryptionHandler = encryptionHandler;
            // An explicit scope is used as given; only None is replaced.
            this._scope = scope == IsolatedStorageScope.None ? IsolatedStorageScope.User | IsolatedStorageScope.Assembly : scope;
        }

        public Token? Read(string clientID, string scope, string audience, string? storagePartition = null)
        {
            var key = InMemoryOAuthAccessTokenStorage.Key(clientID, scope, audience, storagePartition);
            try
            {
                // Each call opens and disposes its own store, so nothing stays open between calls.
                using (var store = IsolatedStorageFile.GetStore(this._scope, null, null))
                {
                    // A missing file means no token, so Read returns null rather than throwing.
                    if (!store.FileExists(FileName(key)))
                    {
                        return null;
                    }

                    byte[] data;
                    using (var stream = store.OpenFile(FileName(key), FileMode.Open, FileAccess.Read))
                    using (var memory = new MemoryStream())
                    {
                        // Copies the whole file to memory, because decryption takes the complete
                        // blob.
                        stream.CopyTo(memory);
                        data = memory.ToArray();
                    }

                    // Uses the same entropy as Store. A blob written under another key fails to
                    // decrypt and ends in OAuthStorageException.
                    var entropy = Encoding.UTF8.GetBytes(key);
                    var clear = this._encryptionHandler != null ? this._encryptionHandler.Decrypt(data, entropy) : ProtectedData.Unprotect(data, entropy, DataProtectionScope.CurrentUser);
                    // Refresh tokens carry the largest expiry, matching OAuth.Store.
                    return new Token(Encoding.UTF8.GetString(clear).ToSecureString(), new Expiry(DateTime.MaxValue));
                }
            }
            catch (Exception exception) when (exception is IOException || exception is IsolatedStorageException || exception is CryptographicException)
            {
                // Only I/O, isolated-storage and cryptographic errors are wrapped; any other
                // exception passes through unchanged.
                throw new OAuthStorageException(exception, "The refresh token can't be read.");
            }
        }

        public void Store(Token refreshToken, string clientID, string scope, string audience, string? storagePartition = null)
        {
            var key = InMemoryOAuthAccessTokenStorage.Key(clientID, scope, audience, storagePartition);
            var clear = Encoding.UTF8.GetBytes(refreshToken.RawToken.FromSecureString());
            var entropy = Encoding.UTF8.GetBytes(key);
            // Unlike Read, Store lets encryption and storage errors through unwrapped.
            var data = this._encryptionHandler != null ? this._encryptionHandler.Encrypt(clear, entropy) : ProtectedData.Protect(clear, entropy, DataProtectionScope.CurrentUser);
            // FileMode.Create replaces an existing file, so a new refresh token overwrites the old
            // one under the same key.
            using (var store = IsolatedStorageFile.GetStore(this._scope, null, null))
            using (var stream = store.OpenFile(FileName(key), FileMode.Create, FileAccess.Write))
            {
                stream.Write(data, 0, data.Length);
            }

            this._loggingOverride?.Invoke(LogLevel.Info, "Refresh token stored for client " + clientID);
        }

        public void Clear(string clientID, string scope, string audience, string? storagePartition = null)
        {
            var key = InMemoryOAuthAccessTokenStorage.Key(clientID, scope, audience, storagePartition);
            using (var store = IsolatedStorageFile.GetStore(this._scope, null, null))
            {
                // Clearing a key that has no file does nothing.
                if (store.FileExists(FileName(key)))
                {
                    store.DeleteFile(FileName(key));
                }
            }
        }

        private static string FileName(string key)
        {
            // Read, Store and Clear all build the name here, so they agree on the file for a key.
            return "refresh-" + key.GetSHA1(true, 32) + ".bin";
        }
    }
}
