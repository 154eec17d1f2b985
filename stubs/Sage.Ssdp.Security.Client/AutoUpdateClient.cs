// Stands in for Sage.Ssdp.Security.Client, the update client of the code's maker, which can't be
// had. This client asks the update service set by UpdateServiceUri over HTTP, in a plain XML form
// of its own (CheckForUpdateRequest in, CheckForUpdateResponse out), and downloads each update
// from its DownloadUri into DownloadDir.
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml.Serialization;

namespace Sage.Ssdp.Security.Client
{
    public interface IAttribute
    {
        string Key { get; set; }
        string Value { get; set; }
    }

    public class Attribute : IAttribute
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public interface ISoftwareUpdate
    {
        string BundleName { get; }
        string Description { get; }
        long FileLength { get; }
        string FileName { get; }
        string FriendlyName { get; }
        string MimeType { get; }
        string ProductId { get; }
        string UpdateId { get; }
        string UpdateTypeId { get; }
        string VersionId { get; }
    }

    public class SoftwareUpdate : ISoftwareUpdate
    {
        public string BundleName { get; set; }
        public string Description { get; set; }
        public long FileLength { get; set; }
        public string FileName { get; set; }
        public string FriendlyName { get; set; }
        public string MimeType { get; set; }
        public string ProductId { get; set; }
        public string UpdateId { get; set; }
        public string UpdateTypeId { get; set; }
        public string VersionId { get; set; }
        public string DownloadUri { get; set; }
    }

    public interface ICheckForUpdateResponse
    {
        ISoftwareUpdate[] Updates { get; }
        IAttribute[] Feeds { get; }
    }

    [XmlRoot("CheckForUpdateResponse")]
    public class CheckForUpdateResponse : ICheckForUpdateResponse
    {
        public SoftwareUpdate[] Updates { get; set; }
        public Attribute[] Feeds { get; set; }

        ISoftwareUpdate[] ICheckForUpdateResponse.Updates
        {
            get { return Updates; }
        }

        IAttribute[] ICheckForUpdateResponse.Feeds
        {
            get { return Feeds; }
        }
    }

    /// <summary>
    /// The installed product that asks for its updates.
    /// </summary>
    public class AppInstall
    {
        public string ProductId { get; set; }
        public string VersionId { get; set; }
        public IAttribute[] Attributes { get; set; }
    }

    [XmlRoot("CheckForUpdateRequest")]
    public class CheckForUpdateRequest
    {
        public string ProductId { get; set; }
        public string VersionId { get; set; }
        public Attribute[] Attributes { get; set; }
        public DateTime FeedsOffset { get; set; }
    }

    public delegate void DownloadCompletedHandler(int requestId, ISoftwareUpdate update, bool success, string message);
    public delegate void ProgressUpdatedHandler(int requestId, ISoftwareUpdate update, int progress, int bytesReceived, ref bool cancel);
    public delegate void LogMessageHandler(string logMessage);

    public class AutoUpdateClient
    {
        /// <summary>
        /// The feeds offset that asks for all feeds.
        /// </summary>
        public static readonly DateTime DEFAULT_DATE = new DateTime(2000, 1, 1);

        private int _lastRequestId;

        public bool UseProxy { get; set; }
        public bool UseDefaultProxy { get; set; } = true;
        public string ProxyAddress { get; set; }
        public bool UseDefaultProxyCredentials { get; set; } = true;
        public string ProxyCredentialDomain { get; set; }
        public string ProxyCredentialUsername { get; set; }
        public string ProxyCredentialPassword { get; set; }
        public string UpdateServiceUri { get; set; }
        public string DownloadDir { get; set; }

        public event DownloadCompletedHandler DownloadCompleted;
        public event ProgressUpdatedHandler ProgressUpdated;
        public event LogMessageHandler LogMessage;

        /// <summary>
        /// Asks the update service for the updates of the product and the feeds published since feedsOffset.
        /// </summary>
        public ICheckForUpdateResponse CheckForUpdatesExWithFeeds(AppInstall appInstall, DateTime feedsOffset)
        {
            var request = new CheckForUpdateRequest
            {
                ProductId = appInstall.ProductId,
                VersionId = appInstall.VersionId,
                FeedsOffset = feedsOffset,
                Attributes = Array.ConvertAll(appInstall.Attributes ?? new IAttribute[0], a => new Attribute { Key = a.Key, Value = a.Value })
            };
            Log("Checking for updates of " + request.ProductId + " " + request.VersionId + " at " + UpdateServiceUri);
            using (WebClient client = CreateWebClient())
            {
                var writer = new StringWriter();
                new XmlSerializer(typeof(CheckForUpdateRequest)).Serialize(writer, request);
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                string answer = client.UploadString(UpdateServiceUri, writer.ToString());
                return (CheckForUpdateResponse)new XmlSerializer(typeof(CheckForUpdateResponse)).Deserialize(new StringReader(answer));
            }
        }

        /// <summary>
        /// Downloads the update into DownloadDir in the background, raising ProgressUpdated, then
        /// DownloadCompleted. Returns the id of the request, given to the events.
        /// </summary>
        public int DownloadUpdateAsync(ISoftwareUpdate update)
        {
            int requestId = Interlocked.Increment(ref _lastRequestId);
            string uri = ((SoftwareUpdate)update).DownloadUri;
            WebClient client = CreateWebClient();
            client.DownloadProgressChanged += (sender, e) =>
            {
                bool cancel = false;
                ProgressUpdated?.Invoke(requestId, update, e.ProgressPercentage, (int)e.BytesReceived, ref cancel);
                if (cancel)
                    client.CancelAsync();
            };
            client.DownloadFileCompleted += (sender, e) =>
            {
                client.Dispose();
                string message = e.Cancelled ? "Download cancelled" : e.Error != null ? e.Error.Message : "Downloaded " + update.FileName;
                Log(message);
                DownloadCompleted?.Invoke(requestId, update, !e.Cancelled && e.Error == null, message);
            };
            Log("Downloading " + uri);
            client.DownloadFileAsync(new Uri(uri), Path.Combine(DownloadDir, update.FileName));
            return requestId;
        }

        private WebClient CreateWebClient()
        {
            var client = new WebClient();
            if (!UseProxy)
            {
                client.Proxy = null;
                return client;
            }
            IWebProxy proxy = UseDefaultProxy ? WebRequest.DefaultWebProxy : new WebProxy(ProxyAddress);
            proxy.Credentials = UseDefaultProxyCredentials
                ? CredentialCache.DefaultCredentials
                : new NetworkCredential(ProxyCredentialUsername, ProxyCredentialPassword, ProxyCredentialDomain);
            client.Proxy = proxy;
            return client;
        }

        private void Log(string message)
        {
            LogMessage?.Invoke(message);
        }
    }
}
