using System;
using System.Runtime.Serialization;

namespace Sage.EdiPostFront.OAuthProviders
{
    /// <summary>
    /// Provides OAuth exception functionality.
    /// </summary>
    /// <seealso cref="System.Exception" />
    [Serializable]
    public class OAuthCloudIdException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OAuthCloudIdException"/> class.
        /// </summary>
        public OAuthCloudIdException() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OAuthCloudIdException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public OAuthCloudIdException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OAuthCloudIdException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public OAuthCloudIdException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OAuthCloudIdException"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected OAuthCloudIdException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
