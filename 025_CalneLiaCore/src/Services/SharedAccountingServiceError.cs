/*
 * Error codes start at 1, so no member takes the default zero. Each following member counts up by
 * one, which makes SynchronizeError equal to 8.
 */
namespace CalneLia.Core.Services
{
    public enum SharedAccountingServiceError
    {
        SharedAccountingNotEnabled = 1,
        SharedAccessSignatureNotAcquired,
        PeriodLocked,
        DownloadError,
        NothingToDownload,
        CanNotDownload,
        PublishError,
        SynchronizeError
    }
}
