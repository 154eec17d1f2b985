using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Xml;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Security;
using System.Xml.XPath;
using Valdera.Kernel;

namespace AlteTra.Orchestra.Model.Administration
{
    /// <summary>
    /// Manager contract for the administration model: users, client accounts, company databases,
    /// preferences, consents and the global settings, plus sign-up, plan transfer and database
    /// backup, restore, duplication and deletion.
    /// </summary>
    [UbiPersistence]
    public interface IAdministrationManager : UbiManager
    {
        #region Constructions
        /// <summary>
        /// Main manager this administration manager belongs to; used to reach the rest of the
        /// payroll model.
        /// </summary>
        AlteTra.Orchestra.Model.Main.IPaieOrchestraMainManager MainManager { get; }


        #endregion

        #region Méthodes

        /// <summary>
        /// Lists the company databases a user may open, looked up by the user's code rather than by
        /// the instance.
        /// </summary>
        UbiList<IBaseSociete> GetAllBasesSocieteByUtilisateur(string codeUtilisateur);

        /// <summary>
        /// Same lookup as the code overload, starting from an already loaded user.
        /// </summary>
        UbiList<IBaseSociete> GetAllBasesSocieteByUtilisateur(IUtilisateur utilisateur);

        /// <summary>
        /// Lists the company databases of an ISIS client code; the current user is passed so the
        /// result can be limited to what that user may see.
        /// </summary>
        UbiList<IBaseSociete> GetAllBasesSocieteByClientISIS(string codeClient, IUtilisateur currentUser);

        /// <summary>
        /// Lists the payroll client accounts reachable by the given user.
        /// </summary>
        UbiList<IClientPaie> GetAllClientsPaieByUtilisateur(IUtilisateur utilisateur);
        
        /// <summary>
        /// Lists every user attached to one company database.
        /// </summary>
        UbiList<IUtilisateur> GetAllUtilisateursByBaseSociete(IBaseSociete baseSociete);

        /// <summary>
        /// Returns the principal user of a company database, or null if none is recorded.
        /// </summary>
        IUtilisateur GetUtilisateurPrincipalByBaseSociete(IBaseSociete baseSociete);

        /// <summary>
        /// Tells whether the user may open the company database with this id; call it before any
        /// access made on the user's behalf.
        /// </summary>
        bool BaseSocieteAutorisee(IUtilisateur utilisateur, Guid idSociete);

        /// <summary>
        /// Copies the payroll plan from a source database to a destination database. Errors are
        /// collected in the container passed by reference rather than thrown; dateDepart is the
        /// start date of the copied data and choixEntite holds the entities chosen for the
        /// transfer.
        /// </summary>
        void TransfertPlanDePaie(TypeApplication application
                                    , Guid idBaseSource
                                    , Guid idBaseDestination
                                    , TypeTransfert typeTransfert
                                    , ref UbiErrorContainer errorContainer
                                    , string origine
                                    , UbiDate dateDepart
                                    , Hashtable choixEntite);

        /// <summary>
        /// Signs up a new customer and returns the id of the created record, or null when sign-up
        /// did not complete. Call VerifieInscription first with the same data.
        /// </summary>
        Guid? Inscription(TypeApplication application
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
                                    , TypeMarque marque);

        /// <summary>
        /// Checks sign-up data before Inscription; returns false and fills the error container when
        /// a field is rejected.
        /// </summary>
        bool VerifieInscription(string raisonSociale
                                    , string numeroVoie
                                    , string complement
                                    , string codePostal
                                    , string ville
                                    , TypeCivilite civilite
                                    , string nom
                                    , string prenom
                                    , string telephone
                                    , string email
                                    , TypeMarque marque
                                    , ref UbiErrorContainer errorContainer);

        /// <summary>
        /// Indique si le cache Paie est actif.
        /// </summary>
        bool IsPaieCacheActive(IBaseSociete baseSociete);

