namespace Sage.CloudID.OAuthClient.Exceptions
{
    using System;

    /// <summary>
    /// A general exception from an OAuth client, specific exceptions
    /// will derive from this class.
    /// </summary>
    [Serializable]
    public class OAuthException : Exception
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="OAuthException"/> class.
        /// </summary>
        /// <param name="message">The message describing the exception.</param>
        /// <param name="parameters">Optional parameters for the string format.</param>
        public OAuthException(string message, params object[] parameters)
            : base(string.Format(message, parameters))
        {
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="OAuthException"/> class.
        /// </summary>
        /// <param name="innerException">The inner exception.</param>
        /// <param name="message">The message describing the exception.</param>
        /// <param name="parameters">Optional parameters for the string format.</param>
        public OAuthException(Exception innerException, string? message = null, params object[] parameters)
            : base(string.IsNullOrWhiteSpace(message) ? innerException.Message : string.Format(message, parameters), innerException)
        {
        }
    }
}
