/*
 * Supplies HTTP credentials from the currently connected collaborator; each Resolve call builds a
 * new read-only name and password pair.
 */
using CalneLia.Core.Net.Http;
using CalneLia.Kernel.Model.Site;
using siteCoalaClass = CalneLia.Kernel.Model.Site.SiteCoala.siteCoalaClass;

namespace CalneLia.Kernel.Service.Http
{
    internal class AppCredential : IAppCredential
    {
        public AppCredential(string userName, string userPassword)
        {
            UserName = userName;
            UserPassword = userPassword;
        }

        public string UserName { get; }
        public string UserPassword { get; }
    }

    internal class AppCredentialResolver : IAppCredentialResolver
    {
        public IAppCredential Resolve()
        {
            // The connected collaborator is fetched twice, once for each field.
            return new AppCredential(siteCoalaClass._CollaborateurConnecte().Nom,
                siteCoalaClass._CollaborateurConnecte().MotDePasse());
        }
    }
}
