/*
 * Keeps track of the payroll main manager and the Orchestra main manager that the desktop is
 * currently working with. It routes each folder and Orchestra administration call through one of
 * two paths: a remote path, taken when UseProxies is true, which goes through the
 * PaieOrchestraRelay singleton after pointing it at the configured proxy server, or a local path
 * that calls AdministrationDossiers or InitialisationDossier. UseProxies and TypeSGBD are read
 * from configuration once and then cached. Switching the current payroll manager closes the
 * previous session, installs the new manager, opens its proxy session, and then aligns its DSN
 * version and master data. Most calls return at once when PaieSettings.PourNPE is set.
 */
using System;
using Valdera.Kernel.Core;
using AlteTra.Orchestra.Velnefen.Main;
using Sage.Common.Tools.Configuration;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Velnefen.Administration;
using AlteTra.Velnefen.Main;
using AlteTra.Orchestra.Model.Main;
using System.Security;
using System.Runtime.InteropServices;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model.DeclarationDSN;
using System.Net.Sockets;
using Valdera.Proxy.Main;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Main;
using AlteTra.HelperSystem.Model;
using static AlteTra.CalculsDADSU.CalculsDadsuServices;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Remoting;
using AlteTra.Desktop.Forms.Orchestra.Tools;
using AlteTra.Model.Dossier;
using AlteTra.Desktop.COM;
using AlteTra.Model.LienPaieExterne;
using System.Diagnostics;
using AlteTra.Desktop.Forms.Tools.Helpers;

namespace AlteTra.Desktop.Main
{
    internal static class PaieDesktopManager
    {
        /// <summary>
        /// The binding objects (039) work on the current company when given no other.
        /// </summary>
        static PaieDesktopManager()
        {
            // The lambda reads CurrentPaieMainManager at each call, not here. Binding objects
            // therefore see whichever manager is current on the calling thread at the moment they
            // ask.
            AlteTra.Report.BindingObjects.PaieDataBindingManager.MainManagerCourant = () => CurrentPaieMainManager;
        }

        /// <summary>
        /// ThreadStatic gives each thread its own slot. A thread that never called
        /// SetCurrentPaieMainManager reads null, even while another thread has a manager set.
        /// </summary>
        [ThreadStatic]
        private static IPaieMainManager _currentPaieMainManager;

        /// <summary>
        /// Only used by GetNomEtAdresseServeur, to show a server name next to its address.
        /// </summary>
        public static string NomServeur;

        /// <summary>
        /// Turns PaieLogConnexion on or off; when false, every connection trace is dropped.
        /// </summary>
        public static bool DoLog;

        /// <summary>
        /// Null means the configuration has not been read yet; the UseProxies getter fills it in on
        /// first use.
        /// </summary>
        private static bool? _useProxies;

        private static TypeSGBD? _typeSGBD;
         
        /// <summary>
        /// Unlike the payroll manager, this field is shared by all threads. The
        /// CurrentOrchestraMainManager getter fills it lazily from PaieOrchestraCacheContainer.
        /// </summary>
        private static IPaieOrchestraMainManager _currentOrchestraMainManager;

        /// <summary>
        /// Registers a remote session for this client id on the manager's service container. This
        /// only happens in proxy mode; a null manager is ignored.
        /// </summary>
        private static void _openProxySession(IPaieMainManager paieMainManager)
        {
            if (UseProxies && paieMainManager != null)
            {
                paieMainManager.ServiceContainer.GetService<ISbfRemoteSessionsManagerService>()
                                                .OpenMainManagerSession(SbfRelay.ClientId);
            }
        }

