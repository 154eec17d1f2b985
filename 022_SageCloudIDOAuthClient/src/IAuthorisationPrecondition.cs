namespace Sage.CloudID.OAuthClient
{
    using System.Threading.Tasks;

    /// <summary>
    /// An interface to ensure that preconditions are met before beginning authentication. This is useful, for example, to check
    /// network connectivity to the authorisation server before beginning a lengthy timeout wait.
    /// </summary>
    public interface IAuthorisationPrecondition
    {
        /// <summary>
        /// Determines whether the OAuth client library should begin authorisation, often to check if there is an active network connection.
        /// </summary>
        /// <returns>A <see cref="bool"/> Task, which indicates whether the OAuth client should attempt to begin authorisation.
        /// This method must return true to begin a ping operation.</returns>
        Task<bool> ShouldBeginAuthorisationAsync();
    }
}