        /// <summary>
        /// Creates the physical database of a company record; returns false on failure.
        /// </summary>
        bool CreationBaseDonnees(IBaseSociete baseSociete);

        /// <summary>
        /// Migrates data for the given product id; errors are added to the container passed by
        /// reference.
        /// </summary>
        void MigrationCiel(TypeMigrationCiel typeMigration, long IDProduit, ref UbiErrorContainer errors);

        /// <summary>
        /// Exports the payroll plan of a source database as raw bytes from dateDepart on; errors go
        /// to the container.
        /// </summary>
        byte[] ExportPlanDePaie(Guid idBaseSource
                                    , ref UbiErrorContainer errorContainer
                                    , UbiDate dateDepart);
        /// <summary>
        /// Same export as ExportPlanDePaie, returned as an XML document.
        /// </summary>
        XmlDocument ExportXmlPlanDePaie(Guid idBaseSource
            , ref UbiErrorContainer errorContainer
            , UbiDate dateDepart);

        /// <summary>
        /// Invalidates the payroll cache of every company database at once.
        /// </summary>
        void InvalidateAllPaieCaches();

        /// <summary>
        /// Lists the company databases whose cache has the given status code.
        /// </summary>
        UbiList<IBaseSociete> GetAllBasesSocieteByCacheStatut(Int16 statut);

        /// <summary>
        /// Lists the names of the backups of a company database; these names are the input expected
        /// by SupprimeSauvegardes.
        /// </summary>
        List<String> GetListeSauvegardes(IBaseSociete baseSociete, ref UbiErrorContainer errorContainer);
        /// <summary>
        /// Deletes the named backups of a company database; errors go to the container.
        /// </summary>
        void SupprimeSauvegardes(IBaseSociete baseSociete, List<String> ListeSauvegardes, ref UbiErrorContainer errorContainer);

        /// <summary>
        /// Registers a database file as a new company database and returns the created record.
        /// </summary>
        IBaseSociete ReferencementBaseDonnees(String fileName, TypeMarque marque, Guid? idSynchroDemande, TypeSGBD typeSGBD,
                                               ref UbiErrorContainer errorContainer);
        /// <summary>
        /// Restores a backup file into an existing company database.
        /// </summary>
        void RestaurationBaseDonnees(IBaseSociete baseSociete, String fichierSauvegarde, Guid? idSynchroDemande,
                                     ref UbiErrorContainer errorContainer);
        /// <summary>
        /// Restores a backup file without an existing company record, using the given database
        /// engine type and brand.
        /// </summary>
        void RestaurationBaseDonnees(TypeSGBD typeSGBD, String fichierSauvegarde, Guid? idSynchroDemande, TypeMarque marque,
                                      ref UbiErrorContainer errorContainer);
        /// <summary>
        /// Backs up a company database under the given backup name.
        /// </summary>
        void SauvegardeBaseDonnees(IBaseSociete baseSociete, String backupName,
                                    ref UbiErrorContainer errorContainer);

        /// <summary>
        /// Deletes the physical database of a company record; errors go to the container.
        /// </summary>
        void SuppressionBaseDonnees(IBaseSociete baseSociete,
                                    ref UbiErrorContainer errorContainer);

        /// <summary>
        /// Returns the synchronisation id of the payroll side of a company database.
        /// </summary>
        Guid GetPaieIdSynchro(IBaseSociete baseSociete, ref UbiErrorContainer errorContainer);

        /// <summary>
        /// Signs up a folder for social declarations; returns null when nothing was created.
        /// </summary>
        Guid? InscriptionDeclarationsSociales(string nomDossier, string cheminDossier, string schemaName, TypeMarque marque);

        /// <summary>
        /// Detaches a company database from the payroll cache.
        /// </summary>
        void DisconnectFromPaieCache(IBaseSociete baseSociete);

        /// <summary>
        /// Logs an access attempt made through a proxy, whether it was granted or refused.
        /// </summary>
        void LogAccessUsingProxy(bool isGranted, string userCode, string folderCode, string comment);