        /// <summary>
        /// Tears down whatever manager is current. In proxy mode it closes the remote session and
        /// disconnects the company base from the cache. In local mode it only invalidates the
        /// payroll cache, giving "Déconnexion" as the reason.
        /// </summary>
        private static void _closeCurrentProxySession()
        {
            if (CurrentPaieMainManager != null)
            {
                if (UseProxies)
                {
                    // The session is closed only if one is registered for this client id, so a
                    // manager that never opened one is left alone.
                    if (CurrentPaieMainManager.ServiceContainer.GetService<ISbfRemoteSessionsManagerService>()
                                              .HasMainManagerSession(SbfRelay.ClientId))
                    {
                        CurrentPaieMainManager.ServiceContainer.GetService<ISbfRemoteSessionsManagerService>()
                                              .CloseMainManagerSession(SbfRelay.ClientId);
                    }

                    // The base is taken from the concrete PaieMainManagerObject; without a base,
                    // the cache disconnect is skipped.
                    IBaseSociete baseSociete = (CurrentPaieMainManager as PaieMainManagerObject).PaieOrchestraBaseSociete;
                    if (baseSociete != null)
                    {
                        _closeCurrentPaieMainManager(baseSociete);
                    }
                }
                else
                {
                    CurrentPaieMainManager.InvalidePaieCache("Déconnexion");
                }
            }
            // Cleared in every case, including when nothing was current. The caller then installs
            // the next manager, or leaves none.
            CurrentPaieMainManager = null;
        }

        internal static IPaieMainManager CurrentPaieMainManager
        {
            get
            {
                return _currentPaieMainManager;
            }

            private set
            {
                _currentPaieMainManager = value;
            }
        }


        /// <summary>
        /// Returns true without checking anything when PourNPE is set. Otherwise the remote relay
        /// or the local administration decides, using the cached TypeSGBD.
        /// </summary>
        internal static bool VerifieInfosOrchestra(IBaseSociete baseSociete, string nomBase, string nomServeur)
        {
            if (PaieSettings.PourNPE)
            {
                return true;
            }

            if(HelperSystemConfig.IsDsOnline)
            {
                // Online mode qualifies the base name with its schema. For example, base Paie with
                // schema dbo becomes "[Paie].dbo".
                nomBase ="[" + nomBase + "]." + PaieSettings.SchemaName;
            }

            if (UseProxies)
            {
                PaieOrchestraRelay orchestraRelay = PaieOrchestraRelay.Instance;
                orchestraRelay.SetConnectionInfo(PaieOrchestraSettingsHelper.GetOrchestraProxyServerIP());
                return orchestraRelay.VerifieInfosOrchestra(baseSociete, nomBase, nomServeur, TypeSGBD);
            }

            return AdministrationDossiers.VerifieInfosOrchestra(baseSociete, nomBase, nomServeur, TypeSGBD);
        }

        /// <summary>
        /// Registers a folder in Orchestra and returns its id, or null under PourNPE. The local
        /// path passes the current Orchestra manager cast to its concrete type.
        /// </summary>
        internal static Guid? AjouteDossier(string nomDossier, string cheminDossier)
        {
            if (PaieSettings.PourNPE)
            {
                return null;
            }

            if (UseProxies)
            {
                PaieOrchestraRelay orchestraRelay = PaieOrchestraRelay.Instance;
                orchestraRelay.SetConnectionInfo(PaieOrchestraSettingsHelper.GetOrchestraProxyServerIP());
                return orchestraRelay.AjouteDossier(TypeSGBD, nomDossier, cheminDossier, PaieSettings.Marque);
            }

            return AdministrationDossiers.AjouteDossierDansOrchestra(CurrentOrchestraMainManager as PaieOrchestraMainManagerObject,
                                                                      nomDossier,
                                                                      cheminDossier,
                                                                      TypeSGBD,
                                                                      PaieSettings.Marque);
        }

