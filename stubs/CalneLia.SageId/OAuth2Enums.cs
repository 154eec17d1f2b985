// Stands in for the Sage ID sign-in library's environment and application names.
namespace CalneLia.SageId
{
    /// <summary>Where the sign-in happens; this stand-in only knows this machine.</summary>
    public enum OAuth2Env
    {
        Local
    }

    /// <summary>The application that signs in.</summary>
    public enum OAuth2App
    {
        BusinessCloudCustomerSupport
    }
}
