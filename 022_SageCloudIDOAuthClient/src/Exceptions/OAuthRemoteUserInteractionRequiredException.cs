namespace Sage.CloudID.OAuthClient.Exceptions
{
    using System;

    /// <summary>
    /// Captures that a remote user interaction is required.
    /// </summary>
    [Serializable]
    public class OAuthRemoteUserInteractionRequiredException : OAuthException, IOAuthNotLoggedException
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="OAuthRemoteUserInteractionRequiredException"/> class.
        /// </summary>
        public OAuthRemoteUserInteractionRequiredException()
            : base("Remote User Interaction Required")
        {
        }
    }
}
