/*
 * Forwards payroll Orchestra operations from the client to a remote service that implements
 * IPaieOrchestraRemoteService, with one thin wrapper per remote operation. Callers reach the relay
 * through the lazily created Instance, whose constructor also builds the main manager that
 * MainManager exposes. Every wrapper takes a service from AllocService, makes its single remote
 * call inside try and returns the service with FreeService in finally. Most wrappers also read the
 * remoting context first and pass it as the first argument. Entity arguments travel as remote
 * keys, and returned entities or lists are wrapped by GetProxy or GetCollection before being cast
 * to the expected interface.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Core;
using Valdera.Proxy.Main;

using Sage.Components.Tenant.Model.Cache;
using AlteTra.Model.Main;
using AlteTra.Model.Parametres;
using AlteTra.Orchestra.Velnefen.IsisCiel;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Autorisations;
using AlteTra.Orchestra.Model.Exploitation;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Main;
using UbiMainManager = Valdera.Kernel.Meta.UbiMainManager;

namespace AlteTra.Orchestra.Velnefen.Main
{
    /// <summary>
    /// Relay bound to PaieOrchestraWorld.Instance under the name given to the base constructor. All
    /// remote traffic in this class goes through the base class's AllocService and FreeService
    /// pair.
    /// </summary>
    public class PaieOrchestraRelay : SbfRelay
    {
        #region Variables...

        /// <summary>
        /// Instance singleton pour éviter la duplication des DLL.
        /// </summary>
        private static PaieOrchestraRelay _instance;

        /// <summary>
        /// Verrou de création de l'instance singleton.
        /// </summary>
        private static readonly UbiLock _initLock = new UbiLock();

        #endregion

        #region Construction...

        /// <summary>
        /// contructeur
        /// </summary>
        public PaieOrchestraRelay()
            : base(PaieOrchestraWorld.Instance, "AlteTra.Orchestra")
        {
            // The world's main-manager model is instantiated with this relay as first argument and
            // null as second, and the result is stored in the base property. The cast throws
            // InvalidCastException during construction if the model yields anything other than an
            // IPaieOrchestraMainManager, and the MainManager property relies on that cast having
            // succeeded.
            base.UbiMainManager = (IPaieOrchestraMainManager)PaieOrchestraWorld.Instance.MainManagerModel.NewInstance(this, null);
        }

        #endregion

        #region Propriétés statiques...

        /// <summary>
        /// Propriété statique qui contient l'unique instance de la classe
        /// </summary>
        public static PaieOrchestraRelay Instance
        {
            // Every read takes the lock, so two threads making the first call at the same time
            // cannot each build a relay. After creation the lock is still taken, but the getter
            // only returns the stored field.
            get
            {
                lock (_initLock)
                {
                    // The field is null only until the first read. The shown code never resets it,
                    // so later reads all get the same relay.
                    if (_instance == null)
                    {
                        // Construction runs inside the lock, so the main-manager creation in the
                        // constructor happens once for the singleton even when several threads
                        // call at once.
                        _instance = new PaieOrchestraRelay();
                    }
                    return _instance;
                }
            }
        }

        #endregion

        #region Méthodes...

        /// <summary>
        /// Méthode permettant d'ajouter les informations de connexion
        /// </summary>
        /// <param name="host">le nom de l'hôte</param>
        public override void SetConnectionInfo(string host)
        {
            // Only the host comes from the caller. Port and service name are always the
            // registration defaults, so this overload cannot point the relay at any other port or
            // service name.
            base.SetConnectionInfo(host,
                                   PaieOrchestraRemoteServiceRegistration.DefaultPort,
                                   PaieOrchestraRemoteServiceRegistration.ServiceName);
        }

        /// <summary>
        /// Reads the remote configuration for a company code and an Orchestra address. Unlike the
        /// setup methods that follow, it sends the remoting context with the call.
        /// </summary>
        public PaieRemoteConfiguration GetRemoteConfiguration(string companyCode, string ipOrchestra)
        {
            // The context is read before a service is allocated and outside the try block, so if
            // this throws there is nothing to release.
            UbiRemotingContext context = GetContext();
            // Allocation also sits outside the try block. If it throws, the finally block is never
            // reached, so FreeService is not called without a service.
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // The remote result is returned unchanged. Any exception from the call propagates
                // to the caller after the finally block has run.
                return service.GetRemoteConfiguration(context, companyCode, ipOrchestra);
            }
            finally
            {
                // Releasing in finally returns the service whether the call succeeded or threw.
                // Without it, any remote failure would leave the service held. Every wrapper below
                // repeats this pairing.
                FreeService(service);
            }
        }

        /// <summary>
        /// Compare versions Pro/Orchestra.
        /// </summary>
        /// <param name="versionClient">Version Pro.</param>
        /// <param name="messageErreur">Message d'erreur éventuel.</param>
        /// <returns>True si même version, false sinon</returns>
        public bool VerifieVersionClientServeur(string versionClient, Version dllAlteTraModelClient, out string messageErreur)
        {
            // No remoting context is sent here, unlike the entity wrappers further down. The
            // version check runs on the bare service.
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // The boolean and the out message both come straight from the remote method. This
                // wrapper adds no text and no comparison of its own.
                return service.VerifieVersionClientServeur(versionClient, dllAlteTraModelClient, out messageErreur);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Ajoute les informations d'accès à Orchestra
        /// </summary>
        /// <remarks>
        /// AlteTra.Capiac.Autocreate uniquement.
        /// </remarks>
        public void SetConnectionInfoOrchestra(TypeSGBD typeSGBD, string url, string login, byte[] motPasse,
                                                                              string keyDeclaration, bool SSPI, int topCount, int anneeDADSU)
        {
            // Database type, URL, login, password bytes, declaration key, SSPI flag, top count and
            // year all go to the service in one call, without a context. The byte array is handed
            // over without any transformation here.
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                service.SetConnectionInfoOrchestra(typeSGBD, url, login, motPasse, keyDeclaration, SSPI, topCount, anneeDADSU);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Tentative de connectiond sur l'orchestra
        /// </summary>
        public bool TryConnectOrchestra(TypeSGBD typeSGBD, out StatutConnexion statut, out string messageErreur)
        {
            // The boolean and both out values are set entirely by the remote service. No remoting
            // context is sent.
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                return service.TryConnectOrchestra(typeSGBD, out statut, out messageErreur);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Tries to connect to a named folder at a path and schema for the given database type. It
        /// returns the Guid the service produces, with status and error text as out values, and
        /// sends no context.
        /// </summary>
        public Guid TryConnectDossier(TypeSGBD typeSGBD, string nomDossier, string cheminDossier, string schemaName,
                                      out StatutConnexion statut, out string messageErreur)
        {
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                return service.TryConnectDossier(typeSGBD, nomDossier, cheminDossier, schemaName, out statut, out messageErreur);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Asks the service for the server name behind a folder path. Whatever the service returns,
        /// including for a path it does not know, reaches the caller unchanged.
        /// </summary>
        public string GetNomServeurDossier(TypeSGBD typeSGBD, string cheminDossier)
        {
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                return service.GetNomServeurDossier(typeSGBD, cheminDossier);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Adds a folder and returns the service's nullable Guid unchanged. Callers therefore have
        /// to handle a null result.
        /// </summary>
        public Guid? AjouteDossier(TypeSGBD typeSGBD, string nomDossier, string cheminDossier, TypeMarque marque)
        {
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                return service.AjouteDossier(typeSGBD, nomDossier, cheminDossier, marque);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// The IBaseSociete is passed as the object itself rather than as a remote key, unlike the
        /// BaseSociete wrappers below. The expected base name, server and database type go with it.
        /// </summary>
        public bool VerifieInfosOrchestra(IBaseSociete baseSociete, string nomBase, string nomServeur, TypeSGBD typeSGBDVoulu)
        {
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                return service.VerifieInfosOrchestra(baseSociete, nomBase, nomServeur, typeSGBDVoulu);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Creates an Orchestra database for the given type. The returned string comes straight
        /// from the service, and no context is sent.
        /// </summary>
        public string CreateOrchestra(TypeSGBD typeSGBD)
        {
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                return service.CreateOrchestra(typeSGBD);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Registers an existing Orchestra at the given path. Nothing is returned, so failures show
        /// up only as exceptions from the remote call.
        /// </summary>
        public void ReferenceOrchestra(string cheminOrchestra, TypeSGBD typeSGBD)
        {
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                service.ReferenceOrchestra(cheminOrchestra, typeSGBD);
            }
            finally
            {
                FreeService(service);
            }
        }

        #endregion

        #region Propriétés...

        /// <summary>
        /// Accès à l'interface métier MainManager.
        /// </summary>
        public IPaieOrchestraMainManager MainManager
        {
            get
            {
                // Returns the manager stored by the constructor. The constructor's cast already
                // guarantees its type, so this cast fails only if the base property was reassigned
                // to some other type.
                return (IPaieOrchestraMainManager)base.UbiMainManager;
            }
        }

        public override Type RemoteInterface
        {
            // Reports the same interface that AllocService casts to, so both members name one
            // remote contract.
            get { return typeof(IPaieOrchestraRemoteService); }
        }

        #endregion

        #region Méthodes de QueryString...

        /// <summary>
        /// Monte un service distant.
        /// </summary>
        /// <returns>Le service.</returns>
        public new IPaieOrchestraRemoteService AllocService()
        {
            // Hides the base AllocService with a typed version. The cast throws
            // InvalidCastException if the base hands back a service that does not implement
            // IPaieOrchestraRemoteService. Every wrapper in this class calls this version, because
            // the unqualified call resolves to it.
            return (IPaieOrchestraRemoteService)base.AllocService();
        }

        #endregion

        #region Méthodes... sur Administration

        /// <summary>Connexion autorisée d'un utilisateur.</summary>
        /// <param name="utilisateurInstance">Utilisateur</param>
        /// <param name="motPasse">mot de passe</param>
        /// <returns>Autorisé ou pas.</returns>
        /// <remarks>
        /// ATTENTION NE PAS MODIFIER, AUTO-GENERE
        /// </remarks>
        public bool UtilisateurConnexionAutorisee(IUtilisateur utilisateurInstance, string motPasse)
        {
            // Entity wrappers from here on follow the same order: context, allocation, one remote
            // call with the entity's key, and release in finally.
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // The user is sent as its RemoteKey, reached by casting to UbiBaseObject. A null
                // user throws NullReferenceException and a user of another type throws
                // InvalidCastException. Both happen after allocation but inside the try block, so
                // the finally block still frees the service.
                return service.UtilisateurConnexionAutorisee(context, ((UbiBaseObject)utilisateurInstance).RemoteKey, motPasse);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>Réinitialisation du mot de passe.</summary>
        /// <param name="utilisateurInstance">Utilisateur</param>
        /// <remarks>
        /// ATTENTION NE PAS MODIFIER, AUTO-GENERE
        /// </remarks>
        public void UtilisateurReinitialisationMotPasse(IUtilisateur utilisateurInstance, TypeMarque marque)
        {
            // Sends the user's remote key and the brand value together in a one-way call. Nothing
            // is returned, so a failed reset shows up only as an exception.
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                service.UtilisateurReinitialisationMotPasse(context, ((UbiBaseObject)utilisateurInstance).RemoteKey, marque);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Reads the active product for a payroll client. The remote answer is turned into a local
        /// object by GetProxy and then cast to IIsisProduit.
        /// </summary>
        public IIsisProduit ClientPaieGetIsisProduitActif(IClientPaie clientPaieInstance)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // The cast applies to whatever GetProxy builds, so a proxy of any other type fails
                // here with InvalidCastException rather than later at the caller.
                return (IIsisProduit)GetProxy(service.ClientPaieGetIsisProduitActif(context, ((UbiBaseObject)clientPaieInstance).RemoteKey));
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Same shape as the active-product lookup above but calls ClientPaieGetIsisProduit on the
        /// service, so the two lookups can return different products for one client.
        /// </summary>
        public IIsisProduit ClientPaieGetIsisProduit(IClientPaie clientPaieInstance)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                return (IIsisProduit)GetProxy(service.ClientPaieGetIsisProduit(context, ((UbiBaseObject)clientPaieInstance).RemoteKey));
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Récupération des informations de Facturation (Mécanisme Isis ciel)
        /// </summary>
        /// <param name="baseSocieteInstance">base serveur</param>
        /// <param name="annee">Année des calculs</param>
        /// <param name="mois">Mois des calculs</param>
        /// <returns>L'Id du Traitment, l'Id de la Société, Le Nombre de Salariés et de Bulletins</returns>
        /// <exception cref="UbiException">Erreur à la connexion.</exception>
        public int[] BaseSocieteGetInfosFacturationForIsis(IBaseSociete baseSocieteInstance, int annee, int mois, ref UbiDate dateReference)
        {
            // dateReference is passed by ref to the service, so after return it holds whatever the
            // remote method left in it. The int array is returned without any check on its length
            // or contents.
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                return service.BaseSocieteGetInfosFacturationForIsis(context, ((UbiBaseObject)baseSocieteInstance).RemoteKey, annee, mois, ref dateReference);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Un client dépasse t il le nombre de Salariées Autorisé
        /// </summary>
        public bool BaseSocieteGetNombreDeSalariesDepasseForIsis(IBaseSociete baseSocieteInstance)
        {
            // Returns the remote check's boolean directly. No counting happens on this side.
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                return service.BaseSocieteGetNombreDeSalariesDepasseForIsis(context, ((UbiBaseObject)baseSocieteInstance).RemoteKey);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Le client dépasse t il le nombre maxi de bulletins autorisé ?
        /// </summary>
        public bool BaseSocieteGetNombreDeBulletinsDepasseForIsis(IBaseSociete baseSocieteInstance, bool validationMois)
        {
            // validationMois is forwarded unchanged alongside the base's remote key. The
            // comparison against the allowed count happens on the service.
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                return service.BaseSocieteGetNombreDeBulletinsDepasseForIsis(context, ((UbiBaseObject)baseSocieteInstance).RemoteKey, validationMois);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Mise à jour du Champ DepassementBoiteConfirme à True
        /// </summary>
        public void BaseSocieteSetDepassementBoiteConfirme(IBaseSociete baseSocieteInstance)
        {
            // One-way update with no return value, so a failed update is visible only as an
            // exception.
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                service.BaseSocieteSetDepassementBoiteConfirme(context, ((UbiBaseObject)baseSocieteInstance).RemoteKey);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>Réinitialisation du mot de passe.</summary>
        /// <param name="baseSocieteInstance">Base de dossier séléctionnée.</param>
        /// <remarks>
        /// ATTENTION NE PAS MODIFIER, AUTO-GENERE
        /// </remarks>
        public void BaseSocieteReinitialisationMotPasse(IBaseSociete baseSocieteInstance, TypeMarque marque)
        {
            // Base-level counterpart of the user password reset above: the base goes as its remote
            // key and the brand is forwarded with it.
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                service.BaseSocieteReinitialisationMotPasse(context, ((UbiBaseObject)baseSocieteInstance).RemoteKey, marque);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <remarks>
        /// ATTENTION NE PAS MODIFIER, AUTO-GENERE
        /// </remarks>
        public IUtilisateur BaseSocieteGetUtilisateurPrincipal(IBaseSociete baseSocieteInstance)
        {
            // Main user of a base, wrapped by GetProxy and cast to IUtilisateur.
            // AdministrationManagerGetUtilisateurPrincipalByBaseSociete further down calls a
            // different service method and builds the key with GetRemoteKey instead.
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                return (IUtilisateur)GetProxy(service.BaseSocieteGetUtilisateurPrincipal(context, ((UbiBaseObject)baseSocieteInstance).RemoteKey));
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Method permettant de savoir si l'exercice est un exercice de reprise ciel
        /// </summary>
        public bool BaseSocieteExerciceRepriseCiel(IBaseSociete baseSocieteInstance, int Annee)
        {
            // The year is forwarded as given. No range check happens on this side.
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                return service.BaseSocieteExerciceRepriseCiel(context, ((UbiBaseObject)baseSocieteInstance).RemoteKey, Annee);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Sends a message string with one base's key to the service's cache invalidation.
        /// AdministrationManagerInvalidateAllPaieCaches, by contrast, takes no base at all.
        /// </summary>
        public void BaseSocieteInvalidatePaieCache(IBaseSociete baseSocieteInstance, string message)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                service.BaseSocieteInvalidatePaieCache(context, ((UbiBaseObject)baseSocieteInstance).RemoteKey, message);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Client record for a base, wrapped by GetProxy and cast to IIsisClientCiel.
        /// </summary>
        public IIsisClientCiel BaseSocieteGetClientISIS(IBaseSociete baseSocieteInstance)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                return (IIsisClientCiel)GetProxy(service.BaseSocieteGetClientISIS(context, ((UbiBaseObject)baseSocieteInstance).RemoteKey));
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Product linked to a base. Like ClientPaieGetIsisProduit it goes through GetProxy, but
        /// the key sent here belongs to the base, not to a payroll client.
        /// </summary>
        public IIsisProduit BaseSocieteGetProduitIsis(IBaseSociete baseSocieteInstance)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                return (IIsisProduit)GetProxy(service.BaseSocieteGetProduitIsis(context, ((UbiBaseObject)baseSocieteInstance).RemoteKey));
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Cache location of a base, wrapped by GetProxy and cast to ISbfDbCacheLocation.
        /// </summary>
        public ISbfDbCacheLocation BaseSocieteGetCacheLocation(IBaseSociete baseSocieteInstance)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                return (ISbfDbCacheLocation)GetProxy(service.BaseSocieteGetCacheLocation(context, ((UbiBaseObject)baseSocieteInstance).RemoteKey));
            }
            finally
            {
                FreeService(service);
            }
        }

        #endregion

        #region Méthodes... sur Exploitation

        /// <summary>
        /// The message travels as its remote key and the client Guid as a plain value. The
        /// association the service finds comes back through GetProxy.
        /// </summary>
        public IAssociationClientPaieMessage MessageGetAssociationClientPaieByIdClientPaie(IMessage messageInstance, System.Guid id)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                return (IAssociationClientPaieMessage)GetProxy(service.MessageGetAssociationClientPaieByIdClientPaie(context, ((UbiBaseObject)messageInstance).RemoteKey, id));
            }
            finally
            {
                FreeService(service);
            }
        }

        #endregion

        #region Méthodes... sur Administration

        /// <summary>
        /// Overload taking a user code: the string itself is sent, with no remote-key lookup.
        /// </summary>
        public UbiList<IBaseSociete> AdministrationManagerGetAllBasesSocieteByUtilisateur(string codeUtilisateur)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // GetCollection turns the remote answer into a local list. The cast to
                // UbiList<IBaseSociete> throws InvalidCastException if it yields any other
                // collection type.
                return (UbiList<IBaseSociete>)GetCollection(service.AdministrationManagerGetAllBasesSocieteByUtilisateur(context, codeUtilisateur));
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>Récupération de toutes les bases de la société.</summary>
        /// <param name="utilisateur">Utilisateur</param>
        /// <returns>La liste des bases.</returns>
        /// <remarks>
        /// ATTENTION NE PAS MODIFIER, AUTO-GENERE
        /// </remarks>
        public UbiList<IBaseSociete> AdministrationManagerGetAllBasesSocieteByUtilisateur(IUtilisateur utilisateur)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Unlike the direct UbiBaseObject cast in the wrappers above, the key is built by
                // GetRemoteKey. The call reaches the same-named service method as the string
                // overload.
                return (UbiList<IBaseSociete>)GetCollection(service.AdministrationManagerGetAllBasesSocieteByUtilisateur(context, GetRemoteKey(utilisateur)));
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Récupération de toutes les bases de la société.
        /// </summary>
        /// <param name="codeClient">Code Client Classique (Comptable)</param>
        /// <param name="currentUser">Utilisateur</param>
        /// <returns>La liste des bases.</returns>
        public UbiList<IBaseSociete> AdministrationManagerGetAllBasesSocieteByClientISIS(string codeClient, IUtilisateur currentUser)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // The client code and the current user's remote key go to the service together in
                // one call. The list that comes back is converted by GetCollection.
                return (UbiList<IBaseSociete>)GetCollection(service.AdministrationManagerGetAllBasesSocieteByClientISIS(context, codeClient, GetRemoteKey(currentUser)));
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Récupération des clients ciel 
        /// </summary>
        /// <param name="utilisateur">Utilisateur</param>
        /// <returns>La liste des codes Clients paie autorisés</returns>
        public UbiList<IClientPaie> AdministrationManagerGetAllClientsPaieByUtilisateur(IUtilisateur utilisateur)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // The cast yields a list of IClientPaie objects built by GetCollection from the
                // service's answer.
                return (UbiList<IClientPaie>)GetCollection(service.AdministrationManagerGetAllClientsPaieByUtilisateur(context, GetRemoteKey(utilisateur)));
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>Récupération de la liste des utilisateurs.</summary>
        /// <param name="baseSociete">Base.</param>
        /// <returns>Liste des utilisateurs.</returns>
        /// <remarks>
        /// ATTENTION NE PAS MODIFIER, AUTO-GENERE
        /// </remarks>
        public UbiList<IUtilisateur> AdministrationManagerGetAllUtilisateursByBaseSociete(IBaseSociete baseSociete)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Users of one base, converted by GetCollection and cast to UbiList<IUtilisateur>.
                return (UbiList<IUtilisateur>)GetCollection(service.AdministrationManagerGetAllUtilisateursByBaseSociete(context, GetRemoteKey(baseSociete)));
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>Récupération de l'utilisateur principal.</summary>
        /// <param name="baseSociete">Base.</param>
        /// <returns>L'administrateur.</returns>
        /// <remarks>
        /// ATTENTION NE PAS MODIFIER, AUTO-GENERE
        /// </remarks>
        public IUtilisateur AdministrationManagerGetUtilisateurPrincipalByBaseSociete(IBaseSociete baseSociete)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Reaches the main user through the administration manager's service method, with
                // the key built by GetRemoteKey. The result is wrapped by GetProxy.
                return (IUtilisateur)GetProxy(service.AdministrationManagerGetUtilisateurPrincipalByBaseSociete(context, GetRemoteKey(baseSociete)));
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>Vérification de la base.</summary>
        /// <param name="utilisateur">L'utilisateur.</param>
        /// <param name="idSociete">L'ID de la base.</param>
        /// <returns>True si autorisation, false sinon.</returns>
        /// <remarks>
        /// ATTENTION NE PAS MODIFIER, AUTO-GENERE
        /// </remarks>
        public bool AdministrationManagerBaseSocieteAutorisee(IUtilisateur utilisateur, System.Guid idSociete)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // The base is identified by its Guid rather than a remote key, while the user
                // still goes through GetRemoteKey.
                return service.AdministrationManagerBaseSocieteAutorisee(context, GetRemoteKey(utilisateur), idSociete);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>Transfert d'un plan de paie.</summary>
        /// <remarks>
        /// ATTENTION NE PAS MODIFIER, AUTO-GENERE
        /// </remarks>
        public void AdministrationManagerTransfertPlanDePaie(TypeApplication application, System.Guid idBaseSource, System.Guid idBaseDestination,
                                                             TypeTransfert typeTransfert, ref UbiErrorContainer errorContainer, string origine, UbiDate dateDepart, Hashtable choixEntite)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Both bases are identified by Guid. errorContainer is passed by ref, so after
                // return the caller's variable may refer to whatever container the service leaves
                // in it. choixEntite is sent as an untyped Hashtable.
                service.AdministrationManagerTransfertPlanDePaie(context, application, idBaseSource, idBaseDestination, typeTransfert, ref errorContainer,
                    origine, dateDepart, choixEntite);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>Inscription.</summary>
        /// <param name="civilite">Civilite.</param>
        /// <param name="prenom">Prénom.</param>
        /// <param name="nom">Nom.</param>
        /// <param name="telephone">Téléphone.</param>
        /// <param name="email">Email.</param>
        /// <param name="raisonSociale">raisonSociale.</param>
        /// <param name="numeroVoie">Libellé de voie.</param>
        /// <param name="codePostal">Code postal.</param>
        /// <param name="ville">Ville.</param>
        /// <param name="complement">Libellé de cplmt.</param>
        /// <returns>Société inscrite.</returns>
        /// <remarks>
        /// ATTENTION NE PAS MODIFIER, AUTO-GENERE
        /// </remarks>
        public Guid? AdministrationManagerInscription(TypeApplication application, long? produitIsis, string raisonSociale,
                                                      string numeroVoie, string complement, string codePostal, string ville, TypeCivilite civilite, string nom,
                                                      string prenom, string telephone, string email, string schemaName, TypeMarque marque)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Registers a new company from the identity and address fields and returns the
                // service's nullable Guid. produitIsis may itself be null and is forwarded as is.
                return service.AdministrationManagerInscription(context, application, produitIsis, raisonSociale, numeroVoie, complement,
                    codePostal, ville, civilite, nom, prenom, telephone, email, schemaName, marque);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>Vérification d'inscription.</summary>
        /// <param name="errorContainer">Conteneur d'erreurs.</param>
        /// <param name="raisonSociale">raisonSociale.</param>
        /// <param name="numeroVoie">Libellé de voie.</param>
        /// <param name="codePostal">Code postal.</param>
        /// <param name="ville">Ville.</param>
        /// <param name="complement">Libellé de cplmt.</param>
        /// <returns>True si inscription valide, false sinon.</returns>
        /// <remarks>
        /// ATTENTION NE PAS MODIFIER, AUTO-GENERE
        /// </remarks>
        public bool AdministrationManagerVerifieInscription(string raisonSociale,
                                                            string numeroVoie, string complement, string codePostal, string ville, TypeCivilite civilite, string nom,
                                                            string prenom, string telephone, string email, TypeMarque marque, ref UbiErrorContainer errorContainer)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Validation counterpart of AdministrationManagerInscription, with the same
                // identity and address fields but no application, product or schema. Problems come
                // back through the ref errorContainer alongside the boolean.
                return service.AdministrationManagerVerifieInscription(context, raisonSociale, numeroVoie, complement, codePostal,
                    ville, civilite, nom, prenom, telephone, email, marque, ref errorContainer);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Est ce que la base est active dans le cache ?
        /// </summary>
        public bool AdministrationManagerIsPaieCacheActive(IBaseSociete baseSociete)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Asks the service whether the base's cache entry is active. Nothing is cached on
                // this side.
                return service.AdministrationManagerIsPaieCacheActive(context, GetRemoteKey(baseSociete));
            }
            finally
            {
                FreeService(service);
            }
        }

        public bool AdministrationManagerCreationBaseDonnees(IBaseSociete baseSociete)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Database creation for an existing base, sent as its key. The boolean result
                // comes from the service unchanged.
                return service.AdministrationManagerCreationBaseDonnees(context, GetRemoteKey(baseSociete));
            }
            finally
            {
                FreeService(service);
            }
        }

        public void AdministrationManagerMigrationCiel(TypeMigrationCiel typeMigration, long IDProduit, ref UbiErrorContainer errors)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Migration by type and product id. With no return value, the outcome is reported
                // only through the ref error container or an exception.
                service.AdministrationManagerMigrationCiel(context, typeMigration, IDProduit, ref errors);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Exporter le plan de paie courant
        /// </summary>
        /// <returns>Le plan de paie</returns>
        /// <remarks>
        /// ATTENTION NE PAS MODIFIER, AUTO-GENERE
        /// </remarks>
        public byte[] AdministrationManagerExportPlanDePaie(Guid idBaseSource, ref UbiErrorContainer errorContainer, UbiDate dateDepart)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Export as raw bytes. The base Guid and dateDepart are forwarded, and errors
                // arrive through the ref container.
                return service.AdministrationManagerExportPlanDePaie(context, idBaseSource, ref errorContainer, dateDepart);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Exporter le plan de paie courant
        /// </summary>
        /// <param name="idBaseSource">identifiant de la base</param>
        /// <param name="errorContainer">le container d'erreur</param>
        /// <param name="dateDepart">dateDepart</param>
        /// <remarks>
        /// ATTENTION NE PAS MODIFIER, AUTO-GENERE
        /// </remarks>
        public XmlDocument AdministrationManagerExportXmlPlanDePaie(Guid idBaseSource, ref UbiErrorContainer errorContainer, UbiDate dateDepart)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // XML form of the same export. The XmlDocument returned is the one produced by the
                // remote call.
                return service.AdministrationManagerExportXmlPlanDePaie(context, idBaseSource, ref errorContainer, dateDepart);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Invalider le cache Paie
        /// </summary>
        public void AdministrationManagerInvalidateAllPaieCaches()
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Takes only the context, so it targets no particular base, unlike
                // BaseSocieteInvalidatePaieCache.
                service.AdministrationManagerInvalidateAllPaieCaches(context);
            }
            finally
            {
                FreeService(service);
            }
        }

        public UbiList<IBaseSociete> AdministrationManagerGetAllBasesSocieteByCacheStatut(short statut)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Filters bases by a short cache status code passed as is. The result is converted
                // by GetCollection.
                return (UbiList<IBaseSociete>)GetCollection(service.AdministrationManagerGetAllBasesSocieteByCacheStatut(context, statut));
            }
            finally
            {
                FreeService(service);
            }
        }

        public List<string> AdministrationManagerGetListeSauvegardes(IBaseSociete baseSociete, ref UbiErrorContainer errorContainer)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // A plain list of strings is returned directly, with no GetCollection conversion.
                return service.AdministrationManagerGetListeSauvegardes(context, GetRemoteKey(baseSociete), ref errorContainer);
            }
            finally
            {
                FreeService(service);
            }
        }

        public void AdministrationManagerSupprimeSauvegardes(IBaseSociete baseSociete, List<string> ListeSauvegardes, ref UbiErrorContainer errorContainer)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // The backup names are sent with the base's key. Errors from the deletion come
                // back through the ref container.
                service.AdministrationManagerSupprimeSauvegardes(context, GetRemoteKey(baseSociete), ListeSauvegardes, ref errorContainer);
            }
            finally
            {
                FreeService(service);
            }
        }

        public IBaseSociete AdministrationManagerReferencementBaseDonnees(string fileName, TypeMarque marque,
                                                                           Guid? idSynchroDemande, TypeSGBD typeSGBD, ref UbiErrorContainer errorContainer)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Registers a database from a file name and returns the new base wrapped by
                // GetProxy. idSynchroDemande may be null and is forwarded as is.
                return (IBaseSociete)GetProxy(service.AdministrationManagerReferencementBaseDonnees(context, fileName, marque, idSynchroDemande, typeSGBD, ref errorContainer));
            }
            finally
            {
                FreeService(service);
            }
        }

        public void AdministrationManagerRestaurationBaseDonnees(IBaseSociete baseSociete, string fichierSauvegarde,
                                                                  Guid? idSynchroDemande, ref UbiErrorContainer errorContainer)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Restores a backup file into an existing base, identified by remote key. Errors
                // come back through the ref container.
                service.AdministrationManagerRestaurationBaseDonnees(context, GetRemoteKey(baseSociete), fichierSauvegarde,
                    idSynchroDemande, ref errorContainer);
            }
            finally
            {
                FreeService(service);
            }
        }

        public void AdministrationManagerRestaurationBaseDonnees(TypeSGBD typeSGBD, string fichierSauvegarde,
                                                                  Guid? idSynchroDemande, TypeMarque marque, ref UbiErrorContainer errorContainer)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Overload for restoring without a base object: the database type and brand are
                // sent in place of a base key.
                service.AdministrationManagerRestaurationBaseDonnees(context, typeSGBD, fichierSauvegarde,
                    idSynchroDemande, marque, ref errorContainer);
            }
            finally
            {
                FreeService(service);
            }
        }

        public void AdministrationManagerSauvegardeBaseDonnees(IBaseSociete baseSociete, string backupName, ref UbiErrorContainer errorContainer)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Backs up a base under the given name. Errors arrive through the ref container.
                service.AdministrationManagerSauvegardeBaseDonnees(context, GetRemoteKey(baseSociete), backupName, ref errorContainer);
            }
            finally
            {
                FreeService(service);
            }
        }

        public void AdministrationManagerSuppressionBaseDonnees(IBaseSociete baseSociete, ref UbiErrorContainer errorContainer)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Deletes the base's database. Nothing is returned, so errors come only through
                // the ref container or an exception.
                service.AdministrationManagerSuppressionBaseDonnees(context, GetRemoteKey(baseSociete), ref errorContainer);
            }
            finally
            {
                FreeService(service);
            }
        }

        public Guid AdministrationManagerGetPaieIdSynchro(IBaseSociete baseSociete, ref UbiErrorContainer errorContainer)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Returns the Guid the service reports for the base, with errors through the ref
                // container.
                return service.AdministrationManagerGetPaieIdSynchro(context, GetRemoteKey(baseSociete), ref errorContainer);
            }
            finally
            {
                FreeService(service);
            }
        }

        public Guid? AdministrationManagerInscriptionDeclarationsSociales(string nomDossier, string cheminDossier,
                                                                       string schemaName, TypeMarque marque)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Folder registration by name, path and schema with a brand value. The nullable
                // Guid from the service is passed through unchanged.
                return service.AdministrationManagerInscriptionDeclarationsSociales(context, nomDossier, cheminDossier, schemaName, marque);
            }
            finally
            {
                FreeService(service);
            }
        }

        public void AdministrationManagerDisconnectFromPaieCache(IBaseSociete baseSociete)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Detaches one base, sent as its remote key, from the payroll cache on the service
                // side.
                service.AdministrationManagerDisconnectFromPaieCache(context, GetRemoteKey(baseSociete));
            }
            finally
            {
                FreeService(service);
            }
        }
        
        /// <summary>
        /// Pour le log OrchestraProxy.exe
        /// </summary>
        /// <remarks>
        /// ATTENTION NE PAS MODIFIER, AUTO-GENERE
        /// </remarks>
        public void AdministrationManagerLogAccessUsingProxy(bool isGranted, string userCode, string folderCode, string comment)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Sends the grant flag, user code, folder code and comment to the service. All
                // four are plain values, so no entity key is built.
                service.AdministrationManagerLogAccessUsingProxy(context, isGranted, userCode, folderCode, comment);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Duplication de la base de données.
        /// </summary>
        /// <param name="baseSociete">Base de donnée à dupliquer. Peut être null avec le marque mécaniciens pour dupliquer la base Orchestra.</param>
        /// <param name="errors">conteneur d'erreur.</param>
        /// <param name="newMotPasse">Nouveau mot de passe. La fonction le met à jour.</param>
        /// <param name="pathAndNameDuplicateBase">chemin d'accès et nom de la Base créé. La fonction le met à jour.</param>
        /// <returns>True si la duplication s'est bien déroulée.</returns>
        public bool AdministrationManagerDuplicationBase(IBaseSociete baseSociete, UbiErrorContainer errors, ref string newMotPasse, ref string pathAndNameDuplicateBase)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // errors is passed by value, so the service cannot replace the caller's container,
                // while newMotPasse and pathAndNameDuplicateBase are ref and hold the service's
                // values after return. A null base, which the doc allows, is handed to
                // GetRemoteKey as is.
                return service.AdministrationManagerDuplicationBase(context, GetRemoteKey(baseSociete), errors,ref newMotPasse,ref pathAndNameDuplicateBase);
            }
            finally
            {
                FreeService(service);
            }
        }

        #endregion

        #region Méthodes... sur Autorisations

        public void AutorisationsManagerInitialiseDroits()
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Takes only the context and returns nothing, so the only feedback is an
                // exception.
                service.AutorisationsManagerInitialiseDroits(context);
            }
            finally
            {
                FreeService(service);
            }
        }

        public IDroit AutorisationsManagerGetDroitEntite(string nomEntite)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Right for a whole entity by name, wrapped by GetProxy and cast to IDroit.
                return (IDroit)GetProxy(service.AutorisationsManagerGetDroitEntite(context, nomEntite));
            }
            finally
            {
                FreeService(service);
            }
        }

        public IDroit AutorisationsManagerGetDroitPropriete(string nomEntite, string nomPropriete)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Right for one property of an entity, with the same proxy conversion as the
                // entity-level lookup above.
                return (IDroit)GetProxy(service.AutorisationsManagerGetDroitPropriete(context, nomEntite, nomPropriete));
            }
            finally
            {
                FreeService(service);
            }
        }

        #endregion

        #region Méthodes... sur IsisCiel

        /// <summary>
        /// Récupération de la facturation pour les clients Isis Ciel.
        /// </summary>
        /// <param name="idClient">Id de la client</param>
        /// <param name="idProduit">Id du produit</param>
        /// <param name="annee">Année</param>
        /// <param name="mois">Mois</param>
        /// <param name="appelQuotidien">Appel Quotidien ou mensuel</param>
        /// <returns>Facturations des société</returns>
        public UbiList<IIsisFacturation> IsisCielManagerGetFacturationForIsis(long idClient, long idProduit, int annee, int mois, bool appelQuotidien)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // All five values are forwarded unchanged, and the billing list is converted by
                // GetCollection and cast to UbiList<IIsisFacturation>.
                return (UbiList<IIsisFacturation>)GetCollection(service.IsisCielManagerGetFacturationForIsis(context, idClient, idProduit, annee, mois, appelQuotidien));
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Récupération des facturations pour les clients Isis Ciel.
        /// </summary>
        public UbiList<IIsisFacturation> IsisCielManagerGetFacturationLiquidativeForOctave(long[] idProduits)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Sends an array of product ids and returns billing entries converted by
                // GetCollection. The array is forwarded without any null or empty check on this
                // side.
                return (UbiList<IIsisFacturation>)GetCollection(service.IsisCielManagerGetFacturationLiquidativeForOctave(context, idProduits));
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Récupération des facturations pour les clients Isis Ciel.
        /// </summary>
        public UbiList<IIsisFacturation> IsisCielManagerGetFacturationReabonnementForOctave(long[] idProduits)
        {
            UbiRemotingContext context = GetContext();
            IPaieOrchestraRemoteService service = AllocService();
            try
            {
                // Same array-in, list-out shape as the previous method, but it calls
                // IsisCielManagerGetFacturationReabonnementForOctave on the service.
                return (UbiList<IIsisFacturation>)GetCollection(service.IsisCielManagerGetFacturationReabonnementForOctave(context, idProduits));
            }
            finally
            {
                FreeService(service);
            }
        }

        #endregion
    }
}
