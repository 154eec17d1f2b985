/*
 * Drives a multi-page registration wizard. The view raises LoadPage, ValidatePage and Finish
 * events, and the presenter fills each page from the contact, settings and key management
 * services, validates the edited model and writes changes back. Practice data is hashed when
 * loaded, so leaving the business page saves only when something was edited. Finishing on the
 * information page asks the activator to register the account, then opens either a client
 * management URL or a prefilled web cart in the default browser, and ends the process. Two public
 * checks compare the connected collaborator with the remote account owner and look for an existing
 * remote instance.
 */
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using CalneLia.BusinessCloud.ConnectedBridge;
using CalneLia.BusinessCloud.ConnectedBridge.Response;
using CalneLia.Core.Exceptions.ConnectedBridgeService;
using CalneLia.Core.Helpers;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.Kernel.Business;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Model.Contact;
using CalneLia.Kernel.Model.Site;
using CalneLia.SfaConnector.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using EntityRole = CalneLia.Kernel.Model.Contact.EntityRole;
using CalneLia.BusinessCloud.Common.HttpClient;
using CalneLia.Kernel.Core.Gui.Events;

namespace CalneLia.SfaConnector.Forms
{
    public class SfaRegistrationPresenter : AbstractPresenter<ISfaRegistrationView, SfaRegistrationPresenter>
    {
        private readonly ISfaService sfaService;
        /// <summary>
        /// Created once per presenter; its token is what FinishAsync hands to the registration
        /// call.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        private readonly IContactsService contactsService;
        private readonly ICoalaService coalaService;
        private readonly IKeyManagementBusiness keyManagementBusiness;
        private readonly IValidator<PracticeInfo> practicesInfosValidator;
        private readonly IValidator<SfaParameters> sfaParametersValidator;
        private readonly ISfaActivator sfaActivator;
        private readonly IConnectedBridgeClient connectedBridgeClient;

        public SfaRegistrationPresenter(
            ISfaRegistrationView view,
            ISfaService sfaService,
            IContactsService contactsService,
            ICoalaService coalaService,
            IKeyManagementBusiness keyManagementBusiness,
            IValidator<PracticeInfo> practicesInfosValidator,
            IValidator<SfaParameters> sfaParametersValidator,
            ISfaActivator sfaActivator,
            IConnectedBridgeClient connectedBridgeClient)
        {
            this.sfaService = sfaService;
            this.contactsService = contactsService;
            this.coalaService = coalaService;
            this.keyManagementBusiness = keyManagementBusiness;
            this.practicesInfosValidator = practicesInfosValidator;
            this.sfaParametersValidator = sfaParametersValidator;
            this.sfaActivator = sfaActivator;
            this.connectedBridgeClient = connectedBridgeClient;

            cancellationTokenSource = new CancellationTokenSource();
            View = view;

            View.LoadPage += LoadPage;
            // Setting Cancel to true keeps the wizard on the current page. It is the negation of
            // ValidatePage, so pages other than the business and configuration pages always pass.
            View.ValidatePage += delegate (object s, SfaValidatePageCancelEventArgs<SfaRegistrationWizardPage> cea)
            {
                cea.Cancel =
                    !ValidatePage(cea.Page);
            };
#pragma warning disable VSTHRD100 // Avoid async void methods
            View.Finish += async delegate (object s, EventArgs e)
            {
                await FinishAsync(e);
            };
#pragma warning restore VSTHRD100 // Avoid async void methods
        }

        private void LoadPage(SfaRegistrationWizardPage page)
        {
            // Pages with no branch here load nothing.
            if (page == SfaRegistrationWizardPage.BusinessPage)
            {
                LoadEntityInformations();
            }
            else if (page == SfaRegistrationWizardPage.ConfigurationPage)
            {
                LoadConfigurationInformations();
            }
            else if (page == SfaRegistrationWizardPage.InformationPage)
            {
                LoadUserInformations();
            }
        }

        private List<string> GetProfilesList()
        {
            var profilesList = coalaService.GetProfiles();
            // A blank first entry lets the profile list start with no selection.
            profilesList.Insert(0, string.Empty);
            return profilesList;
        }

        private List<string> GetFolderGroupsList()
        {
            return coalaService.GetFolderGroups(true);
        }

