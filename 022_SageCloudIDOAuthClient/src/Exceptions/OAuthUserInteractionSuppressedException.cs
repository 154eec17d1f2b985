namespace Sage.CloudID.OAuthClient.Exceptions
{
    using System;

    /// <summary>
    /// An exception which indicates that user interaction has been suppressed while performing the OAuth authorisation request.
    /// This condition can occur because the consumer requested to suppress user interaction, or because the underlying OAuth client
    /// received a response which required user interaction.
    /// </summary>
    [Serializable]
    public class OAuthUserInteractionSuppressedException : OAuthException
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="OAuthUserInteractionSuppressedException"/> class.
        /// </summary>
        /// <param name="message">The message describing the exception.</param>
        /// <param name="parameters">Optional parameters for the string format.</param>
        public OAuthUserInteractionSuppressedException(string message, params object[] parameters) : base(message, parameters)
        {
        }
    }
}
