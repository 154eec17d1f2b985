/*
 * Creates an account for an incoming SFA user in the site and in the contacts store, then returns
 * the short collaborator code chosen for it. CreateUserFromSfaAsync runs its local functions in a
 * fixed order. It first picks a free code of at most eight characters and reads the default
 * profile and billing entity from SFA settings. It then sends a person and a collaborator role to
 * the contacts service, adds the collaborator to the entity, and grants that code access to the
 * last folder group. One generated sGuid, the chosen code and the profile are shared across these
 * steps, so the person, role, collaborator and folder rights all describe the same user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.BusinessCloud.Organisation.Response;
using CalneLia.Core.Log;
using CalneLia.Core.Services;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Contact;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.SfaConnector.UserManagement
{
    internal class UserCreator : IUserCreator
    {
        private readonly IContactsService contactsService;
        private readonly ILogger<VelnoVel> logger;

        public UserCreator(IContactsService contactsService, ILogger<VelnoVel> logger)
        {
            this.contactsService = contactsService;
            this.logger = logger;
        }

        /// <summary>
        /// The task is already completed when returned, because all work runs synchronously.
        /// Exceptions from a missing entity or group, a missing CloudId auth entry or a failed
        /// collaborator creation reach the caller. A failure while granting folder rights is only
        /// logged, so the code is still returned.
        /// </summary>
        public Task<string> CreateUserFromSfaAsync(VelnoVelUser user, CancellationToken cancellationToken)
        {
            // Stored both as the person's idEE and as the collaborator's "sGuid" value, which
            // links the two records.
            var sGuid = Guid.NewGuid();
            var clusterName = ResolveUniqueClusterName(user.FirstName + user.LastName);
            var userProfile = GetSfaUserProfile();

            EntiteDeFacturation entity = GetSfaEntity(); 

            CreatePersonAndRole(entity, clusterName);

            CreateCollaboratorInEntity(clusterName, user.FirstName + " " + user.LastName, entity, userProfile);

            CreateRightsOnDefaultGroupFolder(clusterName);

            return Task.FromResult(clusterName);

            string ResolveUniqueClusterName(string baseName)
            {
                // Cuts the name to eight characters, then appends a growing number until no
                // collaborator has that name, trimming the previous result each time. For the base
                // "AbcdefGhij": "AbcdefGh", then "AbcdefG1", then "AbcdefG2", and at 10 the
                // two-digit suffix drops one more character, giving "Abcdef10".
                var resolvedName = baseName.Length > 8 ? baseName.Substring(0, 8) : baseName;

                var increment = 1;
                while (SiteCoala.siteCoalaClass._LeSite().CollaborateurDeNom_(resolvedName) is not null)
                {
                    var lenIncrement = increment.ToString().Length;
                    resolvedName = resolvedName.Length + lenIncrement > 8
                        ? string.Format("{0}{1}", resolvedName.Substring(0, 8 - lenIncrement), increment)
                        : string.Format("{0}{1}", resolvedName, increment);
                    increment++;
                }

                return resolvedName;
            }

            ProfilUtilisateur GetSfaUserProfile()
            {
                var profileName = SiteCoala.siteCoalaClass._LeSite().SfaService.SettingsService.GetDefaultUserProfile();

                // When the configured profile name matches no profile, the profile from _Defaut is
                // used.
                return SiteCoala.siteCoalaClass._LeSite().ProfilDeNom_(profileName) ?? ProfilUtilisateur.profilUtilisateurClass._Defaut();
            }

            EntiteDeFacturation GetSfaEntity()
            {
                var entityName = SiteCoala.siteCoalaClass._LeSite().SfaService.SettingsService.GetDefaultEntityName();
                
                List<EntiteDeFacturation> entities = SiteCoala.siteCoalaClass._LeSite().Cabinets.ToList();

                EntiteDeFacturation? entity =
                    entities.FirstOrDefault(x =>
                        x.Nom ==
                        entityName); // Get the entity from settings, if not found return the first entity
                // First throws when the site has no entities at all.
                return entity ?? entities.First();
            }

            void CreatePersonAndRole(EntiteDeFacturation entity, string codeCollaborateur)
            {
                var personId = MongoEntity.CreateId();
                var roleId = MongoEntity.CreateId();

                // codeCollaborateur ties this person to the collaborator created next.
                // lastSyncWithErm is UpdatedAt, or CreatedAt when that is missing, in Unix
                // milliseconds, and is null if neither is set. ExtractCloudId runs while this
                // object is built, so a user without a CloudId entry throws before anything
                // reaches the contacts service.
                var aspNetUserProperties = new JObject
                {
                    { "_id", personId },
                    { "fullName", string.Join(" ", user.FirstName, user.LastName) },
                    { "email", user.Email },
                    { "idEE", sGuid },
                    { "firstName", user.FirstName },
                    { "lastName", user.LastName },
                    { "lastSyncWithErm", (user.UpdatedAt ?? user.CreatedAt)?.ToUnixTimeMilliseconds() },
                    { "cloudId", ExtractCloudId() },
                    { "estGlobal", true },
                    { "personnePhysique", "Personne physique" },
                    { "nomClasse", "Personne" },
                    { "classe", "Personne" },
                    { "rolesPredefinis", "|Collaborateur|" },
                    { "codeCollaborateur", codeCollaborateur },
                    { "orgServiceUserId", user.Id }
                };

                // The role links the person to the entity's contact id, and it stores the profile
                // name as its category.
                var roleProperties = new JObject
                {
                    { "_id", roleId },
                    { "type", "Collaborateur" },
                    { "idEtablissement", entity.GetContactId() },
                    { "categorie", userProfile.Nom },
                    { "classe", "Role" },
                    { "nomClasse", "Role" }
                };

                logger.Debug($"CreatePersonAndRole - {roleProperties} {Environment.NewLine}{aspNetUserProperties}");

                var collaboratorRole = new CollaboratorRole(roleProperties, aspNetUserProperties);

                contactsService.UpdateCollaborator(collaboratorRole);
            }

            void CreateCollaboratorInEntity(string clusterName, string contactName, EntiteDeFacturation entity,
                ProfilUtilisateur profile)
            {
                // If this throws, the person and role sent above have already reached the contacts
                // service.
                Collaborateur? newCollaborator = entity.AjouterCollaborateurDeNom_(clusterName);

                if (newCollaborator is null)
                {
                    throw new InvalidOperationException("Could not create Collaborator.");
                }

                newCollaborator.Initialize();
                newCollaborator.Profil_(profile.Nom);

                // Uses the same sGuid that was written as idEE on the person.
                newCollaborator.Valeurs.AtPut("sGuid", sGuid.ToString());
                newCollaborator.Nom = clusterName;
                // For a run in month M of year Y, the start date is day 1 of month M in year Y−5.
                var now = DateTime.Today;
                // By default, we use the past 5 years as the start date
                newCollaborator.SetValueFor_devise_withString_type_date_touch_jusque_("Nom_Complet", null, contactName,
                    -30007, CoalaDateTime.Date2CoalaDate(new DateTime(now.Year - 5, now.Month, 1)), true, int.MinValue);

                // Touch marks the object as changed and Commit saves it; the same pair is used for
                // the folder group below.
                newCollaborator.Touch();
                newCollaborator.Commit();

                logger.Debug("Collaborator " + clusterName + " created");
            }

            void CreateRightsOnDefaultGroupFolder(string clusterName)
            {
                // The last group in the site list is used as the default group. Last throws when
                // the list is empty, and because this call is outside the try, that exception
                // reaches the caller.
                GroupeDeDossiers defaultGroup =
                    SiteCoala.siteCoalaClass._LeSite().GroupesDossiers.ToList().Last();

                //On Donne un acces sur le groupe par définaut
                var repertoire = new CoalaFilename(defaultGroup.Repertoire).Tail().ToLower();
                try
                {
                    // The key is the lowercased collaborator code. Any exception from here to
                    // Commit is logged and not rethrown.
                    defaultGroup.Valeurs.Add(clusterName.ToLower(), 1);
                    defaultGroup.Touch();
                    defaultGroup.Commit();
                    logger.Debug("Collaborator " + clusterName + " have rights on " + defaultGroup.Nom + "/" +
                                 repertoire);
                }
                catch (Exception ex)
                {
                    logger.Error("Error on setting rights for collaborator " + clusterName + " on " +
                                 defaultGroup.Nom + "/" + defaultGroup.Code + ". Exception : " + ex.Message);
                }
            }

            string ExtractCloudId()
            {
                // Takes the first auth entry whose provider is "CloudId" and removes the "auth0|"
                // prefix from its PrincipalId.
                var cloudId = user.UserAuth.FirstOrDefault(x => x.ProviderType == "CloudId")
                    ?.PrincipalId.Replace("auth0|", string.Empty);
                if (cloudId is null)
                {
                    throw new InvalidOperationException(
                        $"Couldn't find the correct UserAuth from user {user.Id}");
                }

                return cloudId;
            }
        }
    }
}
