namespace Sage.CloudID.OAuthClient
{
    using System;

    /// <summary>
    /// Determines whether a result URL indicates the end of the authorisation process.
    /// </summary>
    public interface IAuthorisationResultUrlChecker
    {
        /// <summary>
        /// Determines whether the result URL returned by the CloudID OAuth server indicates the end of the authorisation process.
        /// </summary>
        /// <param name="startUrl">The starting URL used for authorisation.</param>
        /// <param name="url">The result URL.</param>
        /// <returns><c>true</c> if the result URL indicates the end of the authorisation process.</returns>
        bool IsFinalAuthorisationResultUrl(Uri startUrl, Uri url);
    }
}
