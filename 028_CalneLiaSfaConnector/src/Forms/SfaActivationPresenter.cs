/*
 * Drives a wizard that checks migration prerequisites and then activates SFA for the stored
 * practice. The constructor subscribes to the view's events, and each handler acts only on certain
 * wizard pages. Loading the prerequisites page runs the checker. Next on the migration page starts
 * provisioning and hydration in the background, and account activation follows only when both
 * succeed. Finish on the migration page moves the wizard to the completion page, activating first
 * if the user confirms, and Finish on the completion page closes the view.
 */
using CalneLia.Core.Services;
using CalneLia.Kernel.Business;
using CalneLia.Kernel.Core.Gui;
using CalneLia.SfaConnector.MigrationChecks;
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using CalneLia.Kernel.Model.Site;
using CalneLia.SfaConnector.Models;
using CalneLia.SfaConnector.Storage;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>
    /// Several steps cast the view to SfaActivationWizard, so a different ISfaActivationView
    /// implementation throws InvalidCastException there.
    /// </summary>
    public class SfaActivationPresenter : AbstractPresenter<ISfaActivationView, SfaActivationPresenter>
    {
        /// <summary>
        /// Raised with the activation result, either from the background continuation or from a
        /// confirmed finish; both calls follow ConfigureAwait(false), so it may run off the UI
        /// thread.
        /// </summary>
        public Action<bool> OnSfaActivatedAction { get; set; }

        private readonly ISfaActivator sfaActivator;
        private readonly ISfaService sfaService;
        private readonly ISfaInfoStorage sfaInfoStorage;
        /// <summary>
        /// Created once in the constructor and shared by the storage read, the prerequisite checks,
        /// provisioning and the background activation.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        private readonly IMigrationPrerequisitesChecker migrationPrerequisitesChecker;
        private readonly IContactsService contactsService;
        private readonly ICoalaService coalaService;
        private readonly IKeyManagementBusiness keyManagementBusiness;
        /// <summary>
        /// Holds the result of the background activation; BeforeFinish reads it to go straight to
        /// the completion page without asking again.
        /// </summary>
        private bool isSfaActivated;

        public SfaActivationPresenter(ISfaActivationView view, ISfaActivator sfaActivator, ISfaService sfaService, ISfaInfoStorage sfaInfoStorage, IMigrationPrerequisitesChecker migrationChecker, IContactsService contactsService, ICoalaService coalaService, IKeyManagementBusiness keyManagementBusiness)
        {
            this.sfaActivator = sfaActivator;
            this.sfaService = sfaService;
            this.sfaInfoStorage = sfaInfoStorage;
            this.migrationPrerequisitesChecker = migrationChecker;
            this.contactsService = contactsService;
            this.coalaService = coalaService;
            this.keyManagementBusiness = keyManagementBusiness;
            this.cancellationTokenSource = new CancellationTokenSource();
            this.View = view;
            // The async handlers are not awaited by the view, so each returns to the view at its
            // first await.
            this.View.LoadPage += async (p) => await LoadPageAsync(p);
            this.View.BeforeNext += (s, e) => BeforeNext(e);
            this.View.Next += (s, e) => Next(e);
            this.View.BeforeFinish += async (s, ea) => await BeforeFinish(ea);
            this.View.Finish += (s, e) => Finish(e);
            this.View.RunPreMigrationChecks += async (s, e) => await RunPrerequisitesCheckerAsync();
        }

        /// <summary>
        /// Only the prerequisites and completion pages have load behaviour; other pages load with
        /// nothing done.
        /// </summary>
        private async Task LoadPageAsync(SfaActivationWizardPage page)
        {
            if (page == SfaActivationWizardPage.PrerequisitesPage)
            {
                await this.LoadPrerequisitesPageAsync();
            }
            else if (page == SfaActivationWizardPage.MigrationCompletePage)
            {
                this.View.EnableExit();
            }
        }

        private async Task LoadPrerequisitesPageAsync()
        {
            await RunPrerequisitesCheckerAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Keeps the wizard from finishing on the migration page and instead shows the completion
        /// page, activating here only when background activation has not succeeded and the user
        /// confirms.
        /// </summary>
        private async Task BeforeFinish(CancelEventArgs e)
        {
            if (this.View.GetCurrentWizardPage() == SfaActivationWizardPage.MigrationPage)
            {
                // Set before any await, because the view reads the arguments as soon as the
                // handler reaches its first await.
                e.Cancel = true;

                if (isSfaActivated)
                { 
                    this.View.SetCurrentWizardPage(SfaActivationWizardPage.MigrationCompletePage);
                }
                else if (this.View.ConfirmFinish())
                {
                    // The callback is raised with the activation result once activation has run,
                    // and activation here gets no cancellation token, so the wizard's token source
                    // cannot stop it.
                    this.View.SetCurrentWizardPage(SfaActivationWizardPage.MigrationCompletePage);

                    var isActivated = await sfaActivator.ActivateAccountAsync(default(CancellationToken)).ConfigureAwait(false);

                    OnSfaActivatedAction?.Invoke(isActivated);
                }
            }
        }

        /// <summary>
        /// Closes only from the completion page; on the migration page BeforeFinish has already
        /// cancelled the finish.
        /// </summary>
        private void Finish(EventArgs e)
        {
            if (this.View.GetCurrentWizardPage() == SfaActivationWizardPage.MigrationCompletePage)
            {
                this.View.Close();
            }
        }

        private void Next(EventArgs e)
        {
            if (this.View.GetCurrentWizardPage() == SfaActivationWizardPage.MigrationPage)
            {
                StartSfaActivation();
            }
        }

        /// <summary>
        /// Forward navigation from the migration page is cancelled and the view is closed instead.
        /// </summary>
        private void BeforeNext(CancelEventArgs e)
        {
            if (this.View.GetCurrentWizardPage() == SfaActivationWizardPage.MigrationPage)
            {
                e.Cancel = true;
                this.View.Close();
            }
        }

        /// <summary>
        /// Returns at once; the work runs on the thread pool and the continuation reports the
        /// outcome through EnableFinish.
        /// </summary>
        private void StartSfaActivation()
        {   
            this.View.StartTrackingMigrationProgress();
      
            // ActivateSfaAsync catches every exception and returns (false, false), so
            // antecedent.Result yields the tuple instead of throwing.
            Task.Run(async () => await ActivateSfaAsync().ConfigureAwait(false))
                .ContinueWith(async antecedent =>
                {
                    var (provisionResult, hydrationResult) = antecedent.Result;

                    // For example, (true, false) skips activation, leaves isSfaActivated unchanged
                    // and still passes both flags to EnableFinish.
                    if (provisionResult && hydrationResult)
                    {
                        var isActivated = await sfaActivator.ActivateAccountAsync(cancellationTokenSource.Token).ConfigureAwait(false);

                        OnSfaActivatedAction?.Invoke(isActivated);

                        isSfaActivated = isActivated;
                    }

                    this.View.EnableFinish(provisionResult, hydrationResult);
                });
        }

        /// <summary>
        /// Rebuilds the practice from stored SFA info. It returns null when either stored id is
        /// null or empty, or when the collaborator or entity lookup finds nothing. A missing
        /// company person or collaborator person gives null fields rather than null.
        /// </summary>
        private async Task<PracticeInfo> RestoreContextAsync()
        {
            var sfaInfo = await sfaInfoStorage.ReadAsync(cancellationTokenSource.Token).ConfigureAwait(false);
                
            var entityId = sfaInfo?.EntityId;
            var collaboratorId = sfaInfo?.CollaboratorId;
            
            if (string.IsNullOrEmpty(entityId) || string.IsNullOrEmpty(collaboratorId))
                return null;

            var collaborator = contactsService.GetCollaboratorById(collaboratorId);

            if (collaborator == null)
                return null;

            var octaveCode = keyManagementBusiness.GetCustomerCode();
            var company = contactsService.GetEntityById(entityId);
                
            if (company == null)
                return null;

            var practice = new PracticeInfo
            {
                Id = company.Id,
                OctaveCode = octaveCode,
                Name = company.CompanyPerson?.Name,
                RegistrationNumber = company.CompanyPerson?.Siret,
                Address = new Address
                {
                    HouseNumber = company.CompanyPerson?.AddressNumber,
                    TypeOfRoad = company.CompanyPerson?.Address1,
                    Address2 = company.CompanyPerson?.Address2,
                    City = company.CompanyPerson?.City,
                    PostCode = company.CompanyPerson?.ZipCode
                },
                Owner = new PracticeOwnerInfo
                {
                    Id = collaborator.Id,
                    FirstName = collaborator.CollaboratorPerson?.FirstName,
                    LastName = collaborator.CollaboratorPerson?.LastName,
                    Email = collaborator.CollaboratorPerson?.Email
                }
            };

            return practice;
        }

        /// <summary>
        /// Returns the provisioning and hydration flags from the activator; if the context cannot
        /// be restored, the user is notified, the view closes and (false, false) is returned.
        /// </summary>
        private async Task<(bool provisioningResult, bool hydrationResult)> ActivateSfaAsync()
        {
            try
            {
                var practice = await RestoreContextAsync().ConfigureAwait(false);

                if (practice == null)
                {
                    this.View.NotifyUnableToRestoreContext();

                    this.View.Close();

                    return (false, false);
                }

                return await sfaActivator.ProvisionThenHydrateAccountAsync(practice, cancellationTokenSource.Token).ConfigureAwait(false);
            }
            catch
            {
                // Any failure in restoring the context or provisioning is reported as (false,
                // false), so the continuation in StartSfaActivation never sees a faulted task.
                return (false, false);
            }
        }

        /// <summary>
        /// Next stays disabled while the checks run and is enabled only if ShowErrorsIfNecessary
        /// allows migration; that same flag is returned.
        /// </summary>
        private async Task<bool> RunPrerequisitesCheckerAsync()
        {
            this.View.SetNextButtonEnabled(false);
            var sfaActivationWizard = (SfaActivationWizard)this.View;
            sfaActivationWizard.ClearImages();
            sfaActivationWizard.ClearErrors();
            sfaActivationWizard.Refresh();
            // Subscribing before the checks start lets each property change update its status
            // control as it arrives.
            migrationPrerequisitesChecker.PropertyChanged += MigrationChecker_PropertyChanged;
            // The MongoDB tools run first, then the prerequisite checks against the site's SFA
            // lock file path.
            await migrationPrerequisitesChecker.ExecuteMongoDbToolsAsync(cancellationTokenSource.Token);
            await migrationPrerequisitesChecker.CheckPrerequisitesMigrationAsync(SiteCoala.siteCoalaClass._LeSite().GetSfaLockFilePath(), cancellationTokenSource.Token);
            bool migrationAllowed = sfaActivationWizard.ShowErrorsIfNecessary(migrationPrerequisitesChecker);
            this.View.SetNextButtonEnabled(migrationAllowed);
            return migrationAllowed;
        }

        /// <summary>
        /// Routes each checker property change to the matching status control; other property names
        /// only pump messages.
        /// </summary>
        private void MigrationChecker_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var sfaActivationWizard = (SfaActivationWizard)this.View;
            switch (e.PropertyName)
            {
                // Both admin properties refresh the same control, which receives
                // AdminIsNotRemote's value in either case.
                case nameof(IMigrationPrerequisitesChecker.OnlyAdminIsConnected):
                case nameof(IMigrationPrerequisitesChecker.AdminIsNotRemote):
                    sfaActivationWizard.UpdateStatusAdminControl(migrationPrerequisitesChecker.AdminIsNotRemote);
                    break;
                case nameof(IMigrationPrerequisitesChecker.EmailIsUnique):
                    sfaActivationWizard.UpdateStatusEmailUniquenessControl(migrationPrerequisitesChecker.EmailIsUnique);
                    break;
                case nameof(IMigrationPrerequisitesChecker.ExtractedClients):
                    sfaActivationWizard.UpdateStatusExtractedControl(migrationPrerequisitesChecker.ExtractedClients);
                    break;
                case nameof(IMigrationPrerequisitesChecker.MongoDbToolsExecuted):
                    sfaActivationWizard.UpdateMongoDbToolsExecutedControl(migrationPrerequisitesChecker.MongoDbToolsExecuted);
                    break;
            }
            // Pumps the Windows message queue so the updated controls repaint while the checks are
            // still running.
            Application.DoEvents();
        }
    }
}
