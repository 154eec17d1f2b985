/*
 * Forwards DSN declaration management calls from PaieRelay to an IPaieRemoteService. Each public
 * method takes a remoting context from the base relay, allocates a service, passes the caller's
 * arguments with the context placed first, and frees the service in a finally block, so the
 * service is released whether the remote call returns or throws. Most operations come as a pair: a
 * blocking form and an Async form that binds the same service method to one of the delegates
 * declared below and starts it with BeginInvoke. Domain objects sent to the service are reduced to
 * keys by SbfRelay.GetRemoteKey, and transactable results are wrapped by GetProxy before they are
 * returned.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.Main;
using Valdera.Kernel.Remoting;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Meta;
using Valdera.Proxy.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;

namespace AlteTra.Velnefen.Main
{
    public partial class PaieRelay : SbfRelay
    {
        /// <summary>
        /// These delegates give a typed target for the Async methods: each service method group is
        /// converted to the matching delegate, and its compiler-generated BeginInvoke is what
        /// starts the call. A delegate's parameter list and return type must match the
        /// IPaieRemoteService method exactly, context first and asyncProgress last, or the
        /// assignment in the Async method will not compile.
        /// </summary>
        internal delegate UbiErrorContainer DeclarationDSNManagerActualiserDSNsDelegate(UbiRemotingContext context, List<Guid> idsDSN, Guid idClient, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationDSNManagerAnnuleDSNsDelegate(UbiRemotingContext context, List<Guid> idsDsn, Guid idClient, byte asyncProgress);
        /// <summary>
        /// Unlike its neighbours, this signature puts infosLogicielPaie before idClient, after the
        /// moisPrincipalFctu date, so arguments must be passed in exactly that order in both the
        /// blocking and the Async call.
        /// </summary>
        internal delegate UbiErrorContainer DeclarationDSNManagerAnnuleEtRemplaceDSNsDelegate(UbiRemotingContext context, List<Guid> idsDsn, UbiDate moisPrincipalFctu, PaieOutils.InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress);
        /// <summary>
        /// This is the only delegate here that returns AffichageProgression.ResultatAsync instead
        /// of UbiErrorContainer, and it carries extra string and flag arguments ahead of
        /// asyncProgress, with tokenOauth placed after it.
        /// </summary>
        internal delegate PaieOutils.AffichageProgression.ResultatAsync DeclarationDSNManagerEControlerDSNDelegate(UbiRemotingContext context, string flux, string version, PaieOutils.InfosLogicielPaie infosLogicielPaie, string numeroSerie, bool isProduction, bool reel, byte asyncProgress, string tokenOauth);
        internal delegate UbiErrorContainer DeclarationDSNManagerExclureArretsTravailDSNDelegate(UbiRemotingContext context, List<Guid> idsArretTravail, Guid idClient, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationDSNManagerExclureChomagesDSNDelegate(UbiRemotingContext context, List<Guid> idsChomage, Guid idClient, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationDSNManagerExclureFinsContratsTravailDSNDelegate(UbiRemotingContext context, List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress);
        /// <summary>
        /// The two lookup delegates take only the context and return lists, so their BeginInvoke
        /// calls need nothing but the callback and state.
        /// </summary>
        internal delegate List<DSNCorrespondanceEntiteAffectationOP> DeclarationDSNManagerGetCorrespondancesEntiteAffectationOPDelegate(UbiRemotingContext context);
        internal delegate List<DSNCorrespondanceRubrique> DeclarationDSNManagerGetCorrespondancesRubriquesDelegate(UbiRemotingContext context);
        internal delegate UbiErrorContainer DeclarationDSNManagerInclureArretsTravailDSNDelegate(UbiRemotingContext context, List<Guid> idsArretTravail, Guid idClient, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationDSNManagerInclureChomagesDSNDelegate(UbiRemotingContext context, List<Guid> idsChomage, Guid idClient, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationDSNManagerInclureFinsContratsTravailDSNDelegate(UbiRemotingContext context, List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationDSNManagerRecalculMontantsDSNsDelegate(UbiRemotingContext context, List<Guid> idsDSN, Guid idClient, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationDSNManagerRegenererDSNsDelegate(UbiRemotingContext context, List<Guid> idsDSN, Guid idClient, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationDSNManagerSupprimerArretsTravailDSNDelegate(UbiRemotingContext context, List<Guid> idsArretTravail, Guid idClient, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationDSNManagerSupprimerChomagesDSNDelegate(UbiRemotingContext context, List<Guid> idsChomage, Guid idClient, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationDSNManagerSupprimerContratsTravailDelegate(UbiRemotingContext context, List<Guid> idsContratsTravail, Guid idClient, byte asyncProgress);
        internal delegate UbiErrorContainer DeclarationDSNManagerSupprimerFinsContratsTravailDSNDelegate(UbiRemotingContext context, List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress);
        #region Manager

        /// <summary>
        /// Has no Async pair in this file. The dsn object is not sent as is: GetRemoteKey turns it
        /// into the key the service expects, while the establishment id list and the fraction
        /// number are passed through unchanged.
        /// </summary>
        public List<ISalarie> DeclarationDSNManagerGetSalariesDSNFraction(List<Guid> guidEtablissementsInclus, int fraction, IDSNAncetre dsn)
        {
            // The context is fetched before the service is allocated, so the service call below
            // always receives the context of the current relay.
            UbiRemotingContext context = base.GetContext();
            // Every AllocService in this file is matched by a FreeService in the finally block of
            // the same method; adding an early return or a throw between them is covered only if
            // it stays inside the try.
            IPaieRemoteService service = this.AllocService();
            try
            {
                // The returned list comes straight from the service; this relay does not wrap each
                // salarie with GetProxy, unlike the single-object getters below.
                return service.DeclarationDSNManagerGetSalariesDSNFraction(context,guidEtablissementsInclus,fraction,SbfRelay.GetRemoteKey(dsn));
            }
            finally
            {
                // Runs after the return value is computed and also when the service call throws,
                // so an exception still propagates to the caller but the service is released
                // first.
                base.FreeService(service);
            }
        }

        /// <summary>
        /// Takes no arguments beyond the context. The raw object from the service goes through
        /// GetProxy, and the result is cast with as, so a proxy that is not an IPaieTransactable
        /// comes back as null rather than raising an InvalidCastException.
        /// </summary>
        public IPaieTransactable DeclarationDSNManagerGetEmetteur()
        {    
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                return this.GetProxy(service.DeclarationDSNManagerGetEmetteur(context)) as IPaieTransactable;
            }
            finally
            {
                base.FreeService(service);
            }
        }

		/// <summary>
		/// Same shape as DeclarationDSNManagerGetEmetteur, except that the establishment is sent as
		/// a remote key obtained from SbfRelay.GetRemoteKey.
		/// </summary>
		public IPaieTransactable DeclarationDSNManagerGetIdentiteBancaire(IEtablissement etablissementSalarie)
		{    
			UbiRemotingContext context = base.GetContext();
			IPaieRemoteService service = this.AllocService();
			try
			{
                // The cast with as means callers must check for null, which is what they get when
                // GetProxy returns something other than an IPaieTransactable.
                return this.GetProxy(service.DeclarationDSNManagerGetIdentiteBancaire(context, SbfRelay.GetRemoteKey(etablissementSalarie))) as IPaieTransactable;
			}
			finally
			{
				base.FreeService(service);
			}
		}


		/// <summary>
		/// Blocking form: the caller's thread waits for the service and receives its
		/// UbiErrorContainer directly. The ids list, client id, software information and
		/// asyncProgress byte are passed through without being checked here.
		/// </summary>
		public UbiErrorContainer DeclarationDSNManagerActualiserDSNs(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                return service.DeclarationDSNManagerActualiserDSNs(context,idsDSN,idClient,infosLogicielPaie,asyncProgress);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Non-blocking form of DeclarationDSNManagerActualiserDSNs. The returned IAsyncResult is
        /// the one produced by the delegate's BeginInvoke, and the callback is invoked with it when
        /// the service call finishes.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerActualiserDSNsAsync(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            // GetContextForAsync takes asyncState by ref, so it may replace the state object;
            // because the same variable is passed to BeginInvoke below, the callback sees whatever
            // state this call leaves behind, not necessarily the object the caller passed in.
            UbiRemotingContext context = base.GetContextForAsync(ref asyncState);
            IPaieRemoteService service = this.AllocService();
            try
            {
                // Converting the method group binds the delegate to this particular allocated
                // service instance, so the asynchronous call runs against the service obtained
                // just above.
                DeclarationDSNManagerActualiserDSNsDelegate delg = service.DeclarationDSNManagerActualiserDSNs;
                // BeginInvoke takes the delegate's own parameters followed by callback and
                // asyncState; the value that DeclarationDSNManagerActualiserDSNs returns is
                // obtained later through EndInvoke on this delegate, not from this method.
                return delg.BeginInvoke(context,idsDSN,idClient,infosLogicielPaie,asyncProgress,callback,asyncState);
            }
            finally
            {
                // FreeService is in a finally block here as well, so it also runs when binding the
                // delegate or calling BeginInvoke throws.
                base.FreeService(service);
            }
        }

        /// <summary>
        /// Same argument list as DeclarationDSNManagerActualiserDSNs, and the service is called in
        /// the same way; only the remote operation differs.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerRecalculMontantsDSNs(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                return service.DeclarationDSNManagerRecalculMontantsDSNs(context, idsDSN, idClient, infosLogicielPaie, asyncProgress);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Async pair of DeclarationDSNManagerRecalculMontantsDSNs, built on
        /// DeclarationDSNManagerRecalculMontantsDSNsDelegate with the state handling described for
        /// DeclarationDSNManagerActualiserDSNsAsync.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerRecalculMontantsDSNsAsync(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext context = base.GetContextForAsync(ref asyncState);
            IPaieRemoteService service = this.AllocService();
            try
            {
                DeclarationDSNManagerRecalculMontantsDSNsDelegate delg = service.DeclarationDSNManagerRecalculMontantsDSNs;
                return delg.BeginInvoke(context, idsDSN, idClient, infosLogicielPaie, asyncProgress, callback, asyncState);
            }
            finally
            {
                base.FreeService(service);
            }
        }

        /// <summary>
        /// Takes no InfosLogicielPaie, unlike the update, recalculation and regeneration calls:
        /// only the DSN ids, the client id and asyncProgress reach the service.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerAnnuleDSNs(List<Guid> idsDsn, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                return service.DeclarationDSNManagerAnnuleDSNs(context, idsDsn,idClient,asyncProgress);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Async pair of DeclarationDSNManagerAnnuleDSNs; the asyncState handed to BeginInvoke is
        /// the value GetContextForAsync may have replaced.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerAnnuleDSNsAsync(List<Guid> idsDsn, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext context = base.GetContextForAsync(ref asyncState);
            IPaieRemoteService service = this.AllocService();
            try
            {
                DeclarationDSNManagerAnnuleDSNsDelegate delg = service.DeclarationDSNManagerAnnuleDSNs;
                return delg.BeginInvoke(context, idsDsn, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                base.FreeService(service);
            }
        }

        /// <summary>
        /// Carries a UbiDate alongside the DSN ids, and its argument order differs from the other
        /// calls in this file (infosLogicielPaie before idClient), matching
        /// DeclarationDSNManagerAnnuleEtRemplaceDSNsDelegate.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerAnnuleEtRemplaceDSNs(List<Guid> idsDsn, UbiDate moisPrincipalFctu, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                // The argument order here has to match the service signature position by position;
                // idClient and infosLogicielPaie have different types, so swapping them would not
                // compile, but the order is easy to get wrong when editing.
                return service.DeclarationDSNManagerAnnuleEtRemplaceDSNs(context, idsDsn, moisPrincipalFctu, infosLogicielPaie, idClient, asyncProgress);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Async pair of DeclarationDSNManagerAnnuleEtRemplaceDSNs. callback and asyncState follow
        /// the five delegate parameters in BeginInvoke.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerAnnuleEtRemplaceDSNsAsync(List<Guid> idsDsn, UbiDate moisPrincipalFctu, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext context = base.GetContextForAsync(ref asyncState);
            IPaieRemoteService service = this.AllocService();
            try
            {
                // The delegate type has the same parameter order as the service method, which is
                // what allows the method group to convert to it.
                DeclarationDSNManagerAnnuleEtRemplaceDSNsDelegate delg = service.DeclarationDSNManagerAnnuleEtRemplaceDSNs;
                return delg.BeginInvoke(context, idsDsn, moisPrincipalFctu, infosLogicielPaie, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                base.FreeService(service);
            }
        }

        /// <summary>
        /// The first of several call groups (work stoppages, contract ends, unemployment periods)
        /// that share one shape: a list of ids, a client id and asyncProgress, returning the
        /// service's UbiErrorContainer as is.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerSupprimerArretsTravailDSN(List<Guid> idsArretTravail, Guid idClient,byte asyncProgress)
        {
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                return service.DeclarationDSNManagerSupprimerArretsTravailDSN(context, idsArretTravail, idClient, asyncProgress);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Async pair of DeclarationDSNManagerSupprimerArretsTravailDSN, following the same
        /// GetContextForAsync, delegate and BeginInvoke steps as the other Async methods.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerSupprimerArretsTravailDSNAsync(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext context = base.GetContextForAsync(ref asyncState);
            IPaieRemoteService service = this.AllocService();
            try
            {
                DeclarationDSNManagerSupprimerArretsTravailDSNDelegate delg = service.DeclarationDSNManagerSupprimerArretsTravailDSN;
                return delg.BeginInvoke(context, idsArretTravail, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                base.FreeService(service);
            }
        }

        /// <summary>
        /// Same arguments as the deletion call for work stoppages; only the remote method differs,
        /// so the three calls in this group stay interchangeable in shape.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerExclureArretsTravailDSN(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                return service.DeclarationDSNManagerExclureArretsTravailDSN(context, idsArretTravail, idClient, asyncProgress);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Async pair of DeclarationDSNManagerExclureArretsTravailDSN.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerExclureArretsTravailDSNAsync(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext context = base.GetContextForAsync(ref asyncState);
            IPaieRemoteService service = this.AllocService();
            try
            {
                DeclarationDSNManagerExclureArretsTravailDSNDelegate delg = service.DeclarationDSNManagerExclureArretsTravailDSN;
                return delg.BeginInvoke(context, idsArretTravail, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                base.FreeService(service);
            }
        }

        /// <summary>
        /// Completes the three work-stoppage calls (delete, exclude, include); each forwards the
        /// ids list without checking or copying it here.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerInclureArretsTravailDSN(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                return service.DeclarationDSNManagerInclureArretsTravailDSN(context, idsArretTravail, idClient, asyncProgress);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Async pair of DeclarationDSNManagerInclureArretsTravailDSN.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerInclureArretsTravailDSNAsync(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext context = base.GetContextForAsync(ref asyncState);
            IPaieRemoteService service = this.AllocService();
            try
            {
                DeclarationDSNManagerInclureArretsTravailDSNDelegate delg = service.DeclarationDSNManagerInclureArretsTravailDSN;
                return delg.BeginInvoke(context, idsArretTravail, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        
        /// <summary>
        /// Opens the contract-end group, which has the same signature as the work-stoppage group
        /// but its own service methods and delegate types.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerSupprimerFinsContratsTravailDSN(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                return service.DeclarationDSNManagerSupprimerFinsContratsTravailDSN(context, idsFinContratTravail, idClient, asyncProgress);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Async pair of DeclarationDSNManagerSupprimerFinsContratsTravailDSN.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerSupprimerFinsContratsTravailDSNAsync(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext context = base.GetContextForAsync(ref asyncState);
            IPaieRemoteService service = this.AllocService();
            try
            {
                DeclarationDSNManagerSupprimerFinsContratsTravailDSNDelegate delg = service.DeclarationDSNManagerSupprimerFinsContratsTravailDSN;
                return delg.BeginInvoke(context, idsFinContratTravail, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                base.FreeService(service);
            }
        }

        /// <summary>
        /// Contract-end counterpart of DeclarationDSNManagerExclureArretsTravailDSN, with the same
        /// arguments forwarded in the same order.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerExclureFinsContratsTravailDSN(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                return service.DeclarationDSNManagerExclureFinsContratsTravailDSN(context, idsFinContratTravail, idClient, asyncProgress);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Async pair of DeclarationDSNManagerExclureFinsContratsTravailDSN.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerExclureFinsContratsTravailDSNAsync(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext context = base.GetContextForAsync(ref asyncState);
            IPaieRemoteService service = this.AllocService();
            try
            {
                DeclarationDSNManagerExclureFinsContratsTravailDSNDelegate delg = service.DeclarationDSNManagerExclureFinsContratsTravailDSN;
                return delg.BeginInvoke(context, idsFinContratTravail, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                base.FreeService(service);
            }
        }

        /// <summary>
        /// Contract-end counterpart of DeclarationDSNManagerInclureArretsTravailDSN.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerInclureFinsContratsTravailDSN(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                return service.DeclarationDSNManagerInclureFinsContratsTravailDSN(context, idsFinContratTravail, idClient, asyncProgress);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Async pair of DeclarationDSNManagerInclureFinsContratsTravailDSN.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerInclureFinsContratsTravailDSNAsync(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext context = base.GetContextForAsync(ref asyncState);
            IPaieRemoteService service = this.AllocService();
            try
            {
                DeclarationDSNManagerInclureFinsContratsTravailDSNDelegate delg = service.DeclarationDSNManagerInclureFinsContratsTravailDSN;
                return delg.BeginInvoke(context, idsFinContratTravail, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                base.FreeService(service);
            }
        }

        /// <summary>
        /// Opens the unemployment group; its delete, exclude and include calls mirror the two
        /// groups above, using lists of unemployment ids.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerSupprimerChomagesDSN(List<Guid> idsChomage, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                return service.DeclarationDSNManagerSupprimerChomagesDSN(context, idsChomage, idClient, asyncProgress);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Async pair of DeclarationDSNManagerSupprimerChomagesDSN.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerSupprimerChomagesDSNAsync(List<Guid> idsChomage, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext context = base.GetContextForAsync(ref asyncState);
            IPaieRemoteService service = this.AllocService();
            try
            {
                DeclarationDSNManagerSupprimerChomagesDSNDelegate delg = service.DeclarationDSNManagerSupprimerChomagesDSN;
                return delg.BeginInvoke(context, idsChomage, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                base.FreeService(service);
            }
        }

        /// <summary>
        /// Exclude call of the unemployment group, forwarded exactly like the other exclude calls.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerExclureChomagesDSN(List<Guid> idsChomage, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                return service.DeclarationDSNManagerExclureChomagesDSN(context, idsChomage, idClient, asyncProgress);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Async pair of DeclarationDSNManagerExclureChomagesDSN.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerExclureChomagesDSNAsync(List<Guid> idsChomage, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext context = base.GetContextForAsync(ref asyncState);
            IPaieRemoteService service = this.AllocService();
            try
            {
                DeclarationDSNManagerExclureChomagesDSNDelegate delg = service.DeclarationDSNManagerExclureChomagesDSN;
                return delg.BeginInvoke(context, idsChomage, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                base.FreeService(service);
            }
        }

        /// <summary>
        /// Include call of the unemployment group.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerInclureChomagesDSN(List<Guid> idsChomage, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                return service.DeclarationDSNManagerInclureChomagesDSN(context, idsChomage, idClient, asyncProgress);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Async pair of DeclarationDSNManagerInclureChomagesDSN.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerInclureChomagesDSNAsync(List<Guid> idsChomage, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext context = base.GetContextForAsync(ref asyncState);
            IPaieRemoteService service = this.AllocService();
            try
            {
                DeclarationDSNManagerInclureChomagesDSNDelegate delg = service.DeclarationDSNManagerInclureChomagesDSN;
                return delg.BeginInvoke(context, idsChomage, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        
        /// <summary>
        /// Shares its argument list with DeclarationDSNManagerActualiserDSNs and
        /// DeclarationDSNManagerRecalculMontantsDSNs, including InfosLogicielPaie.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerRegenererDSNs(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                return service.DeclarationDSNManagerRegenererDSNs(context, idsDSN, idClient, infosLogicielPaie, asyncProgress);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Async pair of DeclarationDSNManagerRegenererDSNs.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerRegenererDSNsAsync(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext context = base.GetContextForAsync(ref asyncState);
            IPaieRemoteService service = this.AllocService();
            try
            {
                DeclarationDSNManagerRegenererDSNsDelegate delg = service.DeclarationDSNManagerRegenererDSNs;
                return delg.BeginInvoke(context, idsDSN, idClient, infosLogicielPaie, asyncProgress, callback, asyncState);
            }
            finally
            {
                base.FreeService(service);
            }
        }

        /// <summary>
        /// Argument-free getter built like DeclarationDSNManagerGetEmetteur: the service result is
        /// wrapped by GetProxy and cast with as.
        /// </summary>
        public IPaieTransactable DeclarationDSNManagerGetContactDeclare()
        {
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                // A null here can mean either that GetProxy returned null or that the proxy is not
                // an IPaieTransactable; this method does not tell the two apart.
                return this.GetProxy(service.DeclarationDSNManagerGetContactDeclare(context)) as IPaieTransactable;
            }
            finally
            {
                base.FreeService(service);
            }
        }

        /// <summary>
        /// Its name has no DSN suffix, unlike the deletion calls above, but it has the same id
        /// list, client id and asyncProgress shape, and its delegate name follows the same
        /// spelling.
        /// </summary>
        public UbiErrorContainer DeclarationDSNManagerSupprimerContratsTravail(List<Guid> idsContratsTravail, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                return service.DeclarationDSNManagerSupprimerContratsTravail(context, idsContratsTravail, idClient, asyncProgress);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Async pair of DeclarationDSNManagerSupprimerContratsTravail.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerSupprimerContratsTravailAsync(List<Guid> idsContratsTravail, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext context = base.GetContextForAsync(ref asyncState);
            IPaieRemoteService service = this.AllocService();
            try
            {
                DeclarationDSNManagerSupprimerContratsTravailDelegate delg = service.DeclarationDSNManagerSupprimerContratsTravail;
                return delg.BeginInvoke(context, idsContratsTravail, idClient, asyncProgress, callback, asyncState);
            }
            finally
            {
                base.FreeService(service);
            }
        }

        /// <summary>
        /// Lookup call that sends only the context and returns the service's list directly, without
        /// wrapping its items.
        /// </summary>
        public List<DSNCorrespondanceRubrique> DeclarationDSNManagerGetCorrespondancesRubriques()
        { 
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                return service.DeclarationDSNManagerGetCorrespondancesRubriques(context);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Has no parameters of its own besides callback and asyncState, so GetContextForAsync can
        /// still replace asyncState before it reaches BeginInvoke.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerGetCorrespondancesRubriquesAsync(AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext context = base.GetContextForAsync(ref asyncState);
            IPaieRemoteService service = this.AllocService();
            try
            {
                DeclarationDSNManagerGetCorrespondancesRubriquesDelegate delg = service.DeclarationDSNManagerGetCorrespondancesRubriques;
                // With a context-only delegate, BeginInvoke receives just the context, the
                // callback and the state.
                return delg.BeginInvoke(context, callback, asyncState);
            }
            finally
            {
                base.FreeService(service);
            }
        }

        /// <summary>
        /// Unlike the other operations, this one sends a flux string with its version, a serial
        /// number, two flags and an OAuth token, and returns a ResultatAsync rather than an error
        /// container. All values go to the service unchanged; the relay does not inspect the token
        /// or the flux.
        /// </summary>
        public AffichageProgression.ResultatAsync DeclarationDSNManagerEControlerDSN(string flux, string version, InfosLogicielPaie infosLogicielPaie, String numeroSerie, bool isProduction, bool reel, byte asyncProgress, string tokenOauth)
        {
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                // tokenOauth comes after asyncProgress in the service signature, so its position
                // differs from the ordering of the earlier calls.
                return service.DeclarationDSNManagerEControlerDSN(context, flux, version, infosLogicielPaie, numeroSerie, isProduction, reel, asyncProgress, tokenOauth);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Async pair of DeclarationDSNManagerEControlerDSN; the ResultatAsync comes from EndInvoke
        /// on DeclarationDSNManagerEControlerDSNDelegate, not from this method.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerEControlerDSNAsync(string flux, string version, InfosLogicielPaie infosLogicielPaie, String numeroSerie, bool isProduction, bool reel, byte asyncProgress, string tokenOauth, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext context = base.GetContextForAsync(ref asyncState);
            IPaieRemoteService service = this.AllocService();
            try
            {
                DeclarationDSNManagerEControlerDSNDelegate delg = service.DeclarationDSNManagerEControlerDSN;
                // Eight delegate arguments follow the context here, then callback and asyncState;
                // each must stay in the delegate's declared order.
                return delg.BeginInvoke(context,flux,version,infosLogicielPaie,numeroSerie, isProduction,reel, asyncProgress, tokenOauth, callback,asyncState);
            }
            finally
            {
                base.FreeService(service);
            }
        }

        /// <summary>
        /// Second context-only lookup, built exactly like
        /// DeclarationDSNManagerGetCorrespondancesRubriques but returning entity-assignment
        /// correspondences.
        /// </summary>
        public List<DSNCorrespondanceEntiteAffectationOP> DeclarationDSNManagerGetCorrespondancesEntiteAffectationOP()
        {
            UbiRemotingContext context = base.GetContext();
            IPaieRemoteService service = this.AllocService();
            try
            {
                return service.DeclarationDSNManagerGetCorrespondancesEntiteAffectationOP(context);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        /// <summary>
        /// Async pair of DeclarationDSNManagerGetCorrespondancesEntiteAffectationOP.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerGetCorrespondancesEntiteAffectationOPAsync(AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext context = base.GetContextForAsync(ref asyncState);
            IPaieRemoteService service = this.AllocService();
            try
            {
                DeclarationDSNManagerGetCorrespondancesEntiteAffectationOPDelegate delg = service.DeclarationDSNManagerGetCorrespondancesEntiteAffectationOP;
                // As with the other lookup, only the context, the callback and the possibly
                // replaced state are passed to BeginInvoke.
                return delg.BeginInvoke(context, callback, asyncState);
            }
            finally
            {
                base.FreeService(service);
            }
        }
        #endregion

    }
}
