/*
 * Finds a certificate by thumbprint in a Windows certificate store. The string overload turns a
 * location name into a StoreLocation, with null or blank meaning none, and then delegates. The
 * other overload opens the store, scans it for the first match and closes it. If nothing matched,
 * it throws instead of returning null.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace AlteTra.Service.ControlDsn.Authentification
{
    public static class CertificateHelper
    {
        public static X509Certificate2 GetCertificateByThumbprint(string thumbprintValue, StoreName store, string storeLocationValue = null)
        {
            // Enum.Parse is case-sensitive here and throws ArgumentException for a name that is
            // not a StoreLocation member.
            StoreLocation? storeLocation = !String.IsNullOrWhiteSpace(storeLocationValue) ? Enum.Parse(typeof(StoreLocation), storeLocationValue) as StoreLocation? : default(StoreLocation?);

            return GetCertificateByThumbprint(thumbprintValue, store, storeLocation);
        }

        /// <summary>
        /// Gets certificate from the certificate store based on thumbprint.
        /// </summary>
        /// <param name="thumbPrintValue">Certificate thumbprint to search.</param>
        /// <param name="store">Store name</param>
        /// <param name="storeLocation">Store location being searched.  Uses LocalMachine if not specified.</param>
        /// <returns><see cref="X509Certificate2"/>if the certificate is found, otherwise returns null.</returns>
        public static X509Certificate2 GetCertificateByThumbprint(string thumbPrintValue, StoreName store, StoreLocation? storeLocation)
        {

            X509Certificate2 certificate = null;
            X509Store certstore = null;

            if (storeLocation.HasValue)
            {
                certstore = new X509Store(store, storeLocation.Value);
            }
            else
            {
                // The one-argument X509Store constructor opens the current user's store.
                certstore = new X509Store(store);
            }
            // Thumbprint values are uppercase hex, so this makes lowercase input match; spaces are
            // not stripped, and a null value throws here.
            thumbPrintValue = thumbPrintValue.ToUpper();

            // OpenExistingOnly makes Open throw for a store that does not exist instead of
            // creating it.
            certstore.Open(OpenFlags.OpenExistingOnly);

            try
            {
                foreach (var cert in certstore.Certificates)
                {
                    // The comparison is case-sensitive, and the first matching certificate wins.
                    if (String.Compare(cert.Thumbprint, thumbPrintValue) == 0)
                    {
                        certificate = cert;
                        break;
                    }
                }
            }
            finally
            {
                certstore.Close();
            }

            if (certificate == null)
            {
                // The message points to the DsnControl.Certificate.* settings as the source of the
                // thumbprint and store values.
                throw new Exception("Certificat non trouvé pour la communication avec le service \"brique de contrôle\". Veuillez vérifier les clés DsnControl.Certificate.*");
            }


            return certificate;
        }
    }
}
