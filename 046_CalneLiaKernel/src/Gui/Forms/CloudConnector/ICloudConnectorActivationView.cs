/*
 * Wizard view for cloud connector activation. It raises page, navigation, cancel and finish
 * events, and exposes the entered entity and administrator fields as read-only strings. It lets
 * the caller move between pages, show errors and write a step-by-step summary.
 */
using CalneLia.Kernel.Core.Gui;
using System;
using System.ComponentModel;

namespace CalneLia.Kernel.Gui.Forms.CloudConnector
{
    public interface ICloudConnectorActivationView : IView
    {
        event Action<CloudConnectorActivationWizardPage> LoadPage;
        /// <summary>
        /// The Before events carry CancelEventArgs, so a handler can set Cancel before the cancel
        /// or finish that follows.
        /// </summary>
        event CancelEventHandler BeforeCancel;
        event EventHandler Back;
        event EventHandler Next;
        event CancelEventHandler BeforeFinish;
        event EventHandler Finish;

        string CustomerCode { get; }

        string InvoiceCode { get; }

        string Entity { get; }

        string EntityName { get; }

        string Siren { get; }

        string Administrator { get; }

        string AdministratorEmail { get; }

        string SelectedEntityInstitutionId { get; }

        /// <summary>
        /// OctaveCheckedSignature is the only property with a setter; the rest are read-only.
        /// </summary>
        string OctaveCheckedSignature { get; set; }

        void ShowError(CloudConnectorWizardError error, string errorMessage = null);

        void ClearErrors();

        void SetEntityInformations(CloudConnectorEntityInformations informations);

        CloudConnectorEntityInformations GetEntityInformations();

        void SetAdministratorInformations(CloudConnectorAdministratorInformations informations);

        CloudConnectorAdministratorInformations GetAdministratorInformations();

        string GetValueForCloudConnectorActivationWizardRessources(CloudConnectorWizardError error);

        CloudConnectorActivationWizardPage GetCurrentWizardPage();

        void SetCurrentWizardPage(CloudConnectorActivationWizardPage page);


        void SetSummary(bool successful);

        /// <summary>
        /// Per-step summary; successful is nullable, which leaves a third state besides true and
        /// false.
        /// </summary>
        void SetSummary(CloudConnectorActivationStep step, bool? successful, string detail);

        void EndSummary(bool successful);

        bool AskUserToConfirmBeforeQuit();
    }
}