        private void LoadEntityInformations()
        {
            string currentCollaboratorCode = coalaService.GetCurrentUserCode();
            ICollaboratorRole currentCollaboratorRole = contactsService.GetCollaboratorByCode(currentCollaboratorCode);

            string octaveCode = keyManagementBusiness.GetCustomerCode();
            string defaultProfile = sfaService.SettingsService.GetDefaultUserProfile();

            var folderList = coalaService.GetEntitiesId();
            var entityList = contactsService.GetEntities(folderList).Cast<EntityRole>().ToList();

            // Entities already linked carry a non-empty OrgServiceBusinessId. With exactly one
            // such entity, only it is offered; with none or several, every entity is listed. For
            // example, A linked with B and C unlinked gives [A], while A and B linked with C gives
            // [A, B, C].
            var existingEntities = entityList.Where(x => x.OrgServiceBusinessId != Guid.Empty).ToList();
            if (existingEntities.Count() == 1)
            {
                entityList = existingEntities;
            }

            // A missing CompanyPerson yields null fields rather than an exception. Every practice
            // gets the same owner, taken from the current user's collaborator, and the same
            // default profile.
            var practiceInfosList = entityList
                .Select(entityRole => new PracticeInfo
                {
                    Id = entityRole.Id,
                    OctaveCode = octaveCode,
                    Name = entityRole.CompanyPerson?.Name,
                    RegistrationNumber = entityRole.CompanyPerson?.Siret,
                    Address = new Models.Address
                    {
                        HouseNumber = entityRole.CompanyPerson?.AddressNumber,
                        TypeOfRoad = entityRole.CompanyPerson?.Address1,
                        Address2 = entityRole.CompanyPerson?.Address2,
                        City = entityRole.CompanyPerson?.City,
                        PostCode = entityRole.CompanyPerson?.ZipCode
                    },
                    Owner = new PracticeOwnerInfo
                    {
                        Id = currentCollaboratorRole.Id,
                        FirstName = currentCollaboratorRole.CollaboratorPerson?.FirstName,
                        LastName = currentCollaboratorRole.CollaboratorPerson?.LastName,
                        Email = currentCollaboratorRole.CollaboratorPerson?.Email
                    },
                    UserCreation = new UserCreationInfo
                    {
                        DefaultProfile = defaultProfile
                    }
                })
                .ToList();

            // The hash of the freshly built model becomes the baseline that SaveNeeded compares
            // against, so it must be taken before the view can edit the objects.
            practiceInfosList.ForEach(x => x.SetInitialHash(GetPracticeInfosHash(x)));

            View.SetPracticesModel(practiceInfosList);
        }

        private void LoadConfigurationInformations()
        {
            View.SetProfilesList(GetProfilesList());
            View.SetFolderGroupsList(GetFolderGroupsList());

            // Each load sends the view a new model built from the stored settings.
            var configurationModel = new SfaParameters
            {
                UserCreation = new UserCreationInfo
                {
                    DefaultProfile = sfaService.SettingsService.GetDefaultUserProfile()
                },
                FolderCreation = new FolderCreationInfo
                {
                    DefaultFolderGroup = sfaService.SettingsService.GetDefaultFolderGroup()
                }
            };

            View.SetConfigurationModel(configurationModel);
        }

        private void LoadUserInformations()

        {
            string currentCollaboratorCode = coalaService.GetCurrentUserCode();
            ICollaboratorRole currentCollaboratorRole =
                contactsService.GetCollaboratorByCode(currentCollaboratorCode);
            // A missing collaborator leaves the user page unset rather than failing.
            if (currentCollaboratorRole != null)
            {
                View.SetUserModel(currentCollaboratorRole);
            }
        }

