using System;
using System.Xml.XPath;
using Valdera.Kernel.Core;
using System.Net;
using System.IO.Compression;
using System.Security.Policy;

namespace AlteTra.Orchestra.Velnefen.MasterData
    {
    public static class DownloadWebResource
        {
        /// <summary>
        /// télécharge le fichier zip contenant les nouvelles MasterData
        /// </summary>
        /// <param name="url">url de la dernière mise à jour</param>
        /// <returns>le contenu du dossier zip contenant les nouvelles MasterData</returns>
        public static byte[] DownloadData(string url)
            {
            
            // The WebClient is disposed once the whole response has been read into memory.
            using (var clientApi = new WebClient())
                {
                // The request authenticates with the current Windows credentials of the process.
                clientApi.UseDefaultCredentials = true;
                // A malformed or relative url throws UriFormatException before any request is
                // made.
                var uri = new Uri(url);
                // The whole zip is loaded into memory, and HTTP or network failures surface as
                // WebException.
                var rezult = clientApi.DownloadData(uri);
                return rezult;
                }
            }
        }
    /// <summary>
    /// Serializable with a parameterless constructor so it can be serialized and rebuilt.
    /// </summary>
    [Serializable]
    public class MasterDataFile
        {
        public string Filename { get; set; }
        public DateTime Date { get; set; }
        public MasterDataFile()
            {
            }
        }
    }