        /// <summary>
        /// Normalises the payroll file name before asking for the declaration key. If the name
        /// already ends with the default suffix, or with the suffix followed by ".sdf", it is kept
        /// as is; otherwise the suffix is appended. With suffix "_p", "Dos" becomes "Dos_p" and
        /// "Dos_p.sdf" is unchanged. The server name comes from GetNomServeurDossier on the client
        /// path.
        /// </summary>
        internal static string GetKeyDeclaration(string cheminPaiePosteClient,
                                                 string fichierPaie)
        {
            string nomFichier = null;
            if (fichierPaie.EndsWith(ClientSettings.Instance.SuffixeDefaut + ".sdf") ||
                fichierPaie.EndsWith(ClientSettings.Instance.SuffixeDefaut))
            {
                nomFichier = fichierPaie;
            }
            else
            {
                nomFichier = fichierPaie + ClientSettings.Instance.SuffixeDefaut;
            }

            return PaieSqlServerCompactDialect.GetKeyDeclarationInfosPosteServeur(
                              GetNomServeurDossier(cheminPaiePosteClient)            , 
                              nomFichier);
        }
                                                       
        internal static string GetNomServeurDossier(string cheminDossier)
        {
            if (PaieSettings.PourNPE)
            {
                return null;
            }

            if (UseProxies)
            {
                PaieOrchestraRelay orchestraRelay = PaieOrchestraRelay.Instance;
                orchestraRelay.SetConnectionInfo(PaieOrchestraSettingsHelper.GetOrchestraProxyServerIP());
                return orchestraRelay.GetNomServeurDossier(TypeSGBD, cheminDossier);
            }

            return InitialisationDossier.GetNomServeurDossier(TypeSGBD, cheminDossier);
        }

        /// <summary>
        /// Returns the payroll folder id for a folder name and path. statut starts as NonCharge and
        /// is only changed by a real connection attempt, so the shortcuts below leave it that way.
        /// </summary>
        internal static Guid TryConnectDossier(string nomDossier, string cheminDossier, out StatutConnexion statut)
        {
            PaieLogConnexion(string.Format("Demande cnx nom dossier reel = {0}, chemin dossier reel = {1}", nomDossier, cheminDossier));

            statut = StatutConnexion.NonCharge;
            if (PaieSettings.PourNPE)
            {
                return Guid.Empty;
            }

            try
            {
                // Shortcut: if the current base already matches, the id is taken from the
                // synchronisation info and no new connection is made. Note that the path is
                // compared with the base's NomServeur and the name with its NomBase.
                if (CurrentOrchestraMainManager != null && CurrentPaieMainManager != null)
                {
                    IBaseSociete baseSociete = (CurrentPaieMainManager as PaieMainManagerObject).PaieOrchestraBaseSociete;
                    if (baseSociete != null 
                     && baseSociete.NomServeur == cheminDossier
                     && baseSociete.NomBase == nomDossier)
                    {
                        if(!HelperSystemConfig.IsDsOnline)
                        {
                            // Outside online mode, the schema must also match, ignoring case. A
                            // base opened under another schema is reconnected rather than reused.
                            if(string.Equals(PaieSettings.SchemaName, baseSociete.DbSchemaName, StringComparison.CurrentCultureIgnoreCase))
                            {
                                IInfosSynchronisation infosSynchronisation = CurrentPaieMainManager.LienPaieExterneManager.InfosSynchronisation;
                                // With no synchronisation info, control falls through to a full
                                // connection even though the base matched.
                                if (infosSynchronisation != null)
                                {
                                    return infosSynchronisation.IdDossierPaie;
                                }
                            }
                        }
                        else
                        {
                            IInfosSynchronisation infosSynchronisationSB = CurrentPaieMainManager.LienPaieExterneManager.InfosSynchronisation;
                            if (infosSynchronisationSB != null)
                            {
                                return infosSynchronisationSB.IdDossierPaie;
                            }
                        }
                    }
                }

                Guid result;
                string pwErreur;
                if (UseProxies)
                {
                    PaieOrchestraRelay orchestraRelay = PaieOrchestraRelay.Instance;
                    orchestraRelay.SetConnectionInfo(PaieOrchestraSettingsHelper.GetOrchestraProxyServerIP());
                    result = orchestraRelay.TryConnectDossier(TypeSGBD, nomDossier, cheminDossier, PaieSettings.SchemaName, out statut, out pwErreur);
                }
                else
                {
                    result = AdministrationDossiers.TryConnectDossier(TypeSGBD, nomDossier, cheminDossier, PaieSettings.SchemaName, out statut, out pwErreur);
                }
                // An expired password on DSSQLSERVER overrides the relay's result. The user sees
                // the password error text, and GuidErreur is returned.
                if (TypeSGBD == TypeSGBD.DSSQLSERVER && statut == StatutConnexion.PasswordEchu)
                  {
                    PaieLogConnexion(string.Format("TryConnectDossier, pb changement de mot de passe ={0}", pwErreur));
                      PaieMessageBoxHelper.PaieMessageBoxErreur(null, "Impossible de se connecter au dossier.\r\n\r\nVotre dossier de paie et de DS ne concernent pas la même société." + "\r\n\r\n" + pwErreur);

                      return TicketSynchroFiche.GuidErreur;
                  }

                return result;
            }
            catch (Exception ex)
            {
                PaieLogConnexion(string.Format("TryConnectDossier, e ={0}", ex.Message));
                UbiLog.Exception(new UbiException(ex, "TryConnectDossier"));
                PaieMessageBoxHelper.PaieMessageBoxErreur(null, "Impossible de se connecter au dossier.\r\n" + ex.Message);
            }
            return TicketSynchroFiche.GuidErreur;
        }

