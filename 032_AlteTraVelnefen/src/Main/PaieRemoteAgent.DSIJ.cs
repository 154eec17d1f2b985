/*
 * Exposes the DSIJ declaration manager to remote clients: each method wraps one call on
 * MainManagerObject.DeclarationDSIJManager in a RemoteCall, resolves incoming salarie or
 * etablissement keys with ResolveRemoteKey, and hands returned domain objects back as keys through
 * GetRemoteKey. The DSIJPaieManager instead crosses the boundary whole, passed by ref so save and
 * send can hand back a changed instance. Failures all take one path: the exception is stored on
 * the call, then rethrown wrapped by RemotingException.
 */
namespace AlteTra.Velnefen.Main
{
    using System;

    using AlteTra.Model.DeclarationDSIJ;
    using AlteTra.Model.DeclarationDSIJ.Calculs;
    using AlteTra.Model.Dossier;
    using AlteTra.Model.Main;
    using AlteTra.Model.Salaries;

    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Remoting;

    /*-------------------------------------------------------------------
     *  PaieRemoteAgent : class partielle
     *  - DeclarationDSIJManager (objects travel as remote keys, as for the other managers)
     * -----------------------------------------------------------------*/
    public sealed partial class PaieRemoteAgent : SbfRemoteAgent, IPaieRemoteService
    {
        #region DeclarationDSIJManager

        /// <summary>
        /// Creates a declaration for one salarie over dateDebut to dateFin and returns only a key
        /// to it, which the client sends back in later calls instead of holding the object.
        /// </summary>
        public UbiRemoteKey DeclarationDSIJManagerNouvelleDSIJ(UbiRemotingContext context, UbiRemoteKey salarieKey, UbiDate dateDebut, UbiDate dateFin)
        {
            // The using has no braces, so its body is the single try statement and the RemoteCall
            // is disposed after the try or catch ends, including when the catch throws. Methods
            // that create, save or send use RemoteMethod; lookups use ReadOnly.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.RemoteMethod))
                try
                {
                    // If salarieKey resolves to something other than an ISalarie, the cast throws
                    // and that exception goes through the same catch as any other.
                    return GetRemoteKey(MainManagerObject.DeclarationDSIJManager.NouvelleDSIJ((ISalarie)ResolveRemoteKey(salarieKey), dateDebut, dateFin));
                }
                catch (Exception e)
                {
                    // Stored before the throw so the RemoteCall still holds the failure when the
                    // using disposes it.
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// Loads by identifier rather than by remote key and returns the DSIJPaieManager itself;
        /// errorContainer is by ref, so whatever the manager records in it reaches the caller.
        /// </summary>
        public DSIJPaieManager DeclarationDSIJManagerChargerDSIJ(UbiRemotingContext context, Guid idDSIJ, ref UbiErrorContainer errorContainer)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return MainManagerObject.DeclarationDSIJManager.ChargerDSIJ(idDSIJ, ref errorContainer);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// Both arguments are by ref: the manager may replace dsijPaieManager and fill
        /// errorContainer, and the caller receives both afterwards.
        /// </summary>
        public void DeclarationDSIJManagerSauverDSIJ(UbiRemotingContext context, ref DSIJPaieManager dsijPaieManager, ref UbiErrorContainer errorContainer)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.RemoteMethod))
                try
                {
                    MainManagerObject.DeclarationDSIJManager.SauverDSIJ(ref dsijPaieManager, ref errorContainer);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// Duplicates the declaration with the given id, passing action through unchanged, and
        /// returns the new declaration as a key.
        /// </summary>
        public UbiRemoteKey DeclarationDSIJManagerDupliquerDSIJ(UbiRemotingContext context, Guid idDSIJ, TypeActionDSIJ action)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.RemoteMethod))
                try
                {
                    return GetRemoteKey(MainManagerObject.DeclarationDSIJManager.DupliquerDSIJ(idDSIJ, action));
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// The first of two EnvoyerDSIJ overloads: this one sends a DSIJPaieManager the client
        /// already holds and gets it back by ref. definitif is passed through, and the string is
        /// returned as the manager produced it.
        /// </summary>
        public string DeclarationDSIJManagerEnvoyerDSIJ(UbiRemotingContext context, ref DSIJPaieManager dsijPaieManager, bool definitif, ref UbiErrorContainer errorContainer)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.RemoteMethod))
                try
                {
                    return MainManagerObject.DeclarationDSIJManager.EnvoyerDSIJ(ref dsijPaieManager, definitif, ref errorContainer);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// Sends a declaration known only by its id, so the client needs no loaded DSIJPaieManager;
        /// errors still come back through errorContainer.
        /// </summary>
        public string DeclarationDSIJManagerEnvoyerDSIJ(UbiRemotingContext context, Guid idDsij, bool definitif, ref UbiErrorContainer errorContainer)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.RemoteMethod))
                try
                {
                    return MainManagerObject.DeclarationDSIJManager.EnvoyerDSIJ(idDsij, definitif, ref errorContainer);
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        /// <summary>
        /// The six getters from here share one shape: resolve an etablissement or salarie key, ask
        /// the manager for the emetteur, employeur or subroge, and return that object as a key.
        /// Each of the three can be looked up from either an etablissement or a salarie.
        /// </summary>
        public UbiRemoteKey DeclarationDSIJManagerGetEmetteurPourEtablissementDSIJ(UbiRemotingContext context, UbiRemoteKey etablissementKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return GetRemoteKey(MainManagerObject.DeclarationDSIJManager.GetEmetteurPourEtablissementDSIJ((IEtablissement)ResolveRemoteKey(etablissementKey)));
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        public UbiRemoteKey DeclarationDSIJManagerGetEmetteurPourSalarieDSIJ(UbiRemotingContext context, UbiRemoteKey salarieKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return GetRemoteKey(MainManagerObject.DeclarationDSIJManager.GetEmetteurPourSalarieDSIJ((ISalarie)ResolveRemoteKey(salarieKey)));
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        public UbiRemoteKey DeclarationDSIJManagerGetEmployeurPourEtablissementDSIJ(UbiRemotingContext context, UbiRemoteKey etablissementKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return GetRemoteKey(MainManagerObject.DeclarationDSIJManager.GetEmployeurPourEtablissementDSIJ((IEtablissement)ResolveRemoteKey(etablissementKey)));
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        public UbiRemoteKey DeclarationDSIJManagerGetEmployeurPourSalarieDSIJ(UbiRemotingContext context, UbiRemoteKey salarieKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return GetRemoteKey(MainManagerObject.DeclarationDSIJManager.GetEmployeurPourSalarieDSIJ((ISalarie)ResolveRemoteKey(salarieKey)));
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        public UbiRemoteKey DeclarationDSIJManagerGetSubrogePourEtablissementDSIJ(UbiRemotingContext context, UbiRemoteKey etablissementKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return GetRemoteKey(MainManagerObject.DeclarationDSIJManager.GetSubrogePourEtablissementDSIJ((IEtablissement)ResolveRemoteKey(etablissementKey)));
                }
                catch (Exception e)
                {
                    call.Exception = e;
                    throw RemotingException(context, e);
                }
        }

        public UbiRemoteKey DeclarationDSIJManagerGetSubrogePourSalarieDSIJ(UbiRemotingContext context, UbiRemoteKey salarieKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ReadOnly))
                try
                {
                    return GetRemoteKey(MainManagerObject.DeclarationDSIJManager.GetSubrogePourSalarieDSIJ((ISalarie)ResolveRemoteKey(salarieKey)));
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
