/*
 * Provides payroll script helpers for one employee post. A reference bulletin plus a month,
 * quarter, year or sliding-month request is turned into a start and end date. The Somme*Periode*
 * methods then scan the post's bulletins in that window and add up a rubrique, tranche, cumul,
 * cumul variable or variable value, optionally dividing the total into a daily or monthly average.
 * A second block builds leave-counter periods: InitialisePeriodes supplies the periods, each
 * bulletin is assigned to a period by its end date, and its acquired and per-period taken amounts
 * are folded in. A third block reads and writes leave carry-over stored on RepriseCPEnCours and
 * RepriseCPPrecedent pseudo-bulletins, creating them on first write, while OnAfterSet methods
 * reset dependent salary fields.
 */
using System;
using System.Linq;
using Valdera.Kernel.Core;
using Valdera.Script;
using Valdera.Script.Helpers;
using AlteTra.Model.Parametres;
using AlteTra.Model.Bulletins;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Plannings;
using Valdera.Kernel.Collections;
using AlteTra.Model.Salaries;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Outils;
using Valdera.Kernel.Meta;


namespace AlteTra.Model.Salaries
{
    /// <summary>
    /// Every member reaches the post through the SalariePoste accessor and recomputes its result
    /// from the post's bulletins, counters and parameters on each call; apart from the public
    /// FlagCalculEnCours field, the helper keeps no state of its own.
    /// </summary>
    public sealed class SalariePosteHelperObject : PaieHelperObject
    {
        public bool FlagCalculEnCours;
        /// <summary>
        /// Selects which bound of a tranche _sommePeriodeTranche adds up; a private counterpart of
        /// the public ElementTrancheEnum that SommePeriodeTranche takes.
        /// </summary>
        private enum ElementTranche
        {
            Plancher,
            Plafond
        }
        /// <summary>
        /// Chooses what _compteurValeurTotal returns: the acquired total, the taken total, acquired
        /// minus taken over the whole span, or acquired minus taken restricted to periods flagged
        /// AcquisDisponible.
        /// </summary>
        private enum elementCompteur
        {
            acquis,
            pris,
            reste,
            resteDispo
        }

        public SalariePosteHelperObject(ISalariePoste salariePoste)
            : base(salariePoste)
        { }

        #region Dates de calcul des moyennes

        /// <summary>
        /// Builds a new edition object for the post's current bulletin through EditeBulletin on
        /// every read, so nothing is kept between two reads.
        /// </summary>
        public IEditionBulletin EditionBulletinEnCours
        {
            get
            {
                return EditeBulletin(SalariePoste.BulletinEnCours);
            }
        }

        public IEditionBulletin EditeBulletin(IBulletin bulletin)
        {
            return PaieModel.Instance.BulletinsModel.EditionBulletinModel.CreateObject(SalariePoste, MainManager,
                bulletin, null);
        }

        /// <summary>
        /// Computes the year window for the Somme*Annuelle* methods. The start comes from
        /// PaieOutils.DateInitialisation for the item's initialization month, relative to the
        /// bulletin's legal calculation date; when dateEntreeMin is set, the post's entry date is
        /// passed along as well. nbAnnee moves the window back by whole years.
        /// </summary>
        private void _calculeAnnee(IBulletin bulletin, MoisEnum moisInitialisation, int nbAnnee,
            ref UbiDate dateDebut, ref UbiDate dateFin, bool dateEntreeMin)
        {
            dateDebut = PaieOutils.DateInitialisation(SalariePoste.SalariePosteParametres,
                bulletin.DateLegaleCalcul, moisInitialisation, dateEntreeMin ? SalariePoste.DateEntree : null);

            // Example: if the initialization start is the 1st of June and nbAnnee is 1, the start
            // becomes the 1st of June one year earlier.
            dateDebut = dateDebut.SubtractYears(nbAnnee);

            // For the current year (nbAnnee 0) the window stops at the legal calculation date; for
            // earlier years it covers twelve full months.
            if (nbAnnee == 0)
                dateFin = bulletin.DateLegaleCalcul;
            else
            {
                // Continuing the example: the 1st of June plus 11 months is the 1st of May of the
                // next year, and EndOfMonth turns it into the 31st of May, closing a twelve-month
                // window.
                dateFin = dateDebut.AddMonths(11);
                dateFin = dateFin.EndOfMonth;
            }
        }

        /// <summary>
        /// Computes a three-month window. A numeroTrimestre of zero or less is relative to the
        /// calendar quarter containing the legal calculation date. A positive number counts
        /// quarters from the item's initialization start, so quarter 1 begins at that start.
        /// </summary>
        private void _calculeTrimestre(IBulletin bulletin, MoisEnum moisInitialisation, int numeroTrimestre,
            int numeroAnnee, ref UbiDate dateDebut, ref UbiDate dateFin, bool dateEntreeMin)
        {
            // Relative case: 0 is the current quarter and -1 the one before; for -1 the start
            // moves back 3 × 1 = 3 months from the quarter's first day.
            if (numeroTrimestre <= 0)
            {
                dateDebut = bulletin.DateLegaleCalcul.BegOfTrimester;
                dateDebut = dateDebut.SubtractMonths(3 * -numeroTrimestre);
            }
            else
            {
                dateDebut = PaieOutils.DateInitialisation(SalariePoste.SalariePosteParametres,
                    bulletin.DateLegaleCalcul, moisInitialisation, dateEntreeMin ? SalariePoste.DateEntree : null);
                // Absolute case: quarter 3 starts 3 × (3 - 1) = 6 months after the initialization
                // start, whether or not that start falls on a calendar quarter.
                dateDebut = dateDebut.AddMonths(3 * (numeroTrimestre - 1));
            }

            // numeroAnnee then shifts either case back by whole years, and the end is the last day
            // of the second month after the start, giving three months.
            dateDebut = dateDebut.SubtractYears(numeroAnnee);
            dateFin = dateDebut.AddMonths(2).EndOfMonth;
        }

        /// <summary>
        /// Returns the start of a month window. A numeroMois of zero or less is an offset back from
        /// dateDepart that keeps its day of month, so 0 stays in dateDepart's month and -2 goes two
        /// months earlier. A positive numeroMois is a calendar month, taken on its 1st in
        /// dateDepart's year minus numeroAnnee.
        /// </summary>
        private UbiDate _calculeDateDebut(UbiDate dateDepart, int numeroMois, int numeroAnnee)
        {
            if (numeroMois <= 0)
            {
                dateDepart = dateDepart.SubtractMonths(-numeroMois);
                dateDepart = dateDepart.SubtractYears(numeroAnnee);
                return dateDepart;
            }
            else
                return new UbiDate(dateDepart.Year - numeroAnnee, numeroMois, 1);
        }

        /// <summary>
        /// Month window for the Somme*Mensuelle* methods and NbBulletinsMensuel: the start comes
        /// from _calculeDateDebut on the legal calculation date, and the end is the last day of
        /// that start's month.
        /// </summary>
        private void _calculeMois(IBulletin bulletin, int numeroMois, int numeroAnnee, ref UbiDate dateDebut, ref UbiDate dateFin)
        {
            dateDebut = _calculeDateDebut(bulletin.DateLegaleCalcul, numeroMois, numeroAnnee);
            dateFin = dateDebut.EndOfMonth;
        }

        /// <summary>
        /// Sliding window of nbMois months around dateReference, used by the SommeParNombreDeMois
        /// methods. A negative nbMois looks back: with -3 and a reference on the 15th of April, the
        /// window runs from the 1st of January to the 15th of April. Zero or a positive value looks
        /// forward: the window runs from the reference to the end of the month nbMois later, so 0
        /// covers the rest of the reference month.
        /// </summary>
        private void _calculePeriode(UbiDate dateReference, int nbMois, ref UbiDate dateDebut, ref UbiDate dateFin)
        {
            UbiDate dateTemp = dateReference.AddMonths(nbMois);

            if (nbMois < 0)
            {
                dateDebut = dateTemp.BegOfMonth;
                dateFin = dateReference;
            }
            else
            {
                dateDebut = dateReference;
                dateFin = dateTemp.EndOfMonth;
            }
        }

