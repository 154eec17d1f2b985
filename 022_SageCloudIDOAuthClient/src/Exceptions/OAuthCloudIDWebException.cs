namespace Sage.CloudID.OAuthClient.Exceptions
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// Captures a CloudID specific web exception information.
    /// </summary>
    [Serializable]
    public class OAuthCloudIDWebException : OAuthWebException
    {
        /// <summary>
        /// Gets the error that was generated.
        /// </summary>
        public string Error { get; } = "Unknown";

        /// <summary>
        /// Gets the description of the error.
        /// </summary>
        public string ErrorDescription { get; } = "Unknown";

        /// <summary>
        /// Initialises a new instance of the <see cref="OAuthCloudIDWebException"/> class.
        /// </summary>
        /// <param name="error">The CloudID error that was generated.</param>
        /// <param name="errorDescription">The CloudID error description.</param>
        public OAuthCloudIDWebException(string? error = null, string? errorDescription = null)
            : base(error ?? "Unknown")
        {
            // A null, empty or whitespace error keeps "Unknown" for Error. The base message uses
            // error ?? "Unknown", so an empty or blank error gives a blank message while Error
            // still reads "Unknown".
            if (!string.IsNullOrWhiteSpace(error))
            {
                this.Error = error;
            }

            if (!string.IsNullOrWhiteSpace(errorDescription))
            {
                this.ErrorDescription = errorDescription;
            }
        }

        /// <summary>
        /// When overridden in a derived class, sets the <see cref="SerializationInfo"/> with information about the exception.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> that holds the serialised object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Written after the base data under the fixed keys "Error" and "ErrorDescription", so
            // renaming a property does not change its key.
            info.AddValue("Error", this.Error);
            info.AddValue("ErrorDescription", this.ErrorDescription);
        }
    }
}