        bool DuplicationBase(IBaseSociete baseSociete, UbiErrorContainer errors, ref string newMotPasse, ref string pathAndNameDuplicateBase);
        #endregion

        #region Manager

        #region IUtilisateur

        /// <summary>
        /// Obtient une liste de l'ensemble des utilisateurs> en base de donnees.
        /// </summary>
        UbiList<IUtilisateur> GetAllUtilisateurs();

        /// <summary>
        /// Obtient un liste de l'ensemble des utilisateurs> en base de donnees.
        /// </summary>
        UbiList<IUtilisateur> GetAllUtilisateurs(SbfQueryContext queryContext);

        /// <summary>
        /// Obtient une instance de utilisateur à partir de son code.
        /// </summary>
        IUtilisateur GetUtilisateurBySK(string code);

        /// <summary>
        /// Obtient une liste de utilisateurs satisfaisant le filtrage logique, le regroupement et 
        /// l'ordre de tri spécifiés.
        /// </summary>
        UbiList<IUtilisateur> GetUtilisateurs(String suchThat,
                                                   String distinctOn,
                                                   String sortedBy);

        /// <summary>
        /// Obtient une liste de utilisateurs satisfaisant le filtrage logique, le regroupement, 
        /// l'ordre de tri spécifiés et le contexte de requêtage.
        /// </summary>
        UbiList<IUtilisateur> GetUtilisateurs(SbfQueryContext queryContext,
                                                   String suchThat,
                                                   String distinctOn,
                                                   String sortedBy);

        /// <summary>
        /// Obtient un utilisateur à partir de son email .
        /// </summary>
        IUtilisateur GetUtilisateurByEmail(string email);

        /// <summary>
        /// Obtient une instance de utilisateur à partir de sa clé primaire.
        /// </summary>
        IUtilisateur GetUtilisateur(Guid instanceId);

        /// <summary>
        /// Vérifie si il existe déjà un utilisateur portant l'email passé en paramêtre.
        /// </summary>
        bool ExisteUtilisateurByEmail(string email);

        #endregion

        #region IClientPaie

        /// <summary>
        /// Obtient une liste de l'ensemble des clientPaies> en base de donnees.
        /// </summary>
        UbiList<IClientPaie> GetAllClientPaies();

        /// <summary>
        /// Obtient un liste de l'ensemble des clientPaies> en base de donnees.
        /// </summary>
        UbiList<IClientPaie> GetAllClientPaies(SbfQueryContext queryContext);

        /// <summary>
        /// Obtient une instance de clientPaie à partir de son code.
        /// </summary>
        IClientPaie GetClientPaieBySK(string code);

        /// <summary>
        /// Obtient une liste de clientPaies satisfaisant le filtrage logique, le regroupement et 
        /// l'ordre de tri spécifiés.
        /// </summary>
        UbiList<IClientPaie> GetClientPaies(String suchThat,
                                                   String distinctOn,
                                                   String sortedBy);

        /// <summary>
        /// Obtient une liste de clientPaies satisfaisant le filtrage logique, le regroupement, 
        /// l'ordre de tri spécifiés et le contexte de requêtage.
        /// </summary>
        UbiList<IClientPaie> GetClientPaies(SbfQueryContext queryContext,
                                                   String suchThat,
                                                   String distinctOn,
                                                   String sortedBy);

        /// <summary>
        /// Supprime l'instance passée en paramètre
        /// </summary>
        bool DeleteClientPaie(IClientPaie clientPaie, UbiErrorContainer errorContainer);

        /// <summary>
        /// Obtient une instance de clientPaie à partir de sa clé primaire.
        /// </summary>
        IClientPaie GetClientPaie(Guid instanceId);

        #endregion

        #region IBaseSociete

        /// <summary>
        /// Obtient une liste de l'ensemble des basesSociete> en base de donnees.
        /// </summary>
        UbiList<IBaseSociete> GetAllBasesSociete();

