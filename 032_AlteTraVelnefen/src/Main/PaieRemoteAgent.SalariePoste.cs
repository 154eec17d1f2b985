/*
 * Exposes the operations of a salary position object (ISalariePoste) to remote callers, turning
 * each remote request into one call on a domain object looked up from a key. Every method takes
 * the same path. It opens a RemoteCall of kind Query and resolves the incoming UbiRemoteKey values
 * into domain objects. It then forwards the remaining arguments unchanged and converts the result
 * into something the remoting layer returns: a plain value, a remote key or a remote collection.
 * Any exception raised while resolving or computing is recorded on the call and rethrown as a
 * remoting exception built from the context. No state is kept between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Util;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Main;
using AlteTra.Model.Dossier;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Bulletins;

namespace AlteTra.Velnefen.Main
{
	/// <summary>
	/// Surcharge de <see cref="PaieRemoteAgent" />.
	/// </summary>
	public sealed partial class PaieRemoteAgent : SbfRemoteAgent, IPaieRemoteService
	{
        /// <summary>
        /// Returns the monthly sum for the variable named by aliasUnique, as computed by the
        /// resolved position's SommeMensuelleVariable. numeroMois and numeroAnnee are not
        /// range-checked here, so a month such as 0 or 13 reaches the domain method unchanged.
        /// Whatever that method does with it becomes either the result or a wrapped error.
        /// </summary>
        public decimal SalariePosteSommeMensuelleVariable(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, string aliasUnique, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            // The using block disposes the call object on every exit, both when the value is
            // returned and when the wrapped exception is thrown. Every method in this class opens
            // its call with the Query operation kind.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    // C# evaluates the receiver before the arguments, so the position key is
                    // resolved and cast before the bulletin key. If the first resolution throws,
                    // the bulletin key is never resolved. If a resolved object has the wrong type,
                    // the explicit cast throws InvalidCastException, which ends up in the catch
                    // below. If the bulletin key resolves to null, the cast yields null and that
                    // null is handed to the domain method.
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).SommeMensuelleVariable(typeDate, (IBulletin)this.ResolveRemoteKey(bulletinKey), aliasUnique, uniquementValide, numeroMois, numeroAnnee);
                    return value;
                }
                catch (Exception exception)
                {
                    // The exception is stored on the call before the rethrow, so the RemoteCall
                    // instance already carries it when the using block disposes it on the way out.
                    call.Exception = exception;
                    // The caught exception is not rethrown as is. RemotingException builds a new
                    // exception from the context and the caught one, and that is what the remote
                    // caller receives. All methods below repeat these two catch steps in the same
                    // order.
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Quarterly counterpart of the monthly variable sum, with the same key resolution and
        /// error handling. numeroTrimestre takes the place of numeroMois and is forwarded without a
        /// range check, so a value such as 5 goes straight to SommeTrimestrielleVariable.
        /// </summary>
        public decimal SalariePosteSommeTrimestrielleVariable(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, string aliasUnique, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    // The position key is resolved before the bulletin key here too, so a bad
                    // position key stops the call before the bulletin is looked up.
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).SommeTrimestrielleVariable(typeDate, (IBulletin)this.ResolveRemoteKey(bulletinKey), aliasUnique, uniquementValide, numeroTrimestre, numeroAnnee);
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Sums the variable over an explicit date range rather than a bulletin period, so only the
        /// position key is resolved. The dates and moyenne go straight to SommePeriodeVariable, and
        /// nothing here checks that dateDebut comes before dateFin.
        /// </summary>
        public decimal SalariePosteSommePeriodeVariable(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, string aliasUnique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    // This is the only place the arguments meet. typeDate, aliasUnique and
                    // uniquementValide keep the same order as in the remote signature.
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).SommePeriodeVariable(typeDate, aliasUnique, uniquementValide, dateDebut, dateFin, moyenne);
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Calls SommePeriodePlancher for codeTranche between dateDebut and dateFin. Only the
        /// position key is resolved. codeTranche is forwarded untouched, including a null or empty
        /// value, and any check on it is up to the domain method.
        /// </summary>
        public decimal SalariePosteSommePeriodePlancher(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, string codeTranche, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).SommePeriodePlancher(typeDate, codeTranche, uniquementValide, dateDebut, dateFin);
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Same parameter list and flow as SalariePosteSommePeriodePlancher; the only difference is
        /// that it calls SommePeriodePlafond on the resolved position.
        /// </summary>
        public decimal SalariePosteSommePeriodePlafond(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, string codeTranche, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).SommePeriodePlafond(typeDate, codeTranche, uniquementValide, dateDebut, dateFin);
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Returns the history entries matching aliasUnique. The domain result is not returned
        /// directly: it is converted into a UbiRemoteCollection before leaving the method.
        /// </summary>
        public UbiRemoteCollection SalariePosteHistoriquesVariableByAliasUnique(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, string aliasUnique)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    // The conversion runs inside the try block. A failure in ToRemoteCollection is
                    // therefore recorded on the call and wrapped exactly like a failure in the
                    // lookup itself.
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).HistoriquesVariableByAliasUnique(aliasUnique).ToRemoteCollection();
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Sums event values for codeNature between dateDebut and dateFin. Neither typeDate nor a
        /// bulletin is involved. valeur and moyenne are passed to SommePeriodeEvenement without
        /// interpretation.
        /// </summary>
        public decimal SalariePosteSommePeriodeEvenement(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, TypeValeurEvenementEnum valeur, string codeNature, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).SommePeriodeEvenement(valeur, codeNature, dateDebut, dateFin, moyenne);
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Date-range sum keyed by codeCumulVariable instead of a variable alias. Its arguments
        /// reach SommePeriodeCumulVariable in the same order as those of
        /// SalariePosteSommePeriodeVariable.
        /// </summary>
        public decimal SalariePosteSommePeriodeCumulVariable(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, string codeCumulVariable, bool uniquementValide, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, AlteTra.Model.Salaries.TypeMoyenneEnum moyenne)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    // As in the other range methods, no bulletin key is resolved. The only remote
                    // lookup is the position.
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).SommePeriodeCumulVariable(typeDate, codeCumulVariable, uniquementValide, dateDebut, dateFin, moyenne);
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
		}

		/// <summary>
		/// Monthly sum for codeCumulVariable. It resolves both the position and the bulletin key,
		/// in that order, before calling SommeMensuelleCumulVariable with the month and year
		/// unchanged.
		/// </summary>
		public decimal SalariePosteSommeMensuelleCumulVariable(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, string codeCumulVariable, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).SommeMensuelleCumulVariable(typeDate, (IBulletin)this.ResolveRemoteKey(bulletinKey), codeCumulVariable, uniquementValide, numeroMois, numeroAnnee);
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
		}

		/// <summary>
		/// Quarterly form of the cumulative sum. numeroTrimestre and numeroAnnee are forwarded
		/// without validation, alongside the resolved bulletin.
		/// </summary>
		public decimal SalariePosteSommeTrimestrielleCumulVariable(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, string codeCumulVariable, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).SommeTrimestrielleCumulVariable(typeDate, (IBulletin)this.ResolveRemoteKey(bulletinKey), codeCumulVariable, uniquementValide, numeroTrimestre, numeroAnnee);
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
		}

		/// <summary>
		/// Annual form of the cumulative sum. Only numeroAnnee identifies the period, so no month
		/// or quarter number is passed.
		/// </summary>
		public decimal SalariePosteSommeAnnuelleCumulVariable(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, string codeCumulVariable, bool uniquementValide, int numeroAnnee)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).SommeAnnuelleCumulVariable(typeDate, (IBulletin)this.ResolveRemoteKey(bulletinKey), codeCumulVariable, uniquementValide, numeroAnnee);
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
		}

		/// <summary>
		/// Annual sum for a tranche. element and codeRubrique are passed with the resolved bulletin
		/// to SommeAnnuelleTranche. The bulletin key is still resolved here, although the period is
		/// given by numeroAnnee alone.
		/// </summary>
		public decimal SalariePosteSommeAnnuelleTranche(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, ElementTrancheEnum element, string codeRubrique, bool uniquementValide, int numeroAnnee)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).SommeAnnuelleTranche(typeDate, (IBulletin)this.ResolveRemoteKey(bulletinKey), element, codeRubrique, uniquementValide, numeroAnnee);
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
		}

		/// <summary>
		/// Quarterly tranche sum. It takes the same arguments as the annual one plus
		/// numeroTrimestre, which sits between uniquementValide and numeroAnnee in the forwarded
		/// call.
		/// </summary>
		public decimal SalariePosteSommeTrimestrielleTranche(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, ElementTrancheEnum element, string codeRubrique, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).SommeTrimestrielleTranche(typeDate, (IBulletin)this.ResolveRemoteKey(bulletinKey), element, codeRubrique, uniquementValide, numeroTrimestre, numeroAnnee);
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
		}

		/// <summary>
		/// Monthly tranche sum, mirroring the quarterly method with numeroMois in place of
		/// numeroTrimestre.
		/// </summary>
		public decimal SalariePosteSommeMensuelleTranche(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, ElementTrancheEnum element, string codeRubrique, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).SommeMensuelleTranche(typeDate, (IBulletin)this.ResolveRemoteKey(bulletinKey), element, codeRubrique, uniquementValide, numeroMois, numeroAnnee);
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
		}

		/// <summary>
		/// Date-range tranche sum. As with every range-based method here, no bulletin key is taken,
		/// and moyenne is forwarded as the last argument to SommePeriodeTranche.
		/// </summary>
		public decimal SalariePosteSommePeriodeTranche(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, ElementTrancheEnum element, string codeRubrique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).SommePeriodeTranche(typeDate, element, codeRubrique, uniquementValide, dateDebut, dateFin, moyenne);
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
		}

        /// <summary>
        /// Returns the establishment found for dateDemandee as a remote key rather than as the
        /// domain object. The caller can send this key back as etablissementKey to the period
        /// methods below.
        /// </summary>
        public UbiRemoteKey SalariePosteGetEtablissementAtDate(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, UbiDate dateDemandee)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    // GetRemoteKey receives whatever GetEtablissementAtDate returns, and its
                    // result is what leaves the method. No other conversion happens.
                    var value = SbfRemoteAgent.GetRemoteKey(((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).GetEtablissementAtDate(dateDemandee));
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
		}

		/// <summary>
		/// Unlike the history lookup, the List&lt;Periode&gt; result is returned as is, without a
		/// remote conversion. historiques is an untyped IEnumerable from the caller and is
		/// forwarded without being resolved from keys.
		/// </summary>
		public List<Periode> SalariePosteGetPeriodesDansEtablissement(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, UbiRemoteKey etablissementKey, UbiDate dateDebutPeriode, UbiDate dateFinPeriode, IEnumerable historiques)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    // The position is resolved first and then the establishment. A key that
                    // resolves to something that is not an IEtablissement makes the cast throw,
                    // and that exception is wrapped like any other.
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).GetPeriodesDansEtablissement((IEtablissement)this.ResolveRemoteKey(etablissementKey), dateDebutPeriode, dateFinPeriode, historiques);
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
		}

		/// <summary>
		/// Overload that adds addRappelSalaire. It does not delegate to the shorter overload, and
		/// the shorter one does not delegate here either. Each forwards its own argument list to
		/// the matching GetPeriodesDansEtablissement overload.
		/// </summary>
		public List<Periode> SalariePosteGetPeriodesDansEtablissement(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, UbiRemoteKey etablissementKey, UbiDate dateDebutPeriode, UbiDate dateFinPeriode, IEnumerable historiques, bool addRappelSalaire)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).GetPeriodesDansEtablissement((IEtablissement)this.ResolveRemoteKey(etablissementKey), dateDebutPeriode, dateFinPeriode, historiques, addRappelSalaire);
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
        }

        /// <summary>
        /// Yes/no form of the period lookup. It forwards only the resolved establishment and the
        /// two dates, with no history list, to ExisteAuMoinsUnePeriodeDansEtablissement.
        /// </summary>
        public bool SalariePosteExisteAuMoinsUnePeriodeDansEtablissement(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, UbiRemoteKey etablissementKey, UbiDate dateDebutPeriode, UbiDate dateFinPeriode)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).ExisteAuMoinsUnePeriodeDansEtablissement((IEtablissement)this.ResolveRemoteKey(etablissementKey), dateDebutPeriode, dateFinPeriode);
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
		}

		/// <summary>
		/// Takes only the position key and returns the string from GenereNumeroContrat unchanged.
		/// It goes through the same Query-kind call and error wrapping as the read methods.
		/// </summary>
		public string SalariePosteGenereNumeroContrat(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).GenereNumeroContrat();
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
		}
		
		/// <summary>
		/// Sums event values for codeNature between the two dates. Unlike
		/// SalariePosteSommePeriodeEvenement, it passes no valeur or moyenne; the boolean ouvres is
		/// forwarded in their place.
		/// </summary>
		public decimal SalariePosteSommePeriodeEvenementJourOuvresOuCalendaires(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, string codeNature, UbiDate dateDebut, UbiDate dateFin, bool ouvres)
        {
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Query))
            {
                try
                {
                    // As everywhere in this class, the decimal from the domain method is returned
                    // unchanged. Only exceptions are transformed on the way out.
                    var value = ((ISalariePoste)this.ResolveRemoteKey(salariePosteInstanceKey)).SommePeriodeEvenementJourOuvresOuCalendaires(codeNature, dateDebut, dateFin, ouvres);
                    return value;
                }
                catch (Exception exception)
                {
                    call.Exception = exception;
                    throw SbfRemoteAgent.RemotingException(context, exception);
                }
            }
		}
		
	} // end of class PaieRemoteAgent
} // end of namespace AlteTra.Velnefen.Main
