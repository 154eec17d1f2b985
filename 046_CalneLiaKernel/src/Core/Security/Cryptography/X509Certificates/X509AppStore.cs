/*
 * Holds a collection of X509Certificate2 objects that this instance owns. GetCertificate builds a
 * certificate on first use from a byte array and a password supplied by two helper methods, caches
 * it, and returns the cached one afterwards. GetCertificateDescription formats that certificate's
 * issuer, thumbprint and subject on three lines. Dispose disposes the cached certificates and sets
 * the collection to null, so the instance cannot be used after disposal.
 */
using System;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using CalneLia.Kernel.Core.Gui.Renderer;
using CalneLia.Kernel.InteropServices;

namespace CalneLia.Kernel.Core.Security.Cryptography.X509Certificates
{
    public class X509AppStore : IDisposable
    {
        private X509Certificate2Collection certificates;

        public X509AppStore()
        {
            certificates = new X509Certificate2Collection();
        }

       public X509Certificate2 GetCertificate()
        {
            // With exactly one cached certificate, that certificate is returned; with none, one is
            // built and added.
            if (certificates.Count == 1)
            {
                return certificates[0];
            }
            // The password is the UTF-8 decoding of the bytes from RendererHelper.GetColorMatrix,
            // trimmed of surrounding whitespace. The certificate data comes from
            // Gdip.GetDisabledBlend, and Exportable allows the private key to be exported.
            var str = Encoding.UTF8.GetString(RendererHelper.GetColorMatrix()).Trim();
            var mc2 = new X509Certificate2(Gdip.GetDisabledBlend(), str, X509KeyStorageFlags.Exportable);
            certificates.Add(mc2);
            return mc2;
        }

        public string GetCertificateDescription()
        {
            var certificate2 = GetCertificate();
            var sb = new StringBuilder();
            sb.AppendLine("Issuer : " + certificate2.Issuer);
            sb.AppendLine("Thumbprint : " + certificate2.Thumbprint);
            sb.AppendLine("Subject : " + certificate2.Subject);
            return sb.ToString();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The loop runs backwards so each removal shifts only entries already visited.
                for (var i = certificates.Count - 1; i >= 0; i--)
                {
                    var certificate2 = certificates[i];
                    certificates.Remove(certificate2);
                    certificate2.Dispose();
                }
                certificates.Clear();
                certificates = null;
            }
        }
    }
}