        /// <summary>
        /// Obtient un liste de l'ensemble des basesSociete> en base de donnees.
        /// </summary>
        UbiList<IBaseSociete> GetAllBasesSociete(SbfQueryContext queryContext);

        /// <summary>
        /// Obtient une instance de baseSociete à partir de son code.
        /// </summary>
        IBaseSociete GetBaseSocieteBySK(string code);

        /// <summary>
        /// Obtient une liste de basesSociete satisfaisant le filtrage logique, le regroupement et 
        /// l'ordre de tri spécifiés.
        /// </summary>
        UbiList<IBaseSociete> GetBasesSociete(String suchThat,
                                                   String distinctOn,
                                                   String sortedBy);

        /// <summary>
        /// Obtient une liste de basesSociete satisfaisant le filtrage logique, le regroupement, 
        /// l'ordre de tri spécifiés et le contexte de requêtage.
        /// </summary>
        UbiList<IBaseSociete> GetBasesSociete(SbfQueryContext queryContext,
                                                   String suchThat,
                                                   String distinctOn,
                                                   String sortedBy);

        /// <summary>
        /// Supprime l'instance passée en paramètre
        /// </summary>
        bool DeleteBaseSociete(IBaseSociete baseSociete, UbiErrorContainer errorContainer);

        /// <summary>
        /// Obtient une instance de baseSociete à partir de sa clé primaire.
        /// </summary>
        IBaseSociete GetBaseSociete(Guid instanceId);

        #endregion

        #region IClientSage

        /// <summary>
        /// Obtient une liste de l'ensemble des clientSages> en base de donnees.
        /// </summary>
        UbiList<IClientSage> GetAllClientSages();

        /// <summary>
        /// Obtient un liste de l'ensemble des clientSages> en base de donnees.
        /// </summary>
        UbiList<IClientSage> GetAllClientSages(SbfQueryContext queryContext);

        /// <summary>
        /// Obtient une instance de clientSage à partir de son code.
        /// </summary>
        IClientSage GetClientSageBySK(string code);

        /// <summary>
        /// Obtient une liste de clientSages satisfaisant le filtrage logique, le regroupement et 
        /// l'ordre de tri spécifiés.
        /// </summary>
        UbiList<IClientSage> GetClientSages(String suchThat,
                                                   String distinctOn,
                                                   String sortedBy);

        /// <summary>
        /// Obtient une liste de clientSages satisfaisant le filtrage logique, le regroupement, 
        /// l'ordre de tri spécifiés et le contexte de requêtage.
        /// </summary>
        UbiList<IClientSage> GetClientSages(SbfQueryContext queryContext,
                                                   String suchThat,
                                                   String distinctOn,
                                                   String sortedBy);

        /// <summary>
        /// Supprime l'instance passée en paramètre
        /// </summary>
        bool DeleteClientSage(IClientSage clientSage, UbiErrorContainer errorContainer);

        /// <summary>
        /// Obtient une instance de clientSage à partir de sa clé primaire.
        /// </summary>
        IClientSage GetClientSage(Guid instanceId);

        #endregion

        #region AssociationUtilisateurClientSage

        /// <summary>
        /// Obtient une instance de associationUtilisateurClientSage à partir de sa clé primaire.
        /// </summary>
        IAssociationUtilisateurClientSage GetAssociationUtilisateurClientSage(Guid instanceId);

        #endregion

        #region AssociationClientPaieMessage

        /// <summary>
        /// Obtient une instance de associationClientPaieMessage à partir de sa clé primaire.
        /// </summary>
        IAssociationClientPaieMessage GetAssociationClientPaieMessage(Guid instanceId);

        #endregion

        #region ParametrageOrchestra

        /// <summary>
        /// Obtient l'instance "globale" de la classe ParametrageOrchestra.
        /// </summary>
        IParametrageOrchestra ParametrageOrchestra { get; }

        #endregion

        #region Preference

