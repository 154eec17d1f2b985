/*
 * Exposes DSN, CICE and MSA declaration operations to remote clients by forwarding each call to
 * the matching manager on MainManagerObject. Every method follows one pattern: it opens a
 * RemoteCall scope for the agent and context, runs the manager call inside try, and on any
 * exception records it on the call and throws the result of RemotingException. Remote keys are
 * resolved to model objects before a call, and model objects coming back are turned into remote
 * keys. Guid lists, flags and the asyncProgress byte pass through unchanged, and most methods also
 * forward context.IsAsync to the manager.
 */
namespace AlteTra.Velnefen.Main
{
    using System;
    using System.Collections.Generic;

    using AlteTra.Model.Dossier;
    using AlteTra.Model.Main;
    using static AlteTra.Model.Main.PaieOutils.AffichageProgression;
    using AlteTra.Model.DeclarationMSA;
    using static AlteTra.Model.Main.PaieOutils;
    using AlteTra.Model.DeclarationCICE;
    using AlteTra.Model.DeclarationDSN;
    using AlteTra.Model.DeclarationCICE.Rapport;

    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Remoting;
    using Valdera.Kernel;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Globalization;

    /*-------------------------------------------------------------------
     *  PaieRemoteAgent : class partielle
     *  - DeclarationDSNManager
     *  - DeclarationCICEManager
     *  - DeclarationMSAManager
     * -----------------------------------------------------------------*/
    public sealed partial class PaieRemoteAgent : SbfRemoteAgent, IPaieRemoteService
    {
        #region Variables membres

        static readonly UbiLocale _frLocale = new UbiLocale("fr", "FR");
        #endregion Variables membres

        #region DeclarationDSNManager

