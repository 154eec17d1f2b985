/*
 * Tells the user, through the injected dialog service, that the cloud refused access to a folder.
 * The interface lets folder code raise this notice without depending on dialogs.
 */
using CalneLia.SfaConnector.Forms;

namespace CalneLia.SfaConnector.FolderManagement.Messaging
{
    internal interface ISfaFolderRepositoryMessagingService
    {
        /// <summary>Tells the user that the cloud refused access to a folder.</summary>
        void NotifyAuthorizationErrorOnFolder();
    }

    internal class SfaFolderRepositoryMessagingService : ISfaFolderRepositoryMessagingService
    {
        private readonly IDialogService dialogService;

        public SfaFolderRepositoryMessagingService(IDialogService dialogService)
        {
            this.dialogService = dialogService;
        }

        public void NotifyAuthorizationErrorOnFolder()
        {
            // The message is French user-facing text, with "Dossier" as the caption.
            dialogService.Exclamation("Vous n'avez pas accès à ce dossier dans Sage for Accountants.", "Dossier");
        }
    }
}
