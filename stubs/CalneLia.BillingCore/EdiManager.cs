// Stands in for the EDI portal link of the billing core library.
using System;
using System.IO;

namespace CalneLia.BillingCore.FileCopier
{
    /// <summary>
    /// The link to the EDI portal: the site's folders of messages to send and received, and
    /// the address of the service.
    /// </summary>
    public class EdiManager
    {
        private readonly string site;

        public EdiManager()
        {
        }

        public EdiManager(string site)
        {
            this.site = site;
        }

        /// <summary>
        /// Address of the EDI service, null when none is set.
        /// </summary>
        public Uri ServiceUri { get; set; }

        /// <summary>
        /// The address given with the scheme asked.
        /// </summary>
        public Uri FormatUri(string adresse, string scheme)
        {
            UriBuilder builder = new UriBuilder(adresse) { Scheme = scheme, Port = -1 };
            return builder.Uri;
        }

        /// <summary>
        /// True when the site has messages waiting to be sent to or read from the portal.
        /// </summary>
        public bool ExistsTasksSendToEdiPortalOrReceiveFromEdiPortal()
        {
            foreach (string dossier in new[] { "envois", "receptions" })
            {
                string path = Path.Combine(site ?? string.Empty, "edi", dossier);
                if (Directory.Exists(path) && Directory.GetFiles(path).Length > 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when the EDI service is reached over https.
        /// </summary>
        public bool GetCheckServiceEDI()
        {
            return ServiceUri != null && ServiceUri.Scheme == Uri.UriSchemeHttps;
        }
    }
}
