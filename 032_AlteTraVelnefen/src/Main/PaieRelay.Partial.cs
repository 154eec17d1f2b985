/*
 * Forwards payroll declaration operations for DSN, CICE and MSA from the client to a remote
 * payroll service, with one method per server operation. Each method builds a remoting context and
 * borrows a service proxy with AllocService. It then makes one call on that proxy and gives the
 * proxy back with FreeService in a finally block, so the proxy is released even when the call
 * throws. Synchronous methods return the server's result directly, or pass it through GetProxy or
 * GetCollection when it is a remote object or a list. The Async variants bind one of the internal
 * delegates to the same proxy method and start it with BeginInvoke, returning the IAsyncResult.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Remoting;
using Valdera.Proxy.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationMSA;
using static AlteTra.Model.Main.PaieOutils;
using static AlteTra.Model.Main.PaieOutils.AffichageProgression;

namespace AlteTra.Velnefen.Main
{
    public partial class PaieRelay : SbfRelay
    {
        /// <summary>
        /// Each delegate copies the signature of one IPaieRemoteService method, with the context
        /// first. An Async method can then bind it to the proxy method and call BeginInvoke, which
        /// the language generates with the same parameters plus an AsyncCallback and a state
        /// object. If a server signature changes, the matching delegate must change too, or the
        /// delegate construction in the Async method no longer compiles.
        /// </summary>
        internal delegate UbiErrorContainer DeclarationCICEManagerActualiserCICEDelegate(UbiRemotingContext context, Guid idCICE, bool gestionMultiContrats, byte asyncProgress);
        /// <summary>
        /// The return type is written with its full nested path here, while the synchronous loading
        /// method below names the same ResultatAsync type through the static using.
        /// </summary>
        internal delegate PaieOutils.AffichageProgression.ResultatAsync DeclarationCICEManagerChargerCICEDelegate(UbiRemotingContext context, Guid idCICE, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationCICEManagerGenererCICEDelegate(UbiRemotingContext context, Guid idCICE, bool gestionMultiContrats, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationCICEManagerSauvegarderCICEDelegate(UbiRemotingContext context, Guid idCICE, RapportCICESauvegarde rapportCICESauvegarde, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationCICEManagerSupprimerCICEsDelegate(UbiRemotingContext context, List<Guid> idsCICE, Guid idClient, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationDSNManagerArchiverDSNsDelegate(UbiRemotingContext context, List<Guid> idsDSN, Guid idClient, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationDSNManagerExclureAmorcagesDonneesDSNDelegate(UbiRemotingContext context, List<Guid> idsAmorcageDonnees, Guid idClient, byte asyncProgress);
        /// <summary>
        /// This is the only delegate that takes no ids, no client id and no progress byte, so its
        /// BeginInvoke takes just the context, the callback and the state.
        /// </summary>
        internal delegate List<DSNParametresVersementsCaisses> DeclarationDSNManagerGetParametresVersementsTypeCaissesDelegate(UbiRemotingContext context);
        internal delegate UbiErrorContainer DeclarationDSNManagerInclureAmorcageDonneesDSNDelegate(UbiRemotingContext context, List<Guid> idsAmorcage, Guid idClient, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationDSNManagerSupprimerAmorcagesDonneesDSNDelegate(UbiRemotingContext context, List<Guid> idsAmorcageDonnees, Guid idClient, byte asyncProgress);
        internal delegate PaieOutils.AffichageProgression.ResultatAsync DeclarationMSAManagerChargerDTSMSADelegate(UbiRemotingContext context, Guid idMSA, byte asyncProgress);
        internal delegate PaieOutils.AffichageProgression.ResultatAsync DeclarationMSAManagerCreerDTSMSAsDelegate(UbiRemotingContext context, CreationMSAParametres parametres, Guid idClient, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationMSAManagerEnregistrerDTSMSADelegate(UbiRemotingContext context, DeclarationDtsMsa declarationDtsMsa, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationMSAManagerGenererDTSMSADelegate(UbiRemotingContext context, Guid idMSA, byte asyncProgress);
        /// <summary>
        /// Unlike most delegates here, it returns the generated flow as a string rather than a
        /// UbiErrorContainer, so the completed call yields text.
        /// </summary>
        internal delegate string DeclarationMSAManagerGenererFluxDTSMSADelegate(UbiRemotingContext context, Guid idMSA, bool reel, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationMSAManagerRegenererDTSMSADelegate(UbiRemotingContext context, Guid idMSA, byte asyncProgress);
        /// <summary>
        /// InfosLogicielPaie is qualified with PaieOutils here, while the public methods use the
        /// short name through the static using; both spellings name the same nested type.
        /// </summary>
        internal delegate UbiErrorContainer DeclarationMSAManagerSupprimerDTSMSAsDelegate(UbiRemotingContext context, List<Guid> idsMSA, PaieOutils.InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress);
        #region - Declaration DSN -

        /// <summary>
        /// Returns the server's list of DSNParametresVersementsCaisses as it arrives. Unlike the
        /// getters further down, the result does not go through GetProxy or GetCollection, so the
        /// caller gets a plain List rather than a UbiList.
        /// </summary>
        public List<DSNParametresVersementsCaisses> DeclarationDSNManagerGetParametresVersementsTypeCaisses()
        {
            // The context is built before the proxy is allocated and outside the try. If building
            // it throws, no proxy has been taken and the finally has nothing to free.
            UbiRemotingContext ctx = GetContext();
            // AllocService is also outside the try, so the finally only ever frees a proxy that
            // was actually obtained.
            IPaieRemoteService proxy = AllocService();
            try
            {
                // The return value is computed inside the try, and the finally still runs before
                // the caller receives the list.
                return proxy.DeclarationDSNManagerGetParametresVersementsTypeCaisses(ctx);
            }
            finally
            {
                // This runs on success and on exception alike, so each AllocService in this method
                // is matched by exactly one FreeService.
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Starts the same server call without waiting for it. GetContextForAsync takes asyncState
        /// by reference, so the state that later reaches the callback is whatever that call leaves
        /// in the variable, which may not be the caller's original object.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerGetParametresVersementsTypeCaissesAsync(AsyncCallback callback, object asyncState)
        {
            // Uses GetContextForAsync instead of GetContext. It sees and may replace asyncState
            // before BeginInvoke receives it.
            UbiRemotingContext ctx = GetContextForAsync(ref asyncState);
            IPaieRemoteService proxy = AllocService();
            try
            {
                // The delegate is bound to the method of this particular proxy instance, so the
                // background call runs on the proxy allocated just above.
                DeclarationDSNManagerGetParametresVersementsTypeCaissesDelegate _delegate = new DeclarationDSNManagerGetParametresVersementsTypeCaissesDelegate(proxy.DeclarationDSNManagerGetParametresVersementsTypeCaisses);
                // BeginInvoke returns once the call is started, so the list is not returned here;
                // its outcome is reached through the IAsyncResult and the callback.
                return _delegate.BeginInvoke(ctx, callback, asyncState);
            }
            finally
            {
                // Gives the proxy back in this method's own finally, matching the AllocService
                // above, even if creating the delegate or calling BeginInvoke throws.
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Looks up one establishment contribution from a code, an amount, a year and a month. The
        /// raw server result is wrapped by GetProxy and then cast to ICotisationEtablissement; a
        /// null passes the cast and reaches the caller as null, while an object of another type
        /// throws InvalidCastException.
        /// </summary>
        public ICotisationEtablissement DeclarationDSNManagerGetCotisationEtablissement(String code, decimal montant, int annee, int mois)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // The arguments go in the order code, montant, annee, mois. Because annee and mois
                // are both ints, swapping them would still compile.
                return (ICotisationEtablissement)GetProxy(proxy.DeclarationDSNManagerGetCotisationEtablissement(ctx, code, montant, annee, mois));
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Fetches every contribution tied to one DSN id. GetCollection turns the server's
        /// collection into a client one, and the explicit cast requires that collection to be a
        /// UbiList of ICotisationEtablissement.
        /// </summary>
        public UbiList<ICotisationEtablissement> DeclarationDSNManagerGetAllCotisationEtablissementsByDsn(Guid dsnId)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                return (UbiList<ICotisationEtablissement>)GetCollection(proxy.DeclarationDSNManagerGetAllCotisationEtablissementsByDsn(ctx, dsnId));
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Deletes the SalarieActions records whose ids are listed, all in one server call, and
        /// reports the outcome through the returned UbiErrorContainer.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerSupprimerSalarieActionsDSN(List<Guid> idsSalarieActions)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                return proxy.DeclarationDSNManagerSupprimerSalarieActionsDSN(ctx, idsSalarieActions);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Same pattern as the method above, applied to SalarieOptions ids. The capitalised
        /// parameter is forwarded unchanged.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerSupprimerSalarieOptionsDSN(List<Guid> IdSalarieOptions)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // The id list is passed as it stands; an empty or null list goes to the server,
                // and what happens then is decided there.
                return proxy.DeclarationDSNManagerSupprimerSalarieOptionsDSN(ctx,IdSalarieOptions);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Same deletion pattern again, for SalarieBonsSouscription ids. Like the two methods
        /// above, it takes neither a client id nor a progress byte.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerSupprimerSalarieBonsSouscriptionDSN(List<Guid> IdSalarieBonsSouscription)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                return proxy.DeclarationDSNManagerSupprimerSalarieBonsSouscriptionDSN(ctx, IdSalarieBonsSouscription);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Returns the declared contacts as a UbiList of IPaieTransactable built by GetCollection.
        /// The cast only fixes the element interface, so a caller who needs a more specific type
        /// must test or cast each item.
        /// </summary>
        public UbiList<IPaieTransactable> DeclarationDSNManagerGetAllContactDeclare()
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                return (UbiList<IPaieTransactable>)GetCollection(proxy.DeclarationDSNManagerGetAllContactDeclare(ctx));
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Fetches one AutreContactDeclareCRM record. Which record counts as the last one is
        /// decided by the server, and GetProxy wraps the result before the cast.
        /// </summary>
        public IAutreContactDeclareCRM DeclarationDSNManagerGetLastAutreContactDeclareCRM()
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                return (IAutreContactDeclareCRM)GetProxy(proxy.DeclarationDSNManagerGetLastAutreContactDeclareCRM(ctx));
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Deletes the listed amorcage data records for one client. idClient and asyncProgress are
        /// forwarded untouched, and this class does not read them.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerSupprimerAmorcagesDonneesDSN(List<Guid> idsAmorcageDonnees, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // Arguments are passed in delegate order: context, ids, client, progress.
                return proxy.DeclarationDSNManagerSupprimerAmorcagesDonneesDSN(ctx, idsAmorcageDonnees, idClient, asyncProgress);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Background form of the deletion above. The parameters of the synchronous method come
        /// first and the callback and state come last, which is the order BeginInvoke expects.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerSupprimerAmorcagesDonneesDSNAsync(List<Guid> idsAmorcageDonnees, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            // asyncState may be replaced here through the ref argument before it is handed to
            // BeginInvoke below.
            UbiRemotingContext ctx = GetContextForAsync(ref asyncState);
            IPaieRemoteService proxy = AllocService();
            try
            {
                // Bound to the deletion method of the proxy allocated just above.
                DeclarationDSNManagerSupprimerAmorcagesDonneesDSNDelegate _delegate = new DeclarationDSNManagerSupprimerAmorcagesDonneesDSNDelegate(proxy.DeclarationDSNManagerSupprimerAmorcagesDonneesDSN);
                // The ids list is passed by reference to the background call. If the caller
                // changes the list after this returns, the server call may see those changes.
                return _delegate.BeginInvoke(ctx, idsAmorcageDonnees, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                // Frees the proxy taken at the start of this method, matching the allocation one
                // to one.
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Excludes the listed amorcage data records for a client. It has exactly the same
        /// parameters as the deletion above, so calling one in place of the other would still
        /// compile.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerExclureAmorcagesDonneesDSN(List<Guid> idsAmorcageDonnees, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // A single server call carries the whole list; the outcome for each id is left to
                // the returned error container.
                return proxy.DeclarationDSNManagerExclureAmorcagesDonneesDSN(ctx, idsAmorcageDonnees, idClient, asyncProgress);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Background form of the exclusion. The callback and state are appended after the same
        /// three arguments.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerExclureAmorcagesDonneesDSNAsync(List<Guid> idsAmorcageDonnees, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext ctx = GetContextForAsync(ref asyncState);
            IPaieRemoteService proxy = AllocService();
            try
            {
                // Binds the exclusion method, not the deletion one, even though both delegates
                // have the same shape.
                DeclarationDSNManagerExclureAmorcagesDonneesDSNDelegate _delegate = new DeclarationDSNManagerExclureAmorcagesDonneesDSNDelegate(proxy.DeclarationDSNManagerExclureAmorcagesDonneesDSN);
                // Returns without waiting; the error container is reached through the IAsyncResult
                // once the call completes.
                return _delegate.BeginInvoke(ctx, idsAmorcageDonnees, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                // Releases the proxy in this method's finally, on the normal path and on an
                // exception alike.
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Includes the listed amorcage records for a client. The method name uses the singular
        /// Amorcage, but it takes a list of ids like the exclusion above.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerInclureAmorcageDonneesDSN(List<Guid> idsAmorcage, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // idsAmorcage, idClient and asyncProgress are forwarded in that order.
                return proxy.DeclarationDSNManagerInclureAmorcageDonneesDSN(ctx, idsAmorcage, idClient, asyncProgress);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Background form of the inclusion, following the same context, delegate and BeginInvoke
        /// sequence as the other Async methods.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerInclureAmorcageDonneesDSNAsync(List<Guid> idsAmorcage, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext ctx = GetContextForAsync(ref asyncState);
            IPaieRemoteService proxy = AllocService();
            try
            {
                // Bound to the inclusion method of this proxy instance.
                DeclarationDSNManagerInclureAmorcageDonneesDSNDelegate _delegate = new DeclarationDSNManagerInclureAmorcageDonneesDSNDelegate(proxy.DeclarationDSNManagerInclureAmorcageDonneesDSN);
                // The callback and asyncState are passed last, after the three data arguments.
                return _delegate.BeginInvoke(ctx, idsAmorcage, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                // Matches the AllocService of this method.
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Sends the establishment as the key produced by GetRemoteKey instead of the object
        /// itself. The returned bank identity is wrapped by GetProxy and cast to IPaieTransactable.
        /// </summary>
        public IPaieTransactable DeclarationDSNManagerGetIdentiteBancaireSpecifiqueIM(IEtablissement etablissementSalarie)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // GetRemoteKey is evaluated before the remote call, so anything it throws surfaces
                // here, and the finally still frees the proxy.
                return (IPaieTransactable)GetProxy(proxy.DeclarationDSNManagerGetIdentiteBancaireSpecifiqueIM(ctx, GetRemoteKey(etablissementSalarie)));
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// The same lookup, narrowed by a TypePaiementDSN value. The enum is sent as it is, while
        /// the establishment again goes as a remote key.
        /// </summary>
        public IPaieTransactable DeclarationDSNManagerGetIdentiteBancaireSpecifiqueByType(TypePaiementDSN typePaiement, IEtablissement etablissementSalarie)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // Argument order is context, payment type, then the establishment key.
                return (IPaieTransactable)GetProxy(proxy.DeclarationDSNManagerGetIdentiteBancaireSpecifiqueByType(ctx, typePaiement, GetRemoteKey(etablissementSalarie)));
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Archives the listed DSN ids for one client in a single server call.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerArchiverDSNs(List<Guid> idsDSN, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // The progress byte is forwarded unchanged to the server.
                return proxy.DeclarationDSNManagerArchiverDSNs(ctx, idsDSN, idClient, asyncProgress);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Background form of the archiving call. The caller gets the IAsyncResult at once, and the
        /// UbiErrorContainer only after completion.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerArchiverDSNsAsync(List<Guid> idsDSN, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext ctx = GetContextForAsync(ref asyncState);
            IPaieRemoteService proxy = AllocService();
            try
            {
                // Binds the archiving method of the proxy allocated above.
                DeclarationDSNManagerArchiverDSNsDelegate _delegate = new DeclarationDSNManagerArchiverDSNsDelegate(proxy.DeclarationDSNManagerArchiverDSNs);
                // Passes the same three arguments as the synchronous method, then the callback and
                // the state.
                return _delegate.BeginInvoke(ctx, idsDSN, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                // Releases the proxy in this method's finally.
                FreeService(proxy);
            }
        }

        #endregion
        #region -DECLARATION_CICE-
        #region - Génération CICE -
        /// <summary>
        /// Runs CICE generation for one id. The gestionMultiContrats flag is passed through for the
        /// server to read.
        /// </summary>
        public UbiErrorContainer DeclarationCICEManagerGenererCICE(Guid idCICE, bool gestionMultiContrats, byte asyncProgress)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // The parameter order matches the GenererCICE delegate, so the Async form below
                // can bind the same method.
                return proxy.DeclarationCICEManagerGenererCICE(ctx, idCICE, gestionMultiContrats, asyncProgress);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Starts CICE generation in the background with the same arguments as the synchronous
        /// form.
        /// </summary>
        public IAsyncResult DeclarationCICEManagerGenererCICEAsync(Guid idCICE, bool gestionMultiContrats, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext ctx = GetContextForAsync(ref asyncState);
            IPaieRemoteService proxy = AllocService();
            try
            {
                // The delegate targets GenererCICE on this proxy instance.
                DeclarationCICEManagerGenererCICEDelegate _delegate = new DeclarationCICEManagerGenererCICEDelegate(proxy.DeclarationCICEManagerGenererCICE);
                // Returns immediately; the generation result is read through the IAsyncResult.
                return _delegate.BeginInvoke(ctx, idCICE, gestionMultiContrats, asyncProgress, callback, asyncState);
            }
            finally
            {
                // Releases the proxy after the call has been started.
                FreeService(proxy);
            }
        }
        #endregion

        #region - Actualisation -
        /// <summary>
        /// Refreshes one CICE. It takes the same parameters as generation but makes a different
        /// server call.
        /// </summary>
        public UbiErrorContainer DeclarationCICEManagerActualiserCICE(Guid idCICE, bool gestionMultiContrats, byte asyncProgress)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // gestionMultiContrats and asyncProgress are forwarded without change.
                return proxy.DeclarationCICEManagerActualiserCICE(ctx, idCICE, gestionMultiContrats, asyncProgress);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Background form of the refresh.
        /// </summary>
        public IAsyncResult DeclarationCICEManagerActualiserCICEAsync(Guid idCICE, bool gestionMultiContrats, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext ctx = GetContextForAsync(ref asyncState);
            IPaieRemoteService proxy = AllocService();
            try
            {
                // Binds ActualiserCICE, whose delegate has the same shape as the generation one.
                DeclarationCICEManagerActualiserCICEDelegate _delegate = new DeclarationCICEManagerActualiserCICEDelegate(proxy.DeclarationCICEManagerActualiserCICE);
                // The callback and state come after the three data arguments.
                return _delegate.BeginInvoke(ctx, idCICE, gestionMultiContrats, asyncProgress, callback, asyncState);
            }
            finally
            {
                // Matches this method's AllocService.
                FreeService(proxy);
            }
        }
        #endregion

        #region - Chargement -
        /// <summary>
        /// Loads one CICE. It returns the server's ResultatAsync object rather than an error
        /// container.
        /// </summary>
        public ResultatAsync DeclarationCICEManagerChargerCICE(Guid idCICE, byte asyncProgress)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // The ResultatAsync value is returned as it is, with no GetProxy wrapping.
                return proxy.DeclarationCICEManagerChargerCICE(ctx, idCICE, asyncProgress);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Background form of the loading call. The ResultatAsync comes back only once the call
        /// completes.
        /// </summary>
        public IAsyncResult DeclarationCICEManagerChargerCICEAsync(Guid idCICE, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext ctx = GetContextForAsync(ref asyncState);
            IPaieRemoteService proxy = AllocService();
            try
            {
                // Bound to ChargerCICE of this proxy instance.
                DeclarationCICEManagerChargerCICEDelegate _delegate = new DeclarationCICEManagerChargerCICEDelegate(proxy.DeclarationCICEManagerChargerCICE);
                // Only the id and the progress byte precede the callback and the state.
                return _delegate.BeginInvoke(ctx, idCICE, asyncProgress, callback, asyncState);
            }
            finally
            {
                // Releases the proxy in this method's finally.
                FreeService(proxy);
            }
        }
        #endregion

        #region - Sauvegarde -
        /// <summary>
        /// Saves one CICE together with a RapportCICESauvegarde report, which travels to the server
        /// as an argument of the call.
        /// </summary>
        public UbiErrorContainer DeclarationCICEManagerSauvegarderCICE(Guid idCICE, RapportCICESauvegarde rapportCICESauvegarde, byte asyncProgress)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // The report is passed after the id and before the progress byte, as the delegate
                // expects.
                return proxy.DeclarationCICEManagerSauvegarderCICE(ctx, idCICE, rapportCICESauvegarde, asyncProgress);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Background form of the save. The report object is handed to the delegate, not copied
        /// here.
        /// </summary>
        public IAsyncResult DeclarationCICEManagerSauvegarderCICEAsync(Guid idCICE, RapportCICESauvegarde rapportCICESauvegarde, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext ctx = GetContextForAsync(ref asyncState);
            IPaieRemoteService proxy = AllocService();
            try
            {
                // Binds SauvegarderCICE on this proxy.
                DeclarationCICEManagerSauvegarderCICEDelegate _delegate = new DeclarationCICEManagerSauvegarderCICEDelegate(proxy.DeclarationCICEManagerSauvegarderCICE);
                // The four data arguments match the synchronous call in the same order.
                return _delegate.BeginInvoke(ctx, idCICE, rapportCICESauvegarde, asyncProgress, callback, asyncState);
            }
            finally
            {
                // Releases the proxy taken at the start of this method.
                FreeService(proxy);
            }
        }
        #endregion

        #region - Suppression -
        /// <summary>
        /// Deletes several CICE ids for one client in a single call.
        /// </summary>
        public UbiErrorContainer DeclarationCICEManagerSupprimerCICEs(List<Guid> idsCICE, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // The list is forwarded as it stands, whether it is empty or contains duplicates.
                return proxy.DeclarationCICEManagerSupprimerCICEs(ctx, idsCICE, idClient, asyncProgress);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Background form of the multi-CICE deletion.
        /// </summary>
        public IAsyncResult DeclarationCICEManagerSupprimerCICEsAsync(List<Guid> idsCICE, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext ctx = GetContextForAsync(ref asyncState);
            IPaieRemoteService proxy = AllocService();
            try
            {
                // Binds SupprimerCICEs of this proxy instance.
                DeclarationCICEManagerSupprimerCICEsDelegate _delegate = new DeclarationCICEManagerSupprimerCICEsDelegate(proxy.DeclarationCICEManagerSupprimerCICEs);
                // The callback and state follow the ids, the client id and the progress byte.
                return _delegate.BeginInvoke(ctx, idsCICE, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                // Releases the proxy in this method's finally.
                FreeService(proxy);
            }
        }
        #endregion
        #endregion
        #region -DECLARATION_MSA-
        #region - Suppression -
        /// <summary>
        /// Deletes several MSA declarations. Unlike the other deletions, it also sends an
        /// InfosLogicielPaie value along with the ids and the client.
        /// </summary>
        public UbiErrorContainer DeclarationMSAManagerSupprimerDTSMSAs(List<Guid> idsMSA, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // infosLogicielPaie sits between the ids and the client id, matching the delegate.
                return proxy.DeclarationMSAManagerSupprimerDTSMSAs(ctx, idsMSA, infosLogicielPaie, idClient, asyncProgress);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Background form of the MSA deletion, with the same four data arguments.
        /// </summary>
        public IAsyncResult DeclarationMSAManagerSupprimerDTSMSAsAsync(List<Guid> idsMSA, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext ctx = GetContextForAsync(ref asyncState);
            IPaieRemoteService proxy = AllocService();
            try
            {
                // Binds SupprimerDTSMSAs of this proxy.
                DeclarationMSAManagerSupprimerDTSMSAsDelegate _delegate = new DeclarationMSAManagerSupprimerDTSMSAsDelegate(proxy.DeclarationMSAManagerSupprimerDTSMSAs);
                // The five leading arguments are passed in delegate order, then the callback and
                // the state.
                return _delegate.BeginInvoke(ctx, idsMSA, infosLogicielPaie, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                // Releases the proxy in this method's finally.
                FreeService(proxy);
            }
        }
        #endregion

        #region - DTSMSA -
        #region - Régénération -
        /// <summary>
        /// Regenerates one MSA declaration by id and returns the server's error container.
        /// </summary>
        public UbiErrorContainer DeclarationMSAManagerRegenererDTSMSA(Guid idMSA, byte asyncProgress)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // The id and the progress byte are forwarded as they are.
                return proxy.DeclarationMSAManagerRegenererDTSMSA(ctx, idMSA, asyncProgress);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Background form of the regeneration.
        /// </summary>
        public IAsyncResult DeclarationMSAManagerRegenererDTSMSAAsync(Guid idMSA, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext ctx = GetContextForAsync(ref asyncState);
            IPaieRemoteService proxy = AllocService();
            try
            {
                // Binds RegenererDTSMSA, which is a separate server operation from GenererDTSMSA
                // further down.
                DeclarationMSAManagerRegenererDTSMSADelegate _delegate = new DeclarationMSAManagerRegenererDTSMSADelegate(proxy.DeclarationMSAManagerRegenererDTSMSA);
                // Returns at once; the error container is reached through the IAsyncResult.
                return _delegate.BeginInvoke(ctx, idMSA, asyncProgress, callback, asyncState);
            }
            finally
            {
                // Releases the proxy in this method's finally.
                FreeService(proxy);
            }
        }
        #endregion

        #region - Création -
        /// <summary>
        /// Creates MSA declarations from a CreationMSAParametres object for one client and returns
        /// a ResultatAsync.
        /// </summary>
        public ResultatAsync DeclarationMSAManagerCreerDTSMSAs(CreationMSAParametres parametres, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // The parameters object is sent whole, with the client id and the progress byte
                // after it.
                return proxy.DeclarationMSAManagerCreerDTSMSAs(ctx, parametres, idClient, asyncProgress);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Background form of the creation call.
        /// </summary>
        public IAsyncResult DeclarationMSAManagerCreerDTSMSAsAsync(CreationMSAParametres parametres, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext ctx = GetContextForAsync(ref asyncState);
            IPaieRemoteService proxy = AllocService();
            try
            {
                // Binds CreerDTSMSAs of this proxy instance.
                DeclarationMSAManagerCreerDTSMSAsDelegate _delegate = new DeclarationMSAManagerCreerDTSMSAsDelegate(proxy.DeclarationMSAManagerCreerDTSMSAs);
                // The argument order matches the synchronous call, then the callback and the
                // state.
                return _delegate.BeginInvoke(ctx, parametres, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                // Releases the proxy in this method's finally.
                FreeService(proxy);
            }
        }
        #endregion

        #region - Génération -
        /// <summary>
        /// Produces the MSA flow for one id as a string. The reel flag is forwarded, and the server
        /// decides what it changes.
        /// </summary>
        public String DeclarationMSAManagerGenererFluxDTSMSA(Guid idMSA, bool reel, byte asyncProgress)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // The string is returned unchanged from the server.
                return proxy.DeclarationMSAManagerGenererFluxDTSMSA(ctx, idMSA, reel, asyncProgress);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Background form of flow generation. The string is available only when the call
        /// completes.
        /// </summary>
        public IAsyncResult DeclarationMSAManagerGenererFluxDTSMSAAsync(Guid idMSA, bool reel, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext ctx = GetContextForAsync(ref asyncState);
            IPaieRemoteService proxy = AllocService();
            try
            {
                // Binds GenererFluxDTSMSA of this proxy.
                DeclarationMSAManagerGenererFluxDTSMSADelegate _delegate = new DeclarationMSAManagerGenererFluxDTSMSADelegate(proxy.DeclarationMSAManagerGenererFluxDTSMSA);
                // Passes the id, reel and the progress byte, then the callback and the state.
                return _delegate.BeginInvoke(ctx, idMSA, reel, asyncProgress, callback, asyncState);
            }
            finally
            {
                // Releases the proxy in this method's finally.
                FreeService(proxy);
            }
        }
        #endregion

        #region - Chargement -
        /// <summary>
        /// Loads one MSA declaration and returns the server's ResultatAsync.
        /// </summary>
        public ResultatAsync DeclarationMSAManagerChargerDTSMSA(Guid idMSA, byte asyncProgress)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // The result is returned with no GetProxy wrapping.
                return proxy.DeclarationMSAManagerChargerDTSMSA(ctx, idMSA, asyncProgress);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Background form of MSA loading.
        /// </summary>
        public IAsyncResult DeclarationMSAManagerChargerDTSMSAAsync(Guid idMSA, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext ctx = GetContextForAsync(ref asyncState);
            IPaieRemoteService proxy = AllocService();
            try
            {
                // Binds ChargerDTSMSA of this proxy instance.
                DeclarationMSAManagerChargerDTSMSADelegate _delegate = new DeclarationMSAManagerChargerDTSMSADelegate(proxy.DeclarationMSAManagerChargerDTSMSA);
                // Only the id and the progress byte precede the callback and the state.
                return _delegate.BeginInvoke(ctx, idMSA, asyncProgress, callback, asyncState);
            }
            finally
            {
                // Releases the proxy in this method's finally.
                FreeService(proxy);
            }
        }
        #endregion

        #region - Génération -
        /// <summary>
        /// The duplicate's id comes back through the ref argument.
        /// </summary>
        public UbiErrorContainer DeclarationMSAManagerDupliquerDTSMSA(Guid idMSA, ref Guid idMsaDupliquee)
        {
            // The same context, proxy and finally sequence applies here, with no progress byte.
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // idMsaDupliquee is forwarded by ref, so whatever the proxy method assigns to it
                // lands directly in the caller's variable.
                return proxy.DeclarationMSAManagerDupliquerDTSMSA(ctx, idMSA, ref idMsaDupliquee);
            }
            finally
            {
                // Releases the proxy once the duplication call has returned or thrown.
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Generates one MSA declaration by id.
        /// </summary>
        public UbiErrorContainer DeclarationMSAManagerGenererDTSMSA(Guid idMSA, byte asyncProgress)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // The id and the progress byte are forwarded unchanged.
                return proxy.DeclarationMSAManagerGenererDTSMSA(ctx, idMSA, asyncProgress);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Background form of MSA generation.
        /// </summary>
        public IAsyncResult DeclarationMSAManagerGenererDTSMSAAsync(Guid idMSA, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext ctx = GetContextForAsync(ref asyncState);
            IPaieRemoteService proxy = AllocService();
            try
            {
                // Binds GenererDTSMSA, not RegenererDTSMSA, even though both delegates share the
                // same shape.
                DeclarationMSAManagerGenererDTSMSADelegate _delegate = new DeclarationMSAManagerGenererDTSMSADelegate(proxy.DeclarationMSAManagerGenererDTSMSA);
                // Returns at once with the IAsyncResult.
                return _delegate.BeginInvoke(ctx, idMSA, asyncProgress, callback, asyncState);
            }
            finally
            {
                // Releases the proxy in this method's finally.
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Saves a whole DeclarationDtsMsa object, passed as an argument to the remote call, and
        /// returns the server's error container.
        /// </summary>
        public UbiErrorContainer DeclarationMSAManagerEnregistrerDTSMSA(DeclarationDtsMsa declarationDtsMsa, byte asyncProgress)
        {
            UbiRemotingContext ctx = GetContext();
            IPaieRemoteService proxy = AllocService();
            try
            {
                // The declaration comes before the progress byte, matching the delegate.
                return proxy.DeclarationMSAManagerEnregistrerDTSMSA(ctx, declarationDtsMsa, asyncProgress);
            }
            finally
            {
                FreeService(proxy);
            }
        }

        /// <summary>
        /// Background form of the save.
        /// </summary>
        public IAsyncResult DeclarationMSAManagerEnregistrerDTSMSAAsync(DeclarationDtsMsa declarationDtsMsa, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext ctx = GetContextForAsync(ref asyncState);
            IPaieRemoteService proxy = AllocService();
            try
            {
                // Binds EnregistrerDTSMSA of this proxy instance.
                DeclarationMSAManagerEnregistrerDTSMSADelegate _delegate = new DeclarationMSAManagerEnregistrerDTSMSADelegate(proxy.DeclarationMSAManagerEnregistrerDTSMSA);
                // The declaration object is handed to the background call by reference, so changes
                // the caller makes to it meanwhile may be seen.
                return _delegate.BeginInvoke(ctx, declarationDtsMsa, asyncProgress, callback, asyncState);
            }
            finally
            {
                // Releases the proxy taken at the start of this method.
                FreeService(proxy);
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
