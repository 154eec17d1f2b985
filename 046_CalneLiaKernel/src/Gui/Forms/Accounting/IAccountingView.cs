/*
 * View for the accounting screen, layered on IViewWrapper. It carries notifications about shared
 * accounting, cloud connector and related services, and paired Activate and Desactivate calls for
 * each waiting box. Its confirmation prompts return the answer to the caller, some as a nullable
 * bool.
 */
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Gui.Editeur;
using System.Collections.Generic;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Services;

namespace CalneLia.Kernel.Gui.Forms.Accounting
{
    /// <summary>
    /// Lists IView again although IViewWrapper already derives from it; in C# the repeat adds no
    /// members.
    /// </summary>
    public interface IAccountingView : IViewWrapper, IView
    {
        void NotifySageOneServiceRunning();

        void NotifyCloudConnectorRunning();

        void NotifySharedAccountingServiceRunning();

        void ShowWaitingDialogForSharedAccountingSynchronization();

        void CloseWaitingDialog();

        void NotifySharedAccountingNotEnabled();

        void NotifySharedAccessSignatureNotAcquired();

        void NotifySharedAccountingIntegrationNotAllowOnLockedPeriod();

        void NotifySharedAccountingDownloadError();

        void NotifySharedAccountingPublishError();

        void NotifySharedAccountingSynchronizeError();

        void NotifySharedAccountingNothingToDownload();

        void NotifySharedAccountingDownloadCompleted();

        /// <summary>
        /// When no title is passed, the default "Connecteur GE" is used.
        /// </summary>
        void NotifyCloudConnectorInject(CloudConnectorResults cloudConnectorResults, string title = "Connecteur GE");

        /// <summary>
        /// Takes waiting batch counts keyed by string and returns a bool.
        /// </summary>
        bool ExecuteTooManyBatches(Dictionary<string, int> WaitingBatchesApplications);

        void ActivateWaitingBoxCheckWaitingBatches();

        void DesactivateWaitingBoxCheckWaitingBatches();

        void ActivateWaitingBoxInjectBatches();

        void DesactivateWaitingBoxInjectBatches();

        Dictionary<string, object> AskForDownloadOptions();

        void AddMenus(List<IApplicationMenu> menus);

        void AddToolBarItems(List<IApplicationMenu> menus);
        bool AskUserToConfirmDalveZoSync();

        /// <summary>
        /// The nullable bool allows a third answer, null, besides true and false.
        /// </summary>
        System.Nullable<bool> AskUserToConfirmDalveZoFullSync();

        void ActivateWaitingBoxForDalveZoSync();

        void DesactivateWaitingBoxForDalveZoSync();
    }
}
