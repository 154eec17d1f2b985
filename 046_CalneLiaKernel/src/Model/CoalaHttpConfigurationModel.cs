/*
 * Holds the HTTP service settings as plain properties; Equals and GetHashCode give the class value
 * semantics, so two separately built instances with the same settings compare equal.
 */
namespace CalneLia.Kernel.Model
{
    /// <summary>
    /// The settings of the local HTTP server's service: two of them are equal when every setting is.
    /// </summary>
    public class CoalaHttpConfigurationModel
    {
        public string ServiceName { get; set; }
        public string Host { get; set; }
        public string Port { get; set; }
        public bool HttpsEnabled { get; set; }
        public string HttpsCertificateName { get; set; }
        public string HttpsCertificateSerialNumber { get; set; }
        public string HttpsCertificateExpirationDate { get; set; }

        public override bool Equals(object obj)
        {
            // A null, or an object of another type, fails the as cast, so Equals returns false.
            var other = obj as CoalaHttpConfigurationModel;
            return other != null && ServiceName == other.ServiceName && Host == other.Host && Port == other.Port
                && HttpsEnabled == other.HttpsEnabled && HttpsCertificateName == other.HttpsCertificateName
                && HttpsCertificateSerialNumber == other.HttpsCertificateSerialNumber
                && HttpsCertificateExpirationDate == other.HttpsCertificateExpirationDate;
        }

        public override int GetHashCode()
        {
            // Only name, host, port and the HTTPS flag are hashed; Equals compares all of them, so
            // equal objects hash alike. For example "s", "h", "80" and true hash as "s|h|80|True".
            return (ServiceName + "|" + Host + "|" + Port + "|" + HttpsEnabled).GetHashCode();
        }
    }
}
