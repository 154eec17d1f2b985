namespace Sage.CloudID.OAuthClient.Exceptions
{
    using System;

    /// <summary>
    /// Captures an invalid argument from the consumer.
    /// </summary>
    [Serializable]
    public class OAuthArgumentException : OAuthException
    {
        /// <summary>
        /// Gets the name of the parameter in the original argument exception.
        /// </summary>
        public string ParameterName
        {
            get
            {
                // ParamName can itself be null when the original exception named no parameter.
                if (this.InnerException is ArgumentException original)
                {
                    return original.ParamName;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="OAuthArgumentException"/> class.
        /// </summary>
        /// <param name="argumentException">The argument exception that caused this exception.</param>
        public OAuthArgumentException(ArgumentException argumentException)
            : base(argumentException)
        {
        }
    }
}