        /// <summary>
        /// Connects to Orchestra with the given declaration secret and key. The local path is a
        /// single call. The proxy path has two stages: first it sends the connection settings, then
        /// it connects. It returns false on failure, with messageErreur holding the text to show
        /// when one is available.
        /// </summary>
        internal static bool TryConnectOrchestra(SecureString declaration, string keyDeclaration, out StatutConnexion statut, out string messageErreur)
        {
            PaieLogConnexion("TryConnectOrchestra 1");

            statut = StatutConnexion.NonCharge;
            messageErreur = null;
            if (PaieSettings.PourNPE)
            {
                return true;
            }

            if (UseProxies)
            {
                PaieLogConnexion("TryConnectOrchestra 2");
                PaieOrchestraRelay orchestraRelay = PaieOrchestraRelay.Instance;
                orchestraRelay.SetConnectionInfo(PaieOrchestraSettingsHelper.GetOrchestraProxyServerIP());

                // Stays IntPtr.Zero when the declaration is null or empty; in that case null bytes
                // are sent.
                IntPtr tmpSecureStringToGlobalAllocUnicode=IntPtr.Zero;
                try
                {
                    PaieLogConnexion("TryConnectOrchestra 3");
                    byte[] declarationBytes = null;
                    if (declaration != null && declaration.Length > 0)
                    {
                        // Two bytes per UTF-16 character, so a 3-character secret gives 6 bytes.
                        // Each character is read as an Int16 from the unmanaged copy and split in
                        // the machine's byte order.
                        declarationBytes = new byte[declaration.Length * 2];
                        tmpSecureStringToGlobalAllocUnicode = Marshal.SecureStringToGlobalAllocUnicode(declaration);
                        for (int i = 0; i < declaration.Length; i++)
                        {
                            byte[] dataChar = BitConverter.GetBytes( Marshal.ReadInt16(tmpSecureStringToGlobalAllocUnicode, i * 2));
                            declarationBytes[i * 2] = dataChar[0];
                            declarationBytes[i * 2 + 1] = dataChar[1];
                        }
                    }

                    // All connection settings travel together to the relay before any connection
                    // attempt, including the URL, login, secret bytes, key, NT authentication
                    // flag, query chunk size and DADSU year.
                    orchestraRelay.SetConnectionInfoOrchestra(TypeSGBD,
                                                              AdministrationDossiers.GetUrl(),
                                                              AdministrationDossiers.GetLogin(),
                                                              declarationBytes,
                                                              keyDeclaration,
                                                              PaieOrchestraSettingsHelper.GetAuthentificationNT(),
                                                              SbfCacheConfigContainer.QueryChunkSize,
                                                              DADSUVersion.AnneeDADSU);


                }
         
                catch (Exception ex)
                {
                    PaieLogConnexion("SetConnexionInfo");
                    UbiLog.Exception(new UbiException(ex, "SetConnexionInfo"));
                    PaieMessageBoxHelper.PaieMessageBoxErreur(null, ex.Message);
                    return false;
                }
                finally{
                    // Zeroes and frees the unmanaged copy of the secret on both success and
                    // failure.
                    Marshal.ZeroFreeGlobalAllocUnicode(tmpSecureStringToGlobalAllocUnicode);

                }
                // Second stage: first the relay checks the connection, and only if that succeeds
                // is the cache connected.
                PaieLogConnexion("TryConnectOrchestra 5");
                try
                {
                    if (orchestraRelay.TryConnectOrchestra(TypeSGBD, out statut, out messageErreur))
                    {
                        PaieLogConnexion("TryConnectOrchestra 6");
                        try
                        {
                            orchestraRelay.Connect();
                            PaieLogConnexion("TryConnectOrchestra 7");
                        }
                        catch (Exception e)
                        {
                            PaieLogConnexion(string.Format("Connect cache Orchestra Exception {0}", e.Message));
                            UbiLog.Exception(new UbiException(e, "Connect cache Orchestra"));
                            // Builds messageErreur from the exception chain. With the message
                            // "relay can't connect" and two inner levels, only the two inner
                            // messages are kept. With two inner levels otherwise, all three
                            // messages are joined. With one inner level, the outer and inner
                            // messages are joined. With none, the outer message is used alone.
                            if (e.InnerException != null)
                            {
                                if (e.Message == "relay can't connect" && e.InnerException.InnerException != null)
                                {
                                    messageErreur = e.InnerException.Message + "\r\n" + e.InnerException.InnerException.Message;
                                }
                                else if (e.InnerException.InnerException != null)
                                {
                                    messageErreur = e.Message + " :" + "\r\n" + e.InnerException.Message + "\r\n" + e.InnerException.InnerException.Message;
                                }
                                else
                                {
                                    messageErreur = e.Message + " :" + "\r\n" + e.InnerException.Message;
                                }
                            }
                            else
                            {
                                messageErreur = e.Message;
                            }
                            return false;
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                 }
                catch(Exception e)
                {
                    PaieLogConnexion(string.Format("TryConnectOrchestra Exception {0}", e.Message));
                    UbiLog.Exception(new UbiException(e, "TryConnectOrchestra"));
                    return false;
                }
            }

            return AdministrationDossiers.TryConnectOrchestra(TypeSGBD, out statut, out messageErreur);

        }

        /// <summary>
        /// Both paths return a string, and a non-empty string is treated as one error. An empty
        /// container means creation succeeded.
        /// </summary>
        internal static UbiErrorContainer CreateOrchestra()
        {
            UbiErrorContainer errors = new UbiErrorContainer();

            string createResult = null;
            if (UseProxies)
            {
                PaieOrchestraRelay orchestraRelay = PaieOrchestraRelay.Instance;
                orchestraRelay.SetConnectionInfo(PaieOrchestraSettingsHelper.GetOrchestraProxyServerIP());
                createResult = orchestraRelay.CreateOrchestra(TypeSGBD);
            }
            else
            {
                createResult = AdministrationDossiers.CreateOrchestra(TypeSGBD);
            }

            if (!string.IsNullOrEmpty(createResult))
            {
                errors.AddError(createResult);
            }

            return errors;
        }

        /// <summary>
        /// Records an Orchestra location, either through the relay or locally, for the cached
        /// TypeSGBD.
        /// </summary>
        internal static void ReferenceOrchestra(string cheminOrchestra)
        {
            if (UseProxies)
            {
                PaieOrchestraRelay orchestraRelay = PaieOrchestraRelay.Instance;
                orchestraRelay.SetConnectionInfo(PaieOrchestraSettingsHelper.GetOrchestraProxyServerIP());
                orchestraRelay.ReferenceOrchestra(cheminOrchestra, TypeSGBD);
            }
            else
            {
                AdministrationDossiers.ReferenceOrchestra(cheminOrchestra, TypeSGBD);
            }
        }

        /// <summary>
        /// Reads the field rather than the property, so the check does not trigger the lazy load
        /// from the cache container. An already loaded manager means Orchestra can be launched
        /// without connecting.
        /// </summary>
        internal static bool CanLaunchOrchestra(PaieForm owner, SecureString declaration, string keyDeclaration)
        {
            PaieLogConnexion("CanLaunchOrchestra 1");
            if (_currentOrchestraMainManager != null)
            {
                return true;
            }

            PaieLogConnexion("CanLaunchOrchestra 2");
            StatutConnexion statut;
            string messageErreur;
            if (!TryConnectOrchestra(declaration, keyDeclaration, out statut, out messageErreur))
            {
                PaieLogConnexion("CanLaunchOrchestra 3");

                // NonTrouve leads to the Orchestra creation flow, whose result is returned. Any
                // other failure shows messageErreur and returns false.
                if (statut == StatutConnexion.NonTrouve)
                {
                    return PaieAppelsMainManagerHelper.Orchestra.DoCreationOrchestra(owner);
                }
                else
                {
                    PaieMessageBoxHelper.PaieMessageBoxErreur(null, "Impossible de démarrer Orchestra :\r\n" + messageErreur);
                    return false;
                }

            }
            PaieLogConnexion("CanLaunchOrchestra OK");
            return true;
        }

        /// <summary>
        /// Returns the proxy address alone when NomServeur is empty or equal to it. Otherwise it
        /// returns "name (address)"; with name SRV and address host1, the result is "SRV (host1)".
        /// </summary>
        public static string GetNomEtAdresseServeur()
        {
            string adresseServeur = PaieOrchestraSettingsHelper.GetOrchestraProxyServerIP();
            if (string.IsNullOrEmpty(NomServeur) || adresseServeur == NomServeur)
            {
                return adresseServeur;
            }
            else
            {
                return string.Format("{0} ({1})", NomServeur, adresseServeur);
            }
        }

        /// <summary>
        /// Local mode always passes. In proxy mode, the displayed version and the model DLL version
        /// are checked against the server, and any mismatch message is shown together with the
        /// server address.
        /// </summary>
        internal static bool VerifieVersionClientServeur()
        {
            if (UseProxies)
            {
                try
                {
                    PaieOrchestraRelay orchestraRelay = PaieOrchestraRelay.Instance;
                    orchestraRelay.SetConnectionInfo(PaieOrchestraSettingsHelper.GetOrchestraProxyServerIP());
                    string messageErreur;
                    if (orchestraRelay.VerifieVersionClientServeur(PaieVersion.CurrentVersionDSPourAffichage,
                                                                   PaieVersion.GetVersionDllAlteTraModel(),
                                                                   out messageErreur))
                    {
                        return true;
                    }
                    else
                    {
                        messageErreur = string.Format("{0}\r\n\r\nAdresse du serveur : {1}", messageErreur, GetNomEtAdresseServeur());
                        PaieMessageBoxHelper.PaieMessageBoxErreur(null, messageErreur);
                        return false;
                    }
                }
                catch (SocketException e)
                {
                    PaieLogConnexion("VerifieVersionClientServeur");
                    UbiLog.Exception(new UbiException(e, "VerifieVersionClientServeur"));
                    PaieMessageBoxHelper.PaieMessageBoxErreur(null, string.Format("Impossible de se connecter au serveur {0}, vérifiez que :\r\n\r\n- La partie serveur de Déclarations Sociales est bien installée sur ce serveur.\r\n\r\n- Le service \"DeclarationsSociales\" est bien démarré sur ce serveur.\r\n\r\n- Aucun pare-feu ou antivirus ne bloque l'exécutable \"DeclarationsSociales.Service.exe\" sur ce serveur.\r\n\r\n- Le port {1} est bien ouvert sur ce serveur.", GetNomEtAdresseServeur(), PaieOrchestraRemoteServiceRegistration.DefaultPort));
                    return false;
                }
                catch (Exception e)
                {
                    PaieLogConnexion("VerifieVersionClientServeur");
                    UbiLog.Exception(new UbiException(e, "VerifieVersionClientServeur"));
                    PaieMessageBoxHelper.PaieMessageBoxErreur(null, e.Message);
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// The log name carries the session id unless that id is 1: session 1 writes to "Cnx" and
        /// session 3 writes to "Cnx3". The id is also appended to every line.
        /// </summary>
        public static void PaieLogConnexion(string texte)
        {
            if (PaieDesktopManager.DoLog)
            {
                int sessionId = Process.GetCurrentProcess().SessionId;
                UbiLog.DataLog("Cnx" + (sessionId == 1 ? "" : sessionId.ToString()), texte + " >>> TSE Id =" + sessionId.ToString());
            }
        }

        /// <summary>
        /// Read once from "Orchestra.UseProxies", defaulting to false. Once the setter has run,
        /// configuration is no longer read.
        /// </summary>
        public static bool UseProxies
        {
            get
            {
                if (!_useProxies.HasValue)
                {
                    _useProxies = SctConfiguration.GetBooleanValue("Orchestra.UseProxies", false);
                }
                return _useProxies.Value;
            }
            set
            {
                _useProxies = value;
            }
        }

        /// <summary>
        /// Cached after the first read. "Paie.SQLSERVER" set to true gives SBFSQLSERVER. Otherwise
        /// the value is SBFSQLSERVER under PourNPE and DSSQLSERVER in all other cases. The setter
        /// overrides all of this.
        /// </summary>
        public static TypeSGBD TypeSGBD
        {
            get
            {
                if (!_typeSGBD.HasValue)
                {
                    if (SctConfiguration.GetBooleanValue("Paie.SQLSERVER", false))
                    {
                        _typeSGBD = TypeSGBD.SBFSQLSERVER;
                    }
                    else
                    {
                        _typeSGBD = PaieSettings.PourNPE ? TypeSGBD.SBFSQLSERVER : TypeSGBD.DSSQLSERVER;
                    }
                }
                return _typeSGBD.Value;
            }
            set
            {
                _typeSGBD = value;
            }
        }

     
        /// <summary>
        /// Loaded from PaieOrchestraCacheContainer on first access. If that container returns null,
        /// the load is tried again on each later access.
        /// </summary>
        internal static IPaieOrchestraMainManager CurrentOrchestraMainManager
        {
            get
            {
                if (_currentOrchestraMainManager == null)
                {
                    CurrentOrchestraMainManager = PaieOrchestraCacheContainer.MainManager;
                }
                return _currentOrchestraMainManager;
            }
            private set
            {
                _currentOrchestraMainManager = value;
            }
        }

        /// <summary>
        /// The null checks cover only the settings object, so a current Orchestra manager with an
        /// AdministrationManager must exist before this is read.
        /// </summary>
        internal static bool AutoriserArchivage
        {
            get
            {
                // A store whose settings were never saved has none, as the other readers allow: archiving stays off.
                return CurrentOrchestraMainManager.AdministrationManager.ParametrageOrchestra?.AutoriserArchivage ?? false;
            }
        }

        /// <summary>
        /// Aligns the company's desired DSN version with PaieSettings, then syncs master data
        /// between the folder and Orchestra. A null manager skips all of this.
        /// </summary>
        static private void _initialiseVersionDSNSouhaitee(IPaieMainManager mainManager)
        {
            if (mainManager != null)
            {
                UbiErrorContainer errors = new UbiErrorContainer();
                using (UbiTransactionScope transaction = new UbiTransactionScope(mainManager))
                {
                    // A requested version that differs from the stored one replaces it. With no
                    // version requested, the stored one is reset to Aucune unless it already is
                    // Aucune.
                    if (PaieSettings.VersionNormeDemandee != null && PaieSettings.VersionNormeDemandee != mainManager.DossierManager.Societe.VersionDSNSouhaitee)
                    {
                        mainManager.DossierManager.Societe.VersionDSNSouhaitee = PaieSettings.VersionNormeDemandee.Value;
                    }
                    else
                    {
                        if (PaieSettings.VersionNormeDemandee == null
                             && mainManager.DossierManager.Societe.VersionDSNSouhaitee != VersionDSN.Aucune)
                        {
                            mainManager.DossierManager.Societe.VersionDSNSouhaitee = VersionDSN.Aucune;
                        }
                    }

                    // The commit runs even when nothing changed, and errors are collected into the
                    // local container.
                    transaction.Commit(errors, true);
                }
                try
                {
                    UbiLog.Debug("_initialiseVersionDSNSouhaitee - mise a jour en cascade des nomenclatures - debut");
                    // The folder is refreshed from Orchestra first, and then Orchestra is updated
                    // from the folder. A failure is logged and swallowed, so the manager switch
                    // still completes.
                    MasterData.UpdateFolderResourceFromOrchestra(mainManager);
                    MasterData.UpdateOrchestraResourcesFromFolder(mainManager);
                    UbiLog.Debug("_initialiseVersionDSNSouhaitee - mise a jour en cascade des nomenclatures - fin");
                }
                catch (Exception e)
                {
                    UbiLog.Exception(e);
                }
            }
        }

        /// <summary>
        /// The order matters. Closing must run while the old manager is still current, because it
        /// reads CurrentPaieMainManager. Only then is the new one assigned and its session opened.
        /// Passing null just closes the old manager and leaves none current.
        /// </summary>
        internal static void SetCurrentPaieMainManager(IPaieMainManager paieMainManager)
        {
            _closeCurrentProxySession();

            CurrentPaieMainManager = paieMainManager;
            _openProxySession(paieMainManager);

            _initialiseVersionDSNSouhaitee(CurrentPaieMainManager);
         }

        /// <summary>
        /// Looks up the payroll manager by company id through the current Orchestra manager.
        /// </summary>
        internal static void SetCurrentPaieMainManager(Guid idSociete)
        {
            SetCurrentPaieMainManager(CurrentOrchestraMainManager.GetPaieMainManager(idSociete));
        }

        /// <summary>
        /// Looks up the base by code. If no base is found, the overload below does nothing and the
        /// current manager stays unchanged.
        /// </summary>
        internal static void SetCurrentPaieMainManager(string codeSociete, bool demanderMotPasse)
        {
            SetCurrentPaieMainManager(CurrentOrchestraMainManager.AdministrationManager.GetBaseSocieteBySK(codeSociete), demanderMotPasse);
        }

        /// <summary>
        /// Password entry happens before the switch. A null base leaves the current manager
        /// untouched.
        /// </summary>
        internal static void SetCurrentPaieMainManager(IBaseSociete baseSociete, bool demanderMotPasse)
        {
            if (baseSociete != null)
            {
                AdministrationHelper.SaisieMotPasse(baseSociete.NomServeur, baseSociete.NomBase, demanderMotPasse);
                SetCurrentPaieMainManager(baseSociete.PaieMainManager);
            }
        }

        /// <summary>
        /// Reached only from the proxy branch of _closeCurrentProxySession, after any remote
        /// session has been closed.
        /// </summary>
        private static void _closeCurrentPaieMainManager(IBaseSociete baseSociete)
        {
            CurrentOrchestraMainManager.AdministrationManager.DisconnectFromPaieCache(baseSociete);
        }

        /// <summary>
        /// Closes only when this base's manager is the current one; baseSociete itself must be
        /// non-null.
        /// </summary>
        internal static void CloseIfCurrentPaieMainManager(IBaseSociete baseSociete)
        {
            if (baseSociete.Helper.EqualsPaieMainManager(CurrentPaieMainManager))
            {
                _closeCurrentProxySession();
            }
        }

        /// <summary>
        /// Lets callers close the current manager and clear it without installing another.
        /// </summary>
        internal static void CloseProxySession()
        {
            _closeCurrentProxySession();
        }


    }

}
