/*
 * Wizard view for collaborator mobility that holds CoalaClientPath. BeforeNext carries
 * CancelEventArgs, and errors use CollaboratorMobilityWizardError with an optional message that
 * defaults to null.
 */
using System;

namespace CalneLia.Kernel.Gui.Forms
{
    public interface ICollaboratorMobilityView
    {
        string CoalaClientPath { get; set; }
        event EventHandler Load;
        event System.ComponentModel.CancelEventHandler BeforeNext;
        event Action<CollaboratorMobilityWizardPage> LoadPage;
        event Action<string> SOALinkClicked;

        CollaboratorMobilityWizardPage GetSelectedCollaboratorMobilityWizardPage();

        void ClearErrors();

        void ShowError(CollaboratorMobilityWizardError error, string errorMessage = null);

        void SetSOALink(string url);
    }
}
