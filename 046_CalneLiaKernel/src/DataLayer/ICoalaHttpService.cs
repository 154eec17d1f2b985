/*
 * Defines a client for a server reached at ServerUrl. It exposes the HTTP client and logger it
 * works with, and offers calls to restart the server, receive and archive EDI files, list and
 * download patches, and return server information as a JSON object.
 */
using Newtonsoft.Json.Linq;
using CalneLia.Core.Log;
using CalneLia.Core.Net.Http;

namespace CalneLia.Kernel.DataLayer
{
    public interface ICoalaHttpService
    {
        string ServerUrl { get; }
        IHttpClient HttpClient { get; }
        ILogger Logger { get; }

        void RestartServer();
        void ReceiveEdiFiles(string outputFile);
        void ArchiveEdiFile(string id, string inputFile);
        void RefreshPatchList(string version);
        string DownloadPatch(string version, string number);
        bool UpdatePatcherOption(string option, bool optionValue);
        JObject GetServerInformations();
        void ReloadGroupFolders();
    }
}
