/*
 * Contracts between the connector's presenters and its WinForms views, plus a dialog service and a
 * resolver for the window that dialogs are owned by. Views raise events such as Load, page loads
 * and page validation. Presenters handle them, push data in through the Set methods and read edits
 * back through the Get methods. The wizard views expose their pages as enums, so presenters never
 * deal with the page controls. Validation events use a generic cancel delegate, declared at the
 * end, whose handlers set Cancel to stop the step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.SfaConnector.Models;
using FluentValidation.Results;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>Gives the window that dialogs of the connector are shown over.</summary>
    public interface ISageControlOwnerResolver
    {
        IWin32Window ResolveOwner();
    }

    public interface IDialogService
    {
        /// <summary>
        /// Each method shows a message at the level its name gives; a null title leaves the title
        /// to the implementation.
        /// </summary>
        void Info(string message, string title = null);

        void Exclamation(string message, string title = null);

        void Warning(string message, string title = null);

        void Stop(string message, string title = null);

        /// <summary>
        /// Returns the user's yes/no answer as a bool.
        /// </summary>
        bool ChoiceYesNo(string message, string title = null);
    }

    /// <summary>Base of the presenters: the view they drive.</summary>
    public abstract class AbstractPresenter<TView, TPresenter>
        where TPresenter : AbstractPresenter<TView, TPresenter>
    {
        /// <summary>
        /// Only derived presenters can set the view. The self-referencing constraint lets a base
        /// class name the concrete presenter type.
        /// </summary>
        public TView View { get; protected set; }
    }

    public interface ISfaParametersView
    {
        event EventHandler Load;

        /// <summary>
        /// A handler can set Cancel on the arguments to stop the form from being accepted.
        /// </summary>
        event Kernel.Core.Gui.Events.CancelEventHandler<CancelEventArgs> ValidateForm;

        void SetProfilesList(List<string> profiles);

        void SetFolderGroupsList(List<string> folderGroups);

        void SetModel(SfaParameters model);

        SfaParameters GetModel();

        void SetValidationResult(ValidationResult validationResult);

        /// <summary>
        /// The owner is the window the dialog is modal to, for example the one given by
        /// ISfaControlOwnerResolver.
        /// </summary>
        DialogResult ShowDialog(IWin32Window owner);
    }

    public interface ISfaParametersPresenter
    {
        /// <summary>Shows the parameters and stores them when accepted; null when cancelled.</summary>
        SfaParameters OpenSfaParameters();
    }

    public interface ISfaClientCreationView
    {
        event EventHandler Load;

        void SetModel(ClientCreation model);

        ClientCreation GetModel();

        void SetFolderGroups(List<FolderGroupInfo> folderGroups);

        void SetFiscalList(List<string> fiscalStatus, List<string> fiscalSystems, List<string> tvaSystems, List<string> tvaPeriodicities);

        DialogResult ShowDialog(IWin32Window owner);
    }

    public interface ISfaClientCreationPresenter
    {
        /// <summary>
        /// Gives the cloud client that AskForAdditionalData builds the new folder from, so it is
        /// called first.
        /// </summary>
        void SetContext(GetClientByIdResponse client);

        /// <summary>Asks the user what a new folder needs beyond the cloud client; null when cancelled.</summary>
        ClientCreation AskForAdditionalData();
    }
    /// <summary>
    /// Values in the order the activation wizard shows its pages.
    /// </summary>
    public enum SfaActivationWizardPage
    {
        PrerequisitesPage,
        MigrationPage,
        MigrationCompletePage
    }

    public interface ISfaActivationView
    {
        /// <summary>
        /// SfaActivationWizard raises this after each page selection, with the page now shown.
        /// </summary>
        event Action<SfaActivationWizardPage> LoadPage;

        event CancelEventHandler BeforeNext;

        event EventHandler Next;

        event CancelEventHandler BeforeFinish;

        event EventHandler Finish;

        /// <summary>
        /// Raised by the prerequisites page's button that reruns the checks.
        /// </summary>
        event EventHandler RunPreMigrationChecks;

        SfaActivationWizardPage GetCurrentWizardPage();

        void SetCurrentWizardPage(SfaActivationWizardPage page);

        void SetNextButtonEnabled(bool enabled);

        void StartTrackingMigrationProgress();

        /// <summary>
        /// The two results decide the outcome message: both true means success, and a false
        /// provisionResult means failure whatever hydrationResult is.
        /// </summary>
        void EnableFinish(bool provisionResult, bool hydrationResult);

        void EnableExit();

        /// <summary>
        /// Returns true only when the user agrees to finish although the migration is not done.
        /// </summary>
        bool ConfirmFinish();

        void NotifyUnableToRestoreContext();

        void Close();
    }

    public enum SfaRegistrationWizardPage
    {
        BusinessPage,
        ConfigurationPage,
        InformationPage
    }

    public interface ISfaRegistrationView
    {
        event Action<SfaRegistrationWizardPage> LoadPage;

        /// <summary>
        /// Raised before moving to the next page. Setting Cancel keeps the wizard on the page named
        /// in the arguments.
        /// </summary>
        event Kernel.Core.Gui.Events.CancelEventHandler<SfaValidatePageCancelEventArgs<SfaRegistrationWizardPage>> ValidatePage;

        event EventHandler Finish;

        SfaRegistrationWizardPage GetCurrentWizardPage();

        void SetPracticesModel(List<PracticeInfo> practices);

        PracticeInfo GetPracticeModel();

        void SetPracticeModelValidationResult(ValidationResult validationResult, bool showErrors);

        void SetProfilesList(List<string> profiles);

        void SetFolderGroupsList(List<string> folderGroups);

        void SetConfigurationModel(SfaParameters model);

        SfaParameters GetConfigurationModel();

        void SetConfigurationModelValidationResult(ValidationResult validationResult, bool showErrors);

        void SetUserModel(Core.Model.Contact.ICollaboratorRole collaborator);

        /// <summary>
        /// The OwnerDoesntMatch text carries three placeholders, so the caller formats it before
        /// showing it.
        /// </summary>
        string GetResourceError(SfaRegistrationWizard.OwnerMatchingError error);
    }

}

namespace CalneLia.Kernel.Core.Gui.Events
{
    /// <summary>
    /// Like CancelEventHandler, but typed on its arguments. Contravariance lets a handler of a base
    /// argument type be used for a derived one.
    /// </summary>
    public delegate void CancelEventHandler<in TEventArgs>(object sender, TEventArgs e) where TEventArgs : CancelEventArgs;
}
