/*
 * Runs each DSN declaration operation (deleting, regenerating, creating, refreshing and
 * recalculating DSNs, and generating a flux) either in this process or through a relay. The choice
 * depends on the manager's Layer: the Object layer calls the matching Implementation method
 * directly, and other layers forward the same arguments to PaieRelay. Most operations come in four
 * parts. A synchronous overload passes isAsyncCall as false. A BeginX method makes sure a long
 * thread id exists and starts the XDlg method with the delegate BeginInvoke pattern. XDlg sets
 * that thread id on the worker thread and runs the implementation with isAsyncCall true. EndX
 * collects the result and passes it to the matching EndAsync handler.
 */
using System;
using System.Collections.Generic;

using AlteTra.Velnefen.Salaries;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Service.ControlDsn;
using static AlteTra.Model.Main.PaieOutils;
using static AlteTra.Model.Main.PaieOutils.AffichageProgression;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Service;
using Valdera.Kernel.Sql;

namespace AlteTra.Velnefen.DeclarationDSN
{
	/// <summary>
	/// DeclarationDSNManagerObject implements IDeclarationDSNManager.
	/// </summary>
	[Serializable()]
	public sealed partial class DeclarationDSNManagerObject :
		AlteTra.Velnefen.Main.PaieManagerObject,
		IDeclarationDSNManager
	{
		// The delegate signatures match the Dlg methods plus a trailing thread id (BeginInvoke/EndInvoke pattern).
		public delegate UbiErrorContainer ActualiserDSNsDelegate(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid);
		public delegate UbiErrorContainer ActualiserParSalariesDSNDelegate(Guid idDSN, Guid[] idSalaries, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid);
		public delegate UbiErrorContainer AnnuleDSNsDelegate(List<Guid> idsDsn, Guid idClient, byte asyncProgress, long tid);
		public delegate UbiErrorContainer AnnuleEtRemplaceDSNsDelegate(List<Guid> idsDsn, Valdera.Kernel.DateTime.UbiDate moisPrincipalFctu, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress, long tid);
		public delegate UbiErrorContainer ArchiverDSNsDelegate(List<Guid> idsDSN, Guid idClient, byte asyncProgress, long tid);
		public delegate ResultatAsync CreerDSNsDelegate(CreationDSNParametres parametres, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid);
		public delegate ResultatAsync EControlerDSNDelegate(string flux, string version, InfosLogicielPaie infosLogicielPaie, string numeroSerie, bool isProduction, bool reel, byte asyncProgress, string tokenOauth, long tid);
		public delegate UbiErrorContainer ExclureAmorcagesDonneesDSNDelegate(List<Guid> idsAmorcageDonnees, Guid idClient, byte asyncProgress, long tid);
		public delegate UbiErrorContainer ExclureArretsTravailDSNDelegate(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress, long tid);
		public delegate UbiErrorContainer ExclureChomagesDSNDelegate(List<Guid> idsChomage, Guid idClient, byte asyncProgress, long tid);
		public delegate UbiErrorContainer ExclureFinsContratsTravailDSNDelegate(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress, long tid);
		public delegate string GenererFluxDelegate(Guid idDsn, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress, long tid);
		/// <summary>
		/// These three delegates take nothing but the thread id. Code that starts them through
		/// BeginInvoke supplies only that id plus the callback and state.
		/// </summary>
		public delegate List<DSNCorrespondanceEntiteAffectationOP> GetCorrespondancesEntiteAffectationOPDelegate(long tid);
		public delegate List<DSNCorrespondanceRubrique> GetCorrespondancesRubriquesDelegate(long tid);
		public delegate List<DSNParametresVersementsCaisses> GetParametresVersementsTypeCaissesDelegate(long tid);
		public delegate UbiErrorContainer InclureAmorcageDonneesDSNDelegate(List<Guid> idsAmorcage, Guid idClient, byte asyncProgress, long tid);
		public delegate UbiErrorContainer InclureArretsTravailDSNDelegate(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress, long tid);
		public delegate UbiErrorContainer InclureChomagesDSNDelegate(List<Guid> idsChomage, Guid idClient, byte asyncProgress, long tid);
		public delegate UbiErrorContainer InclureFinsContratsTravailDSNDelegate(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress, long tid);
		public delegate UbiErrorContainer RecalculMontantsDSNsDelegate(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid);
		public delegate UbiErrorContainer RegenererDSNDelegate(Guid IdDSN, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid);
		public delegate UbiErrorContainer RegenererDSNsDelegate(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid);
		public delegate UbiErrorContainer SupprimerAmorcagesDonneesDSNDelegate(List<Guid> idsAmorcageDonnees, Guid idClient, byte asyncProgress, long tid);
		public delegate UbiErrorContainer SupprimerArretsTravailDSNDelegate(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress, long tid);
		public delegate UbiErrorContainer SupprimerChomagesDSNDelegate(List<Guid> idsChomage, Guid idClient, byte asyncProgress, long tid);
		public delegate UbiErrorContainer SupprimerContratsTravailDelegate(List<Guid> idsContratsTravail, Guid idClient, byte asyncProgress, long tid);
		public delegate UbiErrorContainer SupprimerDSNsDelegate(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid);
		public delegate UbiErrorContainer SupprimerFinsContratsTravailDSNDelegate(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress, long tid);

		#region Sous-managers ------------------------------------

		#endregion Sous-managers ---------------------------------


        /// <summary>
        /// Fixed parameter key. It is declared readonly rather than const, so each instance holds
        /// its own copy, and it cannot be reassigned after construction.
        /// </summary>
        private readonly string ParametreOrganismeDetailFinMois = "DetailDernierMois";

		/// <summary>
		/// Because this constructor is private, instances can only be created from inside this
		/// class. The base PaieManagerObject constructor receives the model and main manager before
		/// the initialization hook runs.
		/// </summary>
		private DeclarationDSNManagerObject(
			DeclarationDSNManagerModel model,
			UbiMainManager mainManager
			) : base(model, mainManager)
		{
			// Runs after the base constructor has finished, so ConstructorUserCode sees a fully
			// initialized base object.
			CommonInitializations(mainManager);
		}

		/// <summary>
		/// Takes the main manager but only calls the user constructor hook. Any setup that must
		/// happen for every instance belongs here rather than in a single constructor.
		/// </summary>
		private void CommonInitializations(
			UbiMainManager mainManager
			)
		{
			// Appel du constructeur de l'utilisateur.
			ConstructorUserCode();
		}
        #region SupprimerDSNs
        /// <summary>
        /// Public synchronous entry point. It passes isAsyncCall as false, so the implementation
        /// knows it is not running on an asynchronous worker thread.
        /// </summary>
        public UbiErrorContainer SupprimerDSNs(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            return SupprimerDSNs(idsDSN, idClient, infosLogicielPaie, asyncProgress, false);
        }
        /// <summary>
        /// Dispatches on Layer. Only LayerEnum.Object runs the implementation here. Every other
        /// layer, for example Db, goes through the relay, which receives neither isAsyncCall nor
        /// any thread id.
        /// </summary>
        public UbiErrorContainer SupprimerDSNs(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
        {
            if (Layer == LayerEnum.Object)
            {
                return SupprimerDSNsImplementation(idsDSN, idClient, infosLogicielPaie, asyncProgress, isAsyncCall);
            }
            else
            {
                // The relay call returns the remote UbiErrorContainer unchanged, so errors raised
                // on the other side reach the caller through that container.
                return (ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDSNManagerSupprimerDSNs(idsDSN, idClient, infosLogicielPaie, asyncProgress));
            }
        }
        /// <summary>
        /// Starts SupprimerDSNs without blocking and returns the IAsyncResult that EndSupprimerDSNs
        /// later needs. In the Object layer, the returned result's AsyncState is the long thread id
        /// rather than the caller's original state object.
        /// </summary>
        public IAsyncResult BeginSupprimerDSNs(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            // With no callback, EndSupprimerDSNs is used, so the result always reaches
            // SupprimerDSNsImplementationEndAsync. A caller that supplies its own callback must
            // call EndSupprimerDSNs itself, or that handler never runs.
            if (callback == null)
            {
                callback = new AsyncCallback(EndSupprimerDSNs);
            }
            if (Layer == LayerEnum.Object)
            {
                // Le AsyncState est-il ambigüe
                if (asyncState == null || !(asyncState is long))
                {
                    // A state object that is not a long is replaced by a newly allocated thread
                    // id. For example, asyncState "abc" becomes an id such as 42L. An asyncState
                    // of 7L is kept and used as the thread id 7, which lets a caller continue an
                    // existing thread id.
                    asyncState = UbiCurrentThread.AllocThreadId();
                }
                // The delegate is bound to SupprimerDSNsDlg rather than the implementation, so the
                // thread id can be set on the worker thread before any work starts.
                SupprimerDSNsDelegate caller = new SupprimerDSNsDelegate(SupprimerDSNsDlg);
                // The same long is passed twice: once as the tid argument that the Dlg method
                // receives, and once as the state that the callback later reads from
                // ar.AsyncState.
                return caller.BeginInvoke(idsDSN, idClient, infosLogicielPaie, asyncProgress, (long)asyncState, callback, asyncState);
            }
            else
            {
                // Outside the Object layer, the relay's own asynchronous method takes the callback
                // and the state unchanged. No thread id is allocated on this side.
                return ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDSNManagerSupprimerDSNsAsync(idsDSN, idClient, infosLogicielPaie, asyncProgress, callback, asyncState);
            }
        }
        /// <summary>
        /// Runs on the thread-pool thread started by BeginInvoke. The order matters: the thread id
        /// must be set before the implementation runs, otherwise the implementation would run under
        /// whatever id that pooled thread last carried.
        /// </summary>
        public UbiErrorContainer SupprimerDSNsDlg(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid)
        {
            UbiCurrentThread.ThreadId = tid;
            // isAsyncCall is always true here, which tells the implementation that it runs on a
            // worker thread.
            return SupprimerDSNsImplementation(idsDSN, idClient, infosLogicielPaie, asyncProgress, true);
        }
        /// <summary>
        /// Completes the call. It recovers the delegate that started the work, calls EndInvoke on
        /// it (which rethrows any exception raised by the implementation), and passes the
        /// UbiErrorContainer to SupprimerDSNsImplementationEndAsync. When Layer is neither Object
        /// nor Db, the method does nothing.
        /// </summary>
        public void EndSupprimerDSNs(IAsyncResult ar)
        {
            if (Layer == LayerEnum.Object)
            {
                // The cast to System.Runtime.Remoting.Messaging.AsyncResult throws
                // InvalidCastException if ar did not come from a delegate BeginInvoke.
                SupprimerDSNsDelegate caller = (SupprimerDSNsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                SupprimerDSNsImplementationEndAsync(caller.EndInvoke(ar));
            }
            else if (Layer == LayerEnum.Db)
            {
                // In the Db layer, the IAsyncResult came from the relay, so the delegate is the
                // relay's own DeclarationDSNManagerSupprimerDSNsDelegate type rather than this
                // class's delegate.
                AlteTra.Velnefen.Main.PaieRelay.DeclarationDSNManagerSupprimerDSNsDelegate caller = (AlteTra.Velnefen.Main.PaieRelay.DeclarationDSNManagerSupprimerDSNsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                SupprimerDSNsImplementationEndAsync(caller.EndInvoke(ar));
            }
        }
        #endregion SupprimerDSNs
        #region SupprimerLignesDSN
        /// <summary>
        /// Synchronous only. The error container is passed by ref, so errors added by the
        /// implementation or by the relay reach the caller's variable. The relay may also replace
        /// the caller's container object.
        /// </summary>
        public void SupprimerLignesDSN(IDSNAncetre dsn, ref UbiErrorContainer errorContainer)
        {
            if (Layer == LayerEnum.Object)
            {
                SupprimerLignesDSNImplementation(dsn, ref errorContainer);
            }
            else
            {
                // The relay call keeps the ref semantics, so the container the relay returns
                // overwrites the caller's reference.
                ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDSNManagerSupprimerLignesDSN(dsn, ref errorContainer);
            }
        }
        #endregion  SupprimerLignesDSN
        #region RegenererDSN
        /// <summary>
        /// Regenerates a single DSN identified by IdDSN. Unlike the list operations, it takes no
        /// client id. It uses the same four-part synchronous and asynchronous pattern as
        /// SupprimerDSNs.
        /// </summary>
        public UbiErrorContainer RegenererDSN(Guid IdDSN, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            return RegenererDSN(IdDSN, infosLogicielPaie, asyncProgress, false);
        }
        /// <summary>
        /// The Object layer runs RegenererDSNImplementation directly. Other layers go through the
        /// relay, which receives neither isAsyncCall nor a thread id.
        /// </summary>
        public UbiErrorContainer RegenererDSN(Guid IdDSN, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
        {
            if (Layer == LayerEnum.Object)
            {
                return RegenererDSNImplementation(IdDSN, infosLogicielPaie, asyncProgress, isAsyncCall);
            }
            else
            {
                return (ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDSNManagerRegenererDSN(IdDSN, infosLogicielPaie, asyncProgress));
            }
        }
        /// <summary>
        /// The default callback, EndRegenererDSN, is what routes the result to
        /// RegenererDSNImplementationEndAsync. A caller-supplied callback must call EndRegenererDSN
        /// itself.
        /// </summary>
        public IAsyncResult BeginRegenererDSN(Guid IdDSN, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            if (callback == null)
            {
                callback = new AsyncCallback(EndRegenererDSN);
            }
            if (Layer == LayerEnum.Object)
            {
                // Le AsyncState est-il ambigüe
                if (asyncState == null || !(asyncState is long))
                {
                    // A non-long state is replaced by a fresh thread id, which then becomes both
                    // the tid argument and the AsyncState.
                    asyncState = UbiCurrentThread.AllocThreadId();
                }
                RegenererDSNDelegate caller = new RegenererDSNDelegate(RegenererDSNDlg);
                return caller.BeginInvoke(IdDSN, infosLogicielPaie, asyncProgress, (long)asyncState, callback, asyncState);
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDSNManagerRegenererDSNAsync(IdDSN, infosLogicielPaie, asyncProgress, callback, asyncState);
            }
        }
        /// <summary>
        /// Sets the thread id carried from BeginRegenererDSN before running the implementation with
        /// isAsyncCall true.
        /// </summary>
        public UbiErrorContainer RegenererDSNDlg(Guid IdDSN, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid)
        {
            UbiCurrentThread.ThreadId = tid;
            return RegenererDSNImplementation(IdDSN, infosLogicielPaie, asyncProgress, true);
        }
        /// <summary>
        /// The delegate type recovered from ar depends on which layer started the call, so the cast
        /// must match: the local RegenererDSNDelegate in the Object layer, and the relay delegate
        /// in the Db layer.
        /// </summary>
        public void EndRegenererDSN(IAsyncResult ar)
        {
            if (Layer == LayerEnum.Object)
            {
                RegenererDSNDelegate caller = (RegenererDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                RegenererDSNImplementationEndAsync(caller.EndInvoke(ar));
            }
            else if (Layer == LayerEnum.Db)
            {
                AlteTra.Velnefen.Main.PaieRelay.DeclarationDSNManagerRegenererDSNDelegate caller = (AlteTra.Velnefen.Main.PaieRelay.DeclarationDSNManagerRegenererDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                RegenererDSNImplementationEndAsync(caller.EndInvoke(ar));
            }
        }
        #endregion RegenererDSN
        #region CreerDSNs
        /// <summary>
        /// Returns a ResultatAsync rather than an UbiErrorContainer. The async path passes that
        /// same object to CreerDSNsImplementationEndAsync.
        /// </summary>
        public ResultatAsync CreerDSNs(CreationDSNParametres parametres, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            return CreerDSNs(parametres, idClient, infosLogicielPaie, asyncProgress, false);
        }
        /// <summary>
        /// Dispatches on Layer. Creation parameters, client and software information reach the
        /// implementation or the relay unchanged.
        /// </summary>
        public ResultatAsync CreerDSNs(CreationDSNParametres parametres, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
        {
            if (Layer == LayerEnum.Object)
            {
                return CreerDSNsImplementation(parametres, idClient, infosLogicielPaie, asyncProgress, isAsyncCall);
            }
            else
            {
                return (ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDSNManagerCreerDSNs(parametres, idClient, infosLogicielPaie, asyncProgress));
            }
        }
        /// <summary>
        /// In the Object layer, the work runs on a thread-pool thread through CreerDSNsDlg. The
        /// returned IAsyncResult must later be given to EndCreerDSNs.
        /// </summary>
        public IAsyncResult BeginCreerDSNs(CreationDSNParametres parametres, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            if (callback == null)
            {
                callback = new AsyncCallback(EndCreerDSNs);
            }
            if (Layer == LayerEnum.Object)
            {
                // Le AsyncState est-il ambigüe
                if (asyncState == null || !(asyncState is long))
                {
                    // Example: a null asyncState becomes a newly allocated id, which becomes the
                    // tid that CreerDSNsDlg assigns to UbiCurrentThread.ThreadId.
                    asyncState = UbiCurrentThread.AllocThreadId();
                }
                CreerDSNsDelegate caller = new CreerDSNsDelegate(CreerDSNsDlg);
                return caller.BeginInvoke(parametres, idClient, infosLogicielPaie, asyncProgress, (long)asyncState, callback, asyncState);
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDSNManagerCreerDSNsAsync(parametres, idClient, infosLogicielPaie, asyncProgress, callback, asyncState);
            }
        }
        /// <summary>
        /// Assigns the thread id before creating DSNs, so the implementation runs under the id
        /// allocated in BeginCreerDSNs.
        /// </summary>
        public ResultatAsync CreerDSNsDlg(CreationDSNParametres parametres, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid)
        {
            UbiCurrentThread.ThreadId = tid;
            return CreerDSNsImplementation(parametres, idClient, infosLogicielPaie, asyncProgress, true);
        }
        /// <summary>
        /// EndInvoke returns the ResultatAsync produced on the worker thread, or rethrows its
        /// exception, before the result is passed to CreerDSNsImplementationEndAsync.
        /// </summary>
        public void EndCreerDSNs(IAsyncResult ar)
        {
            if (Layer == LayerEnum.Object)
            {
                CreerDSNsDelegate caller = (CreerDSNsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                CreerDSNsImplementationEndAsync(caller.EndInvoke(ar));
            }
            else if (Layer == LayerEnum.Db)
            {
                AlteTra.Velnefen.Main.PaieRelay.DeclarationDSNManagerCreerDSNsDelegate caller = (AlteTra.Velnefen.Main.PaieRelay.DeclarationDSNManagerCreerDSNsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                CreerDSNsImplementationEndAsync(caller.EndInvoke(ar));
            }
        }
        #endregion CreerDSNs

        #region GenererFlux
        /// <summary>
        /// Returns the generated flux as a string. The reel flag is passed through unchanged to the
        /// implementation or to the relay.
        /// </summary>
        public string GenererFlux(Guid idDsn, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress)
        {
            return GenererFlux(idDsn, infosLogicielPaie, reel, asyncProgress, false);
        }
        /// <summary>
        /// Dispatches on Layer. Only the Object layer receives isAsyncCall.
        /// </summary>
        public string GenererFlux(Guid idDsn, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress, bool isAsyncCall)
        {
            if (Layer == LayerEnum.Object)
            {
                return GenererFluxImplementation(idDsn, infosLogicielPaie, reel, asyncProgress, isAsyncCall);
            }
            else
            {
                return (ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDSNManagerGenererFlux(idDsn, infosLogicielPaie, reel, asyncProgress));
            }
        }
        //-> End Method GenererFlux
        public IAsyncResult BeginGenererFlux(Guid idDsn, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            // Defaults the callback to EndGenererFlux, which sends the generated string to
            // GenererFluxImplementationEndAsync.
            if (callback == null)
            {
                callback = new AsyncCallback(EndGenererFlux);
            }
            if (Layer == LayerEnum.Object)
            {
                // Le AsyncState est-il ambigüe
                if (asyncState == null || !(asyncState is long))
                {
                    // If the caller already passed a long, that long is reused as the thread id.
                    // Any other state is discarded in favour of a new id.
                    asyncState = UbiCurrentThread.AllocThreadId();
                }
                GenererFluxDelegate caller = new GenererFluxDelegate(GenererFluxDlg);
                return caller.BeginInvoke(idDsn, infosLogicielPaie, reel, asyncProgress, (long)asyncState, callback, asyncState);
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDSNManagerGenererFluxAsync(idDsn, infosLogicielPaie, reel, asyncProgress, callback, asyncState);
            }
        }
        /// <summary>
        /// Carries the thread id onto the worker thread, then generates the flux with isAsyncCall
        /// true.
        /// </summary>
        public string GenererFluxDlg(Guid idDsn, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress, long tid)
        {
            UbiCurrentThread.ThreadId = tid;
            return GenererFluxImplementation(idDsn, infosLogicielPaie, reel, asyncProgress, true);
        }
        /// <summary>
        /// The string returned by EndInvoke is passed to GenererFluxImplementationEndAsync rather
        /// than returned, so callers of the asynchronous form receive the flux only through that
        /// handler.
        /// </summary>
        public void EndGenererFlux(IAsyncResult ar)
        {
            if (Layer == LayerEnum.Object)
            {
                GenererFluxDelegate caller = (GenererFluxDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                GenererFluxImplementationEndAsync(caller.EndInvoke(ar));
            }
            else if (Layer == LayerEnum.Db)
            {
                AlteTra.Velnefen.Main.PaieRelay.DeclarationDSNManagerGenererFluxDelegate caller = (AlteTra.Velnefen.Main.PaieRelay.DeclarationDSNManagerGenererFluxDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                GenererFluxImplementationEndAsync(caller.EndInvoke(ar));
            }
        }
        #endregion generer_flux
        #region ActualiserParSalariesDSN
        /// <summary>
        /// Refreshes one DSN for the employees listed in idSalaries. The array is passed through
        /// unchanged; what an empty or null array means is up to the implementation.
        /// </summary>
        public UbiErrorContainer ActualiserParSalariesDSN(Guid idDSN, Guid[] idSalaries, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            return ActualiserParSalariesDSN(idDSN, idSalaries, infosLogicielPaie, asyncProgress, false);
        }
        /// <summary>
        /// Dispatches on Layer. The relay receives the same DSN id and employee ids, but not
        /// isAsyncCall.
        /// </summary>
        public UbiErrorContainer ActualiserParSalariesDSN(Guid idDSN, Guid[] idSalaries, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
        {
            if (Layer == LayerEnum.Object)
            {
                return ActualiserParSalariesDSNImplementation(idDSN, idSalaries, infosLogicielPaie, asyncProgress, isAsyncCall);
            }
            else
            {
                return (ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDSNManagerActualiserParSalariesDSN(idDSN, idSalaries, infosLogicielPaie, asyncProgress));
            }
        }
        /// <summary>
        /// Starts the refresh on a worker thread in the Object layer. The state becomes the long
        /// thread id used by ActualiserParSalariesDSNDlg.
        /// </summary>
        public IAsyncResult BeginActualiserParSalariesDSN(Guid idDSN, Guid[] idSalaries, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            if (callback == null)
            {
                callback = new AsyncCallback(EndActualiserParSalariesDSN);
            }
            if (Layer == LayerEnum.Object)
            {
                // Le AsyncState est-il ambigüe
                if (asyncState == null || !(asyncState is long))
                {
                    asyncState = UbiCurrentThread.AllocThreadId();
                }
                ActualiserParSalariesDSNDelegate caller = new ActualiserParSalariesDSNDelegate(ActualiserParSalariesDSNDlg);
                return caller.BeginInvoke(idDSN, idSalaries, infosLogicielPaie, asyncProgress, (long)asyncState, callback, asyncState);
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDSNManagerActualiserParSalariesDSNAsync(idDSN, idSalaries, infosLogicielPaie, asyncProgress, callback, asyncState);
            }
        }
        /// <summary>
        /// Assigns the thread id before running the implementation, so the work runs under the id
        /// chosen in BeginActualiserParSalariesDSN.
        /// </summary>
        public UbiErrorContainer ActualiserParSalariesDSNDlg(Guid idDSN, Guid[] idSalaries, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid)
        {
            UbiCurrentThread.ThreadId = tid;
            return ActualiserParSalariesDSNImplementation(idDSN, idSalaries, infosLogicielPaie, asyncProgress, true);
        }
        /// <summary>
        /// Passes the UbiErrorContainer from EndInvoke to
        /// ActualiserParSalariesDSNImplementationEndAsync. The delegate cast follows the layer that
        /// started the call.
        /// </summary>
        public void EndActualiserParSalariesDSN(IAsyncResult ar)
        {
            if (Layer == LayerEnum.Object)
            {
                ActualiserParSalariesDSNDelegate caller = (ActualiserParSalariesDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                ActualiserParSalariesDSNImplementationEndAsync(caller.EndInvoke(ar));
            }
            else if (Layer == LayerEnum.Db)
            {
                AlteTra.Velnefen.Main.PaieRelay.DeclarationDSNManagerActualiserParSalariesDSNDelegate caller = (AlteTra.Velnefen.Main.PaieRelay.DeclarationDSNManagerActualiserParSalariesDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                ActualiserParSalariesDSNImplementationEndAsync(caller.EndInvoke(ar));
            }
        }
        #endregion
        #region GetSalariesDSNFraction
        /// <summary>
        /// Synchronous only. It returns the employees for the given establishments, fraction and
        /// DSN, computed either by the implementation or by the relay from the same three
        /// arguments.
        /// </summary>
        public List<ISalarie> GetSalariesDSNFraction(List<Guid> guidEtablissementsInclus, int fraction, IDSNAncetre dsn)
        {
            if (Layer == LayerEnum.Object)
            {
                return GetSalariesDSNFractionImplementation(guidEtablissementsInclus, fraction, dsn);
            }
            else
            {
                return (ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDSNManagerGetSalariesDSNFraction(guidEtablissementsInclus, fraction, dsn));
            }
        }
        #endregion
        #region ParametrageDSN
        #region parametrageDSNEmetteur
        /// <summary>
        /// Instance field holding an emitter parameter object. It is private, so the shown code
        /// reaches emitter data only through GetEmetteur.
        /// </summary>
        private ParametrageDSNEmetteurObject _parametrageDSNEmetteur;

        /// <summary>
        /// Returns the emitter settings as an IPaieTransactable: from the implementation in the
        /// Object layer, and from the relay otherwise.
        /// </summary>
        public IPaieTransactable GetEmetteur()
        {
            if (Layer == LayerEnum.Object)
            {
                return GetEmetteurImplementation();
            }
            else
            {
                return (ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDSNManagerGetEmetteur());
            }
        }
        #endregion parametrageDSNEmetteur

        #region parametrageDSNIdentiteBancaire
        private ParametrageDSNIdentiteBancaireObject _parametrageDSNIdentiteBancaire;

        /// <summary>
        /// The establishment is passed as given to the implementation or to the relay, and the bank
        /// identity returned depends on it.
        /// </summary>
        public IPaieTransactable GetIdentiteBancaire(AlteTra.Model.Dossier.IEtablissement etablissementSalarie)
        {
            if (Layer == LayerEnum.Object)
            {
                return GetIdentiteBancaireImplementation(etablissementSalarie);
            }
            else
            {
                return (ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDSNManagerGetIdentiteBancaire(etablissementSalarie));
            }
        }
        #endregion parametrageDSNIdentiteBancaire

        #region autreBanqueIndemniteMaladie
        private AutreBanqueIndemniteMaladieObject _autreBanqueIndemniteMaladie;
        #endregion autreBanqueIndemniteMaladie

        #region autreContactDeclare
        private ParametrageDSNContactDeclareObject _parametrageDSNContactDeclare;

        /// <summary>
        /// Instance field for a contact object, stored separately from
        /// _parametrageDSNContactDeclare.
        /// </summary>
        private AutreContactDeclareObject _getAutreContactDeclareSingleton;
        #endregion autreContactDeclare

        #region parametrageDSNCVAE
        private ParametrageDSNCVAEObject _parametrageDSNCVAE;
        #endregion parametrageDSNCVAE

        #endregion ParametrageDSN
        #region ParametrageDSN-ActuializeExclusionCategory
        #endregion
        #region ActualiserDSNs
        /// <summary>
        /// Refreshes a list of DSNs for a client. It passes isAsyncCall as false, so the call runs
        /// on the caller's thread.
        /// </summary>
        public UbiErrorContainer ActualiserDSNs(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            return ActualiserDSNs(idsDSN, idClient, infosLogicielPaie, asyncProgress, false);
        }
        /// <summary>
        /// Dispatches on Layer. The DSN id list and the client id reach the implementation or the
        /// relay unchanged.
        /// </summary>
        public UbiErrorContainer ActualiserDSNs(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
        {
            if (Layer == LayerEnum.Object)
            {
                return ActualiserDSNsImplementation(idsDSN, idClient, infosLogicielPaie, asyncProgress, isAsyncCall);
            }
            else
            {
                return (ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDSNManagerActualiserDSNs(idsDSN, idClient, infosLogicielPaie, asyncProgress));
            }
        }
        /// <summary>
        /// With no callback, EndActualiserDSNs is used, so the result still reaches
        /// ActualiserDSNsImplementationEndAsync.
        /// </summary>
        public IAsyncResult BeginActualiserDSNs(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            if (callback == null)
            {
                callback = new AsyncCallback(EndActualiserDSNs);
            }
            if (Layer == LayerEnum.Object)
            {
                // Le AsyncState est-il ambigüe
                if (asyncState == null || !(asyncState is long))
                {
                    // Allocates a thread id only when the state is missing or not a long. A long
                    // supplied by the caller is reused as is.
                    asyncState = UbiCurrentThread.AllocThreadId();
                }
                ActualiserDSNsDelegate caller = new ActualiserDSNsDelegate(ActualiserDSNsDlg);
                return caller.BeginInvoke(idsDSN, idClient, infosLogicielPaie, asyncProgress, (long)asyncState, callback, asyncState);
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDSNManagerActualiserDSNsAsync(idsDSN, idClient, infosLogicielPaie, asyncProgress, callback, asyncState);
            }
        }
        /// <summary>
        /// Sets the thread id before refreshing, then runs the implementation with isAsyncCall
        /// true.
        /// </summary>
        public UbiErrorContainer ActualiserDSNsDlg(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid)
        {
            UbiCurrentThread.ThreadId = tid;
            return ActualiserDSNsImplementation(idsDSN, idClient, infosLogicielPaie, asyncProgress, true);
        }
        /// <summary>
        /// EndInvoke rethrows any exception from the worker thread. Otherwise the UbiErrorContainer
        /// goes to ActualiserDSNsImplementationEndAsync.
        /// </summary>
        public void EndActualiserDSNs(IAsyncResult ar)
        {
            if (Layer == LayerEnum.Object)
            {
                ActualiserDSNsDelegate caller = (ActualiserDSNsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                ActualiserDSNsImplementationEndAsync(caller.EndInvoke(ar));
            }
            else if (Layer == LayerEnum.Db)
            {
                AlteTra.Velnefen.Main.PaieRelay.DeclarationDSNManagerActualiserDSNsDelegate caller = (AlteTra.Velnefen.Main.PaieRelay.DeclarationDSNManagerActualiserDSNsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                ActualiserDSNsImplementationEndAsync(caller.EndInvoke(ar));
            }
        }
        #endregion ActualiserDSNs
        #region RecalculMontantsDSNs
        /// <summary>
        /// Recalculates amounts for a list of DSNs. It uses the same dispatch and the same
        /// thread-id handling as ActualiserDSNs.
        /// </summary>
        public UbiErrorContainer RecalculMontantsDSNs(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            return RecalculMontantsDSNs(idsDSN, idClient, infosLogicielPaie, asyncProgress, false);
        }
        /// <summary>
        /// Only the Object layer sees isAsyncCall. Relay calls carry only the ids, the client, the
        /// software information and the progress byte.
        /// </summary>
        public UbiErrorContainer RecalculMontantsDSNs(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, bool isAsyncCall)
        {
            if (Layer == LayerEnum.Object)
            {
                return RecalculMontantsDSNsImplementation(idsDSN, idClient, infosLogicielPaie, asyncProgress, isAsyncCall);
            }
            else
            {
                return (ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDSNManagerRecalculMontantsDSNs(idsDSN, idClient, infosLogicielPaie, asyncProgress));
            }
        }
        /// <summary>
        /// Starts the recalculation through RecalculMontantsDSNsDlg in the Object layer, or through
        /// the relay's asynchronous method otherwise.
        /// </summary>
        public IAsyncResult BeginRecalculMontantsDSNs(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            if (callback == null)
            {
                callback = new AsyncCallback(EndRecalculMontantsDSNs);
            }
            if (Layer == LayerEnum.Object)
            {
                // Le AsyncState est-il ambigüe
                if (asyncState == null || !(asyncState is long))
                {
                    // For example, a state of type int is not a long, so it is replaced by a
                    // freshly allocated id rather than being converted.
                    asyncState = UbiCurrentThread.AllocThreadId();
                }
                RecalculMontantsDSNsDelegate caller = new RecalculMontantsDSNsDelegate(RecalculMontantsDSNsDlg);
                return caller.BeginInvoke(idsDSN, idClient, infosLogicielPaie, asyncProgress, (long)asyncState, callback, asyncState);
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<AlteTra.Velnefen.Main.PaieRelay>().DeclarationDSNManagerRecalculMontantsDSNsAsync(idsDSN, idClient, infosLogicielPaie, asyncProgress, callback, asyncState);
            }
        }
        /// <summary>
        /// Assigns the thread id carried from BeginRecalculMontantsDSNs, then recalculates with
        /// isAsyncCall true.
        /// </summary>
        public UbiErrorContainer RecalculMontantsDSNsDlg(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, long tid)
        {
            UbiCurrentThread.ThreadId = tid;
            return RecalculMontantsDSNsImplementation(idsDSN, idClient, infosLogicielPaie, asyncProgress, true);
        }
        /// <summary>
        /// The result goes to RecalculMontantsDSNsImplementationEndAsync only for the Object and Db
        /// layers. Other layers skip EndInvoke entirely.
        /// </summary>
        public void EndRecalculMontantsDSNs(IAsyncResult ar)
        {
            if (Layer == LayerEnum.Object)
            {
                RecalculMontantsDSNsDelegate caller = (RecalculMontantsDSNsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                RecalculMontantsDSNsImplementationEndAsync(caller.EndInvoke(ar));
            }
            else if (Layer == LayerEnum.Db)
            {
                AlteTra.Velnefen.Main.PaieRelay.DeclarationDSNManagerRecalculMontantsDSNsDelegate caller = (AlteTra.Velnefen.Main.PaieRelay.DeclarationDSNManagerRecalculMontantsDSNsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                RecalculMontantsDSNsImplementationEndAsync(caller.EndInvoke(ar));
            }
        }
        #endregion RecalculMontantsDSNs

        #region AnnuleDSNs
        /// <summary>
        /// Cancels the listed DSNs for a client. It takes no InfosLogicielPaie, unlike most other
        /// list operations here.
        /// </summary>
        public UbiErrorContainer AnnuleDSNs(List<Guid> idsDsn, Guid idClient, byte asyncProgress)
        {
            // Forwards to the four-argument overload with isAsyncCall false, so the cancellation
            // runs on the caller's thread.
            return AnnuleDSNs(idsDsn, idClient, asyncProgress, false);
        }
        #endregion AnnuleDSNs
    }
}
