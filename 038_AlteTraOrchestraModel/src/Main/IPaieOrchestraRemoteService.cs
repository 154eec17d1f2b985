/*
 * Declares the remote service through which a client reaches the payroll orchestration server.
 * Most operations take a UbiRemotingContext and refer to server objects by UbiRemoteKey, getting
 * back keys or UbiRemoteCollection values rather than the objects themselves. Each method name
 * starts with the kind of object it acts on (BaseSociete, ClientPaie, Message,
 * AdministrationManager, AutorisationsManager, and so on), which puts calls on many object types
 * behind this one interface. Outcomes come back in different ways: a bool, a nullable Guid, out
 * status and message pairs, or a ref UbiErrorContainer.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Remoting;

using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using System.Xml;
using Valdera.Kernel.Core;

namespace AlteTra.Orchestra.Model.Main
{
    /// <summary>
    /// Extends UbiRemoteService, so implementations plug into the same remoting infrastructure as
    /// the other Ubi services.
    /// </summary>
    public interface IPaieOrchestraRemoteService : UbiRemoteService
    {
        /// <summary>
        /// Resolves the configuration for one company code; ipOrchestra is passed through as a
        /// plain string.
        /// </summary>
        PaieRemoteConfiguration GetRemoteConfiguration(UbiRemotingContext context, string companyCode, string ipOrchestra);
        /// <summary>
        /// The bool and messageErreur are returned together; being out, messageErreur is always
        /// assigned by any implementation, so callers can read it whatever the result.
        /// </summary>
        bool VerifieVersionClientServeur(string versionClient, Version dllAlteTraModelClient, out string messageErreur);
        /// <summary>
        /// Returns nothing, so it gives no sign of success. The password arrives as a byte array
        /// here, whereas UtilisateurConnexionAutorisee takes it as a string.
        /// </summary>
        void SetConnectionInfoOrchestra(TypeSGBD typeSGBD, String url, string login, byte[] motPasse, string keyDeclaration, bool SSPI, Int32 topCount, Int32 anneeDADSU);
        /// <summary>
        /// Takes only a TypeSGBD and no address or credentials. Both the StatutConnexion and the
        /// message are out values, so they are always set when the call returns.
        /// </summary>
        bool TryConnectOrchestra(TypeSGBD typeSGBD, out StatutConnexion statut, out string messageErreur);
        /// <summary>
        /// The Guid is not nullable, so it cannot show failure as null; statut and messageErreur
        /// carry the outcome.
        /// </summary>
        Guid TryConnectDossier(TypeSGBD typeSGBD, string nomDossier, string cheminDossier, string schemaName, out StatutConnexion statut, out string messageErreur);
        string GetNomServeurDossier(TypeSGBD typeSGBD, string cheminDossier);
        /// <summary>
        /// Unlike TryConnectDossier, this returns Guid?, so a caller must handle a null result.
        /// </summary>
        Guid? AjouteDossier(TypeSGBD typeSGBD, string nomDossier, string cheminDossier, TypeMarque marque);
        /// <summary>
        /// Takes an IBaseSociete object directly, while the other BaseSociete operations take a
        /// UbiRemoteKey.
        /// </summary>
        bool VerifieInfosOrchestra(IBaseSociete baseSociete, string nomBase, string nomServeur, TypeSGBD typeSGBDVoulu);
        string CreateOrchestra(TypeSGBD typeSGBD);
        void ReferenceOrchestra(string cheminOrchestra, TypeSGBD typeSGBD);

        bool UtilisateurConnexionAutorisee(UbiRemotingContext context, UbiRemoteKey utilisateurInstanceKey, string motPasse);

        void UtilisateurReinitialisationMotPasse(UbiRemotingContext context, UbiRemoteKey utilisateurInstanceKey, TypeMarque marque);

        UbiRemoteKey ClientPaieGetIsisProduitActif(UbiRemotingContext context, UbiRemoteKey clientPaieInstanceKey);

        UbiRemoteKey ClientPaieGetIsisProduit(UbiRemotingContext context, UbiRemoteKey clientPaieInstanceKey);

        /// <summary>
        /// dateReference is passed by ref, so the caller must assign it before the call and may
        /// find it changed afterwards.
        /// </summary>
        int[] BaseSocieteGetInfosFacturationForIsis(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey, int annee, int mois, ref UbiDate dateReference);

        bool BaseSocieteGetNombreDeSalariesDepasseForIsis(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey);

        /// <summary>
        /// validationMois adds a flag to the bulletin-count check; otherwise it has the same shape
        /// as the salaried-count check above.
        /// </summary>
        bool BaseSocieteGetNombreDeBulletinsDepasseForIsis(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey, bool validationMois);

        void BaseSocieteSetDepassementBoiteConfirme(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey);

        void BaseSocieteReinitialisationMotPasse(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey, TypeMarque marque);

        UbiRemoteKey BaseSocieteGetUtilisateurPrincipal(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey);

        bool BaseSocieteExerciceRepriseCiel(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey, int Annee);

        void BaseSocieteInvalidatePaieCache(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey, string message);

        UbiRemoteKey BaseSocieteGetClientISIS(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey);

        UbiRemoteKey BaseSocieteGetProduitIsis(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey);

        UbiRemoteKey BaseSocieteGetCacheLocation(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey);

        /// <summary>
        /// Takes both a message key and a separate Guid id, the id naming the client association to
        /// fetch.
        /// </summary>
        UbiRemoteKey MessageGetAssociationClientPaieByIdClientPaie(UbiRemotingContext context, UbiRemoteKey messageInstanceKey, Guid id);

        /// <summary>
        /// Overload that identifies the user by code string; the next one takes the user's remote
        /// key.
        /// </summary>
        UbiRemoteCollection AdministrationManagerGetAllBasesSocieteByUtilisateur(UbiRemotingContext context, string codeUtilisateur);

        UbiRemoteCollection AdministrationManagerGetAllBasesSocieteByUtilisateur(UbiRemotingContext context, UbiRemoteKey utilisateurKey);

        UbiRemoteCollection AdministrationManagerGetAllBasesSocieteByClientISIS(UbiRemotingContext context, string codeClient, UbiRemoteKey currentUserKey);

        UbiRemoteCollection AdministrationManagerGetAllClientsPaieByUtilisateur(UbiRemotingContext context, UbiRemoteKey utilisateurKey);

        UbiRemoteCollection AdministrationManagerGetAllUtilisateursByBaseSociete(UbiRemotingContext context, UbiRemoteKey baseSocieteKey);

        UbiRemoteKey AdministrationManagerGetUtilisateurPrincipalByBaseSociete(UbiRemotingContext context, UbiRemoteKey baseSocieteKey);

        /// <summary>
        /// Identifies the company base by Guid rather than by UbiRemoteKey.
        /// </summary>
        bool AdministrationManagerBaseSocieteAutorisee(UbiRemotingContext context, UbiRemoteKey utilisateurKey, Guid idSociete);

        /// <summary>
        /// Returns void, so errors come back only through the ref errorContainer. choixEntite is an
        /// untyped Hashtable.
        /// </summary>
        void AdministrationManagerTransfertPlanDePaie(UbiRemotingContext context, TypeApplication application, Guid idBaseSource, Guid idBaseDestination, TypeTransfert typeTransfert, ref UbiErrorContainer errorContainer, string origine, UbiDate dateDepart, Hashtable choixEntite);

        /// <summary>
        /// Returns Guid?, so null is a possible result; produitIsis is also nullable.
        /// </summary>
        Guid? AdministrationManagerInscription(UbiRemotingContext context, TypeApplication application, Int64? produitIsis, string raisonSociale, string numeroVoie, string complement, string codePostal, string ville, TypeCivilite civilite, string nom, string prenom, string telephone, string email, string schemaName, TypeMarque marque);

        /// <summary>
        /// Takes the same identity and address fields as AdministrationManagerInscription, without
        /// application, produitIsis and schemaName. It returns a bool and fills errorContainer.
        /// </summary>
        bool AdministrationManagerVerifieInscription(UbiRemotingContext context, string raisonSociale, string numeroVoie, string complement, string codePostal, string ville, TypeCivilite civilite, string nom, string prenom, string telephone, string email, TypeMarque marque, ref UbiErrorContainer errorContainer);

        bool AdministrationManagerIsPaieCacheActive(UbiRemotingContext context, UbiRemoteKey baseSocieteKey);

        bool AdministrationManagerCreationBaseDonnees(UbiRemotingContext context, UbiRemoteKey baseSocieteKey);

        void AdministrationManagerMigrationCiel(UbiRemotingContext context, TypeMigrationCiel typeMigration, Int64 IDProduit, ref UbiErrorContainer errors);

        /// <summary>
        /// Same inputs as AdministrationManagerExportXmlPlanDePaie; this one returns raw bytes, the
        /// next an XmlDocument.
        /// </summary>
        byte[] AdministrationManagerExportPlanDePaie(UbiRemotingContext context, Guid idBaseSource, ref UbiErrorContainer errorContainer, UbiDate dateDepart);

        XmlDocument AdministrationManagerExportXmlPlanDePaie(UbiRemotingContext context, Guid idBaseSource, ref UbiErrorContainer errorContainer, UbiDate dateDepart);

        void AdministrationManagerInvalidateAllPaieCaches(UbiRemotingContext context);

        /// <summary>
        /// The cache status filter is a short, not an enum.
        /// </summary>
        UbiRemoteCollection AdministrationManagerGetAllBasesSocieteByCacheStatut(UbiRemotingContext context, short statut);

        /// <summary>
        /// Backup names come back as strings; AdministrationManagerSupprimeSauvegardes takes a list
        /// of the same shape.
        /// </summary>
        List<string> AdministrationManagerGetListeSauvegardes(UbiRemotingContext context, UbiRemoteKey baseSocieteKey, ref UbiErrorContainer errorContainer);

        void AdministrationManagerSupprimeSauvegardes(UbiRemotingContext context, UbiRemoteKey baseSocieteKey, List<string> ListeSauvegardes, ref UbiErrorContainer errorContainer);

        /// <summary>
        /// Returns the remote key of the referenced base; idSynchroDemande may be null.
        /// </summary>
        UbiRemoteKey AdministrationManagerReferencementBaseDonnees(UbiRemotingContext context, string fileName, TypeMarque marque, Guid? idSynchroDemande, TypeSGBD typeSGBD, ref UbiErrorContainer errorContainer);

        /// <summary>
        /// Restores into an existing base given by key; the overload below instead takes a TypeSGBD
        /// and a TypeMarque and no base key.
        /// </summary>
        void AdministrationManagerRestaurationBaseDonnees(UbiRemotingContext context, UbiRemoteKey baseSocieteKey, string fichierSauvegarde, Guid? idSynchroDemande, ref UbiErrorContainer errorContainer);

        void AdministrationManagerRestaurationBaseDonnees(UbiRemotingContext context, TypeSGBD typeSGBD, string fichierSauvegarde, Guid? idSynchroDemande, TypeMarque marque, ref UbiErrorContainer errorContainer);

        void AdministrationManagerSauvegardeBaseDonnees(UbiRemotingContext context, UbiRemoteKey baseSocieteKey, string backupName, ref UbiErrorContainer errorContainer);

        void AdministrationManagerSuppressionBaseDonnees(UbiRemotingContext context, UbiRemoteKey baseSocieteKey, ref UbiErrorContainer errorContainer);

        Guid AdministrationManagerGetPaieIdSynchro(UbiRemotingContext context, UbiRemoteKey baseSocieteKey, ref UbiErrorContainer errorContainer);

        Guid? AdministrationManagerInscriptionDeclarationsSociales(UbiRemotingContext context, string nomDossier, string cheminDossier, string schemaName, TypeMarque marque);

        void AdministrationManagerDisconnectFromPaieCache(UbiRemotingContext context, UbiRemoteKey baseSocieteKey);

        void AdministrationManagerLogAccessUsingProxy(UbiRemotingContext context, bool isGranted, string userCode, string folderCode, string comment);

        /// <summary>
        /// errors is passed without ref here, while newMotPasse and pathAndNameDuplicateBase are
        /// ref and can carry values back to the caller.
        /// </summary>
        bool AdministrationManagerDuplicationBase(UbiRemotingContext context, UbiRemoteKey baseSocieteKey, UbiErrorContainer errors, ref string newMotPasse, ref string pathAndNameDuplicateBase);

        void AutorisationsManagerInitialiseDroits(UbiRemotingContext context);

        /// <summary>
        /// Returns a key for an entity-level right; the next method narrows it to one property of
        /// that entity.
        /// </summary>
        UbiRemoteKey AutorisationsManagerGetDroitEntite(UbiRemotingContext context, string nomEntite);

        UbiRemoteKey AutorisationsManagerGetDroitPropriete(UbiRemotingContext context, string nomEntite, string nomPropriete);

        /// <summary>
        /// Client and product ids are Int64 and the period is given as separate year and month;
        /// appelQuotidien is an extra flag.
        /// </summary>
        UbiRemoteCollection IsisCielManagerGetFacturationForIsis(UbiRemotingContext context, Int64 idClient, Int64 idProduit, Int32 annee, Int32 mois, bool appelQuotidien);

        /// <summary>
        /// Takes an array of product ids, so one call covers several products; the next method has
        /// the same shape.
        /// </summary>
        UbiRemoteCollection IsisCielManagerGetFacturationLiquidativeForOctave(UbiRemotingContext context, Int64[] idProduits);

        UbiRemoteCollection IsisCielManagerGetFacturationReabonnementForOctave(UbiRemotingContext context, Int64[] idProduits);
    }
}
