/*
 * Relays operations on salary postings, employee filters and pay slips from local model objects to
 * a service object, and hands back plain values or wrapped model objects. Each public method
 * follows the same sequence: it reads the current context with GetContext, takes a service object
 * from AllocService, and forwards the call with the instance's RemoteKey in place of the instance.
 * It then releases the service with FreeService in a finally block. Model objects passed as extra
 * arguments, such as a bulletin or an establishment, are reduced to keys through GetRemoteKey.
 * Results that are model objects are passed through GetProxy or GetCollection before being
 * returned. The methods in this part hold no fields of their own; the context and service of a
 * call exist only for that call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.Bulletins;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Proxy.Main;

namespace AlteTra.Velnefen.Main
{
    /// <summary>
    /// Fournit les services au niveau des instances
    /// </summary>
    public partial class PaieRelay : SbfRelay
    {
        #region ISalariePoste

        #region public decimal SalariePosteSommePeriodeVariable(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::AlteTra.Model.PlanPaie.RechercheDate typeDate, string aliasUnique, bool uniquementValide, global::Valdera.Kernel.DateTime.UbiDate dateDebut, global::Valdera.Kernel.DateTime.UbiDate dateFin, global::AlteTra.Model.Salaries.TypeMoyenneEnum moyenne)

        /// <summary>
        /// Returns a decimal sum from the service for the variable named by aliasUnique between
        /// dateDebut and dateFin. The typeDate, uniquementValide and moyenne arguments are
        /// forwarded untouched. Nothing here checks that dateDebut precedes dateFin, so a reversed
        /// pair reaches the service exactly as given.
        /// </summary>
        public decimal SalariePosteSommePeriodeVariable(ISalariePoste salariePosteInstance, RechercheDate typeDate, String aliasUnique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
        {
            // The context is read before any service is allocated, so a failure here leaves
            // nothing to release.
            var ubiContext = GetContext();
            // Allocation sits outside the try block. If AllocService throws, the finally clause is
            // never entered and FreeService is not called for a service that was never obtained.
            var srv = AllocService();
            try
            {
                // salariePosteInstance is dereferenced inside the try, so a null instance raises
                // NullReferenceException after allocation, and the finally block still releases
                // the service. On success the decimal is computed first, then FreeService runs,
                // then the value is returned.
                return srv.SalariePosteSommePeriodeVariable(ubiContext, salariePosteInstance.RemoteKey, typeDate, aliasUnique, uniquementValide, dateDebut, dateFin, moyenne);
            }
            finally
            {
                // Runs on both the success and the exception paths, so each AllocService is
                // matched by one FreeService. Without the try/finally, a service would never be
                // released whenever the remote call throws.
                FreeService(srv);
            }
        }

        #endregion

        #region public decimal SalariePosteSommePeriodePlancher(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::AlteTra.Model.PlanPaie.RechercheDate typeDate, string codeTranche, bool uniquementValide, global::Valdera.Kernel.DateTime.UbiDate dateDebut, global::Valdera.Kernel.DateTime.UbiDate dateFin)

        /// <summary>
        /// Same shape as the variable sum, but the target is a codeTranche string and there is no
        /// averaging parameter. The service receives the context, the posting key, typeDate,
        /// codeTranche, uniquementValide and the two dates, in that order.
        /// </summary>
        public decimal SalariePosteSommePeriodePlancher(ISalariePoste salariePosteInstance, RechercheDate typeDate, String codeTranche, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return srv.SalariePosteSommePeriodePlancher(ubiContext, salariePosteInstance.RemoteKey, typeDate, codeTranche, uniquementValide, dateDebut, dateFin);
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public decimal SalariePosteSommePeriodePlafond(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::AlteTra.Model.PlanPaie.RechercheDate typeDate, string codeTranche, bool uniquementValide, global::Valdera.Kernel.DateTime.UbiDate dateDebut, global::Valdera.Kernel.DateTime.UbiDate dateFin)

        /// <summary>
        /// Has a parameter list identical to SalariePosteSommePeriodePlancher. Only the service
        /// operation invoked differs, so a caller can switch between the two without changing its
        /// arguments.
        /// </summary>
        public decimal SalariePosteSommePeriodePlafond(ISalariePoste salariePosteInstance, RechercheDate typeDate, String codeTranche, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return srv.SalariePosteSommePeriodePlafond(ubiContext, salariePosteInstance.RemoteKey, typeDate, codeTranche, uniquementValide, dateDebut, dateFin);
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public global::Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.Salaries.IHistoriqueVariableDto> SalariePosteHistoriquesVariableByAliasUnique(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, string aliasUnique)

        /// <summary>
        /// Returns the history entries for the variable named by aliasUnique. The raw service
        /// result is passed through GetCollection&lt;IHistoriqueVariableDto&gt; to produce the
        /// UbiList handed to the caller.
        /// </summary>
        public UbiList<IHistoriqueVariableDto> SalariePosteHistoriquesVariableByAliasUnique(ISalariePoste salariePosteInstance, String aliasUnique)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                // GetCollection is applied inside the try, so the conversion completes while the
                // service is still allocated and before FreeService runs.
                return GetCollection<IHistoriqueVariableDto>(srv.SalariePosteHistoriquesVariableByAliasUnique(ubiContext, salariePosteInstance.RemoteKey, aliasUnique));
            }
            finally
            {
                FreeService(srv);
            }
        }
        #endregion

        #region public decimal SalariePosteSommePeriodeEvenement(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::AlteTra.Model.Salaries.TypeValeurEvenementEnum valeur, string codeNature, global::Valdera.Kernel.DateTime.UbiDate dateDebut, global::Valdera.Kernel.DateTime.UbiDate dateFin, global::AlteTra.Model.Salaries.TypeMoyenneEnum moyenne)

        /// <summary>
        /// Event-based counterpart of the period sums. It takes a TypeValeurEvenementEnum and a
        /// codeNature instead of a RechercheDate and a validity flag, and forwards them together
        /// with the dates and moyenne.
        /// </summary>
        public decimal SalariePosteSommePeriodeEvenement(ISalariePoste salariePosteInstance, TypeValeurEvenementEnum valeur, String codeNature, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                // The service arguments mirror the method's own parameters, except that the
                // context is prepended and the instance is replaced by its key.
                return srv.SalariePosteSommePeriodeEvenement(ubiContext, salariePosteInstance.RemoteKey, valeur, codeNature, dateDebut, dateFin, moyenne);
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public decimal SalariePosteSommePeriodeCumulVariable(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::AlteTra.Model.PlanPaie.RechercheDate typeDate, string codeCumulVariable, bool uniquementValide, global::Valdera.Kernel.DateTime.UbiDate dateDebut, global::Valdera.Kernel.DateTime.UbiDate dateFin, global::AlteTra.Model.Salaries.TypeMoyenneEnum moyenne)

        /// <summary>
        /// Same parameter layout as SalariePosteSommePeriodeVariable, with codeCumulVariable in the
        /// position of aliasUnique. The two methods differ only in the service operation called.
        /// </summary>
        public decimal SalariePosteSommePeriodeCumulVariable(ISalariePoste salariePosteInstance, RechercheDate typeDate, String codeCumulVariable, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return srv.SalariePosteSommePeriodeCumulVariable(ubiContext, salariePosteInstance.RemoteKey, typeDate, codeCumulVariable, uniquementValide, dateDebut, dateFin, moyenne);
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public decimal SalariePosteSommeMensuelleCumulVariable(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::AlteTra.Model.PlanPaie.RechercheDate typeDate, global::AlteTra.Model.Bulletins.IBulletin bulletin, string codeCumulVariable, bool uniquementValide, int numeroMois, int numeroAnnee)

        /// <summary>
        /// Monthly cumul sum selected by numeroMois and numeroAnnee rather than by a date range.
        /// The bulletin argument is converted with GetRemoteKey instead of being read through
        /// RemoteKey, and its key is inserted right after typeDate.
        /// </summary>
        public decimal SalariePosteSommeMensuelleCumulVariable(ISalariePoste salariePosteInstance, RechercheDate typeDate, IBulletin bulletin, String codeCumulVariable, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                // No range check is made on numeroMois or numeroAnnee. A month of 0 or 13, for
                // example, is passed to the service exactly as received.
                return srv.SalariePosteSommeMensuelleCumulVariable(ubiContext, salariePosteInstance.RemoteKey, typeDate, GetRemoteKey(bulletin), codeCumulVariable, uniquementValide, numeroMois, numeroAnnee);
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public decimal SalariePosteSommeTrimestrielleCumulVariable(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::AlteTra.Model.PlanPaie.RechercheDate typeDate, global::AlteTra.Model.Bulletins.IBulletin bulletin, string codeCumulVariable, bool uniquementValide, int numeroTrimestre, int numeroAnnee)

        /// <summary>
        /// Quarterly form of the monthly cumul sum. numeroTrimestre replaces numeroMois, while the
        /// bulletin, the cumul code and the validity flag are handled in the same way.
        /// </summary>
        public decimal SalariePosteSommeTrimestrielleCumulVariable(ISalariePoste salariePosteInstance, RechercheDate typeDate, IBulletin bulletin, String codeCumulVariable, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                // numeroTrimestre is not checked here either; a value outside 1 to 4 is forwarded
                // unchanged.
                return srv.SalariePosteSommeTrimestrielleCumulVariable(ubiContext, salariePosteInstance.RemoteKey, typeDate, GetRemoteKey(bulletin), codeCumulVariable, uniquementValide, numeroTrimestre, numeroAnnee);
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public decimal SalariePosteSommeAnnuelleCumulVariable(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::AlteTra.Model.PlanPaie.RechercheDate typeDate, global::AlteTra.Model.Bulletins.IBulletin bulletin, string codeCumulVariable, bool uniquementValide, int numeroAnnee)

        /// <summary>
        /// Yearly form, in which numeroAnnee alone selects the period. The bulletin still goes
        /// through GetRemoteKey and keeps its place after typeDate.
        /// </summary>
        public decimal SalariePosteSommeAnnuelleCumulVariable(ISalariePoste salariePosteInstance, RechercheDate typeDate, IBulletin bulletin, String codeCumulVariable, bool uniquementValide, int numeroAnnee)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                // Only numeroAnnee follows uniquementValide in this call; there is no month or
                // quarter argument.
                return srv.SalariePosteSommeAnnuelleCumulVariable(ubiContext, salariePosteInstance.RemoteKey, typeDate, GetRemoteKey(bulletin), codeCumulVariable, uniquementValide, numeroAnnee);
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public decimal SalariePosteSommeAnnuelleTranche(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::AlteTra.Model.PlanPaie.RechercheDate typeDate, global::AlteTra.Model.Bulletins.IBulletin bulletin, global::AlteTra.Model.PlanPaie.ElementTrancheEnum element, string codeRubrique, bool uniquementValide, int numeroAnnee)

        /// <summary>
        /// The tranche sums follow the cumul sums in layout but add an ElementTrancheEnum element
        /// and identify their target by codeRubrique. In this form the year alone selects the
        /// period.
        /// </summary>
        public decimal SalariePosteSommeAnnuelleTranche(ISalariePoste salariePosteInstance, RechercheDate typeDate, IBulletin bulletin, ElementTrancheEnum element, String codeRubrique, bool uniquementValide, int numeroAnnee)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                // element comes after the bulletin key and before codeRubrique. The call is
                // positional, so reordering these arguments would send values to the wrong
                // parameters without any compile error for like-typed neighbours.
                return srv.SalariePosteSommeAnnuelleTranche(ubiContext, salariePosteInstance.RemoteKey, typeDate, GetRemoteKey(bulletin), element, codeRubrique, uniquementValide, numeroAnnee);
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public decimal SalariePosteSommeTrimestrielleTranche(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::AlteTra.Model.PlanPaie.RechercheDate typeDate, global::AlteTra.Model.Bulletins.IBulletin bulletin, global::AlteTra.Model.PlanPaie.ElementTrancheEnum element, string codeRubrique, bool uniquementValide, int numeroTrimestre, int numeroAnnee)

        /// <summary>
        /// Quarterly tranche sum. It takes numeroTrimestre and numeroAnnee after the same element,
        /// codeRubrique and validity arguments as the yearly form.
        /// </summary>
        public decimal SalariePosteSommeTrimestrielleTranche(ISalariePoste salariePosteInstance, RechercheDate typeDate, IBulletin bulletin, ElementTrancheEnum element, String codeRubrique, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return srv.SalariePosteSommeTrimestrielleTranche(ubiContext, salariePosteInstance.RemoteKey, typeDate, GetRemoteKey(bulletin), element, codeRubrique, uniquementValide, numeroTrimestre, numeroAnnee);
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public decimal SalariePosteSommeMensuelleTranche(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::AlteTra.Model.PlanPaie.RechercheDate typeDate, global::AlteTra.Model.Bulletins.IBulletin bulletin, global::AlteTra.Model.PlanPaie.ElementTrancheEnum element, string codeRubrique, bool uniquementValide, int numeroMois, int numeroAnnee)

        /// <summary>
        /// Monthly tranche sum, identical to the quarterly form except that numeroMois takes the
        /// place of numeroTrimestre.
        /// </summary>
        public decimal SalariePosteSommeMensuelleTranche(ISalariePoste salariePosteInstance, RechercheDate typeDate, IBulletin bulletin, ElementTrancheEnum element, String codeRubrique, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return srv.SalariePosteSommeMensuelleTranche(ubiContext, salariePosteInstance.RemoteKey, typeDate, GetRemoteKey(bulletin), element, codeRubrique, uniquementValide, numeroMois, numeroAnnee);
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public decimal SalariePosteSommePeriodeTranche(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::AlteTra.Model.PlanPaie.RechercheDate typeDate, global::AlteTra.Model.PlanPaie.ElementTrancheEnum element, string codeRubrique, bool uniquementValide, global::Valdera.Kernel.DateTime.UbiDate dateDebut, global::Valdera.Kernel.DateTime.UbiDate dateFin, global::AlteTra.Model.Salaries.TypeMoyenneEnum moyenne)

        /// <summary>
        /// Date-range tranche sum. It takes no bulletin, so nothing goes through GetRemoteKey, and
        /// it adds the moyenne parameter that the monthly, quarterly and yearly tranche forms lack.
        /// </summary>
        public decimal SalariePosteSommePeriodeTranche(ISalariePoste salariePosteInstance, RechercheDate typeDate, ElementTrancheEnum element, String codeRubrique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return srv.SalariePosteSommePeriodeTranche(ubiContext, salariePosteInstance.RemoteKey, typeDate, element, codeRubrique, uniquementValide, dateDebut, dateFin, moyenne);
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public global::AlteTra.Model.Dossier.IEtablissement SalariePosteGetEtablissementAtDate(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::Valdera.Kernel.DateTime.UbiDate dateDemandee)

        /// <summary>
        /// Returns the establishment for the posting at dateDemandee. The service result is passed
        /// through GetProxy&lt;IEtablissement&gt; to produce the IEtablissement returned.
        /// </summary>
        public IEtablissement SalariePosteGetEtablissementAtDate(ISalariePoste salariePosteInstance,
                                                                 UbiDate dateDemandee)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return GetProxy<IEtablissement>(srv.SalariePosteGetEtablissementAtDate(ubiContext, salariePosteInstance.RemoteKey, dateDemandee));
            }
            finally
            {
                FreeService(srv);
            }
        }
        #endregion

        #region public global::System.Collections.Generic.List<global::AlteTra.Model.Declarations.DeclarationsHelper.Periode> SalariePosteGetPeriodesDansEtablissement(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::AlteTra.Model.Dossier.IEtablissement etablissement, global::Valdera.Kernel.DateTime.UbiDate dateDebutPeriode, global::Valdera.Kernel.DateTime.UbiDate dateFinPeriode, global::System.Collections.IEnumerable historiques)

        /// <summary>
        /// Returns a List&lt;Periode&gt; for the posting, the establishment and the date range. The
        /// list comes straight from the service with no GetCollection wrapping, and historiques is
        /// forwarded as the raw IEnumerable without any key conversion.
        /// </summary>
        public List<Periode> SalariePosteGetPeriodesDansEtablissement(ISalariePoste salariePosteInstance,
                                                                      IEtablissement etablissement,
                                                                      UbiDate dateDebutPeriode, UbiDate dateFinPeriode,
                                                                      IEnumerable historiques)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                // The establishment goes through GetRemoteKey while the posting uses RemoteKey
                // directly. historiques is the same enumerable object the caller supplied.
                return srv.SalariePosteGetPeriodesDansEtablissement(ubiContext, salariePosteInstance.RemoteKey,
                                                                    GetRemoteKey(etablissement), dateDebutPeriode,
                                                                    dateFinPeriode, historiques);
            }
            finally
            {
                FreeService(srv);
            }
        }
        #endregion

        #region public global::System.Collections.Generic.List<global::AlteTra.Model.Declarations.DeclarationsHelper.Periode> SalariePosteGetPeriodesDansEtablissement(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::AlteTra.Model.Dossier.IEtablissement etablissement, global::Valdera.Kernel.DateTime.UbiDate dateDebutPeriode, global::Valdera.Kernel.DateTime.UbiDate dateFinPeriode, global::System.Collections.IEnumerable historiques, bool addRappelSalaire)

        /// <summary>
        /// Overload with an extra addRappelSalaire flag, forwarded as the last argument. The
        /// shorter overload calls the service's shorter operation rather than delegating to this
        /// one, so no default value for the flag is chosen in this code.
        /// </summary>
        public List<Periode> SalariePosteGetPeriodesDansEtablissement(ISalariePoste salariePosteInstance,
                                                                      IEtablissement etablissement,
                                                                      UbiDate dateDebutPeriode, UbiDate dateFinPeriode,
                                                                      IEnumerable historiques, bool addRappelSalaire)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                // Identical to the other overload's service call apart from the trailing
                // addRappelSalaire.
                return srv.SalariePosteGetPeriodesDansEtablissement(ubiContext, salariePosteInstance.RemoteKey,
                                                                    GetRemoteKey(etablissement), dateDebutPeriode,
                                                                    dateFinPeriode, historiques, addRappelSalaire);
            }
            finally
            {
                FreeService(srv);
            }
        }
        #endregion

        #region public bool SalariePosteExisteAuMoinsUnePeriodeDansEtablissement(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::AlteTra.Model.Dossier.IEtablissement etablissement, global::Valdera.Kernel.DateTime.UbiDate dateDebutPeriode, global::Valdera.Kernel.DateTime.UbiDate dateFinPeriode)

        /// <summary>
        /// Returns a bool from the service for the posting, the establishment key and the date
        /// range. It takes the same first four inputs as SalariePosteGetPeriodesDansEtablissement
        /// but no historiques.
        /// </summary>
        public bool SalariePosteExisteAuMoinsUnePeriodeDansEtablissement(ISalariePoste salariePosteInstance, IEtablissement etablissement, UbiDate dateDebutPeriode, UbiDate dateFinPeriode)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return srv.SalariePosteExisteAuMoinsUnePeriodeDansEtablissement(ubiContext, salariePosteInstance.RemoteKey, GetRemoteKey(etablissement), dateDebutPeriode, dateFinPeriode);
            }
            finally
            {
                FreeService(srv);
            }
        }
        #endregion

        #region public string SalariePosteGenereNumeroContrat(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance)

        /// <summary>
        /// Asks the service for a string for the posting and returns it unchanged. This method does
        /// no formatting and no uniqueness check.
        /// </summary>
        public String SalariePosteGenereNumeroContrat(ISalariePoste salariePosteInstance)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return srv.SalariePosteGenereNumeroContrat(ubiContext, salariePosteInstance.RemoteKey);
            }
            finally
            {
                FreeService(srv);
            }
        }
        #endregion

        #region public decimal SalariePosteSommePeriodeEvenementJourOuvresOuCalendaires(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, string codeNature, global::Valdera.Kernel.DateTime.UbiDate dateDebut, global::Valdera.Kernel.DateTime.UbiDate dateFin, bool ouvres)

        /// <summary>
        /// Event sum for codeNature over the date range, with the boolean ouvres forwarded as the
        /// last argument. Unlike SalariePosteSommePeriodeEvenement it has no valeur or moyenne
        /// parameter.
        /// </summary>
        public decimal SalariePosteSommePeriodeEvenementJourOuvresOuCalendaires(ISalariePoste salariePosteInstance, String codeNature, UbiDate dateDebut, UbiDate dateFin, bool ouvres)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return srv.SalariePosteSommePeriodeEvenementJourOuvresOuCalendaires(ubiContext, salariePosteInstance.RemoteKey, codeNature, dateDebut, dateFin, ouvres);
            }
            finally
            {
                FreeService(srv);
            }
        }
        #endregion

        #region public int SalariePosteNombreDemiJourneesMatinOuApresMidi(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, string codeNature, global::Valdera.Kernel.DateTime.UbiDate dateDebut, global::Valdera.Kernel.DateTime.UbiDate dateFin, bool nombreDemiJourneesMatin)

        /// <summary>
        /// Returns an int rather than a decimal. nombreDemiJourneesMatin is its only switch and is
        /// passed last, after codeNature and the two dates.
        /// </summary>
        public int SalariePosteNombreDemiJourneesMatinOuApresMidi(ISalariePoste salariePosteInstance, String codeNature, UbiDate dateDebut, UbiDate dateFin, bool nombreDemiJourneesMatin)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return srv.SalariePosteNombreDemiJourneesMatinOuApresMidi(ubiContext, salariePosteInstance.RemoteKey, codeNature, dateDebut, dateFin, nombreDemiJourneesMatin);
            }
            finally
            {
                FreeService(srv);
            }
        }
        #endregion

        #region public global::Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.Bulletins.IBulletinRubrique> SalariePosteRubriquesRegulees(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::AlteTra.Model.PlanPaie.RechercheDate typeDate, global::AlteTra.Model.PlanPaie.ElementEnum element, string codeRubrique, bool uniquementValide, global::Valdera.Kernel.DateTime.UbiDate dateDebut, global::Valdera.Kernel.DateTime.UbiDate dateFin, global::System.Guid idSalarie)

        /// <summary>
        /// Returns a list of IBulletinRubrique built by GetCollection from the service result.
        /// Besides the posting key it takes an explicit idSalarie Guid; this method does not
        /// compare the two, and both are sent as given.
        /// </summary>
        public UbiList<IBulletinRubrique> SalariePosteRubriquesRegulees(ISalariePoste salariePosteInstance, RechercheDate typeDate, ElementEnum element, String codeRubrique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, Guid idSalarie)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return GetCollection<IBulletinRubrique>(srv.SalariePosteRubriquesRegulees(ubiContext, salariePosteInstance.RemoteKey, typeDate, element, codeRubrique, uniquementValide, dateDebut, dateFin, idSalarie));
            }
            finally
            {
                FreeService(srv);
            }
        }
        #endregion

        #region public bool SalariePosteEstRubriqueSansRegularisation(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::AlteTra.Model.PlanPaie.RechercheDate typeDate, global::AlteTra.Model.PlanPaie.ElementEnum element, string codeRubrique, bool uniquementValide, global::Valdera.Kernel.DateTime.UbiDate dateDebut, global::Valdera.Kernel.DateTime.UbiDate dateFin, global::System.Guid idSalarie)

        /// <summary>
        /// Takes the same eight inputs as SalariePosteRubriquesRegulees, but the service returns a
        /// bool, so no collection wrapping is applied.
        /// </summary>
        public bool SalariePosteEstRubriqueSansRegularisation(ISalariePoste salariePosteInstance, RechercheDate typeDate, ElementEnum element, String codeRubrique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, Guid idSalarie)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return srv.SalariePosteEstRubriqueSansRegularisation(ubiContext, salariePosteInstance.RemoteKey, typeDate, element, codeRubrique, uniquementValide, dateDebut, dateFin, idSalarie);
            }
            finally
            {
                FreeService(srv);
            }
        }
        #endregion

        #region public global::AlteTra.Model.Dossier.ILieuTravail SalariePosteGetLieuTravailAtDate(global::AlteTra.Model.Salaries.ISalariePoste salariePosteInstance, global::Valdera.Kernel.DateTime.UbiDate dateDemandee)

        /// <summary>
        /// Work-place lookup at dateDemandee, built like SalariePosteGetEtablissementAtDate. The
        /// service result is wrapped by GetProxy&lt;ILieuTravail&gt; before being returned.
        /// </summary>
        public ILieuTravail SalariePosteGetLieuTravailAtDate(ISalariePoste salariePosteInstance,
                                                             UbiDate dateDemandee)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return GetProxy<ILieuTravail>(srv.SalariePosteGetLieuTravailAtDate(ubiContext,
                                                                                   salariePosteInstance.RemoteKey,
                                                                                   dateDemandee));
            }
            finally
            {
                FreeService(srv);
            }
        }
        #endregion

        #endregion

        #region IFiltreSalaries

        #region public string FiltreSalariesGetDescriptif(global::AlteTra.Model.Salaries.IFiltreSalaries filtreSalariesInstance)

        /// <summary>
        /// The filter operations use the filter's RemoteKey as the instance key. This one returns
        /// the service's string unchanged.
        /// </summary>
        public string FiltreSalariesGetDescriptif(IFiltreSalaries filtreSalariesInstance)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return srv.FiltreSalariesGetDescriptif(ubiContext, filtreSalariesInstance.RemoteKey);
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public global::Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.Salaries.ISalarie> FiltreSalariesGetSalaries(global::AlteTra.Model.Salaries.IFiltreSalaries filtreSalariesInstance)

        /// <summary>
        /// Returns the service's UbiList&lt;ISalarie&gt; as is, without the GetCollection step used
        /// by the posting and bulletin list methods.
        /// </summary>
        public UbiList<ISalarie> FiltreSalariesGetSalaries(IFiltreSalaries filtreSalariesInstance)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return srv.FiltreSalariesGetSalaries(ubiContext, filtreSalariesInstance.RemoteKey);
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #endregion

        #region IBulletin

        #region public void BulletinCalcule(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance, string origine)

        /// <summary>
        /// Void operation, called only for its effect on the bulletin identified by its key, with
        /// origine forwarded as a string. Any exception from the service propagates to the caller
        /// after FreeService has run.
        /// </summary>
        public void BulletinCalcule(IBulletin bulletinInstance, string origine)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                srv.BulletinCalcule(ubiContext, bulletinInstance.RemoteKey, origine);
            }
            finally
            {
                FreeService(srv);
            }
        }
        #endregion

        #region public bool BulletinCalculeEnvers(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance)

        /// <summary>
        /// Returns the service's bool for the bulletin without adding any interpretation of true or
        /// false.
        /// </summary>
        public bool BulletinCalculeEnvers(IBulletin bulletinInstance)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return srv.BulletinCalculeEnvers(ubiContext, bulletinInstance.RemoteKey);
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public global::Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.Bulletins.IBulletinRubrique> BulletinGetBulletinRubriquesByRubrique(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance, global::System.Guid idRubrique)

        /// <summary>
        /// Fetches the bulletin's rubric entries matching idRubrique and returns them through
        /// GetCollection as UbiList&lt;IBulletinRubrique&gt;. idRubrique is a plain Guid and needs
        /// no key conversion.
        /// </summary>
        public UbiList<IBulletinRubrique> BulletinGetBulletinRubriquesByRubrique(IBulletin bulletinInstance,
                                                                                 Guid idRubrique)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return GetCollection<IBulletinRubrique>(
                    srv.BulletinGetBulletinRubriquesByRubrique(ubiContext, bulletinInstance.RemoteKey, idRubrique));
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public global::AlteTra.Model.Bulletins.IBulletinCumul BulletinGetBulletinCumulByCumul(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance, global::System.Guid idCumul)

        /// <summary>
        /// Returns the single IBulletinCumul for idCumul, wrapped by GetProxy. The following
        /// lookups repeat this shape and differ only in the identifier passed and the proxy type
        /// requested.
        /// </summary>
        public IBulletinCumul BulletinGetBulletinCumulByCumul(IBulletin bulletinInstance, Guid idCumul)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return
                    GetProxy<IBulletinCumul>(srv.BulletinGetBulletinCumulByCumul(ubiContext, bulletinInstance.RemoteKey,
                                                                                 idCumul));
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public global::AlteTra.Model.Bulletins.IBulletinVariable BulletinGetBulletinVariableByVariable(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance, global::System.Guid idVariable)

        /// <summary>
        /// Variable lookup keyed by the Guid idVariable; the result is wrapped as
        /// IBulletinVariable.
        /// </summary>
        public IBulletinVariable BulletinGetBulletinVariableByVariable(IBulletin bulletinInstance, Guid idVariable)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return
                    GetProxy<IBulletinVariable>(srv.BulletinGetBulletinVariableByVariable(ubiContext,
                                                                                          bulletinInstance.RemoteKey,
                                                                                          idVariable));
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public global::AlteTra.Model.Bulletins.IBulletinVariable BulletinGetBulletinVariableByAliasUnique(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance, string aliasUnique)

        /// <summary>
        /// Returns an IBulletinVariable like the Guid lookup above, but the variable is selected by
        /// the string aliasUnique.
        /// </summary>
        public IBulletinVariable BulletinGetBulletinVariableByAliasUnique(IBulletin bulletinInstance, String aliasUnique)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return
                    GetProxy<IBulletinVariable>(
                        srv.BulletinGetBulletinVariableByAliasUnique(ubiContext, bulletinInstance.RemoteKey, aliasUnique));
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public global::AlteTra.Model.Bulletins.IBulletinCumulVariable BulletinGetBulletinCumulVariableByCumulVariable(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance, global::System.Guid idCumulVariable)

        /// <summary>
        /// Cumul-variable lookup by idCumulVariable; the result is wrapped as
        /// IBulletinCumulVariable.
        /// </summary>
        public IBulletinCumulVariable BulletinGetBulletinCumulVariableByCumulVariable(IBulletin bulletinInstance,
                                                                                      Guid idCumulVariable)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return GetProxy<IBulletinCumulVariable>(
                    srv.BulletinGetBulletinCumulVariableByCumulVariable(ubiContext, bulletinInstance.RemoteKey,
                                                                        idCumulVariable));
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public global::AlteTra.Model.Bulletins.IBulletinCompteur BulletinGetBulletinCompteurByCompteur(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance, global::System.Guid idCompteur)

        /// <summary>
        /// Counter lookup by idCompteur; the result is wrapped as IBulletinCompteur.
        /// </summary>
        public IBulletinCompteur BulletinGetBulletinCompteurByCompteur(IBulletin bulletinInstance, Guid idCompteur)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return
                    GetProxy<IBulletinCompteur>(
                        srv.BulletinGetBulletinCompteurByCompteur(ubiContext, bulletinInstance.RemoteKey, idCompteur));
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public global::AlteTra.Model.Bulletins.IBulletinTranche BulletinGetBulletinTrancheByTranche(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance, global::System.Guid idTranche)

        /// <summary>
        /// Tranche lookup by idTranche; the result is wrapped as IBulletinTranche.
        /// </summary>
        public IBulletinTranche BulletinGetBulletinTrancheByTranche(IBulletin bulletinInstance, Guid idTranche)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                return
                    GetProxy<IBulletinTranche>(
                        srv.BulletinGetBulletinTrancheByTranche(ubiContext, bulletinInstance.RemoteKey, idTranche));
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #region public void BulletinInitialiseEdition(global::AlteTra.Model.Bulletins.IBulletin bulletinInstance, global::AlteTra.Model.Bulletins.IEditionBulletin edition)

        /// <summary>
        /// Void call that forwards the edition object itself, not a key, alongside the bulletin's
        /// key. Unlike the other model arguments in this class, edition is not passed through
        /// GetRemoteKey.
        /// </summary>
        public void BulletinInitialiseEdition(IBulletin bulletinInstance, IEditionBulletin edition)
        {
            var ubiContext = GetContext();
            var srv = AllocService();
            try
            {
                srv.BulletinInitialiseEdition(ubiContext, bulletinInstance.RemoteKey, edition);
            }
            finally
            {
                FreeService(srv);
            }
        }

        #endregion

        #endregion
    }
}