        /// <summary>
        /// The manager returns a model object, which is wrapped with GetRemoteKey so that only a
        /// remote key is sent back to the client.
        /// </summary>
        public UbiRemoteKey DeclarationDSNManagerGetLastAutreContactDeclareCRM(UbiRemotingContext context)
        {
            // The using statement disposes the RemoteCall on both exits, after a normal return and
            // after the throw in catch, so the call scope is closed whether or not the manager
            // call succeeds.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    // Nothing is validated here; any failure inside GetLastAutreContactDeclareCRM
                    // or GetRemoteKey lands in the catch below.
                    return GetRemoteKey(MainManagerObject.DeclarationDSNManager.GetLastAutreContactDeclareCRM());
                }
                catch (Exception e)
                {
                    // The exception is stored on the call before the throw, so it is already set
                    // when the using block disposes the call on the way out.
                    call.Exception = e;
                    // The caught exception is not rethrown as is; RemotingException builds the
                    // exception that leaves the method from the context and the caught exception,
                    // so callers see that wrapped form.
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// Forwards idsAmorcageDonnees, idClient and asyncProgress unchanged, adds context.IsAsync,
        /// and returns the manager's error container directly. An empty or null list reaches the
        /// manager with no check at this layer.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerSupprimerAmorcagesDonneesDSN(UbiRemotingContext context, List<Guid> idsAmorcageDonnees, Guid idClient, byte asyncProgress)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return MainManagerObject.DeclarationDSNManager.SupprimerAmorcagesDonneesDSN(idsAmorcageDonnees, idClient, asyncProgress, context.IsAsync);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// Same forwarding shape as the deletion above, targeting ExclureAmorcagesDonneesDSN with
        /// the same argument order of ids, client id, progress byte, then the async flag.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerExclureAmorcagesDonneesDSN(UbiRemotingContext context, List<Guid> idsAmorcageDonnees, Guid idClient, byte asyncProgress)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return MainManagerObject.DeclarationDSNManager.ExclureAmorcagesDonneesDSN(idsAmorcageDonnees, idClient, asyncProgress, context.IsAsync);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// Counterpart of the exclusion above; the id list is passed on as received and the error
        /// container from InclureAmorcageDonneesDSN is returned unchanged.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerInclureAmorcageDonneesDSN(UbiRemotingContext context, List<Guid> idsAmorcage, Guid idClient, byte asyncProgress)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return MainManagerObject.DeclarationDSNManager.InclureAmorcageDonneesDSN(idsAmorcage, idClient, asyncProgress, context.IsAsync);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// Takes the establishment as a remote key, because a model object is not passed across the
        /// remoting boundary. The key is resolved to an object before the manager call.
        /// </summary>
        public UbiRemoteKey DeclarationDSNManagerGetIdentiteBancaireSpecifiqueIM(UbiRemotingContext context, UbiRemoteKey etablissementSalarieKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    // The cast throws InvalidCastException when the key resolves to something that
                    // is not an IEtablissement, and that exception goes through the same catch and
                    // wrapping. A null from ResolveRemoteKey casts to null and is handed to the
                    // manager as null.
                    IEtablissement etablissementSalarie = (IEtablissement)ResolveRemoteKey(etablissementSalarieKey);
                    return GetRemoteKey(MainManagerObject.DeclarationDSNManager.GetIdentiteBancaireSpecifiqueIM(etablissementSalarie));
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// `typePaiement` is a plain enum value and crosses unchanged; only the establishment
        /// travels as a remote key and must be resolved first.
        /// </summary>
        public UbiRemoteKey DeclarationDSNManagerGetIdentiteBancaireSpecifiqueByType(UbiRemotingContext context, AlteTra.Model.DeclarationDSN.TypePaiementDSN typePaiement, UbiRemoteKey etablissementSalarieKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    IEtablissement etablissementSalarie = (IEtablissement)ResolveRemoteKey(etablissementSalarieKey);
                    // The manager's result is turned back into a remote key, mirroring the resolve
                    // step applied to the incoming establishment key.
                    return GetRemoteKey(MainManagerObject.DeclarationDSNManager.GetIdentiteBancaireSpecifiqueByType(typePaiement, etablissementSalarie));
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// Passes the DSN id list, client id and progress byte through unchanged, together with
        /// context.IsAsync, and returns the error container produced by ArchiverDSNs.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerArchiverDSNs(UbiRemotingContext context, List<Guid> idsDSN, Guid idClient, byte asyncProgress)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return MainManagerObject.DeclarationDSNManager.ArchiverDSNs(idsDSN, idClient, asyncProgress, context.IsAsync);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }
        #endregion

        #region DeclarationCICEManager

        /// <summary>
        /// `gestionMultiContrats` is forwarded for the manager to interpret; this agent reads no
        /// flag itself and only adds context.IsAsync after the progress byte.
        /// </summary>
        public UbiErrorContainer DeclarationCICEManagerGenererCICE(UbiRemotingContext context, Guid idCICE, bool gestionMultiContrats, byte asyncProgress)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return MainManagerObject.DeclarationCICEManager.GenererCICE(idCICE, gestionMultiContrats, asyncProgress, context.IsAsync);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// Same argument list and order as generation above, targeting ActualiserCICE.
        /// </summary>
        public UbiErrorContainer DeclarationCICEManagerActualiserCICE(UbiRemotingContext context, Guid idCICE, bool gestionMultiContrats, byte asyncProgress)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return MainManagerObject.DeclarationCICEManager.ActualiserCICE(idCICE, gestionMultiContrats, asyncProgress, context.IsAsync);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// Unlike the generation methods, this returns the ResultatAsync produced by ChargerCICE
        /// rather than an error container, passed back as is.
        /// </summary>
        public ResultatAsync DeclarationCICEManagerChargerCICE(UbiRemotingContext context, Guid idCICE, byte asyncProgress)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return MainManagerObject.DeclarationCICEManager.ChargerCICE(idCICE, asyncProgress, context.IsAsync);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// `rapportCICESauvegarde` is handed to SauvegarderCICE exactly as received from the
        /// caller; no validation of the report happens at this layer.
        /// </summary>
        public UbiErrorContainer DeclarationCICEManagerSauvegarderCICE(UbiRemotingContext context, Guid idCICE, RapportCICESauvegarde rapportCICESauvegarde, byte asyncProgress)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return MainManagerObject.DeclarationCICEManager.SauvegarderCICE(idCICE, rapportCICESauvegarde, asyncProgress, context.IsAsync);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// Deletes several CICE records in one call; the id list and client id go to SupprimerCICEs
        /// unchanged.
        /// </summary>
        public UbiErrorContainer DeclarationCICEManagerSupprimerCICEs(UbiRemotingContext context, List<Guid> idsCICE, Guid idClient, byte asyncProgress)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return MainManagerObject.DeclarationCICEManager.SupprimerCICEs(idsCICE, idClient, asyncProgress, context.IsAsync);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        #endregion

        #region DeclarationMSAManager

        /// <summary>
        /// `infosLogicielPaie` sits between the id list and the client id, matching the parameter
        /// order SupprimerDTSMSAs expects.
        /// </summary>
        public UbiErrorContainer DeclarationMSAManagerSupprimerDTSMSAs(UbiRemotingContext context, List<Guid> idsMSA, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return MainManagerObject.DeclarationMSAManager.SupprimerDTSMSAs(idsMSA, infosLogicielPaie, idClient, asyncProgress, context.IsAsync);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// Only the MSA id, progress byte and async flag are forwarded; the regeneration itself is
        /// done by RegenererDTSMSA.
        /// </summary>
        public UbiErrorContainer DeclarationMSAManagerRegenererDTSMSA(UbiRemotingContext context, Guid idMSA, byte asyncProgress)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return MainManagerObject.DeclarationMSAManager.RegenererDTSMSA(idMSA, asyncProgress, context.IsAsync);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// The creation parameters arrive as a single CreationMSAParametres object and are passed
        /// whole to CreerDTSMSAs, whose ResultatAsync is returned unchanged.
        /// </summary>
        public ResultatAsync DeclarationMSAManagerCreerDTSMSAs(UbiRemotingContext context, CreationMSAParametres parametres, Guid idClient, byte asyncProgress)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return MainManagerObject.DeclarationMSAManager.CreerDTSMSAs(parametres, idClient, asyncProgress, context.IsAsync);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// Returns the manager's string directly rather than an error container, so failures here
        /// reach the caller only as the wrapped exception from the catch block. `reel` is forwarded
        /// as is.
        /// </summary>
        public string DeclarationMSAManagerGenererFluxDTSMSA(UbiRemotingContext context, Guid idMSA, bool reel, byte asyncProgress)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return MainManagerObject.DeclarationMSAManager.GenererFluxDTSMSA(idMSA, reel, asyncProgress, context.IsAsync);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// Loading mirrors ChargerCICE: the id, progress byte and async flag go in, and a
        /// ResultatAsync comes back untouched.
        /// </summary>
        public ResultatAsync DeclarationMSAManagerChargerDTSMSA(UbiRemotingContext context, Guid idMSA, byte asyncProgress)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return MainManagerObject.DeclarationMSAManager.ChargerDTSMSA(idMSA, asyncProgress, context.IsAsync);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// Same shape as RegenererDTSMSA above, calling GenererDTSMSA and returning its error
        /// container.
        /// </summary>
        public UbiErrorContainer DeclarationMSAManagerGenererDTSMSA(UbiRemotingContext context, Guid idMSA, byte asyncProgress)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return MainManagerObject.DeclarationMSAManager.GenererDTSMSA(idMSA, asyncProgress, context.IsAsync);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// The whole DeclarationDtsMsa object received from the caller is passed to
        /// EnregistrerDTSMSA without any check or copy made here.
        /// </summary>
        public UbiErrorContainer DeclarationMSAManagerEnregistrerDTSMSA(UbiRemotingContext context, DeclarationDtsMsa declarationDtsMsa, byte asyncProgress)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return MainManagerObject.DeclarationMSAManager.EnregistrerDTSMSA(declarationDtsMsa, asyncProgress, context.IsAsync);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// `idMsaDupliquee` is taken by ref and passed by ref to the manager, so an id written by
        /// DupliquerDTSMSA reaches the caller's variable. No progress byte or IsAsync flag is
        /// involved.
        /// </summary>
        public UbiErrorContainer DeclarationMSAManagerDupliquerDTSMSA(UbiRemotingContext context, Guid idMSA, ref Guid idMsaDupliquee)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    // The error container and the ref output come from the same manager call; both
                    // are handed back together when it returns normally.
                    return MainManagerObject.DeclarationMSAManager.DupliquerDTSMSA(idMSA, ref idMsaDupliquee);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        #endregion
    }
}
