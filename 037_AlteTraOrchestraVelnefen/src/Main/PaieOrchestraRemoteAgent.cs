/*
 * Exposes the payroll orchestration server to remote clients. Each public method takes plain
 * values or remote keys from the client, turns keys back into server objects, and forwards the
 * work to one of three places: the folder administration helpers, the main manager's sub-managers,
 * or the business objects. Returned objects go back as remote keys or remote collections.
 * Initialize must run once at startup to register the agent type on its port and service name. The
 * folder methods call static helpers and rethrow failures as a plain Exception carrying the full
 * message, while the manager and business-object methods run inside a RemoteCall scope that
 * records the failure and rethrows through RemotingException.
 */
using System;
using System.Xml;
using System.Security;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Model.Exploitation;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Velnefen.Administration;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Remoting;

namespace AlteTra.Orchestra.Velnefen.Main
{
    /// <summary>
    /// Sealed agent that implements IPaieOrchestraRemoteService on top of SbfRemoteAgent. Apart
    /// from Initialize, the constructors and MainManagerObject, every public member is an entry
    /// point of the remote service, and none keeps per-call state on the instance.
    /// </summary>
    public sealed class PaieOrchestraRemoteAgent : SbfRemoteAgent, IPaieOrchestraRemoteService
    {
        /// <summary>
        /// Process-wide guard for Initialize: once it is true, later calls return without logging
        /// or registering again. It is static, so it covers every agent instance. It is set before
        /// Register runs, so if Register throws, later calls will not try again.
        /// </summary>
        private static bool _initialized;
        /// <summary>
        /// Set to true only by the constructor that receives a main manager, and left false by the
        /// parameterless one.
        /// </summary>
        private bool _mainManagerSetByConstructor;

        /// <summary>
        /// Adds nothing to the base constructor, so MainManager keeps whatever the base sets until
        /// SetContext or the other constructor assigns it.
        /// </summary>
        public PaieOrchestraRemoteAgent() : base()
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so base initialisation has finished
        /// before MainManager is overwritten with the given manager.
        /// </summary>
        public PaieOrchestraRemoteAgent(PaieOrchestraMainManagerObject mainManager) : this()
        {
            MainManager = mainManager;
            _mainManagerSetByConstructor = true;
        }

        /// <summary>
        /// Registers this agent type with the remoting layer, using the default port and service
        /// name from PaieOrchestraRemoteServiceRegistration. Repeated calls after a successful
        /// first one return early because of _initialized.
        /// </summary>
        public static void Initialize()
        {
            // In design mode the method returns before touching _initialized, so a later call
            // outside design mode still logs and registers.
            if (UbiCore.IsDesignMode) return;
            if (_initialized) return;
            // The startup message is written only on the first call that gets past both guards,
            // before the flag is set and before registration.
            UbiLog.Info("ORCHESTRA_PROXY", "PROXY SERVER STARTED");

            _initialized = true;
            Register(
                typeof(PaieOrchestraRemoteAgent),
                PaieOrchestraRemoteServiceRegistration.DefaultPort,
                PaieOrchestraRemoteServiceRegistration.ServiceName);
        }

        #region Surcharges

        /// <summary>
        /// Overrides the base context hook. The base overload receives a factory for the main
        /// manager instead of a manager instance, and the factory casts the cached manager to
        /// SbfBaseMainManager, the type that overload expects.
        /// </summary>
        protected override void SetContext(UbiRemotingContext context)
        {
            SetContext(context, delegate()
            {
                // The anonymous delegate reads PaieOrchestraCacheContainer.MainManager each time
                // it is invoked, not once when SetContext runs, so it returns whatever the cache
                // holds at that moment.
                return (SbfBaseMainManager)PaieOrchestraCacheContainer.MainManager;
            });
            // Copies the same cached manager into PaieRemoteAgent.OrchestraMainManager.
            // AjouteDossier reads it from there, so in this class that method depends on
            // SetContext having run earlier in the process.
            PaieRemoteAgent.OrchestraMainManager = PaieOrchestraCacheContainer.MainManager;
        }

        #endregion        

        #region Méthodes

