/*
 * Serializable description of a remote service endpoint: host address, port and service name, all
 * set once in the constructor and read-only afterwards.
 */
using System;

namespace AlteTra.Orchestra.Model.Main
{
    /// <summary>
    /// Configuration d'utilisation d'une ressource distante (services WCF)
    /// </summary>
    [Serializable]
    public class PaieRemoteConfiguration
    {
        /// <summary>
        /// No validation: a null address or name and any port value are stored as given.
        /// </summary>
        public PaieRemoteConfiguration(string ipAddress, int port, string serviceName)
        {
            IpAddress = ipAddress;
            Port = port;
            ServiceName = serviceName;
        }

        /// <summary>
        /// Adresse IP du serveur
        /// </summary>
        public string IpAddress { get; }

        /// <summary>
        /// Port d'écoute du serveur
        /// </summary>
        public int Port { get; }

        /// <summary>
        /// Nom du service utilisé. 
        /// </summary>
        public string ServiceName { get; }
    }
}
