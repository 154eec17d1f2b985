using CalneLia.BusinessCloud.Organisation;
using CalneLia.BusinessCloud.Organisation.Response;
using CalneLia.Core.Log;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Model.Site;
using CalneLia.Core.Services;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using CalneLia.SfaConnector.Exceptions;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.SfaConnector
{
    /// <summary>
    /// Un dépôt pour récupérer les collaborateurs sur Collaborative Workspace
    /// </summary>
    internal class UsersRepository : IUsersRepository
    {
        private readonly IContactsService contactsService;
        private readonly ILogger logger;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="UsersRepository"/>
        /// </summary>
        /// <param name="contactsService">The contacts service.</param>
        /// <param name="logger">The logger.</param>
        public UsersRepository(IContactsService contactsService, ILogger<BusinessCloud.Common.IoC.VelnoVel> logger)
        {
            this.contactsService = contactsService;
            this.logger = logger;
        }

        /// <summary>
        /// Récupère l'utilisateur via un fournisseur et un identifiant d'utilisateur.
        /// </summary>
        /// <param name="auth0">L'identifiant auth0.</param>
        /// <param name="email">The email.</param>
        /// <param name="cancellationToken">Le jeton d'annulation</param>
        /// <returns>
        /// L'utilisateur pour le fournisseur/identifiant
        /// </returns>
        public Task<ICollaborator> GetCollaboratorByAuth0Async(string auth0, string email, CancellationToken cancellationToken = default)
        {
            // Unlike the cloud-backed repository, this lookup never creates a staff member and
            // never calls the cloud.
            var collaboratorRole = contactsService.GetCollaboratorByAuth0(auth0);
            // The e-mail fallback is tried only when an e-mail is given. A null or empty e-mail
            // with an unknown identity yields null.
            if (collaboratorRole == null && !string.IsNullOrEmpty(email))
            {
                //l'utilisateur a changé d'identifiant -> On le met à jour
                collaboratorRole = contactsService.GetCollaboratorByEmail(email);

                if (collaboratorRole != null)
                {
                    // The e-mail match is re-linked to the new identity. Only CloudId changes
                    // here; the name and other fields are kept.
                    UpdateCollaborator(collaboratorRole, auth0);
                }
            }
            // The given e-mail is written to any match, whether it was found by identity or by
            // e-mail.
            if (collaboratorRole != null && !string.IsNullOrEmpty(email))
            {
                //MAJ le courriel lors des sync/connection d'un utilisateur.
                //Ou sinon on de retrouve pas le courriel en cas de changement de compte
                contactsService.UpdateCollaboratorEmail(collaboratorRole, email);
            }

            // A null result means no staff member matched. The caller receives a completed task
            // holding null.
            var collaborator = collaboratorRole != null ? SiteCoala.siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorRole.CollaboratorPerson.Code) : null;

            return Task.FromResult<ICollaborator>(collaborator);
        }

        /// <summary>
        /// Met à jour un collaborateur
        /// </summary>
        /// <param name="collaboratorRole">Le collaborateur.</param>
        /// <param name="auth0">The auth0.</param>
        private void UpdateCollaborator(ICollaboratorRole collaboratorRole, string auth0)
        {
            var cloudId = SanitiseAuth0(auth0);

            // The stored value has no prefix, so it is compared in its sanitised form, and the
            // update is skipped when it already matches.
            if (collaboratorRole.CollaboratorPerson.CloudId != cloudId)
            {
                logger.Info($"Collaborator {collaboratorRole.CollaboratorPerson.Code} updated with auth0 identifier " + cloudId + ".");

                collaboratorRole.CollaboratorPerson.CloudId = cloudId;
                contactsService.UpdateCollaborator(collaboratorRole);

            }
        }

        private string SanitiseAuth0(string auth0)
        {
            // This removes "auth0|" wherever it appears in the string, the same way the cloud sync
            // stores CloudId.
            return auth0.Replace("auth0|", string.Empty);
        }
    }
}