        /// <summary>
        /// Obtient l'instance de la classe Preference ayant la clé fournie
        /// en paramètre. Par défaut, la recherche s'effectue directement en
        /// base. Pour forcer une recherche en cache mémoire, utiliser l'opérateur
        /// "+" avant la clé : "+key".
        /// </summary>
        /// <param name="key">The key.</param>
        IPreference GetPreferenceByKey(string key);

        /// <summary>
        /// Obtient une liste de l'ensemble des preferences> en base de donnees.
        /// </summary>
        UbiList<IPreference> GetAllPreferences();

        /// <summary>
        /// Obtient un liste de l'ensemble des preferences> en base de donnees.
        /// </summary>
        UbiList<IPreference> GetAllPreferences(SbfQueryContext queryContext);

        /// <summary>
        /// Obtient une instance de preference à partir de sa clé primaire.
        /// </summary>
        IPreference GetPreference(Guid instanceId);

        /// <summary>
        /// Obtient une liste de preferences satisfaisant le filtrage logique, le regroupement et 
        /// l'ordre de tri spécifiés.
        /// </summary>
        UbiList<IPreference> GetPreferences(String suchThat,
                                                   String distinctOn,
                                                   String sortedBy);

        /// <summary>
        /// Obtient une liste de preferences satisfaisant le filtrage logique, le regroupement, 
        /// l'ordre de tri spécifiés et le contexte de requêtage.
        /// </summary>
        UbiList<IPreference> GetPreferences(SbfQueryContext queryContext,
                                                   String suchThat,
                                                   String distinctOn,
                                                   String sortedBy);

        /// <summary>
        /// Obtient une liste de préférences en fonction de leur type.
        /// </summary>
        /// <param name="typeEnum">Type de la préférence.</param>
        /// <param name="subType">Sous type de la préférence.</param>
        UbiList<IPreference> GetPreferencesByType(TypePreference? typeEnum, string subType);
        
        /// <summary>
        /// Obtient une liste de préférences en fonction de leur type.
        /// </summary>
        /// <param name="queryContext">Contexte de la requête.</param>
        /// <param name="typeEnum">Type de la préférence.</param>
        /// <param name="subType">Sous type de la préférence.</param>
        UbiList<IPreference> GetPreferencesByType(SbfQueryContext queryContext, TypePreference? typeEnum, string subType);

        #endregion

        #region InfosSociete

        /// <summary>
        /// Obtient une liste de l'ensemble des infosSocietes> en base de donnees.
        /// </summary>
        UbiList<IInfosSociete> GetAllInfosSocietes();

        /// <summary>
        /// Obtient un liste de l'ensemble des infosSocietes> en base de donnees.
        /// </summary>
        UbiList<IInfosSociete> GetAllInfosSocietes(SbfQueryContext queryContext);

        /// <summary>
        /// Obtient une instance de infosSociete à partir de sa clé primaire.
        /// </summary>
        IInfosSociete GetInfosSociete(Guid instanceId);

        /// <summary>
        /// Obtient une liste de infosSocietes satisfaisant le filtrage logique, le regroupement et 
        /// l'ordre de tri spécifiés.
        /// </summary>
        UbiList<IInfosSociete> GetInfosSocietes(String suchThat,
                                                   String distinctOn,
                                                   String sortedBy);

        /// <summary>
        /// Obtient une liste de infosSocietes satisfaisant le filtrage logique, le regroupement, 
        /// l'ordre de tri spécifiés et le contexte de requêtage.
        /// </summary>
        UbiList<IInfosSociete> GetInfosSocietes(SbfQueryContext queryContext,
                                                   String suchThat,
                                                   String distinctOn,
                                                   String sortedBy);

        #endregion

        #region Consentement

        /// <summary>
        /// Obtient une liste de l'ensemble des consentements> en base de donnees.
        /// </summary>
        UbiList<IConsentement> GetAllConsentements();

        /// <summary>
        /// Obtient un liste de l'ensemble des consentements> en base de donnees.
        /// </summary>
        UbiList<IConsentement> GetAllConsentements(SbfQueryContext queryContext);