        /// <summary>
        /// Divisor for averaged sums: the day count or month count that DateTimeHelper reports for
        /// the window, or 1 for any other average type. Callers only divide when the type is not
        /// Aucune.
        /// </summary>
        private int _diviseurMoyenne(UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
        {
            switch (moyenne)
            {
                case TypeMoyenneEnum.JoursCalendaires:
                    return DateTimeHelper.DaysInRange(dateDebut.ToDateTime(), dateFin.ToDateTime());
                case TypeMoyenneEnum.Mois:
                    return DateTimeHelper.MonthInRange(dateDebut.ToDateTime(), dateFin.ToDateTime());
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Checks a variable before it is summed. It must exist, and the type of its value domain's
        /// descriptor must be Numeric or Montant. Each failure is logged with the alias and returns
        /// false, which makes the caller return 0.
        /// </summary>
        private bool _variableCorrecte(IVariable variable, string aliasUnique)
        {
            if (variable == null)
            {
                UbiLog.Warning("Variable non existante", aliasUnique);
                return false;
            }
            if (SalariePoste.MainManager.DomainDescriptorManager.GetDomainDescriptor(variable.ValeurDomaine.Value).DomainType
                != Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum.Numeric &&
                SalariePoste.MainManager.DomainDescriptorManager.GetDomainDescriptor(variable.ValeurDomaine.Value).DomainType
                != Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum.Montant &&
                SalariePoste.MainManager.DomainDescriptorManager.GetDomainDescriptor(variable.ValeurDomaine.Value).DomainType
                != Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum.Montant)
            {
                UbiLog.Warning("Entité non numérique", aliasUnique);
                return false;
            }

            return true;
        }

        /// <summary>
        /// This check and the two that follow log a warning naming the missing code and return
        /// false; callers then return 0 without computing any window.
        /// </summary>
        private bool _cumulCorrect(ICumul cumul, string code)
        {
            if (cumul == null)
            {
                UbiLog.Warning("Cumul non existant", code);
                return false;
            }

            return true;
        }

        private bool _cumulVariableCorrect(ICumulVariable cumulVariable, string code)
        {
            if (cumulVariable == null)
            {
                UbiLog.Warning("CumulVariable non existant", code);
                return false;
            }

            return true;
        }

        private bool _rubriqueCorrecte(IRubrique rubrique, string code)
        {
            if (rubrique == null)
            {
                UbiLog.Warning("Rubrique non existante", code);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tranche sums need both the rubrique and its Tranche, because SommePeriodeTranche reaches
        /// the bulletin tranche through rubrique.Tranche; if either is missing, a warning is logged
        /// and false is returned.
        /// </summary>
        private bool _rubriqueTrancheCorrecte(IRubrique rubrique, string code)
        {
            if (rubrique == null)
            {
                UbiLog.Warning("Rubrique non existante", code);
                return false;
            }
            if (rubrique.Tranche == null)
            {
                UbiLog.Warning("Tranche non existante", code);
                return false;
            }

            return true;
        }

        #endregion


        /// <summary>
        /// Counts the post's bulletins selected by the period filter script; with uniquementValide
        /// set, only bulletins whose EstValide() is true are counted. Whether the work period or
        /// the cumul period is matched against the window depends on typeDate.
        /// </summary>
        public int NbBulletinsPeriode(RechercheDate typeDate, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            int resultat = 0;
            foreach (IBulletin b in SalariePoste.Bulletins.SuchThat(BulletinScriptDansPeriode(typeDate, dateDebut, dateFin)))
            {
                if (!uniquementValide || b.EstValide())
                    resultat++;
            }

            return resultat;
        }

        /// <summary>
        /// Counts bulletins in the month window from _calculeMois. For example, numeroMois 3 with
        /// numeroAnnee 1 gives March, from the 1st to the 31st, of the year before the legal
        /// calculation date.
        /// </summary>
        public int NbBulletinsMensuel(RechercheDate typeDate, IBulletin bulletin, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculeMois(bulletin, numeroMois, numeroAnnee, ref dateDebut, ref dateFin);

            return NbBulletinsPeriode(typeDate, uniquementValide, dateDebut, dateFin);
        }

        /// <summary>
        /// Yearly sum of one rubrique element. The rubrique is looked up first because its
        /// initialization month and its ReinitialisationSortieDuSalarie flag shape the year window;
        /// an unknown code logs a warning and returns 0.
        /// </summary>
        public decimal SommeAnnuelleRubrique(RechercheDate typeDate, IBulletin bulletin, ElementEnum element,
            bool avecSigne, string codeRubrique, bool uniquementValide, int numeroAnnee)
        {
            IRubrique rubrique = SalariePoste.MainManager.PlanPaieManager.GetRubriqueBySK(codeRubrique);
            if (!_rubriqueCorrecte(rubrique, codeRubrique))
                return new decimal(0);

            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculeAnnee(bulletin, rubrique.MoisInitialisation, numeroAnnee, ref dateDebut, ref dateFin, rubrique.ReinitialisationSortieDuSalarie);

            return SommePeriodeRubrique(typeDate, element, avecSigne, codeRubrique,
                uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        /// <summary>
        /// Monthly sum: the month window does not depend on the rubrique, so there is no lookup
        /// here, and an unknown code gives 0 from SommePeriodeRubrique without any warning.
        /// </summary>
        public decimal SommeMensuelleRubrique(RechercheDate typeDate, IBulletin bulletin, ElementEnum element, bool avecSigne, string codeRubrique,
            bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculeMois(bulletin, numeroMois, numeroAnnee, ref dateDebut, ref dateFin);

            return SommePeriodeRubrique(typeDate, element, avecSigne, codeRubrique,
                uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        /// <summary>
        /// Quarterly sum; as in the yearly sum, the rubrique's initialization month fixes where
        /// positive quarter numbers start.
        /// </summary>
        public decimal SommeTrimestrielleRubrique(RechercheDate typeDate, IBulletin bulletin, ElementEnum element, bool avecSigne,
            string codeRubrique, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            IRubrique rubrique = SalariePoste.MainManager.PlanPaieManager.GetRubriqueBySK(codeRubrique);
            if (!_rubriqueCorrecte(rubrique, codeRubrique))
                return new decimal(0);

            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculeTrimestre(bulletin, rubrique.MoisInitialisation, numeroTrimestre, numeroAnnee,
            ref dateDebut, ref dateFin, rubrique.ReinitialisationSortieDuSalarie);

            return SommePeriodeRubrique(typeDate, element, avecSigne, codeRubrique,
                uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        /// <summary>
        /// Returns the filter script handed to SuchThat: PeriodeCumul matches bulletins on their
        /// cumul period, and any other RechercheDate matches them on their work period, both
        /// through CstBulletin scripts.
        /// </summary>
        public static string BulletinScriptDansPeriode(RechercheDate typeDate, UbiDate dateDebut, UbiDate dateFin)
        {
            if (typeDate == RechercheDate.PeriodeCumul)
                return CstBulletin.ScriptDansPeriodeCumul(dateDebut, dateFin);
            else
                return CstBulletin.ScriptDansPeriodeTravail(dateDebut, dateFin);
        }

        /// <summary>
        /// Core rubrique sum shared by the annual, monthly, quarterly and sliding-month variants.
        /// For each bulletin in the window (only valid ones when uniquementValide is set), it adds
        /// the chosen element of that bulletin's line for the rubrique; a bulletin without that
        /// line adds nothing.
        /// </summary>
        public decimal SommePeriodeRubrique(RechercheDate typeDate, ElementEnum element, bool avecSigne, string codeRubrique,
            bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
        {
            decimal resultat = new decimal(0);

            IRubrique rubrique = SalariePoste.MainManager.PlanPaieManager.GetRubriqueBySK(codeRubrique);

            if (rubrique != null)
            {
                foreach (IBulletin b in SalariePoste.Bulletins.SuchThat(BulletinScriptDansPeriode(typeDate, dateDebut, dateFin)))
                {
                    if (!uniquementValide || b.EstValide())
                    {
                        IBulletinRubrique bulletinRubrique = b.Helper.GetBulletinRubriqueByRubrique(rubrique.InstanceId);
                        if (bulletinRubrique != null)
                        {
                            // Base and rates are added as stored. For amounts, avecSigne picks
                            // MontantSalarial or MontantPatronal, and without it ValeurSalariale
                            // or ValeurPatronale is used. Any other element matches no branch and
                            // adds 0.
                            if (element == ElementEnum.Base)
                                resultat += bulletinRubrique.Base;
                            else if (element == ElementEnum.TauxSalarial)
                                resultat += bulletinRubrique.TauxSalarial;
                            else if (element == ElementEnum.MontantSalarial && avecSigne)
                                resultat += bulletinRubrique.MontantSalarial;
                            else if (element == ElementEnum.MontantSalarial && !avecSigne)
                                resultat += bulletinRubrique.ValeurSalariale;
                            else if (element == ElementEnum.TauxPatronal)
                                resultat += bulletinRubrique.TauxPatronal;
                            else if (element == ElementEnum.MontantPatronal && avecSigne)
                                resultat += bulletinRubrique.MontantPatronal;
                            else if (element == ElementEnum.MontantPatronal && !avecSigne)
                                resultat += bulletinRubrique.ValeurPatronale;
                        }
                    }
                }
            }

            // With an average type, the total is divided by the window length: for example, 3000
            // over a window that MonthInRange counts as 3 months gives 1000.
            if (moyenne != TypeMoyenneEnum.Aucune)
                return resultat / _diviseurMoyenne(dateDebut, dateFin, moyenne);

            return resultat;
        }

        /// <summary>
        /// Yearly sum of a tranche bound. The code given is a rubrique code and the tranche used is
        /// that rubrique's own, hence the _rubriqueTrancheCorrecte check.
        /// </summary>
        public decimal SommeAnnuelleTranche(RechercheDate typeDate, IBulletin bulletin, ElementTrancheEnum element, string codeRubrique,
            bool uniquementValide, int numeroAnnee)
        {
            IRubrique rubrique = SalariePoste.MainManager.PlanPaieManager.GetRubriqueBySK(codeRubrique);
            if (!_rubriqueTrancheCorrecte(rubrique, codeRubrique))
                return new decimal(0);

            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculeAnnee(bulletin, rubrique.MoisInitialisation, numeroAnnee, ref dateDebut, ref dateFin,
                rubrique.ReinitialisationSortieDuSalarie);

            return SommePeriodeTranche(typeDate, element, codeRubrique,
                uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        /// <summary>
        /// Monthly tranche sum with no lookup here; SommePeriodeTranche returns 0 when the rubrique
        /// or its tranche is missing.
        /// </summary>
        public decimal SommeMensuelleTranche(RechercheDate typeDate, IBulletin bulletin, ElementTrancheEnum element, string codeRubrique,
            bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculeMois(bulletin, numeroMois, numeroAnnee, ref dateDebut, ref dateFin);

            return SommePeriodeTranche(typeDate, element, codeRubrique,
                uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        public decimal SommeTrimestrielleTranche(RechercheDate typeDate, IBulletin bulletin, ElementTrancheEnum element, string codeRubrique,
            bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            IRubrique rubrique = SalariePoste.MainManager.PlanPaieManager.GetRubriqueBySK(codeRubrique);
            if (!_rubriqueTrancheCorrecte(rubrique, codeRubrique))
                return new decimal(0);

            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculeTrimestre(bulletin, rubrique.MoisInitialisation, numeroTrimestre, numeroAnnee,
            ref dateDebut, ref dateFin, rubrique.ReinitialisationSortieDuSalarie);

            return SommePeriodeTranche(typeDate, element, codeRubrique,
                uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        /// <summary>
        /// Adds the plafond or plancher of the bulletin tranche linked to the rubrique's tranche
        /// over every bulletin in the window, then averages when asked, as SommePeriodeRubrique
        /// does.
        /// </summary>
        public decimal SommePeriodeTranche(RechercheDate typeDate, ElementTrancheEnum element, string codeRubrique,
            bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
        {
            decimal resultat = new decimal(0);

            IRubrique rubrique = SalariePoste.MainManager.PlanPaieManager.GetRubriqueBySK(codeRubrique);

            if (rubrique != null && rubrique.Tranche != null)
            {
                foreach (IBulletin b in SalariePoste.Bulletins.SuchThat(BulletinScriptDansPeriode(typeDate, dateDebut, dateFin)))
                {
                    if (!uniquementValide || b.EstValide())
                    {
                        IBulletinTranche bulletinTranche = b.GetBulletinTrancheByTranche(rubrique.Tranche.InstanceId);
                        if (bulletinTranche != null)
                        {
                            // The two tests are independent, but element holds a single value, so
                            // each bulletin contributes at most one bound.
                            if (element == ElementTrancheEnum.Plafond)
                                resultat += bulletinTranche.Plafond;
                            if (element == ElementTrancheEnum.Plancher)
                                resultat += bulletinTranche.Plancher;
                        }
                    }
                }
            }

            if (moyenne != TypeMoyenneEnum.Aucune)
                return resultat / _diviseurMoyenne(dateDebut, dateFin, moyenne);

            return resultat;
        }

        /// <summary>
        /// Yearly cumul sum; the cumul supplies the initialization month and the exit-reset flag
        /// that shape the window.
        /// </summary>
        public decimal SommeAnnuelleCumul(RechercheDate typeDate, IBulletin bulletin, bool selonSens, string codeCumul,
            bool uniquementValide, int numeroAnnee)
        {
            ICumul cumul = SalariePoste.MainManager.PlanPaieManager.GetCumulBySK(codeCumul);
            if (!_cumulCorrect(cumul, codeCumul))
                return new decimal(0);

            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculeAnnee(bulletin, cumul.MoisInitialisation, numeroAnnee, ref dateDebut, ref dateFin, cumul.ReinitialisationSortieDuSalarie);

            return SommePeriodeCumul(typeDate, selonSens, codeCumul,
                uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        public decimal SommeMensuelleCumul(RechercheDate typeDate, IBulletin bulletin, bool selonSens, string codeCumul,
            bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculeMois(bulletin, numeroMois, numeroAnnee, ref dateDebut, ref dateFin);

            return SommePeriodeCumul(typeDate, selonSens, codeCumul,
                uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        public decimal SommeTrimestrielleCumul(RechercheDate typeDate, IBulletin bulletin, bool selonSens, string codeCumul, bool uniquementValide,
            int numeroTrimestre, int numeroAnnee)
        {
            ICumul cumul = SalariePoste.MainManager.PlanPaieManager.GetCumulBySK(codeCumul);
            if (!_cumulCorrect(cumul, codeCumul))
                return new decimal(0);

            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculeTrimestre(bulletin, cumul.MoisInitialisation, numeroTrimestre, numeroAnnee,
            ref dateDebut, ref dateFin, cumul.ReinitialisationSortieDuSalarie);

            return SommePeriodeCumul(typeDate, selonSens, codeCumul,
                uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        /// <summary>
        /// Adds each windowed bulletin's value for the cumul. selonSens reads Valeur_SelonSens
        /// instead of the raw Valeur, and an unknown code gives 0, averaged or not.
        /// </summary>
        public decimal SommePeriodeCumul(RechercheDate typeDate, bool selonSens, string codeCumul,
            bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
        {
            decimal resultat = new decimal(0);

            ICumul cumul = SalariePoste.MainManager.PlanPaieManager.GetCumulBySK(codeCumul);

            if (cumul != null)
            {
                foreach (IBulletin b in SalariePoste.Bulletins.SuchThat(BulletinScriptDansPeriode(typeDate, dateDebut, dateFin)))
                {
                    if (!uniquementValide || b.EstValide())
                    {
                        IBulletinCumul bulletinCumul = b.GetBulletinCumulByCumul(cumul.InstanceId);
                        if (bulletinCumul != null)
                        {
                            if (selonSens)
                                resultat += bulletinCumul.Valeur_SelonSens;
                            else
                                resultat = resultat + bulletinCumul.Valeur;
                        }
                    }
                }
            }

            if (moyenne != TypeMoyenneEnum.Aucune)
                return resultat / _diviseurMoyenne(dateDebut, dateFin, moyenne);

            return resultat;
        }

        /// <summary>
        /// Same scheme as SommePeriodeCumul, applied to a cumul variable and always adding the
        /// bulletin line's Valeur.
        /// </summary>
        public decimal SommePeriodeCumulVariable(RechercheDate typeDate, string codeCumulVariable,
            bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
        {
            decimal resultat = new decimal(0);

            ICumulVariable cumulVariable = SalariePoste.MainManager.PlanPaieManager.GetCumulVariableBySK(codeCumulVariable);

            if (cumulVariable != null)
            {
                foreach (IBulletin b in SalariePoste.Bulletins.SuchThat(BulletinScriptDansPeriode(typeDate, dateDebut, dateFin)))
                {
                    if (!uniquementValide || b.EstValide())
                    {
                        IBulletinCumulVariable bulletinCumulVariable = b.GetBulletinCumulVariableByCumulVariable(cumulVariable.InstanceId);
                        if (bulletinCumulVariable != null)
                            resultat += bulletinCumulVariable.Valeur;
                    }
                }
            }

            if (moyenne != TypeMoyenneEnum.Aucune)
                return resultat / _diviseurMoyenne(dateDebut, dateFin, moyenne);

            return resultat;
        }

        /// <summary>
        /// Monthly cumul-variable sum. The window needs no lookup, so a missing code only shows up
        /// inside SommePeriodeCumulVariable, as a silent 0.
        /// </summary>
        public decimal SommeMensuelleCumulVariable(RechercheDate typeDate, IBulletin bulletin, string codeCumulVariable, bool uniquementValide,
            int numeroMois, int numeroAnnee)
        {
            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculeMois(bulletin, numeroMois, numeroAnnee, ref dateDebut, ref dateFin);

            return SommePeriodeCumulVariable(typeDate, codeCumulVariable, uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        public decimal SommeTrimestrielleCumulVariable(RechercheDate typeDate, IBulletin bulletin, string codeCumulVariable, bool uniquementValide,
            int numeroTrimestre, int numeroAnnee)
        {
            ICumulVariable cumulVariable = SalariePoste.MainManager.PlanPaieManager.GetCumulVariableBySK(codeCumulVariable);
            if (!_cumulVariableCorrect(cumulVariable, codeCumulVariable))
                return new decimal(0);

            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculeTrimestre(bulletin, cumulVariable.MoisInitialisation, numeroTrimestre, numeroAnnee,
            ref dateDebut, ref dateFin, cumulVariable.ReinitialisationSortieDuSalarie);

            return SommePeriodeCumulVariable(typeDate, codeCumulVariable, uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        public decimal SommeAnnuelleCumulVariable(RechercheDate typeDate, IBulletin bulletin, string codeCumulVariable, bool uniquementValide,
            int numeroAnnee)
        {
            ICumulVariable cumulVariable = SalariePoste.MainManager.PlanPaieManager.GetCumulVariableBySK(codeCumulVariable);
            if (!_cumulVariableCorrect(cumulVariable, codeCumulVariable))
                return new decimal(0);

            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculeAnnee(bulletin, cumulVariable.MoisInitialisation, numeroAnnee, ref dateDebut, ref dateFin,
                cumulVariable.ReinitialisationSortieDuSalarie);

            return SommePeriodeCumulVariable(typeDate, codeCumulVariable, uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        /// <summary>
        /// Yearly variable sum, looked up by unique alias; the variable must pass _variableCorrecte
        /// before its initialization month is used for the window.
        /// </summary>
        public decimal SommeAnnuelleVariable(RechercheDate typeDate, IBulletin bulletin, string aliasUnique,
            bool uniquementValide, int numeroAnnee)
        {
            IVariable variable = SalariePoste.MainManager.PlanPaieManager.GetVariableByAliasUnique(aliasUnique);
            if (!_variableCorrecte(variable, aliasUnique))
                return new decimal(0);

            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculeAnnee(bulletin, variable.MoisInitialisation, numeroAnnee, ref dateDebut, ref dateFin,
                variable.ReinitialisationSortieDuSalarie);

            return SommePeriodeVariable(typeDate, aliasUnique, uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        public decimal SommeMensuelleVariable(RechercheDate typeDate, IBulletin bulletin, string aliasUnique,
            bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculeMois(bulletin, numeroMois, numeroAnnee, ref dateDebut, ref dateFin);

            return SommePeriodeVariable(typeDate, aliasUnique, uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        public decimal SommeTrimestrielleVariable(RechercheDate typeDate, IBulletin bulletin, string aliasUnique, bool uniquementValide,
            int numeroTrimestre, int numeroAnnee)
        {
            IVariable variable = SalariePoste.MainManager.PlanPaieManager.GetVariableByAliasUnique(aliasUnique);
            if (!_variableCorrecte(variable, aliasUnique))
                return new decimal(0);

            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculeTrimestre(bulletin, variable.MoisInitialisation, numeroTrimestre, numeroAnnee,
            ref dateDebut, ref dateFin, variable.ReinitialisationSortieDuSalarie);

            return SommePeriodeVariable(typeDate, aliasUnique, uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        /// <summary>
        /// True when no presence rubrique is requested (null) or when the bulletin carries a line
        /// for it; this keeps only bulletins in which a given rubrique was computed.
        /// </summary>
        private bool _testPresenceRubrique(IBulletin bulletin, IRubrique presenceRubrique)
        {
            return (presenceRubrique == null || bulletin.Helper.GetBulletinRubriqueByRubrique(presenceRubrique.InstanceId) != null);
        }

        /// <summary>
        /// Sums the numeric value of a variable over the windowed bulletins, skipping any bulletin
        /// that lacks presenceRubrique when one is given. The variable is validated again here, so
        /// direct callers also get a warning and 0 for an unknown or non-numeric alias.
        /// </summary>
        public decimal SommePeriodeVariable(RechercheDate typeDate, string aliasUnique, bool uniquementValide,
            UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne, IRubrique presenceRubrique)
        {
            decimal resultat = new decimal(0);

            IVariable variable = SalariePoste.MainManager.PlanPaieManager.GetVariableByAliasUnique(aliasUnique);
            if (!_variableCorrecte(variable, aliasUnique))
                return resultat;

            foreach (IBulletin b in SalariePoste.Bulletins.SuchThat(BulletinScriptDansPeriode(typeDate, dateDebut, dateFin)))
            {
                if (!uniquementValide || b.EstValide())
                {
                    if (_testPresenceRubrique(b, presenceRubrique))
                    {
                        IBulletinVariable bulletinVariable = b.GetBulletinVariableByVariable(variable.InstanceId);
                        if (bulletinVariable != null)
                            resultat += bulletinVariable.Valeur.ValeurNumerique();
                    }
                }
            }

            if (moyenne != TypeMoyenneEnum.Aucune)
                return resultat / _diviseurMoyenne(dateDebut, dateFin, moyenne);

            return resultat;
        }

        /// <summary>
        /// Overload without a presence filter: passing null makes _testPresenceRubrique accept
        /// every bulletin.
        /// </summary>
        public decimal SommePeriodeVariable(RechercheDate typeDate, string aliasUnique, bool uniquementValide,
            UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
        {
            return SommePeriodeVariable(typeDate, aliasUnique, uniquementValide, dateDebut, dateFin, moyenne, null);
        }

        /// <summary>
        /// Sums plancher or plafond for a tranche looked up directly by its own code, unlike
        /// SommePeriodeTranche, which goes through a rubrique. It never averages and returns 0 for
        /// an unknown code.
        /// </summary>
        private decimal _sommePeriodeTranche(RechercheDate typeDate, ElementTranche element, string codeTranche,
            bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, IRubrique presenceRubrique)
        {
            decimal resultat = new decimal(0);

            ITranche tranche = SalariePoste.MainManager.PlanPaieManager.GetTrancheBySK(codeTranche);

            if (tranche != null)
            {
                foreach (IBulletin b in SalariePoste.Bulletins.SuchThat(BulletinScriptDansPeriode(typeDate, dateDebut, dateFin)))
                {
                    if (!uniquementValide || b.EstValide())
                    {
                        if (_testPresenceRubrique(b, presenceRubrique))
                        {
                            IBulletinTranche bulletinTranche = b.GetBulletinTrancheByTranche(tranche.InstanceId);
                            if (bulletinTranche != null)
                            {
                                if (element == ElementTranche.Plancher)
                                    resultat += bulletinTranche.Plancher;

                                if (element == ElementTranche.Plafond)
                                    resultat += bulletinTranche.Plafond;
                            }
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// The four public Plancher and Plafond overloads only fix the bound, and the shorter ones
        /// pass null as presenceRubrique.
        /// </summary>
        public decimal SommePeriodePlancher(RechercheDate typeDate, string codeTranche, bool uniquementValide, UbiDate dateDebut,
            UbiDate dateFin, IRubrique presenceRubrique)
        {
            return _sommePeriodeTranche(typeDate, ElementTranche.Plancher, codeTranche, uniquementValide, dateDebut, dateFin,
                presenceRubrique);
        }

        public decimal SommePeriodePlancher(RechercheDate typeDate, string codeTranche, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            return SommePeriodePlancher(typeDate, codeTranche, uniquementValide, dateDebut, dateFin, null);
        }

        public decimal SommePeriodePlafond(RechercheDate typeDate, string codeTranche, bool uniquementValide, UbiDate dateDebut,
            UbiDate dateFin, IRubrique presenceRubrique)
        {
            return _sommePeriodeTranche(typeDate, ElementTranche.Plafond, codeTranche, uniquementValide, dateDebut, dateFin,
                presenceRubrique);
        }

        public decimal SommePeriodePlafond(RechercheDate typeDate, string codeTranche, bool uniquementValide,
            UbiDate dateDebut, UbiDate dateFin)
        {
            return SommePeriodePlafond(typeDate, codeTranche, uniquementValide, dateDebut, dateFin, null);
        }

        /// <summary>
        /// Sums a rubrique element over the sliding window from _calculePeriode, always matching
        /// bulletins on their cumul period and never averaging. For example, nbMois -12 covers the
        /// 1st of the month twelve months back through dateReference.
        /// </summary>
        public decimal SommeParNombreDeMoisRubrique(ElementEnum element, bool avecSigne, string codeRubrique,
            bool uniquementValide, UbiDate dateReference, int nbMois)
        {

            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculePeriode(dateReference, nbMois, ref dateDebut, ref dateFin);

            return SommePeriodeRubrique(RechercheDate.PeriodeCumul ,element, avecSigne, codeRubrique,
                uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        /// <summary>
        /// Cumul counterpart of SommeParNombreDeMoisRubrique, with the same window and the same
        /// cumul-period matching.
        /// </summary>
        public decimal SommeParNombreDeMoisCumul(bool selonSens, string codeCumul,
            bool uniquementValide, UbiDate dateReference, int nbMois)
        {
            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculePeriode(dateReference, nbMois, ref dateDebut, ref dateFin);

            return SommePeriodeCumul(RechercheDate.PeriodeCumul, selonSens, codeCumul,
                uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        public decimal SommeParNombreDeMoisVariable(string aliasUnique, bool uniquementValide, UbiDate dateReference, int nbMois)
        {
            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            _calculePeriode(dateReference, nbMois, ref dateDebut, ref dateFin);

            return SommePeriodeVariable(RechercheDate.PeriodeCumul, aliasUnique, uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        /// <summary>
        /// Adds the amount, days or hours of the post's events of one nature whose validity, as
        /// CstEvenement's script defines it, falls in the window, then averages when asked. An
        /// unknown nature code gives 0.
        /// </summary>
        public decimal SommePeriodeEvenement(TypeValeurEvenementEnum valeur, string codeNature, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne)
        {
            decimal resultat = new decimal(0);

            INatureEvenement natureEvenement = SalariePoste.MainManager.PlanningsManager.GetNatureEvenementBySK(codeNature);

            if (natureEvenement != null)
            {
                foreach (IEvenement e in SalariePoste.Evenements.SuchThat(
                    CstEvenement.ScriptDansPeriodeDateValidite(natureEvenement.InstanceId, dateDebut, dateFin)))
                {
                    if (valeur == TypeValeurEvenementEnum.Montant)
                        resultat += e.Montant;

                    if (valeur == TypeValeurEvenementEnum.Jours)
                        resultat += e.NbJours;

                    if (valeur == TypeValeurEvenementEnum.Heures)
                        resultat += e.NbHeures;
                }
            }

            if (moyenne != TypeMoyenneEnum.Aucune)
                return resultat / _diviseurMoyenne(dateDebut, dateFin, moyenne);

            return resultat;
        }

        /// <summary>
        /// Sets the work period of a new bulletin. It follows on from the current bulletin unless
        /// surMoisPaie asks to align it on the pay month; the end is always the last day of the
        /// start's month.
        /// </summary>
        public void CalculePeriodeTravailleeProchainBulletin(IBulletin bulletin, bool surMoisPaie)
        {
            // Example: a current bulletin ending on the 31st of March makes the next one run from
            // the 1st to the 30th of April.
            if (SalariePoste.BulletinEnCours != null && !surMoisPaie)
            {
                bulletin.DateDebut = SalariePoste.BulletinEnCours.DateFin.AddDays(1);
            }
            else
            {
                // Pay-month case: the start is the later of the pay month's first day and the
                // entry date, so an employee hired on the 10th starts on the 10th. When either
                // date is missing, the pay month's start is assigned as is.
                UbiDate periode = PaieOutils.DebutMoisPaie(MainManager);
                if (periode != null && SalariePoste.DateEntree != null)
                {
                    bulletin.DateDebut = SalariePoste.DateEntree > periode ? SalariePoste.DateEntree : periode;
                }
                else
                {
                    bulletin.DateDebut = periode;
                }
            }
            bulletin.DateFin = bulletin.DateDebut.EndOfMonth;
        }

        /// <summary>
        /// Turns the variable's per-bulletin values into ranges of unchanged value, starting from
        /// the entry date. The list starts with one range seeded at the entry date, and each
        /// bulletin either extends the current range or opens a new one. The result is empty when
        /// the alias is unknown or the post has no bulletins.
        /// </summary>
        public UbiList<IHistoriqueVariableDto> HistoriquesVariableByAliasUnique(string aliasUnique)
        {
            UbiList<IHistoriqueVariableDto> liste = PaieUbiList.Salaries.NewHistoriqueVariableCollection();
            UbiDate dateDebut = SalariePoste.DateEntree;
            UbiVariant valeurCourante = null;
            long? valeurDomaineCourante = null;
            object valeurStockeeCourante = null;
            bool premierElement = true;
            // The seed range is reused for the first bulletin, so the first range starts at the
            // entry date even when that bulletin starts later.
            IHistoriqueVariableDto dtoCourant = (IHistoriqueVariableDto)PaieModel.Instance.SalariesModel.HistoriqueVariableDtoModel.CreateObject(null, SalariePoste.MainManager);

            dtoCourant.DateDebut = dateDebut;
            dtoCourant.DateFin = dateDebut;
            dtoCourant.Valeur = null;
            liste.Add(dtoCourant);
            IVariable variable = SalariePoste.MainManager.PlanPaieManager.GetVariableByAliasUnique(aliasUnique);
            if (variable != null)
            {
                IBulletinVariable bulletinVariable;
                foreach (IBulletin bulletin in SalariePoste.Bulletins)
                {
                    bulletinVariable = bulletin.GetBulletinVariableByVariable(variable.InstanceId);
                    if (bulletinVariable != null)
                    {
                        valeurCourante = bulletinVariable.Valeur;
                        valeurDomaineCourante = bulletinVariable.ValeurDomaine;
                        valeurStockeeCourante = bulletinVariable.ValeurStockee;
                    }
                    else
                    {
                        valeurCourante = null;
                        valeurDomaineCourante = null;
                        valeurStockeeCourante = null;
                    }
                    // A new range is opened when the value differs or when the bulletin does not
                    // start on dateDebut, the day after the current range ends. For example,
                    // values 10, 10 and 12 on consecutive monthly bulletins give two ranges: 10
                    // over the first two months and 12 over the third.
                    if (dtoCourant.Valeur != valeurCourante || premierElement || dateDebut != bulletin.DateDebut)
                    {
                        if (premierElement)
                        {
                            dtoCourant.DateFin = bulletin.DateFin;
                            dtoCourant.Valeur = valeurCourante;
                            dtoCourant.ValeurDomaine = valeurDomaineCourante;
                            dtoCourant.ValeurStockee = valeurStockeeCourante;
                        }
                        else
                        {
                            dtoCourant = (IHistoriqueVariableDto)PaieModel.Instance.SalariesModel.HistoriqueVariableDtoModel.CreateObject(null, SalariePoste.MainManager);
                            dtoCourant.DateDebut = bulletin.DateDebut;
                            dtoCourant.DateFin = bulletin.DateFin;
                            dtoCourant.Valeur = valeurCourante;
                            dtoCourant.ValeurDomaine = valeurDomaineCourante;
                            dtoCourant.ValeurStockee = valeurStockeeCourante;
                            liste.Add(dtoCourant);
                        }
                    }
                    else
                    {
                        // The value is unchanged and the bulletin is contiguous, so the range is
                        // extended to this bulletin's end.
                        dtoCourant.DateFin = bulletin.DateFin;
                    }
                    // Sets the day on which a contiguous next bulletin must start.
                    dateDebut = dtoCourant.DateFin.AddDays(1);
                    premierElement = false;
                }
            }
            // No bulletin was seen, so the seed range is dropped rather than returned with a null
            // value.
            if (premierElement)
            {
                liste.Clear();
            }
            return liste.Freeze();
        }

        /// <summary>
        /// After the conventional status changes, the salary type is reset to monthly and any
        /// annual flat rate is cleared.
        /// </summary>
        public void OnAfterSetIdStatutConventionnel()
        {
            SalariePoste.TypeSalaire = TypeSalaireEnum.Mensuel;
            SalariePoste.TypeForfaitAnnuel = TypeForfaitAnnuelEnum.Aucun;
            SalariePoste.ValeurForfaitAnnuel = 0;
        }

        /// <summary>
        /// A salary type change clears the annual flat rate. The monthly leave indemnity flag is
        /// turned on for non-monthly-paid hourly staff and off for every other salary type.
        /// </summary>
        public void OnAfterSetTypeSalaire()
        {
            SalariePoste.TypeForfaitAnnuel = TypeForfaitAnnuelEnum.Aucun;
            SalariePoste.ValeurForfaitAnnuel = 0;
            SalariePoste.IndemniteCPMensuelle = (SalariePoste.TypeSalaire == TypeSalaireEnum.HoraireNonMensualise);
        }

        /// <summary>
        /// Gives the flat-rate value a default that matches its kind: 0 for none, or the company's
        /// default hours or days; any other enum value leaves it unchanged.
        /// </summary>
        public void OnAfterSetTypeForfaitAnnuel()
        {
            switch (SalariePoste.TypeForfaitAnnuel)
            {
                case TypeForfaitAnnuelEnum.Aucun:
                    SalariePoste.ValeurForfaitAnnuel = 0;
                    break;
                case TypeForfaitAnnuelEnum.Heures:
                    SalariePoste.ValeurForfaitAnnuel = ValeursDefaut.Instance.Societe.ValeurForfaitAnnuelPourHeures;
                    break;
                case TypeForfaitAnnuelEnum.Jours:
                    SalariePoste.ValeurForfaitAnnuel = ValeursDefaut.Instance.Societe.ValeurForfaitAnnuelPourJours;
                    break;
            }
        }


        #region Gestion des compteurs

        /// <summary>
        /// Collects bulletins whose end date lies in [debut, fin], both bounds included; in
        /// carry-over mode, only bulletins that EstBulletinReprise() accepts are kept. The order
        /// follows SalariePoste.Bulletins.
        /// </summary>
        public UbiList<IBulletin> _getBulletinsPeriodePourCompteur(UbiDate debut, UbiDate fin, bool enReprise)
        {
            // Inclusion des bulletins commençant en dehors de la période empêche le calcul dichronique des bulletins > bugs
            UbiList<IBulletin> lstBulletins = PaieUbiList.Bulletins.NewBulletinCollection();
            foreach (IBulletin b in SalariePoste.Bulletins)
            {
                if (b.DateFin >= debut && b.DateFin <= fin)
                {
                    if (!enReprise || (enReprise && b.Helper.EstBulletinReprise()))
                    {
                        lstBulletins.Add(b);
                    }
                }
            }
            return lstBulletins;
        }

        /// <summary> fonction interne pour calculer les valeurs obtentions/prises du compteur "compteur" pour le bulletin "bulletin" </summary>
        private void _cumuleCompteurPeriode(ICompteur compteur, IBulletin bulletin, ref UbiList<ISalarieCompteurPeriodeDto> periodes, bool enReprise, int decalagePeriode, bool avecBrut)
        {
            // Folds one bulletin into the period list; decalagePeriode is the index of the period
            // containing the bulletin's end date.
            IBulletinCompteur bulCompteur = bulletin.GetBulletinCompteurByCompteur(compteur.InstanceId);
            if (bulCompteur != null)
            {
                // Acquired amounts, normal and supplementary, go to the bulletin's own period.
                periodes[decalagePeriode].ValeurAcquise = periodes[decalagePeriode].ValeurAcquise + bulCompteur.ValeurAcquise;
                periodes[decalagePeriode].ValeurAcquiseSupplementaire = periodes[decalagePeriode].ValeurAcquiseSupplementaire + bulCompteur.ValeurAcquiseSupplementaire;
                // Entry i of ValeurPrisePeriode is taken from period decalagePeriode + i. For
                // example, a bulletin in period 1 with [2, 3] adds 2 to period 1 and 3 to period
                // 2; when only periods 0 and 1 exist, the bound test drops the 3.
                for (int i = 0; i < bulCompteur.ValeurPrisePeriode.Length; i++)
                {
                    if ((i + decalagePeriode) <= (periodes.Count - 1))
                    {
                        periodes[i + decalagePeriode].ValeurPrise = periodes[i + decalagePeriode].ValeurPrise + bulCompteur.ValeurPrisePeriode[i];
                    }
                }
                // After each bulletin, the remaining balance of every period is refreshed from
                // that DTO's total acquired and total taken.
                for (int j = 0; j < periodes.Count; j++)
                {
                    periodes[j].ResteAPrendreTotal = periodes[j].ValeurAcquiseTotale - periodes[j].ValeurPriseTotale;
                }
            }
            // The holiday-gross cumul BrutConges is added to the period's amount for carry-over
            // bulletins in carry-over mode, or for any bulletin when avecBrut is set. This runs
            // even when the bulletin has no counter line.
            if ((enReprise && bulletin.Helper.EstBulletinReprise()) || avecBrut)
            {
                ICumul cum = bulletin.MainManager.PlanPaieManager.GetCumulBySK(CstDonnees.Instance.Cumul.BrutConges);
                if (cum != null)
                {
                    IBulletinCumul bulCumul = bulletin.GetBulletinCumulByCumul(cum.InstanceId);
                    if (bulCumul != null)
                    {
                        periodes[decalagePeriode].ValeurMontant = periodes[decalagePeriode].ValeurMontant + bulCumul.Valeur;
                    }
                }
            }
        }

        /// <summary>
        /// Take duration from the counter as configured for the post's profile when GetCompteurReel
        /// finds one, in which case its value is used even if null; otherwise the counter's own
        /// duration is used.
        /// </summary>
        public int? DureeDePriseReelle(ICompteur compteur)
        {
            UbiList<IProfil> lstPeriodes = null;
            ICompteurReelDto cp = compteur.Helper.GetCompteurReel(SalariePoste.SalariePosteProfil, ref lstPeriodes, null, null);
            int? dureeDePrise = compteur.DureeDePrise;
            if (cp != null)
                dureeDePrise = cp.DureeDePrise;
            return dureeDePrise;
        }

        /// <summary>Délai de prise du compteur réel du poste, à défaut celui du compteur.</summary>
        public int? DelaiDePriseReelle(ICompteur compteur)
        {
            UbiList<IProfil> lstPeriodes = null;
            ICompteurReelDto cp = compteur.Helper.GetCompteurReel(SalariePoste.SalariePosteProfil, ref lstPeriodes, null, null);
            return cp != null ? cp.DelaiDePrise : compteur.DelaiDePrise;
        }

        /// <summary>Mois d'initialisation du compteur réel du poste, à défaut celui du compteur.</summary>
        public MoisEnum? MoisInitialisationReelle(ICompteur compteur)
        {
            UbiList<IProfil> lstPeriodes = null;
            ICompteurReelDto cp = compteur.Helper.GetCompteurReel(SalariePoste.SalariePosteProfil, ref lstPeriodes, null, null);
            return cp != null ? cp.MoisInitialisation : compteur.MoisInitialisation;
        }

        /// <summary> créée une collection de compteurs à trois niveaux : pour rendre possible l'affichage dans des grilles à deux niveaux</summary>
        private void ChargeUnCompteurPeriode(ICompteur compteur, IBulletin bulletinDemandeur, ref UbiList<ISalarieCompteurPeriodesDto> listCompteurs,
            bool enReprise, int nbPeriodesDemandees, UbiDate dateRegularisation, bool avecValeurs, bool avecBrut)
        {
            // Carry-over works from the post's first bulletin, or the current one when there is
            // none, instead of the requesting bulletin, so the periods are laid out from the
            // earliest bulletin.
            IBulletin bulletin = bulletinDemandeur;
            if (enReprise)
            {
                bulletin = _premierBulletinReel();
            }
            // A new entry is appended and filled in place through LastElement; the periods are
            // added to it at the end, even when no values are computed.
            listCompteurs.AddNew();
            listCompteurs.LastElement.Compteur = compteur;
            listCompteurs.LastElement.CodeCompteur = compteur.Code;
            listCompteurs.LastElement.IdCompteur = compteur.InstanceId;
            listCompteurs.LastElement.Salarie = SalariePoste.Salarie;
            int? dureePrise = DureeDePriseReelle(compteur);
            // The code reads the period list newest first: index 0 is the most recent period, and
            // the overall span runs from the last element's start to the first element's end.
            UbiList<ISalarieCompteurPeriodeDto> periodes = compteur.Helper.InitialisePeriodes(bulletin, nbPeriodesDemandees, dateRegularisation, dureePrise);
            if (periodes.FirstElement != null)
            {
                if (enReprise)
                {
                    // supprimer toutes les périodes dont la date de départ est supérieure à l'antériorité ...
                    UbiDate finAnterieur = bulletin != null ? bulletin.DateDebut.BegOfMonth : PaieOutils.DebutMoisPaie(MainManager);
                    // Example: if the first bulletin starts on the 15th of June, finAnterieur is
                    // the 1st of June. Periods starting on or after that date are removed, and a
                    // period running into June is cut to end on the 31st of May.
                    while (periodes.FirstElement != null && periodes.FirstElement.DateDebut >= finAnterieur)
                        periodes.RemoveObjectAt(0);
                    // ... et modifier la dernière pour qu'elle fonctionne au niveau des prises
                    if (periodes.FirstElement != null && periodes.FirstElement.DateDebut < finAnterieur && periodes.FirstElement.DateFin >= finAnterieur)
                        periodes.FirstElement.DateFin = finAnterieur.AddDays(-1);
                }
                // Calcul des obtentions et des prises
                if (avecValeurs && periodes.Count > 0)
                {
                    // Bulletins are fetched once over the whole span, then each one is placed in
                    // the first period containing its end date; a bulletin falling in no period
                    // defaults to index 0.
                    UbiList<IBulletin> bulletinsDansPeriode = _getBulletinsPeriodePourCompteur(periodes.LastElement.DateDebut, periodes.FirstElement.DateFin, enReprise);
                    int decalagePeriode, i;
                    foreach (IBulletin b in bulletinsDansPeriode)
                    {
                        decalagePeriode = 0;
                        for (i = 0; i < periodes.Count; i++)
                        {
                            if (b.DateFin >= periodes[i].DateDebut && b.DateFin <= periodes[i].DateFin)
                            {
                                decalagePeriode = i;
                                break;
                            }
                        }
                        _cumuleCompteurPeriode(compteur, b, ref periodes, enReprise, decalagePeriode, avecBrut);
                        // Sub-counters are folded into the same periods, never in carry-over mode
                        // and without the gross amount.
                        foreach (ICompteur cpt in compteur.SousCompteurs)
                        {
                            _cumuleCompteurPeriode(cpt, b, ref periodes, false, decalagePeriode, false);
                        }
                    }
                }
            }
            // Real remaining balance: taken amounts count for every period not marked AcquisPerdu,
            // and acquired amounts only for periods marked AcquisDisponible. For example, 25
            // acquired and 10 taken in an available period, plus 3 taken in a period not yet
            // available, give 25 - 13 = 12.
            decimal totalAcquisDispo = new decimal(0);
            decimal totalPris = new decimal(0);
            foreach (var periode in periodes)
            {
                listCompteurs.LastElement.Periodes.Add(periode);
                if (!periode.AcquisPerdu)
                    totalPris += periode.ValeurPriseTotale;
                if (periode.AcquisDisponible)
                    totalAcquisDispo += periode.ValeurAcquiseTotale;
            }
            listCompteurs.LastElement.ResteAPrendreReel = totalAcquisDispo - totalPris;
        }

        /// <summary>
        /// Loads every counter of the plan for the requesting bulletin, with values, a requested
        /// period count of 0, no carry-over and no gross amount.
        /// </summary>
        private UbiList<ISalarieCompteurPeriodesDto> initialiseCompteurPeriodes(IBulletin bulletinDemandeur)
        {
            UbiList<ISalarieCompteurPeriodesDto> ret = PaieUbiList.Salaries.NewSalarieCompteurPeriodesCollection();
            foreach (ICompteur compteur in SalariePoste.MainManager.PlanPaieManager.GetAllCompteurs())
            {
                ChargeUnCompteurPeriode(compteur, bulletinDemandeur, ref ret, false, 0, null, true, false);
            }
            return ret;
        }

        /// <summary>
        /// Builds a one-entry list for a single counter.
        /// </summary>
        private UbiList<ISalarieCompteurPeriodesDto> getCompteurPeriode(ICompteur compteur, IBulletin bulletinDemandeur, bool enReprise,
            int nbPeriodesDemandees, UbiDate dateRegularisation, bool avecValeurs, bool avecBrut)
        {
            UbiList<ISalarieCompteurPeriodesDto> ret = PaieUbiList.Salaries.NewSalarieCompteurPeriodesCollection();
            ChargeUnCompteurPeriode(compteur, bulletinDemandeur, ref ret, enReprise, nbPeriodesDemandees, dateRegularisation, avecValeurs, avecBrut);
            return ret;
        }

        /// <summary>
        /// Public entry point that computes values; the carry-over code calls
        /// CompteurPeriodeSansValeurs instead, since it only needs the period dates.
        /// </summary>
        public UbiList<ISalarieCompteurPeriodesDto> CompteurPeriode(ICompteur compteur, IBulletin bulletinDemandeur, bool enReprise,
            int nbPeriodesDemandees, UbiDate dateRegularisation = null, bool avecBrut = false)
        {
            return getCompteurPeriode(compteur, bulletinDemandeur, enReprise, nbPeriodesDemandees, dateRegularisation, true, avecBrut);
        }

        public UbiList<ISalarieCompteurPeriodesDto> CompteurPeriodeSansValeurs(ICompteur compteur, IBulletin bulletinDemandeur, bool enReprise,
            int nbPeriodesDemandees, UbiDate dateRegularisation)
        {
            return getCompteurPeriode(compteur, bulletinDemandeur, enReprise, nbPeriodesDemandees, dateRegularisation, false, false);
        }

        /// <summary>
        /// Recomputed on every read from the current bulletin, so each read repeats all the
        /// bulletin scans for every counter.
        /// </summary>
        public UbiList<ISalarieCompteurPeriodesDto> CompteurPeriodes
        {
            get
            {
                return initialiseCompteurPeriodes(SalariePoste.BulletinEnCours);
            }
        }

        /// <summary>
        /// Counter value carried by a single bulletin, as opposed to the totals from
        /// _compteurValeurTotal; a null bulletin or an unknown code gives 0.
        /// </summary>
        private decimal _compteurValeurEnCours(bool acquis, IBulletin bulletin, string code, int periode)
        {
            if (bulletin == null)
                return new decimal(0);

            ICompteur compteur = SalariePoste.MainManager.PlanPaieManager.GetCompteurBySK(code);
            if (compteur == null)
                return new decimal(0);

            decimal valeur = new decimal(0);
            IBulletinCompteur bulletinCompteur = bulletin.Helper.GetBulletinCompteurByCompteur(compteur.InstanceId);
            if (bulletinCompteur != null)
            {
                // Acquired is the normal amount plus the supplementary amount.
                if (acquis)
                    valeur = bulletinCompteur.ValeurAcquise + bulletinCompteur.ValeurAcquiseSupplementaire;
                else
                {
                    // Taken: a negative periode sums all entries of ValeurPrisePeriode; otherwise
                    // the entry at that index is used, or 0 when it is out of range. With [1.5,
                    // 2], -1 gives 3.5, 1 gives 2 and 5 gives 0.
                    if (periode < 0)
                    {
                        for (int i = 0; i < bulletinCompteur.ValeurPrisePeriode.Length; i++)
                            valeur = valeur + bulletinCompteur.ValeurPrisePeriode[i];
                    }
                    else
                    {
                        if (periode < bulletinCompteur.ValeurPrisePeriode.Length)
                            valeur = bulletinCompteur.ValeurPrisePeriode[periode];
                    }
                }
            }
            return valeur;
        }

        public decimal CompteurAcquisEnCours(IBulletin bulletin, string code, int periode)
        {
            return _compteurValeurEnCours(true, bulletin, code, periode);
        }

        public decimal CompteurPrisEnCours(IBulletin bulletin, string code, int periode)
        {
            return _compteurValeurEnCours(false, bulletin, code, periode);
        }

        /// <summary> renvoie la valeur totale des compteurs</summary>
        private decimal _compteurValeurTotal(elementCompteur element, IBulletin bulletin, string code, bool uniquementValide, int periode)
        {
            // Totals a counter over bulletins. The periods come from InitialisePeriodes with
            // periode as the requested count, and a periode at or past the end of the list returns
            // 0. A negative periode works on the whole span, a non-negative one on that single
            // period.
            ICompteur compteur = SalariePoste.MainManager.PlanPaieManager.GetCompteurBySK(code);
            if (compteur == null)
                return new decimal(0);

            int? dureePrise = DureeDePriseReelle(compteur);
            UbiList<ISalarieCompteurPeriodeDto> periodes = compteur.Helper.InitialisePeriodes(bulletin, periode, null, dureePrise);
            if (periode >= periodes.Count)
                return new decimal(0);

            decimal acquis = new decimal(0);
            decimal pris = new decimal(0);
            UbiDate debutPeriode, finPeriode;
            UbiDate finPeriode2 = null;
            if (periode < 0)
            {
                // For resteDispo, the start is first set to the newest end and the end to the
                // oldest start, so the loop narrows them to the earliest start and latest end of
                // the available periods. When none are available, start stays after end and the
                // scan is skipped.
                if (element == elementCompteur.resteDispo)
                {
                    // Pour la période totale des compteurs, la période se limite bien aux compteurs acquis et disponibles.
                    finPeriode = periodes.LastElement.DateDebut;
                    debutPeriode = periodes.FirstElement.DateFin;
                    foreach (ISalarieCompteurPeriodeDto p in periodes)
                    {
                        if (p.AcquisDisponible)
                        {
                            if (p.DateDebut < debutPeriode)
                                debutPeriode = p.DateDebut;
                            if (p.DateFin > finPeriode)
                                finPeriode = p.DateFin;
                        }
                    }
                }
                else
                {
                    debutPeriode = periodes.LastElement.DateDebut;
                    finPeriode = periodes.FirstElement.DateFin;
                }
                // finPeriode2 caps which bulletins count as acquisitions; for the whole span it
                // equals the scan end.
                finPeriode2 = finPeriode;
            }
            else
            {
                // Single period: acquisitions count only up to that period's end, but the scan
                // runs to the end of the newest period, because later bulletins record takes
                // charged to earlier periods.
                debutPeriode = periodes[periode].DateDebut;
                finPeriode2 = periodes[periode].DateFin;
                finPeriode = periodes.FirstElement.DateFin;
                if (element == elementCompteur.resteDispo
                    && !periodes[periode].AcquisDisponible) // Acquis indisponible -> la période de prise est considérée nulle.
                    debutPeriode = finPeriode;
            }

            // An empty or inverted window skips the scan, so every element comes out as 0.
            if (debutPeriode < finPeriode)
            {
                IBulletinCompteur bulletinCompteur;
                foreach (IBulletin b in SalariePoste.Bulletins.SuchThat(CstBulletin.ScriptDansPeriodeTravail(debutPeriode, finPeriode)))
                {
                    if (!uniquementValide || b.EstValide())
                    {
                        bulletinCompteur = SalariePoste.MainManager.BulletinsManager.GetBulletinCompteurBySK(b.InstanceId, compteur.InstanceId);
                        if (bulletinCompteur != null)
                        {
                            if ((element == elementCompteur.acquis || element == elementCompteur.reste || element == elementCompteur.resteDispo)
                                && b.DateFin >= debutPeriode && b.DateFin <= finPeriode2)
                                acquis = acquis + bulletinCompteur.ValeurAcquise + bulletinCompteur.ValeurAcquiseSupplementaire;
                            if (element == elementCompteur.pris || element == elementCompteur.reste || element == elementCompteur.resteDispo)
                            {
                                // Takes follow the layout of _cumuleCompteurPeriode: a bulletin in
                                // period d stores in entry i what is taken from period d + i, so
                                // for requested period p the entry read is p - d. With p = 1, a
                                // bulletin in period 0 reads entry 1, and one in period 2
                                // contributes nothing.
                                int decalagePeriode = -1;
                                for (int i = 0; i < periodes.Count; i++)
                                {
                                    if (b.DateFin >= periodes[i].DateDebut && b.DateFin <= periodes[i].DateFin)
                                    {
                                        decalagePeriode = i;
                                        break;
                                    }
                                }
                                if (decalagePeriode >= 0 && (periode - decalagePeriode) >= 0 && (periode - decalagePeriode) <= (bulletinCompteur.ValeurPrisePeriode.Length - 1))
                                {
                                    pris = pris + bulletinCompteur.ValeurPrisePeriode[(periode - decalagePeriode)];
                                }
                            }
                        }
                    }
                }
            }
            // reste and resteDispo return the same difference and differ only in the window chosen
            // above.
            switch (element)
            {
                case elementCompteur.acquis:
                    return acquis;
                case elementCompteur.pris:
                    return pris;
                case elementCompteur.reste:
                    return (acquis - pris);
                case elementCompteur.resteDispo:
                    return (acquis - pris);
                default:
                    return acquis;
            }
        }

        /// <summary>
        /// The four public wrappers only select the element; periode is handled by
        /// _compteurValeurTotal.
        /// </summary>
        public decimal CompteurAcquisTotal(IBulletin bulletin, string code, bool uniquementValide, int periode)
        {
            return _compteurValeurTotal(elementCompteur.acquis, bulletin, code, uniquementValide, periode);
        }

        public decimal CompteurPrisTotal(IBulletin bulletin, string code, bool uniquementValide, int periode)
        {
            return _compteurValeurTotal(elementCompteur.pris, bulletin, code, uniquementValide, periode);
        }

        public decimal CompteurResteAPrendre(IBulletin bulletin, string code, bool uniquementValide, int periode)
        {
            return _compteurValeurTotal(elementCompteur.reste, bulletin, code, uniquementValide, periode);
        }

        public decimal CompteurResteAPrendreDisponible(IBulletin bulletin, string code, bool uniquementValide, int periode)
        {
            return _compteurValeurTotal(elementCompteur.resteDispo, bulletin, code, uniquementValide, periode);
        }

        #endregion

        public string CodeEtablissement
        {
            get
            {
                AlteTra.Model.Dossier.IEtablissement etab = SalariePoste.Etablissement;
                return etab.Code;
            }
        }

        public string CodeContrat
        {
            get
            {
                // The contract-related codes return null when the matching id is unset, before the
                // related entity is loaded.
                if (SalariePoste.IdContrat == null)
                    return null;

                IContrat contrat = SalariePoste.Contrat;
                return contrat.Code;
            }
        }

        public string CodeContratParticulier
        {
            get
            {
                if (SalariePoste.IdContratParticulier == null)
                    return null;

                IContratParticulier contratParticulier = SalariePoste.ContratParticulier;
                return contratParticulier.Code;
            }
        }

        public string CodeMotifRuptureContrat
        {
            get
            {
                if (SalariePoste.IdMotifRuptureContrat == null)
                    return null;

                IMotifRuptureContrat motifRupture = SalariePoste.MotifRuptureContrat;
                return motifRupture.Code;
            }
        }

        public string CodeStatutConventionnel
        {
            get
            {
                IStatutConventionnel statut = SalariePoste.StatutConventionnel;
                return statut.Code;
            }
        }

        public string CodeSalarie
        {
            get
            {
                // An empty Guid stands for no linked employee and gives null.
                if (SalariePoste.IdSalarie == Guid.Empty)
                    return null;

                return SalariePoste.Salarie.Code;
            }
        }

        /// <summary>
        /// Code of the principal collective agreement in the post parameters; null when either the
        /// parameters or the agreement is missing.
        /// </summary>
        public string CodeConventionCollective
        {
            get
            {
                IConventionCollective cc;
                ISalariePosteParametres parametres = SalariePoste.SalariePosteParametres;
                if (parametres != null)
                {
                    cc = parametres.ConventionCollectivePrincipale;
                    if (cc != null)
                        return cc.Code;
                }

                return null;
            }
        }

        #region Reprise des congés payés

        /// <summary>
        /// Earliest bulletin for carry-over, falling back on the current bulletin; the result can
        /// still be null.
        /// </summary>
        private IBulletin _premierBulletinReel()
        {
            IBulletin bulletinPremier = SalariePoste.PremierBulletin;
            if (bulletinPremier == null)
                bulletinPremier = SalariePoste.BulletinEnCours;
            return bulletinPremier;
        }

        /// <summary>
        /// Builds a carry-over pseudo-bulletin spanning one counter period. It is numbered 0, has
        /// status Valide, and is typed RepriseCPEnCours for annee 0 or RepriseCPPrecedent for any
        /// other value; its payment date is derived from its parameters and end date.
        /// </summary>
        private IBulletin _createBulletinReprise(UbiDate dateDebut, UbiDate dateFin, int annee)
        {
            IBulletin b = MainManager.BulletinsManager.CreateBulletin();
            b.DateDebut = dateDebut;
            b.DateFin = dateFin;
            b.DatePaiement = PaieOutils.CalculeDatePaiement(b.BulletinParametres, b.DateFin);
            b.Numero = 0;
            b.SalariePoste = SalariePoste;
            b.StatutInterne = StatutBulletinEnum.Valide;
            if (annee == 0)
                b.Type = TypeBulletinEnum.RepriseCPEnCours;
            else
                b.Type = TypeBulletinEnum.RepriseCPPrecedent;
            return b;
        }

        /// <summary> renvoie le "pseudo-bulletin" structurant les reprises de congés payés</summary>
        private IBulletin _bulletinReprise(int annee, bool avecCreation)
        {
            // Finds the first bulletin of the carry-over type for annee, where 0 is the current
            // year and any other value the previous one. With avecCreation, a missing bulletin is
            // created over period annee of the paid-leave counter, so annee 1 uses the second
            // entry, the year before.
            IBulletin b;
            if (annee == 0)
                b = SalariePoste.Bulletins.FirstElementSuchThat(CstBulletin.ScriptEgalTypeBulletin(TypeBulletinEnum.RepriseCPEnCours));
            else
                b = SalariePoste.Bulletins.FirstElementSuchThat(CstBulletin.ScriptEgalTypeBulletin(TypeBulletinEnum.RepriseCPPrecedent));
            if (b == null && avecCreation)
            {
                ICompteur compteurCP = MainManager.PlanPaieManager.GetCompteurBySK(CstDonnees.Instance.Compteur.CongesPayes);
                if (compteurCP != null)
                {
                    ISalarieCompteurPeriodesDto cp = CompteurPeriodeSansValeurs(compteurCP, _premierBulletinReel(), true, 0, null).FirstElement;
                    UbiList<ISalarieCompteurPeriodeDto> liste = cp.Periodes;
                    // With no such period there is nothing to attach, and null is returned.
                    if (liste.Count > annee)
                    {
                        UbiDate dateDebut = liste[annee].DateDebut;
                        UbiDate dateFin = liste[annee].DateFin;
                        b = _createBulletinReprise(dateDebut, dateFin, annee);
                    }
                }
            }
            return b;
        }

        /// <summary>
        /// Get-or-create for the paid-leave counter line on the carry-over bulletin: it only looks
        /// up when avecCreation is false, and returns null when the bulletin or the counter is
        /// missing.
        /// </summary>
        private IBulletinCompteur _bulletinCompteurReprise(int annee, bool avecCreation)
        {
            IBulletin b = _bulletinReprise(annee, avecCreation);
            if (b == null)
                return null;
            IBulletinCompteur bc = null;
            ICompteur c = MainManager.PlanPaieManager.GetCompteurBySK(CstDonnees.Instance.Compteur.CongesPayes);
            if (c != null)
            {
                bc = MainManager.BulletinsManager.GetBulletinCompteurBySK(b.InstanceId, c.InstanceId);
                if (bc == null && avecCreation)
                {
                    bc = MainManager.BulletinsManager.CreateBulletinCompteur();
                    bc.Bulletin = b;
                    bc.Compteur = c;
                }
            }
            return bc;
        }

        /// <summary>
        /// Same get-or-create for the holiday-gross cumul line.
        /// </summary>
        private IBulletinCumul _bulletinCumulReprise(int annee, bool avecCreation)
        {
            IBulletin b = _bulletinReprise(annee,avecCreation);
            if (b == null)
                return null;
            IBulletinCumul bc = null;
            ICumul c = MainManager.PlanPaieManager.GetCumulBySK(CstDonnees.Instance.Cumul.BrutConges);
            if (c != null)
            {
                bc = MainManager.BulletinsManager.GetBulletinCumulBySK(b.InstanceId, c.InstanceId);
                if (bc == null && avecCreation)
                {
                    bc = MainManager.BulletinsManager.CreateBulletinCumul();
                    bc.Bulletin = b;
                    bc.Cumul = c;
                }
            }
            return bc;
        }

        /// <summary>
        /// Label for a carry-over year. While the current bulletin is the first one, plain year
        /// tags are returned; otherwise "au" followed by the end date of that counter period in
        /// day/month/year format. Returns null when the period cannot be found.
        /// </summary>
        public string PeriodeOuDateCPReprise(int annee)
        {
            if (SalariePoste.BulletinEnCours == SalariePoste.PremierBulletin)
            {
                if (annee == 0)
                    return "N";
                else
                    return "N-1";
            }
            else
            {
                ICompteur compteurCP = MainManager.PlanPaieManager.GetCompteurBySK(CstDonnees.Instance.Compteur.CongesPayes);
                if (compteurCP != null)
                {
                    ISalarieCompteurPeriodesDto cp = CompteurPeriodeSansValeurs(compteurCP, _premierBulletinReel(), true, 0, null).FirstElement;
                    if (cp != null)
                    {
                        UbiList<ISalarieCompteurPeriodeDto> liste = cp.Periodes;
                        if (liste.Count > annee)
                        {
                            return "au " + liste[annee].DateFin.Format("dd/MM/yyyy");
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Vérifie les périodifications des bulletins de reprise de congés payés et les ajuste.
        /// En cas de changement d'année d'ancienneté par exemple (changement de convention collective),
        /// les dates des périodes de l'antériorité peuvent changer.
        /// </summary>
        public void ReajusteDatesBulletinsReprise()
        {
            ICompteur compteurCP = MainManager.PlanPaieManager.GetCompteurBySK(CstDonnees.Instance.Compteur.CongesPayes);
            if (compteurCP != null)
            {
                ISalarieCompteurPeriodesDto cp = CompteurPeriodeSansValeurs(compteurCP, _premierBulletinReel(), true, 0, null).FirstElement;
                if (cp != null)
                {
                    UbiList<ISalarieCompteurPeriodeDto> liste = cp.Periodes;
                    // Only two carry-over years exist, 0 and 1, matched to the first two periods.
                    for (int annee = 0; annee < 2; annee++)
                    {
                        if (liste.Count > annee)
                        {
                            IBulletin b = _bulletinReprise(annee, false);
                            if (b != null)
                            {
                                // Each date is written only when it differs from the recomputed
                                // one, and the payment date is recomputed from the end date as it
                                // may just have been updated.
                                if (b.DateDebut != liste[annee].DateDebut)
                                    b.DateDebut = liste[annee].DateDebut;
                                if (b.DateFin != liste[annee].DateFin)
                                    b.DateFin = liste[annee].DateFin;
                                if (b.DatePaiement != PaieOutils.CalculeDatePaiement(b.BulletinParametres, b.DateFin))
                                    b.DatePaiement = PaieOutils.CalculeDatePaiement(b.BulletinParametres, b.DateFin);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Carry-over properties: getters only look up and read 0 when nothing exists, while
        /// setters create the pseudo-bulletin and its line on demand. The NMoinsUn properties use
        /// year 1 and the N properties year 0.
        /// </summary>
        public decimal RepriseCPAcquisNMoinsUn
        {
            get
            {
                IBulletinCompteur c = _bulletinCompteurReprise(1, false);
                if (c == null)
                    return 0;
                else
                    return c.ValeurAcquise;
            }
            set
            {
                IBulletinCompteur c = _bulletinCompteurReprise(1, true);
                if (c != null)
                    c.ValeurAcquise = value;
            }
        }

        public decimal RepriseCPBrutNMoinsUn
        {
            get
            {
                IBulletinCumul c = _bulletinCumulReprise(1, false);
                if (c == null)
                    return 0;
                else
                    return c.Valeur;
            }
            set
            {
                IBulletinCumul c = _bulletinCumulReprise(1, true);
                if (c != null)
                    c.Valeur = value;
            }
        }

        public decimal RepriseCPPrisNMoinsUn
        {
            get
            {
                IBulletinCompteur c = _bulletinCompteurReprise(1, false);
                if (c == null)
                    return 0;
                else
                    return c.ValeurPrise;
            }
            set
            {
                IBulletinCompteur c = _bulletinCompteurReprise(1, true);
                if (c != null)
                {
                    c.ValeurPrise = value;
                    // The taken amount is also stored as a one-entry per-period array, so
                    // _cumuleCompteurPeriode charges all of it to the carry-over bulletin's own
                    // period.
                    c.ValeurPrisePeriode = new decimal[] { c.ValeurPrise };
                }
            }
        }

        public decimal RepriseCPAcquisN
        {
            get
            {
                IBulletinCompteur c = _bulletinCompteurReprise(0, false);
                if (c == null)
                    return 0;
                else
                    return c.ValeurAcquise;
            }
            set
            {
                IBulletinCompteur c = _bulletinCompteurReprise(0, true);
                if (c != null)
                    c.ValeurAcquise = value;
            }
        }

        public decimal RepriseCPBrutN
        {
            get
            {
                IBulletinCumul c = _bulletinCumulReprise(0, false);
                if (c == null)
                    return 0;
                else
                    return c.Valeur;
            }
            set
            {
                IBulletinCumul c = _bulletinCumulReprise(0, true);
                if (c != null)
                    c.Valeur = value;
            }
        }

        public decimal RepriseCPPrisN
        {
            get
            {
                IBulletinCompteur c = _bulletinCompteurReprise(0, false);
                if (c == null)
                    return 0;
                else
                    return c.ValeurPrise;
            }
            set
            {
                IBulletinCompteur c = _bulletinCompteurReprise(0, true);
                if (c != null)
                {
                    c.ValeurPrise = value;
                    c.ValeurPrisePeriode = new decimal[] { c.ValeurPrise };
                }
            }
        }

        #endregion

        /// <summary>
        /// Days from the entry date to the end of the trial period, as DateTimeHelper.DaysBetween
        /// counts them; 0 when there is no trial end or it is not after the entry date.
        /// </summary>
        public decimal DureePeriodeEssai
        {
            get
            {
                decimal duree = new decimal(0);
                if (SalariePoste.DateFinPeriodeEssai != null && SalariePoste.DateFinPeriodeEssai > SalariePoste.DateEntree)
                {
                    duree = DateTimeHelper.DaysBetween(SalariePoste.DateEntree.ToDateTime(), SalariePoste.DateFinPeriodeEssai.ToDateTime());
                }
                return duree;
            }
        }

        /// <summary>
        /// Returns the first real value of the HoraireSalarie variable found for the post's
        /// profile, or 0 when the variable or any value is missing.
        /// </summary>
        public decimal DureeTravailMensuelle
        {
            get
            {
                decimal resultat = new decimal(0);
                IVariable v = SalariePoste.MainManager.PlanPaieManager.GetVariableByAlias(CstDonnees.Instance.Variable.HoraireSalarie);
                if (v != null)
                {
                    foreach (IVariableReelleDto vh in SalariePoste.SalariePosteProfil.FrontChercheVariablesReelles(v.InstanceId, null, null, true, false, null,false))
                    {
                        return vh.Valeur.AsDecimal;
                    }
                }
                return resultat;
            }
        }

        /// <summary>
        /// Earliest entry date: among the history records for DateEntree, the one with the smallest
        /// DateFinValidite holds the oldest stored entry date. Falls back on the current entry date
        /// when there is no such record.
        /// </summary>
        public UbiDate DatePremiereEntree
        {
            get
            {
                UbiDate dateEntreeMini = null;
                UbiDate dateEntree = null;
                foreach (ISalariePosteHistorique h in SalariePoste.SalariePosteHistoriques)
                {
                    if (h.NomPropriete == CstSalariePoste.DateEntree)
                    {
                        if (dateEntreeMini == null || dateEntreeMini > h.DateFinValidite)
                        {
                            dateEntreeMini = h.DateFinValidite;
                            dateEntree = (UbiDate)h.Valeur.Value;
                        }
                    }
                }
                if (dateEntree != null)
                {
                    return dateEntree;
                }
                return SalariePoste.DateEntree;
            }
        }

        #region Accesseurs

        /// <summary>
        /// Casts the base Transactable, set by the constructor, back to the post on every access.
        /// </summary>
        public ISalariePoste SalariePoste
        {
            get
            {
                return (ISalariePoste)Transactable;
            }
        }

        #endregion
    }
}
