namespace Sage.CloudID.OAuthClient
{
    /// <summary>
    /// The result from starting authorisation with the server, which may or may not be successful in providing <see cref="AuthorisationResult"/> information.
    /// </summary>
    public class ServerAuthorisationResult
    {
        /// <summary>
        /// Gets or sets the authorisation result, if it was obtained.
        /// </summary>
        public AuthorisationResult? AuthorisationResult { get; set; }

        /// <summary>
        /// Gets or sets the authorisation state, when continuing authentication is required.
        /// Null indicates the user interaction was not required.
        /// </summary>
        public AuthorisationState? AuthorisationState { get; set; }

        /// <summary>
        /// Gets or sets an authorisation result URL checker.
        /// </summary>
        public IAuthorisationResultUrlChecker? AuthorisationResultUrlChecker { get; set; }

        /// <summary>
        /// Gets a value indicating whether the user needs to interact with authorisation in order to proceed.
        /// </summary>
        public bool UserInteractionIsRequired => this.AuthorisationResult == null;
    }
}