        /// <summary>
        /// Obtient une instance de consentement à partir de sa clé primaire.
        /// </summary>
        IConsentement GetConsentement(Guid instanceId);

        /// <summary>
        /// Obtient une liste de consentements satisfaisant le filtrage logique, le regroupement et 
        /// l'ordre de tri spécifiés.
        /// </summary>
        UbiList<IConsentement> GetConsentements(String suchThat,
                                                   String distinctOn,
                                                   String sortedBy);

        /// <summary>
        /// Obtient une liste de consentements satisfaisant le filtrage logique, le regroupement, 
        /// l'ordre de tri spécifiés et le contexte de requêtage.
        /// </summary>
        UbiList<IConsentement> GetConsentements(SbfQueryContext queryContext,
                                                   String suchThat,
                                                   String distinctOn,
                                                   String sortedBy);

        /// <summary>
        /// Donne la liste des consentements acceptés pour un utilisateur.
        /// </summary>
        /// <param name="idUtilisateur">L'id de l'utilisateur.</param>
        UbiList<IConsentement> GetConsentementByIdxUtilisateur(Guid idUtilisateur);

        /// <summary>
        /// Donne la liste des consentements acceptés pour un utilisateur.
        /// </summary>
        /// <param name="queryContext">Le contexte de requête.</param>
        /// <param name="idUtilisateur">L'id de l'utilisateur.</param>
        UbiList<IConsentement> GetConsentementByIdxUtilisateur(SbfQueryContext queryContext, Guid idUtilisateur);

        #endregion

        #region CreateV6Transactables - PlaceHolder METHODES
        /// <summary>
        /// Crée une nouvelle instance de la classe Utilisateur.
        /// </summary>
        /// <returns>L'instance nouvellement créée.</returns>
        IUtilisateur CreateUtilisateur();

        /// <summary>
        /// Crée une nouvelle instance de la classe ClientPaie.
        /// </summary>
        /// <returns>L'instance nouvellement créée.</returns>
        IClientPaie CreateClientPaie();

        /// <summary>
        /// Crée une nouvelle instance de la classe BaseSociete.
        /// </summary>
        /// <returns>L'instance nouvellement créée.</returns>
        IBaseSociete CreateBaseSociete();

        /// <summary>
        /// Crée une nouvelle instance de la classe ClientSage.
        /// </summary>
        /// <returns>L'instance nouvellement créée.</returns>
        IClientSage CreateClientSage();

        /// <summary>
        /// Crée une nouvelle instance de la classe AssociationUtilisateurClientSage.
        /// </summary>
        /// <returns>L'instance nouvellement créée.</returns>
        IAssociationUtilisateurClientSage CreateAssociationUtilisateurClientSage();

        /// <summary>
        /// Crée une nouvelle instance de la classe AssociationClientPaieMessage.
        /// </summary>
        /// <returns>L'instance nouvellement créée.</returns>
        IAssociationClientPaieMessage CreateAssociationClientPaieMessage();

        /// <summary>
        /// Crée une nouvelle instance de la classe ParametrageOrchestra.
        /// </summary>
        /// <returns>L'instance nouvellement créée.</returns>
        IParametrageOrchestra CreateParametrageOrchestra();

        /// <summary>
        /// Crée une nouvelle instance de la classe Preference.
        /// </summary>
        /// <returns>L'instance nouvellement créée.</returns>
        IPreference CreatePreference();

        /// <summary>
        /// Crée une nouvelle instance de la classe InfosSociete.
        /// </summary>
        /// <returns>L'instance nouvellement créée.</returns>
        IInfosSociete CreateInfosSociete();

        /// <summary>
        /// Crée une nouvelle instance de la classe Consentement.
        /// </summary>
        /// <returns>L'instance nouvellement créée.</returns>
        IConsentement CreateConsentement();

        #endregion
        #endregion
    }
}
