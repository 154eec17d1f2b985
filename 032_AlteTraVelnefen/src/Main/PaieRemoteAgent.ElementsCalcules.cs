/*
 * Exposes remote entry points that turn UbiRemoteKey values into live payroll and DSN objects and
 * forward each request to them. Every method opens a RemoteCall tagged ExecutionService for the
 * duration of the work. Inside it, the method resolves each key through ResolveRemoteKey, casts
 * the result to the interface it needs, and passes the remaining arguments straight through.
 * Results come back as received. On any exception the failure is stored on the call, and whatever
 * RemotingException builds from the context and that exception is thrown instead. Overloads with
 * the same name differ only by the extra arguments they forward to the matching interface
 * overload.
 */
using System;
using System.Collections.Generic;

using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Core;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using Valdera.Security.Model;

using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Salaries;

namespace AlteTra.Velnefen.Main
{
    public sealed partial class PaieRemoteAgent : SbfRemoteAgent, IPaieRemoteService
    {
        #region Service Méthodes (ICalculDonnee)

        /// <summary>
        /// Méthode: GetListeElementsCalculesRubriques
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCalculesRubriques(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, bool bulletinsCouvrentPeriode)
        {
            // The using block disposes the RemoteCall whether the body returns or throws. Every
            // method below wraps its work in this same shape, so a change to the pattern must be
            // made in each of them.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                // The try covers both key resolution and the forwarded call, so a key that cannot
                // be resolved and a failure inside the payroll object reach the same catch.
                try
                {
                    // The cast is unchecked. A key that resolves to an object of another type
                    // throws InvalidCastException here, which the catch wraps. A null result
                    // passes the cast and then throws NullReferenceException on the call below.
                    ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);
                    // This key is resolved after the calculation instance, so if the first
                    // resolution throws, this one is never attempted.
                    ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);
                    // The six arguments after the two keys are forwarded in the same order the
                    // interface overload takes them, and the returned list is passed back without
                    // inspection.
                    return calculDonneeInstance.GetListeElementsCalculesRubriques(salariePoste, dateDebut, dateFin, codesNatureUnite, idContrat, bulletinsCouvrentPeriode);
                }
                catch (Exception exception)
                {
                    // The exception is assigned before the throw, so the call object already
                    // carries the failure when the using block disposes it on the way out.
                    call.Exception = exception;
                    // The remote caller receives the exception built by RemotingException from the
                    // context and the caught exception. Disposal of the call happens after this
                    // line, as control leaves the using block.
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Méthode: GetListeElementsCalculesRubriques
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCalculesRubriques(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode)
        {
            // Same wrapper as the previous overload, with codeRubriquePaie inserted between
            // idContrat and bulletinsCouvrentPeriode to match the interface overload it reaches.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                try
                {
                    ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);
                    ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);
                    // codesNatureUnite, idContrat and codeRubriquePaie are all strings, so
                    // swapping their positions would still compile. Keep them in the order the
                    // interface declares.
                    return calculDonneeInstance.GetListeElementsCalculesRubriques(salariePoste, dateDebut, dateFin, codesNatureUnite, idContrat, codeRubriquePaie, bulletinsCouvrentPeriode);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Méthode: GetListeElementsCalculesRubriques
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCalculesRubriques(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode, string filtres)
        {
            // Third rubrique overload, which adds a filtres string after bulletinsCouvrentPeriode.
            // Apart from that it shares the resolution, forwarding and error path of the two
            // above.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                try
                {
                    ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);
                    ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);
                    // filtres goes last, after the bool. With four string parameters in this call,
                    // only their position decides which value the implementation sees as which.
                    return calculDonneeInstance.GetListeElementsCalculesRubriques(salariePoste, dateDebut, dateFin, codesNatureUnite, idContrat, codeRubriquePaie, bulletinsCouvrentPeriode, filtres);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Méthode: GetListeElementsCalculesVariables
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCalculesVariables(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite)
        {
            // Variables counterpart of the rubrique lists. It takes no idContrat and no rubrique
            // code, only the post, the date range and codesNatureUnite.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                try
                {
                    ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);
                    ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);
                    // The four arguments are forwarded unchanged. This overload leaves
                    // bulletinsCouvrentPeriode to whatever the interface overload without it does.
                    return calculDonneeInstance.GetListeElementsCalculesVariables(salariePoste, dateDebut, dateFin, codesNatureUnite);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Méthode: GetListeElementsCalculesVariables
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCalculesVariables(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, bool bulletinsCouvrentPeriode)
        {
            // Same as the previous variables wrapper, with bulletinsCouvrentPeriode added as the
            // last argument.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                try
                {
                    ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);
                    ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);
                    // The bool is forwarded last, after codesNatureUnite, matching the
                    // five-argument interface overload.
                    return calculDonneeInstance.GetListeElementsCalculesVariables(salariePoste, dateDebut, dateFin, codesNatureUnite, bulletinsCouvrentPeriode);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Méthode: GetListeElementsRubriquesRegularisation
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsRubriquesRegularisation(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey calculDonneeRegularisationKey)
        {
            // Takes two keys: the calculation instance and the regularisation object that is
            // passed to it as the source of the rubrique elements.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                try
                {
                    ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);
                    // The second key must resolve to an ICalculDonneeRegularisation. A wrong type
                    // fails this cast before the calculation instance is called.
                    ICalculDonneeRegularisation calculDonneeRegularisation = (ICalculDonneeRegularisation)ResolveRemoteKey(calculDonneeRegularisationKey);
                    // The resolved regularisation object is handed over as an argument. This
                    // differs from the methods further down, which call the regularisation object
                    // directly.
                    return calculDonneeInstance.GetListeElementsRubriquesRegularisation(calculDonneeRegularisation);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Méthode: GetListeElementsVariablesRegularisation
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsVariablesRegularisation(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey calculDonneeRegularisationKey)
        {
            // Variables counterpart of the regularisation rubrique wrapper above, with the same
            // two keys resolved in the same order.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                try
                {
                    ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);
                    ICalculDonneeRegularisation calculDonneeRegularisation = (ICalculDonneeRegularisation)ResolveRemoteKey(calculDonneeRegularisationKey);
                    // The result list comes from the calculation instance, given the
                    // regularisation object, and is returned as received.
                    return calculDonneeInstance.GetListeElementsVariablesRegularisation(calculDonneeRegularisation);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Méthode: SetListeElementsCalculDonneeRubrique
        /// </summary>
        public void CalculDonneeSetListeElementsCalculDonneeRubrique(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, IDictionary<string, object> cacheElementsCalculDonneeRubrique)
        {
            // Returns nothing. A caller can tell success only by the absence of an exception,
            // since failures reach it through the same catch as the other methods.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                try
                {
                    ICalculDonnee calculDonneeInstance = (ICalculDonnee)ResolveRemoteKey(calculDonneeInstanceKey);
                    // The dictionary reference is passed through as received. The agent neither
                    // checks it for null nor copies its entries before the call.
                    calculDonneeInstance.SetListeElementsCalculDonneeRubrique(cacheElementsCalculDonneeRubrique);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        #endregion Service Méthodes

        #region Service Méthodes (ICalculDonneeRegularisation)

        /// <summary>
        /// Méthode: GetListeElementsVariablesRegularisation
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeRegularisationGetListeElementsVariablesRegularisation(UbiRemotingContext context, UbiRemoteKey calculDonneeRegularisationInstanceKey)
        {
            // Regularisation methods resolve a single key and call a parameterless method on it,
            // so the resolved object alone determines the result.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                try
                {
                    ICalculDonneeRegularisation calculDonneeRegularisationInstance = (ICalculDonneeRegularisation)ResolveRemoteKey(calculDonneeRegularisationInstanceKey);
                    // No dates or filters are supplied here. Everything the list depends on must
                    // already be held by the regularisation instance.
                    return calculDonneeRegularisationInstance.GetListeElementsVariablesRegularisation();
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Méthode: GetListeElementsRubriquesRegularisation
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeRegularisationGetListeElementsRubriquesRegularisation(UbiRemotingContext context, UbiRemoteKey calculDonneeRegularisationInstanceKey)
        {
            // Rubrique counterpart of the variables wrapper just above, with the same single-key
            // resolution and error handling.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                try
                {
                    ICalculDonneeRegularisation calculDonneeRegularisationInstance = (ICalculDonneeRegularisation)ResolveRemoteKey(calculDonneeRegularisationInstanceKey);
                    // The result is returned unchanged from the regularisation instance.
                    return calculDonneeRegularisationInstance.GetListeElementsRubriquesRegularisation();
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Méthode: GetListeElementsRegularisation
        /// </summary>
        public DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeRegularisationGetListeElementsRegularisation(UbiRemotingContext context, UbiRemoteKey calculDonneeRegularisationInstanceKey)
        {
            // Returns the general regularisation element list, as opposed to the variables-only
            // and rubriques-only lists of the two methods above.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                try
                {
                    ICalculDonneeRegularisation calculDonneeRegularisationInstance = (ICalculDonneeRegularisation)ResolveRemoteKey(calculDonneeRegularisationInstanceKey);
                    // Like its neighbours, this only resolves the key and forwards the call. Any
                    // selection of elements happens in the resolved object.
                    return calculDonneeRegularisationInstance.GetListeElementsRegularisation();
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        #endregion Service Méthodes

        #region (IDSNAncetre)

        /// <summary>
        /// Méthode: FlagueStatut
        /// </summary>
        public void DSNAncetreFlagueStatut(UbiRemotingContext context, UbiRemoteKey dSNAncetreInstanceKey, StatutDSN nouveauStatut, bool avecEnvoiFlux)
        {
            // DSN methods resolve one key to an IDSNAncetre and call a void method on it. Callers
            // learn of failure only through the wrapped exception.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                try
                {
                    IDSNAncetre dSNAncetreInstance = (IDSNAncetre)ResolveRemoteKey(dSNAncetreInstanceKey);
                    // nouveauStatut and avecEnvoiFlux are forwarded unchanged. Whether a flux is
                    // actually sent is decided by the implementation from the bool.
                    dSNAncetreInstance.FlagueStatut(nouveauStatut, avecEnvoiFlux);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Méthode: EnvoiEDI
        /// </summary>
        public void DSNAncetreEnvoiEDI(UbiRemotingContext context, UbiRemoteKey dSNAncetreInstanceKey, string flux, ref UbiErrorContainer errorContainer, bool reel)
        {
            // errorContainer is a ref parameter, so the method can hand back an error container as
            // well as throw.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                try
                {
                    IDSNAncetre dSNAncetreInstance = (IDSNAncetre)ResolveRemoteKey(dSNAncetreInstanceKey);
                    // Passing errorContainer by ref straight through lets the implementation fill
                    // or replace the caller's container. Writes made before an exception stay on
                    // the caller's variable even when the catch then throws.
                    dSNAncetreInstance.EnvoiEDI(flux, ref errorContainer, reel);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Méthode: AjouteIdEnvoi
        /// </summary>
        public void DSNAncetreAjouteIdEnvoi(UbiRemotingContext context, UbiRemoteKey dSNAncetreInstanceKey, string idEnvoi)
        {
            // Forwards a single send identifier to the resolved DSN object and returns nothing.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                try
                {
                    IDSNAncetre dSNAncetreInstance = (IDSNAncetre)ResolveRemoteKey(dSNAncetreInstanceKey);
                    // The idEnvoi string is passed as received, with no empty or null check in the
                    // agent.
                    dSNAncetreInstance.AjouteIdEnvoi(idEnvoi);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Méthode: AjouteAlerteAvertissement
        /// </summary>
        public void DSNAncetreAjouteAlerteAvertissement(UbiRemotingContext context, UbiRemoteKey dSNAncetreInstanceKey, bool Origine, UbiTimestamp DateAlerte, UbiTimestamp DateAvertissement, int NbAlerte, int NbAvertissement, int ErreurNonBloquante)
        {
            // The parameter names here start with capitals, unlike the rest of the file. They are
            // forwarded positionally, so only their order matters to the call.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                try
                {
                    IDSNAncetre dSNAncetreInstance = (IDSNAncetre)ResolveRemoteKey(dSNAncetreInstanceKey);
                    // The two timestamps and three counts are passed in declaration order.
                    // Swapping NbAlerte, NbAvertissement and ErreurNonBloquante would compile
                    // silently, since all three are int.
                    dSNAncetreInstance.AjouteAlerteAvertissement(Origine, DateAlerte, DateAvertissement, NbAlerte, NbAvertissement, ErreurNonBloquante);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        #endregion Service Méthodes

        #region (ICalculDSN)

        /// <summary>
        /// Méthode: CalculeValeur
        /// </summary>
        public decimal CalculDSNCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDSNInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, UbiDate periodeRegularisation, DeclarationsHelper.ParametresLignesCalcul parametres)
        {
            // Computes a decimal value from three resolved keys: the DSN calculation, the salarie
            // and the post. The bulletin lists, regularisation period and line parameters are
            // forwarded as plain values.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                try
                {
                    ICalculDSN calculDSNInstance = (ICalculDSN)ResolveRemoteKey(calculDSNInstanceKey);
                    // The salarie is resolved after the calculation instance and before the post.
                    // A failure at any of the three stops the remaining resolutions.
                    ISalarie salarie = (ISalarie)ResolveRemoteKey(salarieKey);
                    ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);
                    // The decimal result is returned as computed. The agent applies no rounding or
                    // default value, and any failure surfaces as the wrapped exception rather than
                    // as a zero.
                    return calculDSNInstance.CalculeValeur(salarie, salariePoste, dateDebut, dateFin, codesNatureUnite, idContrat, bulletinsRubriques, bulletinsVariables, periodeRegularisation, parametres);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Méthode: CalculeValeur
        /// </summary>
        public decimal CalculDSNCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDSNInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, bool bulletinsCouvrentPeriode, DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, UbiDate periodeRegularisation, DeclarationsHelper.ParametresLignesCalcul parametres)
        {
            // Adds bulletinsCouvrentPeriode right after idContrat, ahead of the bulletin lists,
            // following the interface overload's order.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                try
                {
                    ICalculDSN calculDSNInstance = (ICalculDSN)ResolveRemoteKey(calculDSNInstanceKey);
                    ISalarie salarie = (ISalarie)ResolveRemoteKey(salarieKey);
                    ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);
                    // Apart from the inserted bool, the argument order is identical to the
                    // overload above.
                    return calculDSNInstance.CalculeValeur(salarie, salariePoste, dateDebut, dateFin, codesNatureUnite, idContrat, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables, periodeRegularisation, parametres);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Méthode: CalculeValeur
        /// </summary>
        public decimal CalculDSNCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDSNInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode, DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, UbiDate periodeRegularisation, DeclarationsHelper.ParametresLignesCalcul parametres)
        {
            // Adds codeRubriquePaie after idContrat and before bulletinsCouvrentPeriode, so this
            // overload carries three strings in a row ahead of the bool.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                try
                {
                    ICalculDSN calculDSNInstance = (ICalculDSN)ResolveRemoteKey(calculDSNInstanceKey);
                    ISalarie salarie = (ISalarie)ResolveRemoteKey(salarieKey);
                    ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);
                    // codesNatureUnite, idContrat and codeRubriquePaie are adjacent strings, and
                    // their positions alone tell the implementation which is which.
                    return calculDSNInstance.CalculeValeur(salarie, salariePoste, dateDebut, dateFin, codesNatureUnite, idContrat, codeRubriquePaie, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables, periodeRegularisation, parametres);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Méthode: CalculeValeur
        /// </summary>
        public decimal CalculDSNCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDSNInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut, UbiDate dateFin, string codesNatureUnite, string codeNatureParent, string idContrat, bool bulletinsCouvrentPeriode, DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, string filtres, UbiDate periodeRegularisation, ref bool garderValeurZero, DeclarationsHelper.ParametresLignesCalcul parametres)
        {
            // The widest overload. It adds codeNatureParent after codesNatureUnite, places filtres
            // between bulletinsVariables and periodeRegularisation, and takes garderValeurZero by
            // ref.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.ExecutionService))
            {
                try
                {
                    ICalculDSN calculDSNInstance = (ICalculDSN)ResolveRemoteKey(calculDSNInstanceKey);
                    ISalarie salarie = (ISalarie)ResolveRemoteKey(salarieKey);
                    ISalariePoste salariePoste = (ISalariePoste)ResolveRemoteKey(salariePosteKey);
                    // garderValeurZero is passed by ref, so the implementation can change the
                    // caller's flag alongside the returned decimal. Any change made before an
                    // exception also stays on the caller's variable.
                    return calculDSNInstance.CalculeValeur(salarie, salariePoste, dateDebut, dateFin, codesNatureUnite, codeNatureParent, idContrat, bulletinsCouvrentPeriode, bulletinsRubriques, bulletinsVariables, filtres, periodeRegularisation, ref garderValeurZero, parametres);
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw RemotingException(context, exception);
                }
            }
        }

        #endregion Service Méthodes
    }
}
