/*
 * Forwards operations on bulletins, banks, parameter sets, accounting pieces and entries, and
 * declaration objects to an IPaieRemoteService, one remote call per public method. Every method
 * has the same shape: it takes a context from GetContext, allocates a service with AllocService,
 * calls the service member of the same name with that context, the instance's RemoteKey and the
 * remaining arguments, and releases the service in a finally block. Plain values such as bool,
 * decimal, string and byte[] come back unchanged, while entity results go through the inherited
 * GetProxy or GetCollection and are then cast to the expected model interface. This part of the
 * class declares no fields, so no state is kept between calls and no method has to be called
 * before another.
 */
using System;

namespace AlteTra.Velnefen.Main
{
    public partial class PaieRelay : global::Valdera.Proxy.Main.SbfRelay
    {
        /// <summary>
        /// Returns the service's boolean answer for the bulletin. Only bulletinInstance.RemoteKey
        /// is sent, so nothing on the local object is read or changed.
        /// </summary>
        public bool BulletinEstCalcule(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance)
        {
            // The context is taken before the service is allocated. If GetContext throws, nothing
            // has been allocated yet, so nothing needs releasing.
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            // Allocation stays outside the try block. If AllocService throws, the finally block is
            // never entered, so FreeService is not called with a service that was never obtained.
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                // A null bulletinInstance fails here, inside the try, with a
                // NullReferenceException, so the allocated service is still released. The return
                // value is worked out before the finally block runs, which means the caller gets
                // the answer after the service has already been freed.
                return service.BulletinEstCalcule(ctx, bulletinInstance.RemoteKey);
            }
            finally
            {
                // This runs both on success and when the remote call throws. If the release were
                // moved after the try, any exception from the service would skip it.
                this.FreeService(service);
            }
        }

