/*
 * Serves the central administration store: its users, payroll clients, company files, Sage
 * clients, association records, settings, preferences, company information and consents, along
 * with work on the company databases themselves. Every store operation first checks Layer. On the
 * Velnefen layer it runs in-process, using the store collections, the payroll caches and the
 * helper classes. On any other layer it hands the same arguments, ref error containers included,
 * to the PaieOrchestra sub-relay. Entity reads, deletes and creation skip that check and go
 * straight to the base manager's generic instance services through the typed sub-factories that
 * the nested Factory builds once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration
{
    /// <summary>
    /// Manager of the central store's company files, clients, users, preferences and consents.
    /// Reads and creation go through the generic instance services of the base manager; the store
    /// operations run here on the database layer and through the PaieOrchestra relay elsewhere.
    /// </summary>
    [Serializable]
    public sealed class AdministrationManagerObject : PaieOrchestraManagerObject, IAdministrationManager
    {
        #region Instance constructor

        /// <summary>
        /// The constructor is private, so Factory.NewInstance is the only way to build a manager;
        /// the model passed here later comes back through GetFactory as the Model property.
        /// </summary>
        private AdministrationManagerObject(AdministrationManagerModel model, UbiMainManager mainManager) :
            base(model, mainManager)
        {
        }

        #endregion

        #region Store operations

        /// <summary>
        /// On the local layer the code is resolved through the users' secondary key index. If that
        /// lookup gives no user, the implementation returns an empty list. Over the relay only the
        /// code travels, not a user object.
        /// </summary>
        public UbiList<IBaseSociete> GetAllBasesSocieteByUtilisateur(string codeUtilisateur)
        {
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                return GetAllBasesSocieteByUtilisateurImplementation(GetUtilisateurBySK(codeUtilisateur));
            return Relay.AdministrationManagerGetAllBasesSocieteByUtilisateur(codeUtilisateur);
        }

        /// <summary>
        /// Returns the same result as the code overload but skips the index lookup. A null user
        /// gives an empty list on the local layer.
        /// </summary>
        public UbiList<IBaseSociete> GetAllBasesSocieteByUtilisateur(IUtilisateur utilisateur)
        {
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                return GetAllBasesSocieteByUtilisateurImplementation(utilisateur);
            return Relay.AdministrationManagerGetAllBasesSocieteByUtilisateur(utilisateur);
        }

        /// <summary>
        /// The client code must match the ISIS record's CodeClient exactly. A null currentUser
        /// skips the membership filter, so every company file of every matching client is returned.
        /// </summary>
        public UbiList<IBaseSociete> GetAllBasesSocieteByClientISIS(string codeClient, IUtilisateur currentUser)
        {
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                return GetAllBasesSocieteByClientISISImplementation(codeClient, currentUser);
            return Relay.AdministrationManagerGetAllBasesSocieteByClientISIS(codeClient, currentUser);
        }

        /// <summary>
        /// On the local layer utilisateur.InstanceId is read directly, so a null user is not
        /// screened here. The company-file path checks for null before it reaches the same
        /// implementation.
        /// </summary>
        public UbiList<IClientPaie> GetAllClientsPaieByUtilisateur(IUtilisateur utilisateur)
        {
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                return GetAllClientsPaieByUtilisateurImplementation(utilisateur);
            return Relay.AdministrationManagerGetAllClientsPaieByUtilisateur(utilisateur);
        }

        /// <summary>
        /// The answer is read from the company file's payroll client, so both the file and its
        /// ClientPaie must be non-null on this layer.
        /// </summary>
        public UbiList<IUtilisateur> GetAllUtilisateursByBaseSociete(IBaseSociete baseSociete)
        {
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                return baseSociete.ClientPaie.Utilisateurs;
            return Relay.AdministrationManagerGetAllUtilisateursByBaseSociete(baseSociete);
        }

        /// <summary>
        /// The company file decides which user is principal; this method only chooses between the
        /// local call and the relay.
        /// </summary>
        public IUtilisateur GetUtilisateurPrincipalByBaseSociete(IBaseSociete baseSociete)
        {
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                return baseSociete.GetUtilisateurPrincipal();
            return Relay.AdministrationManagerGetUtilisateurPrincipalByBaseSociete(baseSociete);
        }

        /// <summary>
        /// The user's whole list of company files is rebuilt on each call, then scanned for a
        /// matching InstanceId. For example, a user whose clients hold files A and B is allowed A
        /// but refused any other id. A null user yields an empty list and therefore false.
        /// </summary>
        public bool BaseSocieteAutorisee(IUtilisateur utilisateur, Guid idSociete)
        {
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
            {
                foreach (IBaseSociete baseSociete in GetAllBasesSocieteByUtilisateurImplementation(utilisateur))
                    if (baseSociete.InstanceId == idSociete)
                        return true;
                return false;
            }
            return Relay.AdministrationManagerBaseSocieteAutorisee(utilisateur, idSociete);
        }

        /// <summary>
        /// The payroll plan goes from the source file to the destination file through
        /// TransfertDonnees.PlanPaie. Problems land in errorContainer, and choixEntite and
        /// dateDepart pass through unchanged.
        /// </summary>
        public void TransfertPlanDePaie(TypeApplication application, Guid idBaseSource, Guid idBaseDestination, TypeTransfert typeTransfert,
                                        ref UbiErrorContainer errorContainer, string origine, UbiDate dateDepart, Hashtable choixEntite)
        {
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                Transfert.TransfertDonnees.PlanPaie(application, idBaseSource, idBaseDestination, typeTransfert, MainManager, errorContainer, origine, dateDepart, choixEntite);
            else
                Relay.AdministrationManagerTransfertPlanDePaie(application, idBaseSource, idBaseDestination, typeTransfert, ref errorContainer, origine, dateDepart, choixEntite);
        }

        /// <summary>
        /// Registration is carried out by InitialisationDossier with the main manager. The returned
        /// id may be null, so callers must test HasValue before using it.
        /// </summary>
        public Guid? Inscription(TypeApplication application, long? produitIsis, string raisonSociale, string numeroVoie, string complement,
                                 string codePostal, string ville, TypeCivilite civilite, string nom, string prenom, string telephone,
                                 string email, string schemaName, TypeMarque marque)
        {
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                return InitialisationDossier.Inscription(application, MainManager, produitIsis, raisonSociale, numeroVoie, complement, codePostal,
                                                         ville, civilite, nom, prenom, telephone, email, schemaName, marque);
            return Relay.AdministrationManagerInscription(application, produitIsis, raisonSociale, numeroVoie, complement, codePostal, ville,
                                                          civilite, nom, prenom, telephone, email, schemaName, marque);
        }

        /// <summary>
        /// Checks the same identity and address fields that Inscription takes, except the
        /// application, product and schema. Reasons for a refusal are added to errorContainer
        /// alongside the boolean.
        /// </summary>
        public bool VerifieInscription(string raisonSociale, string numeroVoie, string complement, string codePostal, string ville,
                                       TypeCivilite civilite, string nom, string prenom, string telephone, string email, TypeMarque marque,
                                       ref UbiErrorContainer errorContainer)
        {
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                return InitialisationDossier.VerificationInscription(MainManager, raisonSociale, numeroVoie, complement, codePostal, ville,
                                                                     civilite, nom, prenom, telephone, email, marque, errorContainer);
            return Relay.AdministrationManagerVerifieInscription(raisonSociale, numeroVoie, complement, codePostal, ville, civilite, nom,
                                                                 prenom, telephone, email, marque, ref errorContainer);
        }

        /// <summary>
        /// A company file's cache is active when a cache of its code is open in this process.
        /// </summary>
        public bool IsPaieCacheActive(IBaseSociete baseSociete)
        {
            // Only the name is tested. A company file whose Code is "D01" counts as active exactly
            // when this process holds a cache whose display name is "D01", whatever state that
            // cache is in.
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                return UbiCache.GetCacheByDisplayName(baseSociete.Code) != null;
            return Relay.AdministrationManagerIsPaieCacheActive(baseSociete);
        }

        /// <summary>
        /// The physical database is named by the company file's server, engine type and database
        /// name. It is created with the login and single password supplied by
        /// AdministrationDossiers, and the helper's boolean is returned as is.
        /// </summary>
        public bool CreationBaseDonnees(IBaseSociete baseSociete)
        {
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                return InitialisationDossier.CreationBaseDonnees(baseSociete.NomServeur, baseSociete.TypeSGBD, baseSociete.NomBase,
                                                                 AdministrationDossiers.GetLogin(), AdministrationDossiers.GetSinglePassword());
            return Relay.AdministrationManagerCreationBaseDonnees(baseSociete);
        }

        public void MigrationCiel(TypeMigrationCiel typeMigration, long IDProduit, ref UbiErrorContainer errors)
        {
            // The second argument is always false here. IDProduit and typeMigration select what
            // MigrationDossier migrates, and errors collect the outcome.
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                MigrationDossier.Migration(MainManager, false, IDProduit, typeMigration, errors);
            else
                Relay.AdministrationManagerMigrationCiel(typeMigration, IDProduit, ref errors);
        }

        public byte[] ExportPlanDePaie(Guid idBaseSource, ref UbiErrorContainer errorContainer, UbiDate dateDepart)
        {
            // An export has no destination, so the source id fills both the source and the
            // destination arguments, with the application fixed to Paie and the transfer type
            // fixed to Extraction. The plan comes back as a byte array.
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                return Transfert.TransfertDonnees.ExtractPlanPaie(TypeApplication.Paie, idBaseSource, idBaseSource, TypeTransfert.Extraction,
                                                                  MainManager, errorContainer, dateDepart);
            return Relay.AdministrationManagerExportPlanDePaie(idBaseSource, ref errorContainer, dateDepart);
        }

        public XmlDocument ExportXmlPlanDePaie(Guid idBaseSource, ref UbiErrorContainer errorContainer, UbiDate dateDepart)
        {
            // Takes the same fixed arguments as ExportPlanDePaie, but the plan is returned as an
            // XmlDocument instead of bytes.
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                return Transfert.TransfertDonnees.ExtractXmlPlanPaie(TypeApplication.Paie, idBaseSource, idBaseSource, TypeTransfert.Extraction,
                                                                     MainManager, errorContainer, dateDepart);
            return Relay.AdministrationManagerExportXmlPlanDePaie(idBaseSource, ref errorContainer, dateDepart);
        }

        public void InvalidateAllPaieCaches()
        {
            // Loads every company file in the store and invalidates each payroll cache, labelled
            // with this method's name. The work grows with the number of files, and nothing is
            // recorded per file.
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
            {
                foreach (IBaseSociete baseSociete in GetAllBasesSociete())
                    baseSociete.InvalidatePaieCache("InvalidateAllPaieCaches");
            }
            else
                Relay.AdministrationManagerInvalidateAllPaieCaches();
        }

        /// <summary>
        /// Statut 1 lists the company files whose cache is active, any other value those whose cache is not.
        /// </summary>
        public UbiList<IBaseSociete> GetAllBasesSocieteByCacheStatut(Int16 statut)
        {
            // Status 1 selects active caches and any other value selects inactive ones. With files
            // A (cache open) and B (none), status 1 returns [A], while status 0 or 2 returns [B].
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
            {
                // The result collection comes from the company-file sub-factory, so it is typed
                // like the other company-file lists. The IsPaieCacheActive calls below take their
                // local branch, because the layer is the same.
                UbiList<IBaseSociete> result = Model.BaseSocieteModel.NewCollection();
                foreach (IBaseSociete baseSociete in GetAllBasesSociete())
                    if (IsPaieCacheActive(baseSociete) == (statut == 1))
                        result.Add(baseSociete);
                return result;
            }
            return Relay.AdministrationManagerGetAllBasesSocieteByCacheStatut(statut);
        }

        public List<String> GetListeSauvegardes(IBaseSociete baseSociete, ref UbiErrorContainer errorContainer)
        {
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
            {
                // For MySQL, the listing is delegated to OperationsMySql with the file's own
                // PaieMainManager and its Code.
                if (baseSociete.TypeSGBD == TypeSGBD.MySql)
                    return OperationsMySql.ListeFichiersSauvegarde(baseSociete.PaieMainManager, baseSociete.Code);
                // Every other engine keeps its zip backups in one shared directory. If that
                // directory fails the check, the method returns null rather than an empty list,
                // and callers must test for it.
                string backupDir = OperationsSQLServerCE.GetBackupDir();
                if (!OperationsSQLServerCE.VerifyBackupDir(backupDir, false, errorContainer))
                    return null;
                // Files are matched on the database name followed by an underscore. For NomBase
                // "Paie01", both "Paie01_1.zip" and "Paie01_copie.zip" match, and full paths are
                // returned in the order Directory.GetFiles gives them.
                return new List<String>(Directory.GetFiles(backupDir, baseSociete.NomBase + "_*.zip"));
            }
            return Relay.AdministrationManagerGetListeSauvegardes(baseSociete, ref errorContainer);
        }

        public void SupprimeSauvegardes(IBaseSociete baseSociete, List<String> ListeSauvegardes, ref UbiErrorContainer errorContainer)
        {
            // On the local layer, deletion always goes through the MySQL helper, whatever the
            // file's engine. The baseSociete argument is used only when the call is forwarded to
            // the relay.
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                OperationsMySql.SupprimeSauvegardes(ListeSauvegardes, errorContainer);
            else
                Relay.AdministrationManagerSupprimeSauvegardes(baseSociete, ListeSauvegardes, ref errorContainer);
        }

        public IBaseSociete ReferencementBaseDonnees(String fileName, TypeMarque marque, Guid? idSynchroDemande, TypeSGBD typeSGBD,
                                                     ref UbiErrorContainer errorContainer)
        {
            // Registers an existing database file under a brand and engine, returning the new
            // company file. idSynchroDemande is optional, and failures are reported in
            // errorContainer.
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                return AdministrationDossiers.ReferencementBaseDonnees(MainManagerObject, fileName, marque, idSynchroDemande, typeSGBD, errorContainer);
            return Relay.AdministrationManagerReferencementBaseDonnees(fileName, marque, idSynchroDemande, typeSGBD, ref errorContainer);
        }

        public void RestaurationBaseDonnees(IBaseSociete baseSociete, String fichierSauvegarde, Guid? idSynchroDemande,
                                            ref UbiErrorContainer errorContainer)
        {
            // Restores a backup file over a company file that is already referenced, using the
            // full manager object rather than the interface.
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                AdministrationDossiers.RestaurationBaseDonnees(MainManagerObject, baseSociete, fichierSauvegarde, idSynchroDemande, errorContainer);
            else
                Relay.AdministrationManagerRestaurationBaseDonnees(baseSociete, fichierSauvegarde, idSynchroDemande, ref errorContainer);
        }

        public void RestaurationBaseDonnees(TypeSGBD typeSGBD, String fichierSauvegarde, Guid? idSynchroDemande, TypeMarque marque,
                                            ref UbiErrorContainer errorContainer)
        {
            // Restores from a backup when no company file exists yet, so the engine and brand are
            // given explicitly. DuplicationBase relies on this overload.
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                AdministrationDossiers.RestaurationBaseDonnees(MainManagerObject, typeSGBD, fichierSauvegarde, idSynchroDemande, marque, errorContainer);
            else
                Relay.AdministrationManagerRestaurationBaseDonnees(typeSGBD, fichierSauvegarde, idSynchroDemande, marque, ref errorContainer);
        }

        public void SauvegardeBaseDonnees(IBaseSociete baseSociete, String backupName, ref UbiErrorContainer errorContainer)
        {
            // Writes a backup of the company file under backupName, with problems reported in
            // errorContainer.
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                AdministrationDossiers.SauvegardeBaseDonnees(baseSociete, backupName, errorContainer);
            else
                Relay.AdministrationManagerSauvegardeBaseDonnees(baseSociete, backupName, ref errorContainer);
        }

        public void SuppressionBaseDonnees(IBaseSociete baseSociete, ref UbiErrorContainer errorContainer)
        {
            // Drops the company file's database through AdministrationDossiers, which gets the
            // manager object so it can update the store.
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                AdministrationDossiers.SuppressionBaseDonnees(MainManagerObject, baseSociete, errorContainer);
            else
                Relay.AdministrationManagerSuppressionBaseDonnees(baseSociete, ref errorContainer);
        }

        public Guid GetPaieIdSynchro(IBaseSociete baseSociete, ref UbiErrorContainer errorContainer)
        {
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
            {
                // The connection status and message produced by the helper are discarded here.
                // Only the returned Guid and the error container reach the caller.
                StatutConnexion statut;
                string messageErreur;
                return AdministrationDossiers.GetPaieIdSynchro(baseSociete, errorContainer, out statut, out messageErreur);
            }
            return Relay.AdministrationManagerGetPaieIdSynchro(baseSociete, ref errorContainer);
        }

        public Guid? InscriptionDeclarationsSociales(string nomDossier, string cheminDossier, string schemaName, TypeMarque marque)
        {
            // Registers a social-declarations folder by name and path. As with Inscription, the id
            // may be null.
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                return InitialisationDossier.InscriptionDeclarationsSociales(MainManager, nomDossier, cheminDossier, schemaName, marque);
            return Relay.AdministrationManagerInscriptionDeclarationsSociales(nomDossier, cheminDossier, schemaName, marque);
        }

        public void DisconnectFromPaieCache(IBaseSociete baseSociete)
        {
            // Disconnecting means invalidating the payroll cache under its own label. The effect
            // is the same as one step of InvalidateAllPaieCaches.
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                baseSociete.InvalidatePaieCache("DisconnectFromPaieCache");
            else
                Relay.AdministrationManagerDisconnectFromPaieCache(baseSociete);
        }

        public void LogAccessUsingProxy(bool isGranted, string userCode, string folderCode, string comment)
        {
            // Writes one info line under the ProxyAccess category. For example, (true, "U1", "F1",
            // "via proxy") logs "Granted user=U1, folder=F1, via proxy".
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
                UbiLog.Info("ProxyAccess", (isGranted ? "Granted" : "Denied") + " user=" + userCode + ", folder=" + folderCode + ", " + comment);
            else
                Relay.AdministrationManagerLogAccessUsingProxy(isGranted, userCode, folderCode, comment);
        }

        /// <summary>
        /// Copies a compact company file beside the original under a new name and references the copy.
        /// </summary>
        public bool DuplicationBase(IBaseSociete baseSociete, UbiErrorContainer errors, ref string newMotPasse, ref string pathAndNameDuplicateBase)
        {
            if (Layer == UbiBaseObject.LayerEnum.Velnefen)
            {
                // The copy's name is worked out first. If no name comes back, or the file is not a
                // compact SQL Server CE database, nothing is copied and false is returned.
                string backupName = OperationsSQLServerCE.GetDefaultBackupName(baseSociete, errors);
                if (backupName == null || baseSociete.TypeSGBD != TypeSGBD.SqlServerCE)
                    return false;
                // The save must run before the restore, because the restore reads the file that
                // the save wrote and references it as a new company file.
                AdministrationDossiers.SauvegardeBaseDonnees(baseSociete, backupName, errors);
                // The restore uses this manager's own overload with no sync id, under the brand of
                // the original file's payroll client.
                RestaurationBaseDonnees(TypeSGBD.SqlServerCE, backupName, null, baseSociete.ClientPaie.Marque, ref errors);
                pathAndNameDuplicateBase = backupName;
                // ErrorCount covers everything in the container, including errors present before
                // the call, so any earlier entry makes this false. newMotPasse is never set on
                // this layer.
                return errors.ErrorCount == 0;
            }
            return Relay.AdministrationManagerDuplicationBase(baseSociete, errors, ref newMotPasse, ref pathAndNameDuplicateBase);
        }

        #endregion

        #region IUtilisateur

        /// <summary>
        /// The entity reads below all go through the base manager's generic services without a
        /// layer check. Each cast assumes the base returns a list of the requested interface.
        /// </summary>
        public UbiList<IUtilisateur> GetAllUtilisateurs()
        {
            return (UbiList<IUtilisateur>)GetAllInstances(Model.ColUtilisateurProperty);
        }

        public UbiList<IUtilisateur> GetAllUtilisateurs(SbfQueryContext queryContext)
        {
            return (UbiList<IUtilisateur>)GetAllInstances(queryContext, Model.ColUtilisateurProperty);
        }

        /// <summary>
        /// Looks the user up by code through the secondary key index of the user sub-factory.
        /// </summary>
        public IUtilisateur GetUtilisateurBySK(string code)
        {
            return (IUtilisateur)GetInstanceFromIndex(Model.UtilisateurModel.SecondaryKey, code);
        }

        /// <summary>
        /// The suchThat, distinctOn and sortedBy strings are passed through unchanged to the
        /// generic query service.
        /// </summary>
        public UbiList<IUtilisateur> GetUtilisateurs(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IUtilisateur>)GetAllInstances(Model.ColUtilisateurProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IUtilisateur> GetUtilisateurs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IUtilisateur>)GetAllInstances(queryContext, Model.ColUtilisateurProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// The user with that email, compared ignoring case and surrounding blanks; null when none.
        /// </summary>
        public IUtilisateur GetUtilisateurByEmail(string email)
        {
            // A null email returns null before any user is loaded.
            if (email == null)
                return null;
            // All users are scanned on each call, and the first match in enumeration order wins.
            // Users with no email are skipped. Both sides are trimmed, and case is ignored, so an
            // input with extra spaces and capitals matches a stored value that differs only in
            // those.
            foreach (IUtilisateur utilisateur in GetAllUtilisateurs())
                if (utilisateur.Email != null && string.Equals(utilisateur.Email.Trim(), email.Trim(), StringComparison.OrdinalIgnoreCase))
                    return utilisateur;
            return null;
        }

        public IUtilisateur GetUtilisateur(Guid instanceId)
        {
            return (IUtilisateur)GetInstanceFromPK(Model.UtilisateurModel, instanceId);
        }

        /// <summary>
        /// Follows the same trimming and case rules as GetUtilisateurByEmail, and has the same full
        /// scan cost.
        /// </summary>
        public bool ExisteUtilisateurByEmail(string email)
        {
            return GetUtilisateurByEmail(email) != null;
        }

        #endregion

        #region IClientPaie

        public UbiList<IClientPaie> GetAllClientPaies()
        {
            return (UbiList<IClientPaie>)GetAllInstances(Model.ColClientPaieProperty);
        }

        public UbiList<IClientPaie> GetAllClientPaies(SbfQueryContext queryContext)
        {
            return (UbiList<IClientPaie>)GetAllInstances(queryContext, Model.ColClientPaieProperty);
        }

        public IClientPaie GetClientPaieBySK(string code)
        {
            return (IClientPaie)GetInstanceFromIndex(Model.ClientPaieModel.SecondaryKey, code);
        }

        public UbiList<IClientPaie> GetClientPaies(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IClientPaie>)GetAllInstances(Model.ColClientPaieProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IClientPaie> GetClientPaies(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IClientPaie>)GetAllInstances(queryContext, Model.ColClientPaieProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// The assertion rejects a null client before the generic Delete. Delete reports its
        /// outcome through the boolean and the error container.
        /// </summary>
        public bool DeleteClientPaie(IClientPaie clientPaie, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(clientPaie != null);
            return Delete((UbiBaseObject)clientPaie, errorContainer);
        }

        public IClientPaie GetClientPaie(Guid instanceId)
        {
            return (IClientPaie)GetInstanceFromPK(Model.ClientPaieModel, instanceId);
        }

        #endregion

        #region IBaseSociete

        /// <summary>
        /// This full list drives InvalidateAllPaieCaches and GetAllBasesSocieteByCacheStatut, so
        /// both load every company file.
        /// </summary>
        public UbiList<IBaseSociete> GetAllBasesSociete()
        {
            return (UbiList<IBaseSociete>)GetAllInstances(Model.ColBaseSocieteProperty);
        }

        public UbiList<IBaseSociete> GetAllBasesSociete(SbfQueryContext queryContext)
        {
            return (UbiList<IBaseSociete>)GetAllInstances(queryContext, Model.ColBaseSocieteProperty);
        }

        public IBaseSociete GetBaseSocieteBySK(string code)
        {
            return (IBaseSociete)GetInstanceFromIndex(Model.BaseSocieteModel.SecondaryKey, code);
        }

        public UbiList<IBaseSociete> GetBasesSociete(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBaseSociete>)GetAllInstances(Model.ColBaseSocieteProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IBaseSociete> GetBasesSociete(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IBaseSociete>)GetAllInstances(queryContext, Model.ColBaseSocieteProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteBaseSociete(IBaseSociete baseSociete, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(baseSociete != null);
            return Delete((UbiBaseObject)baseSociete, errorContainer);
        }

        public IBaseSociete GetBaseSociete(Guid instanceId)
        {
            return (IBaseSociete)GetInstanceFromPK(Model.BaseSocieteModel, instanceId);
        }

        #endregion

        #region IClientSage

        /// <summary>
        /// The ISIS client lookup scans this list in full each time it runs.
        /// </summary>
        public UbiList<IClientSage> GetAllClientSages()
        {
            return (UbiList<IClientSage>)GetAllInstances(Model.ColClientSageProperty);
        }

        public UbiList<IClientSage> GetAllClientSages(SbfQueryContext queryContext)
        {
            return (UbiList<IClientSage>)GetAllInstances(queryContext, Model.ColClientSageProperty);
        }

        public IClientSage GetClientSageBySK(string code)
        {
            return (IClientSage)GetInstanceFromIndex(Model.ClientSageModel.SecondaryKey, code);
        }

        public UbiList<IClientSage> GetClientSages(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IClientSage>)GetAllInstances(Model.ColClientSageProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IClientSage> GetClientSages(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IClientSage>)GetAllInstances(queryContext, Model.ColClientSageProperty, suchThat, distinctOn, sortedBy);
        }

        public bool DeleteClientSage(IClientSage clientSage, UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(clientSage != null);
            return Delete((UbiBaseObject)clientSage, errorContainer);
        }

        public IClientSage GetClientSage(Guid instanceId)
        {
            return (IClientSage)GetInstanceFromPK(Model.ClientSageModel, instanceId);
        }

        #endregion

        #region Associations, ParametrageOrchestra

        public IAssociationUtilisateurClientSage GetAssociationUtilisateurClientSage(Guid instanceId)
        {
            return (IAssociationUtilisateurClientSage)GetInstanceFromPK(Model.AssociationUtilisateurClientSageModel, instanceId);
        }

        public IAssociationClientPaieMessage GetAssociationClientPaieMessage(Guid instanceId)
        {
            return (IAssociationClientPaieMessage)GetInstanceFromPK(Model.AssociationClientPaieMessageModel, instanceId);
        }

        /// <summary>
        /// The store's settings record; null until one is created.
        /// </summary>
        public IParametrageOrchestra ParametrageOrchestra
        {
            // Reads the whole settings collection and keeps its first element, so when several
            // records exist the later ones are ignored.
            get { return (IParametrageOrchestra)GetAllInstances(Model.ColParametrageOrchestraProperty).FirstElement; }
        }

        #endregion

        #region Preference

        /// <summary>
        /// The preference of that key; a key starting with "+" is looked for among the preferences
        /// already loaded.
        /// </summary>
        public IPreference GetPreferenceByKey(string key)
        {
            // A key starting with "+" is matched without its prefix against every preference, so
            // "+Langue" finds the preference whose Key is "Langue". Any other key, null included,
            // goes to the key index.
            if (key != null && key.StartsWith("+"))
            {
                foreach (IPreference preference in GetAllPreferences())
                    if (preference.Key == key.Substring(1))
                        return preference;
                return null;
            }
            return (IPreference)GetInstanceFromIndex(Model.PreferenceModel.IdxByKeyIndex, key);
        }

        public UbiList<IPreference> GetAllPreferences()
        {
            return (UbiList<IPreference>)GetAllInstances(Model.ColPreferenceProperty);
        }

        public UbiList<IPreference> GetAllPreferences(SbfQueryContext queryContext)
        {
            return (UbiList<IPreference>)GetAllInstances(queryContext, Model.ColPreferenceProperty);
        }

        public IPreference GetPreference(Guid instanceId)
        {
            return (IPreference)GetInstanceFromPK(Model.PreferenceModel, instanceId);
        }

        public UbiList<IPreference> GetPreferences(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IPreference>)GetAllInstances(Model.ColPreferenceProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IPreference> GetPreferences(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IPreference>)GetAllInstances(queryContext, Model.ColPreferenceProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Preferences of that type and subtype, through the type index.
        /// </summary>
        public UbiList<IPreference> GetPreferencesByType(TypePreference? typeEnum, string subType)
        {
            // The index key is the pair (type, subtype) in that order. A null type is passed into
            // the key unchanged.
            return (UbiList<IPreference>)GetInstancesFromIndex(Model.PreferenceModel.TypeEnumIdxIndex, new object[] { typeEnum, subType });
        }

        public UbiList<IPreference> GetPreferencesByType(SbfQueryContext queryContext, TypePreference? typeEnum, string subType)
        {
            // The query-context overload sets the index and its values on the context before
            // handing it to the generic lookup.
            return (UbiList<IPreference>)GetInstancesFromIndex(queryContext
                .SetIndexToQuery(Model.PreferenceModel.TypeEnumIdxIndex).SetValuesForIndex(new object[] { typeEnum, subType }));
        }

        #endregion

        #region InfosSociete

        public UbiList<IInfosSociete> GetAllInfosSocietes()
        {
            return (UbiList<IInfosSociete>)GetAllInstances(Model.ColInfosSocieteProperty);
        }

        public UbiList<IInfosSociete> GetAllInfosSocietes(SbfQueryContext queryContext)
        {
            return (UbiList<IInfosSociete>)GetAllInstances(queryContext, Model.ColInfosSocieteProperty);
        }

        public IInfosSociete GetInfosSociete(Guid instanceId)
        {
            return (IInfosSociete)GetInstanceFromPK(Model.InfosSocieteModel, instanceId);
        }

        public UbiList<IInfosSociete> GetInfosSocietes(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IInfosSociete>)GetAllInstances(Model.ColInfosSocieteProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IInfosSociete> GetInfosSocietes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IInfosSociete>)GetAllInstances(queryContext, Model.ColInfosSocieteProperty, suchThat, distinctOn, sortedBy);
        }

        #endregion

        #region Consentement

        public UbiList<IConsentement> GetAllConsentements()
        {
            return (UbiList<IConsentement>)GetAllInstances(Model.ColConsentementProperty);
        }

        public UbiList<IConsentement> GetAllConsentements(SbfQueryContext queryContext)
        {
            return (UbiList<IConsentement>)GetAllInstances(queryContext, Model.ColConsentementProperty);
        }

        public IConsentement GetConsentement(Guid instanceId)
        {
            return (IConsentement)GetInstanceFromPK(Model.ConsentementModel, instanceId);
        }

        public UbiList<IConsentement> GetConsentements(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IConsentement>)GetAllInstances(Model.ColConsentementProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IConsentement> GetConsentements(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IConsentement>)GetAllInstances(queryContext, Model.ColConsentementProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IConsentement> GetConsentementByIdxUtilisateur(Guid idUtilisateur)
        {
            // Finds one user's consents through the user index, keyed by the user's InstanceId.
            return (UbiList<IConsentement>)GetInstancesFromIndex(Model.ConsentementModel.IdxUtilisateurIndex, new object[] { idUtilisateur });
        }

        public UbiList<IConsentement> GetConsentementByIdxUtilisateur(SbfQueryContext queryContext, Guid idUtilisateur)
        {
            return (UbiList<IConsentement>)GetInstancesFromIndex(queryContext
                .SetIndexToQuery(Model.ConsentementModel.IdxUtilisateurIndex).SetValuesForIndex(new object[] { idUtilisateur }));
        }

        #endregion

        #region Creation

        /// <summary>
        /// Each creator asks the matching sub-factory for a new instance, with no layer check.
        /// </summary>
        public IUtilisateur CreateUtilisateur()
        {
            return (IUtilisateur)CreateInstance(Model.UtilisateurModel);
        }

        public IClientPaie CreateClientPaie()
        {
            return (IClientPaie)CreateInstance(Model.ClientPaieModel);
        }

        public IBaseSociete CreateBaseSociete()
        {
            return (IBaseSociete)CreateInstance(Model.BaseSocieteModel);
        }

        public IClientSage CreateClientSage()
        {
            return (IClientSage)CreateInstance(Model.ClientSageModel);
        }

        public IAssociationUtilisateurClientSage CreateAssociationUtilisateurClientSage()
        {
            return (IAssociationUtilisateurClientSage)CreateInstance(Model.AssociationUtilisateurClientSageModel);
        }

        public IAssociationClientPaieMessage CreateAssociationClientPaieMessage()
        {
            return (IAssociationClientPaieMessage)CreateInstance(Model.AssociationClientPaieMessageModel);
        }

        public IParametrageOrchestra CreateParametrageOrchestra()
        {
            return (IParametrageOrchestra)CreateInstance(Model.ParametrageOrchestraModel);
        }

        public IPreference CreatePreference()
        {
            return (IPreference)CreateInstance(Model.PreferenceModel);
        }

        public IInfosSociete CreateInfosSociete()
        {
            return (IInfosSociete)CreateInstance(Model.InfosSocieteModel);
        }

        public IConsentement CreateConsentement()
        {
            return (IConsentement)CreateInstance(Model.ConsentementModel);
        }

        #endregion

        #region Private implementations

        /// <summary>
        /// The relay is looked up from the proxy context on every access. Only the non-Velnefen
        /// branches use it.
        /// </summary>
        private PaieOrchestraRelay Relay
        {
            get { return ProxyContext.Relay.GetSubRelay<PaieOrchestraRelay>(); }
        }

        /// <summary>
        /// GetFactory returns the factory that built this manager, and the cast exposes its typed
        /// sub-factories.
        /// </summary>
        private AdministrationManagerModel Model
        {
            get { return (AdministrationManagerModel)GetFactory(); }
        }

        /// <summary>
        /// The company files of the payroll clients the user belongs to.
        /// </summary>
        private UbiList<IBaseSociete> GetAllBasesSocieteByUtilisateurImplementation(IUtilisateur utilisateur)
        {
            // The collection is created before the null test, so callers always receive a list,
            // never null.
            UbiList<IBaseSociete> result = Model.BaseSocieteModel.NewCollection();
            if (utilisateur == null)
                return result;
            // Company files are gathered client by client. A user in two payroll clients holding 2
            // and 3 files gets those 5 files, in client order.
            foreach (IClientPaie clientPaie in GetAllClientsPaieByUtilisateurImplementation(utilisateur))
                foreach (IBaseSociete baseSociete in clientPaie.BasesSocietes)
                    result.Add(baseSociete);
            return result;
        }

        private UbiList<IClientPaie> GetAllClientsPaieByUtilisateurImplementation(IUtilisateur utilisateur)
        {
            // Every payroll client is scanned. A non-null result from GetFromUtilisateurs means
            // the user belongs to that client.
            UbiList<IClientPaie> result = Model.ClientPaieModel.NewCollection();
            foreach (IClientPaie clientPaie in GetAllClientPaies())
                if (clientPaie.GetFromUtilisateurs(utilisateur.InstanceId) != null)
                    result.Add(clientPaie);
            return result;
        }

        /// <summary>
        /// The company files of the Sage clients linked to the ISIS client of that code, limited to
        /// those the current user may open when a user is given.
        /// </summary>
        private UbiList<IBaseSociete> GetAllBasesSocieteByClientISISImplementation(string codeClient, IUtilisateur currentUser)
        {
            UbiList<IBaseSociete> result = Model.BaseSocieteModel.NewCollection();
            foreach (IClientSage clientSage in GetAllClientSages())
            {
                // Sage clients with no ISIS link are skipped before any lookup is made.
                if (clientSage.IdIsisClientCiel == null)
                    continue;
                // The ISIS record is fetched once per Sage client. A missing record or a different
                // CodeClient skips that Sage client, and the code comparison is exact and ordinal.
                IIsisClientCiel clientCiel = MainManager.IsisCielManager.GetIsisClientCiel(clientSage.IdIsisClientCiel.Value);
                if (clientCiel == null || clientCiel.CodeClient != codeClient)
                    continue;
                foreach (IClientPaie clientPaie in clientSage.ClientsPaie)
                    foreach (IBaseSociete baseSociete in clientPaie.BasesSocietes)
                        if (currentUser == null || clientPaie.GetFromUtilisateurs(currentUser.InstanceId) != null)
                            result.Add(baseSociete);
            }
            return result;
        }

        #endregion

        #region Factory

        /// <summary>
        /// Factory is the model of this manager. It supplies the typed sub-factories that Model
        /// exposes, and it builds the manager itself.
        /// </summary>
        [Serializable]
        public sealed class Factory : AdministrationManagerModel
        {
            /// <summary>
            /// The base receives the world model and this manager's type, so instances it describes
            /// are AdministrationManagerObject, under the name "AdministrationManager".
            /// </summary>
            public Factory(PaieOrchestraModel model) : base(model, typeof(AdministrationManagerObject),
                "AdministrationManager", "AdministrationManager")
            {
            }

            protected override void InitSubFactories()
            {
                // Each sub-factory is built on the same world model, which is cast here from
                // WorldObject.
                PaieOrchestraModel world = (PaieOrchestraModel)WorldObject;
                UtilisateurModel = new UtilisateurObject.Factory(world);
                ClientPaieModel = new ClientPaieObject.Factory(world);
                BaseSocieteModel = new BaseSocieteObject.Factory(world);
                ClientSageModel = new ClientSageObject.Factory(world);
                AssociationUtilisateurClientSageModel = new AssociationUtilisateurClientSageObject.Factory(world);
                AssociationClientPaieMessageModel = new AssociationClientPaieMessageObject.Factory(world);
                ParametrageOrchestraModel = new ParametrageOrchestraObject.Factory(world);
                PreferenceModel = new PreferenceObject.Factory(world);
                InfosSocieteModel = new InfosSocieteObject.Factory(world);
                ConsentementModel = new ConsentementObject.Factory(world);
                // The DTO model reuses the static BaseSocieteDto.FACTORY instead of building a new
                // factory.
                BaseSocieteDtoModel = BaseSocieteDto.FACTORY;
            }

            /// <summary>
            /// The only place the private constructor is reached, passing this factory as the
            /// model.
            /// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                return new AdministrationManagerObject(this, mainManager);
            }
        }

        #endregion
    }
}
