namespace Sage.CloudID.OAuthClient.Exceptions
{
    /// <summary>
    /// Marks the exceptions which mean that no user is signed in.
    /// </summary>
    public interface IOAuthNotLoggedException
    {
    }
}
