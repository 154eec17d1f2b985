namespace AlteTra.MutualisationRemoting
{
    using System;
    using System.Collections;
    using System.Configuration;
    using System.Runtime.Remoting.Channels;
    using System.Runtime.Remoting.Channels.Tcp;
    using System.Runtime.Serialization.Formatters;

    using Microsoft.Win32;
    using AlteTra.MutualisationAgent;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Proxy;
    using Valdera.Kernel.Util;

    /// <summary>
    /// All members are static and share _tsc, so this type keeps at most one server channel per
    /// process. The internal constructor does nothing.
    /// </summary>
    public class MutualisationRemote
    {
        #region Constantes

        /// <summary>
        /// Chemin de registre pour recupérer le port de communication
        /// </summary>
        public const string RegPortEcoute = @"Software\Microsoft\Windows\CurrentVersion\App Paths\AlteTra.Desktop.exe\Port";
        
        /// <summary>
        /// This is the fallback when the registry has no value. It is mutable and read at call
        /// time, so changing it affects later calls to GetDefaultPort and to the three-argument
        /// CreateClientAgent.
        /// </summary>
        public static int Port = 8200;

        /// <summary>
        /// Clé dans App.config qui stocke l'adresse de la machine hôte de la classe.
        /// </summary>
        private const string Key_IP_LocalHost = "IP.LocalHost";

        /// <summary>
        /// Clé dans App.config qui stocke le port de la classe.
        /// </summary>
        private const string Key_COM_Port = "DS.COM.Port";

        #endregion

        #region Variables privées

        /// <summary>
        /// execution de trace dans la classe ?
        /// </summary>
        private static bool _doLog = false;

        /// <summary>
        /// Canal de communication du serveur de l'agent-métier.
        /// </summary>
        private static TcpServerChannel _tsc;

        /// <summary>
        /// filtre multicast de découverte du serveur pour les clients
        /// </summary>
        public static string TSEFilter = "DeclarationsSociales";

        #endregion

        #region Constructeur

        /// <summary>
        /// Initialises a new instance of the MutualisationRemote class.
        /// </summary>
        internal MutualisationRemote()
        {
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Le port par défaut pour échanger avec les composants COM
        /// </summary>
        /// <returns>Le port de communication défini par la base de registre.</returns>
        public static int GetDefaultPort()
        {
            int defaultValue = Port;
            // Reads an integer under the local machine hive at RegPortEcoute and falls back to
            // Port, e.g. 8200 when the registry holds nothing.
            int port = UbiRegistry.GetIntValue(Registry.LocalMachine, RegPortEcoute, defaultValue);

            return port;
        }

        /// <summary>
        /// Démarre le canal de communication du core.
        /// </summary>
        /// <param name="configFileName">Nom du fichier de configuration pour accéder au COM port.</param>
        /// <param name="doLog">executer des traces ?</param>
        public static void RegisterServerChannel(string configFileName, bool doLog)
        {
            // The registry port is only a starting point: the overload below replaces it with the
            // config COM port when there is one. configFileName is passed on as the directory that
            // _getConfigName combines with the application name.
            int port = GetDefaultPort();

            RegisterServerChannel(port, configFileName, doLog);
        }

        /// <summary>
        /// Démarre le canal de communication du core avec un COM port spécifique (il faut que le service soit en mode console)
        /// </summary>
        /// <param name="port">le port de l'agent pour le multicast à spécifier</param>
        /// <param name="cheminDS">Chemin du répertoire d'installation du DS</param>
        /// <param name="doLog">executer des traces ?</param>
        public static void RegisterServerChannel(int port, string cheminDS, bool doLog)
        {
            // on charge le port défini en config de l'agent COM
            int COMport = GetPortCOM(cheminDS, doLog);
            // -1 is what GetPortCOM returns when the key is absent. A non-numeric value never gets
            // here, because Convert.ToInt32 throws inside GetPortCOM before any binding is tried.
            if (COMport != -1)
            {
                port = COMport;
            }

            bool registered = false;
            // Allows up to 10000 attempts. Starting at 8200, ports 8200 to 18199 are tried. If
            // every one fails, the loop ends with registered false and port equal to maxPort, and
            // the multicast block below still runs with that value.
            int maxPort = port + 10000;
            while (!registered && port < maxPort)
            {
                try
                {
                    // The channel is built only when _tsc is null. If the constructor throws
                    // because the port is busy, _tsc stays null and the next pass builds it on
                    // port + 1. Once _tsc exists, later calls reuse it whatever port they compute.
                    if (_tsc == null)
                    {
                        Hashtable ht = new Hashtable();
                        ht.Add("port", port);
                        ht.Add("name", port.ToString()); // pour éviter une exception lors de l'ouverture de plusieurs DS sur un même poste avec des ports différents
                        // The channel's properties hold no formatter property (Mono refuses them where .NET ignores them).
                        BinaryServerFormatterSinkProvider binaryProvider = new BinaryServerFormatterSinkProvider();
                        // Low restricts server-side deserialization to the basic remoting types.
                        binaryProvider.TypeFilterLevel = TypeFilterLevel.Low;
                        _tsc = new TcpServerChannel(ht, binaryProvider);
                    }

                    // The lookup uses the port-based name set above. Registering a channel whose
                    // name is already registered throws, so this check turns a repeated call into
                    // a no-op.
                    if (ChannelServices.GetChannel(_tsc.ChannelName) == null)
                    {
                        ChannelServices.RegisterChannel(_tsc, false);
                    }

                    registered = true;
                }
                catch
                {
                    // Every exception, not only a busy port, moves on to the next port.
                    UbiLog.Debug("Port déjà pris -> incrémentation...");
                    port++;
                }
            }

            // pour activer le client multicast qui etait dealclaré au lancement si fichier de config non trouvé en mode console
            try
            {
                // on paramètre le filtre du côté client (en mode console)
                SbfMulticastHelper.MulticastFilter = TSEFilter;
                // The static filter is assigned before the singleton is read and before
                // EnableTSEFilter is called on it.
                SbfMulticastHelper multicast = SbfMulticastHelper.Instance;
                multicast.EnableTSEFilter();

                if (doLog)
                {
                    UbiLog.Debug("RegisterServerChannel côté DS port trouvé = " + port);
                }

                string hostName = string.Empty;
                try
                {
                    // Any failure reading the setting is swallowed and leaves hostName empty. Null
                    // or empty keeps the helper's current MainHostName.
                    hostName = UbiConfiguration.GetStringValue(Key_IP_LocalHost, null);
                }
                catch
                {
                }

                if (!string.IsNullOrEmpty(hostName))
                {
                    multicast.MainHostName = hostName;
                }

                // This uses the static _doLog field, not the doLog parameter, so these lines
                // follow the field's value.
                if (_doLog)
                {
                    UbiLog.Debug("RegisterServerChannel HostName Fichier config = " + hostName);
                    UbiLog.Debug("RegisterServerChannel HostName final = " + multicast.MainHostName);
                }

                // The announced port is the one the probing loop stopped on, which can differ from
                // both the registry and config values.
                multicast.MainHostPort = port;
                // Started only after MainHostName and MainHostPort are set, so the background
                // thread sees the final values.
                multicast.InitBackgroundThread();
            }
            catch (Exception ex)
            {
                if (_doLog)
                {
                    UbiLog.Debug("SbfMulticastHelper exception :" + ex.Message);
                }

                // Multicast failures are wrapped and logged but not rethrown, so the caller
                // returns normally and the channel stays registered.
                UbiException ueex = new UbiException(ex, "SbfMulticastHelper - DS envoi port");
                UbiLog.Exception(ueex);
            }
        }

        /// <summary>
        /// Unregisters the server channel.
        /// </summary>
        public static void UnregisterServerChannel()
        {
            ChannelServices.UnregisterChannel(_tsc);
            // Clearing the field lets the next RegisterServerChannel build a fresh channel instead
            // of reusing this one.
            _tsc = null;
        }

        /// <summary>
        /// Create an instance of our object
        /// </summary>
        /// <param name="type">L'objet à creer</param>
        /// <param name="uri">Path du serveur et chanel</param>
        /// <param name="port">Port de conexion avec le serveur de MarshalByRefObject</param>
        /// <param name="doLog">execute les traces ?</param>
        /// <returns>Renvoi le MarshalByRefObject crée</returns>
        public static object CreateClientAgent(Type type, string uri, int port, bool doLog)
        {
            if (doLog)
            {
                UbiLog.Debug("RegisterServerChannel côté objet COM port reçu = " + port);
            }

            MarshalByRefObject agent = (MarshalByRefObject)Activator.GetObject(type, "tcp://localhost:" + port + "/" + uri);
            if (agent == null)
            {
                string msg = "cannot initialize agent";
                throw new ArgumentNullException(msg);
            }

            return agent;
        }

        /// <summary>
        /// Create an instance of our object
        /// </summary>
        /// <param name="type">L'objet à creer</param>
        /// <param name="uri">Path du serveur et chanel</param>
        /// <param name="doLog">execute les traces ?</param>
        /// <returns>Renvoi le MarshalByRefObject crée</returns>
        public static object CreateClientAgent(Type type, string uri, bool doLog)
        {
            // Uses the same registry lookup as GetDefaultPort, but not the config COM port or the
            // probing. It reaches the server only if the server bound this exact port.
            int port = UbiRegistry.GetIntValue(Registry.LocalMachine, RegPortEcoute, Port);
            return CreateClientAgent(type, uri, port, doLog);
        }

        private static string _getConfigName(string cheminDS)
        {
            // OpenExeConfiguration treats the result as an executable path and reads the .config
            // file beside it.
            return System.IO.Path.Combine(cheminDS, MutualisationAgentHelper.NomApplication);
        }

        /// <summary>
        /// recupere le port défini en config
        /// </summary>
        /// <param name="cheminDS">Chemin du répertoire d'installation du DS</param>
        /// <param name="doLog">executer des traces ?</param>
        /// <returns>le port défini en config</returns>
        public static int GetPortCOM(string cheminDS, bool doLog)
        {
            int monPort = -1;

            Configuration config = ConfigurationManager.OpenExeConfiguration(_getConfigName(cheminDS));
            // A missing key leaves -1. A present value that is not numeric makes Convert.ToInt32
            // throw to the caller.
            if (config != null && config.AppSettings.Settings[Key_COM_Port] != null)
            {
                monPort = Convert.ToInt32(config.AppSettings.Settings[Key_COM_Port].Value);
            }

            if (doLog)
            {
                UbiLog.Debug("RegisterServerChannel port fixé par config = " + monPort);
            }

            return monPort;
        }

        /// <summary>
        /// recupere le host name défini en config
        /// </summary>
        /// <param name="cheminDS">Chemin du répertoire d'installation du DS</param>
        /// <param name="doLog">executer des traces ?</param>
        /// <returns>le host name défini en config</returns>
        public static string GetHostNameCOM(string cheminDS, bool doLog)
        {
            string monHostName = null;

            Configuration config = ConfigurationManager.OpenExeConfiguration(_getConfigName(cheminDS));
            // Reads the same file as GetPortCOM and returns null when the key is absent.
            if (config != null && config.AppSettings.Settings[Key_IP_LocalHost] != null)
            {
                monHostName = config.AppSettings.Settings[Key_IP_LocalHost].Value;
            }

            if (doLog)
            {
                UbiLog.Debug("RegisterServerChannel hostname par config = " + monHostName);
            }

            return monHostName;
        }
        #endregion
    }
}
