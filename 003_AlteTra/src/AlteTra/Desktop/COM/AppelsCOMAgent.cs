/*
 * Exposes a remoting endpoint that another process calls to drive payroll declaration work here.
 * `Register` publishes one shared instance, and each call goes through it. `TicketSynchronisation`
 * first loads the caller's options, credentials and connection settings into static state shared
 * by `PaieSettings`, `PaieDesktopManager` and `AdministrationDossiers`. Every call then looks up,
 * through `AppelsCOMHelper`, the `AppelsCOMThread` registered for the synchro id and declaration
 * type, and hands the request to it. A ticket call should come before date or generation calls,
 * because it is what configures the connection they rely on.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Remoting;
using System.Security;
using System.Text;
using Sage.Common.Tools.Base;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;
using AlteTra.HelperSystem.Model;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using AlteTra.MutualisationAgent;
using AlteTra.MutualisationProtocol;
using AlteTra.Orchestra.Velnefen.Administration;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Core;

namespace AlteTra.Desktop.COM
{
    /// <summary>
    /// Derives from MarshalByRefObject, so remote callers get a proxy and their calls run on this
    /// instance inside this process.
    /// </summary>
    public class AppelsCOMAgent : MarshalByRefObject, IMutualisationAgent
    {
        #region Register

        /// <summary>
        /// Must run before any remote client connects. Singleton mode makes every client share one
        /// instance at the URI from `MutualisationAgentHelper.GetUri`. The debug log records that
        /// URI and the session id of the current process.
        /// </summary>
        public static void Register()
        {
            if (PaieDesktopManager.DoLog)
                UbiLog.Debug($"RegisterServerChanel : {MutualisationAgentHelper.GetUri()} >>>TSE Id = {Process.GetCurrentProcess().SessionId}");

            // Register as Server for CAO object
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(AppelsCOMAgent), MutualisationAgentHelper.GetUri(), WellKnownObjectMode.Singleton);
        }

        #endregion

        /// <summary>
        /// A remote call that returns without an exception shows that the channel and the singleton
        /// both answer.
        /// </summary>
        public void TestAlive()
        {
            // Rien à faire c'est juste pour tester que notre objet est vivant
        }

        /// <summary>
        /// Sets the database type, URL, credentials and schema that `AdministrationDossiers` and
        /// `PaieSettings` use afterwards. `SchemaName` has to be resolved before
        /// `SetAppSettingsInfo`, because its current value is passed along there.
        /// </summary>
        private void _setAppSettingsInfo(string serveur, string login, SecureString declaration, string keyDeclaration, bool SSPI, string nomBaseOrchestra = null)
        {
            #region DS ONline

            string url = null;
            // In DS online mode the company's schema is read from the Orchestra base named by
            // `nomBaseOrchestra` on `serveur`, signing in with `login` and the `declaration`
            // password.
            if (HelperSystemConfig.IsDsOnline)
            {
                var strConnectionString = $"Data Source={serveur};Initial Catalog={nomBaseOrchestra}";
                using (var connection = new SqlConnection(strConnectionString, new SqlCredential(login, declaration)))
                {
                    connection.Open();
                    // LIKE treats any % or _ in `PaieSettings.Company` as a wildcard. Only the
                    // first row read is used. If no row comes back, `SchemaName` keeps its
                    // previous value.
                    using (var command = new SqlCommand("select schemaName from [cbase].companies where name like @P0", connection))
                    {
                        var param = command.CreateParameter();
                        param.Value = PaieSettings.Company;
                        param.SqlDbType = SqlDbType.VarChar;
                        param.ParameterName = "@P0";
                        command.Parameters.Add(param);
                        using (var r = command.ExecuteReader())
                        {
                            if (r.Read())
                            {
                                // Example: a schemaName of abc gives the string [abc.ds].
                                PaieSettings.SchemaName = "[" + r.GetString(0) + ".ds]";
                            }

                        }
                    }
                }
            }

            #endregion

            // Si serveur est vide : mode CE recherche par chemin au lieu de URL...
            if (string.IsNullOrEmpty(serveur))
            {
                // With an empty server the URL stays null, and the storage is located by path
                // instead.
                PaieDesktopManager.TypeSGBD = TypeSGBD.Ce;
                PaieDesktopManager.PaieLogConnexion("Detection CE : serveur = " + serveur);
            }
            else
            {
                PaieDesktopManager.TypeSGBD = TypeSGBD.SQLServer;
                // The caller's base name replaces the configured one before the URL is built, so
                // the URL targets that base.
                if (HelperSystemConfig.IsDsOnline && !string.IsNullOrEmpty(nomBaseOrchestra))
                {
                    Velnefen.Main.ClientSettings.Instance.SetNomBaseOrchestra(nomBaseOrchestra);
                }
                // The catalog is the Orchestra base name followed by the default suffix, for
                // example base X with suffix _S gives X_S.
                url = AdministrationDossiers.GetSQLServer2005Url(serveur,
                                                                     Velnefen.Main.ClientSettings.Instance.NomBaseOrchestra + Velnefen.Main.ClientSettings.Instance.SuffixeDefaut);
                PaieDesktopManager.PaieLogConnexion("Detection SQL : serveur = " + serveur + ", url = " + url + ", schema = " + PaieSettings.SchemaName);
            }

            AdministrationDossiers.SetAppSettingsInfo(PaieDesktopManager.TypeSGBD, url, login, declaration, keyDeclaration,
                                                      SSPI, PaieSettings.SchemaName);
            // Runs after `SetAppSettingsInfo` so that it works from the schema and connection just
            // stored.
            PaieSettings.InitSpecificSettings(); // positionnement SchemaName
        }

        /// <summary>
        /// Returns the Guid produced by the folder's thread, or `TicketSynchroFiche.GuidErreur`
        /// when no thread is registered for `idSynchro` and `typeDeclaration`. `nomDossier` doubles
        /// as the Orchestra base name for the settings step.
        /// </summary>
        public Guid TicketSynchronisation(
            Guid idSynchro,
            string nomDossier,
            string cheminDossier,
            string serveur,
            string login,
            bool SSPI,
            string marque,
            string options,
            DateTime dateDerniereSynchro,
            DateTime dateAppel,
            TypeDeclaration_V2 typeDeclaration,
            byte[] idDsn,
            byte[] idDadsu
            )
        {
            // The options string also produces `pocPortailEcStatic`, which is forwarded to the
            // thread as its `optionsPortailEC`.
            PaieSettings.SetOptions(options, out var pocPortailEcStatic);

            var declaration = new SecureString();
            string keyDeclaration = null;
            // Without a server, the key comes from the folder path and name, and the password is
            // decoded from `idDadsu`. A null or empty `idDadsu` leaves `declaration` null. With a
            // server, `idDsn` is appended directly.
            if (string.IsNullOrEmpty(serveur))
            {
                keyDeclaration = PaieDesktopManager.GetKeyDeclaration(cheminDossier, nomDossier);
                if (idDadsu != null && idDadsu.Length > 0)
                {
                    var credentialDecoded = new SecureString();
                    credentialDecoded.AppendProtectedData(idDadsu);
                    declaration = AdministrationDossiers.GetDeclarationFromIdDs(credentialDecoded);
                }
                else
                {
                    declaration = null;
                }
            }
            else
            {
                declaration.AppendProtectedData(idDsn);
            }

            _setAppSettingsInfo(serveur, login, declaration, keyDeclaration, SSPI, nomDossier);

            PaieDesktopManager.PaieLogConnexion("Appel ticket " + nomDossier);
            // The thread must already be registered in `AppelsCOMHelper`. This method only looks
            // it up and never creates it.
            var thread = AppelsCOMHelper.GetThreadByIdDossierParDeclaration(idSynchro, typeDeclaration);
            if (thread != null)
                return thread.TicketSynchronisation(idSynchro, nomDossier, cheminDossier, serveur, login, SSPI, marque, dateDerniereSynchro, dateAppel, declaration, keyDeclaration, pocPortailEcStatic);
            else
            {
                PaieDesktopManager.PaieLogConnexion("Appel ticket - thread null");
                return TicketSynchroFiche.GuidErreur;
            }
        }

        public void ImporterFlux(Guid idSynchro, string cheminFlux) { }

        /// <summary>
        /// Returns DateTime.MinValue both when no thread is found and when the thread itself
        /// reports MinValue.
        /// </summary>
        public DateTime DerniereDateMetierEnvoyee(
            Guid idSynchro,
            TypeDeclaration_V2 typeDeclaration)
        {
            PaieDesktopManager.PaieLogConnexion("Appel date métier");
            var thread = AppelsCOMHelper.GetThreadByIdDossierParDeclaration(idSynchro, typeDeclaration);
            if (thread != null)
                return thread.GetDateMetier();
            else
            {
                PaieDesktopManager.PaieLogConnexion("Appel date métier - Thread null");
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// The three info objects are cast to `ApplicationInfo`, `PortalInfo` and `DeclarationInfo`
        /// before anything else. An object of another type throws at that point, and no global
        /// setting is changed.
        /// </summary>
        public void GenererDeclaration(
            Guid idSynchro,
            TypeDeclaration_V2 typeDeclaration,
            string marque,
            string fluxPopulation,
            string fileName,
            object welviRixDeclarationInfos, // type de données object pour ne pas avoir d'erreur dans le Workspace..
            object welviRixPortalInfos,
            object welviRixApplicationInfos)
        {
            UbiLog.Debug($"GenererDeclaration(DS):{idSynchro}/{typeDeclaration}/{marque}/{fluxPopulation}/{fileName}");
            PaieDesktopManager.PaieLogConnexion("Generation " + AppelsCOMHelper.GetNomDeclaration(typeDeclaration));

            var appli = (ApplicationInfo)welviRixApplicationInfos;
            var portail = (PortalInfo)welviRixPortalInfos;
            var declaration = (DeclarationInfo)welviRixDeclarationInfos;
            PaieDirectHelper.SetInfosAppliPaiePourDirect(appli, portail, declaration);

            UbiLog.Debug("Confidentialite - fluxConfidentialite : " + fluxPopulation);
            // Confidentiality is set from `fluxPopulation` before the thread displays the
            // declarations, so the display works with that filter.
            PaieConfidentialite.SetConfidentialite(fluxPopulation);

            var thread = AppelsCOMHelper.GetThreadByIdDossierParDeclaration(idSynchro, typeDeclaration);
            // When no thread is registered, nothing is displayed and only the start and end log
            // lines are written.
            if (thread != null)
                thread.AfficheDeclarations(fluxPopulation, fileName, marque, typeDeclaration);

            PaieDesktopManager.PaieLogConnexion("Generation " + AppelsCOMHelper.GetNomDeclaration(typeDeclaration) + " - Fin");
        }
        #region Api DroitPersonnalisé 
        /// <summary>
        /// Retourne l'annee la plus récente des exercices des Dadsu générés ou par défaut l'année précédente.
        /// </summary>
        /// <returns></returns>
        public int GetAnneeDADSUMax()
        {
            return AlteTra.CalculsDADSU.Main.DADSUVersion.GetAnneeDADSUMax();
        }
        #endregion
    }
}
