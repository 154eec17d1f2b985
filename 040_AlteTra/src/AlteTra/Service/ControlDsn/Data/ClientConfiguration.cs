using System;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;

namespace AlteTra.Service.ControlDsn.Data
{
    /// <summary>
    /// Reads optional settings from appSettings; every property re-reads configuration on each
    /// access, so changes apply without restart.
    /// </summary>
    public static class ClientConfiguration
    {
        /// <summary>
        /// True if the user uses Certificate authentification in test environment
        /// </summary>
        public static Boolean UseAuthenticationByCertificateTest => GetBooleanValue("DsnControl.Test.Certificate.Active", false);

        /// <summary>
        /// Thumbprint details of the certificate used to authenticate in test environment
        /// </summary>
        public static string CertificateThumbprintTest => GetStringValue("DsnControl.Test.Certificate.Thumbprint", null);

        /// <summary>
        /// Store location of the certificate used to authenticate in test environment, LocalMachine by default
        /// </summary>
        public static string CertificateStoreLocationTest => GetStringValue("DsnControl.Test.Certificate.StoreLocation", nameof(StoreLocation.LocalMachine));

        /// <summary>
        /// Identifier sent with the certificate used to authenticate in test environment
        /// </summary>
        public static string CertificateIdentifierTest => GetStringValue("DsnControl.Test.Certificate.Identifier", null);

        /// <summary>
        /// True if the user uses Certificate authentification in production
        /// </summary>
        public static bool UseAuthenticationByCertificateProd => GetBooleanValue("DsnControl.Prod.Certificate.Active", false);

        /// <summary>
        /// Thumbprint details of the certificate used to authenticate in production
        /// </summary>
        public static string CertificateThumbprintProd => GetStringValue("DsnControl.Prod.Certificate.Thumbprint", null);

        /// <summary>
        /// Store location of the certificate used to authenticate in production, LocalMachine by default
        /// </summary>
        public static string CertificateStoreLocationProd => GetStringValue("DsnControl.Prod.Certificate.StoreLocation", nameof(StoreLocation.LocalMachine));

        /// <summary>
        /// Identifier sent with the certificate used to authenticate in production
        /// </summary>
        public static string CertificateIdentifierProd => GetStringValue("DsnControl.Prod.Certificate.Identifier", null);

        /// <summary>
        /// Allow to set another timeout for http requests
        /// </summary>
        public static string TimeOutRequest => GetStringValue("DsnControlTimeOutRequest", null);

        /// <summary>
        /// Url for Auhtorization method in webservice
        /// </summary>
        public static string DsnControlAuthUrl => GetStringValue("DsnControlAuthUrl", null);

        /// <summary>
        /// Url for Post method in webservice
        /// </summary>
        public static string DsnControlUrl => GetStringValue("DsnControlUrl", null);

        public static string GetStringValue(string key, string defaultValue)
        {
            var returnValue = ConfigurationManager.AppSettings[key];

            // A missing key returns the default, while an empty value is returned as is.
            return returnValue ?? defaultValue;
        }

        public static bool GetBooleanValue(string key, bool defaultValue)
        {
            var boolValue = ConfigurationManager.AppSettings[key];

            // Only "true", in any case, is true; any other present value, including "1", is false.
            return boolValue == null ? defaultValue : string.Equals("true", boolValue, StringComparison.OrdinalIgnoreCase);
        }
    }
}
