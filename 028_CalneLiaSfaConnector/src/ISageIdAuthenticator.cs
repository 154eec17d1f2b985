using CalneLia.Core.Model.Site;

namespace CalneLia.SfaConnector
{
    /// <summary>Signs the user in with Sage ID and answers the collaborator it maps to.</summary>
    public interface ISageIdAuthenticator
    {
        ICollaborator Authenticate();

        void PostAuthentication();
    }
}
