/*
 * Serves the CICE declaration screen. It carries a nested Factory that builds one sub-factory per
 * CICE entity, and a manager built from that Factory. It offers five operations: generating,
 * refreshing, loading, saving and deleting declarations. Each operation has a synchronous overload
 * that runs the implementation in-process on the server layer and forwards through the PaieRelay
 * sub-relay on any other layer. Each also has a Begin/End pair: on the server it runs a delegate
 * on a worker thread under an allocated thread id, and otherwise it goes through the relay's async
 * call. The rest are typed wrappers over the base lookup, query and creation calls, all resolved
 * through the Model property that casts the factory.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationCICE.Rapport;
using static AlteTra.Model.Main.PaieOutils.AffichageProgression;
using Valdera.Kernel.Core;
using AlteTra.Model.Declarations;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Velnefen.Main;

namespace AlteTra.Velnefen.DeclarationCICE
{
	/// <summary>
	/// Classe DeclarationCICEManagerObject.<br />
	/// <br />
	/// Description :
	/// <br />
	/// Ecran permettant de gérer les déclarations CICE.
	/// </summary>
	[Serializable]
	public sealed class DeclarationCICEManagerObject: PaieManagerObject, IDeclarationCICEManager
	{
		/// <summary>
		/// This class exposes the instatiation of the manager (factory class).
		/// </summary>
		[Serializable]
		public sealed class Factory: DeclarationCICEManagerModel
		{
			/// <summary>
			/// Hands this manager's concrete type and two name strings to the base model
			/// constructor, then runs the user hook, which is empty in this class.
			/// </summary>
			public Factory (PaieModel model): base (model, typeof (DeclarationCICEManagerObject), "DeclarationCICEManager", "DeclarationCICEManager")
			{
				ConstructorUserCode ();
			}

			/// <summary>
			/// To ensure reability, and as we have no multiple heritance,
			/// each subfactory declares a direct property to himself.
			/// </summary>
			public CICEObject.Factory CICEModel
			{
				// The getter casts whatever the base property holds; InitSubFactories stores a
				// CICEObject.Factory through the private setter, so the cast holds for that value,
				// and any other factory type stored in the base would throw InvalidCastException
				// here.
				get {
					return (CICEObject.Factory)base.CICEModel;
				}
				// Writes through to the base property, so the typed view and the base model share
				// a single stored factory rather than keeping two copies.
				private set {
					base.CICEModel = value;
				}
			}

			/// <summary>
			/// Same typed-view pattern as CICEModel; the value read back is the
			/// CICESalarieObject.Factory assigned in InitSubFactories.
			/// </summary>
			public CICESalarieObject.Factory CICESalarieModel
			{
				get {
					return (CICESalarieObject.Factory)base.CICESalarieModel;
				}
				private set {
					base.CICESalarieModel = value;
				}
			}

			/// <summary>
			/// Same typed-view pattern, for the per-payslip entity; the cast relies on
			/// InitSubFactories having stored a CICESalarieBulletinObject.Factory.
			/// </summary>
			public CICESalarieBulletinObject.Factory CICESalarieBulletinModel
			{
				get {
					return (CICESalarieBulletinObject.Factory)base.CICESalarieBulletinModel;
				}
				private set {
					base.CICESalarieBulletinModel = value;
				}
			}

			/// <summary>
			/// Same typed-view pattern, for the calculation entity whose secondary key is a single
			/// code string.
			/// </summary>
			public CalculCICEObject.Factory CalculCICEModel
			{
				get {
					return (CalculCICEObject.Factory)base.CalculCICEModel;
				}
				private set {
					base.CalculCICEModel = value;
				}
			}

			/// <summary>
			/// Same typed-view pattern, for the establishment entity keyed by CICE id and instance
			/// id.
			/// </summary>
			public CICEEtablissementObject.Factory CICEEtablissementModel
			{
				get {
					return (CICEEtablissementObject.Factory)base.CICEEtablissementModel;
				}
				private set {
					base.CICEEtablissementModel = value;
				}
			}

			/// <summary>
			/// Same typed-view pattern, for the period entity whose secondary key is a
			/// salaried-entry id plus a start and end date.
			/// </summary>
			public CICESalariePeriodeObject.Factory CICESalariePeriodeModel
			{
				get {
					return (CICESalariePeriodeObject.Factory)base.CICESalariePeriodeModel;
				}
				private set {
					base.CICESalariePeriodeModel = value;
				}
			}

			/// <summary>
			/// Same typed-view pattern, for the position entity whose secondary key is a single
			/// idSalariePoste.
			/// </summary>
			public SalariePosteCICEObject.Factory SalariePosteCICEModel
			{
				get {
					return (SalariePosteCICEObject.Factory)base.SalariePosteCICEModel;
				}
				private set {
					base.SalariePosteCICEModel = value;
				}
			}

			/// <summary>
			/// Same typed-view pattern, for the history entity keyed by object id, property name
			/// and end-of-validity date.
			/// </summary>
			public SalariePosteCICEHistoriqueObject.Factory SalariePosteCICEHistoriqueModel
			{
				get {
					return (SalariePosteCICEHistoriqueObject.Factory)base.SalariePosteCICEHistoriqueModel;
				}
				private set {
					base.SalariePosteCICEHistoriqueModel = value;
				}
			}

			/// <summary>
			/// Builds one sub-factory per entity, each bound to WorldObject, through the private
			/// setters; adding an entity needs both a typed property above and a line here, or its
			/// getter casts whatever the base holds.
			/// </summary>
			protected override void InitSubFactories ()
			{
				CICEModel = new CICEObject.Factory (WorldObject);
				CICESalarieModel = new CICESalarieObject.Factory (WorldObject);
				CICESalarieBulletinModel = new CICESalarieBulletinObject.Factory (WorldObject);
				CalculCICEModel = new CalculCICEObject.Factory (WorldObject);
				CICEEtablissementModel = new CICEEtablissementObject.Factory (WorldObject);
				CICESalariePeriodeModel = new CICESalariePeriodeObject.Factory (WorldObject);
				SalariePosteCICEModel = new SalariePosteCICEObject.Factory (WorldObject);
				SalariePosteCICEHistoriqueModel = new SalariePosteCICEHistoriqueObject.Factory (WorldObject);
			}

			/// <summary>
			/// The manager's constructor is private, so this override is the only path shown that
			/// produces a DeclarationCICEManagerObject, always bound to this factory and the given
			/// main manager.
			/// </summary>
			public override UbiBaseObject NewInstance (UbiMainManager mainManager)
			{
				return new DeclarationCICEManagerObject (this, mainManager);
			}
			
			private void ConstructorUserCode()
			{
			}
		}

		/// <summary>
		/// The constructor method for the DeclarationCICEManagerObject class.
		/// </summary>
		private DeclarationCICEManagerObject (DeclarationCICEManagerModel model, UbiMainManager mainManager) : base (model, mainManager)
		{
			// Routes construction through the shared init so that fresh and recycled objects run
			// the same setup.
			CommonInitializations (mainManager);
		}

		/// <summary>
		/// The common init method of this object, executed for either a fresh object or a recycled one.
		/// </summary>
		private void CommonInitializations (UbiMainManager mainManager)
		{
			// Only calls the user hook, which is empty, so no state is set here at present.
			ConstructorUserCode ();
		}

		#region Manager Methods

		/// <summary>
		/// Synchronous entry point: passes isAsyncCall false, so the implementation reports
		/// progress and errors in its non-async mode.
		/// </summary>
		public UbiErrorContainer GenererCICE(System.Guid idCICE, System.Boolean gestionMultiContrats, System.Byte asyncProgress)
		{
			return GenererCICE (idCICE, gestionMultiContrats, asyncProgress, false);
		}

		/// <summary>
		/// On the server layer the work runs here; on any other layer it is forwarded to the relay,
		/// and the isAsyncCall flag is not part of that relay call.
		/// </summary>
		public UbiErrorContainer GenererCICE(System.Guid idCICE, System.Boolean gestionMultiContrats, System.Byte asyncProgress, System.Boolean isAsyncCall)
		{
			if (Layer == UbiBaseObject.LayerEnum.Server)
			{
				return GenererCICEImplementation (idCICE, gestionMultiContrats, asyncProgress, isAsyncCall);
			}
			else
			{
				return ProxyContext.Relay.GetSubRelay<PaieRelay> ().DeclarationCICEManagerGenererCICE (idCICE, gestionMultiContrats, asyncProgress);
			}
		}

		/// <summary>
		/// Defaults a missing callback to EndGenererCICE, so the delegate's result is still
		/// collected and handed to the end hook when the caller supplies none.
		/// </summary>
		public IAsyncResult BeginGenererCICE(System.Guid idCICE, System.Boolean gestionMultiContrats, System.Byte asyncProgress, AsyncCallback callback, object asyncState)
		{
			if (callback == null)
				callback = EndGenererCICE;
			if (Layer == UbiBaseObject.LayerEnum.Server)
			{
				// asyncState doubles as the worker's thread id: an Int64 passed by the caller is
				// reused; otherwise, for example null or a string, a fresh id is allocated and
				// that Int64 also becomes the AsyncState the caller sees on the IAsyncResult.
				if (asyncState == null || !(asyncState is System.Int64))
					asyncState = UbiCurrentThread.AllocThreadId();
				GenererCICEDelegate aDelegate = new GenererCICEDelegate (GenererCICEDlg);
				// BeginInvoke queues GenererCICEDlg on a thread-pool thread and returns at once;
				// the callback fires when the work finishes.
				return aDelegate.BeginInvoke (idCICE, gestionMultiContrats, asyncProgress, (System.Int64)asyncState, callback, asyncState);
			}
			else
			{
				// Proxy and other non-server layers hand both callback and state to the relay's
				// async variant, which produces the IAsyncResult.
				return ProxyContext.Relay.GetSubRelay<PaieRelay> ().DeclarationCICEManagerGenererCICEAsync (idCICE, gestionMultiContrats, asyncProgress, callback, asyncState);
			}
		}

        /// <summary>
        /// Same parameters as the implementation, minus isAsyncCall, plus the thread id to install
        /// on the worker thread.
        /// </summary>
        public delegate UbiErrorContainer GenererCICEDelegate(System.Guid idCICE, System.Boolean gestionMultiContrats, System.Byte asyncProgress, System.Int64 tid);

		/// <summary>
		/// Runs on the worker thread: setting UbiCurrentThread.ThreadId first ties the work to the
		/// id chosen in BeginGenererCICE, and isAsyncCall is forced true so progress and
		/// finalisation use their async mode.
		/// </summary>
		public UbiErrorContainer GenererCICEDlg(System.Guid idCICE, System.Boolean gestionMultiContrats, System.Byte asyncProgress, System.Int64 tid)
		{
			UbiCurrentThread.ThreadId = tid;
			return GenererCICEImplementation (idCICE, gestionMultiContrats, asyncProgress, true);
		}

		/// <summary>
		/// The IAsyncResult must come from BeginGenererCICE on the same layer, because each branch
		/// casts AsyncResult.AsyncDelegate to that layer's delegate type; EndInvoke returns the
		/// container or rethrows an exception raised on the worker.
		/// </summary>
		public void EndGenererCICE(IAsyncResult ar)
		{
			if (Layer == UbiBaseObject.LayerEnum.Server)
			{
				GenererCICEDelegate aDelegate = (GenererCICEDelegate)((AsyncResult)ar).AsyncDelegate;
				GenererCICEImplementationEndAsync (aDelegate.EndInvoke (ar));
			}
			else if (Layer == UbiBaseObject.LayerEnum.Proxy)
			{
				// Proxy branch: the delegate is the relay's own, so its EndInvoke yields the
				// relayed result; layers other than Server and Proxy do nothing here.
				PaieRelay.DeclarationCICEManagerGenererCICEDelegate aDelegate = (PaieRelay.DeclarationCICEManagerGenererCICEDelegate)((AsyncResult)ar).AsyncDelegate;
				GenererCICEImplementationEndAsync (aDelegate.EndInvoke (ar));
			}
		}

		/// <summary>
		/// Synchronous refresh entry; isAsyncCall false selects the non-async progress mode.
		/// </summary>
		public UbiErrorContainer ActualiserCICE(System.Guid idCICE, System.Boolean gestionMultiContrats, System.Byte asyncProgress)
		{
			return ActualiserCICE (idCICE, gestionMultiContrats, asyncProgress, false);
		}

		/// <summary>
		/// Same layer dispatch as GenererCICE: in-process on the server, relayed otherwise without
		/// the isAsyncCall flag.
		/// </summary>
		public UbiErrorContainer ActualiserCICE(System.Guid idCICE, System.Boolean gestionMultiContrats, System.Byte asyncProgress, System.Boolean isAsyncCall)
		{
			if (Layer == UbiBaseObject.LayerEnum.Server)
			{
				return ActualiserCICEImplementation (idCICE, gestionMultiContrats, asyncProgress, isAsyncCall);
			}
			else
			{
				return ProxyContext.Relay.GetSubRelay<PaieRelay> ().DeclarationCICEManagerActualiserCICE (idCICE, gestionMultiContrats, asyncProgress);
			}
		}

		/// <summary>
		/// Same Begin pattern as BeginGenererCICE: a missing callback becomes EndActualiserCICE,
		/// and on the server an Int64 asyncState is reused as the thread id or a new one is
		/// allocated.
		/// </summary>
		public IAsyncResult BeginActualiserCICE(System.Guid idCICE, System.Boolean gestionMultiContrats, System.Byte asyncProgress, AsyncCallback callback, object asyncState)
		{
			if (callback == null)
				callback = EndActualiserCICE;
			if (Layer == UbiBaseObject.LayerEnum.Server)
			{
				if (asyncState == null || !(asyncState is System.Int64))
					asyncState = UbiCurrentThread.AllocThreadId();
				ActualiserCICEDelegate aDelegate = new ActualiserCICEDelegate (ActualiserCICEDlg);
				return aDelegate.BeginInvoke (idCICE, gestionMultiContrats, asyncProgress, (System.Int64)asyncState, callback, asyncState);
			}
			else
			{
				return ProxyContext.Relay.GetSubRelay<PaieRelay> ().DeclarationCICEManagerActualiserCICEAsync (idCICE, gestionMultiContrats, asyncProgress, callback, asyncState);
			}
		}

        /// <summary>
        /// Matches ActualiserCICEDlg so BeginInvoke and EndInvoke carry the thread id alongside the
        /// refresh arguments.
        /// </summary>
        public delegate UbiErrorContainer ActualiserCICEDelegate(System.Guid idCICE, System.Boolean gestionMultiContrats, System.Byte asyncProgress, System.Int64 tid);

		/// <summary>
		/// Installs the thread id on the worker before refreshing and always runs the
		/// implementation in async mode.
		/// </summary>
		public UbiErrorContainer ActualiserCICEDlg(System.Guid idCICE, System.Boolean gestionMultiContrats, System.Byte asyncProgress, System.Int64 tid)
		{
			UbiCurrentThread.ThreadId = tid;
			return ActualiserCICEImplementation (idCICE, gestionMultiContrats, asyncProgress, true);
		}

		/// <summary>
		/// Casts back to the delegate type that the matching layer created; handing it an
		/// IAsyncResult from another layer fails the cast.
		/// </summary>
		public void EndActualiserCICE(IAsyncResult ar)
		{
			if (Layer == UbiBaseObject.LayerEnum.Server)
			{
				ActualiserCICEDelegate aDelegate = (ActualiserCICEDelegate)((AsyncResult)ar).AsyncDelegate;
				ActualiserCICEImplementationEndAsync (aDelegate.EndInvoke (ar));
			}
			else if (Layer == UbiBaseObject.LayerEnum.Proxy)
			{
				PaieRelay.DeclarationCICEManagerActualiserCICEDelegate aDelegate = (PaieRelay.DeclarationCICEManagerActualiserCICEDelegate)((AsyncResult)ar).AsyncDelegate;
				ActualiserCICEImplementationEndAsync (aDelegate.EndInvoke (ar));
			}
		}

		/// <summary>
		/// Synchronous load entry; returns a ResultatAsync that pairs the error container with the
		/// loaded report.
		/// </summary>
		public ResultatAsync ChargerCICE(System.Guid idCICE, System.Byte asyncProgress)
		{
			return ChargerCICE (idCICE, asyncProgress, false);
		}

		/// <summary>
		/// Same layer dispatch as the other operations, returning the relay's ResultatAsync off the
		/// server.
		/// </summary>
		public ResultatAsync ChargerCICE(System.Guid idCICE, System.Byte asyncProgress, System.Boolean isAsyncCall)
		{
			if (Layer == UbiBaseObject.LayerEnum.Server)
			{
				return ChargerCICEImplementation (idCICE, asyncProgress, isAsyncCall);
			}
			else
			{
				return ProxyContext.Relay.GetSubRelay<PaieRelay> ().DeclarationCICEManagerChargerCICE (idCICE, asyncProgress);
			}
		}

		/// <summary>
		/// Same Begin pattern, with no gestionMultiContrats argument; the default callback is
		/// EndChargerCICE.
		/// </summary>
		public IAsyncResult BeginChargerCICE(System.Guid idCICE, System.Byte asyncProgress, AsyncCallback callback, object asyncState)
		{
			if (callback == null)
				callback = EndChargerCICE;
			if (Layer == UbiBaseObject.LayerEnum.Server)
			{
				if (asyncState == null || !(asyncState is System.Int64))
					asyncState = UbiCurrentThread.AllocThreadId();
				ChargerCICEDelegate aDelegate = new ChargerCICEDelegate (ChargerCICEDlg);
				return aDelegate.BeginInvoke (idCICE, asyncProgress, (System.Int64)asyncState, callback, asyncState);
			}
			else
			{
				return ProxyContext.Relay.GetSubRelay<PaieRelay> ().DeclarationCICEManagerChargerCICEAsync (idCICE, asyncProgress, callback, asyncState);
			}
		}

        /// <summary>
        /// Returns ResultatAsync instead of an error container, so EndInvoke yields both errors and
        /// report.
        /// </summary>
        public delegate ResultatAsync ChargerCICEDelegate(System.Guid idCICE, System.Byte asyncProgress, System.Int64 tid);

		/// <summary>
		/// Sets the worker thread id, then loads in async mode.
		/// </summary>
		public ResultatAsync ChargerCICEDlg(System.Guid idCICE, System.Byte asyncProgress, System.Int64 tid)
		{
			UbiCurrentThread.ThreadId = tid;
			return ChargerCICEImplementation (idCICE, asyncProgress, true);
		}

		/// <summary>
		/// Unwraps the ResultatAsync through the layer's delegate and passes it to an end hook that
		/// is empty.
		/// </summary>
		public void EndChargerCICE(IAsyncResult ar)
		{
			if (Layer == UbiBaseObject.LayerEnum.Server)
			{
				ChargerCICEDelegate aDelegate = (ChargerCICEDelegate)((AsyncResult)ar).AsyncDelegate;
				ChargerCICEImplementationEndAsync (aDelegate.EndInvoke (ar));
			}
			else if (Layer == UbiBaseObject.LayerEnum.Proxy)
			{
				PaieRelay.DeclarationCICEManagerChargerCICEDelegate aDelegate = (PaieRelay.DeclarationCICEManagerChargerCICEDelegate)((AsyncResult)ar).AsyncDelegate;
				ChargerCICEImplementationEndAsync (aDelegate.EndInvoke (ar));
			}
		}

		/// <summary>
		/// Synchronous save entry; the report to persist travels with the CICE id.
		/// </summary>
		public UbiErrorContainer SauvegarderCICE(System.Guid idCICE, RapportCICESauvegarde rapportCICESauvegarde, System.Byte asyncProgress)
		{
			return SauvegarderCICE (idCICE, rapportCICESauvegarde, asyncProgress, false);
		}

		/// <summary>
		/// Same layer dispatch; the rapportCICESauvegarde argument is also forwarded to the relay.
		/// </summary>
		public UbiErrorContainer SauvegarderCICE(System.Guid idCICE, RapportCICESauvegarde rapportCICESauvegarde, System.Byte asyncProgress, System.Boolean isAsyncCall)
		{
			if (Layer == UbiBaseObject.LayerEnum.Server)
			{
				return SauvegarderCICEImplementation (idCICE, rapportCICESauvegarde, asyncProgress, isAsyncCall);
			}
			else
			{
				return ProxyContext.Relay.GetSubRelay<PaieRelay> ().DeclarationCICEManagerSauvegarderCICE (idCICE, rapportCICESauvegarde, asyncProgress);
			}
		}

		/// <summary>
		/// Same Begin pattern; the report goes through BeginInvoke with the other arguments to the
		/// worker.
		/// </summary>
		public IAsyncResult BeginSauvegarderCICE(System.Guid idCICE, RapportCICESauvegarde rapportCICESauvegarde, System.Byte asyncProgress, AsyncCallback callback, object asyncState)
		{
			if (callback == null)
				callback = EndSauvegarderCICE;
			if (Layer == UbiBaseObject.LayerEnum.Server)
			{
				if (asyncState == null || !(asyncState is System.Int64))
					asyncState = UbiCurrentThread.AllocThreadId();
				SauvegarderCICEDelegate aDelegate = new SauvegarderCICEDelegate (SauvegarderCICEDlg);
				return aDelegate.BeginInvoke (idCICE, rapportCICESauvegarde, asyncProgress, (System.Int64)asyncState, callback, asyncState);
			}
			else
			{
				return ProxyContext.Relay.GetSubRelay<PaieRelay> ().DeclarationCICEManagerSauvegarderCICEAsync (idCICE, rapportCICESauvegarde, asyncProgress, callback, asyncState);
			}
		}

        /// <summary>
        /// Carries the report and the thread id in addition to the CICE id and progress byte.
        /// </summary>
        public delegate UbiErrorContainer SauvegarderCICEDelegate(System.Guid idCICE, RapportCICESauvegarde rapportCICESauvegarde, System.Byte asyncProgress, System.Int64 tid);

		/// <summary>
		/// Sets the worker thread id, then saves in async mode.
		/// </summary>
		public UbiErrorContainer SauvegarderCICEDlg(System.Guid idCICE, RapportCICESauvegarde rapportCICESauvegarde, System.Byte asyncProgress, System.Int64 tid)
		{
			UbiCurrentThread.ThreadId = tid;
			return SauvegarderCICEImplementation (idCICE, rapportCICESauvegarde, asyncProgress, true);
		}

		/// <summary>
		/// Same end pattern as the other operations; the result reaches an end hook that is empty.
		/// </summary>
		public void EndSauvegarderCICE(IAsyncResult ar)
		{
			if (Layer == UbiBaseObject.LayerEnum.Server)
			{
				SauvegarderCICEDelegate aDelegate = (SauvegarderCICEDelegate)((AsyncResult)ar).AsyncDelegate;
				SauvegarderCICEImplementationEndAsync (aDelegate.EndInvoke (ar));
			}
			else if (Layer == UbiBaseObject.LayerEnum.Proxy)
			{
				PaieRelay.DeclarationCICEManagerSauvegarderCICEDelegate aDelegate = (PaieRelay.DeclarationCICEManagerSauvegarderCICEDelegate)((AsyncResult)ar).AsyncDelegate;
				SauvegarderCICEImplementationEndAsync (aDelegate.EndInvoke (ar));
			}
		}

		/// <summary>
		/// Synchronous bulk delete; idClient is passed on to the per-declaration lock.
		/// </summary>
		public UbiErrorContainer SupprimerCICEs(System.Collections.Generic.List<System.Guid> idsCICE, System.Guid idClient, System.Byte asyncProgress)
		{
			return SupprimerCICEs (idsCICE, idClient, asyncProgress, false);
		}

		/// <summary>
		/// Same layer dispatch; the whole id list goes to the relay in one call.
		/// </summary>
		public UbiErrorContainer SupprimerCICEs(System.Collections.Generic.List<System.Guid> idsCICE, System.Guid idClient, System.Byte asyncProgress, System.Boolean isAsyncCall)
		{
			if (Layer == UbiBaseObject.LayerEnum.Server)
			{
				return SupprimerCICEsImplementation (idsCICE, idClient, asyncProgress, isAsyncCall);
			}
			else
			{
				return ProxyContext.Relay.GetSubRelay<PaieRelay> ().DeclarationCICEManagerSupprimerCICEs (idsCICE, idClient, asyncProgress);
			}
		}

		/// <summary>
		/// Same Begin pattern; the list reaches the worker by reference through BeginInvoke.
		/// </summary>
		public IAsyncResult BeginSupprimerCICEs(System.Collections.Generic.List<System.Guid> idsCICE, System.Guid idClient, System.Byte asyncProgress, AsyncCallback callback, object asyncState)
		{
			if (callback == null)
				callback = EndSupprimerCICEs;
			if (Layer == UbiBaseObject.LayerEnum.Server)
			{
				if (asyncState == null || !(asyncState is System.Int64))
					asyncState = UbiCurrentThread.AllocThreadId();
				SupprimerCICEsDelegate aDelegate = new SupprimerCICEsDelegate (SupprimerCICEsDlg);
				return aDelegate.BeginInvoke (idsCICE, idClient, asyncProgress, (System.Int64)asyncState, callback, asyncState);
			}
			else
			{
				return ProxyContext.Relay.GetSubRelay<PaieRelay> ().DeclarationCICEManagerSupprimerCICEsAsync (idsCICE, idClient, asyncProgress, callback, asyncState);
			}
		}

        /// <summary>
        /// Carries the id list, client id, progress byte and thread id.
        /// </summary>
        public delegate UbiErrorContainer SupprimerCICEsDelegate(System.Collections.Generic.List<System.Guid> idsCICE, System.Guid idClient, System.Byte asyncProgress, System.Int64 tid);

		/// <summary>
		/// Sets the worker thread id, then deletes in async mode.
		/// </summary>
		public UbiErrorContainer SupprimerCICEsDlg(System.Collections.Generic.List<System.Guid> idsCICE, System.Guid idClient, System.Byte asyncProgress, System.Int64 tid)
		{
			UbiCurrentThread.ThreadId = tid;
			return SupprimerCICEsImplementation (idsCICE, idClient, asyncProgress, true);
		}

		/// <summary>
		/// Same end pattern; the result reaches an end hook that is empty.
		/// </summary>
		public void EndSupprimerCICEs(IAsyncResult ar)
		{
			if (Layer == UbiBaseObject.LayerEnum.Server)
			{
				SupprimerCICEsDelegate aDelegate = (SupprimerCICEsDelegate)((AsyncResult)ar).AsyncDelegate;
				SupprimerCICEsImplementationEndAsync (aDelegate.EndInvoke (ar));
			}
			else if (Layer == UbiBaseObject.LayerEnum.Proxy)
			{
				PaieRelay.DeclarationCICEManagerSupprimerCICEsDelegate aDelegate = (PaieRelay.DeclarationCICEManagerSupprimerCICEsDelegate)((AsyncResult)ar).AsyncDelegate;
				SupprimerCICEsImplementationEndAsync (aDelegate.EndInvoke (ar));
			}
		}

		/// <summary>
		/// Accès, via la primary key, instance concrète de l'objet cICE.
		/// </summary>
		public ICICE GetCICEByPK(System.Guid instanceId)
		{
			// Looks up through the CICE sub-factory; GetCice treats a null result as a missing
			// report.
			return (ICICE)GetInstanceFromPK (Model.CICEModel, instanceId);
		}

		/// <summary>
		/// Access, via la secondary key, instance concrète de l'objet cICE.
		/// </summary>
		public ICICE GetCICEBySK(System.Int32 exercice, System.String titre)
		{
			// Arguments must follow the secondary key's order, year then title, because they are
			// passed positionally to the index.
			return (ICICE)GetInstanceFromIndex (Model.CICEModel.SecondaryKey, exercice, titre);
		}

		/// <summary>
		/// Access, to all 'CICE' instances.
		/// </summary>
		public UbiList<ICICE> GetAllCICEs()
		{
			// The base returns the collection untyped; the cast assumes ColCICEProperty holds
			// ICICE items.
			return (UbiList<ICICE>)GetAllInstances (Model.ColCICEProperty);
		}

		/// <summary>
		/// Access, to all 'CICE' instances.
		/// </summary>
		public UbiList<ICICE> GetAllCICEs(SbfQueryContext queryContext)
		{
			// Same as the parameterless form, scoped by the supplied query context.
			return (UbiList<ICICE>)GetAllInstances (queryContext, Model.ColCICEProperty);
		}

		/// <summary>
		/// Access, to a subset of 'CICE' instances, with a selection query.
		/// </summary>
		public UbiList<ICICE> GetCICEs(string suchThat, string distinctOn, string sortedBy)
		{
			// Filter, distinct and sort clauses are plain strings passed straight to the base
			// query.
			return (UbiList<ICICE>)GetAllInstances (Model.ColCICEProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Access, to a subset of 'CICE' instances, with a selection query.
		/// </summary>
		public UbiList<ICICE> GetCICEs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ICICE>)GetAllInstances (queryContext, Model.ColCICEProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Accès, via la primary key, instance concrète de l'objet cICESalarie.
		/// </summary>
		public ICICESalarie GetCICESalarieByPK(System.Guid instanceId)
		{
			// Primary-key lookup through the salaried-entry sub-factory.
			return (ICICESalarie)GetInstanceFromPK (Model.CICESalarieModel, instanceId);
		}

		/// <summary>
		/// Access, via la secondary key, instance concrète de l'objet cICESalarie.
		/// </summary>
		public ICICESalarie GetCICESalarieBySK(System.Guid idCICE, System.Guid instanceId)
		{
			// Two-part key, CICE id then instance id, passed positionally.
			return (ICICESalarie)GetInstanceFromIndex (Model.CICESalarieModel.SecondaryKey, idCICE, instanceId);
		}

		/// <summary>
		/// Access, to all 'CICESalarie' instances.
		/// </summary>
		public UbiList<ICICESalarie> GetAllCICESalaries()
		{
			return (UbiList<ICICESalarie>)GetAllInstances (Model.ColCICESalarieProperty);
		}

		/// <summary>
		/// Access, to all 'CICESalarie' instances.
		/// </summary>
		public UbiList<ICICESalarie> GetAllCICESalaries(SbfQueryContext queryContext)
		{
			return (UbiList<ICICESalarie>)GetAllInstances (queryContext, Model.ColCICESalarieProperty);
		}

		/// <summary>
		/// Access, to a subset of 'CICESalarie' instances, with a selection query.
		/// </summary>
		public UbiList<ICICESalarie> GetCICESalaries(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ICICESalarie>)GetAllInstances (Model.ColCICESalarieProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Access, to a subset of 'CICESalarie' instances, with a selection query.
		/// </summary>
		public UbiList<ICICESalarie> GetCICESalaries(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ICICESalarie>)GetAllInstances (queryContext, Model.ColCICESalarieProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Accès, via la primary key, instance concrète de l'objet cICESalarieBulletin.
		/// </summary>
		public ICICESalarieBulletin GetCICESalarieBulletinByPK(System.Guid instanceId)
		{
			return (ICICESalarieBulletin)GetInstanceFromPK (Model.CICESalarieBulletinModel, instanceId);
		}

		/// <summary>
		/// Access, via la secondary key, instance concrète de l'objet cICESalarieBulletin.
		/// </summary>
		public ICICESalarieBulletin GetCICESalarieBulletinBySK(System.Guid idCICESalarie, UbiDate dateDebutBulletin, UbiDate dateFinBulletin, UbiDate dateValiditeBulletin, System.Nullable<System.Int32> numeroBulletin, TypeValeurCICE typeValeur)
		{
			// Six-part key; the bulletin number is nullable, so the index is also queried with a
			// null number.
			return (ICICESalarieBulletin)GetInstanceFromIndex (Model.CICESalarieBulletinModel.SecondaryKey, idCICESalarie, dateDebutBulletin, dateFinBulletin, dateValiditeBulletin, numeroBulletin, typeValeur);
		}

		/// <summary>
		/// Access, to all 'CICESalarieBulletin' instances.
		/// </summary>
		public UbiList<ICICESalarieBulletin> GetAllCICESalarieBulletins()
		{
			return (UbiList<ICICESalarieBulletin>)GetAllInstances (Model.ColCICESalarieBulletinProperty);
		}

		/// <summary>
		/// Access, to all 'CICESalarieBulletin' instances.
		/// </summary>
		public UbiList<ICICESalarieBulletin> GetAllCICESalarieBulletins(SbfQueryContext queryContext)
		{
			return (UbiList<ICICESalarieBulletin>)GetAllInstances (queryContext, Model.ColCICESalarieBulletinProperty);
		}

		/// <summary>
		/// Access, to a subset of 'CICESalarieBulletin' instances, with a selection query.
		/// </summary>
		public UbiList<ICICESalarieBulletin> GetCICESalarieBulletins(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ICICESalarieBulletin>)GetAllInstances (Model.ColCICESalarieBulletinProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Access, to a subset of 'CICESalarieBulletin' instances, with a selection query.
		/// </summary>
		public UbiList<ICICESalarieBulletin> GetCICESalarieBulletins(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ICICESalarieBulletin>)GetAllInstances (queryContext, Model.ColCICESalarieBulletinProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Accès, via la primary key, instance concrète de l'objet calculCICE.
		/// </summary>
		public ICalculCICE GetCalculCICEByPK(System.Guid instanceId)
		{
			return (ICalculCICE)GetInstanceFromPK (Model.CalculCICEModel, instanceId);
		}

		/// <summary>
		/// Access, via la secondary key, instance concrète de l'objet calculCICE.
		/// </summary>
		public ICalculCICE GetCalculCICEBySK(System.String code)
		{
			// The calculation entity is indexed by its code alone.
			return (ICalculCICE)GetInstanceFromIndex (Model.CalculCICEModel.SecondaryKey, code);
		}

		/// <summary>
		/// Access, to all 'CalculCICE' instances.
		/// </summary>
		public UbiList<ICalculCICE> GetAllCalculCICEs()
		{
			return (UbiList<ICalculCICE>)GetAllInstances (Model.ColCalculCICEProperty);
		}

		/// <summary>
		/// Access, to all 'CalculCICE' instances.
		/// </summary>
		public UbiList<ICalculCICE> GetAllCalculCICEs(SbfQueryContext queryContext)
		{
			return (UbiList<ICalculCICE>)GetAllInstances (queryContext, Model.ColCalculCICEProperty);
		}

		/// <summary>
		/// Access, to a subset of 'CalculCICE' instances, with a selection query.
		/// </summary>
		public UbiList<ICalculCICE> GetCalculCICEs(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ICalculCICE>)GetAllInstances (Model.ColCalculCICEProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Access, to a subset of 'CalculCICE' instances, with a selection query.
		/// </summary>
		public UbiList<ICalculCICE> GetCalculCICEs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ICalculCICE>)GetAllInstances (queryContext, Model.ColCalculCICEProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Accès, via la primary key, instance concrète de l'objet cICEEtablissement.
		/// </summary>
		public ICICEEtablissement GetCICEEtablissementByPK(System.Guid instanceId)
		{
			return (ICICEEtablissement)GetInstanceFromPK (Model.CICEEtablissementModel, instanceId);
		}

		/// <summary>
		/// Access, via la secondary key, instance concrète de l'objet cICEEtablissement.
		/// </summary>
		public ICICEEtablissement GetCICEEtablissementBySK(System.Guid idCICE, System.Guid instanceId)
		{
			// Key order is CICE id then instance id, the same shape as the salaried-entry key.
			return (ICICEEtablissement)GetInstanceFromIndex (Model.CICEEtablissementModel.SecondaryKey, idCICE, instanceId);
		}

		/// <summary>
		/// Access, to all 'CICEEtablissement' instances.
		/// </summary>
		public UbiList<ICICEEtablissement> GetAllCICEEtablissements()
		{
			return (UbiList<ICICEEtablissement>)GetAllInstances (Model.ColCICEEtablissementProperty);
		}

		/// <summary>
		/// Access, to all 'CICEEtablissement' instances.
		/// </summary>
		public UbiList<ICICEEtablissement> GetAllCICEEtablissements(SbfQueryContext queryContext)
		{
			return (UbiList<ICICEEtablissement>)GetAllInstances (queryContext, Model.ColCICEEtablissementProperty);
		}

		/// <summary>
		/// Access, to a subset of 'CICEEtablissement' instances, with a selection query.
		/// </summary>
		public UbiList<ICICEEtablissement> GetCICEEtablissements(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ICICEEtablissement>)GetAllInstances (Model.ColCICEEtablissementProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Access, to a subset of 'CICEEtablissement' instances, with a selection query.
		/// </summary>
		public UbiList<ICICEEtablissement> GetCICEEtablissements(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ICICEEtablissement>)GetAllInstances (queryContext, Model.ColCICEEtablissementProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Accès, via la primary key, instance concrète de l'objet cICESalariePeriode.
		/// </summary>
		public ICICESalariePeriode GetCICESalariePeriodeByPK(System.Guid instanceId)
		{
			return (ICICESalariePeriode)GetInstanceFromPK (Model.CICESalariePeriodeModel, instanceId);
		}

		/// <summary>
		/// Access, to all 'CICESalariePeriode' instances.
		/// </summary>
		public UbiList<ICICESalariePeriode> GetAllCICESalariePeriodes()
		{
			return (UbiList<ICICESalariePeriode>)GetAllInstances (Model.ColCICESalariePeriodeProperty);
		}

		/// <summary>
		/// Access, to all 'CICESalariePeriode' instances.
		/// </summary>
		public UbiList<ICICESalariePeriode> GetAllCICESalariePeriodes(SbfQueryContext queryContext)
		{
			return (UbiList<ICICESalariePeriode>)GetAllInstances (queryContext, Model.ColCICESalariePeriodeProperty);
		}

		/// <summary>
		/// Access, to a subset of 'CICESalariePeriode' instances, with a selection query.
		/// </summary>
		public UbiList<ICICESalariePeriode> GetCICESalariePeriodes(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ICICESalariePeriode>)GetAllInstances (Model.ColCICESalariePeriodeProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Access, to a subset of 'CICESalariePeriode' instances, with a selection query.
		/// </summary>
		public UbiList<ICICESalariePeriode> GetCICESalariePeriodes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ICICESalariePeriode>)GetAllInstances (queryContext, Model.ColCICESalariePeriodeProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Three-part key, salaried entry then start and end date; unlike its neighbours it has no
		/// doc comment.
		/// </summary>
		public ICICESalariePeriode GetCICESalariePeriodeBySK(System.Guid idCICESalarie, UbiDate dateDebut, UbiDate dateFin)
		{
			return (ICICESalariePeriode)GetInstanceFromIndex (Model.CICESalariePeriodeModel.SecondaryKey, idCICESalarie, dateDebut, dateFin);
		}

		/// <summary>
		/// Accès, via la primary key, instance concrète de l'objet salariePosteCICE.
		/// </summary>
		public ISalariePosteCICE GetSalariePosteCICEbyPK(System.Guid instanceId)
		{
			return (ISalariePosteCICE)GetInstanceFromPK (Model.SalariePosteCICEModel, instanceId);
		}

		/// <summary>
		/// Access, via la secondary key, instance concrète de l'objet salariePosteCICE.
		/// </summary>
		public ISalariePosteCICE GetSalariePosteCICEbySK(System.Guid idSalariePoste)
		{
			// Position entries are found by the single idSalariePoste.
			return (ISalariePosteCICE)GetInstanceFromIndex (Model.SalariePosteCICEModel.SecondaryKey, idSalariePoste);
		}

		/// <summary>
		/// Access, to all 'SalariePosteCICE' instances.
		/// </summary>
		public UbiList<ISalariePosteCICE> GetAllSalariePosteCICEs()
		{
			return (UbiList<ISalariePosteCICE>)GetAllInstances (Model.ColSalariePosteCICEProperty);
		}

		/// <summary>
		/// Access, to all 'SalariePosteCICE' instances.
		/// </summary>
		public UbiList<ISalariePosteCICE> GetAllSalariePosteCICEs(SbfQueryContext queryContext)
		{
			return (UbiList<ISalariePosteCICE>)GetAllInstances (queryContext, Model.ColSalariePosteCICEProperty);
		}

		/// <summary>
		/// Access, to a subset of 'SalariePosteCICE' instances, with a selection query.
		/// </summary>
		public UbiList<ISalariePosteCICE> GetSalariePosteCICEs(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePosteCICE>)GetAllInstances (Model.ColSalariePosteCICEProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Access, to a subset of 'SalariePosteCICE' instances, with a selection query.
		/// </summary>
		public UbiList<ISalariePosteCICE> GetSalariePosteCICEs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePosteCICE>)GetAllInstances (queryContext, Model.ColSalariePosteCICEProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Accès, via la primary key, instance concrète de l'objet SalariePosteCICEHistorique.
		/// </summary>
		public ISalariePosteCICEHistorique GetSalariePosteCICEHistoriquebyPK(System.Guid instanceId)
		{
			return (ISalariePosteCICEHistorique)GetInstanceFromPK (Model.SalariePosteCICEHistoriqueModel, instanceId);
		}

		/// <summary>
		/// Access, via la secondary key, instance concrète de l'objet SalariePosteCICEHistorique.
		/// </summary>
		public ISalariePosteCICEHistorique GetSalariePosteCICEHistoriquebySK(System.Guid idObjetPaie, System.String nomPropriete, UbiDate dateFinValidite)
		{
			// Key order is object id, property name, end-of-validity date.
			return (ISalariePosteCICEHistorique)GetInstanceFromIndex (Model.SalariePosteCICEHistoriqueModel.SecondaryKey, idObjetPaie, nomPropriete, dateFinValidite);
		}

		/// <summary>
		/// Access, to all 'SalariePosteCICEHistorique' instances.
		/// </summary>
		public UbiList<ISalariePosteCICEHistorique> GetAllSalariePosteCICEHistoriques()
		{
			return (UbiList<ISalariePosteCICEHistorique>)GetAllInstances (Model.ColSalariePosteCICEHistoriqueProperty);
		}

		/// <summary>
		/// Access, to all 'SalariePosteCICEHistorique' instances.
		/// </summary>
		public UbiList<ISalariePosteCICEHistorique> GetAllSalariePosteCICEHistoriques(SbfQueryContext queryContext)
		{
			return (UbiList<ISalariePosteCICEHistorique>)GetAllInstances (queryContext, Model.ColSalariePosteCICEHistoriqueProperty);
		}

		/// <summary>
		/// Access, to a subset of 'SalariePosteCICEHistorique' instances, with a selection query.
		/// </summary>
		public UbiList<ISalariePosteCICEHistorique> GetSalariePosteCICEHistoriques(string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePosteCICEHistorique>)GetAllInstances (Model.ColSalariePosteCICEHistoriqueProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Access, to a subset of 'SalariePosteCICEHistorique' instances, with a selection query.
		/// </summary>
		public UbiList<ISalariePosteCICEHistorique> GetSalariePosteCICEHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
		{
			return (UbiList<ISalariePosteCICEHistorique>)GetAllInstances (queryContext, Model.ColSalariePosteCICEHistoriqueProperty, suchThat, distinctOn, sortedBy);
		}

		/// <summary>
		/// Creation method of an instance of 'CICE' class.
		/// </summary>
		public ICICE CreateCICE()
		{
			// The instance is created from the sub-factory that Model exposes; the other Create
			// methods follow the same pattern with their own sub-factories.
			return (ICICE)CreateInstance (Model.CICEModel);
		}

		/// <summary>
		/// Creation method of an instance of 'CICESalarie' class.
		/// </summary>
		public ICICESalarie CreateCICESalarie()
		{
			return (ICICESalarie)CreateInstance (Model.CICESalarieModel);
		}

		/// <summary>
		/// Creation method of an instance of 'CICESalarieBulletin' class.
		/// </summary>
		public ICICESalarieBulletin CreateCICESalarieBulletin()
		{
			return (ICICESalarieBulletin)CreateInstance (Model.CICESalarieBulletinModel);
		}

		/// <summary>
		/// Creation method of an instance of 'CalculCICE' class.
		/// </summary>
		public ICalculCICE CreateCalculCICE()
		{
			return (ICalculCICE)CreateInstance (Model.CalculCICEModel);
		}

		/// <summary>
		/// Creation method of an instance of 'CICEEtablissement' class.
		/// </summary>
		public ICICEEtablissement CreateCICEEtablissement()
		{
			return (ICICEEtablissement)CreateInstance (Model.CICEEtablissementModel);
		}

		/// <summary>
		/// Creation method of an instance of 'CICESalariePeriode' class.
		/// </summary>
		public ICICESalariePeriode CreateCICESalariePeriode()
		{
			return (ICICESalariePeriode)CreateInstance (Model.CICESalariePeriodeModel);
		}

		/// <summary>
		/// Creation method of an instance of 'SalariePosteCICE' class.
		/// </summary>
		public ISalariePosteCICE CreateSalariePosteCICE()
		{
			return (ISalariePosteCICE)CreateInstance (Model.SalariePosteCICEModel);
		}

		/// <summary>
		/// Creation method of an instance of 'SalariePosteCICEHistorique' class.
		/// </summary>
		public ISalariePosteCICEHistorique CreateSalariePosteCICEHistorique()
		{
			return (ISalariePosteCICEHistorique)CreateInstance (Model.SalariePosteCICEHistoriqueModel);
		}

		/// <summary>
		/// Adds nothing to the base release.
		/// </summary>
		public override void ReleaseMemory()
		{
			base.ReleaseMemory ();
		}
		#endregion Manager Methods

		/// <summary>
		/// To cast from UbiManager to DeclarationCICEManagerModel in multiple heritance case.<br />
		/// Allows access to all instantiable classes from w_DeclarationCICE model.
		/// </summary>
		private DeclarationCICEManagerModel Model
		{
			// Casts the base factory on each access; it works because the nested Factory derives
			// from DeclarationCICEManagerModel, whose typed sub-factory members are used above.
			get {
				return (DeclarationCICEManagerModel)GetFactory ();
			}
		}

		#region User-area

		private void ConstructorUserCode()
		{
		}

		/// <summary>
		/// Shared lookup for the four single-declaration operations: when the id no longer resolves
		/// it records the French error and returns null, and each caller then skips the helper and
		/// returns that container.
		/// </summary>
		private ICICE GetCice(System.Guid idCICE, UbiErrorContainer errorContainer)
		{
			ICICE cice = GetCICEByPK (idCICE);
			if (cice == null)
			{
				errorContainer.AddError ("Le rapport n'existe plus.");
				return null;
			}
			return cice;
		}

		/// <summary>
		/// Runs inside the progress bracket: start, lookup, helper, with finalise in finally; the
		/// helper writes its own errors into the same container that is returned.
		/// </summary>
		private UbiErrorContainer ActualiserCICEImplementation(System.Guid idCICE, bool gestionMultiContrats, byte asyncProgress, bool isAsyncCall)
		{
			UbiErrorContainer error = new UbiErrorContainer ();

			try
			{
				// Progress starts before the lookup, so a missing report still goes through a full
				// start/finalise cycle.
				Traitement_DemarreProgression (isAsyncCall);

				ICICE cice = GetCice (idCICE, error);

				if (cice != null)
				{
					RapportCICEHelper.ActualiserCICE (cice, gestionMultiContrats, MainManager, error, asyncProgress);
				}

				return error;
			}
			catch (Exception E)
			{
				// Any exception is handed to Traitement_Exception with the operation label and the
				// method returns null, so callers and EndInvoke can receive null instead of a
				// container.
				Traitement_Exception (isAsyncCall, "Actualisation CICE", E);

				return null;
			}
			finally
			{
				// Runs on both the normal and the exception path, receiving the container in
				// whatever state it reached.
				Traitement_Finalise (isAsyncCall, error);
			}
		}

		private void ActualiserCICEImplementationEndAsync(UbiErrorContainer result)
		{
		}

		/// <summary>
		/// Same bracket as the refresh; only the helper call and the exception label differ.
		/// </summary>
		private UbiErrorContainer GenererCICEImplementation(System.Guid idCICE, bool gestionMultiContrats, byte asyncProgress, bool isAsyncCall)
		{
			UbiErrorContainer errors = new UbiErrorContainer ();

			try
			{
				Traitement_DemarreProgression (isAsyncCall);

				ICICE cice = GetCice (idCICE, errors);

				if (cice != null)
				{
					// The helper receives the manager's MainManager and the progress byte and adds
					// its errors to the shared container.
					RapportCICEHelper.GenererCICE (cice, gestionMultiContrats, MainManager, errors, asyncProgress);
				}

				return errors;
			}
			catch (Exception E)
			{
				Traitement_Exception (isAsyncCall, "Génération CICE", E);

				return null;
			}
			finally
			{
				Traitement_Finalise (isAsyncCall, errors);
			}
		}

		private void GenererCICEImplementationEndAsync(UbiErrorContainer result)
		{
		}

		/// <summary>
		/// rapportCICE stays null unless the declaration exists and the helper returns a report, so
		/// both the result and the finalise call can carry a null report.
		/// </summary>
		private ResultatAsync ChargerCICEImplementation(System.Guid idCICE, byte asyncProgress, bool isAsyncCall)
		{
			UbiErrorContainer errors = new UbiErrorContainer ();

			RapportCICE rapportCICE = null;

			try
			{
				Traitement_DemarreProgression (isAsyncCall);

				ICICE cice = GetCice (idCICE, errors);

				if (cice != null)
				{
					rapportCICE = RapportCICEHelper.ChargerCICE (cice, MainManager, asyncProgress);
				}

				// Packs the errors and the report into the ResultatAsync returned to the caller.
				return ResultatAsync.ChargerCICE_SetResult (errors, rapportCICE);
			}
			catch (Exception E)
			{
				Traitement_Exception (isAsyncCall, "Chargement CICE", E);

				return null;
			}
			finally
			{
				// Builds a second ResultatAsync from the same errors and report for finalise; on
				// the exception path it still carries whatever the try block had set.
				Traitement_Finalise (isAsyncCall, ResultatAsync.ChargerCICE_SetResult (errors, rapportCICE));
			}
		}

		private void ChargerCICEImplementationEndAsync(ResultatAsync result)
		{
		}

		/// <summary>
		/// Same bracket as the others; the helper takes the report to save before the CICE.
		/// </summary>
		private UbiErrorContainer SauvegarderCICEImplementation(System.Guid idCICE, RapportCICESauvegarde rapportCICESauvegarde, byte asyncProgress, bool isAsyncCall)
		{
			UbiErrorContainer errors = new UbiErrorContainer ();

			try
			{
				Traitement_DemarreProgression (isAsyncCall);

				ICICE cice = GetCice (idCICE, errors);

				if (cice != null)
				{
					RapportCICEHelper.SauvegarderCICE (rapportCICESauvegarde, cice, MainManager, errors, asyncProgress);
				}

				return errors;
			}
			catch (Exception E)
			{
				Traitement_Exception (isAsyncCall, "Enregistrement CICE", E);

				return null;
			}
			finally
			{
				Traitement_Finalise (isAsyncCall, errors);
			}
		}

		private void SauvegarderCICEImplementationEndAsync(UbiErrorContainer result)
		{
		}

		/// <summary>
		/// Records an information entry, not an error, naming the declaration's Exercice through
		/// the format string.
		/// </summary>
		private void AddDeletedStatementInformation(UbiErrorContainer errors, ICICE cice)
		{
			const string message = "CICE Exercice {0} supprimée";
			errors.AddInformation (string.Format (message, cice.Exercice));
		}

		/// <summary>
		/// Deletes each listed declaration under its own server-side lock: first the child
		/// establishments and salaried entries, then the cache release, then the declaration itself
		/// inside a transaction, collecting information and errors in one container.
		/// </summary>
		private UbiErrorContainer SupprimerCICEsImplementation(List<System.Guid> idsCICE, System.Guid idClient, byte asyncProgress, bool isAsyncCall)
		{
			UbiErrorContainer errors = new UbiErrorContainer ();

			try
			{
				Traitement_DemarreProgression (isAsyncCall);

				bool etatToComplete = false;

				int nombre = 0;
				// A null list throws here; the catch below then reports the exception and returns
				// null.
				int total = idsCICE.Count;

				// Start and end messages are added only for a non-empty list; an empty list
				// returns an empty container.
				if (total > 0)
				{
					errors.AddInformation ("Début de suppression des déclarations CICEs...");
				}

				foreach (System.Guid idCice in idsCICE)
				{
					// Progress is reported only in mode 1 and for more than one id; nombre
					// increments only inside this branch. With 3 ids: 100/3 truncates to 33, 200/3
					// to 66, then 300/3 gives 100.
					if (asyncProgress == 1 && total > 1)
					{
						nombre++;
						var textProgression = string.Format ("Rapport {0}/{1} ...", nombre, total);
						int progressUI = (int) Math.Truncate (decimal.Divide (nombre * 100, total));

						Progression_SetInfosAvancement (asyncProgress, textProgression, progressUI);
					}

					// The lock is taken per id with the client id and released when the using
					// block ends, whether or not the deletion ran.
					using (DeclarationsHelper.Blocage blocage = DeclarationsHelper.Blocage.NewBlocagePosteServeur (TypeTraitementPourBlocageEnum.SuppressionCICE, idCice, idClient, MainManager))
					{
						if (blocage.OK)
						{
							ICICE cice = GetCICEByPK (idCice);

							// An id that no longer resolves is skipped with no message.
							if (cice != null)
							{
								// Children are removed before the parent, through query helpers
								// called outside the transaction scope below.
								PaieQueriesHelper.DeleteCICEEtablissements (cice, MainManager);
								PaieQueriesHelper.DeleteCICESalaries (cice, MainManager);

								// The helper returns a CICE instance that replaces the local
								// variable, and that returned instance is the one reported and
								// deleted.
								cice = DADSUPaieHelper.LibereCacheCICE (cice, MainManager);

								using (UbiTransactionScope scope = new UbiTransactionScope(MainManager))
								{
									// The information message is added before the delete and
									// commit, so it remains even if the commit reports errors.
									AddDeletedStatementInformation (errors, cice);

									UbiErrorContainer internalErrors = new UbiErrorContainer ();
									cice.Delete ();
									// The commit writes its errors into a separate container,
									// which is merged into the main one only when it holds at
									// least one error.
									scope.Commit (internalErrors, true);

									if (internalErrors.ErrorCount > 0)
									{
										errors.CopyFrom (internalErrors);
									}
								}
							}
						}
						else
						{
							// For a batch, a locked declaration only raises a flag; for a single
							// id the lock's own message becomes the error.
							if (total > 1)
							{
								etatToComplete = true;
							}
							else
							{
								errors.AddError (blocage.Message);
							}
						}
					}
				}

				if (total > 0)
				{
					errors.AddInformation ("Fin de suppression des déclarations CICEs...");
				}

				// The summary error for skipped locked declarations is added only when no other
				// error was recorded; if another error exists, the skipped ones are not mentioned.
				if (errors.ErrorCount == 0 && etatToComplete)
				{
					errors.AddError ("Les rapports bloquée par d'autres utilisateurs n'ont pas été supprimés.");
				}

				return errors;
			}
			catch (Exception E)
			{
				Traitement_Exception (isAsyncCall, "Suppression CICE", E);

				return null;
			}
			finally
			{
				Traitement_Finalise (isAsyncCall, errors);
			}
		}

		private void SupprimerCICEsImplementationEndAsync(UbiErrorContainer result)
		{
		}

		#endregion User-area
	}
}
