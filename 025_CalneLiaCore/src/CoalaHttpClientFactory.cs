/*
 * Builds an HttpClient that sends a Basic authentication header on every request and plugs a
 * custom server certificate check into its handler. ServerCertificateValidationCallback accepts a
 * certificate with no policy errors. Otherwise it requires the issuer to equal one fixed
 * distinguished name, then tolerates a name mismatch when the request host contains "localhost",
 * and chain errors when every chain status is in an allowed set. Any other case throws instead of
 * returning false, and the message lists the policy errors and each chain status.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace CalneLia.Core
{
    public static class CoalaHttpClientFactory
    {
        public static HttpClient GetAuthenticatedCoalaHttpClient(string userName, string userPassword)
        {
            // WebRequestHandler passes the underlying HttpWebRequest as the callback's sender,
            // which the localhost test further down relies on.
            var handler = new WebRequestHandler
            {
                ServerCertificateValidationCallback = ServerCertificateValidationCallback
            };
            var coalaHttpClient = new HttpClient(handler);
            // The value is Base64 of the UTF-8 text "user:password"; for example "ann" and "pw"
            // give "ann:pw", which encodes to "YW5uOnB3".
            coalaHttpClient.DefaultRequestHeaders.Authorization =
                new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes($"{userName}:{userPassword}")));

            return coalaHttpClient;
        }

        /// <summary>
        /// Valide le certificat du serveur.
        /// Un certificat valide est accepté. Sinon, l'émetteur doit être celui attendu ;
        /// les erreurs de nom sur localhost et certaines erreurs de chaîne sont tolérées.
        /// Dans tous les autres cas une exception est levée.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="certificate"></param>
        /// <param name="chain"></param>
        /// <param name="sslPolicyErrors"></param>
        /// <returns></returns>
        public static bool ServerCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Valid certificate
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                return true;
            }

            // Check certificate emitter
            if (certificate.Issuer != "CN=Sage")
            {
                // Throwing here rather than returning false means a certificate from any other
                // issuer never reaches the tolerance checks below.
                throw new Exception("Le certificat Fabrikam du serveur est introuvable. Il est impossible de communiquer avec le serveur.");
            }

            // localhost issue
            if (sslPolicyErrors.HasFlag(SslPolicyErrors.RemoteCertificateNameMismatch))
            {
                // Contains also matches hosts such as "localhost:8443". A sender that is not an
                // HttpWebRequest skips this acceptance and falls through to the chain check.
                if (sender is HttpWebRequest webRequest && webRequest.Host.Contains("localhost"))
                {
                    return true;
                }
            }

            // Si la chaine de certification est incorrecte car local : accepter 
            if (sslPolicyErrors.HasFlag(SslPolicyErrors.RemoteCertificateChainErrors) && chain.ChainStatus.Any())
            {
                // The Any guard above matters because All on an empty status list is true. For
                // example {UntrustedRoot, NotTimeValid} is accepted, while {Revoked} falls through
                // to the throw.
                if (chain.ChainStatus.All(x => x.Status == X509ChainStatusFlags.NotSignatureValid || x.Status == X509ChainStatusFlags.PartialChain || x.Status == X509ChainStatusFlags.NotTimeValid || x.Status == X509ChainStatusFlags.UntrustedRoot || x.Status == X509ChainStatusFlags.NoError))
                {
                    return true;
                }
            }

            // Certificat invalide -> Problème
            string reason = sslPolicyErrors.ToString();
            // Builds text such as "RemoteCertificateChainErrors - Revoked - <status information>",
            // with one suffix per chain status.
            foreach (var status in chain.ChainStatus.ToList())
            {
                reason += " - " + status.Status.ToString() + " - " + status.StatusInformation;
            }
            throw new Exception("Le certificat n'est pas valide -> " + reason + " \nIl est impossible de communiquer avec le serveur.");
        }
    }
}
