namespace Sage.CloudID.OAuthClient
{
    using System;

    /// <summary>
    /// Determines whether a result URL indicates the end of the authorisation process.
    /// </summary>
    public class AuthorisationResultUrlChecker : IAuthorisationResultUrlChecker
    {
        /// <summary>
        /// Determines whether the result URL returned by the CloudID OAuth server indicates the end of the authorisation process.
        /// </summary>
        /// <param name="startUrl">The starting URL used for authorisation.</param>
        /// <param name="url">The result URL.</param>
        /// <returns><c>true</c> if the result URL indicates the end of the authorisation process.</returns>
        public bool IsFinalAuthorisationResultUrl(Uri startUrl, Uri url)
        {
            if (startUrl == null)
            {
                throw new ArgumentNullException(nameof(startUrl));
            }

            if (url == null)
            {
                throw new ArgumentNullException(nameof(url));
            }

            // Only the host is compared here; the scheme and port are not part of this check.
            if (url.Host != startUrl.Host)
            {
                // Different host to the CloudID OAuth server
                return false;
            }

            // The path must equal Constants.CallBackPath exactly, using a case-sensitive ordinal
            // comparison. For example, "/mobile/" with a trailing slash does not match.
            if (url.AbsolutePath == null || url.AbsolutePath != Constants.CallBackPath)
            {
                // Not for the CloudID NativeClientCallback
                return false;
            }

            if (url.Query == null)
            {
                return false;
            }

            // Reaching this point means the host and path matched; the contents of the query are
            // never examined.
            return true;
        }
    }
}
