/*
 * Relays payroll and declaration requests from client-side model objects to a remote payroll
 * service. Every public method follows the same pattern. It takes a remoting context from
 * GetContext and obtains an IPaieRemoteService from AllocService. It then forwards the call,
 * sending each model object as its RemoteKey rather than the object itself, and hands the service
 * back to FreeService in a finally block. Results come back unchanged, except where they first
 * pass through GetProxy or GetCollection and are cast to a client interface. None of the methods
 * read or write fields of their own, so each call stands alone and no call order between them is
 * required.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Remoting;
using Valdera.Proxy.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.Salaries;
using Valdera.Security.Model;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationMSA;
using Valdera.Kernel.Collections;

namespace AlteTra.Velnefen.Main
{
    public partial class PaieRelay : SbfRelay
    {
        /// <summary>
        /// Demande au serveur de remoting la valeur calculée pour un calcul donnée. 
        /// </summary>
        /// <param name="calculDonneeInstance">Instanciation de la classe concernée au niveau client</param>
        /// <param name="salarie">Instanciation du paramètre <see cref="AlteTra.Model.Salaries.Salarie"/> au niveau client</param>
        /// <param name="salariePoste">Instanciation du paramètre <see cref="AlteTra.Model.Salaries.SalariePoste"/> au niveau client</param>
        /// <param name="dateDebut">Paramètre d'entrée <see cref="Ubiquis.Kernel.DateTime.UbiDate"/></param>
        /// <param name="dateFin">Paramètre d'entrée <see cref="Ubiquis.Kernel.DateTime.UbiDate"/></param>
        /// <param name="codesNatureUnite">Paramètre d'entrée <see cref="string"/></param>
        /// <param name="codeNatureParent">Paramètre d'entrée <see cref="string"/></param>
        /// <param name="idContrat">Paramètre d'entrée <see cref="string"/></param>
        /// <param name="codeRubriquePaie">Paramètre d'entrée <see cref="string"/></param>
        /// <param name="bulletinsCouvrentPeriode">Paramètre d'entrée <see cref="bool"/></param>
        /// <param name="bulletinsRubriques">Paramètre d'entrée <see cref="AlteTra.Model.Facade.DeclarationsHelper.ListeBulletinsRubriques"/></param>
        /// <param name="bulletinsVariables">Paramètre d'entrée <see cref="AlteTra.Model.Facade.DeclarationsHelper.ListeBulletinsVariables"/></param>
        /// <param name="filtres">Paramètre d'entrée <see cref="string"/> pour fitlrer les rubriques et variables en fontion</param>
        /// <param name="periodeRegularisation">Paramètre d'entrée <see cref="Ubiquis.Kernel.DateTime.UbiDate"/> pour filtrer les rubriques et variables pour les régul</param>
        /// <returns>La valeur correspondant au calcul souhaité <see cref="decimal"/> </returns>
        public decimal CalculDonneeCalculeValeur(ICalculDonnee calculDonneeInstance, ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut,
            UbiDate dateFin, string codesNatureUnite, string codeNatureParent, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode,
            DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, string filtres, UbiDate periodeRegularisation)
        {
            // The context and the service are both obtained before the try. If GetContext or
            // AllocService throws, FreeService is never reached. From the try onward, every exit,
            // normal or exceptional, passes through the finally.
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                // Model objects cross the remoting boundary only as keys. The calculation instance
                // is read through its own RemoteKey, while the employee and the post go through
                // SbfRelay.GetRemoteKey. Because calculDonneeInstance.RemoteKey is evaluated
                // inside the try, a null instance throws here and the service is still freed. The
                // dates, codes, filters and bulletin lists are forwarded unchanged, in the
                // positional order of the remote signature.
                return service.CalculDonneeCalculeValeur(remotingContext, calculDonneeInstance.RemoteKey, SbfRelay.GetRemoteKey(salarie), SbfRelay.GetRemoteKey(salariePoste)
                    , dateDebut, dateFin, codesNatureUnite, codeNatureParent, idContrat, codeRubriquePaie, bulletinsCouvrentPeriode
                    , bulletinsRubriques, bulletinsVariables, filtres, periodeRegularisation);
            }
            finally
            {
                // Releasing in finally hands the service back whether the remote call returns a
                // value or throws. Without it, every failing call would skip FreeService entirely.
                FreeService(service);
            }
        }
        /// <summary>
        /// This is the first of four overloads that fetch the rubric elements of a calculation for
        /// one post and period. They differ only by the trailing arguments they add: the coverage
        /// flag, then a rubric code, then filters. Each forwards exactly its own arguments to the
        /// matching remote overload. Only the post key is sent, not an employee key.
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCalculesRubriques(ICalculDonnee calculDonneeInstance, ISalariePoste salariePoste, 
            Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, string codesNatureUnite, string idContrat)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.CalculDonneeGetListeElementsCalculesRubriques(remotingContext, calculDonneeInstance.RemoteKey, SbfRelay.GetRemoteKey(salariePoste),dateDebut, dateFin, codesNatureUnite, idContrat);
            }
            finally
            {
                FreeService(service);
            }
        }
        /// <summary>
        /// This overload adds bulletinsCouvrentPeriode after idContrat. The compiler picks it when
        /// a bool follows the contract id, e.g. (calc, poste, d1, d2, codes, id, true).
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCalculesRubriques(ICalculDonnee calculDonneeInstance,
            AlteTra.Model.Salaries.ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, 
            bool bulletinsCouvrentPeriode)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.CalculDonneeGetListeElementsCalculesRubriques(remotingContext, calculDonneeInstance.RemoteKey, SbfRelay.GetRemoteKey(salariePoste), 
                    dateDebut, dateFin, codesNatureUnite, idContrat, bulletinsCouvrentPeriode);
            }
            finally
            {
                FreeService(service);
            }
        }
        /// <summary>
        /// This overload inserts codeRubriquePaie before the flag. A call shaped like (calc, poste,
        /// d1, d2, codes, id, "X", true) resolves here rather than to the seven-argument form
        /// above.
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCalculesRubriques(ICalculDonnee calculDonneeInstance,
            AlteTra.Model.Salaries.ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, 
            string codeRubriquePaie, bool bulletinsCouvrentPeriode)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.CalculDonneeGetListeElementsCalculesRubriques(remotingContext, calculDonneeInstance.RemoteKey, SbfRelay.GetRemoteKey(salariePoste), 
                    dateDebut, dateFin, codesNatureUnite, idContrat, codeRubriquePaie, bulletinsCouvrentPeriode);
            }
            finally
            {
                FreeService(service);
            }
        }
        /// <summary>
        /// This is the widest rubric overload; its filter string is forwarded last, after the
        /// coverage flag.
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCalculesRubriques(ICalculDonnee calculDonneeInstance,
            AlteTra.Model.Salaries.ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, 
            string codeRubriquePaie, bool bulletinsCouvrentPeriode, string filtres)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.CalculDonneeGetListeElementsCalculesRubriques(remotingContext, calculDonneeInstance.RemoteKey, SbfRelay.GetRemoteKey(salariePoste), 
                    dateDebut, dateFin, codesNatureUnite, idContrat, codeRubriquePaie, bulletinsCouvrentPeriode, filtres);
            }
            finally
            {
                FreeService(service);
            }
        }
        /// <summary>
        /// This is the variable counterpart of the rubric lookups. It sends the same calculation
        /// key, post key, period and unit-nature codes, but no contract id or rubric code.
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCalculesVariables(ICalculDonnee calculDonneeInstance,
            AlteTra.Model.Salaries.ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.CalculDonneeGetListeElementsCalculesVariables(remotingContext, calculDonneeInstance.RemoteKey, SbfRelay.GetRemoteKey(salariePoste), dateDebut, dateFin, codesNatureUnite);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// This is the same variable lookup with the coverage flag appended; the flag is forwarded
        /// right after codesNatureUnite.
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCalculesVariables(ICalculDonnee calculDonneeInstance,
            AlteTra.Model.Salaries.ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, bool bulletinsCouvrentPeriode)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.CalculDonneeGetListeElementsCalculesVariables(remotingContext, calculDonneeInstance.RemoteKey, SbfRelay.GetRemoteKey(salariePoste), dateDebut, dateFin, codesNatureUnite, bulletinsCouvrentPeriode);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Two keys are sent, the calculation's and the regularisation's. No dates or codes
        /// accompany them, so the lookup depends on those two objects alone.
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsRubriquesRegularisation(ICalculDonnee calculDonneeInstance, ICalculDonneeRegularisation calculDonneeRegularisation)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.CalculDonneeGetListeElementsRubriquesRegularisation(remotingContext, calculDonneeInstance.RemoteKey, SbfRelay.GetRemoteKey(calculDonneeRegularisation));
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// This mirrors the rubric regularisation lookup above, sending the same pair of keys to
        /// the variable lookup instead.
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsVariablesRegularisation(ICalculDonnee calculDonneeInstance, ICalculDonneeRegularisation calculDonneeRegularisation)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.CalculDonneeGetListeElementsVariablesRegularisation(remotingContext, calculDonneeInstance.RemoteKey, SbfRelay.GetRemoteKey(calculDonneeRegularisation));
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Hands a string-keyed dictionary of cached elements to the remote calculation and returns
        /// nothing. The dictionary goes through untouched, and the only outcome the caller can
        /// observe here is whether the call throws.
        /// </summary>
        public void CalculDonneeSetListeElementsCalculDonneeRubrique(ICalculDonnee calculDonneeInstance, IDictionary<string, Object> cacheElementsCalculDonneeRubrique)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                service.CalculDonneeSetListeElementsCalculDonneeRubrique(remotingContext, calculDonneeInstance.RemoteKey, cacheElementsCalculDonneeRubrique);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// From here on, the regularisation object itself is the instance. Only its own RemoteKey
        /// is sent, unlike the CalculDonnee variants that also pass a calculation key.
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeRegularisationGetListeElementsVariablesRegularisation(ICalculDonneeRegularisation calculDonneeRegularisationInstance)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.CalculDonneeRegularisationGetListeElementsVariablesRegularisation(remotingContext, calculDonneeRegularisationInstance.RemoteKey);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// This is the rubric counterpart of the previous method, keyed by the same single
        /// regularisation key.
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeRegularisationGetListeElementsRubriquesRegularisation(ICalculDonneeRegularisation calculDonneeRegularisationInstance)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.CalculDonneeRegularisationGetListeElementsRubriquesRegularisation(remotingContext, calculDonneeRegularisationInstance.RemoteKey);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// This is a third single-key lookup on a regularisation. It calls a remote method separate
        /// from the rubric-only and variable-only lookups above.
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeRegularisationGetListeElementsRegularisation(ICalculDonneeRegularisation calculDonneeRegularisationInstance)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.CalculDonneeRegularisationGetListeElementsRegularisation(remotingContext, calculDonneeRegularisationInstance.RemoteKey);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// Sets a new status on a DSN ancestor. avecEnvoiFlux is forwarded right after the status;
        /// what it triggers is decided by the remote method.
        /// </summary>
        public void DSNAncetreFlagueStatut(IDSNAncetre dSNAncetreInstance, AlteTra.Model.DeclarationDSN.StatutDSN nouveauStatut, bool avecEnvoiFlux)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                service.DSNAncetreFlagueStatut(remotingContext, dSNAncetreInstance.RemoteKey, nouveauStatut, avecEnvoiFlux);
            }
            finally
            {
                FreeService(service);
            }
        }
        /// <summary>
        /// errorContainer is passed by ref straight through to the service call. Any assignment
        /// that call makes to it therefore reaches the caller's variable. reel is forwarded last.
        /// </summary>
        public void DSNAncetreEnvoiEDI(IDSNAncetre dSNAncetreInstance, string flux, ref UbiErrorContainer errorContainer, bool reel)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                service.DSNAncetreEnvoiEDI(remotingContext, dSNAncetreInstance.RemoteKey, flux, ref errorContainer, reel);
            }
            finally
            {
                FreeService(service);
            }
        }
        /// <summary>
        /// Records a send identifier against a DSN ancestor; the string is forwarded unchanged.
        /// </summary>
        public void DSNAncetreAjouteIdEnvoi(IDSNAncetre dSNAncetreInstance, string idEnvoi)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                service.DSNAncetreAjouteIdEnvoi(remotingContext, dSNAncetreInstance.RemoteKey, idEnvoi);
            }
            finally
            {
                FreeService(service);
            }
        }
        /// <summary>
        /// Arguments are forwarded in declaration order: the origin flag, two timestamps, then
        /// three integer counts. Since NbAlerte, NbAvertissement and ErreurNonBloquante are all
        /// int, swapping them at a call site would compile without complaint.
        /// </summary>
        public void DSNAncetreAjouteAlerteAvertissement(IDSNAncetre dSNAncetreInstance, bool Origine, UbiTimestamp DateAlerte, UbiTimestamp DateAvertissement, int NbAlerte, int NbAvertissement, int ErreurNonBloquante)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                service.DSNAncetreAjouteAlerteAvertissement(remotingContext, dSNAncetreInstance.RemoteKey, Origine, DateAlerte, DateAvertissement, NbAlerte, NbAvertissement, ErreurNonBloquante);
            }
            finally
            {
                FreeService(service);
            }
        }
        /// <summary>
        /// Five overloads of the DSN value calculation follow. All of them send the calculation key
        /// plus the employee and post keys. They differ in which optional arguments sit between
        /// idContrat and the bulletin lists. This first one has no coverage flag, no rubric code
        /// and no filters, but it does carry the ParametresLignesCalcul object last.
        /// </summary>
        public decimal CalculDSNCalculeValeur(ICalculDSN calculDSNInstance, ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut,
            UbiDate dateFin, string codesNatureUnite, string idContrat, DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
            DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, UbiDate periodeRegularisation, DeclarationsHelper.ParametresLignesCalcul parametres)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.CalculDSNCalculeValeur(remotingContext, calculDSNInstance.RemoteKey, SbfRelay.GetRemoteKey(salarie), SbfRelay.GetRemoteKey(salariePoste)
                    , dateDebut, dateFin, codesNatureUnite, idContrat, bulletinsRubriques, bulletinsVariables, periodeRegularisation, parametres);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// This overload adds bulletinsCouvrentPeriode just before the bulletin lists. Passing a
        /// bool in eighth position selects it.
        /// </summary>
        public decimal CalculDSNCalculeValeur(ICalculDSN calculDSNInstance, ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut,
            UbiDate dateFin, string codesNatureUnite, string idContrat, bool bulletinsCouvrentPeriode, DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
            DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, UbiDate periodeRegularisation, DeclarationsHelper.ParametresLignesCalcul parametres)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.CalculDSNCalculeValeur(remotingContext, calculDSNInstance.RemoteKey, SbfRelay.GetRemoteKey(salarie), SbfRelay.GetRemoteKey(salariePoste)
                    , dateDebut, dateFin, codesNatureUnite, idContrat, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables, periodeRegularisation, parametres);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// This overload adds codeRubriquePaie ahead of the flag. A string in eighth position
        /// followed by a bool lands here instead of the previous overload.
        /// </summary>
        public decimal CalculDSNCalculeValeur(ICalculDSN calculDSNInstance, ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut,
            UbiDate dateFin, string codesNatureUnite, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode,
            DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, DeclarationsHelper.ListeBulletinsVariables bulletinsVariables,
            UbiDate periodeRegularisation, DeclarationsHelper.ParametresLignesCalcul parametres)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.CalculDSNCalculeValeur(remotingContext, calculDSNInstance.RemoteKey, SbfRelay.GetRemoteKey(salarie), SbfRelay.GetRemoteKey(salariePoste)
                    , dateDebut, dateFin, codesNatureUnite, idContrat, codeRubriquePaie, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables, periodeRegularisation, parametres);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// This overload also takes codeNatureParent, filtres, and garderValeurZero by ref. The ref
        /// is handed straight to the service call, so the caller sees, alongside the returned
        /// decimal, any value the service assigns to it.
        /// </summary>
        public decimal CalculDSNCalculeValeur(ICalculDSN calculDSNInstance, ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut,
            UbiDate dateFin, string codesNatureUnite, string codeNatureParent, string idContrat, bool bulletinsCouvrentPeriode,
            DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, string filtres,
            UbiDate periodeRegularisation, ref bool garderValeurZero, DeclarationsHelper.ParametresLignesCalcul parametres)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.CalculDSNCalculeValeur(remotingContext, calculDSNInstance.RemoteKey, SbfRelay.GetRemoteKey(salarie), SbfRelay.GetRemoteKey(salariePoste),
                    dateDebut, dateFin, codesNatureUnite, codeNatureParent, idContrat, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables,
                    filtres, periodeRegularisation, ref garderValeurZero, parametres);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// This is the broadest variant. It carries both codeNatureParent and codeRubriquePaie plus
        /// the by-ref garderValeurZero, in the same positional order as the remote signature.
        /// </summary>
        public decimal CalculDSNCalculeValeur(ICalculDSN calculDSNInstance, ISalarie salarie, ISalariePoste salariePoste, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string codeNatureParent, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode, DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, string filtres, UbiDate periodeRegularisation, ref bool garderValeurZero, DeclarationsHelper.ParametresLignesCalcul parametres)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.CalculDSNCalculeValeur(remotingContext, calculDSNInstance.RemoteKey, SbfRelay.GetRemoteKey(salarie), SbfRelay.GetRemoteKey(salariePoste),
                    dateDebut, dateFin, codesNatureUnite, codeNatureParent, idContrat, codeRubriquePaie, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables,
                    filtres, periodeRegularisation, ref garderValeurZero, parametres);
            }
            finally
            {
                FreeService(service);
            }
        }
        /// <summary>
        /// The service result is not returned directly. It is passed through GetProxy, and the
        /// outcome is cast to IAutreBanqueIndemniteMaladie. The cast runs inside the try, so if it
        /// throws InvalidCastException the service is still freed.
        /// </summary>
        public IAutreBanqueIndemniteMaladie ParametrageDSNIdentiteBancaireGetAutreBanque(IParametrageDSNIdentiteBancaire parametrageDSNIdentiteBancaireInstance)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return (IAutreBanqueIndemniteMaladie)GetProxy(service.ParametrageDSNIdentiteBancaireGetAutreBanque(remotingContext, parametrageDSNIdentiteBancaireInstance.RemoteKey));
            }
            finally
            {
                FreeService(service);
            }
        }
        /// <summary>
        /// A collection result is handled the same way. The remote value passes through
        /// GetCollection and is cast to UbiList&lt;IAutreContactDeclareCRM&gt;. If the cast fails,
        /// the exception still passes through the finally, which frees the service.
        /// </summary>
        public UbiList<IAutreContactDeclareCRM> ParametrageDSNContactDeclareGetListeAutreContactDeclareCRM(IParametrageDSNContactDeclare parametrageDSNContactDeclareInstance)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return (UbiList<IAutreContactDeclareCRM>)GetCollection(service.ParametrageDSNContactDeclareGetListeAutreContactDeclareCRM(remotingContext, parametrageDSNContactDeclareInstance.RemoteKey));
            }
            finally
            {
                FreeService(service);
            }
        }
        /// <summary>
        /// Returns the service's boolean answer for the control report as is, with no local check.
        /// </summary>
        public bool RapportControleDsnEstToujoursValide(IRapportControleDsn rapportControleDsnInstance)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.RapportControleDsnEstToujoursValide(remotingContext, rapportControleDsnInstance.RemoteKey);
            }
            finally
            {
                FreeService(service);
            }
        } 
        /// <summary>
        /// Returns the string from the service unchanged; nothing here parses or validates it as a
        /// month.
        /// </summary>
        public string CotisationEtablissementMoisPaiement(ICotisationEtablissement cotisationEtablissementInstance)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.CotisationEtablissementMoisPaiement(remotingContext, cotisationEtablissementInstance.RemoteKey);
            }
            finally
            {
                FreeService(service);
            }
        }
        /// <summary>
        /// Unlike the bank lookup above, this one sends an explicit Guid along with the instance
        /// key. It casts the GetProxy result to IAutreBanqueDSN rather than
        /// IAutreBanqueIndemniteMaladie.
        /// </summary>
        public IAutreBanqueDSN ParametrageDSNIdentiteBancaireSpecifiqueGetAutreBanque(IParametrageDSNIdentiteBancaireSpecifique parametrageDSNIdentiteBancaireSpecifiqueInstance, Guid idParametrageDSNIdentiteBancaireSpecifique)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return (IAutreBanqueDSN)GetProxy(service.ParametrageDSNIdentiteBancaireSpecifiqueGetAutreBanque(remotingContext, parametrageDSNIdentiteBancaireSpecifiqueInstance.RemoteKey, idParametrageDSNIdentiteBancaireSpecifique));
            }
            finally
            {
                FreeService(service);
            }
        }
        /// <summary>
        /// This is the MSA counterpart of DSNAncetreFlagueStatut, with the status type taken from
        /// the MSA model and the same send flag forwarded after it.
        /// </summary>
        public void MSAFlagueStatut(IMSA mSAInstance, AlteTra.Model.DeclarationMSA.StatutMSA nouveauStatut, bool avecEnvoiFlux)
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                service.MSAFlagueStatut(remotingContext, mSAInstance.RemoteKey, nouveauStatut, avecEnvoiFlux);
            }
            finally
            {
                FreeService(service);
            }
        }

        /// <summary>
        /// This is the only method here with no model instance. The remoting context is the sole
        /// argument, and the list of dates is returned exactly as the service call gives it.
        /// </summary>
        public List<UbiDate> DossierManagerListePeriodesAnnee()
        {
            UbiRemotingContext remotingContext = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                return service.DossierManagerListePeriodesAnnee(remotingContext);
            }
            finally
            {
                FreeService(service);
            }
        }
    }
}
