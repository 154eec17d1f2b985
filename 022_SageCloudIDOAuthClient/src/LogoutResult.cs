namespace Sage.CloudID.OAuthClient
{
    /// <summary>
    /// Represents the result of logging out.
    /// </summary>
    public enum LogoutResult
    {
        /// <summary>
        /// Indicates the user has logged out successfully.
        /// </summary>
        Success = 0,

        /// <summary>
        /// Indicates a HTTP error has happened.
        /// </summary>
        HttpError = 1,

        /// <summary>
        /// Indicates a user has cancelled the logout process.
        /// </summary>
        UserCancel = 2,

        /// <summary>
        /// Indicates the logout process has timed out.
        /// </summary>
        Timeout = 3,

        /// <summary>
        /// Indicates there has been an unknown error when logging out.
        /// </summary>
        UnknownError = 4,
    }
}
