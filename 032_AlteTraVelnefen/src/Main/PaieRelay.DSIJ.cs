/*
 * Forwards each DSIJ declaration manager call to a remote service and adapts its arguments and
 * results. Every method takes the remoting context, allocates a service proxy, makes one call and
 * frees the proxy in a finally block, so the proxy is returned even when the call throws. Salarié
 * and établissement objects are sent as keys from GetRemoteKey, and keys that come back are turned
 * into typed proxies by GetProxy. The DSIJPaieManager values and the error containers travel by
 * ref, so the caller gets whatever the service assigns to them.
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
    using Valdera.Proxy.Main;

    /// <summary>
    /// DSIJ manager calls made from a client layer: objects go as remote keys and come back as proxies.
    /// </summary>
    public partial class PaieRelay : SbfRelay
    {
        #region DeclarationDSIJManager

        public IDSIJ DeclarationDSIJManagerNouvelleDSIJ(ISalarie salarie, UbiDate dateDebut, UbiDate dateFin)
        {
            UbiRemotingContext ctx = GetContext();
            // Allocated before the try so that the finally frees only a proxy that was actually
            // obtained; if AllocService throws, there is nothing to free.
            IPaieRemoteService proxy = AllocService();
            try
            {
                // The key returned is wrapped by GetProxy and then cast; the cast throws if the
                // proxy is not an IDSIJ.
                return (IDSIJ)GetProxy(proxy.DeclarationDSIJManagerNouvelleDSIJ(ctx, GetRemoteKey(salarie), dateDebut, dateFin));
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Unlike the IDSIJ methods, the manager comes back as it is, with no GetProxy step;
        /// problems are reported through errorContainer.
        /// </summary>
        public DSIJPaieManager DeclarationDSIJManagerChargerDSIJ(Guid idDSIJ, ref UbiErrorContainer errorContainer)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                return proxy.DeclarationDSIJManagerChargerDSIJ(ctx, idDSIJ, ref errorContainer);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Both arguments are by ref, so after the call the caller's variables hold what the
        /// service left in them, which may be a different manager instance.
        /// </summary>
        public void DeclarationDSIJManagerSauverDSIJ(ref DSIJPaieManager dsijPaieManager, ref UbiErrorContainer errorContainer)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                proxy.DeclarationDSIJManagerSauverDSIJ(ctx, ref dsijPaieManager, ref errorContainer);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Only the id and the action are sent; the declaration the service produces comes back as
        /// a key turned into a proxy.
        /// </summary>
        public IDSIJ DeclarationDSIJManagerDupliquerDSIJ(Guid idDSIJ, TypeActionDSIJ action)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                return (IDSIJ)GetProxy(proxy.DeclarationDSIJManagerDupliquerDSIJ(ctx, idDSIJ, action));
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// This overload sends an already loaded manager, which may be replaced through the ref;
        /// the string result is returned as the service gives it.
        /// </summary>
        public string DeclarationDSIJManagerEnvoyerDSIJ(ref DSIJPaieManager dsijPaieManager, bool definitif, ref UbiErrorContainer errorContainer)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                return proxy.DeclarationDSIJManagerEnvoyerDSIJ(ctx, ref dsijPaieManager, definitif, ref errorContainer);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Sends by id only, so no loaded manager is needed; definitif and the error container are
        /// handled the same way as in the other overload.
        /// </summary>
        public string DeclarationDSIJManagerEnvoyerDSIJ(Guid idDsij, bool definitif, ref UbiErrorContainer errorContainer)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                return proxy.DeclarationDSIJManagerEnvoyerDSIJ(ctx, idDsij, definitif, ref errorContainer);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// The émetteur lookups come in a pair, one starting from an établissement and one from a
        /// salarié; each sends only its argument's remote key.
        /// </summary>
        public IPaieTransactable DeclarationDSIJManagerGetEmetteurPourEtablissementDSIJ(IEtablissement etablissement)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                return (IPaieTransactable)GetProxy(proxy.DeclarationDSIJManagerGetEmetteurPourEtablissementDSIJ(ctx, GetRemoteKey(etablissement)));
            }
            finally
            {
                FreeService(proxy);
            }
        }

        public IPaieTransactable DeclarationDSIJManagerGetEmetteurPourSalarieDSIJ(ISalarie salarie)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                return (IPaieTransactable)GetProxy(proxy.DeclarationDSIJManagerGetEmetteurPourSalarieDSIJ(ctx, GetRemoteKey(salarie)));
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Same pattern as the émetteur pair, but the result is cast to IEtablissement.
        /// </summary>
        public IEtablissement DeclarationDSIJManagerGetEmployeurPourEtablissementDSIJ(IEtablissement etablissement)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                return (IEtablissement)GetProxy(proxy.DeclarationDSIJManagerGetEmployeurPourEtablissementDSIJ(ctx, GetRemoteKey(etablissement)));
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Salarié-based twin of the employer lookup above.
        /// </summary>
        public IEtablissement DeclarationDSIJManagerGetEmployeurPourSalarieDSIJ(ISalarie salarie)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                return (IEtablissement)GetProxy(proxy.DeclarationDSIJManagerGetEmployeurPourSalarieDSIJ(ctx, GetRemoteKey(salarie)));
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// The subrogé lookups also come in an établissement and salarié pair, and their results
        /// are cast to IEtablissement.
        /// </summary>
        public IEtablissement DeclarationDSIJManagerGetSubrogePourEtablissementDSIJ(IEtablissement etablissement)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                return (IEtablissement)GetProxy(proxy.DeclarationDSIJManagerGetSubrogePourEtablissementDSIJ(ctx, GetRemoteKey(etablissement)));
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Salarié-based twin of the subrogé lookup; the cast throws if the proxy is not an
        /// IEtablissement.
        /// </summary>
        public IEtablissement DeclarationDSIJManagerGetSubrogePourSalarieDSIJ(ISalarie salarie)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                return (IEtablissement)GetProxy(proxy.DeclarationDSIJManagerGetSubrogePourSalarieDSIJ(ctx, GetRemoteKey(salarie)));
            }
            finally
            {
                FreeService(proxy);
            }
        }

        #endregion
    }
}
