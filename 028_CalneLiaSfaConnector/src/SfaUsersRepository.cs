using CalneLia.BusinessCloud.Organisation;
using CalneLia.BusinessCloud.Organisation.Response;
using CalneLia.Core.Log;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Model.Site;
using CalneLia.Core.Services;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using CalneLia.SfaConnector.Exceptions;
using CalneLia.SfaConnector.UserManagement;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.SfaConnector
{
    /// <summary>
    /// Représente un dépot pour les utilisateurs SFA
    /// </summary>
    /// <seealso cref="ISfaUsersRepository" />
    internal class SfaUsersRepository : ISfaUsersRepository
    {
        private readonly IContactsService contactsService;
        private readonly ILogger logger;
        private readonly IOrganisationClient organisationClient;
        private readonly IUserCreator userCreator;

        /// <summary>
        /// Initialise une nouvelle instance de la class <see cref="SfaUsersRepository"/>
        /// </summary>
        /// <param name="contactsService">The contacts service.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="organisationClient">The organisation client.</param>
        /// <param name="userCreator">The user creator.</param>
        public SfaUsersRepository(IContactsService contactsService, ILogger<BusinessCloud.Common.IoC.VelnoVel> logger, IOrganisationClient organisationClient, IUserCreator userCreator)
        {
            this.contactsService = contactsService;
            this.logger = logger;
            this.organisationClient = organisationClient;
            this.userCreator = userCreator;
        }

        /// <summary>
        /// Récupère le collaborateur
        /// </summary>
        /// <param name="auth0">L'identifiant auth0.</param>
        /// <param name="userId">L'identifiant de l'utilisateur</param>
        /// <param name="email">Le courriel</param>
        /// <param name="cancellationToken">Le jeton d'annulation</param>
        /// <returns>
        /// Le collaborateur
        /// </returns>
        public async Task<ICollaborator> GetOrCreateCollaboratorAsync(string auth0, Guid userId, string email, CancellationToken cancellationToken)
        {
            var collaboratorRole = contactsService.GetCollaboratorByAuth0(auth0);

            // The cloud profile is fetched before the local lookup. An identity mismatch therefore
            // throws even for a staff member who already exists locally.
            var orgServiceUser = await GetVelnoVelUser(auth0, userId, cancellationToken).ConfigureAwait(false);
            if (collaboratorRole != null)
            {
                //en mode dégardé les infos ll'utilisateur sont peut-être obselètes
                //Donc on synchorize si la date de dernière synchro est infèrieur à celle de l'user retournée par SFA

                SyncCollaboratorIfRequired(collaboratorRole, orgServiceUser);
            }
            else
            {
                // The fallback searches by the e-mail held in the cloud profile, not by the e-mail
                // argument. That argument is applied later.
                collaboratorRole = contactsService.GetCollaboratorByEmail(orgServiceUser.Email);

                if (collaboratorRole != null)
                {
                    // A match found by e-mail is always synced, whatever its last sync date,
                    // because its stored identifiers may belong to another cloud account.
                    SyncCollaborator(collaboratorRole, orgServiceUser);
                }
            }

            // This runs after any sync, so a non-empty e-mail argument overrides the cloud e-mail
            // just written. A null or empty argument leaves the stored e-mail as it is.
            if (collaboratorRole != null && !string.IsNullOrEmpty(email))
            {
                //MAJ le courriel lors des sync/connection d'un utilisateur.
                //Ou sinon on de retrouve pas le courriel en cas de changement de compte
                contactsService.UpdateCollaboratorEmail(collaboratorRole, email);
            }

            ICollaborator collaborator;

            if (collaboratorRole != null)
            {
                // The site's collaborator is looked up by the person's Code, not by any cloud
                // identifier.
                collaborator = SiteCoala.siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorRole.CollaboratorPerson.Code);
            }
            else
            {
                // This is reached only when neither the identity nor the cloud e-mail matches a
                // local staff member.
                collaborator = await CreateCollaboratorAsync(orgServiceUser, cancellationToken).ConfigureAwait(false);
            }
            return collaborator;
        }

        /// <summary>
        /// Synchorize if required.
        /// </summary>
        /// <param name="auth0">The auth0.</param>
        /// <param name="user">The user.</param>
        public void SyncCollaboratorIfRequired(string auth0, VelnoVelUser user)
        {
            if (user == null)
            {
                return;
            }
            var collaboratorRole = contactsService.GetCollaboratorByAuth0(auth0);
            if (collaboratorRole != null)
            {
                // The sync below reads the CloudId auth entry's PrincipalId, so a missing entry is
                // built from the given auth0 value first.
                if (user.GetCloudIdAuth() == null)
                {
                    user.UserAuth = new List<BusinessCloud.Organisation.Models.UserAuth>
                    {
                        new BusinessCloud.Organisation.Models.UserAuth()
                        {
                            PrincipalId = auth0,
                            ProviderType = "CloudId",
                            UserId = user.Id
                        }
                    };
                }

                SyncCollaboratorIfRequired(collaboratorRole, user);
            }
        }

        /// <summary>
        /// Synchorize si required.
        /// </summary>
        /// <param name="collaboratorRole">The collaborator role.</param>
        /// <param name="velnoVelUser">The velnovel user</param>
        private void SyncCollaboratorIfRequired(ICollaboratorRole collaboratorRole, VelnoVelUser velnoVelUser)
        {
            //Si on cache pas de dernière synchronisation on synchorize
            //Ou
            //Si la dernière synchro est inférieur à la date de mise à jour de SFA (ou de création)
            //Donc on caches des changements qu'on a pas répliqué
            if (collaboratorRole.CollaboratorPerson.LastSyncWithErm == null
                || (
                     collaboratorRole.CollaboratorPerson.LastSyncWithErm < (velnoVelUser.UpdatedAt ?? velnoVelUser.CreatedAt)
                   )
               )
            {
                // Sync runs when no sync has been recorded, or when the stored date is older than
                // the cloud date, which is UpdatedAt or else CreatedAt. For example, a stored
                // 10:00 against an UpdatedAt of 11:00 syncs, but a stored 11:00 does not. A full
                // sync also sets OrgServiceUserId, so the check below applies only when no sync is
                // needed.
                SyncCollaborator(collaboratorRole, velnoVelUser);
                return;
            }

            //Les collab legacy connectés en connected BridgeWorkflow, ont OrgServiceUserId = Guid.Empty.
            //On le force à renrégistrer avec le bon id SFA pour accéder à la facturation
            if (collaboratorRole.CollaboratorPerson.OrgServiceUserId == Guid.Empty)
            {
                logger.Info($"Mise à jour du OrgUserId '{velnoVelUser.Id}' pour le collaborateur avec l'email <{collaboratorRole.CollaboratorPerson.Email}>.");
                collaboratorRole.CollaboratorPerson.OrgServiceUserId = velnoVelUser.Id;
                contactsService.UpdateCollaboratorPerson(collaboratorRole.CollaboratorPerson);
            }
        }

        /// <summary>
        /// Met à jours le collaborateur
        /// </summary>
        /// <param name="collaboratorRole">Le collaborateur.</param>
        /// <param name="velnoVelUser">The velnovel user</param>
        private void SyncCollaborator(ICollaboratorRole collaboratorRole, VelnoVelUser velnoVelUser)
        {
            logger.Info($"Le collaborateur avec l'email <{collaboratorRole.CollaboratorPerson.Email}> sera synchronisé.");
            collaboratorRole.CollaboratorPerson.OrgServiceUserId = velnoVelUser.Id;
            // The stored CloudId has the "auth0|" prefix removed, so "auth0|abc" becomes "abc".
            // Every occurrence of the prefix is removed, not only a leading one.
            collaboratorRole.CollaboratorPerson.CloudId = velnoVelUser.GetCloudIdAuth().PrincipalId.Replace("auth0|", string.Empty);
            collaboratorRole.CollaboratorPerson.Email = velnoVelUser.Email;
            collaboratorRole.CollaboratorPerson.FirstName = velnoVelUser.FirstName;
            collaboratorRole.CollaboratorPerson.LastName = velnoVelUser.LastName;
            // The cloud timestamp is stored rather than the local time, so the next comparison
            // sets cloud against cloud. An unchanged profile then does not sync again.
            collaboratorRole.CollaboratorPerson.LastSyncWithErm = velnoVelUser.UpdatedAt ?? velnoVelUser.CreatedAt;
            // FullName is always "First Last" with one space. An empty first name leaves a leading
            // space.
            collaboratorRole.CollaboratorPerson.FullName = velnoVelUser.FirstName + " " + velnoVelUser.LastName;

            contactsService.UpdateCollaboratorPerson(collaboratorRole.CollaboratorPerson);
        }

        private async Task<VelnoVelUser> GetVelnoVelUser(string auth0, Guid userId, CancellationToken cancellationToken)
        {
            var orgServiceUser = await organisationClient.GetUserByIdAsync(userId, cancellationToken).ConfigureAwait(false);
            if (orgServiceUser.GetCloudIdAuth() == null)
            {
                //cela peut correspondre à un user non récupéré dans le cadre du lancement massif des bridges workflow pour les legacy -> se reconnecter
                throw new SfaInconsistencyParameterException($"UserId {userId} do not have valid auth0 authentication");
            }

            // The comparison is exact, against the full auth0 value including any prefix.
            if (orgServiceUser.GetCloudIdAuth().PrincipalId != auth0)
            {
                throw new SfaInconsistencyParameterException($"The provided auth0 <{auth0}> doesn't correspond to the real auth0 user authentication");
            }

            return orgServiceUser;
        }

        /// <summary>
        /// Crée un collaborateur asynchrone.
        /// </summary>
        /// <param name="orgServiceUser">L'utilisateur.</param>
        /// <param name="cancellationToken">Le jeton d'annulation</param>
        /// <returns>
        /// Le collaborateur nouvellement crée
        /// </returns>
        /// <exception cref="SfaContactCreateException">An error occured during collaborator creation</exception>
        public async Task<ICollaborator> CreateCollaboratorAsync(VelnoVelUser orgServiceUser, CancellationToken cancellationToken)
        {
            logger.Info($"Le collaborateur avec l'email <{orgServiceUser.Email}> n'existe pas sur GE. Le collaborateur va être ajouté.");

            try
            {
                //on désactive temp le bouzin de refresh de la liste à chaque création de collab.
                ModelGlobalContext.CHARGEMENT = false;

                var nomCollaborateurCrée = await userCreator.CreateUserFromSfaAsync(orgServiceUser, cancellationToken).ConfigureAwait(false);

                // The creator returns the new collaborator's name, which is then used to look the
                // collaborator up on the site.
                var collaborateur = SiteCoala.siteCoalaClass._LeSite().CollaborateurDeNom_(nomCollaborateurCrée);

                //on connecte temporairement le nouveau collab pour forcer la recharge des contacts du cabinet
                SiteCoala.siteCoalaClass._CollaborateurConnecte_(collaborateur);

                collaborateur._Cabinet.ReloadContacts();

                // This clears the temporary connection, so after creation no collaborator is
                // connected.
                SiteCoala.siteCoalaClass._CollaborateurConnecte_(null);

                logger.Info($"Le collaborateur avec l'email <{orgServiceUser.Email}> a été créé sur GE");

                return collaborateur;
            }
            catch (Exception ex)
            {
                // Every failure, cancellation included, reaches the caller as
                // SfaContactCreateException, with the cause as the inner exception.
                throw new SfaContactCreateException("An error occured during collaborator creation", ex);
            }
            finally
            {
                ModelGlobalContext.CHARGEMENT = true;
            }
        }
    }
}