        /// <summary>
        /// Serializes the whole model to JSON, encodes it as UTF-8 and returns the Base64 form of
        /// its SHA-256 digest, which is always 44 characters (32 bytes). Any change to a serialized
        /// property changes the result, which is how SaveNeeded detects edits.
        /// </summary>
        public string GetPracticeInfosHash(PracticeInfo practiceInfo)
        {
            using (var sha256Hash = SHA256.Create())
            {
                return Convert.ToBase64String(sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(practiceInfo))));
            }
        }

        private async Task FinishAsync(EventArgs e)
        {
            // Finish is ignored on any other page.
            if (View.GetCurrentWizardPage() == SfaRegistrationWizardPage.InformationPage)
            {
                PracticeInfo practiceModel = View.GetPracticeModel();

                // ConfigureAwait(false) lets the continuation run off the view's thread. What
                // follows only starts processes and exits, using the model read before the await.
                if (await sfaActivator.StartRegisterAccountAsync(practiceModel, cancellationTokenSource.Token).ConfigureAwait(false))
                {
                    // True sends the user to the client management site; false opens the web cart
                    // prefilled from the practice model.
                    LaunchClientManagement();
                }
                else
                {
                    LaunchSageDotCom(practiceModel);
                }

                // Both branches end the process with code 0, so nothing runs after the browser is
                // started.
                Environment.Exit(0);
            }
        }

        private void LaunchClientManagement()
        {
            // UseShellExecute set to true lets the operating system open the URL in the default
            // browser instead of treating it as an executable.
            Process.Start(new ProcessStartInfo(ConfigurerCoala.configurerCoalaClass.ServicesConfig.ClientManagementUiUrl)
            {
                UseShellExecute = true
            });
        }

        private void LaunchSageDotCom(PracticeInfo practiceModel)
        {
            string address1 = practiceModel.Address.Address1;

            // Each value goes through Uri.EscapeDataString and nulls become empty. A name such as
            // A&B is sent as A%26B, so it cannot start a new query parameter. The fixed parts of
            // the URL are not escaped.
            var pageUrl = $"{ConfigurerCoala.configurerCoalaClass.ServicesConfig.SageDotComUrl}/fr-fr/cart/client-management/account?sku=S1FRSFAE" +
                $"&firstName={Uri.EscapeDataString(practiceModel?.Owner?.FirstName ?? string.Empty)}" +
                $"&lastName={Uri.EscapeDataString(practiceModel?.Owner?.LastName ?? string.Empty)}" +
                $"&email={Uri.EscapeDataString(practiceModel?.Owner?.Email ?? string.Empty)}" +
                $"&addressLine1={Uri.EscapeDataString(address1 ?? string.Empty)}" +
                $"&addressLine2={Uri.EscapeDataString(practiceModel?.Address?.Address2 ?? string.Empty)}" +
                $"&postalCode={Uri.EscapeDataString(practiceModel?.Address?.PostCode ?? string.Empty)}" +
                $"&city={Uri.EscapeDataString(practiceModel?.Address?.City ?? string.Empty)}" +
                $"&name={Uri.EscapeDataString(practiceModel?.Name ?? string.Empty)}" +
                $"&ge_provisioning=true";
            Process.Start(new ProcessStartInfo(pageUrl)
            {
                UseShellExecute = true
            });
        }

        private bool ValidatePage(SfaRegistrationWizardPage page)
        {
            // Starts true so pages without a validator pass.
            bool isValid = true;

            if (page == SfaRegistrationWizardPage.BusinessPage)
            {
                PracticeInfo practiceModel = View.GetPracticeModel();
                ValidationResult online = practicesInfosValidator.Validate(practiceModel);
                // Results reach the view before the save decision, so errors are shown whether or
                // not the page passes.
                View.SetPracticeModelValidationResult(online, true);
                isValid = online.IsValid;

                // Only a valid model that differs from its baseline hash is written; unchanged
                // data skips the contact service calls.
                if (isValid && SaveNeeded(practiceModel))
                {
                    SavePracticeInfos(practiceModel);
                }
            }
            else if (page == SfaRegistrationWizardPage.ConfigurationPage)
            {
                var parameters = View.GetConfigurationModel();
                ValidationResult configurationValid = sfaParametersValidator.Validate(parameters);
                View.SetConfigurationModelValidationResult(configurationValid, true);
                isValid = configurationValid.IsValid;

                if (isValid)
                {
                    // Configuration is saved on every successful validation, with no change check.
                    SaveConfigurationInfos(parameters);
                }
            }
            return isValid;
        }

        private bool SaveNeeded(PracticeInfo practiceInfo)
        {
            var initialHash = practiceInfo.GetInitialHash();
            var currentHash = GetPracticeInfosHash(practiceInfo);
            // Compares the Base64 digest of the model now with the one taken at load or at the
            // last save; any edited serialized field makes them differ.
            return currentHash != initialHash;
        }

        private void SavePracticeInfos(PracticeInfo practiceInfo)
        {
            // contact entity
            IEntityRole practiceInfoEntity = contactsService.GetEntityById(practiceInfo.Id);
            // A null entity gives a null companyPerson, and the company update is then skipped.
            var companyPerson = ((ICompanyRole)practiceInfoEntity)?.CompanyPerson;
            if (companyPerson != null)
            {
                companyPerson.Name = practiceInfo.Name;
                companyPerson.Siret = practiceInfo.RegistrationNumber;
                companyPerson.AddressNumber = practiceInfo.Address.HouseNumber;
                companyPerson.Address1 = practiceInfo.Address.TypeOfRoad;
                companyPerson.Address2 = practiceInfo.Address.Address2;
                companyPerson.City = practiceInfo.Address.City;
                companyPerson.ZipCode = practiceInfo.Address.PostCode;
                contactsService.AddOrUpdateContact(companyPerson.ToJsonObject());
                // Resetting the baseline after the write means returning to this page without
                // edits does not save again.
                practiceInfo.SetInitialHash(GetPracticeInfosHash(practiceInfo));
            }

            // contactperson & collaborator entities
            ICollaboratorRole practiceOwnerEntity = contactsService.GetCollaboratorById(practiceInfo.Owner.Id);
            var collaboratorPerson = practiceOwnerEntity?.CollaboratorPerson;
            if (collaboratorPerson != null)
            {
                collaboratorPerson.FirstName = practiceInfo.Owner.FirstName;
                collaboratorPerson.LastName = practiceInfo.Owner.LastName;
                contactsService.AddOrUpdateContact(collaboratorPerson.ToJsonObject());
            }

            // The default profile is stored even when neither contact was found.
            sfaService.SettingsService.SetDefaultUserProfile(practiceInfo.UserCreation.DefaultProfile);
        }

        private void SaveConfigurationInfos(SfaParameters parameters)
        {
            sfaService.SettingsService.SetDefaultUserProfile(parameters.UserCreation.DefaultProfile);
            sfaService.SettingsService.SetDefaultFolderGroup(parameters.FolderCreation.DefaultFolderGroup);
        }

        public async Task<bool> IsTheConnectedCollaboratorTheOwner(CancellationToken cancellationToken)
        {
            // Looks up the collaborator whose code is the connected user's Nom. A missing one ends
            // in a ConnectedBridgeServiceException carrying a resource message, not in false.
            var connectedCollaborator = contactsService.GetCollaboratorByCode(SiteCoala.siteCoalaClass._CollaborateurConnecte().Nom);

            if (connectedCollaborator == null)
            {
                throw new ConnectedBridgeServiceException(View.GetResourceError(SfaRegistrationWizard.OwnerMatchingError.CollaboratorDoesntExists));
            }

            AccountOwnerResponse owner = null;

            try
            {
                // Any failure of the remote owner lookup, including cancellation, is replaced by a
                // ConnectedBridgeServiceException with a resource message, so callers see a single
                // exception type.
                owner = await connectedBridgeClient.GetAccountOwnerByBackOfficeIdAsync(keyManagementBusiness.GetCustomerCode(), cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw new ConnectedBridgeServiceException(View.GetResourceError(SfaRegistrationWizard.OwnerMatchingError.ConnectedBridgeError));
            }

            // Returns true or throws; it never returns false.
            return CompareObfuscatedStrings(connectedCollaborator, owner);
        }

        public async Task<bool> CheckNoOtherGeServerHasMigratedAsync(CancellationToken cancellationToken)
        {
            // An existing lock file answers true at once, with no remote call.
            if (File.Exists(SiteCoala.siteCoalaClass._LeSite().GetSfaLockFilePath()))
            {
                return true;
            }
            else
            {
                bool noOrphanInstance = false;

                try
                {
                    // True only when no product instance has the code sbc_client_management; an
                    // empty instance list also gives true. Errors other than the filtered one
                    // propagate to the caller.
                    noOrphanInstance = (await connectedBridgeClient.GetBusinessByGeIdAsync(keyManagementBusiness.GetCustomerCode(), cancellationToken).ConfigureAwait(false))
                        .ProductInstances.All(x => x.ProductCode != "sbc_client_management");
                }
                catch (InvalidOperationException e) when (e.InnerException is ApiException httpException && httpException.SbcErrorCode == ((int)System.Net.HttpStatusCode.Forbidden).ToString())
                {
                    // 403 Forbidden means no CM instance exists
                    noOrphanInstance = true;
                }

                return noOrphanInstance;
            }
        }

        private bool CompareObfuscatedStrings(ICollaboratorRole collaborator, AccountOwnerResponse owner)
        {
            string obfuscatedEmail = StringHelper.ObfuscateString(collaborator.CollaboratorPerson.Email);
            string obfuscatedFirstName = StringHelper.ObfuscateString(collaborator.CollaboratorPerson.FirstName);
            string obfuscatedLastName= StringHelper.ObfuscateString(collaborator.CollaboratorPerson.LastName);

            if (obfuscatedEmail != owner.Email ||
                    obfuscatedFirstName != owner.FirstName ||
                    obfuscatedLastName != owner.LastName)
            {
                throw new ConnectedBridgeServiceException(string.Format(View.GetResourceError(SfaRegistrationWizard.OwnerMatchingError.OwnerDoesntMatch), owner.Email, owner.LastName, owner.FirstName));
            }

            return true;
        }
    }
}
