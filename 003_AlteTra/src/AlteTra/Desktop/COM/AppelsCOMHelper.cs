/*
 * Starts the application from COM command-line arguments. It reads the server, proxy, brand and
 * product settings, the folder id and the declaration type from those arguments, then finds or
 * starts one UI thread for that folder and declaration type and waits for it to end. A static
 * dictionary, locked on itself, records the live threads. GetThreadByIdDossierParDeclaration
 * reuses an exact match, or for DSN types another DSN thread of the same folder, and refuses when
 * the folder is open under a different declaration type. RemoveThreadByIdDossier and
 * ChangeIdDossierOfThread keep the dictionary in step when a thread ends or its folder gets a new
 * id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Desktop.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;
using AlteTra.MutualisationProtocol;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using AlteTra.MutualisationAgent;
using System.Linq;
using Sage.Common.Tools.Threading;
using Sage.Common.Tools;
using AlteTra.HelperSystem.Model;

namespace AlteTra.Desktop.COM
{
    internal static class AppelsCOMHelper
    {
        internal static void DemarreAppli(string[] args)
        {
            // An empty argument list means there is nothing to launch.
            if (args.Length == 0) return;

            string ipServeurProxys = "";
            ipServeurProxys = MutualisationAgentHelper.GetIPServeur(args);

            if (PaieDesktopManager.DoLog)
            {
                UbiLog.Debug("Lancement de l'appli via Com:");
                UbiLog.Debug("Paramètre de lancement:");
                if (args != null)
                {
                    foreach (var item in args)
                    {
                        UbiLog.Debug("arg:" + item);
                    }
                }
            }

            PaieDesktopManager.NomServeur = MutualisationAgentHelper.GetNomServeur(args);
            // Proxy mode is chosen only when the arguments carry a proxy IP or
            // HelperSystemConfig.IsDsOnline is true, and no MonoPoste.txt exists in the
            // application base directory. That file forces non-proxy mode, and every other case
            // leaves UseProxies false.
            if (!string.IsNullOrEmpty(ipServeurProxys) || HelperSystemConfig.IsDsOnline)
            {
                if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\MonoPoste.txt"))
                {
                    UbiLog.Debug("Force proxy mode...");
                    SbfCacheConfigContainer.DataAccessLayer = UbiBaseObject.LayerEnum.proxy;
                    // When only IsDsOnline applies, the data layer still switches to proxy, but
                    // the Orchestra proxy IP setting keeps its current value.
                    if (!string.IsNullOrEmpty(ipServeurProxys))
                        PaieOrchestraSettingsHelper.SetOrchestraProxyServerIP(ipServeurProxys);
                    PaieDesktopManager.UseProxies = true;
                }
                else
                    PaieDesktopManager.UseProxies = false;
            }
            else
                PaieDesktopManager.UseProxies = false;
            // This is logged even when no IP was given, which shows as an empty value.
            PaieDesktopManager.PaieLogConnexion("Proxies IP = " + ipServeurProxys);
            var idDossier = MutualisationAgentHelper.GetIdDossierFromArgs(args);
            // Without a folder id, the launch ends here after the server and proxy settings are
            // applied; brand and product options are not set and no thread is started.
            if (!idDossier.HasValue)
            {
                return;
            }
            var marque = MutualisationAgentHelper.GetMarqueFromArgs(args);
            if (!string.IsNullOrEmpty(marque))
                PaieSettings.SetMarque(marque);
            var typeDeclaration = MutualisationAgentHelper.GetTypeDeclarationFromArgs(args);
            // When the arguments request a per-user Orchestra, the user settings folder is used as
            // the Orchestra server name.
            if (MutualisationAgentHelper.GetOrchestraPerUserFromArgs(args))
                ClientSettings.Instance.SetNomServeurOrchestra(PaieOutils.GetUserSettingsFolder());
            PaieSettings.SetMarqueOptions(MutualisationAgentHelper.GetProduitFromArgs(args));
            PaieSettings.SetVersionOptions(MutualisationAgentHelper.GetVersionFromArgs(args));
            // A null result means the folder is already open under another declaration type and
            // the user has been told so; nothing is joined. Otherwise Join blocks until that UI
            // thread ends, which keeps this call, and so the launch, alive while the window is
            // open.
            var appelsCOMThread = GetThreadByIdDossierParDeclaration(idDossier.Value, typeDeclaration);
            if (appelsCOMThread != null)
                appelsCOMThread.Thread.Join();
        }

        /// <summary>
        /// Matching ignores case, so "ciel" gives Ciel. "SAGE", null or any other string gives
        /// Sage.
        /// </summary>
        internal static TypeMarque GetMarque(string marque)
        {
            if (marque != null)
                switch (marque.ToUpperInvariant())
                {
                    case "CIEL":
                        return TypeMarque.Ciel;
                    case "SAGE":
                        return TypeMarque.Sage;
                }
            return TypeMarque.Sage;
        }

        /// <summary>
        /// When avecControles is set and TryConnectDossier returns Guid.Empty, the result is null
        /// and statut is what that call set. Otherwise the first company base that passes
        /// VerifieInfosOrchestra supplies the manager, with changerId false. When none matches, the
        /// folder is added; if its new base can be read, changerId becomes true to tell the caller
        /// the folder now has a new id. Any other outcome returns null.
        /// </summary>
        internal static IPaieMainManager GetPaieMainManager(Guid idSynchroDemande, string nomDossierReel, string cheminDossierReel, bool avecControles, out bool changerId, out StatutConnexion statut)
        {
            PaieDesktopManager.PaieLogConnexion("nom dossier reel = " + nomDossierReel + ", chemin dossier reel = " + cheminDossierReel);
            changerId = false;
            statut = StatutConnexion.valide;

            {
                // With avecControles false, TryConnectDossier is not called and statut stays
                // valide.
                if (avecControles && PaieDesktopManager.TryConnectDossier(nomDossierReel, cheminDossierReel, out statut) == Guid.Empty)
                {
                    PaieDesktopManager.PaieLogConnexion("Dossier non trouvé");
                    return null;
                }
                foreach (var item in PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.GetAllBasesSociete())
                {
                    if (PaieDesktopManager.VerifieInfosOrchestra(item, nomDossierReel, cheminDossierReel))
                    {
                        PaieDesktopManager.PaieLogConnexion("Dossier dans Orchestra");
                        return item.PaieMainManager;
                    }
                }

                PaieDesktopManager.PaieLogConnexion("Dossier à créer dans Orchesta");
                var id = PaieDesktopManager.AjouteDossier(nomDossierReel, cheminDossierReel);
                if (id.HasValue)
                {
                    var baseSoc = PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.GetBaseSociete(id.Value);
                    if (baseSoc != null)
                    {
                        PaieDesktopManager.PaieLogConnexion("Changement d'ID Dossier");
                        changerId = true;
                        return baseSoc.PaieMainManager;
                    }
                }
                PaieDesktopManager.PaieLogConnexion("Erreur en recherche dossier");
                return null;
            }
        }

        internal static PaieDesktopCOM InitialiseMutex(string[] args)
        {
            // A PaieDesktopCOM is created only when PaieSettings.AppelCOM is set; otherwise the
            // caller gets null.
            if (PaieSettings.AppelCOM)
            {
                return new PaieDesktopCOM();
            }
            return null;
        }

        internal static bool EstAppelCOM(string[] args)
        {
            // This is true when the first argument contains "COM:" anywhere in it. An empty array
            // gives false without indexing, because && short-circuits.
            return args.Length != 0 && args[0].Contains("COM:");
        }
        /// <summary>
        /// Registry of live COM UI threads keyed by folder id and declaration type. Every access in
        /// this class locks on the dictionary object itself.
        /// </summary>
        static readonly Dictionary<KeyThread, AppelsCOMThread> _threadsByIdDossierTypeDeclaration =
                new Dictionary<KeyThread, AppelsCOMThread>();

        /// <summary>
        /// The key compares both fields, so the same folder under two declaration types gives two
        /// distinct entries.
        /// </summary>
        private struct KeyThread : IEquatable<KeyThread>
        {
            public readonly Guid IdDossier;
            public readonly TypeDeclaration_V2 TypeDeclaration;

            /// <summary>
            /// liste des éléments attendus dans le constructeur
            /// </summary>
            /// <param name="idDossier">Guid : valeur attendue</param>
            /// <param name="typeDeclaration">TypeDeclaration_V2 : valeur attendue</param>
            public KeyThread(Guid idDossier, TypeDeclaration_V2 typeDeclaration)
            {
                IdDossier = idDossier;
                TypeDeclaration = typeDeclaration;
            }
            public bool Equals(KeyThread other)
            {
                return IdDossier == other.IdDossier && TypeDeclaration == other.TypeDeclaration;
            }
        }

        /// <summary>
        /// Builds the label used in the "close first" message. A type not listed here returns null,
        /// which appears as nothing when concatenated into that message.
        /// </summary>
        public static string GetNomDeclaration(TypeDeclaration_V2 typeDeclaration)
        {
            string typeDeclar = null;
            if (typeDeclaration == TypeDeclaration_V2.DSIJ_SIRET)
                typeDeclar = "DSIJ";
            else if (typeDeclaration == TypeDeclaration_V2.DADSU)
                typeDeclar = "DADSU";
            else if (typeDeclaration == TypeDeclaration_V2.AED)
                typeDeclar = "AED";
            else if (typeDeclaration == TypeDeclaration_V2.CICE)
                typeDeclar = "CICE";
            else if (typeDeclaration == TypeDeclaration_V2.DSN)
                typeDeclar = "DSN";
            else if (typeDeclaration == TypeDeclaration_V2.DSN_MENSUELLE)
                typeDeclar = "DSN Mensuelles";
            else if (typeDeclaration == TypeDeclaration_V2.DSN_PASRAU)
                typeDeclar = "DSN PASRAU";
            else if (typeDeclaration == TypeDeclaration_V2.DSN_ARRETTRAIL)
                typeDeclar = "DSN Arrêts de travail";
            else if (typeDeclaration == TypeDeclaration_V2.DSN_VARIABLE)
                typeDeclar = "DSN Amorçage des données variables";
            else if (typeDeclaration == TypeDeclaration_V2.DSN_FIN_CONTRAT)
                typeDeclar = "DSN Ruptures de contrat";
            else if (typeDeclaration == TypeDeclaration_V2.DSN_CHOMAGE_PROV)
                typeDeclar = "DSN Chômages";
            else if (typeDeclaration == TypeDeclaration_V2.DTS_MSA)
                typeDeclar = "DTS MSA";
            return typeDeclar;
        }

        /// <summary>
        /// These are the DSN types whose threads may be shared within one folder; DSN_PASRAU and
        /// DTS_MSA are not among them. A new list is built on each call.
        /// </summary>
        static List<TypeDeclaration_V2> _typesDeclarationsDSN()
        {
            return new List<TypeDeclaration_V2>
            {
                TypeDeclaration_V2.DSN_ARRETTRAIL,
                TypeDeclaration_V2.DSN_CHOMAGE_PROV,
                TypeDeclaration_V2.DSN_MENSUELLE,
                TypeDeclaration_V2.DSN_FIN_CONTRAT,
                TypeDeclaration_V2.DSN_VARIABLE,
                TypeDeclaration_V2.DSN
            };
        }

        /// <summary>
        /// For example, DSN_MENSUELLE gives true, while DSN_PASRAU and DTS_MSA give false.
        /// </summary>
        public static bool EstDeclarationDSN(TypeDeclaration_V2 typeDeclaration)
        {
            var dsn = _typesDeclarationsDSN();
            foreach (var cur in dsn)
            {
                if (typeDeclaration == cur)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The requested type itself is skipped because the caller has already looked it up. The
        /// search follows the list order and stops at the first DSN thread registered for the
        /// folder. TryGetValue resets threadDSN on each miss, so the result is null when nothing
        /// matches.
        /// </summary>
        private static void _chercheThreadByIdDossierPourDSN(Guid idDossier, TypeDeclaration_V2 typeDeclaration, out AppelsCOMThread threadDSN)
        {
            threadDSN = null;
            var dsn = _typesDeclarationsDSN();
            foreach (var cur in dsn)
            {
                if ((cur != typeDeclaration) &&
                    _threadsByIdDossierTypeDeclaration.TryGetValue(new KeyThread(idDossier, cur), out threadDSN))
                {
                    return;
                }
            }
        }

        internal static AppelsCOMThread GetThreadByIdDossierParDeclaration(Guid idDossier, TypeDeclaration_V2 typeDeclaration)
        {
            // The whole lookup-or-create sequence runs under the lock, so two callers cannot start
            // two threads for the same key.
            lock (_threadsByIdDossierTypeDeclaration)
            {
                AppelsCOMThread result;
                _threadsByIdDossierTypeDeclaration.TryGetValue(new KeyThread(idDossier, typeDeclaration), out result);
                if (result != null)
                {
                    PaieDesktopManager.PaieLogConnexion("Thread trouvée");
                    return result;
                }
                // A sibling DSN thread is reused as is, and no entry is added for the new type.
                // For example, a folder open for DSN_MENSUELLE serves a DSN_ARRETTRAIL request
                // through the DSN_MENSUELLE thread.
                if (EstDeclarationDSN(typeDeclaration))
                {
                    _chercheThreadByIdDossierPourDSN(idDossier, typeDeclaration, out result);
                    if (result != null)
                    {
                        PaieDesktopManager.PaieLogConnexion("Thread DSN switchée");
                        return result;
                    }
                }
                // A thread for this folder under any other type that was not reused above blocks
                // the request. The warning is shown through that existing thread, and null is
                // returned.
                var otherIdThread = _existsIdDossierInOtherThreads(idDossier, typeDeclaration);
                if (otherIdThread != null)
                {
                    _threadsByIdDossierTypeDeclaration[otherIdThread.Value].MessageBox(
                        "Vous devez d'abord fermer la fenêtre des " + GetNomDeclaration(otherIdThread.Value.TypeDeclaration) +
                        " avant d'accéder aux " + GetNomDeclaration(typeDeclaration) + "."
                        , "ATTENTION",
                        MessageBoxButtons.OK);

                    return null;
                }
                // The thread is created only after every reuse and conflict check has failed.
                result = new AppelsCOMThread(idDossier, typeDeclaration);
                result.Start();
                // This waits actively until the new thread's form is shown, or until the thread
                // stops, before the thread is registered.
                while (result.WaitFormShowing() && result.IsAlive)
                {
                }
                // Add would throw on a duplicate key, but the exact lookup above, made under the
                // same lock, found none.
                _threadsByIdDossierTypeDeclaration.Add(new KeyThread(idDossier, typeDeclaration), result);
                PaieDesktopManager.PaieLogConnexion("Nouvelle thread");
                return result;
            }
        }

        internal static void RemoveThreadByIdDossier(Guid idDossier, TypeDeclaration_V2 typeDeclaration)
        {
            lock (_threadsByIdDossierTypeDeclaration)
            {
                // Removing a key that is not present changes nothing.
                _threadsByIdDossierTypeDeclaration.Remove(new KeyThread(idDossier, typeDeclaration));
            }
        }

        internal static void ChangeIdDossierOfThread(Guid oldId, Guid newId, TypeDeclaration_V2 typeDeclaration)
        {
            PaieDesktopManager.PaieLogConnexion("Changement idThread");
            AppelsCOMThread valeur;
            //Ne peut pas changer si la thread n'a pas été encore créée
            lock (_threadsByIdDossierTypeDeclaration)
            {
                // If no thread is registered under oldId for this type, nothing changes.
                _threadsByIdDossierTypeDeclaration.TryGetValue(new KeyThread(oldId, typeDeclaration), out valeur);
                if (valeur != null)
                {
                    _threadsByIdDossierTypeDeclaration.Remove(new KeyThread(oldId, typeDeclaration));
                    // The same thread object is moved to the new key. Add throws if newId already
                    // has a thread for this type.
                    _threadsByIdDossierTypeDeclaration.Add(new KeyThread(newId, typeDeclaration), valeur);
                }
            }
        }

        private static KeyThread? _existsIdDossierInOtherThreads(Guid idDossier, TypeDeclaration_V2 typeDeclaration)
        {
            // These three TicketSynchroFiche ids never count as a conflict, so threads of
            // different types can coexist for them.
            if (idDossier == TicketSynchroFiche.GuidInitialisation
                || idDossier == TicketSynchroFiche.GuidReferencement
                || idDossier == TicketSynchroFiche.GuidErreur)
            {
                return null;
            }
            // Taking the lock again is allowed when this is called from
            // GetThreadByIdDossierParDeclaration, because C# locks are reentrant for the same
            // thread.
            lock (_threadsByIdDossierTypeDeclaration)
            {
                foreach (var cur in _threadsByIdDossierTypeDeclaration.Keys)
                {
                    // The first key found for the same folder with a different type is returned.
                    // When several keys match, the dictionary's enumeration order decides which
                    // one.
                    if ((cur.IdDossier == idDossier) &&
                    (cur.TypeDeclaration != typeDeclaration))
                    {
                        return cur;
                    }
                }
                return null;
            }
        }
    }
}
