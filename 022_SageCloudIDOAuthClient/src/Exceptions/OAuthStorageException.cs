namespace Sage.CloudID.OAuthClient.Exceptions
{
    using System;

    /// <summary>
    /// Captures issues relating to token storage.
    /// </summary>
    [Serializable]
    public class OAuthStorageException : OAuthException
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="OAuthStorageException"/> class.
        /// </summary>
        /// <param name="message">The message describing the exception.</param>
        /// <param name="parameters">Optional parameters for the string format.</param>
        public OAuthStorageException(string message, params object[] parameters)
            : base(message, parameters)
        {
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="OAuthStorageException"/> class.
        /// </summary>
        /// <param name="innerException">The inner exception.</param>
        /// <param name="message">The message describing the exception.</param>
        /// <param name="parameters">Optional parameters for the string format.</param>
        public OAuthStorageException(Exception innerException, string? message = null, params object[] parameters)
            : base(innerException, message, parameters)
        {
        }
    }
}
