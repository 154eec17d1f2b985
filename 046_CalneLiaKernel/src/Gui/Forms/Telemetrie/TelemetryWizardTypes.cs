using System.ComponentModel;

namespace CalneLia.Kernel.Gui.Forms.Telemetrie
{
    /// <summary>
    /// The programs whose telemetry can be switched on.
    /// </summary>
    public enum TelemetryWizardModule
    {
        NetLocker,
        CoalaClient,
        CoalaHttp
    }

    /// <summary>
    /// The processing steps of the wizard, in their order.
    /// </summary>
    public enum TelemetryWizardStep
    {
        CheckColCo,
        AppInsightsAccountExist,
        UpdateServices,
        ConfigFile,
        End
    }

    public enum TelemetryWizardPage
    {
        WelcomePage,
        CollaboratorPage,
        ActivationPage,
        ProcessingPage,
        ThanksPage
    }

    public enum TelemetryWizardError
    {
        CollaboratorStillConnected,
        CollaboratorConnectedError,
        AppInsightAccountError,
        UpdateServiceError,
        GenerateTelemetricConfigError
    }

    /// <summary>
    /// The telemetry configuration file: 1 for each module whose telemetry is on.
    /// </summary>
    public class TelemetryConfigFileDescriptor
    {
        public TelemetryModules Modules { get; set; } = new TelemetryModules();
    }

    public class TelemetryModules
    {
        public int NetLocker { get; set; }
        public int CoalaClient { get; set; }
        public int CoalaHttp { get; set; }
    }

    /// <summary>
    /// The wizard as its presenter sees it.
    /// </summary>
    public interface ITelemetryWizardView
    {
        event CancelEventHandler BeforeCancel;

        bool AskUserToConfirmBeforeQuit();

        void ShowError(TelemetryWizardError error);
    }
}
