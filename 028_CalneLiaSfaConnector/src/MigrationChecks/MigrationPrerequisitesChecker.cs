/*
 * Runs pre-migration checks and records each outcome in a boolean property that raises
 * PropertyChanged, so a bound view can show each check's result as it is set.
 * CheckPrerequisitesMigrationAsync runs four checks: other connected collaborators, database
 * locality, extract files in the users folder, and email uniqueness among active collaborators.
 * Three string lists hold the details behind failed checks. ExecuteMongoDbToolsAsync is a separate
 * step that runs the MongoDB maintenance utility and then the dump, and records whether both
 * succeeded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.DataLayer;
using CalneLia.Kernel.Model.Contact;
using CalneLia.Kernel.Model.Site;
using CalneLia.SfaConnector.Migration.MongoDb;
using IContactsService = CalneLia.Core.Services.IContactsService;
using LanvaFen.Tools;

namespace CalneLia.SfaConnector.MigrationChecks
{
    public class MigrationPrerequisitesChecker : IMigrationPrerequisitesChecker, INotifyPropertyChanged
    {
        private readonly IContactsService contactsService;
        private readonly IUsersService usersService;
        private readonly ISfaMongoDbController sfaMongoDbController;

        public MigrationPrerequisitesChecker(
            IContactsService contactsService,
            IUsersService usersService,
            ISfaMongoDbController sfaMongoDbController)
        {
            this.contactsService = contactsService;
            this.usersService = usersService;
            this.sfaMongoDbController = sfaMongoDbController;

            // The detail lists start empty so the checks can call Clear on them before any run.
            OtherConnectedUsers = new List<string>();
            OtherExtractedUsers = new List<string>();
            CollaboratorsUniquenessEmails = new List<string>();
        }

        #region attributes

        private bool _onlyAdminIsConnected;
        private bool _adminIsNotRemote;
        private bool _isLicenseValid;
        private bool _emailIsUnique;
        private bool _extractedClients;
        private bool _mongoDbToolsExecuted;

        #endregion

        #region propriétés

        public List<string> OtherConnectedUsers { get; private set; }
        public List<string> OtherExtractedUsers { get; private set; }
        public List<string> CollaboratorsUniquenessEmails { get; private set; }


        /// <summary>
        /// Each boolean setter raises PropertyChanged on every assignment, even when the value is
        /// unchanged; when set from the check run, the event fires on a thread-pool thread.
        /// </summary>
        public bool OnlyAdminIsConnected
        {
            get => _onlyAdminIsConnected;
            private set
            {
                _onlyAdminIsConnected = value;
                OnPropertyChanged(nameof(OnlyAdminIsConnected));
            }
        }

        public bool AdminIsNotRemote
        {
            get => _adminIsNotRemote;
            private set
            {
                _adminIsNotRemote = value;
                OnPropertyChanged(nameof(AdminIsNotRemote));
            }
        }

        public bool IsLicenseValid
        {
            get => _isLicenseValid;
            private set
            {
                _isLicenseValid = value;
                OnPropertyChanged(nameof(IsLicenseValid));
            }
        }

        public bool EmailIsUnique
        {
            get => _emailIsUnique;
            private set
            {
                _emailIsUnique = value;
                OnPropertyChanged(nameof(EmailIsUnique));
            }
        }

        public bool ExtractedClients
        {
            get => _extractedClients;
            private set
            {
                _extractedClients = value;
                OnPropertyChanged(nameof(ExtractedClients));
            }
        }

        public bool MongoDbToolsExecuted
        {
            get => _mongoDbToolsExecuted;
            private set
            {
                _mongoDbToolsExecuted = value;
                OnPropertyChanged(nameof(MongoDbToolsExecuted));
            }
        }

        #endregion


        public event PropertyChangedEventHandler PropertyChanged;


        public async Task CheckPrerequisitesMigrationAsync(string migrationLockFilePath, CancellationToken cancellationToken)
        {
            // The checks are synchronous and return completed tasks, so they execute one after
            // another while WhenAll's arguments are evaluated. An exception from one stops the
            // later ones. The token only stops Task.Run if it is already cancelled before the work
            // starts.
            await Task.Run(async () =>
            {
                await Task.WhenAll(
                        CheckAdminIsConnected(),

                        CheckAdminIsNotRemote(),

                        CheckExtractedClients(),

                        CheckUniquenessEmails()
                    )
                    .ConfigureAwait(false);
            }, cancellationToken).ConfigureAwait(false);
        }

        public async Task ExecuteMongoDbToolsAsync(CancellationToken cancellationToken)
        {
            // The dump runs even if the utility returned false. If either call throws,
            // MongoDbToolsExecuted keeps its previous value.
            var resUtils = await sfaMongoDbController.ExecuteMaintenanceUtilityAsync(cancellationToken).ConfigureAwait(false);
            var resDump = await sfaMongoDbController.ExecuteDumpAsync(cancellationToken).ConfigureAwait(false);

            MongoDbToolsExecuted = resUtils && resDump;
        }

        
        #region méthodes

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private Task CheckAdminIsConnected()
        {
            OtherConnectedUsers.Clear();
            var connectedOtherUsers = usersService.GetConnectedCollaborators();

            if (connectedOtherUsers != null)
            {
                // The connected collaborator's name is removed from the list, and only its first
                // occurrence. The check passes when nobody else remains: ["Admin","Paul"] minus
                // "Admin" gives ["Paul"], so the check fails.
                connectedOtherUsers.Remove(SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom);

                OnlyAdminIsConnected = connectedOtherUsers.Count == 0;
                // The detail list is replaced by the service's list rather than filled in place.
                OtherConnectedUsers = connectedOtherUsers;
            }
            else
                OtherConnectedUsers.Add("Souci lors de la récupération des collaborateurs.");

            return Task.CompletedTask;
        }

        /// <summary>
        /// On part du principe que c'est l'administrateur courant qui lance l'operation.
        /// Il y peut donc y avoir un soucis s'il y a plusieurs administrateurs connectés.
        /// </summary>
        private Task CheckAdminIsNotRemote()
        {
            var bddEs = DataBaseEs.dataBaseEsClass._LaDataBase();

            // Set to true when the database reports it is not local.
            AdminIsNotRemote = !bddEs.IsLocal;

            return Task.CompletedTask;
        }

        private Task CheckExtractedClients()
        {
            OtherExtractedUsers.Clear();

            var hasExtracts = false;
            var folder = new DirectoryInfo(ConfigurerCoala.configurerCoalaClass._RepertoireUtilisateurs);
            foreach (var fi in folder.GetFiles())
            {
                // clusters.loc is skipped even though it has a .loc extension.
                if (fi.Name.Equals("clusters.loc")) continue;

                // Extension matching is case-sensitive, so "Dupont.LOC" is not counted.
                if (fi.Extension.Equals(".loc") || fi.Extension.Equals(".ext"))
                {
                    // Only the name without its extension is recorded, for example "dupont.ext"
                    // gives "dupont".
                    OtherExtractedUsers.Add(fi.Name.Replace(fi.Extension, ""));
                    hasExtracts = true;
                }
            }

            // True only when no .loc or .ext file other than clusters.loc was found. A missing
            // folder makes GetFiles throw, and nothing here catches it.
            ExtractedClients = !hasExtracts;

            return Task.CompletedTask;
        }

        private Task CheckUniquenessEmails()
        {
            CollaboratorsUniquenessEmails.Clear();

            try
            {
                var collaborators = contactsService.GetActiveCollaborators()
                    .Where(c => c.CollaboratorPerson != null)
                    .ToList();
                
                // Only non-empty emails are kept before Distinct, which compares case-sensitively.
                var groupedEmails = collaborators
                    .Where(c => !String.IsNullOrEmpty(c?.CollaboratorPerson?.Email))
                    .Cast<CollaboratorRole>()
                    .Select(x => x.CollaboratorPerson?.Email)
                    .Distinct();

                // A collaborator with an empty email also makes this fail. Emails a, a, b give 2
                // distinct for 3 collaborators. Emails a, b, "" also give 2 for 3.
                EmailIsUnique = collaborators.Count == groupedEmails.Count();

                if (!EmailIsUnique)
                {
                    // The list covers every collaborator as "code | email", not just the
                    // duplicates.
                    CollaboratorsUniquenessEmails = collaborators.Select(c => c.CollaboratorPerson?.Code + " | " + c.CollaboratorPerson?.Email).ToList();
                }
            }
            catch
            {
                // Any exception, including a failed Cast to CollaboratorRole, counts as non-unique
                // and leaves the detail list empty.
                EmailIsUnique = false;
            }

            return Task.CompletedTask;
        }

        #endregion
    }
}
