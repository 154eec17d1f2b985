using System;
using Newtonsoft.Json.Linq;
using CalneLia.Core;
using CalneLia.Core.Log;
using CalneLia.Core.Net.Http;
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.DataLayer.Impl
{
    /// <summary>
    /// Thin client for the local HTTP server: each call builds an sdata URL from ServerUrl and
    /// turns any non-OK result into a CoalaHttpServiceException after logging it.
    /// </summary>
    public class CoalaHttpService : ICoalaHttpService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CoalaHttpService"/> class.
        /// </summary>
        public CoalaHttpService()
        {
            ServerUrl = ConfigurerCoala.configurerCoalaClass.GetHttpServerRootUrl();

            // When a collaborator is connected, the client authenticates with that user's name and
            // password; otherwise it is created without credentials.
            Model.Site.Collaborateur user = Model.Site.SiteCoala.siteCoalaClass._CollaborateurConnecte();
            HttpClient = user == null ? new HttpClient(Logger) : new HttpClient(Logger, user.Nom, user.MotDePasse());
            // Server certificates are checked by the shared factory callback, so the local
            // server's certificate is accepted by the same rule everywhere.
            HttpClient.SetCertificateValidationCallback(CoalaHttpClientFactory.ServerCertificateValidationCallback);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoalaHttpService"/> class.
        /// </summary>
        /// <param name="logger">Logger object to debug command to server.</param>
        public CoalaHttpService(ILogger logger) : this()
        {
            // This runs after the parameterless constructor, which has already built the
            // HttpClient with the Logger still null, so that client does not get this logger.
            Logger = logger;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoalaHttpService"/> class.
        /// </summary>
        /// <param name="httpClient">IHttpClient to use to communicate to the server.</param>
        /// <param name="serviceUrl">Service url to use to communicate with server.</param>
        public CoalaHttpService(IHttpClient httpClient, string serviceUrl)
        {
            // No certificate callback is set on the given client here; the caller owns its
            // configuration.
            ServerUrl = serviceUrl;
            HttpClient = httpClient;
        }


        /// <summary>
        /// The server http url.
        /// </summary>
        public string ServerUrl { get; }

        /// <summary>
        /// The http client object used to communicate with server.
        /// </summary>
        public IHttpClient HttpClient { get; }

        /// <summary>
        /// A logger object used to debug command passed to server.
        /// </summary>
        public ILogger Logger { get; }

        /// <summary>
        /// Restart the server.
        /// </summary>
        public void RestartServer()
        {
            // Logger may be null on every constructor path except the logger one, hence the
            // null-conditional calls throughout.
            Logger?.Debug("ReStartServer");

            string uri = $"{ServerUrl}/sdata/server/coalahttp/$service/restart";
            HttpResult ret = HttpClient.PostData(uri, string.Empty, MimeType.Text);
            if (ret.Status != HttpResultStatus.OK)
            {
                Logger?.Error("RestartServer", ret.Exception);
                throw new CoalaHttpServiceException("RestartServer failed", ret.Exception);
            }
        }

        /// <summary>
        /// Receive all EDI files.
        /// </summary>
        public void ReceiveEdiFiles(string outputFile)
        {
            Logger?.Debug("ReceiveEdiFiles");

            // The response body is written to outputFile rather than returned.
            string uri = $"{ServerUrl}/sdata/edi/receptions?_update=true";

            HttpResult ret = HttpClient.GetDataFile(uri, outputFile);
            if (ret.Status != HttpResultStatus.OK)
            {
                Logger?.Error("ReceiveEdiFiles", ret.Exception);
                throw new CoalaHttpServiceException("ReceiveEdiFiles failed", ret.Exception);
            }
        }

        /// <summary>
        /// Archive the given edi files.
        /// </summary>
        public void ArchiveEdiFile(string id, string inputFile)
        {
            Logger?.Debug("ArchiveEdiFile");

            // The id is inserted between quotes without escaping, so a quote in the id changes the
            // URL.
            string uri = $"{ServerUrl}/sdata/edi/receptions('{id}')?_update=true";
            HttpResult ret = HttpClient.PostDataFile(uri, inputFile);
            if (ret.Status != HttpResultStatus.OK)
            {
                Logger?.Error("ArchiveEdiFile", ret.Exception);
                throw new CoalaHttpServiceException("ArchiveEdiFile failed", ret.Exception);
            }
        }

        /// <summary>
        /// Refresh the patch online list.
        /// </summary>
        /// <param name="version">Coala version</param>
        public void RefreshPatchList(string version)
        {
            Logger?.Debug("RefreshPatchList");

            string uri = $"{ServerUrl}/sdata/patch/versions('{version}')/patchs/$service/majListePatchsTelechargeable";
            HttpResult ret = HttpClient.GetData(uri);
            if (ret.Status != HttpResultStatus.OK)
            {
                Logger?.Error("RefreshPatchList", ret.Exception);
                throw new CoalaHttpServiceException("RefreshPatchList failed", ret.Exception);
            }
        }

        /// <summary>
        /// Download a patch.
        /// </summary>
        /// <param name="version">Coala patch align to this version</param>
        /// <param name="number">patch number</param>
        public string DownloadPatch(string version, string number)
        {
            Logger?.Debug("DownloadPatch(" + version + ", " + number + ")");

            string uri = $"{ServerUrl}/sdata/patch/versions('{version}')/patchs('{number}')";
            HttpResult ret = HttpClient.GetData(uri);
            if (ret.Status != HttpResultStatus.OK)
            {
                Logger?.Error("DownloadPatch", ret.Exception);
                throw new CoalaHttpServiceException("DownloadPatch failed", ret.Exception);
            }

            return ret.Result;
        }

        /// <summary>
        /// Update server download/apply patch options.
        /// </summary>
        /// <param name="option">The option to modify (use constant define on ConfigurerCoala interface).</param>
        /// <param name="optionValue">The value of the option to modify.</param>
        /// <returns>True if the option is correctly modify, otherwise false.</returns>
        public bool UpdatePatcherOption(string option, bool optionValue)
        {
            Logger?.Debug($"UpdatePatcherOption({option}, {optionValue})");

            // The option name is appended straight after the verb, e.g. option "Auto" with true
            // gives /sdata/patch/$activerAuto.
            string uri = $"{ServerUrl}/sdata/patch/{(optionValue ? "$activer" : "$desactiver")}{option}";
            HttpResult ret = HttpClient.PostData(uri, string.Empty, MimeType.Text);
            if (ret.Status != HttpResultStatus.OK)
            {
                Logger?.Error("UpdatePatcherOption", ret.Exception);
                throw new CoalaHttpServiceException("UpdatePatcherOption failed", ret.Exception);
            }

            // Failure throws, so a false value is never returned.
            return true;
        }

        /// <summary>
        /// Collects four values from the server into one object under the keys patch, date,
        /// revision and revisionKernel; the first failed request throws and nothing partial is
        /// returned.
        /// </summary>
        public JObject GetServerInformations()
        {
            JObject data = new JObject();
            Logger?.Debug("GetServerInformations");

            string uri = $"{ServerUrl}/sdata/patch/$testAcces";
            HttpResult ret = HttpClient.GetData(uri);
            if (ret.Status != HttpResultStatus.OK)
            {
                Logger?.Error("GetServerInformations", ret.Exception);
                throw new CoalaHttpServiceException("GetServerInformations failed", ret.Exception);
            }
            // Each result is added as a string value, not parsed as JSON.
            data.Add("patch", ret.Result);

            uri = $"{ServerUrl}/date";
            ret = HttpClient.GetData(uri);
            if (ret.Status != HttpResultStatus.OK)
            {
                Logger?.Error("GetServerInformations", ret.Exception);
                throw new CoalaHttpServiceException("GetServerInformations failed", ret.Exception);
            }
            data.Add("date", ret.Result);

            uri = $"{ServerUrl}/revision";
            ret = HttpClient.GetData(uri);
            if (ret.Status != HttpResultStatus.OK)
            {
                Logger?.Error("GetServerInformations", ret.Exception);
                throw new CoalaHttpServiceException("GetServerInformations failed", ret.Exception);
            }
            data.Add("revision", ret.Result);

            uri = $"{ServerUrl}/revisionKernel";
            ret = HttpClient.GetData(uri);
            if (ret.Status != HttpResultStatus.OK)
            {
                Logger?.Error("GetServerInformations", ret.Exception);
                throw new CoalaHttpServiceException("GetServerInformations failed", ret.Exception);
            }
            data.Add("revisionKernel", ret.Result);

            return data;
        }

        /// <summary>
        /// Reload group folders in web server.
        /// </summary>
        public void ReloadGroupFolders()
        {
            Logger?.Debug("ReloadGroupFolders");

            string uri = $"{ServerUrl}/sdata/server/coalahttp/$service/reloadgroupfolders";
            HttpResult ret = HttpClient.PostData(uri, string.Empty, MimeType.Text);
            if (ret.Status != HttpResultStatus.OK)
            {
                Logger?.Error("ReloadGroupFolders", ret.Exception);
                throw new CoalaHttpServiceException("ReloadGroupFolders failed", ret.Exception);
            }
        }
    }

    public class CoalaHttpServiceBadFormatException : CoalaHttpServiceException
    {
        /// <summary>
        /// CoalaHttpServiceBadFormatException constructor
        /// <para></para>
        /// Initializes a new instance of the CoalaHttpServiceBadFormatException with only a message.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        public CoalaHttpServiceBadFormatException(string message) : base(message) { }

        /// <summary>
        /// CoalaHttpServiceBadFormatException constructor
        /// <para></para>
        /// Initializes a new instance of the CoalaHttpServiceBadFormatException
        /// with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.
        /// If the innerException parameter is not a null reference, the current exception
        /// is raised in a catch block that handles the inner exception.</param>
        public CoalaHttpServiceBadFormatException(string message, Exception innerException) : base(message, innerException) { }
    }

    [Serializable]
    public class CoalaHttpServiceException : Exception
    {
        /// <summary>
        /// CoalaHttpServiceException constructor
        /// <para></para>
        /// Initializes a new instance of the CoalaHttpServiceException with a specified error message.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        public CoalaHttpServiceException(string message) : base(message) { }

        /// <summary>
        /// CoalaHttpServiceException constructor
        /// <para></para>
        /// Initializes a new instance of the CoalaHttpServiceException 
        /// with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception. 
        /// If the innerException parameter is not a null reference, 
        /// the current exception is raised in a catch block that handles the inner exception.</param>
        public CoalaHttpServiceException(string message, Exception innerException) : base(message, innerException) { }
    }
}
