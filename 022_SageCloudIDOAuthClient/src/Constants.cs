namespace Sage.CloudID.OAuthClient
{
    /// <summary>
    /// Provides constants for the <see cref="OAuthClient"/>.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Gets the default user data folder for 'Sage' based applications.
        /// The path is: %LocalAppData%/sage/sciwebview.
        /// </summary>
        public const string DefaultUserDataFolder = "sage\\sciwebview";

        /// <summary>
        /// Gets the call back path for the native client.
        /// </summary>
        public const string CallBackPath = "/mobile";
    }
}
