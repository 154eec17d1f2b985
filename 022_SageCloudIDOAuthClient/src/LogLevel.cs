namespace Sage.CloudID.OAuthClient
{
    /// <summary>
    /// Logging levels for the OAuth's client internal logger.
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// An information entry.
        /// </summary>
        Info = 0,

        /// <summary>
        /// A warning entry.
        /// </summary>
        Warning = 1,

        /// <summary>
        /// An error entry.
        /// </summary>
        Error = 2,
    }
}
