namespace Sage.CloudID.OAuthClient.Exceptions
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// Indicates that the OAuth request was cancelled by the user.
    /// </summary>
    [Serializable]
    public class OAuthCancelledException : OAuthException
    {
        /// <summary>
        /// Gets a value indicating whether the authorisation request was
        /// cancelled by the user.
        /// </summary>
        public bool CancelledByUser { get; private set; }

        /// <summary>
        /// Initialises a new instance of the <see cref="OAuthCancelledException"/> class.
        /// </summary>
        /// <param name="cancelledByUser">A value to indicate that the cancellation was by user.</param>
        public OAuthCancelledException(bool cancelledByUser = false)
            : base("Authorisation cancelled")
        {
            // Defaults to false, so a cancellation is reported as user-initiated only when the
            // thrower says so.
            this.CancelledByUser = cancelledByUser;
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
            // The key is the literal "CancelledByUser", so renaming the property does not change
            // the serialised name.
            info.AddValue("CancelledByUser", this.CancelledByUser);
        }
    }
}
