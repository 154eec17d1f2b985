/*
 * Forwards payroll, declaration, payment and report operations to a remote service, with one
 * wrapper per remote operation. Each call follows the same path: obtain a remoting context,
 * allocate an IPaieRemoteService, invoke the same-named remote method with the context as first
 * argument, and release the service in a finally block. Object arguments go over as remote keys
 * through GetRemoteKey, while plain values, lists and structures pass as they are. Object results
 * come back through GetProxy or GetCollection, and strings, byte arrays and lists are returned
 * unchanged. The Async variants bind a delegate to the remote method and start it with BeginInvoke
 * instead of waiting for the result.
 */
using System;
using System.Collections.Generic;
using Valdera.Proxy.Main;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Remoting;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.Core;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Dossier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.Validations;
using AlteTra.Model.Paiements;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.DeclarationDUCS;
using static AlteTra.Model.DeclarationDUCS.DUCSHelper;

namespace AlteTra.Velnefen.Main
{
    public partial class PaieRelay : SbfRelay
    {
        #region DéclarationDADSU
        /// <summary>
        /// Synchronous wrapper: the caller blocks until the remote recalculation returns its error
        /// container, which is handed back without inspection. The Async variant below performs the
        /// same remote call without blocking.
        /// </summary>
        public UbiErrorContainer DeclarationDADSUManagerRecalculMontantsDADSU(Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            // The context is taken before the service is allocated, so a failure here leaves
            // nothing to release.
            UbiRemotingContext remotingContext = this.GetContext();
            // Allocation stays outside the try, so FreeService is only reached for a service that
            // was actually obtained.
            IPaieRemoteService remoteService = this.AllocService();
            // Any exception from the remote call propagates to the caller unchanged, after the
            // finally block has released the service.
            try
            {
                UbiErrorContainer returnValue = remoteService.DeclarationDADSUManagerRecalculMontantsDADSU(remotingContext, idDADSU, infosLogicielPaie, asyncProgress);
                return returnValue;
            } // try
            finally
            {
                // Runs on both the normal return and an exception, so each AllocService in this
                // class is paired with exactly one FreeService.
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// The parameter list repeats the remote method's own signature, context first, so the
        /// method group converts to this delegate. If the remote signature changes, this delegate
        /// must change with it.
        /// </summary>
        internal delegate UbiErrorContainer DeclarationDADSUManagerRecalculMontantsDADSUDelegate(UbiRemotingContext remotingContext, Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress);

        /// <summary>
        /// Returns an IAsyncResult rather than the error container, so the caller has to complete
        /// the call through the returned handle or the callback to obtain the result.
        /// </summary>
        public IAsyncResult DeclarationDADSUManagerRecalculMontantsDADSUAsync(Guid idDADSU, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            // asyncState is passed by ref, so this call may replace the caller's state object. The
            // value it holds afterwards is the one handed to BeginInvoke and seen by the callback.
            UbiRemotingContext remotingContext = this.GetContextForAsync(ref asyncState);
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                PaieRelay.DeclarationDADSUManagerRecalculMontantsDADSUDelegate asyncDelegate
                    = new DeclarationDADSUManagerRecalculMontantsDADSUDelegate(remoteService.DeclarationDADSUManagerRecalculMontantsDADSU);
                // BeginInvoke queues the delegate and returns immediately, passing callback and
                // asyncState through after the remote arguments.
                return asyncDelegate.BeginInvoke(remotingContext, idDADSU, infosLogicielPaie, asyncProgress, callback, asyncState);
            } // try
            finally
            {
                // Runs as soon as BeginInvoke has returned, not when the queued remote call
                // finishes.
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// The nullable message and the reel flag are forwarded unchanged. The returned string
        /// comes straight from the remote method, with no proxy wrapping.
        /// </summary>
        public String DeclarationDADSUManagerGenererFlux(Guid idDadsu, MessageDADSU? message, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                String returnValue = remoteService.DeclarationDADSUManagerGenererFlux(remotingContext, idDadsu, message, infosLogicielPaie, reel, asyncProgress);
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Mirrors the remote GenererFlux signature, context first, so the method group in the
        /// Async wrapper converts to it.
        /// </summary>
        internal delegate String DeclarationDADSUManagerGenererFluxDelegate(UbiRemotingContext remotingContext, Guid idDadsu, MessageDADSU? message, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress);

        /// <summary>
        /// Same pattern as the recalculation Async wrapper. asyncState may be replaced by
        /// GetContextForAsync before it reaches the callback.
        /// </summary>
        public IAsyncResult DeclarationDADSUManagerGenererFluxAsync(Guid idDadsu, MessageDADSU? message, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext remotingContext = this.GetContextForAsync(ref asyncState);
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                PaieRelay.DeclarationDADSUManagerGenererFluxDelegate asyncDelegate
                    = new DeclarationDADSUManagerGenererFluxDelegate(remoteService.DeclarationDADSUManagerGenererFlux);
                // The argument order must match the delegate's parameters, followed by the
                // callback and the state object.
                return asyncDelegate.BeginInvoke(remotingContext, idDadsu, message, infosLogicielPaie, reel, asyncProgress, callback, asyncState);
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Only objetPaie is converted to a remote key. The date and the list of values already
        /// read are sent as they are, and the returned ValeurDADSU is not wrapped.
        /// </summary>
        public DADSUPaieHelper.ValeurDADSU DeclarationDADSUManagerGetObjetPaieDADSURubrique(IPaieTransactable objetPaie, String numero, UbiDate dateDemandee, List<DADSUPaieHelper.ValeurDADSU> valeursDejaLues)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                // GetRemoteKey turns the local payroll object into the identifier the remote side
                // expects, because the object itself is not sent.
                DADSUPaieHelper.ValeurDADSU returnValue = remoteService.DeclarationDADSUManagerGetObjetPaieDADSURubrique(remotingContext, GetRemoteKey(objetPaie), numero, dateDemandee, valeursDejaLues);
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Takes no arguments. The remote side resolves the result from the context alone.
        /// </summary>
        public IPaieTransactable DeclarationDADSUManagerGetEmetteur()
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                // The remote result is wrapped by GetProxy and then cast. A proxy that does not
                // implement IPaieTransactable would raise InvalidCastException here, inside the
                // try, so the service is still freed.
                IPaieTransactable returnValue = (IPaieTransactable)this.GetProxy(remoteService.DeclarationDADSUManagerGetEmetteur(remotingContext));
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Same shape as GetEmetteur, but the proxy is cast to IEtablissement.
        /// </summary>
        public IEtablissement DeclarationDADSUManagerGetDeposantDeclaration()
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                IEtablissement returnValue = (IEtablissement)this.GetProxy(remoteService.DeclarationDADSUManagerGetDeposantDeclaration(remotingContext));
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        public IEtablissement DeclarationDADSUManagerGetDeclarantResultat()
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                IEtablissement returnValue = (IEtablissement)this.GetProxy(remoteService.DeclarationDADSUManagerGetDeclarantResultat(remotingContext));
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// dadsuBase crosses as a value, while salarieDadsu is converted to a remote key. The
        /// returned list is passed back as received, without proxy wrapping.
        /// </summary>
        public List<ISalariePeriodeActivite> DeclarationDADSUManagerGetPeriodesActivitesSalarieDADSU(DADSUBase dadsuBase, ISalarieDADSU salarieDadsu)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                // This overload forwards no date bounds or establishment filter. The remote side
                // decides what range applies.
                List<ISalariePeriodeActivite> returnValue = remoteService.DeclarationDADSUManagerGetPeriodesActivitesSalarieDADSU(remotingContext, dadsuBase, GetRemoteKey(salarieDadsu));
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// This overload adds date bounds and a list of establishment Guids, forwarded unchanged
        /// after the employee key.
        /// </summary>
        public List<ISalariePeriodeActivite> DeclarationDADSUManagerGetPeriodesActivitesSalarieDADSU(DADSUBase dadsuBase, ISalarieDADSU salarieDadsu, UbiDate dateDebut, UbiDate dateFin, List<Guid> guidEtablissementsInclus)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                List<ISalariePeriodeActivite> returnValue = remoteService.DeclarationDADSUManagerGetPeriodesActivitesSalarieDADSU(remotingContext, dadsuBase, GetRemoteKey(salarieDadsu), dateDebut, dateFin, guidEtablissementsInclus);
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Only dadsu is sent as a remote key. The establishment Guids and the fraction number
        /// cross as plain values.
        /// </summary>
        public List<ISalarie> DeclarationDADSUManagerGetSalariesDADSUFraction(List<Guid> guidEtablissementsInclus, int fraction, IDADSU dadsu)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                // The returned employee list is not passed through GetCollection, unlike the
                // UbiList results further down.
                List<ISalarie> returnValue = remoteService.DeclarationDADSUManagerGetSalariesDADSUFraction(remotingContext, guidEtablissementsInclus, fraction, GetRemoteKey(dadsu));
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Returns a nullable Guid from the remote side. errorContainer is ref, so whatever the
        /// remote call stores in it is visible to the caller afterwards.
        /// </summary>
        public Guid? DeclarationDADSUManagerAnnuleEtRemplaceDADSU(Guid idDADSU, ref UbiErrorContainer errorContainer, InfosLogicielPaie infosLogicielPaie)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                // The ref parameter is passed straight to the remote method, so no local copy
                // needs to be written back.
                Guid? returnValue = remoteService.DeclarationDADSUManagerAnnuleEtRemplaceDADSU(remotingContext, idDADSU, ref errorContainer, infosLogicielPaie);
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Both idDadsu and errorContainer are ref, so the caller's identifier may be replaced by
        /// the remote call. There is no return value.
        /// </summary>
        public void DeclarationDADSUManagerRegenererDADSUV08R10(ref Guid idDadsu, String fileName, ref UbiErrorContainer errorContainer, InfosLogicielPaie infosLogicielPaie)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                // fileName and infosLogicielPaie are forwarded without checks. Validation, if any,
                // happens remotely.
                remoteService.DeclarationDADSUManagerRegenererDADSUV08R10(remotingContext, ref idDadsu, fileName, ref errorContainer, infosLogicielPaie);
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// The end of the contract and the last day worked are separate dates, forwarded in that
        /// order after the start date.
        /// </summary>
        public List<ISalariePeriodeActivite> DeclarationDADSUManagerGetPeriodesActivitesSalarieAED(DADSUBase dadsuBase, ISalarieDADSU salarieDadsu, UbiDate dateDebut, UbiDate dateFinContrat, UbiDate dateDernierJourTravaille)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                List<ISalariePeriodeActivite> returnValue = remoteService.DeclarationDADSUManagerGetPeriodesActivitesSalarieAED(remotingContext, dadsuBase, GetRemoteKey(salarieDadsu), dateDebut, dateFinContrat, dateDernierJourTravaille);
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Same contract as AnnuleEtRemplaceDADSU: a nullable Guid result, with errors reported
        /// through the ref container.
        /// </summary>
        public Guid? DeclarationDADSUManagerAnnuleDADSU(Guid idDADSU, ref UbiErrorContainer errorContainer, InfosLogicielPaie infosLogicielPaie)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                Guid? returnValue = remoteService.DeclarationDADSUManagerAnnuleDADSU(remotingContext, idDADSU, ref errorContainer, infosLogicielPaie);
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Takes a list of declaration identifiers and a client Guid, and reports errors through
        /// the returned container rather than a ref parameter.
        /// </summary>
        public UbiErrorContainer DeclarationDADSUManagerSupprimerDADSUs(List<Guid> idsDADSU, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                UbiErrorContainer returnValue = remoteService.DeclarationDADSUManagerSupprimerDADSUs(remotingContext, idsDADSU, infosLogicielPaie, idClient, asyncProgress);
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        internal delegate UbiErrorContainer DeclarationDADSUManagerSupprimerDADSUsDelegate(UbiRemotingContext remotingContext, List<Guid> idsDADSU, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress);

        /// <summary>
        /// Async form of the deletion. The remote error container is only available once the
        /// asynchronous call has been completed.
        /// </summary>
        public IAsyncResult DeclarationDADSUManagerSupprimerDADSUsAsync(List<Guid> idsDADSU, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            UbiRemotingContext remotingContext = this.GetContextForAsync(ref asyncState);
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                PaieRelay.DeclarationDADSUManagerSupprimerDADSUsDelegate asyncDelegate
                    = new DeclarationDADSUManagerSupprimerDADSUsDelegate(remoteService.DeclarationDADSUManagerSupprimerDADSUs);
                // idClient comes before asyncProgress, matching the delegate declared above.
                // Swapping them would not compile, because their types differ.
                return asyncDelegate.BeginInvoke(remotingContext, idsDADSU, infosLogicielPaie, idClient, asyncProgress, callback, asyncState);
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Same ref contract as RegenererDADSUV08R10: the identifier and the error container may
        /// both be replaced.
        /// </summary>
        public void DeclarationDADSUManagerRegenererDADSUVersionPrecedente(ref Guid idDadsu, String fileName, ref UbiErrorContainer errorContainer, InfosLogicielPaie infosLogicielPaie)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                remoteService.DeclarationDADSUManagerRegenererDADSUVersionPrecedente(remotingContext, ref idDadsu, fileName, ref errorContainer, infosLogicielPaie);
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }
        #endregion
        #region DADSU
        /// <summary>
        /// Both the employee and the existing rubric are converted to remote keys. The value, date,
        /// number and flag cross as plain values, and the result is re-wrapped as a proxy.
        /// </summary>
        public ISalarieDADSURubrique DeclarationDADSUManagerCreationOuArchivageSalarieDADSURubrique(ISalarie salarie, ISalarieDADSURubrique sdr, String val, UbiDate date, String numero, bool useDateFin)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                // GetProxy wraps whatever rubric the remote side returns, and the cast requires it
                // to implement ISalarieDADSURubrique.
                ISalarieDADSURubrique returnValue = (ISalarieDADSURubrique)this.GetProxy(remoteService.DeclarationDADSUManagerCreationOuArchivageSalarieDADSURubrique(remotingContext, GetRemoteKey(salarie), GetRemoteKey(sdr), val, date, numero, useDateFin));
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Returns nothing. Only the establishment is converted to a key, and the variable name,
        /// value and end date are sent as they are.
        /// </summary>
        public void DeclarationDADSUManagerCreationOuArchivageEtablissementDasuRubrique(IEtablissementDADSU etablissementDadsu, String nomVariableDadsu, String valeur, UbiDate dateFin)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                remoteService.DeclarationDADSUManagerCreationOuArchivageEtablissementDasuRubrique(remotingContext, GetRemoteKey(etablissementDadsu), nomVariableDadsu, valeur, dateFin);
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        #endregion
        #region EditionAED
        /// <summary>
        /// Unlike most wrappers, dadsuManager is passed as an object rather than a remote key, and
        /// the returned fiche is not passed through GetProxy.
        /// </summary>
        public IFicheAEDControle EditionManagerGetFicheAED(DADSUPaieManager dadsuManager)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                IFicheAEDControle returnValue = remoteService.EditionManagerGetFicheAED(remotingContext, dadsuManager);
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }
        #endregion

        #region Validations
        /// <summary>
        /// Both flags are forwarded and the remote boolean is returned directly.
        /// </summary>
        public bool ValidationsManagerEditionBulletinValide(bool statutSage, bool statutExpert)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                bool returnValue = remoteService.ValidationsManagerEditionBulletinValide(remotingContext, statutSage, statutExpert);
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Collections returned by the remote side go through GetCollection instead of GetProxy,
        /// and the result is cast to UbiList.
        /// </summary>
        public UbiList<ISaisieValidation> ValidationsManagerLitSaisieValidation()
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                // If GetCollection yields another collection type, the cast throws inside the try,
                // so the service is still freed.
                UbiList<ISaisieValidation> returnValue = (UbiList<ISaisieValidation>)this.GetCollection(remoteService.ValidationsManagerLitSaisieValidation(remotingContext));
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// The list is sent as it is, not converted item by item to remote keys.
        /// </summary>
        public void ValidationsManagerEcritSaisieValidation(UbiList<ISaisieValidation> listeSaisieValidation)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                remoteService.ValidationsManagerEcritSaisieValidation(remotingContext, listeSaisieValidation);
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }
        #endregion

        /// <summary>
        /// The period bounds, establishment Guids, optional single domiciliation and cfonb flag are
        /// forwarded unchanged. Errors come back through the ref container, and the payment is
        /// wrapped as a proxy.
        /// </summary>
        public IPaiement PaiementsManagerGenerePaiement(UbiDate dateDebutPeriode, UbiDate dateFinPeriode, List<Guid> etablissements, Guid? domiciliationUnique, bool cfonb, ref UbiErrorContainer errors)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                IPaiement returnValue = (IPaiement)this.GetProxy(remoteService.PaiementsManagerGenerePaiement(remotingContext, dateDebutPeriode, dateFinPeriode, etablissements, domiciliationUnique, cfonb, ref errors));
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Returns nothing. The payment is identified remotely by its key.
        /// </summary>
        public void PaiementsManagerGenereCFONB(IPaiement paiement)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                remoteService.PaiementsManagerGenereCFONB(remotingContext, GetRemoteKey(paiement));
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// The generated content comes back as a raw byte array, returned without wrapping.
        /// </summary>
        public byte[] PaiementsManagerGenereCFONBEmetteur(IPaiementEmetteur paiementEmetteur)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                byte[] returnValue = remoteService.PaiementsManagerGenereCFONBEmetteur(remotingContext, GetRemoteKey(paiementEmetteur));
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// No arguments and no result. Everything depends on the remote context.
        /// </summary>
        public void PaiementsManagerGenerePaiementPourChangementPeriode()
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                remoteService.PaiementsManagerGenerePaiementPourChangementPeriode(remotingContext);
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Same shape as GenereCFONB: the payment key is sent and nothing is returned.
        /// </summary>
        public void PaiementsManagerGenereSEPA(IPaiement paiement)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                remoteService.PaiementsManagerGenereSEPA(remotingContext, GetRemoteKey(paiement));
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Same shape as the CFONB emitter method: it sends the emitter key and returns the remote
        /// bytes unchanged.
        /// </summary>
        public byte[] PaiementsManagerGenereSEPAEmetteur(IPaiementEmetteur paiementEmetteur)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                byte[] returnValue = remoteService.PaiementsManagerGenereSEPAEmetteur(remotingContext, GetRemoteKey(paiementEmetteur));
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// The period bounds and the enum type are forwarded, and the resulting report is wrapped
        /// as a proxy and cast to IEtatCharges.
        /// </summary>
        public IEtatCharges EtatsDePaieManagerGenereEtatCharges(UbiDate debutPeriode, UbiDate finPeriode, TypeEtatCharges typeEtatCharges)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                IEtatCharges returnValue = (IEtatCharges)this.GetProxy(remoteService.EtatsDePaieManagerGenereEtatCharges(remotingContext, debutPeriode, finPeriode, typeEtatCharges));
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Takes only the period bounds. The result is proxied and cast to ILivreDePaie.
        /// </summary>
        public ILivreDePaie EtatsDePaieManagerGenereLivrePaie(UbiDate debutPeriode, UbiDate finPeriode)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                ILivreDePaie returnValue = (ILivreDePaie)this.GetProxy(remoteService.EtatsDePaieManagerGenereLivrePaie(remotingContext, debutPeriode, finPeriode));
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// No arguments or result, the same shape as
        /// PaiementsManagerGenerePaiementPourChangementPeriode.
        /// </summary>
        public void EtatsDePaieManagerGenereEtatsPourChangementPeriode()
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                remoteService.EtatsDePaieManagerGenereEtatsPourChangementPeriode(remotingContext);
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Follows the same proxy-and-cast pattern as the other report generators.
        /// </summary>
        public IEtatPrepaDADSU EtatsDePaieManagerGenereEtatPrepaDADSU(UbiDate debutPeriode, UbiDate finPeriode)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                IEtatPrepaDADSU returnValue = (IEtatPrepaDADSU)this.GetProxy(remoteService.EtatsDePaieManagerGenereEtatPrepaDADSU(remotingContext, debutPeriode, finPeriode));
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// The enum selecting the report variant is forwarded after the period bounds.
        /// </summary>
        public IEtatFillonTepa EtatsDePaieManagerGenereEtatFillonTepa(UbiDate debutPeriode, UbiDate finPeriode, TypeEtatFillonTepaEnum typeEtatFillonTepa)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                IEtatFillonTepa returnValue = (IEtatFillonTepa)this.GetProxy(remoteService.EtatsDePaieManagerGenereEtatFillonTepa(remotingContext, debutPeriode, finPeriode, typeEtatFillonTepa));
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// The folder path, product identifier and PDF-only flag are sent as strings and a boolean.
        /// Errors come back only through the ref container.
        /// </summary>
        public void RepriseCielManagerMigration(String folderRoot, String iDProduit, bool uniquementPDF, ref UbiErrorContainer errors)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                // No result is returned, so the ref error container is the caller's only outcome
                // besides an exception.
                remoteService.RepriseCielManagerMigration(remotingContext, folderRoot, iDProduit, uniquementPDF, ref errors);
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// The establishment list is sent as objects, not as remote keys, while the optional group
        /// and organisation identifiers stay nullable Guids.
        /// </summary>
        public IDUCS DeclarationDUCSManagerGenereDUCS(Guid? idGroupeOrganisme, Guid? idOrganisme, Guid idEtabDeclarant, List<IEtablissement> listeEtablissementsVLU, bool estTR, bool salairesDeclEDI, bool avecRegroupement, UbiDate dateDebutPeriode, UbiDate dateFinPeriode, UbiDate datePaiement, bool modeTest, ref UbiErrorContainer errors)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                // The argument order must match the remote signature exactly. Several adjacent
                // booleans and dates would compile if swapped, so a reordering would not be
                // caught.
                IDUCS returnValue = (IDUCS)this.GetProxy(remoteService.DeclarationDUCSManagerGenereDUCS(remotingContext, idGroupeOrganisme, idOrganisme, idEtabDeclarant, listeEtablissementsVLU, estTR, salairesDeclEDI, avecRegroupement, dateDebutPeriode, dateFinPeriode, datePaiement, modeTest, ref errors));
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Returns a UbiList built by GetCollection. Errors from all generated DUCS come back
        /// through the single ref container.
        /// </summary>
        public UbiList<IDUCS> DeclarationDUCSManagerGenereDUCSs(bool estTR, UbiDate dateDebut, UbiDate dateFin, ListeOrganismesEtEtablissements listeOrganismesEtEtablissements, bool modeTest, bool salairesDeclEDI, ListeEtablissementsRegularisationsTR ListeRegularisationsTR, ref UbiErrorContainer errorContainer)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                // modeTest comes before salairesDeclEDI here, while the remote call in GenereDUCS
                // orders the flags differently, so each call must follow its own remote signature.
                UbiList<IDUCS> returnValue = (UbiList<IDUCS>)this.GetCollection(remoteService.DeclarationDUCSManagerGenereDUCSs(remotingContext, estTR, dateDebut, dateFin, listeOrganismesEtEtablissements, modeTest, salairesDeclEDI, ListeRegularisationsTR, ref errorContainer));
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }

        /// <summary>
        /// Returns the generated EDI content as bytes. modeFichier is forwarded alongside the other
        /// flags, and errors come back through the ref container.
        /// </summary>
        public byte[] DeclarationDUCSManagerGenereDUCSsEdi(UbiDate dateDebut, UbiDate dateFin, bool estTR, ListeOrganismesEtEtablissements listeOrganismesEtEtablissements, bool modeTest, bool modeFichier, bool salairesDeclEDI, ListeEtablissementsRegularisationsTR listeRegularisationsTR, ref UbiErrorContainer errorContainer)
        {
            UbiRemotingContext remotingContext = this.GetContext();
            IPaieRemoteService remoteService = this.AllocService();
            try
            {
                // estTR sits after the dates in this remote call but first in GenereDUCSs. Both
                // follow their own remote signatures.
                byte[] returnValue = remoteService.DeclarationDUCSManagerGenereDUCSsEdi(remotingContext, dateDebut, dateFin, estTR, listeOrganismesEtEtablissements, modeTest, modeFichier, salairesDeclEDI, listeRegularisationsTR, ref errorContainer);
                return returnValue;
            } // try
            finally
            {
                this.FreeService(remoteService);
            } // finally
        }


    }

}