        #region Administration des dossiers
        /// <summary>
        /// Forwards the client's version string and model assembly version to
        /// AdministrationDossiers, which decides the boolean result and fills messageErreur.
        /// </summary>
        public bool VerifieVersionClientServeur(string versionClient, Version dllAlteTraModelClient, out string messageErreur)
        {
            try
            {
                return AdministrationDossiers.VerifieVersionClientServeur(versionClient, dllAlteTraModelClient, out messageErreur);
            }
            catch (Exception ex)
            {
                // Any failure is replaced by a new plain Exception whose text is "Server error ["
                // plus the full message chain plus "]". The original exception is not attached as
                // an inner exception, so only its text reaches the client.
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Receives the connection settings for the orchestration database from a client and hands
        /// them to the service-side helper. The raw password bytes are turned into a SecureString
        /// first.
        /// </summary>
        public void SetConnectionInfoOrchestra(TypeSGBD typeSGBD, string serveur, string login, byte[] motPasse, string keyDeclaration, bool SSPI, int topCount, int anneeDADSU)
        {
            try
            {
                // mdp stays null when motPasse is null or has no bytes, so the helper then gets a
                // null password rather than an empty SecureString.
                SecureString mdp = null;
                if (motPasse != null && motPasse.Length != 0)
                {
                    mdp = new SecureString();
                    // Each non-zero byte becomes one character with the same numeric code, and
                    // zero bytes are skipped. For example, the bytes 0x41 0x00 0x42 0x00 give the
                    // two-character password AB.
                    foreach (byte b in motPasse)
                    {
                        if (b != 0) // 0 constitue le terminal de chaîne de caractères dans les UTF-16
                        {
                            mdp.AppendChar((char)b);
                        }
                    }
                }
                // Every setting except the password is forwarded unchanged. topCount and
                // anneeDADSU get no range check at this level, so any validation is left to the
                // helper.
                AdministrationDossiers.SetConnectionInfoOrchestraToService(typeSGBD, serveur, login, mdp, keyDeclaration, SSPI, topCount, anneeDADSU);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Asks AdministrationDossiers to try a connection for the given database type. statut and
        /// messageErreur are filled by the helper and reach the caller only when the helper
        /// returns; if it throws, the client gets the wrapped exception instead.
        /// </summary>
        public bool TryConnectOrchestra(TypeSGBD typeSGBD, out StatutConnexion statut, out string messageErreur)
        {
            try
            {
                return AdministrationDossiers.TryConnectOrchestra(typeSGBD, out statut, out messageErreur);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Same pattern as TryConnectOrchestra, but for one folder identified by name, path and
        /// schema. The Guid result and both out values come straight from the helper.
        /// </summary>
        public Guid TryConnectDossier(TypeSGBD typeSGBD, string nomDossier, string cheminDossier, string schemaName, out StatutConnexion statut, out string messageErreur)
        {
            try
            {
                return AdministrationDossiers.TryConnectDossier(typeSGBD, nomDossier, cheminDossier, schemaName, out statut, out messageErreur);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Uses InitialisationDossier rather than AdministrationDossiers, and returns the helper's
        /// server name for the folder path without changing it.
        /// </summary>
        public string GetNomServeurDossier(TypeSGBD typeSGBD, string cheminDossier)
        {
            try
            {
                return InitialisationDossier.GetNomServeurDossier(typeSGBD, cheminDossier);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Uses the manager that SetContext stored on PaieRemoteAgent, cast back to
        /// PaieOrchestraMainManagerObject. If that static holds another type, the cast fails and
        /// surfaces as the wrapped "Server error" exception. The arguments are reordered for the
        /// helper, with typeSGBD moved after cheminDossier.
        /// </summary>
        public Guid? AjouteDossier(TypeSGBD typeSGBD, string nomDossier, string cheminDossier, TypeMarque marque)
        {
            try
            {
                return AdministrationDossiers.AjouteDossierDansOrchestra((PaieOrchestraMainManagerObject)PaieRemoteAgent.OrchestraMainManager, nomDossier, cheminDossier, typeSGBD, marque);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Passes the client-supplied base object, names and wanted database type to the helper,
        /// and returns its boolean as is.
        /// </summary>
        public bool VerifieInfosOrchestra(IBaseSociete baseSociete, string nomBase, string nomServeur, TypeSGBD typeSGBDVoulu)
        {
            try
            {
                return AdministrationDossiers.VerifieInfosOrchestra(baseSociete, nomBase, nomServeur, typeSGBDVoulu);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Returns the string the helper produces for the new orchestration store of the given
        /// database type.
        /// </summary>
        public string CreateOrchestra(TypeSGBD typeSGBD)
        {
            try
            {
                return AdministrationDossiers.CreateOrchestra(typeSGBD);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Registers an existing orchestration path with the helper. Nothing is returned, so
        /// failures reach the client only as the wrapped exception.
        /// </summary>
        public void ReferenceOrchestra(string cheminOrchestra, TypeSGBD typeSGBD)
        {
            try
            {
                AdministrationDossiers.ReferenceOrchestra(cheminOrchestra, typeSGBD);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }
        #endregion

        /// <summary>
        /// Unlike the manager methods below, this one calls SetContext itself instead of opening a
        /// RemoteCall. The context is therefore attached, and the static manager on PaieRemoteAgent
        /// refreshed, before MainManagerObject is read.
        /// </summary>
        public PaieRemoteConfiguration GetRemoteConfiguration(UbiRemotingContext context, string companyCode, string ipOrchestra)
        {
            try
            {
                SetContext(context);
                return MainManagerObject.GetRemoteConfiguration(companyCode, ipOrchestra);
            }
            catch (Exception ex)
            {
                // Uses the same "Server error [...]" text as the folder methods, but throws it as
                // an UbiException rather than a plain Exception.
                throw new UbiException("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        #endregion

        #region Méthodes des MainManagers

        /// <summary>
        /// Typed view of the inherited MainManager. The explicit cast throws InvalidCastException
        /// if another manager type is attached and yields null if none is; in the null case the
        /// next member access throws inside the caller's try block.
        /// </summary>
        public PaieOrchestraMainManagerObject MainManagerObject
        {
            get { return (PaieOrchestraMainManagerObject)MainManager; }
        }

        #region UtilisateurBO

        /// <summary>
        /// Shows the pattern shared by every method from here to the end. A RemoteCall is opened
        /// with this agent, the client's context and the ReadWrite operation kind, the work runs
        /// inside try, and the using block disposes the call on both success and failure. Every
        /// method passes ReadWrite, whatever the call does.
        /// </summary>
        public bool UtilisateurConnexionAutorisee(UbiRemotingContext context, UbiRemoteKey utilisateurInstanceKey, string motPasse)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    // ResolveRemoteKey maps the client's key back to a server object. The cast to
                    // IUtilisateur throws InvalidCastException when the key points at another kind
                    // of object, and the catch below handles that like any other failure.
                    IUtilisateur instance = (IUtilisateur)ResolveRemoteKey(utilisateurInstanceKey);
                    return instance.ConnexionAutorisee(motPasse);
                }
                catch (Exception exc)
                {
                    // Storing the exception on the call before throwing means the value is already
                    // set when the using block disposes the call while the exception unwinds.
                    call.Exception = exc;
                    // Throws the exception object that RemotingException builds from the context
                    // and exc, not exc itself, so the client receives that object.
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Resolves the user from its key and asks it to reset its password for the given brand.
        /// Nothing is returned, so the client learns of a failure only from the remoting exception.
        /// </summary>
        public void UtilisateurReinitialisationMotPasse(UbiRemotingContext context, UbiRemoteKey utilisateurInstanceKey, TypeMarque marque)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IUtilisateur instance = (IUtilisateur)ResolveRemoteKey(utilisateurInstanceKey);
                    instance.ReinitialisationMotPasse(marque);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        #endregion

        #region ClientPaieBO

        /// <summary>
        /// Returns a remote key, not the object. GetRemoteKey converts the product returned by the
        /// client object, so the client can send it back in later calls that go through
        /// ResolveRemoteKey.
        /// </summary>
        public UbiRemoteKey ClientPaieGetIsisProduitActif(UbiRemotingContext context, UbiRemoteKey clientPaieInstanceKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IClientPaie instance = (IClientPaie)ResolveRemoteKey(clientPaieInstanceKey);
                    return SbfRemoteAgent.GetRemoteKey(instance.GetIsisProduitActif());
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }
       
        /// <summary>
        /// Same shape as the previous method, but the key is built from GetIsisProduit instead of
        /// GetIsisProduitActif.
        /// </summary>
        public UbiRemoteKey ClientPaieGetIsisProduit(UbiRemotingContext context, UbiRemoteKey clientPaieInstanceKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IClientPaie instance = (IClientPaie)ResolveRemoteKey(clientPaieInstanceKey);
                    return SbfRemoteAgent.GetRemoteKey(instance.GetIsisProduit());
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        #endregion

        #region BaseSocieteBO

        /// <summary>
        /// dateReference is passed by ref, so a value set by the business object replaces the
        /// caller's variable. The int array from GetInfosFacturationForIsis is returned without
        /// conversion.
        /// </summary>
        public int[] BaseSocieteGetInfosFacturationForIsis(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey, int annee, int mois, ref UbiDate dateReference)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete instance = (IBaseSociete)ResolveRemoteKey(baseSocieteInstanceKey);
                    return instance.GetInfosFacturationForIsis(annee, mois, ref dateReference);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Resolves the company base and returns its GetNombreDeSalariesDepasseForIsis flag
        /// unchanged.
        /// </summary>
        public bool BaseSocieteGetNombreDeSalariesDepasseForIsis(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete instance = (IBaseSociete)ResolveRemoteKey(baseSocieteInstanceKey);
                    return instance.GetNombreDeSalariesDepasseForIsis();
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Forwards validationMois to the company base and returns the flag it computes.
        /// </summary>
        public bool BaseSocieteGetNombreDeBulletinsDepasseForIsis(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey, bool validationMois)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete instance = (IBaseSociete)ResolveRemoteKey(baseSocieteInstanceKey);
                    return instance.GetNombreDeBulletinsDepasseForIsis(validationMois);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Calls SetDepassementBoiteConfirme on the resolved base. Any effect stays on the server
        /// object, and nothing is sent back.
        /// </summary>
        public void BaseSocieteSetDepassementBoiteConfirme(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete instance = (IBaseSociete)ResolveRemoteKey(baseSocieteInstanceKey);
                    instance.SetDepassementBoiteConfirme();
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }
               
        /// <summary>
        /// Same reset call as UtilisateurReinitialisationMotPasse, but made on a company base
        /// instead of a user.
        /// </summary>
        public void BaseSocieteReinitialisationMotPasse(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey, TypeMarque marque)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete instance = (IBaseSociete)ResolveRemoteKey(baseSocieteInstanceKey);
                    instance.ReinitialisationMotPasse(marque);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Wraps the base's principal user in a remote key. The same key can later be given to the
        /// user methods above.
        /// </summary>
        public UbiRemoteKey BaseSocieteGetUtilisateurPrincipal(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete instance = (IBaseSociete)ResolveRemoteKey(baseSocieteInstanceKey);
                    return SbfRemoteAgent.GetRemoteKey(instance.GetUtilisateurPrincipal());
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// The year is forwarded unchanged to ExerciceRepriseCiel, and the boolean it returns goes
        /// back to the client.
        /// </summary>
        public bool BaseSocieteExerciceRepriseCiel(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey, int Annee)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete instance = (IBaseSociete)ResolveRemoteKey(baseSocieteInstanceKey);
                    return instance.ExerciceRepriseCiel(Annee);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Passes the client's message text to InvalidatePaieCache on the resolved base. Compare
        /// AdministrationManagerInvalidateAllPaieCaches, which takes no base.
        /// </summary>
        public void BaseSocieteInvalidatePaieCache(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey, string message)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete instance = (IBaseSociete)ResolveRemoteKey(baseSocieteInstanceKey);
                    instance.InvalidatePaieCache(message);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        #region Children

        /// <summary>
        /// The methods in this region return related objects of a base as remote keys built with
        /// GetRemoteKey, never as the objects themselves.
        /// </summary>
        public UbiRemoteKey BaseSocieteGetClientISIS(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete instance = (IBaseSociete)ResolveRemoteKey(baseSocieteInstanceKey);
                    return SbfRemoteAgent.GetRemoteKey(instance.GetClientISIS());
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Returns a key for the base's GetProduitIsis result, in the same way as
        /// BaseSocieteGetClientISIS.
        /// </summary>
        public UbiRemoteKey BaseSocieteGetProduitIsis(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete instance = (IBaseSociete)ResolveRemoteKey(baseSocieteInstanceKey);
                    return SbfRemoteAgent.GetRemoteKey(instance.GetProduitIsis());
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Returns a key for the object from GetCacheLocation, so the client can refer to that
        /// cache location in later calls.
        /// </summary>
        public UbiRemoteKey BaseSocieteGetCacheLocation(UbiRemotingContext context, UbiRemoteKey baseSocieteInstanceKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete instance = (IBaseSociete)ResolveRemoteKey(baseSocieteInstanceKey);
                    return SbfRemoteAgent.GetRemoteKey(instance.GetCacheLocation());
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }        
        #endregion

        #endregion

        #region MessageBO

        /// <summary>
        /// Resolves a message object and looks up its association by the client payroll id given as
        /// a Guid; the result goes back as a remote key.
        /// </summary>
        public UbiRemoteKey MessageGetAssociationClientPaieByIdClientPaie(UbiRemotingContext context, UbiRemoteKey messageInstanceKey, Guid id)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IMessage instance = (IMessage)ResolveRemoteKey(messageInstanceKey);
                    return SbfRemoteAgent.GetRemoteKey(instance.GetAssociationClientPaieByIdClientPaie(id));
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        #endregion

        #region AdministrationManager

        /// <summary>
        /// Overload taking a user code string: no key is resolved, and the administration manager's
        /// collection is converted with ToRemoteCollection before it is returned.
        /// </summary>
        public UbiRemoteCollection AdministrationManagerGetAllBasesSocieteByUtilisateur(UbiRemotingContext context, string codeUtilisateur)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    return MainManagerObject.AdministrationManager.GetAllBasesSocieteByUtilisateur(codeUtilisateur).ToRemoteCollection();
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Overload taking the user's remote key. The key is resolved to IUtilisateur first, then
        /// passed to the manager overload that accepts the object.
        /// </summary>
        public UbiRemoteCollection AdministrationManagerGetAllBasesSocieteByUtilisateur(UbiRemotingContext context, UbiRemoteKey utilisateurKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IUtilisateur utilisateur = (IUtilisateur)ResolveRemoteKey(utilisateurKey);
                    return MainManagerObject.AdministrationManager.GetAllBasesSocieteByUtilisateur(utilisateur).ToRemoteCollection();
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// The current user is resolved from currentUserKey and passed to the manager together with
        /// the client code string; the result goes back as a remote collection.
        /// </summary>
        public UbiRemoteCollection AdministrationManagerGetAllBasesSocieteByClientISIS(UbiRemotingContext context, string codeClient, UbiRemoteKey currentUserKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IUtilisateur utilisateur = (IUtilisateur)ResolveRemoteKey(currentUserKey);
                    return MainManagerObject.AdministrationManager.GetAllBasesSocieteByClientISIS(codeClient, utilisateur).ToRemoteCollection();
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Resolves the user and returns the manager's client list for that user as a remote
        /// collection.
        /// </summary>
        public UbiRemoteCollection AdministrationManagerGetAllClientsPaieByUtilisateur(UbiRemotingContext context, UbiRemoteKey utilisateurKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IUtilisateur utilisateur = (IUtilisateur)ResolveRemoteKey(utilisateurKey);
                    return MainManagerObject.AdministrationManager.GetAllClientsPaieByUtilisateur(utilisateur).ToRemoteCollection();
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Works in the opposite direction from the user-based lookups: it starts from a company
        /// base key and returns its users as a remote collection.
        /// </summary>
        public UbiRemoteCollection AdministrationManagerGetAllUtilisateursByBaseSociete(UbiRemotingContext context, UbiRemoteKey baseSocieteKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete baseSociete = (IBaseSociete)ResolveRemoteKey(baseSocieteKey);
                    return MainManagerObject.AdministrationManager.GetAllUtilisateursByBaseSociete(baseSociete).ToRemoteCollection();
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Resolves the base, asks the administration manager for its principal user, and wraps
        /// that user in a remote key. BaseSocieteGetUtilisateurPrincipal asks the base object
        /// instead.
        /// </summary>
        public UbiRemoteKey AdministrationManagerGetUtilisateurPrincipalByBaseSociete(UbiRemotingContext context, UbiRemoteKey baseSocieteKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete interBaseSociete = (IBaseSociete)ResolveRemoteKey(baseSocieteKey);
                    IUtilisateur interUtilisateur = MainManagerObject.AdministrationManager.GetUtilisateurPrincipalByBaseSociete(interBaseSociete);
                    return SbfRemoteAgent.GetRemoteKey(interUtilisateur);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// The company is identified by a raw Guid, not by a remote key, while the user still comes
        /// from a key; the manager's boolean is returned as is.
        /// </summary>
        public bool AdministrationManagerBaseSocieteAutorisee(UbiRemotingContext context, UbiRemoteKey utilisateurKey, Guid idSociete)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IUtilisateur utilisateur = (IUtilisateur)ResolveRemoteKey(utilisateurKey);
                    return MainManagerObject.AdministrationManager.BaseSocieteAutorisee(utilisateur, idSociete);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Bases are identified by source and destination Guids. choixEntite is handed on as the
        /// same Hashtable, and errorContainer is ref so the manager can replace the caller's
        /// container.
        /// </summary>
        public void AdministrationManagerTransfertPlanDePaie(UbiRemotingContext context, TypeApplication application, Guid idBaseSource, Guid idBaseDestination, TypeTransfert typeTransfert, ref UbiErrorContainer errorContainer, string origine, UbiDate dateDepart, Hashtable choixEntite)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    MainManagerObject.AdministrationManager.TransfertPlanDePaie(application, idBaseSource, idBaseDestination, typeTransfert, ref errorContainer, origine, dateDepart, choixEntite);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// All fourteen registration fields are forwarded in the order received, and the nullable
        /// Guid from Inscription is returned unchanged.
        /// </summary>
        public Guid? AdministrationManagerInscription(UbiRemotingContext context, TypeApplication application, long? produitIsis, string raisonSociale, string numeroVoie, string complement, string codePostal, string ville, TypeCivilite civilite, string nom, string prenom, string telephone, string email, string schemaName, TypeMarque marque)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    return MainManagerObject.AdministrationManager.Inscription(application, produitIsis, raisonSociale, numeroVoie, complement, codePostal, ville, civilite, nom, prenom, telephone, email, schemaName, marque);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Takes the same contact fields as AdministrationManagerInscription but without
        /// application, produitIsis and schemaName. errorContainer is ref, so both the boolean and
        /// the container the manager leaves there reach the caller.
        /// </summary>
        public bool AdministrationManagerVerifieInscription(UbiRemotingContext context, string raisonSociale, string numeroVoie, string complement, string codePostal, string ville, TypeCivilite civilite, string nom, string prenom, string telephone, string email, TypeMarque marque, ref UbiErrorContainer errorContainer)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    return MainManagerObject.AdministrationManager.VerifieInscription(raisonSociale, numeroVoie, complement, codePostal, ville, civilite, nom, prenom, telephone, email, marque, ref errorContainer);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Resolves the base and returns the manager's IsPaieCacheActive answer for it.
        /// </summary>
        public bool AdministrationManagerIsPaieCacheActive(UbiRemotingContext context, UbiRemoteKey baseSocieteKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete baseSociete = (IBaseSociete)ResolveRemoteKey(baseSocieteKey);
                    return MainManagerObject.AdministrationManager.IsPaieCacheActive(baseSociete);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Resolves the base and returns the boolean from the manager's CreationBaseDonnees.
        /// </summary>
        public bool AdministrationManagerCreationBaseDonnees(UbiRemotingContext context, UbiRemoteKey baseSocieteKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete baseSociete = (IBaseSociete)ResolveRemoteKey(baseSocieteKey);
                    return MainManagerObject.AdministrationManager.CreationBaseDonnees(baseSociete);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// The migration type and product id go to MigrationCiel, and errors is ref so the
        /// manager's container flows back to the caller.
        /// </summary>
        public void AdministrationManagerMigrationCiel(UbiRemotingContext context, TypeMigrationCiel typeMigration, long IDProduit, ref UbiErrorContainer errors)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    MainManagerObject.AdministrationManager.MigrationCiel(typeMigration, IDProduit, ref errors);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Returns the manager's byte array for the source base without conversion; errorContainer
        /// is ref as in the other export.
        /// </summary>
        public byte[] AdministrationManagerExportPlanDePaie(UbiRemotingContext context, Guid idBaseSource, ref UbiErrorContainer errorContainer, UbiDate dateDepart)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    return MainManagerObject.AdministrationManager.ExportPlanDePaie(idBaseSource,ref errorContainer, dateDepart);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Same arguments as the binary export, but the manager's result is returned as an
        /// XmlDocument.
        /// </summary>
        public XmlDocument AdministrationManagerExportXmlPlanDePaie(UbiRemotingContext context, Guid idBaseSource, ref UbiErrorContainer errorContainer, UbiDate dateDepart)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    return MainManagerObject.AdministrationManager.ExportXmlPlanDePaie(idBaseSource, ref errorContainer, dateDepart);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Takes only the context and calls InvalidateAllPaieCaches on the administration manager.
        /// </summary>
        public void AdministrationManagerInvalidateAllPaieCaches(UbiRemotingContext context)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    MainManagerObject.AdministrationManager.InvalidateAllPaieCaches();
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// The status code is passed as a short without checking, and the matching bases come back
        /// as a remote collection.
        /// </summary>
        public UbiRemoteCollection AdministrationManagerGetAllBasesSocieteByCacheStatut(UbiRemotingContext context, short statut)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    return MainManagerObject.AdministrationManager.GetAllBasesSocieteByCacheStatut(statut).ToRemoteCollection();
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Resolves the base and returns the manager's List&lt;string&gt; directly, not as a remote
        /// collection; errorContainer is ref.
        /// </summary>
        public List<string> AdministrationManagerGetListeSauvegardes(UbiRemotingContext context, UbiRemoteKey baseSocieteKey, ref UbiErrorContainer errorContainer)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete baseSociete = (IBaseSociete)ResolveRemoteKey(baseSocieteKey);
                    return MainManagerObject.AdministrationManager.GetListeSauvegardes(baseSociete, ref errorContainer);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// ListeSauvegardes is passed to the manager as the same list received, together with the
        /// resolved base and the ref error container.
        /// </summary>
        public void AdministrationManagerSupprimeSauvegardes(UbiRemotingContext context, UbiRemoteKey baseSocieteKey, List<string> ListeSauvegardes, ref UbiErrorContainer errorContainer)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete baseSociete = (IBaseSociete)ResolveRemoteKey(baseSocieteKey);
                    MainManagerObject.AdministrationManager.SupprimeSauvegardes(baseSociete, ListeSauvegardes, ref errorContainer);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// There is no key to resolve here: the manager creates or finds the base from the file
        /// name, and that base is returned as a new remote key.
        /// </summary>
        public UbiRemoteKey AdministrationManagerReferencementBaseDonnees(UbiRemotingContext context, string fileName, TypeMarque marque, Guid? idSynchroDemande, TypeSGBD typeSGBD, ref UbiErrorContainer errorContainer)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete interBaseSociete = MainManagerObject.AdministrationManager.ReferencementBaseDonnees(fileName, marque, idSynchroDemande, typeSGBD, ref errorContainer);
                    return SbfRemoteAgent.GetRemoteKey(interBaseSociete);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Overload for an existing base: the base is resolved from its key before the backup file
        /// is restored into it.
        /// </summary>
        public void AdministrationManagerRestaurationBaseDonnees(UbiRemotingContext context, UbiRemoteKey baseSocieteKey, string fichierSauvegarde, Guid? idSynchroDemande, ref UbiErrorContainer errorContainer)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete interBaseSociete = (IBaseSociete)ResolveRemoteKey(baseSocieteKey);
                    MainManagerObject.AdministrationManager.RestaurationBaseDonnees(interBaseSociete, fichierSauvegarde, idSynchroDemande, ref errorContainer);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Overload with no base key: the database type and brand are passed instead, so the
        /// manager works from the backup file alone.
        /// </summary>
        public void AdministrationManagerRestaurationBaseDonnees(UbiRemotingContext context, TypeSGBD typeSGBD, string fichierSauvegarde, Guid? idSynchroDemande, TypeMarque marque, ref UbiErrorContainer errorContainer)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    MainManagerObject.AdministrationManager.RestaurationBaseDonnees(typeSGBD, fichierSauvegarde, idSynchroDemande, marque, ref errorContainer);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Resolves the base and asks the manager to write a backup under backupName, with errors
        /// reported through the ref container.
        /// </summary>
        public void AdministrationManagerSauvegardeBaseDonnees(UbiRemotingContext context, UbiRemoteKey baseSocieteKey, string backupName, ref UbiErrorContainer errorContainer)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete interBaseSociete = (IBaseSociete)ResolveRemoteKey(baseSocieteKey);
                    MainManagerObject.AdministrationManager.SauvegardeBaseDonnees(interBaseSociete, backupName, ref errorContainer);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Resolves the base and passes it to the manager's SuppressionBaseDonnees, with errors
        /// reported through the ref container.
        /// </summary>
        public void AdministrationManagerSuppressionBaseDonnees(UbiRemotingContext context, UbiRemoteKey baseSocieteKey, ref UbiErrorContainer errorContainer)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete interBaseSociete = (IBaseSociete)ResolveRemoteKey(baseSocieteKey);
                    MainManagerObject.AdministrationManager.SuppressionBaseDonnees(interBaseSociete, ref errorContainer);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Returns the Guid that GetPaieIdSynchro gives for the resolved base; errorContainer is
        /// ref as elsewhere.
        /// </summary>
        public Guid AdministrationManagerGetPaieIdSynchro(UbiRemotingContext context, UbiRemoteKey baseSocieteKey, ref UbiErrorContainer errorContainer)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete interBaseSociete = (IBaseSociete)ResolveRemoteKey(baseSocieteKey);
                    return MainManagerObject.AdministrationManager.GetPaieIdSynchro(interBaseSociete, ref errorContainer);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Unlike AjouteDossier, this registration goes through MainManagerObject inside a
        /// RemoteCall scope, and its nullable Guid is returned unchanged.
        /// </summary>
        public Guid? AdministrationManagerInscriptionDeclarationsSociales(UbiRemotingContext context, string nomDossier, string cheminDossier, string schemaName, TypeMarque marque)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    return MainManagerObject.AdministrationManager.InscriptionDeclarationsSociales(nomDossier, cheminDossier, schemaName, marque);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Resolves the base and calls DisconnectFromPaieCache on the administration manager with
        /// it.
        /// </summary>
        public void AdministrationManagerDisconnectFromPaieCache(UbiRemotingContext context, UbiRemoteKey baseSocieteKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete baseSociete = (IBaseSociete)ResolveRemoteKey(baseSocieteKey);
                    MainManagerObject.AdministrationManager.DisconnectFromPaieCache(baseSociete);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Forwards the access flag, user code, folder code and comment to the manager's
        /// LogAccessUsingProxy unchanged.
        /// </summary>
        public void AdministrationManagerLogAccessUsingProxy(UbiRemotingContext context, bool isGranted, string userCode, string folderCode, string comment)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    MainManagerObject.AdministrationManager.LogAccessUsingProxy(isGranted, userCode, folderCode, comment);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// errors is passed by value, unlike the ref containers elsewhere, so only changes made
        /// inside that same container object are seen. newMotPasse and pathAndNameDuplicateBase are
        /// ref and carry the manager's values back.
        /// </summary>
        public bool AdministrationManagerDuplicationBase(UbiRemotingContext context, UbiRemoteKey baseSocieteKey, UbiErrorContainer errors, ref string newMotPasse, ref string pathAndNameDuplicateBase)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    IBaseSociete interBaseSociete = (IBaseSociete)ResolveRemoteKey(baseSocieteKey);
                    return MainManagerObject.AdministrationManager.DuplicationBase(interBaseSociete, errors, ref newMotPasse, ref pathAndNameDuplicateBase);
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        #endregion

        #region AutorisationsManager

        /// <summary>
        /// Calls InitialiseDroits on the permissions manager; it takes no arguments besides the
        /// context.
        /// </summary>
        public void AutorisationsManagerInitialiseDroits(UbiRemotingContext context)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    MainManagerObject.AutorisationsManager.InitialiseDroits();
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Looks up the permission for an entity name and returns it as a remote key.
        /// </summary>
        public UbiRemoteKey AutorisationsManagerGetDroitEntite(UbiRemotingContext context, string nomEntite)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    return SbfRemoteAgent.GetRemoteKey(MainManagerObject.AutorisationsManager.GetDroitEntite(nomEntite));
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Like AutorisationsManagerGetDroitEntite, but for one property of the entity; the result
        /// is again returned as a remote key.
        /// </summary>
        public UbiRemoteKey AutorisationsManagerGetDroitPropriete(UbiRemotingContext context, string nomEntite, string nomPropriete)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    return SbfRemoteAgent.GetRemoteKey(MainManagerObject.AutorisationsManager.GetDroitPropriete(nomEntite, nomPropriete));
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        #endregion

        #region IsisCielManager

        /// <summary>
        /// Client and product ids, year, month and the appelQuotidien flag are forwarded unchanged,
        /// and the billing rows come back as a remote collection.
        /// </summary>
        public UbiRemoteCollection IsisCielManagerGetFacturationForIsis(UbiRemotingContext context, long idClient, long idProduit, int annee, int mois, bool appelQuotidien)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    return MainManagerObject.IsisCielManager.GetFacturationForIsis(idClient, idProduit, annee, mois, appelQuotidien).ToRemoteCollection();
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// The product id array is handed to the billing manager as is, and its result is converted
        /// with ToRemoteCollection.
        /// </summary>
        public UbiRemoteCollection IsisCielManagerGetFacturationLiquidativeForOctave(UbiRemotingContext context, long[] idProduits)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    return MainManagerObject.IsisCielManager.GetFacturationLiquidativeForOctave(idProduits).ToRemoteCollection();
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        /// <summary>
        /// Same shape as the liquidation billing call above, but it calls
        /// GetFacturationReabonnementForOctave.
        /// </summary>
        public UbiRemoteCollection IsisCielManagerGetFacturationReabonnementForOctave(UbiRemotingContext context, long[] idProduits)
        {
            using (RemoteCall call = new RemoteCall(this, context, SbfRemoteAgent.RemoteOperationEnum.ReadWrite))
            {
                try
                {
                    return MainManagerObject.IsisCielManager.GetFacturationReabonnementForOctave(idProduits).ToRemoteCollection();
                }
                catch (Exception exc)
                {
                    call.Exception = exc;
                    throw RemotingException(context, exc);
                }
            }
        }

        #endregion

        #endregion
    }
}
