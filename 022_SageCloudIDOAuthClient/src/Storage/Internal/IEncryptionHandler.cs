namespace Sage.CloudID.OAuthClient.Storage.Internal
{
    /// <summary>
    /// Represents a means of encryption handler that is OS-specific, for encrypting and decrypting data.
    /// </summary>
    /// <remarks>This interface is needed because a platform-independent solution for encrypting/decrypting data per-user has not been identified
    /// (at this time), and platform-specific solutions will need to be provided.</remarks>
    public interface IEncryptionHandler
    {
        /// <summary>
        /// Encrypts in-memory data, based on the OS-specific encryption algorithm.
        /// </summary>
        /// <param name="data">The data to be encrypted.</param>
        /// <param name="entropy">The per-user entropy to use. This is useful if data is encrypted and needs to be decrypted using the same entropy.</param>
        /// <returns>The encrypted data value.</returns>
        byte[] Encrypt(byte[] data, byte[]? entropy = null);

        /// <summary>
        /// Decrypt encrypted data, based on the OS-specific decryption algorithm.
        /// </summary>
        /// <param name="encryptedData">The data to decrypt.</param>
        /// <param name="entropy">The per-user entropy to use. This is useful if data is encrypted and needs to be decrypted using the same entropy.</param>
        /// <returns>The decrypted data value.</returns>
        byte[] Decrypt(byte[] encryptedData, byte[]? entropy = null);
    }
}
