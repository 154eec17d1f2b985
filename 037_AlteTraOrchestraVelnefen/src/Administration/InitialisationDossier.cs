/*
 * Provisions a new payroll company: it resolves the sign-up context, creates or reuses user,
 * Sage-client, payroll-client and company-base records, creates the physical database when needed,
 * copies the reference plan and commits everything as one transaction. Inscription and
 * InscriptionDeclarationsSociales both funnel into _nouvelleSociete, except when a payroll-folders
 * factory service is registered, in which case Inscription hands the work to that factory.
 * _nouvelleSociete relies on GetNomBase for the database name, CreationBaseDonnees for the
 * physical database and LogErrors for error reporting. VerificationInscription is a separate
 * pre-check on the sign-up email. Performance counters wrap every _nouvelleSociete call, including
 * failed ones.
 */
using System;
using System.IO;
using System.Security;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Sage.Common.Tools.Threading;
using Sage.Common.Tools.Configuration;
using AlteTra.Model;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Model.SageServicePaie;
using AlteTra.Model.Outils.Telemetrics;
using AlteTra.Velnefen.Main;
using AlteTra.HelperSystem.Model;
using AlteTra.Model.Outils.AuditTrail;
using AlteTra.Orchestra.Model.IsisCiel;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    public static class InitialisationDossier
    {
        #region Vérification de la demande d'inscription (Email non déjà présent en base)

        /// <summary>
        /// Accepts a sign-up when the email is free or already belongs to the current user. A null
        /// email adds an error and returns false. Of the identity and address parameters, only
        /// email is read.
        /// </summary>
        internal static bool VerificationInscription(
            IPaieOrchestraMainManager mainManager,
            string raisonSociale,
            string numeroVoie,
            string complement,
            string codePostal,
            string ville,
            TypeCivilite civilite,
            string nom,
            string prenom,
            string telephone,
            string email,
            TypeMarque marque,
            UbiErrorContainer errorContainer)
        {
            if (email == null)
            {
                errorContainer.AddError(null, "", "L'adresse mail est obligatoire.");
                return false;
            }

            var currentUser = mainManager.CurrentUser;
            if (currentUser != null &&
                currentUser.Email.Trim() == email.Trim())
            {
                return true;
            }

            // The lookup uses the untrimmed email, unlike the comparison above.
            if (mainManager.AdministrationManager.ExisteUtilisateurByEmail(email))
            {
                errorContainer.AddError(null, "", "Il existe déjà un utilisateur avec l'adresse email " + email);
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Wraps the folder name in the configured prefix and suffix: with prefix P and suffix S,
        /// folder X gives PXS. An empty folder name yields just PS.
        /// </summary>
        public static string GetNomBase(string nomDossier)
        {
            return PaieOrchestraSettingsHelper.GetOrchestraPrefixeBase() 
                + nomDossier 
                + PaieOrchestraSettingsHelper.GetOrchestraSuffixeBase();
        }

        /// <summary>
        /// For SQL Server Compact with a path, a remote path yields its share name and a local path
        /// yields its drive name. Any other case, or a path that AnalyseFileName rejects, falls
        /// through: an empty path gives the configured Orchestra server and a non-empty path is
        /// returned unchanged.
        /// </summary>
        public static string GetNomServeurDossier(TypeSGBD typeSGBD, string cheminDossier)
        {
            if (typeSGBD == TypeSGBD.SqlServerCompact)
            {
                if (string.IsNullOrEmpty(cheminDossier))
                {
                    return ClientSettings.Instance.NomServeurDossier;
                }
                // Si nom de machine distante est specifié, IL FAUT aussi le "ShareName"
                bool estMachineDistante;
                string nomLecteur, nomShare;
                if (PaieNetworkHelper.AnalyseFileName(cheminDossier, out estMachineDistante, out nomShare, out nomLecteur))
                {
                    if (estMachineDistante)
                        return nomShare;
                    return nomLecteur;
                }
            }
            if (string.IsNullOrEmpty(cheminDossier))
            {
                return PaieOrchestraSettingsHelper.OrchestraServerName;
            }

            return cheminDossier;
        }

        #region Nouvelle société

        /// <summary>
        /// Returns the InstanceId of the new company base. It returns null, with nothing created,
        /// when the resolved Isis product already has a payroll client. Any exception is logged and
        /// rethrown.
        /// </summary>
        private static Guid? _nouvelleSociete(
            TypeApplication application,
            IPaieOrchestraMainManager mainManager,
            long? produitIsis,
            string raisonSociale,
            string numeroVoie,
            string complement,
            string codePostal,
            string ville,
            TypeCivilite civilite,
            string nom,
            string prenom,
            string telephone,
            string email,
            TypeMarque marque,
            string nomDossier,
            string cheminDossier,
            string schemaName
            )
        {
            PaiePerfMonitor.IncrementCountCreateDatabase();
            // The matching LeaveProcessCreateDatabase is in the finally block, so the enter/leave
            // pair stays balanced on failure and on the early null return.
            PaiePerfMonitor.EnterProcessCreateDatabase();
            AuditTrailService.Instance.SetContext(AuditTrailContextType.CompanyProvisioning);

            try
            {
                // The telemetry event and the usage log are disposed when the method leaves this
                // block. The usage log receives the current user's code only in masked form.
                using (ITelemetryClient telemetryClient = TelemetryService.Instance.TrackEvent("CompanyProvisioning"))
                using (var logUtiisationCreationDossier = new PaieLogUtilisation(mainManager,
                    null,
                    (mainManager.CurrentUser != null) ? AnonymisationHelper.MasqueEmail(mainManager.CurrentUser.Code) : "",
                    "InitialisationDossier", "", "Bouton"))
                {
                    telemetryClient.SetProperty("ProductCode", "sop");

                    string nomServeur = PaieOrchestraSettingsHelper.OrchestraServerName;
                    bool SSPI = PaieOrchestraSettingsHelper.GetAuthentificationNT();
                    string login = SctConfiguration.GetStringValue(UbiConfigurationKeys.CacheDatabaseLogin, null);
                    // The login and password are used only by CreationBaseDonnees in single-cache
                    // mode.
                    SecureString password = AdministrationDossiers.GetSinglePassword();
                    IUtilisateur utilisateur = mainManager.CurrentUser;

                    IIsisProduit isisProduit = null;
                    IIsisClientCiel isisClientCiel = null;

                    // Isis product resolution and the early-exit rule apply only outside the
                    // Social application.
                    if (application != TypeApplication.Social)
                    {
                        // Si initialisé à partir de Prepa - récupérer le produitIsis
                        if (produitIsis != null)
                        {
                            isisProduit = mainManager.IsisCielManager.GetIsisProduitBySK(produitIsis.Value);
                        }
                        // Si pas de produitIsis par parametre - utiliser celui du compte utilisateur
                        if ((produitIsis == null) ||
                            (produitIsis == -1L))
                        {
                            if (utilisateur.IDProduitIsisInscription != null)
                            {
                                produitIsis = utilisateur.IDProduitIsisInscription;
                                // ATTENTION : avec le nouveau modèle avec plusieurs comptes paie sur chaque client_ciel,
                                // utilisateur.IDProduitIsisInscription n'est plus suffisant car il peut y avoir plusieurs comptes
                                // paie par client_ciel.

                                isisProduit = mainManager.IsisCielManager.GetIsisProduitBySK(produitIsis.Value);
                                // A registration product already linked to a payroll client is
                                // dropped. A new payroll client is then created without linking it
                                // back to any product.
                                if (isisProduit != null && isisProduit.IdClientPaie != null)
                                {
                                    isisProduit = null;
                                }
                            }
                        }
                        // This exit happens before the transaction opens, so nothing has been
                        // created yet.
                        if (isisProduit != null && isisProduit.ClientPaie != null)
                        {
                            // On ne sait pas librement créer encore un compte paie
                            // dans l'offre actuelle.
                            return null;
                        }
                        // Pas de client paie rattaché au produit isis : on crée un nouveau client paie
                        isisClientCiel = (isisProduit != null) ? isisProduit.ClientCiel : null;
                    }

                    IClientSage clientSage = null;
                    IBaseSociete baseSociete = null;
                    UbiMainManager ubiMainManager = mainManager;
                    // Every record created below joins this scope and is committed once, near the
                    // end of the block.
                    using (UbiTransactionScope transactionScope = new UbiTransactionScope(ubiMainManager))
                    {
                        if (utilisateur != null)
                        {
                            // Clearing the registration product means a later call no longer falls
                            // back to it at the lookup above.
                            utilisateur.IDProduitIsisInscription = null;
                        }
                        #region Utilisateur
                        if (application == TypeApplication.Social) // Dans le cas DADS-U, on a pas d'utilisateur / compte
                        {
                            utilisateur = null;
                        }

                        // ===============================================
                        // Gestion de l'utilisateur
                        // ===============================================
                        if (utilisateur != null)
                        {
                            // For support or technical accounts, a different email creates a
                            // separate Client user with a generated, encrypted password. The same
                            // email, or a null one, leaves the dossier with no user.
                            if (utilisateur.TypeUtilisateur == TypeUtilisateur.SupportEditeur ||
                                utilisateur.TypeUtilisateur == TypeUtilisateur.SupportRevendeur ||
                                utilisateur.TypeUtilisateur == TypeUtilisateur.Technique)
                            {
                                if (email != null && utilisateur.Email != email.Trim())
                                {
                                    // On crée un utilisateur pour ce client
                                    utilisateur = mainManager.AdministrationManager.CreateUtilisateur();
                                    utilisateur.Civilite = civilite;
                                    utilisateur.Nom = nom;
                                    utilisateur.Prenom = prenom;
                                    utilisateur.Telephone = telephone;
                                    utilisateur.Email = email.Trim();
                                    utilisateur.TypeUtilisateur = TypeUtilisateur.Client;
                                    utilisateur.MotPasse = UbiPassword.EncryptPassword(PaieOrchestraOutils.GenereMotPasse());
                                }
                                else
                                {
                                    utilisateur = null;
                                }
                            }
                        }
                        // An existing user with no Nom is filled in from the sign-up data. This
                        // path reads email.Trim().
                        if (utilisateur != null &&
                            String.IsNullOrEmpty(utilisateur.Nom))
                        {
                            // On a déjà un utilisateur - on le met à jour
                            utilisateur.Civilite = civilite;
                            utilisateur.Nom = nom;
                            utilisateur.Prenom = prenom;
                            utilisateur.Telephone = telephone;
                            utilisateur.Email = email.Trim();
                        }
                        #endregion

                        #region Client Sage et Etablissement Sage + Marque + Relation Utilisateur Principal
                        clientSage = null;
                        // An Isis client that already has a Sage client keeps it. Otherwise a new
                        // Sage client is created and, when a user exists, that user becomes its
                        // principal user through an association record.
                        if (isisClientCiel != null &&
                            isisClientCiel.IdClientSage != null)
                        {
                            clientSage = isisClientCiel.ClientSage;
                        }

                        // Pas de client sage rattaché à l'utilisateur : on crée un nouveau client sage
                        if (clientSage == null)
                        {
                            clientSage = mainManager.AdministrationManager.CreateClientSage();
                            clientSage.RaisonSociale = raisonSociale;
                            if (utilisateur != null)
                            {
                                clientSage.IdUtilisateurPrincipal = utilisateur.InstanceId;

                                IAssociationUtilisateurClientSage associationUtilisateurClientSage = mainManager.AdministrationManager.CreateAssociationUtilisateurClientSage();
                                associationUtilisateurClientSage.IdClientSage = clientSage.InstanceId;
                                associationUtilisateurClientSage.IdUtilisateur = utilisateur.InstanceId;
                            }
                            if (isisClientCiel != null)
                            {
                                // Links the Isis client to the new Sage client, so later dossiers
                                // for the same Isis client reuse it.
                                isisClientCiel.IdClientSage = clientSage.InstanceId;
                            }
                        }
                        #endregion

                        #region Création de nouveaux client paie et base société
                        IClientPaie clientPaie = null;
                        // Nouveau client users2
                        clientPaie = mainManager.AdministrationManager.CreateClientPaie();
                        clientPaie.ClientSage = clientSage;
                        clientPaie.Marque = marque;
                        clientPaie.RaisonSociale = raisonSociale;
                        clientPaie.NumeroVoie = numeroVoie;
                        clientPaie.Complement = complement;
                        clientPaie.CodePostal = codePostal;
                        clientPaie.Ville = ville;
                        if (isisProduit != null)
                        {
                            // Once the product points at this payroll client, a later call with
                            // the same product stops at the early null return.
                            isisProduit.IdClientPaie = clientPaie.InstanceId;
                        }

                        // Création/enregistrement de la base de la société
                        baseSociete = mainManager.AdministrationManager.CreateBaseSociete();
                        IPaieMainManager paieMainManager;
                        // Une seule base comme jusqu'à maintenant
                        if (!SbfCacheConfigContainer.MultiCacheEnabled)
                        {
                            baseSociete.NomServeur = nomServeur;

                            if (application == TypeApplication.Social && UbiCache.DatabaseDialect == "SqlServerCompact" && !string.IsNullOrEmpty(cheminDossier))
                            {
                                // The server name can be overridden twice: first by the path for
                                // Social on SQL Server Compact, then by the path and schema when
                                // DsOnline is set, which wins.
                                baseSociete.NomServeur = cheminDossier;
                            }

                            if (!string.IsNullOrEmpty(nomDossier))
                            {
                                baseSociete.NomBase = GetNomBase(nomDossier);
                            }
                            else
                            {
                                // Without a folder name, the trimmed base code is used: code "
                                // 0042 " gives GetNomBase("0042").
                                baseSociete.NomBase = GetNomBase(baseSociete.Code.Trim());
                            }

                            // MySql and SQL Server Compact are chosen only for Social on the
                            // matching dialect. Every other case uses SqlServer2005Sage.
                            if (application == TypeApplication.Social && UbiCache.DatabaseDialect == "MySql")
                            {
                                baseSociete.TypeSGBD = TypeSGBD.Mysql;
                            }
                            else if (application == TypeApplication.Social && UbiCache.DatabaseDialect == "SqlServerCompact")
                            {
                                baseSociete.TypeSGBD = TypeSGBD.SqlServerCompact;
                            }
                            else
                            {
                                baseSociete.TypeSGBD = TypeSGBD.SqlServer2005Sage;
                            }

                            baseSociete.ClientPaie = clientPaie;

                            if (HelperSystemConfig.IsDsOnline)
                            {
                                baseSociete.NomServeur = cheminDossier;
                                baseSociete.DbSchemaName = schemaName;
                            }

                            // Création au besoin sur serveur SQLServer
                            if (string.IsNullOrEmpty(cheminDossier))
                            {
                                CreationBaseDonnees(nomServeur, baseSociete.TypeSGBD, baseSociete.NomBase, login, password);
                            }
                            else
                            {
                                CreationBaseDonnees(cheminDossier, baseSociete.TypeSGBD, baseSociete.NomBase, login, password);
                            }

                            // Implicitement "enregistre" la base de la société
                            paieMainManager = baseSociete.PaieMainManager;
                        }
                        // Des bases fonctionnement en multicache ou toutes sur la même base
                        else
                        {
                            baseSociete.ClientPaie = clientPaie;
                            try
                            {
                                paieMainManager = mainManager.GetPaieMainManager(baseSociete);
                            }
                            catch (Exception ex)
                            {
                                // Wraps any failure to build the new cache so the outer catch logs
                                // it with the dossier context.
                                throw new UbiException(ex, "Error initialize new cache");
                            }
                        }
                        #endregion
                        if (baseSociete != null)
                        {
                            logUtiisationCreationDossier.SetAdditionnalDataAction("Code " + baseSociete.Code);
                        }

                        // The cast requires the payroll manager to derive from SbfBaseMainManager.
                        PaieWorld.Instance.VerifyOnCacheInitialize(((SbfBaseMainManager)paieMainManager).Cache);
                        UbiErrorContainer errorContainer = new UbiErrorContainer();
                        if (application != TypeApplication.Social)
                        {
                            // Transfert des données administration à partir du "parametrage TAB"
                            if (!baseSociete.PayslipModelService && mainManager.AdministrationManager.ParametrageOrchestra != null && mainManager.AdministrationManager.ParametrageOrchestra.BaseSocieteReference != null)
                            {
                                mainManager.AdministrationManager.TransfertPlanDePaie(application,
                                    mainManager.AdministrationManager.ParametrageOrchestra.BaseSocieteReference.InstanceId, // Id source
                                    baseSociete.InstanceId, // Id cible
                                    TypeTransfert.Initialisation,
                                    ref errorContainer,
                                    "InitialisationDossier",
                                    null,
                                    null);
                                ApresTransfert(paieMainManager);
                            }
                        }
                        else
                        {
                            //Pour Social
                            AlteTra.Orchestra.Velnefen.Administration.Transfert.TransfertDonnees.PlanPaie(application, null, baseSociete.InstanceId, TypeTransfert.Initialisation, mainManager, errorContainer, "InitialisationDossier", null, null);
                            InitialisationDADSU.NouvelleSociete(application, baseSociete.PaieMainManager, errorContainer);
                        }
                        #region errorContainer.ErrorCount
                        // Transfer errors are only logged; they do not stop the commit.
                        if (errorContainer.ErrorCount > 0)
                        {
                            UbiLog.Debug(String.Format("InitialisationDossier._nouvelleSociete(): {0} errors occured while creating new Dossier {1}", errorContainer.ErrorCount, nomDossier));
                            LogErrors(errorContainer);
                        }
                        #endregion
                        // A fresh container lets commit errors be counted apart from transfer
                        // errors.
                        errorContainer = new UbiErrorContainer();

                        // Commit errors are logged; a failed commit is raised, so no Id is returned.
                        bool committed = transactionScope.Commit(errorContainer, true /* purgeCaches */);
                        if (errorContainer.ErrorCount > 0)
                        {
                            UbiLog.Debug(String.Format("InitialisationDossier._nouvelleSociete(): {0} errors occured while Commit() - creating new Dossier {1}", errorContainer.ErrorCount, nomDossier));
                            LogErrors(errorContainer);
                        }
                        if (!committed)
                            throw new UbiException(String.Format("{0} errors occured while Commit() - creating new Dossier {1}", errorContainer.ErrorCount, nomDossier));
                    }
                    return ((baseSociete != null)
                        ? baseSociete.InstanceId
                        : null);
                }
            }
            catch (Exception ex)
            {
                // Logs the company name and folder name, then uses a bare throw so the original
                // stack trace is kept.
                string strMessage = "InitialisationDossier._nouvelleSociete(): Dossier creation failed. RaisonSociale=" + raisonSociale + " nomDossier=" + nomDossier + " Error=" + ex.Message;
                UbiLog.Debug(strMessage);
                UbiLog.Error("InitalisationDossier.Inscription", "Error: " + strMessage);
                UbiLog.Exception(ex);
                throw;
            }
            finally
            {
                PaiePerfMonitor.LeaveProcessCreateDatabase();
            }
        }

        private static void ApresTransfert(IPaieMainManager mainManager)
        {
        }

        /// <summary>
        /// Logs each UbiError as Property|object type or null|Message|DetailedMessage, and each
        /// nested container by its global message only. The entries of a nested container are not
        /// walked, and null or other entry types are skipped.
        /// </summary>
        private static void LogErrors(UbiErrorContainer errorContainer)
        {
            foreach (object otErrorsObject in errorContainer.Errors)
            {
                if (otErrorsObject != null)
                {
                    if (otErrorsObject is UbiError)
                    {
                        UbiError otError = otErrorsObject as UbiError;
                        if (otError.Object != null)
                        {
                            UbiLog.Debug("InitialisationDossier._nouvelleSociete():" + otError.Property
                                + "|" + otError.Object.GetType().FullName
                                + "|" + otError.Message + "|" + otError.DetailedMessage + "|");
                        }
                        else
                        {
                            UbiLog.Debug("InitialisationDossier._nouvelleSociete():" + otError.Property
                                + "|null"
                                + "|" + otError.Message + "|" + otError.DetailedMessage + "|");
                        }
                    }
                    else if (otErrorsObject is UbiErrorContainer)
                    {
                        UbiErrorContainer oError = otErrorsObject as UbiErrorContainer;
                        UbiLog.Debug("InitialisationDossier._nouvelleSociete():" + oError.GlobalMessage + "|" + oError.ComplementaryInformations);
                    }
                }
            }
        }

        #endregion

        #region Inscription

        /// <summary>
        /// When a payroll-folders factory is registered, the request goes there without the
        /// application or schemaName. The fallback passes no folder name or path, so the database
        /// is named from the base code and created on the configured server.
        /// </summary>
        internal static Guid? Inscription(TypeApplication application
            , IPaieOrchestraMainManager mainManager
            , long? produitIsis
            , string raisonSociale
            , string numeroVoie
            , string complement
            , string codePostal
            , string ville
            , TypeCivilite civilite
            , string nom
            , string prenom
            , string telephone
            , string email
            , string schemaName
            , TypeMarque marque
            )
        {
            IPayrollFoldersFactory payrollFoldersFactory = Valdera.Kernel.Meta.SbfServiceContainer.Instance
                .GetService<IPracticeManagementServicesContainer>()?.PayrollFoldersFactory;
            if (payrollFoldersFactory != null)
            {
                PayrollFolderCreateParameters createParameters =
                    new PayrollFolderCreateParameters
                    {
                        MainManager = mainManager,
                        ProduitIsis = produitIsis,
                        ClientSage = null,
                        RaisonSociale = raisonSociale,
                        NumeroVoie = numeroVoie,
                        Complement = complement,
                        CodePostal = codePostal,
                        Ville = ville,
                        Civilite = civilite,
                        Nom = nom,
                        Prenom = prenom,
                        Telephone = telephone,
                        Email = email,
                        Marque = marque
                    };
                return payrollFoldersFactory.Inscription(createParameters);
            }
            return _nouvelleSociete(application, mainManager, produitIsis, raisonSociale,numeroVoie,complement,
                codePostal,ville, civilite,nom,prenom,telephone, email,marque, null, null, schemaName);
        }

        #endregion

        #region InscriptionDeclarationsSociales

        /// <summary>
        /// Social sign-up with no identity data. The user is dropped for Social, so the new Sage
        /// client has no principal user, and the folder name and path drive the database naming and
        /// location.
        /// </summary>
        internal static Guid? InscriptionDeclarationsSociales(IPaieOrchestraMainManager mainManager, string nomDossier, string cheminDossier, string schemaName, TypeMarque marque)
        {
            return _nouvelleSociete(
                TypeApplication.Social,
                mainManager,
                null,
                null, // string raisonSociale
                null, // string numeroVoie
                null, // string complement,
                null, // string codePostal,
                null, // string ville,
                TypeCivilite.Aucune, // TypeCivilite civilite,
                null, // string nom,
                null, // string prenom,
                null, // string telephone,
                null, // string email,
                marque,
                nomDossier,
                cheminDossier, schemaName
                );
        }

        #endregion

        #region CreationBaseDonnees
        /// <summary>
        /// Validates the credentials, resolves the server or folder, then creates the database
        /// unless a connection to it already succeeds. It always returns true; failures surface as
        /// exceptions.
        /// </summary>
        internal static bool CreationBaseDonnees(string nomServeur, TypeSGBD typeServeur, string nomBase, string login, SecureString motPasse)
        {
            switch (typeServeur)
            {
                // Login and password checks are skipped for the SQL Server types. Every other type
                // must have both.
                case TypeSGBD.SqlServer2000:
                case TypeSGBD.SqlServer2005Sage:
                case TypeSGBD.SqlServerCompact:
                    break;
                default:
                    if (String.IsNullOrEmpty(login))
                    {
                        throw new UbiException("Invalid admin login : Paie.Orchestra.AdminLogin");
                    }
                    if (motPasse == null)
                    {
                        throw new UbiException("Invalid admin password : Paie.Orchestra.AdminPassword");
                    }
                    break;
            }

            if ((typeServeur == TypeSGBD.SqlServer2000) ||
                    (typeServeur == TypeSGBD.SqlServer2005Sage))
            {
                if (String.IsNullOrEmpty(nomServeur))
                {
                    // An empty server name is taken from the URL for the SQL Server types.
                    nomServeur = AdministrationDossiers.GetNomServeurFromUrl();
                }
            }

            if (typeServeur == TypeSGBD.SqlServerCompact)
            {
                // An empty or missing password is replaced by the declaration stored for this
                // folder and base. The method fails if none is found.
                if (motPasse == null || motPasse.Length == 0)
                {
                    motPasse = PaieSqlServerCompactDialect.GetDeclarationInfosPosteServeur(nomServeur, nomBase);
                }
                if (motPasse == null)
                {
                    throw new UbiException("Invalid admin password : Paie.Orchestra.AdminPassword");
                }

                // For SQL Server Compact the server name is a folder, defaulting to the client's
                // configured folder. It is created if missing.
                if (String.IsNullOrEmpty(nomServeur))
                {
                    nomServeur = ClientSettings.Instance.NomServeurDossier;
                }
                if (!Directory.Exists(nomServeur))
                {
                    Directory.CreateDirectory(nomServeur);
                }
            }

            // With DsOnline set, no connection test or creation is done here.
            if (!HelperSystemConfig.IsDsOnline)
            {
                SbfSqlDialect dialect = PaieCacheContainer.GetDialect(typeServeur);
                try
                {
                    // Testde si la base de données existe déjà...
                    using (var c = new UbiSqlConnection(dialect, nomServeur, nomBase, login, motPasse))
                    {
                        // database exist
                    }
                }
                catch (Exception e)
                {
                    UbiLog.Exception(e);
                    // Any failure to open the connection, not only a missing database, leads to a
                    // creation attempt.
                    dialect.CreateDataBase(nomServeur, nomBase, login, motPasse);
                }
            }
            return true;
        }
        #endregion


    }
}
