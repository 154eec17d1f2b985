namespace Sage.CloudID.OAuthClient.Exceptions
{
    using System;

    /// <summary>
    /// Captures general web exception information.
    /// </summary>
    [Serializable]
    public class OAuthWebException : OAuthException
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="OAuthWebException"/> class.
        /// </summary>
        /// <param name="message">The message describing the exception.</param>
        /// <param name="parameters">Optional parameters for the string format.</param>
        public OAuthWebException(string message, params object[] parameters)
            : base(message, parameters)
        {
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="OAuthWebException"/> class.
        /// </summary>
        /// <param name="innerException">The inner exception.</param>
        /// <param name="message">The message describing the exception.</param>
        /// <param name="parameters">Optional parameters for the string format.</param>
        public OAuthWebException(Exception innerException, string message, params object[] parameters)
            : base(innerException, message, parameters)
        {
        }
    }
}
