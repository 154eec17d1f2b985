/*
 * Shared accounting keyed by period: synchronize, publish, check whether the service is enabled,
 * and download a whole container or a single reference. Progress is raised through paired before
 * and after events, plus Downloaded and a separate Error event.
 */
using CalneLia.Core.Model.Accounting;
using System;


namespace CalneLia.Core.Services
{
    public interface ISharedAccountingService
    {
        event EventHandler<SharedAccountingServiceEventArgs> Synchronizing;
        event EventHandler<SharedAccountingServiceEventArgs> Synchronized;
        event EventHandler<SharedAccountingServiceEventArgs> Publishing;
        event EventHandler<SharedAccountingServiceEventArgs> Published;
        event EventHandler<SharedAccountingServiceEventArgs> Downloaded;
        event EventHandler<SharedAccountingServiceErrorEventArgs> Error;

        void Synchronize(IAccountingPeriod period, bool showLogFile);
        void Publish(IAccountingPeriod period);
        bool IsServiceEnabled(IAccountingPeriod period);
        void DownloadContainer(IAccountingPeriod period, string outputFile, SharedAccountingDownloaderOptions options);
        /// <summary>
        /// Unlike DownloadContainer, this method returns a string.
        /// </summary>
        string DownloadReference(IAccountingPeriod period, string reference, string outputFile);
    }
}