        /// <summary>
        /// The boolean queries from here down to BulletinEstSupprimable repeat the shape of
        /// BulletinEstCalcule exactly. Only the service member that is called changes, so a change
        /// to the call pattern has to be made in every one of them.
        /// </summary>
        public bool BulletinEstImprime(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return service.BulletinEstImprime(ctx, bulletinInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        public bool BulletinEstValide(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return service.BulletinEstValide(ctx, bulletinInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        public bool BulletinEstCloture(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return service.BulletinEstCloture(ctx, bulletinInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        public bool BulletinEstModifiable(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return service.BulletinEstModifiable(ctx, bulletinInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        public bool BulletinEstCalculable(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return service.BulletinEstCalculable(ctx, bulletinInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        public bool BulletinEstDevalidable(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return service.BulletinEstDevalidable(ctx, bulletinInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        public bool BulletinEstValidable(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return service.BulletinEstValidable(ctx, bulletinInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        public bool BulletinEstSupprimable(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return service.BulletinEstSupprimable(ctx, bulletinInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// Returns nothing and does not touch bulletinInstance. Any effect happens on the service
        /// side and can only be seen through a later call that uses the same RemoteKey.
        /// </summary>
        public void BulletinFlagueARecalculer(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                // The service call is the whole effect. If it throws, the exception reaches the
                // caller after FreeService has run.
                service.BulletinFlagueARecalculer(ctx, bulletinInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        public void BulletinFlagueImprime(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.BulletinFlagueImprime(ctx, bulletinInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// The valide flag is passed through as the third argument. The relay does not branch on
        /// it, so true and false both take the same path.
        /// </summary>
        public void BulletinFlagueValidation(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance, bool valide)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.BulletinFlagueValidation(ctx, bulletinInstance.RemoteKey, valide);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// This is the same query shape as the state checks above. The bool comes straight from the
        /// service, with no local caching.
        /// </summary>
        public bool BulletinEditionValidee(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return service.BulletinEditionValidee(ctx, bulletinInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// The natures array is forwarded as it is, whether it is null, empty or holds duplicate
        /// codes. Any filtering by nature is left entirely to the service.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.Plannings.IEvenement> BulletinGetAllEvenements(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance, string[] natures)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                // The raw service result is first turned into a collection by the inherited
                // GetCollection and then cast to UbiList<IEvenement>. A result of another runtime
                // type throws InvalidCastException inside the try, so the service is still freed.
                // A null result passes the cast as null.
                return (global::Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.Plannings.IEvenement>)GetCollection(service.BulletinGetAllEvenements(ctx, bulletinInstance.RemoteKey, natures));
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// codeNature and modele are passed unchanged, in the same order as in the signature, and
        /// the string the service builds is returned as is.
        /// </summary>
        public string BulletinAfficheEvenements(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance, string codeNature, global::AlteTra.Model.Bulletins.TypeCommentaireBulletinEnum modele)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return service.BulletinAfficheEvenements(ctx, bulletinInstance.RemoteKey, codeNature, modele);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// Two entities are involved. The bulletin is sent through its RemoteKey property, and the
        /// cumul through the static SbfRelay.GetRemoteKey helper.
        /// </summary>
        public global::AlteTra.Model.Bulletins.IBulletinCumul BulletinAjouteBulletinCumul(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance, global::AlteTra.Model.PlanPaie.ICumul cumul, bool initCalcul)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                // Arguments are evaluated from left to right: the bulletin key, then
                // GetRemoteKey(cumul), then the remote call. Its result is wrapped by GetProxy and
                // cast to IBulletinCumul. For a result of another type, the cast throws before the
                // method can return.
                return (global::AlteTra.Model.Bulletins.IBulletinCumul)GetProxy(service.BulletinAjouteBulletinCumul(ctx, bulletinInstance.RemoteKey, global::Valdera.Proxy.Main.SbfRelay.GetRemoteKey(cumul), initCalcul));
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// This mirrors BulletinAjouteBulletinCumul, with an ICumulVariable and an
        /// IBulletinCumulVariable result. initCalcul is forwarded without being looked at.
        /// </summary>
        public global::AlteTra.Model.Bulletins.IBulletinCumulVariable BulletinAjouteBulletinCumulVariable(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance, global::AlteTra.Model.PlanPaie.ICumulVariable cumulVariable, bool initCalcul)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return (global::AlteTra.Model.Bulletins.IBulletinCumulVariable)GetProxy(service.BulletinAjouteBulletinCumulVariable(ctx, bulletinInstance.RemoteKey, global::Valdera.Proxy.Main.SbfRelay.GetRemoteKey(cumulVariable), initCalcul));
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// The decimal is a value type and is returned directly, without going through GetProxy.
        /// The cumul is identified through GetRemoteKey, as in the add methods above.
        /// </summary>
        public decimal BulletinCalculeCumul(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance, global::AlteTra.Model.PlanPaie.ICumul cumul)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return service.BulletinCalculeCumul(ctx, bulletinInstance.RemoteKey, global::Valdera.Proxy.Main.SbfRelay.GetRemoteKey(cumul));
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// This is a plain availability query with the same allocate, call and free shape as the
        /// state checks.
        /// </summary>
        public bool BulletinIsAvailable(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return service.BulletinIsAvailable(ctx, bulletinInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// The rubrique is identified by a Guid rather than by a model object, so no GetRemoteKey
        /// call is needed for it. The entity that is found is wrapped by GetProxy and cast to
        /// IBulletinRubrique.
        /// </summary>
        public global::AlteTra.Model.Bulletins.IBulletinRubrique BulletinGetBulletinRubriqueTypeNormalByRubrique(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance, global::System.Guid idRubrique)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return (global::AlteTra.Model.Bulletins.IBulletinRubrique)GetProxy(service.BulletinGetBulletinRubriqueTypeNormalByRubrique(ctx, bulletinInstance.RemoteKey, idRubrique));
            }
            finally
            {
                this.FreeService(service);
            }
        }
        
        /// <summary>
        /// This query and BulletinFlagMailSent below form a pair. Each call allocates and frees its
        /// own service, so nothing ties the two calls together on the relay side.
        /// </summary>
        public bool BulletinIsMailSent(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return service.BulletinIsMailSent(ctx, bulletinInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }
        
        /// <summary>
        /// There is no result. The mail-sent state lives on the service side and is read back
        /// through BulletinIsMailSent.
        /// </summary>
        public void BulletinFlagMailSent(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.BulletinFlagMailSent(ctx, bulletinInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// Both result and flag are ref parameters and are passed on by reference. Whatever the
        /// service call assigns to them is written into the caller's own variables. entete and
        /// enTraitement are passed by value.
        /// </summary>
        public void BanqueGenereMessageIncomplet(global::AlteTra.Model.Outils.IBanque banqueInstance, ref global::System.Text.StringBuilder result, ref bool flag, string entete, bool enTraitement)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                // The caller's StringBuilder variable and bool variable are handed to the service,
                // not copies made by the relay. No local handling of them happens before or after
                // the call.
                service.BanqueGenereMessageIncomplet(ctx, banqueInstance.RemoteKey, ref result, ref flag, entete, enTraitement);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// The IBAN string is forwarded unchanged, together with the bank's key. No format check
        /// happens in the relay, so null or empty strings reach the service.
        /// </summary>
        public bool BanqueVerifyIBAN(global::AlteTra.Model.Outils.IBanque banqueInstance, string IBAN)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return service.BanqueVerifyIBAN(ctx, banqueInstance.RemoteKey, IBAN);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// Unlike BanqueVerifyIBAN, no string is passed here. The service works only from the bank
        /// identified by its RemoteKey.
        /// </summary>
        public bool BanqueVerifyRIB(global::AlteTra.Model.Outils.IBanque banqueInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return service.BanqueVerifyRIB(ctx, banqueInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// This is the first of fifteen Parametres reset methods, ending with
        /// ParametresReinitialiseConventionCollectivePrincipale. Each one sends only the parameter
        /// set's RemoteKey and returns nothing.
        /// </summary>
        public void ParametresReinitialiseCalculDecalageDesactive(global::AlteTra.Model.Outils.IParametres parametresInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.ParametresReinitialiseCalculDecalageDesactive(ctx, parametresInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        public void ParametresReinitialiseModePaiement(global::AlteTra.Model.Outils.IParametres parametresInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.ParametresReinitialiseModePaiement(ctx, parametresInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        public void ParametresReinitialisePaiementPeriodicite(global::AlteTra.Model.Outils.IParametres parametresInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.ParametresReinitialisePaiementPeriodicite(ctx, parametresInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// This has the same shape as the other resets. The relay never combines several resets
        /// into one service call.
        /// </summary>
        public void ParametresReinitialisePaiementJours(global::AlteTra.Model.Outils.IParametres parametresInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.ParametresReinitialisePaiementJours(ctx, parametresInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// The seven day-of-week resets, Lundi through Dimanche, differ only in the service member
        /// they call. Resetting all seven costs seven separate GetContext, AllocService and
        /// FreeService cycles.
        /// </summary>
        public void ParametresReinitialiseTravailLundi(global::AlteTra.Model.Outils.IParametres parametresInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.ParametresReinitialiseTravailLundi(ctx, parametresInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        public void ParametresReinitialiseTravailMardi(global::AlteTra.Model.Outils.IParametres parametresInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.ParametresReinitialiseTravailMardi(ctx, parametresInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        public void ParametresReinitialiseTravailMercredi(global::AlteTra.Model.Outils.IParametres parametresInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.ParametresReinitialiseTravailMercredi(ctx, parametresInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        public void ParametresReinitialiseTravailJeudi(global::AlteTra.Model.Outils.IParametres parametresInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.ParametresReinitialiseTravailJeudi(ctx, parametresInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        public void ParametresReinitialiseTravailVendredi(global::AlteTra.Model.Outils.IParametres parametresInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.ParametresReinitialiseTravailVendredi(ctx, parametresInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        public void ParametresReinitialiseTravailSamedi(global::AlteTra.Model.Outils.IParametres parametresInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.ParametresReinitialiseTravailSamedi(ctx, parametresInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        public void ParametresReinitialiseTravailDimanche(global::AlteTra.Model.Outils.IParametres parametresInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.ParametresReinitialiseTravailDimanche(ctx, parametresInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// This is another single-setting reset. If it throws, the settings already reset by
        /// earlier calls are not rolled back here, because each call stands on its own.
        /// </summary>
        public void ParametresReinitialiseNbHeuresTravailleesJour(global::AlteTra.Model.Outils.IParametres parametresInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.ParametresReinitialiseNbHeuresTravailleesJour(ctx, parametresInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        public void ParametresReinitialiseMoisConges(global::AlteTra.Model.Outils.IParametres parametresInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.ParametresReinitialiseMoisConges(ctx, parametresInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        public void ParametresReinitialiseCalculCongesPayes(global::AlteTra.Model.Outils.IParametres parametresInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.ParametresReinitialiseCalculCongesPayes(ctx, parametresInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// This is the last of the fifteen Parametres resets, with the same allocate, call and free
        /// shape.
        /// </summary>
        public void ParametresReinitialiseConventionCollectivePrincipale(global::AlteTra.Model.Outils.IParametres parametresInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.ParametresReinitialiseConventionCollectivePrincipale(ctx, parametresInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// Two identifiers travel together: the target piece as pieceInstance.RemoteKey and the
        /// other piece as the raw Guid idPiece. Neither one is checked by the relay.
        /// </summary>
        public void PieceRecopie(global::AlteTra.Model.Comptabilite.IPiece pieceInstance, global::System.Guid idPiece)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.PieceRecopie(ctx, pieceInstance.RemoteKey, idPiece);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// The cumul is looked up by Guid under the entry's key. The association that comes back is
        /// wrapped by GetProxy and cast to IAssociationEcritureCumul.
        /// </summary>
        public global::AlteTra.Model.Comptabilite.IAssociationEcritureCumul EcritureGetAssociationEcritureCumulByCumul(global::AlteTra.Model.Comptabilite.IEcriture ecritureInstance, global::System.Guid idCumul)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return (global::AlteTra.Model.Comptabilite.IAssociationEcritureCumul)GetProxy(service.EcritureGetAssociationEcritureCumulByCumul(ctx, ecritureInstance.RemoteKey, idCumul));
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// This is the rubrique counterpart of the cumul lookup above, with a Guid idRubrique and a
        /// cast to IAssociationEcritureRub.
        /// </summary>
        public global::AlteTra.Model.Comptabilite.IAssociationEcritureRub EcritureGetAssociationEcritureRubByRubrique(global::AlteTra.Model.Comptabilite.IEcriture ecritureInstance, global::System.Guid idRubrique)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return (global::AlteTra.Model.Comptabilite.IAssociationEcritureRub)GetProxy(service.EcritureGetAssociationEcritureRubByRubrique(ctx, ecritureInstance.RemoteKey, idRubrique));
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// generationEcriture goes through GetRemoteKey, as the cumul arguments do, while the
        /// schema instance uses its RemoteKey property directly.
        /// </summary>
        public void SchemaEcrituresGenerationPassation(global::AlteTra.Model.Comptabilite.ISchemaEcritures schemaEcrituresInstance, global::AlteTra.Model.Comptabilite.IGenerationEcriture generationEcriture)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.SchemaEcrituresGenerationPassation(ctx, schemaEcrituresInstance.RemoteKey, global::Valdera.Proxy.Main.SbfRelay.GetRemoteKey(generationEcriture));
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// EditionLigneJournal is passed as the object itself, not as a key, so the service
        /// receives the edition instance rather than an identifier.
        /// </summary>
        public void PassationEcritureInitialiseEdition(global::AlteTra.Model.Comptabilite.IPassationEcriture passationEcritureInstance, global::AlteTra.Model.Comptabilite.Editions.IListeJournalControle_Ecritures EditionLigneJournal)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.PassationEcritureInitialiseEdition(ctx, passationEcritureInstance.RemoteKey, EditionLigneJournal);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// The byte array the service produces is returned as it is, with no GetProxy wrapping. An
        /// empty or null array reaches the caller unchanged.
        /// </summary>
        public byte[] GenerationEcritureGetFichierEcriture(global::AlteTra.Model.Comptabilite.IGenerationEcriture generationEcritureInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                return service.GenerationEcritureGetFichierEcriture(ctx, generationEcritureInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// As in PassationEcritureInitialiseEdition, the edition header object is handed to the
        /// service directly, while the generation is identified by its RemoteKey.
        /// </summary>
        public void GenerationEcritureInitialiseEdition(global::AlteTra.Model.Comptabilite.IGenerationEcriture generationEcritureInstance, global::AlteTra.Model.Comptabilite.Editions.IListeJournalControle editionEnteteJournal)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.GenerationEcritureInitialiseEdition(ctx, generationEcritureInstance.RemoteKey, editionEnteteJournal);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// Only the declaration's RemoteKey is sent. The relay returns nothing, and any generated
        /// content stays with the service.
        /// </summary>
        public void DUEGenererDUE(global::AlteTra.Model.DeclarationDUE.IDUE dUEInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.DUEGenererDUE(ctx, dUEInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// This has the same shape as DUEGenererDUE. The relay enforces no order between
        /// DUEGenererDUE, DUEGenererFichier and DUEEnvoiEDI, so any sequencing is up to the caller
        /// or the service.
        /// </summary>
        public void DUEGenererFichier(global::AlteTra.Model.DeclarationDUE.IDUE dUEInstance)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.DUEGenererFichier(ctx, dUEInstance.RemoteKey);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// errorContainer is passed on by reference, so the service's assignments to it reach the
        /// caller's own variable, and the method reports through it instead of through a return
        /// value.
        /// </summary>
        public void DUEEnvoiEDI(global::AlteTra.Model.DeclarationDUE.IDUE dUEInstance, ref Valdera.Kernel.Core.UbiErrorContainer errorContainer)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                service.DUEEnvoiEDI(ctx, dUEInstance.RemoteKey, ref errorContainer);
            }
            finally
            {
                this.FreeService(service);
            }
        }

        /// <summary>
        /// flux, errorContainer and reel are forwarded in the same order as in the relay signature.
        /// The reel flag is not inspected here, and errorContainer is shared with the caller by
        /// reference, as in DUEEnvoiEDI.
        /// </summary>
        public void DADSUEnvoiEDI(global::AlteTra.Model.DeclarationDADSU.IDADSU dADSUInstance, string flux, ref Valdera.Kernel.Core.UbiErrorContainer errorContainer, bool reel)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext ctx = this.GetContext();
            AlteTra.Model.Main.IPaieRemoteService service = this.AllocService();
            try
            {
                // If this call throws, the exception goes to the caller once FreeService has
                // released the service in the finally block below.
                service.DADSUEnvoiEDI(ctx, dADSUInstance.RemoteKey, flux, ref errorContainer, reel);
            }
            finally
            {
                this.FreeService(service);
            }
        }
    }
}
