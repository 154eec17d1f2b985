// Stands in for Limilabs Mail.dll (Limilabs.Client), which can't be had.
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Limilabs.Client
{
    /// <summary>
    /// The mail server answered with an error.
    /// </summary>
    public class ServerException : Exception
    {
        public ServerException(string message) : base(message)
        {
        }
    }

    public class ServerCertificateValidateEventArgs : EventArgs
    {
        public ServerCertificateValidateEventArgs(X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            Certificate = certificate;
            Chain = chain;
            SslPolicyErrors = sslPolicyErrors;
            IsValid = sslPolicyErrors == SslPolicyErrors.None;
        }

        public X509Certificate Certificate { get; private set; }
        public X509Chain Chain { get; private set; }
        public SslPolicyErrors SslPolicyErrors { get; private set; }

        /// <summary>
        /// True when the certificate is trusted; a handler may change it.
        /// </summary>
        public bool IsValid { get; set; }
    }

    /// <summary>
    /// The TLS settings of a mail client.
    /// </summary>
    public class ClientSSLConfiguration
    {
        public event EventHandler<ServerCertificateValidateEventArgs> ServerCertificateValidate;

        internal bool Validate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            var args = new ServerCertificateValidateEventArgs(certificate, chain, sslPolicyErrors);
            ServerCertificateValidate?.Invoke(this, args);
            return args.IsValid;
        }
    }
}
