/*
 * Routes every DADSU declaration operation either to a local Implementation method or to the
 * PaieRelay sub-relay, depending on the Layer this manager runs in. Callers use the public methods
 * only, and each one picks its path with the same switch on Layer. Regeneration, refresh, amount
 * recalculation and flux generation can also run in the background. Each has a Begin method that
 * starts a delegate with a thread id, a Dlg method that restores that id on the worker thread, and
 * an End method that collects the result and passes it to an EndAsync hook. The constructor
 * creates the edition manager before the constructor user code runs.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using Sage.Common.Tools;
using AlteTra.Velnefen.Main;
using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;
#endregion
namespace AlteTra.Velnefen.DeclarationDADSU
{
    /// <summary>
    /// DeclarationDADSUManagerObject is the main class for all the logic code of the DeclarationDADSUManagerObject model.
    /// DeclarationDADSUManagerObject respects the framework rules about model/object methods calls (IObject interface,...).
    /// </summary>
    [System.Serializable]
    public sealed partial class DeclarationDADSUManagerObject : PaieManagerObject, IDeclarationDADSUManager
    {
        public delegate UbiErrorContainer SupprimerDADSUsDelegate(System.Collections.Generic.List<System.Guid> idsDADSU, InfosLogicielPaie infosLogicielPaie, System.Guid idClient, byte asyncProgress, long tid);
        /// <summary>
        /// Each of these delegate types has the same parameters as the matching Dlg method, ending
        /// in the long thread id. BeginInvoke can therefore hand that id to the worker thread along
        /// with the business arguments.
        /// </summary>
        public delegate UbiErrorContainer RegenererDADSUDelegate(System.Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid);
        public delegate UbiErrorContainer ActualiserDADSUDelegate(System.Guid idDADSU, Guid[] idSalaries, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid);
        public delegate UbiErrorContainer RecalculMontantsDADSUDelegate(System.Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid);
        public delegate string GenererFluxDelegate(System.Guid idDadsu, MessageDADSU? message, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress, long tid);
        private Edition.EditionManagerObject _editionManager;
        private ParametrageDADSUEmetteurObject _parametrageDADSUEmetteur = null;
        private ParametrageDADSUDeclarantObject _parametrageDADSUDeclarant = null;
        private ParametrageDADSUResultatObject _parametrageDADSUResultat = null;

        #region Constructors / Finalizers

        /// <summary>
        /// Initializes a new instance of the <see cref="DeclarationDADSUManagerObject" /> class.
        /// </summary>
        /// <param name="model">The model of data and behaviour descriptor associated with the current object.</param>
        /// <param name="mainManager">The MainManager reference to certify the referential.</param>
        private DeclarationDADSUManagerObject (DeclarationDADSUManagerModel model, UbiMainManager mainManager)
            : base(model, mainManager)
        {
            // The constructor is private, so instances are not created with new from outside the
            // class. All setup is done in CommonInitializations.
            CommonInitializations(mainManager);
        }

        /// <summary>
        /// The edition manager is created before ConstructorUserCode runs. Any code run from there
        /// can already read EditionManager and EditionManagerObject without getting null.
        /// </summary>
        private void CommonInitializations(UbiMainManager mainManager)
        {
            // The model's NewInstance result is cast straight to the concrete edition manager
            // type. If the model ever produced another type, the cast would throw
            // InvalidCastException and construction would fail.
            _editionManager = (AlteTra.Velnefen.DeclarationDADSU.Edition.EditionManagerObject)PaieWorld.Instance.DeclarationDADSUEditionModel.NewInstance(mainManager);

            //Initialisations interface
            this.ConstructorUserCode();
        }

        #endregion

        #region Properties


        /// <summary>
        /// Exposes the edition manager through its interface, for callers that only need the
        /// IEditionManager contract.
        /// </summary>
        public IEditionManager EditionManager
        {
            get { return _editionManager; }
        }

        /// <summary>
        /// Returns the same instance as EditionManager, typed as the concrete class, for callers
        /// that need members outside the interface.
        /// </summary>
        public Edition.EditionManagerObject EditionManagerObject
        {
            get { return _editionManager; }
        }
        #endregion

        #region Méthodes (Publique)

        public DADSUPaieManager ChargerDADSU(System.Guid idDADSU, MessageDADSU message, InfosLogicielPaie infosLogicielPaie)
        {
            DADSUPaieManager dadsuManager = null;
            // Every public method here uses the same dispatch. When Layer is Implementation, the
            // work runs in this process through the matching Implementation method. For any other
            // layer value, the same arguments go unchanged to the PaieRelay sub-relay, which is
            // fetched from ProxyContext.Relay on each call.
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    dadsuManager = this.ChargerDADSUImplementation(idDADSU, message, infosLogicielPaie); break;
                default:
                    // The relay receives the message and the software information exactly as
                    // given. No checks are made here, so null arguments reach the relay unchanged.
                    dadsuManager = ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerChargerDADSU(idDADSU, message, infosLogicielPaie); break;
            }
            return dadsuManager;
        }

        /// <summary>
        /// Returns the cached rubric list for the given declaration. When nothing comes back from
        /// the chosen path, the result stays null.
        /// </summary>
        public ListDADSURubriquesCached ChargerDADSURubriquesCached(IDADSU dadsu)
        {
            ListDADSURubriquesCached dadsuRubriqueCached = null;
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    dadsuRubriqueCached = ChargerDADSURubriquesCachedImplementation(dadsu); break;
                default:
                    dadsuRubriqueCached = ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerChargerDADSURubriquesCached(dadsu); break;
            }
            return dadsuRubriqueCached;
        }

        /// <summary>
        /// Saves the cached rubrics and groups, together with the list of removed rubric ids, in
        /// the given mode. Errors come back through the ref container, so the callee can fill or
        /// replace the caller's container.
        /// </summary>
        public void SauvegarderDADSURubriquesCached(IDADSU dadsu, ListDADSURubriquesCached dadsuRubriquesCached, ListDADSUGroupesCached dadsuGroupesCached, List<Guid> rubriquesSupprimees, DADSUMode mode, ref UbiErrorContainer errorContainer)
        {
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    SauvegarderDADSURubriquesCachedImplementation(dadsu, dadsuRubriquesCached, dadsuGroupesCached, rubriquesSupprimees, mode, ref errorContainer); break;
                default:
                    ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerSauvegarderDADSURubriquesCached(dadsu, dadsuRubriquesCached, dadsuGroupesCached, rubriquesSupprimees, mode, ref errorContainer); break;
            }
        }

        /// <summary>
        /// Deletes the declaration's lines. The invalideCache flag is passed through unchanged on
        /// both paths, so the callee decides whether cached data is dropped.
        /// </summary>
        public void SupprimerLignesDADSU(IDADSU dadsu, ref UbiErrorContainer errorContainer, bool invalideCache)
        {
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    SupprimerLignesDADSUImplementation(dadsu, ref errorContainer, invalideCache); break;
                default:
                    ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerSupprimerLignesDADSU(dadsu, ref errorContainer, invalideCache); break;
            }
        }

        /// <summary>
        /// Runs validation on the loaded declaration manager and returns the integer count the
        /// callee produces. It starts at 0 and keeps that value if the callee returns 0.
        /// </summary>
        public int ValiderDADSU(ref DADSUPaieManager dadsuManager, List<int> niveauxGravite, MessageDADSU message)
        {
            int nbReglesRevisionNecessaire = 0;
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    // dadsuManager is passed by ref, so after this call the caller's variable may
                    // point to a different manager object than the one it passed in.
                    nbReglesRevisionNecessaire = ValiderDADSUImplementation(ref dadsuManager, niveauxGravite, message); break;
                default:
                    nbReglesRevisionNecessaire = ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerValiderDADSU(ref dadsuManager, niveauxGravite, message); break;
            }
            return nbReglesRevisionNecessaire;
        }

        public UbiErrorContainer RegenererDADSU(System.Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            // The short overload is the synchronous entry point. It forwards with isAsyncCall
            // false, so the Implementation method knows it runs on the caller's thread.
            return RegenererDADSU(idDADSU, infosLogicielPaie, asyncProgress, false);
        }
        public UbiErrorContainer RegenererDADSU(System.Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer uec = null;
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    uec = RegenererDADSUImplementation(idDADSU, infosLogicielPaie, asyncProgress, isAsyncCall); break;
                default:
                    // The relay variant takes no isAsyncCall argument, so that flag only reaches
                    // the Implementation path.
                    uec = ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerRegenererDADSU(idDADSU, infosLogicielPaie, asyncProgress); break;
            }
            return uec;
        }

        /// <summary>
        /// Starts a regeneration without blocking the caller. The IAsyncResult it returns must
        /// later be given to an End method, which either the callback does or the default does for
        /// the caller.
        /// </summary>
        public IAsyncResult BeginRegenererDADSU(System.Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            // With no callback supplied, EndRegenererDADSU is used. EndInvoke is then still called
            // and the EndAsync hook still sees the result.
            if (callback == null)
                callback = new AsyncCallback(EndRegenererDADSU);

            switch (Layer)
            {
                case LayerEnum.Implementation:
                    {
                        // asyncState doubles as the thread id. A caller that passes a boxed long
                        // keeps that id. Anything else, including null or an int, is replaced by a
                        // newly allocated id. For example, passing 5 as an int allocates a new id,
                        // because a boxed int is not a long.
                        if (asyncState == null || !(asyncState is long))
                            asyncState = UbiCurrentThread.AllocThreadId();

                        RegenererDADSUDelegate regenererDADSUDlg = new RegenererDADSUDelegate(RegenererDADSUDlg);
                        // The same long is passed as the tid argument for RegenererDADSUDlg and as
                        // the async state. The worker and the completed IAsyncResult therefore
                        // carry one shared id.
                        return regenererDADSUDlg.BeginInvoke(idDADSU, infosLogicielPaie, asyncProgress, (long)asyncState, callback, asyncState);
                    }
                default:
                    {
                        // On the relay path, asyncState is forwarded as given. No thread id is
                        // allocated here, so it may stay null.
                        return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerRegenererDADSUAsync(idDADSU, infosLogicielPaie, asyncProgress, callback, asyncState);
                    }
            }
        }

        /// <summary>
        /// Runs on the worker thread started by BeginInvoke. It sets UbiCurrentThread.ThreadId
        /// first, so code that reads the current thread id during regeneration sees the id chosen
        /// in BeginRegenererDADSU. It then runs the Implementation with isAsyncCall true.
        /// </summary>
        public UbiErrorContainer RegenererDADSUDlg(System.Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid)
        {
            UbiCurrentThread.ThreadId = tid;
            return (RegenererDADSUImplementation(idDADSU, infosLogicielPaie, asyncProgress, true));
        }

        /// <summary>
        /// Completes a regeneration started by BeginRegenererDADSU. Only the Implementation and
        /// ProxyToRelay layers are handled. For any other layer value, nothing is read from ar and
        /// no hook is called.
        /// </summary>
        public void EndRegenererDADSU(IAsyncResult ar)
        {
            UbiErrorContainer oUbiErrorContainer = null;
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    {
                        // The IAsyncResult is cast to the remoting AsyncResult to get back the
                        // delegate that BeginInvoke was called on. This works only for results
                        // produced by delegate BeginInvoke. Passing any other IAsyncResult throws
                        // InvalidCastException.
                        RegenererDADSUDelegate ExportFluxDelegate = (RegenererDADSUDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                        // EndInvoke blocks until the worker finishes. It rethrows any exception
                        // raised inside RegenererDADSUDlg, and in that case the EndAsync hook
                        // below is not reached.
                        oUbiErrorContainer = ExportFluxDelegate.EndInvoke(ar);
                        // The error container returned by the worker is handed to the EndAsync
                        // hook, which is the one place where the result of a background
                        // regeneration is consumed.
                        RegenererDADSUImplementationEndAsync(oUbiErrorContainer);
                        break;
                    }
                case LayerEnum.ProxyToRelay:
                    {
                        // On the proxy side, the delegate recovered is the relay's own async
                        // delegate type, not RegenererDADSUDelegate. Each layer therefore needs
                        // its own cast.
                        AlteTra.Velnefen.Main.PaieRelay.DeclarationDADSUManagerRegenererDADSUDelegate RegenererDADSUDelegate = (AlteTra.Velnefen.Main.PaieRelay.DeclarationDADSUManagerRegenererDADSUDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                        oUbiErrorContainer = RegenererDADSUDelegate.EndInvoke(ar);
                        RegenererDADSUImplementationEndAsync(oUbiErrorContainer);
                        break;
                    }
            }
        }

        /// <summary>
        /// Refreshes the declaration for the given employee ids. This overload is the synchronous
        /// form, so isAsyncCall is false.
        /// </summary>
        public UbiErrorContainer ActualiserDADSU(Guid idDADSU, Guid[] idSalaries, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            return ActualiserDADSU(idDADSU, idSalaries, infosLogicielPaie, asyncProgress, false);
        }

        public UbiErrorContainer ActualiserDADSU(Guid idDADSU, Guid[] idSalaries, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer uec = null;
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    // idSalaries is passed as given. Whether a null or empty array means all
                    // employees or none is decided by the Implementation method.
                    uec = ActualiserDADSUImplementation(idDADSU, idSalaries, infosLogicielPaie, asyncProgress, isAsyncCall); break;
                default:
                    // The relay variant receives no isAsyncCall flag.
                    uec = ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerActualiserDADSU(idDADSU, idSalaries, infosLogicielPaie, asyncProgress); break;
            }
            return uec;
        }

        /// <summary>
        /// Same Begin pattern as regeneration, with the employee id array added. The default
        /// callback is EndActualiserDADSU.
        /// </summary>
        public IAsyncResult BeginActualiserDADSU(Guid idDADSU, Guid[] idSalaries, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            if (callback == null)
                callback = new AsyncCallback(EndActualiserDADSU);

            switch (Layer)
            {
                case LayerEnum.Implementation:
                    {
                        // A boxed long in asyncState is reused as the thread id; otherwise a new
                        // id is allocated, as in BeginRegenererDADSU.
                        if (asyncState == null || !(asyncState is long))
                            asyncState = UbiCurrentThread.AllocThreadId();

                        ActualiserDADSUDelegate actualiserDADSUDlg = new ActualiserDADSUDelegate(ActualiserDADSUDlg);
                        // The long is sent both as tid and as the state object, so ar.AsyncState
                        // in the callback holds the same id the worker used.
                        return actualiserDADSUDlg.BeginInvoke(idDADSU, idSalaries, infosLogicielPaie, asyncProgress, (long)asyncState, callback, asyncState);
                    }
                default:
                    {
                        return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerActualiserDADSUAsync(idDADSU, idSalaries, infosLogicielPaie, asyncProgress, callback, asyncState);
                    }
            }
        }

        /// <summary>
        /// Sets the worker thread's id before running the refresh with isAsyncCall true. Without
        /// this step, the background refresh would run under whatever id the pool thread last held.
        /// </summary>
        public UbiErrorContainer ActualiserDADSUDlg(System.Guid idDADSU, Guid[] idSalaries, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid)
        {
            UbiCurrentThread.ThreadId = tid;
            return (ActualiserDADSUImplementation(idDADSU, idSalaries, infosLogicielPaie, asyncProgress, true));
        }

        /// <summary>
        /// Recovers the delegate from ar, waits for the refresh, and passes its error container to
        /// ActualiserDADSUImplementationEndAsync. Layers other than Implementation and ProxyToRelay
        /// do nothing.
        /// </summary>
        public void EndActualiserDADSU(IAsyncResult ar)
        {
            UbiErrorContainer oUbiErrorContainer = null;
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    {
                        // The cast requires an IAsyncResult returned by BeginActualiserDADSU on
                        // the Implementation layer. EndInvoke rethrows any exception raised in the
                        // worker.
                        ActualiserDADSUDelegate ExportFluxDelegate = (ActualiserDADSUDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                        oUbiErrorContainer = ExportFluxDelegate.EndInvoke(ar);
                        ActualiserDADSUImplementationEndAsync(oUbiErrorContainer);
                        break;
                    }
                case LayerEnum.ProxyToRelay:
                    {
                        // The proxy branch unpacks the relay's delegate type, and then calls the
                        // same EndAsync hook as the local branch.
                        AlteTra.Velnefen.Main.PaieRelay.DeclarationDADSUManagerActualiserDADSUDelegate ActualiserDADSUDelegate = (AlteTra.Velnefen.Main.PaieRelay.DeclarationDADSUManagerActualiserDADSUDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                        oUbiErrorContainer = ActualiserDADSUDelegate.EndInvoke(ar);
                        ActualiserDADSUImplementationEndAsync(oUbiErrorContainer);
                        break;
                    }
            }
        }

        /// <summary>
        /// Synchronous amount recalculation, forwarded with isAsyncCall false.
        /// </summary>
        public UbiErrorContainer RecalculMontantsDADSU(Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            return RecalculMontantsDADSU(idDADSU, infosLogicielPaie, asyncProgress, false);
        }

        public UbiErrorContainer RecalculMontantsDADSU(Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer uec = null;
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    // Only this path sees isAsyncCall. The relay call below receives the id, the
                    // software information and asyncProgress.
                    uec = RecalculMontantsDADSUImplementation(idDADSU, infosLogicielPaie, asyncProgress, isAsyncCall); break;
                default:
                    uec = ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerRecalculMontantsDADSU(idDADSU, infosLogicielPaie, asyncProgress); break;
            }
            return uec;
        }

        /// <summary>
        /// Background recalculation follows the Begin, Dlg, End sequence. The default callback is
        /// EndRecalculMontantsDADSU, so the EndAsync hook runs even when the caller supplies no
        /// callback.
        /// </summary>
        public IAsyncResult BeginRecalculMontantsDADSU(Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            if (callback == null)
                callback = new AsyncCallback(EndRecalculMontantsDADSU);

            switch (Layer)
            {
                case LayerEnum.Implementation:
                    {
                        // The thread id is taken from asyncState when it is a boxed long, and
                        // allocated otherwise.
                        if (asyncState == null || !(asyncState is long))
                            asyncState = UbiCurrentThread.AllocThreadId();

                        RecalculMontantsDADSUDelegate recalculMontantsDADSUDlg = new RecalculMontantsDADSUDelegate(RecalculMontantsDADSUDlg);
                        // The id goes to RecalculMontantsDADSUDlg as tid and is also kept as the
                        // async state.
                        return recalculMontantsDADSUDlg.BeginInvoke(idDADSU, infosLogicielPaie, asyncProgress, (long)asyncState, callback, asyncState);
                    }
                default:
                    {
                        return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerRecalculMontantsDADSUAsync(idDADSU, infosLogicielPaie, asyncProgress, callback, asyncState);
                    }
            }
        }

        /// <summary>
        /// Sets UbiCurrentThread.ThreadId on the worker before the recalculation, which then runs
        /// with isAsyncCall true.
        /// </summary>
        public UbiErrorContainer RecalculMontantsDADSUDlg(System.Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid)
        {
            UbiCurrentThread.ThreadId = tid;
            return (RecalculMontantsDADSUImplementation(idDADSU, infosLogicielPaie, asyncProgress, true));
        }

        /// <summary>
        /// Collects the recalculation result and hands it to
        /// RecalculMontantsDADSUImplementationEndAsync. Nothing happens for layers other than
        /// Implementation and ProxyToRelay.
        /// </summary>
        public void EndRecalculMontantsDADSU(IAsyncResult ar)
        {
            UbiErrorContainer oUbiErrorContainer = null;
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    {
                        // Only an IAsyncResult from BeginRecalculMontantsDADSU on this layer can
                        // be cast here. An exception thrown during the recalculation surfaces at
                        // EndInvoke.
                        RecalculMontantsDADSUDelegate ExportFluxDelegate = (RecalculMontantsDADSUDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                        oUbiErrorContainer = ExportFluxDelegate.EndInvoke(ar);
                        RecalculMontantsDADSUImplementationEndAsync(oUbiErrorContainer);
                        break;
                    }
                case LayerEnum.ProxyToRelay:
                    {
                        // The proxy branch uses the relay's recalculation delegate type, then
                        // calls the same hook.
                        AlteTra.Velnefen.Main.PaieRelay.DeclarationDADSUManagerRecalculMontantsDADSUDelegate RecalculMontantsDADSUDelegate = (AlteTra.Velnefen.Main.PaieRelay.DeclarationDADSUManagerRecalculMontantsDADSUDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                        oUbiErrorContainer = RecalculMontantsDADSUDelegate.EndInvoke(ar);
                        RecalculMontantsDADSUImplementationEndAsync(oUbiErrorContainer);
                        break;
                    }
            }
        }

        /// <summary>
        /// Generates the declaration flux synchronously and returns it as a string. message is
        /// nullable and is passed on as given. reel is forwarded unchanged.
        /// </summary>
        public string GenererFlux(Guid idDadsu, MessageDADSU? message, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress)
        {
            return GenererFlux(idDadsu, message, infosLogicielPaie, reel, asyncProgress, false);
        }

        public string GenererFlux(Guid idDadsu, MessageDADSU? message, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress, bool isAsyncCall)
        {
            string flux = null;
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    // The Implementation path also receives isAsyncCall. The relay path does not.
                    flux = GenererFluxImplementation(idDadsu, message, infosLogicielPaie, reel, asyncProgress, isAsyncCall); break;
                default:
                    flux = ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerGenererFlux(idDadsu, message, infosLogicielPaie, reel, asyncProgress); break;
            }
            return flux;
        }

        /// <summary>
        /// Background flux generation. The string result is not returned from here; it is passed to
        /// GenererFluxImplementationEndAsync when EndGenererFlux runs.
        /// </summary>
        public IAsyncResult BeginGenererFlux(Guid idDadsu, MessageDADSU? message, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            if (callback == null)
                callback = new AsyncCallback(EndGenererFlux);

            switch (Layer)
            {
                case LayerEnum.Implementation:
                    {
                        // A boxed long in asyncState is reused as the thread id; any other value
                        // is replaced with a newly allocated one.
                        if (asyncState == null || !(asyncState is long))
                            asyncState = UbiCurrentThread.AllocThreadId();

                        GenererFluxDelegate genererFluxDlg = new GenererFluxDelegate(GenererFluxDlg);
                        // The thread id travels to GenererFluxDlg as tid and is kept as the async
                        // state of the returned IAsyncResult.
                        return genererFluxDlg.BeginInvoke(idDadsu, message, infosLogicielPaie, reel, asyncProgress, (long)asyncState, callback, asyncState);
                    }
                default:
                    {
                        return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerGenererFluxAsync(idDadsu, message, infosLogicielPaie, reel, asyncProgress, callback, asyncState);
                    }
            }
        }

        /// <summary>
        /// Restores the allocated thread id on the worker thread, then generates the flux with
        /// isAsyncCall true.
        /// </summary>
        public string GenererFluxDlg(System.Guid idDadsu, MessageDADSU? message, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress, long tid)
        {
            UbiCurrentThread.ThreadId = tid;
            return (GenererFluxImplementation(idDadsu, message, infosLogicielPaie, reel, asyncProgress, true));
        }

        /// <summary>
        /// Waits for background flux generation and passes the resulting string, which may be null,
        /// to GenererFluxImplementationEndAsync. Other layer values leave the result unread.
        /// </summary>
        public void EndGenererFlux(IAsyncResult ar)
        {
            string result = null;
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    {
                        // The cast only works for results from BeginGenererFlux on the
                        // Implementation layer. EndInvoke rethrows exceptions raised during
                        // generation.
                        GenererFluxDelegate ExportFluxDelegate = (GenererFluxDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                        result = ExportFluxDelegate.EndInvoke(ar);
                        GenererFluxImplementationEndAsync(result);
                        break;
                    }
                case LayerEnum.ProxyToRelay:
                    {
                        // The proxy branch recovers the relay's flux delegate type before calling
                        // the same hook.
                        AlteTra.Velnefen.Main.PaieRelay.DeclarationDADSUManagerGenererFluxDelegate GenererFluxDelegate = (AlteTra.Velnefen.Main.PaieRelay.DeclarationDADSUManagerGenererFluxDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                        result = GenererFluxDelegate.EndInvoke(ar);
                        GenererFluxImplementationEndAsync(result);
                        break;
                    }
            }
        }

        /// <summary>
        /// Reads the value of rubric numero for a payroll object at the requested date.
        /// valeursDejaLues is passed through, so the callee can use values the caller has already
        /// read for this lookup.
        /// </summary>
        public DADSUPaieHelper.ValeurDADSU GetObjetPaieDADSURubrique(IPaieTransactable objetPaie, string numero, UbiDate dateDemandee, List<DADSUPaieHelper.ValeurDADSU> valeursDejaLues)
        {
            DADSUPaieHelper.ValeurDADSU valDadsu = null;
            switch (Layer)
            {
                case LayerEnum.Implementation: valDadsu = GetObjetPaieDADSURubriqueImplementation(objetPaie, numero, dateDemandee, valeursDejaLues); break;
                default: valDadsu = ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerGetObjetPaieDADSURubrique(objetPaie, numero, dateDemandee, valeursDejaLues); break;
            }
            return valDadsu;
        }

        /// <summary>
        /// Takes no arguments. Returns the emitter object from the chosen path, or null if that
        /// path returns none.
        /// </summary>
        public IPaieTransactable GetEmetteur()
        {
            IPaieTransactable emetteur = null;
            switch (Layer)
            {
                case LayerEnum.Implementation: emetteur = GetEmetteurImplementation(); break;
                default: emetteur = ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerGetEmetteur(); break;
            }
            return emetteur;
        }

        /// <summary>
        /// Returns the depositor establishment chosen by the callee.
        /// </summary>
        public IEtablissement GetDeposantDeclaration()
        {
            IEtablissement deposant = null;
            switch (Layer)
            {
                case LayerEnum.Implementation: deposant = GetDeposantDeclarationImplementation(); break;
                default: deposant = ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerGetDeposantDeclaration(); break;
            }
            return deposant;
        }

        /// <summary>
        /// Returns the establishment declared for results, as resolved by the callee.
        /// </summary>
        public IEtablissement GetDeclarantResultat()
        {
            IEtablissement declarantResultat = null;
            switch (Layer)
            {
                case LayerEnum.Implementation: declarantResultat = GetDeclarantResultatImplementation(); break;
                default: declarantResultat = ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerGetDeclarantResultat(); break;
            }
            return declarantResultat;
        }

        /// <summary>
        /// This overload takes only the declaration and the employee. The second overload adds a
        /// date range and a list of included establishment ids.
        /// </summary>
        public List<ISalariePeriodeActivite> GetPeriodesActivitesSalarieDADSU(DADSUBase dadsuBase, ISalarieDADSU salarieDadsu)
        {
            List<ISalariePeriodeActivite> datesActivites = null;
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    datesActivites = GetPeriodesActivitesSalarieDADSUImplementation(dadsuBase, salarieDadsu); break;
                default:
                    datesActivites = ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerGetPeriodesActivitesSalarieDADSU(dadsuBase, salarieDadsu); break;
            }
            return datesActivites;
        }

        /// <summary>
        /// dateDebut, dateFin and guidEtablissementsInclus are passed unchanged to the callee.
        /// </summary>
        public List<ISalariePeriodeActivite> GetPeriodesActivitesSalarieDADSU(DADSUBase dadsuBase, ISalarieDADSU salarieDadsu, UbiDate dateDebut, UbiDate dateFin, List<Guid> guidEtablissementsInclus)
        {
            List<ISalariePeriodeActivite> datesActivites = null;
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    datesActivites = GetPeriodesActivitesSalarieDADSUImplementation(dadsuBase, salarieDadsu, dateDebut, dateFin, guidEtablissementsInclus); break;
                default:
                    datesActivites = ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerGetPeriodesActivitesSalarieDADSU(dadsuBase, salarieDadsu, dateDebut, dateFin, guidEtablissementsInclus); break;
            }
            return datesActivites;
        }

        /// <summary>
        /// Returns the employees for one fraction of the given declaration, limited to the listed
        /// establishment ids. The fraction number is passed through without any range check here.
        /// </summary>
        public List<ISalarie> GetSalariesDADSUFraction(List<Guid> guidEtablissementsInclus, int fraction, IDADSU dadsu)
        {
            List<ISalarie> salaries = null;
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    salaries = GetSalariesDADSUFractionImplementation(guidEtablissementsInclus, fraction, dadsu); break;
                default:
                    salaries = ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerGetSalariesDADSUFraction(guidEtablissementsInclus, fraction, dadsu); break;
            }
            return salaries;
        }

        /// <summary>
        /// Returns the id of the replacing declaration, or null when the callee produces none.
        /// Errors are reported through the ref container.
        /// </summary>
        public Guid? AnnuleEtRemplaceDADSU(Guid idDADSU, ref UbiErrorContainer errorContainer, InfosLogicielPaie infosLogicielPaie)
        {
            Guid? guidDADSURemplacante = null;
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    guidDADSURemplacante = AnnuleEtRemplaceDADSUImplementation(idDADSU, ref errorContainer, infosLogicielPaie); break;
                default:
                    guidDADSURemplacante = ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerAnnuleEtRemplaceDADSU(idDADSU, ref errorContainer, infosLogicielPaie); break;
            }
            return guidDADSURemplacante;
        }

        /// <summary>
        /// idDadsu is passed by ref, so after the call the caller's variable may hold a different
        /// declaration id. fileName is forwarded unchanged to both paths.
        /// </summary>
        public void RegenererDADSUV08R10(ref Guid idDadsu, string fileName,ref UbiErrorContainer errorContainer, InfosLogicielPaie infosLogicielPaie)
        {
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    RegenererDADSUV08R10Implementation(ref idDadsu, fileName, ref errorContainer, infosLogicielPaie); break;
                default:
                    ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerRegenererDADSUV08R10(ref idDadsu, fileName, ref errorContainer, infosLogicielPaie); break;
            }
        }

        /// <summary>
        /// Returns activity periods built from a start date, a contract end date and a last day
        /// worked, each passed unchanged to the callee.
        /// </summary>
        public List<ISalariePeriodeActivite> GetPeriodesActivitesSalarieAED(DADSUBase dadsuBase, ISalarieDADSU salarieDadsu, UbiDate dateDebut, UbiDate dateFinContrat, UbiDate dateDernierJourTravaille)
        {
            List<ISalariePeriodeActivite> etablissementsActifs = null;
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    etablissementsActifs = GetPeriodesActivitesSalarieAEDImplementation(dadsuBase, salarieDadsu, dateDebut, dateFinContrat, dateDernierJourTravaille); break;
                default:
                    etablissementsActifs = ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerGetPeriodesActivitesSalarieAED(dadsuBase, salarieDadsu, dateDebut, dateFinContrat, dateDernierJourTravaille); break;
            }
            return etablissementsActifs;
        }

        /// <summary>
        /// Returns a nullable id produced by the callee. Errors are reported in the caller's ref
        /// container.
        /// </summary>
        public Guid? AnnuleDADSU(Guid idDADSU, ref UbiErrorContainer errorContainer, InfosLogicielPaie infosLogicielPaie)
        {
            Guid? idAnnuleDADSU = null;
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    idAnnuleDADSU = AnnuleDADSUImplementation(idDADSU, ref errorContainer, infosLogicielPaie); break;
                default:
                    idAnnuleDADSU = ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerAnnuleDADSU(idDADSU, ref errorContainer, infosLogicielPaie); break;
            }
            return idAnnuleDADSU;
        }

        /// <summary>
        /// Deletes several declarations for the given client. Only synchronous forms exist here,
        /// and this one forwards with isAsyncCall false.
        /// </summary>
        public UbiErrorContainer SupprimerDADSUs(List<Guid> idsDADSU, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress)
        {
            return SupprimerDADSUs(idsDADSU, infosLogicielPaie, idClient, asyncProgress, false);
        }

        public UbiErrorContainer SupprimerDADSUs(List<Guid> idsDADSU, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            UbiErrorContainer uec = null;
            switch (Layer)
            {
                case LayerEnum.Implementation:
                    // The id list and the client id are forwarded as given. The callee decides how
                    // empty lists or duplicate ids are handled.
                    uec = SupprimerDADSUsImplementation(idsDADSU, infosLogicielPaie, idClient, asyncProgress, isAsyncCall); break;
                default:
                    // The relay call receives no isAsyncCall flag, so that flag only reaches the
                    // Implementation path.
                    uec = ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDADSUManagerSupprimerDADSUs(idsDADSU, infosLogicielPaie, idClient, asyncProgress); break;
            }
            return uec;
        }
        #endregion
    }
}
