/*
 * Builds and stores the payroll-linked DADS-U groups for a declaration run. Period-based pay items
 * are copied into one sub-group per calendar month. For an employee's last activity period, it
 * decides whether the Fillon relief, the CICE credit, both or neither apply. Groups and their
 * items are then saved recursively into the cached storage. In Sauvegarde mode new groups are
 * added; in other modes existing ones are updated, and in Actualisation mode obsolete items are
 * removed first. CICE amounts are computed once per activity period and kept on the matching
 * FSalariePeriodeActivite, so later BeneficieCice calls return the stored amount.
 */
using System;
using System.Collections.Generic;
using Sage.Common.Tools;
using Sage.Common.Tools.Configuration;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Security.Model;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    public partial class DADSUPaie: DADSUPaie_Old
    {
        #region Copie des rubriques paies en doublon sur les différentes rubriques périodeQ

        /// <summary>
        /// Copies each matching pay element into one sub-group per calendar month overlapping the
        /// given period, clipping the first and last month to the period bounds. For example, a
        /// period from 15 January to 10 March yields three calls, covering 15–31 January, the whole
        /// of February and 1–10 March.
        /// </summary>
        private void _traiteSousGroupesPrimesPeriodiques_RubriquesPeriode(
            DADSUGroupeCached groupeCached,
            SourceDADSU_Cahier sourceInitiale,
            SxxGroupe noeud, RubriqueGroupePaie parent, Guid? idObjetPaie,
            DateTime debutPeriode, DateTime finPeriode, string cle,
            bool dernierePeriodeActivite,
            ListDADSURubriquesCached rubriquesCachedActualisation,
            List<ElementCalculDonnee> elementsRubriquesPeriode)
        {
            // on cherche les couples rentrant dans la catégorie
            foreach (ElementCalculDonnee element in elementsRubriquesPeriode)
            {
                // Only elements whose nature equals the requested key are expanded; all others in
                // the list are skipped.
                if (element.Nature == cle)
                {
                    // on affecte l'élément de calcul donnée en cours de traitement pour des actualisations postérieures
                    _elementCalculDonneeEnCours = element;
                    // on recopie les groupes pour chaque date
                    IRubrique rubrique = element.AssociationCalculDonneeRubrique.Rubrique;
                    // Both bounds are converted so the loop can step by whole months from the
                    // first day of the start month.
                    UbiDate dateMini = UbiDate.FromNullableDateTime(debutPeriode);
                    UbiDate dateMaxi = UbiDate.FromNullableDateTime(finPeriode);
                    // The loop runs while the first day of the month is before the end of the
                    // final month, so the month holding finPeriode is always included, and the
                    // month after it is not.
                    for (UbiDate firstDate = dateMini.BegOfMonth; firstDate < dateMaxi.EndOfMonth; firstDate = firstDate.AddMonths(1))
                    {
                        DateTime debut = firstDate.ToDateTime();
                        DateTime fin = firstDate.EndOfMonth.ToDateTime();
                        // Clip the month start to the period start, so a period beginning
                        // mid-month does not claim earlier days.
                        if (debut < debutPeriode)
                        {
                            debut = debutPeriode;
                        }
                        // Clip the month end to the period end for the same reason on the last
                        // month.
                        if (fin > finPeriode)
                        {
                            fin = finPeriode;
                        }

                        // Sauvegarde creates a fresh group per month; any other mode updates the
                        // existing monthly sub-group using the cached items passed in.
                        if (Mode == DADSUMode.Sauvegarde)
                        {
                            _ajouteGroupe(groupeCached,
                                          sourceInitiale, noeud, parent, idObjetPaie, debut, fin, cle, rubrique.Code, dernierePeriodeActivite);
                        }
                        else
                        {
                            _actualiseSousGroupePrimePeriodique(groupeCached,
                                                     sourceInitiale, noeud, parent, idObjetPaie, debut, fin, cle, rubrique.Code, dernierePeriodeActivite, rubriquesCachedActualisation);
                        }
                    }

                    // on désaffecte l'élément de calcul donnée qui a été traité
                    _elementCalculDonneeEnCours = null;

                }
            }
        }

        #endregion

        #region CICE / FILLON

        /// <summary>
        /// Returns true only when the Fillon calculation exists and yields a strictly positive
        /// value for the current employee over the given dates. A missing calculation or a zero or
        /// negative result gives false.
        /// </summary>
        private bool _beneficieFillon(DateTime? dateMinSalarie, DateTime? dateMaxSalarie)
        {
            // The calculation is looked up by its invariable code; when it is not defined, calc
            // stays 0 and the method returns false.
            ICalculDADSU cICE = GetCalculDADSUByCodeInvariable("S40.G30.40.003");
            decimal calc = 0;
            if (cICE != null)
            {
                // Uses the current employee, post and the bulletins already loaded for the current
                // run, not a fresh bulletin fetch.
                calc = cICE.CalculeValeur(_salarieEnCours, _salariePosteEnCours, UbiDate.FromNullableDateTime(dateMinSalarie), UbiDate.FromNullableDateTime(dateMaxSalarie),
                                                                                                                                            null, null, null, false, BulletinsRubriquesEnCours, BulletinsVariablesEnCours, null);
            }
            return calc > 0;
        }

        /// <summary>
        /// Calcul le montant du cice sur une période d'activité donné
        /// </summary>
        /// <param name="objetPaie">période d'activité</param>
        /// <param name="rubriqueDonneePeriodeActivite">rubrique donnant la fin de période maximale des bulletins pris en compte</param>
        /// <returns></returns>

        public decimal BeneficieCice(IPaieTransactable objetPaie, RubriqueDonneePeriodeActivite rubriqueDonneePeriodeActivite)
        {
            // Any object that is not a DADS-U activity period, or that has no matching
            // FSalariePeriodeActivite, yields 0.
            if (objetPaie is IDADSUSalariePeriodeActivite)
            {
                IDADSUSalariePeriodeActivite salariePeriodeActivite = (IDADSUSalariePeriodeActivite)objetPaie;
                var fSalariePeriodeActivite = GetFSalariePeriodeActivite(salariePeriodeActivite);
                if (fSalariePeriodeActivite != null)
                {
                    // Si on e déjà calculé le montant du cice CICE, il faut renvoyé ce montant pour être compatible avec WS 16 qui ne disposé pas
                    if (fSalariePeriodeActivite.MontantCiceCalcule)
                    {
                        // A stored amount is returned even when it is 0, because the flag, not the
                        // amount, marks the calculation as done.
                        return fSalariePeriodeActivite.MontantCice;
                    }
                    // On cherche si c'est la dernière période d'activité pour pouvoir prendre en compte la prime d'ancienneté hors période
                    UbiList<IDADSUSalariePeriodeActivite> periodesActivites = salariePeriodeActivite.DADSUSalarie.DADSUSalariePeriodesActivite.SortedBy(CstDADSUSalariePeriodeActivite.DateFin);
                    // Periods are sorted by end date, so index 0 is the earliest-ending period and
                    // the last index is the latest. The employee span runs from the fiscal start
                    // of the first period to the fiscal end of the last.
                    IDADSUSalariePeriodeActivite premierePeriodeActivite = periodesActivites[0];
                    IDADSUSalariePeriodeActivite dernierePeriodeActivite = periodesActivites[periodesActivites.Count - 1];
                    // Reference comparison: only the very object found last in the sorted list
                    // counts as the last period.
                    bool dernierePeriode = salariePeriodeActivite == dernierePeriodeActivite;

                    //On calcule ensuite la date max des bulletins pour prendre en compte les bulletins au delà de la période
                    UbiDate dateDebutSalarie = premierePeriodeActivite.DateDebutFiscal;
                    UbiDate dateFinSalarie = dernierePeriodeActivite.DateFinFiscal;

                    //On étend aux périodes introduites par la personnalisation des dates des périodes DADS-U
                    if (_salarieDatesDebutPeriodesDADSUAvantFiltre != null && !salariePeriodeActivite.DADSUSalarie.PeriodesActivitesPersonnalisees)
                    {
                        // The end date is passed by reference and may be pushed later; this only
                        // happens when the pre-filter start dates exist and the employee's periods
                        // were not personalised.
                        _etendDatesDernierePeriodePourCalculs(DADSUStockee, salariePeriodeActivite, salariePeriodeActivite, _salarieDatesDebutPeriodesDADSUAvantFiltre, ref dateFinSalarie);
                    }

                    DateTime? dateDebutSalatieFisc = UbiDate.ToNullableDateTime(dateDebutSalarie);
                    DateTime? dateFinSalarieFisc = UbiDate.ToNullableDateTime(dateFinSalarie);
                    FSalarie fSalarie = base.GetSalarieByCode(salariePeriodeActivite.DADSUSalarie.CodeSalarie);
                    RubriqueGroupe groupeSalarie = fSalarie.Groupe;
                    // The end of the data-item period sets the upper bound up to which later
                    // bulletins are still searched for the CICE.
                    UbiDate dateFinPeriode = rubriqueDonneePeriodeActivite.FinPeriode;
                    // Sécurité pour le CICE afin de ne pas calculer pour rien
                    var montantCice = _beneficieCice(dateDebutSalatieFisc, dateFinSalarieFisc, dateFinPeriode, dernierePeriode, salariePeriodeActivite);
                    // L'Assiette du CICE est calculé avec les valeurs des rubriques de paie afin de ne pas effectuer deux fois la récupération des bulletins.
                    // Du fait que c'est inclus dans l'assiette DADS du CICE, on est sur que c'est la même période que l'implémentation catalogue officielle
                    AffecteMontantCiceFSalariePeriodeActivite(salariePeriodeActivite, montantCice);
                    // The amount is stored before being returned, so the next call for the same
                    // period takes the early return above.
                    return montantCice;
                }
            }
            return 0;
        }
        /// <summary>
        /// Affecte le montant du Cice aux FSALARIEPERIODEACTIVITE
        /// </summary>
        /// <param name="salariePeriodeActiviteEnCours"></param>
        /// <param name="montant"></param>
        private void AffecteMontantCiceFSalariePeriodeActivite(IDADSUSalariePeriodeActivite salariePeriodeActiviteEnCours, decimal montant)
        {
            // If no matching component is found, nothing is stored and the CICE will be recomputed
            // on the next request.
            var fSalariePeriodeActivite = GetFSalariePeriodeActivite(salariePeriodeActiviteEnCours);
            if (fSalariePeriodeActivite != null)
            {
                // Amount and flag are set together; BeneficieCice relies on the flag to decide
                // whether the stored amount is valid.
                fSalariePeriodeActivite.MontantCice = montant;
                fSalariePeriodeActivite.MontantCiceCalcule = true;
            }
        }

        /// <summary>
        /// Récupère le composant FSALARIEPERIODEACTIVITE sur une période d'activité d'une DADSUSALARIEPERIODEACTIVITE
        /// </summary>
        /// <param name="salariePeriodeActiviteEnCours"></param>
        /// <returns></returns>
        private FSalariePeriodeActivite GetFSalariePeriodeActivite(IDADSUSalariePeriodeActivite salariePeriodeActiviteEnCours)
        {
            // A null period gives null without looking anything up.
            if (salariePeriodeActiviteEnCours != null)
            {
                FSalarie fSalarie = base.GetSalarieByCode(salariePeriodeActiviteEnCours.DADSUSalarie.CodeSalarie);
                // Scans the employee's FSalarie activity periods and returns the first non-null
                // one whose start or end matches.
                foreach (FSalariePeriodeActivite periodeActivite in fSalarie.PeriodesActivite)
                {
                    //Le type FSalarieActivite est une class comme cela il faut faire le contrôle de nullité du composant renvoyé
                    //Il se peut qu'il y est une erreur au sein de la boucle et que la période correspondante ne soit pas rempli
                    if (periodeActivite != null)
                    {
                        // Dates are compared as ddMMyyyy strings. A period starting on 1 March of
                        // some year matches on the text 0103 followed by the year. Either a
                        // matching start or a matching end is enough, so the first period in the
                        // list that shares either date wins.
                        if (periodeActivite.DateDebut.Equals(salariePeriodeActiviteEnCours.DateDebut.ToString("ddMMyyyy")) || periodeActivite.DateFin.Equals(salariePeriodeActiviteEnCours.DateFin.ToString("ddMMyyyy")))
                        {
                            return periodeActivite;
                        }
                    }
                }
            }
            // No employee period matched, or the input was null.
            return null;
        }

        /// <summary>
        /// Gère le Cice pour les bulletins de la periode fiscale
        /// </summary>
        /// <param name="debutPeriode"></param>
        /// <param name="finPeriode"></param>
        /// <param name="dernierePeriodeActivite"></param>
        /// <param name="salariePeriodeActiviteEnCours"></param>
        /// <returns></returns>
        private decimal _beneficieCice(DateTime? debutPeriode, DateTime? finPeriode, UbiDate finPeriodeMaxFiscaleSalarie, bool dernierePeriodeActivite, IDADSUSalariePeriodeActivite salariePeriodeActiviteEnCours)
        {
            // Returns the CICE base computed over the given fiscal span, or 0 when the calculation
            // code is not defined.
            decimal cice = 0;
            ICalculDADSU cCICE = null;
            // <= V4 => constante persiste et Version 5 => constante purge
            if ((int)Version < 4)
            {
                cCICE = GetCalculDADSUByCodeInvariable("S40.G30.40_ASSIETTE_CICE");
            }
            else
            {
                cCICE = GetCalculDADSUByCodeInvariable("S40.G30.40.006");
            }

            if (cCICE != null)
            {
                ListeBulletinsRubriques bulletinsRubriques = null;
                ListeBulletinsVariables bulletinsVariables = null;
                // For the last activity period no period is passed, so the bulletin lookup is not
                // limited to that period. For earlier periods it is restricted to the current
                // period. In both cases bulletins are searched up to the fiscal end bound.
                DADSUPaieHelper.GetDernierBulletin(this, out bulletinsRubriques, out bulletinsVariables, dernierePeriodeActivite ? null : salariePeriodeActiviteEnCours, finPeriodeMaxFiscaleSalarie);
                cice = cCICE.CalculeValeur(_salarieEnCours, _salariePosteEnCours, UbiDate.FromNullableDateTime(debutPeriode), UbiDate.FromNullableDateTime(finPeriode), null, null, null, false, bulletinsRubriques, bulletinsVariables, null);

                // Car s'il ne trouve pas de périodes fiscale avec bulletin en alim manuel en période DADS du type
                // Du 01/01/2015 au 31/12/2015
                // Du 01/01/2016 au 31/12/2016
                // Du 01/01/2017 au 31/12/2018
                // Du 01/01/2019 au 31/12/2019
                // il ne retrouverait pas certains bulletins (ex 01/12/2017 car il n'a pas pris en compte le 01/01/2019).
                if (cice == 0 && finPeriode != null)
                {
                    cice = cCICE.CalculeValeur(_salarieEnCours, _salariePosteEnCours, UbiDate.FromNullableDateTime(finPeriode).AddDays(1), finPeriodeMaxFiscaleSalarie, null, null, null, false, BulletinsRubriquesEnCours, BulletinsVariablesEnCours, null);
                }
            }
            return cice;
        }

        #region Gestion de Fillon pour la DADSU aprés la version 40
        /// <summary>
        /// Correspond à la création de spécification Fillon pour la dadsu qui est en doublon de la CICE car le Fillon a été supprimé avec la publication de la version 41 de la DADSU
        /// </summary>
        /// <param name="groupeCached"></param>
        /// <param name="sourceInitiale"></param>
        /// <param name="noeud"></param>
        /// <param name="parent"></param>
        /// <param name="idObjetPaie"></param>
        /// <param name="debutPeriode"></param>
        /// <param name="finPeriode"></param>
        /// <param name="dernierePeriodeActivite"></param>
        /// <param name="rubriquesCachedActualisation"></param>
        /// <returns></returns>
        private bool _traiteSousGroupeFillonCice(DADSUGroupeCached groupeCached,
            SourceDADSU_Cahier sourceInitiale,
            SxxGroupe noeud, RubriqueGroupePaie parent, Guid? idObjetPaie,
            DateTime? debutPeriode, DateTime? finPeriode,
            bool dernierePeriodeActivite,
            ListDADSURubriquesCached rubriquesCachedActualisation)
        {
            // Returns false without creating or updating anything unless the current period is the
            // employee's last activity period. Otherwise it decides the Fillon/CICE status, stores
            // the CICE amount and writes the sub-group spanning the employee group's dates, then
            // returns true.
            if (!_estDernierePeriodeActivitePourFillonCICE(this, _salariePeriodeActiviteEnCours, _salarieEnCoursPeriodesActivites))
            {
                return false;
            }
            // The employee group's start and end dates are used both for the Fillon test and as
            // the dates of the written sub-group.
            FSalarie fSalarie = FindSalarie(parent);
            RubriqueGroupe groupeSalarie = fSalarie.Groupe;

            DateTime? dateDebutSalarie = groupeSalarie.DebutPeriode;
            DateTime? dateFinSalarie = groupeSalarie.FinPeriode;
            RubriqueGroupePaie.BeneficieFillonCiceEnum beneficia = RubriqueGroupePaie.BeneficieFillonCiceEnum.Aucun;
            // Before version 4 the reliefs are exclusive. The CICE is only computed, and its
            // amount stored, when Fillon does not apply, so a Fillon employee keeps no stored CICE
            // from this path.
            if ((int)Version < 4)
            {
                if (_beneficieFillon(dateDebutSalarie, dateFinSalarie))
                {
                    beneficia = RubriqueGroupePaie.BeneficieFillonCiceEnum.Fillon;
                }
                else
                {
                    // Here the CICE span is the given period and the upper bound is the employee
                    // group's end date.
                    var montantCice = _beneficieCice(debutPeriode, finPeriode, UbiDate.FromNullableDateTime(dateFinSalarie), dernierePeriodeActivite, _salariePeriodeActiviteEnCours);
                    AffecteMontantCiceFSalariePeriodeActivite(_salariePeriodeActiviteEnCours, montantCice);
                    if (montantCice > decimal.Zero)
                    {
                        beneficia = RubriqueGroupePaie.BeneficieFillonCiceEnum.Cice;
                    }
                }
            }
            else
            {
                // Ne fait plus de test sur la version comme pour le ci-dessus
                if (_beneficieFillon(dateDebutSalarie, dateFinSalarie))
                {
                    beneficia = RubriqueGroupePaie.BeneficieFillonCiceEnum.Fillon;
                }

                decimal montantCice = decimal.Zero;
                // The CICE span runs from the fiscal start of the first activity period to the
                // fiscal end of the last, bounded by DateFinSalarieFiscal. If either period is
                // missing, the amount stays 0 and is still stored as computed.
                if (GetPremierePeriodeActivite() != null && GetDernierePeriodeActivite() != null)
                {
                    montantCice = _beneficieCice(UbiDate.ToNullableDateTime(GetPremierePeriodeActivite().DateDebutFiscal), UbiDate.ToNullableDateTime(GetDernierePeriodeActivite().DateFinFiscal), DateFinSalarieFiscal, dernierePeriodeActivite, _salariePeriodeActiviteEnCours);
                }
                AffecteMontantCiceFSalariePeriodeActivite(_salariePeriodeActiviteEnCours, montantCice);
                // A positive CICE upgrades Aucun to Cice and Fillon to FillonEtCice.
                if (montantCice > 0)
                {
                    if (beneficia == RubriqueGroupePaie.BeneficieFillonCiceEnum.Aucun)
                    {
                        beneficia = RubriqueGroupePaie.BeneficieFillonCiceEnum.Cice;
                    }
                    else
                    {
                        beneficia = RubriqueGroupePaie.BeneficieFillonCiceEnum.FillonEtCice;
                    }
                }
            }

            // Sauvegarde adds the group with the computed status; other modes update the single
            // existing sub-group instead.
            if (Mode == DADSUMode.Sauvegarde)
            {
                _ajouteGroupe(groupeCached,
                              sourceInitiale, noeud, parent, idObjetPaie, dateDebutSalarie, dateFinSalarie, null, null, beneficia, dernierePeriodeActivite);
            }
            else
            {
                _actualiseSousGroupeUnique(groupeCached,
                                         sourceInitiale, noeud, parent, idObjetPaie, dateDebutSalarie, dateFinSalarie, null, beneficia, dernierePeriodeActivite, rubriquesCachedActualisation);
            }
            return true;
        }
        #endregion
        #endregion    
        #region Suppression des rubriques et groupes lors de la sauvegarde

        /// <summary>
        /// Detaches every child, at any depth, from its parent, in two passes. Children are first
        /// collected and recursed into while each parent link is intact. Only afterwards are the
        /// Parent links of this level's collected children cleared.
        /// </summary>
        protected override void VideRubriquesGroupe(RubriqueGroupe groupe)
        {
            var rubriquesDontSupprimerLeParent = new List<RubriqueBase>();
            foreach (RubriqueBase enfant in (List<RubriqueBase>)groupe.EnfantsChargementPartiel)
            {
                // Each child is recorded before recursion, so its own Parent link is cleared only
                // after its subtree has been walked.
                rubriquesDontSupprimerLeParent.Add(enfant);
                if (enfant is RubriqueGroupe)
                {
                    VideRubriquesGroupe(enfant as RubriqueGroupe);
                }
            }

            //Op.BUG1734901 la suppression du parent dans les premieres rubriques rendait le groupe inaccessible pour le suppression suivante
            foreach (RubriqueBase enfant in rubriquesDontSupprimerLeParent)
            {
                enfant.Parent = null;
            }
        }

        #endregion

        #region Sauvegarde des rubriques dans les DADSURubriqueS/DADSUGroupeS

        private static void _sauveGroupesRecursif(DADSUPaie dadsuPaie,
                                                 DADSUGroupeCached groupeCached,
                                                 RubriqueGroupePaie rubriqueGroupe,
                                                 IDADSU dadsuStockee,
                                                 IPaieMainManager mainManager,
                                                 SourceDADSU_Cahier sourceInitiale,
                                                 bool deleteGroupe)
        {
            // A group with no children to save is neither saved nor recursed into; only the
            // optional clearing at the end still applies.
            if (rubriqueGroupe.EnfantsDuplicationOuSauvegarde.Count > 0)
            {
                DADSURubriqueCached rubriqueCached = new DADSURubriqueCached(rubriqueGroupe);
                rubriqueCached.DadsuGroupeCached = groupeCached;
                // The group is saved first, and the returned identifier is written back so the
                // group carries its stored instance id.
                rubriqueGroupe.InstanceId = DADSURubriquesCachedManager.SaveRubrique(dadsuStockee, mainManager, rubriqueCached);

                foreach (RubriqueBase rubrique in (List<RubriqueBase>)rubriqueGroupe.EnfantsDuplicationOuSauvegarde)
                {
                    // Plain data items are saved directly under the same cached group.
                    if (rubrique is RubriqueDonneePaie)
                    {
                        RubriqueDonneePaie enfant = (RubriqueDonneePaie)rubrique;
                        DADSURubriqueCached enfantCached = new DADSURubriqueCached(enfant);
                        enfantCached.DadsuGroupeCached = groupeCached;
                        DADSURubriquesCachedManager.SaveRubrique(dadsuStockee, mainManager, enfantCached);
                    }
                    else if (rubrique is RubriqueGroupePaie)
                    {
                        RubriqueGroupePaie groupeEnfant = (RubriqueGroupePaie)rubrique;
                        // Sub-groups are followed only when their root source equals the initial
                        // source; groups from other sources are left for their own save pass.
                        if (DADSUBase.GetSourceRacine(rubrique.Source) == sourceInitiale)
                        {
                            // Recursive calls never clear the sub-group, so clearing happens at
                            // most once, from the top-level call.
                            _sauveGroupesRecursif(dadsuPaie, groupeCached, groupeEnfant, dadsuStockee, mainManager, sourceInitiale, false);
                        }
                    }
                }
            }
            // Clearing detaches the children from their parents after they have been saved.
            if (deleteGroupe)
            {
                dadsuPaie.VideRubriquesGroupe(rubriqueGroupe);
            }
        }

        /// <summary>
        /// Saves the cached group record, then its item tree. In Actualisation mode, obsolete items
        /// are removed before the save so that only current items remain. deleteGroupe defaults to
        /// false, which leaves the item tree attached after saving.
        /// </summary>
        private void _sauveRubriqueGroupeRacine(DADSUGroupeCached groupeCached,
                                               RubriqueGroupePaie rubriqueGroupe,
                                               SourceDADSU_Cahier sourceInitiale,
                                               bool deleteGroupe = false)
        {
            DADSURubriquesCachedManager.SaveGroupe(DADSUStockee, MainManager, groupeCached);

            if (Mode == DADSUMode.Actualisation)
            {
                _supprimeRubriquesInutilesRecursif(rubriqueGroupe, DADSUStockee, this, sourceInitiale, true);
            }
            _sauveGroupesRecursif(this, groupeCached, rubriqueGroupe, DADSUStockee, MainManager, sourceInitiale, deleteGroupe);
        }

        /// <summary>
        /// Marks each cached item of the list for deletion by adding its instance id to
        /// RubriquesSupprimees; a null list is ignored.
        /// </summary>
        private void _purgeAnciennesRubriques(ListDADSURubriquesCached rubriques)
        {
            if (rubriques == null)
            {
                return;
            }
            foreach (DADSURubriqueCached rubriqueCached in rubriques)
            {
                RubriquesSupprimees.Add(rubriqueCached.InstanceId.Value);
            }
        }
        #endregion

        #region Détermination des noeuds cahier

        /// <summary>
        /// Each node getter looks up the technical-spec node for one source; the result depends on
        /// what FindNoeudBySource finds for that source.
        /// </summary>
        private SxxGroupe _getNoeudEmetteur()
        {
            return ListeRubriquesCahierTechnique.FindNoeudBySource(SourceDADSU_Cahier.Emetteur);
        }

        /// <summary>
        /// Read-side lookups find a stored root group by its code and parent id. The emitter is
        /// looked up with no parent id.
        /// </summary>
        private DADSURubriqueCached _getRubriqueGroupeEmetteurPourLecture(ListDADSURubriquesCached rubriquesCached)
        {
            return _getRubriqueGroupeRacine(rubriquesCached, "S10.G01.00", null, null);
        }

        private SxxGroupe _getNoeudDeclaration()
        {
            return ListeRubriquesCahierTechnique.FindNoeudBySource(SourceDADSU_Cahier.Declaration);
        }

        /// <summary>
        /// Récupère la RubriqueGroupePaie Déclaration en réutilisant le lien déjà existant avec la rubrique Emetteur.
        /// </summary>
        /// <param name="rubriquesCached"></param>
        /// <param name="idGroupeEmetteur"></param>
        /// <returns></returns>
        private DADSURubriqueCached _getRubriqueGroupeDeclarationPourLecture(ListDADSURubriquesCached rubriquesCached, Guid? idGroupeEmetteur)
        {
            // The declaration group is found under the emitter group id.
            return _getRubriqueGroupeRacine(rubriquesCached, "S20.G01.00", idGroupeEmetteur, null);
        }

        private SxxGroupe _getNoeudSalarie()
        {
            return ListeRubriquesCahierTechnique.FindNoeudBySource(SourceDADSU_Cahier.Salarie);
        }

        private DADSURubriqueCached _getRubriqueGroupeSalariePourLecture(ListDADSURubriquesCached rubriquesCached, Guid? idGroupeDeclaration)
        {
            // Employees, fees and establishments are found under the declaration group id.
            return _getRubriqueGroupeRacine(rubriquesCached, "S30.G01.00", idGroupeDeclaration, null);
        }

        private SxxGroupe _getNoeudSalariePeriodeActivite()
        {
            return ListeRubriquesCahierTechnique.FindNoeudBySource(SourceDADSU_Cahier.SalariePeriodeActivite);
        }

        private SxxGroupe _getNoeudSalarieContrat()
        {
            return ListeRubriquesCahierTechnique.FindNoeudBySource(SourceDADSU_Cahier.SalarieContrat);
        }

        private SxxGroupe _getNoeudSalarieContratPeriode()
        {
            return ListeRubriquesCahierTechnique.FindNoeudBySource(SourceDADSU_Cahier.SalarieContratPeriode);
        }

        private SxxGroupe _getNoeudSalarieContratEvenement()
        {
            return ListeRubriquesCahierTechnique.FindNoeudBySource(SourceDADSU_Cahier.SalarieContratEvenement);
        }

        private SxxGroupe _getNoeudSalariePeriodeInactivite()
        {
            return ListeRubriquesCahierTechnique.FindNoeudBySource(SourceDADSU_Cahier.SalariePeriodeInactivite);
        }

        private SxxGroupe _getNoeudHonoraires()
        {
            return ListeRubriquesCahierTechnique.FindNoeudBySource(SourceDADSU_Cahier.Honoraire);
        }

        private DADSURubriqueCached _getRubriqueGroupeHonorairesPourLecture(ListDADSURubriquesCached rubriquesCached, Guid? idGroupeDeclaration)
        {
            return _getRubriqueGroupeRacine(rubriquesCached, "S70.G05.00", idGroupeDeclaration, null);
        }

        private SxxGroupe _getNoeudHonorairesBeneficiaire()
        {
            return ListeRubriquesCahierTechnique.FindNoeudBySource(SourceDADSU_Cahier.Beneficiaire);
        }

        private SxxGroupe _getNoeudEtablissement()
        {
            return ListeRubriquesCahierTechnique.FindNoeudBySource(SourceDADSU_Cahier.Etablissement);
        }

        private DADSURubriqueCached _getRubriqueGroupeEtablissementPourLecture(ListDADSURubriquesCached rubriquesCached, Guid? idGroupeDeclaration)
        {
            return _getRubriqueGroupeRacine(rubriquesCached, "S80.G01.00", idGroupeDeclaration, null);
        }

        private SxxGroupe _getNoeudTotalEnvoi()
        {
            return ListeRubriquesCahierTechnique.FindNoeudBySource(SourceDADSU_Cahier.TotalEnvoi);
        }

        private DADSURubriqueCached _getRubriqueGroupeTotalEnvoiPourLecture(ListDADSURubriquesCached rubriquesCached, Guid? idGroupeEmetteur)
        {
            // The totals group hangs off the emitter id, like the declaration, not off the
            // declaration.
            return _getRubriqueGroupeRacine(rubriquesCached, "S90.G01.00", idGroupeEmetteur, null);
        }

        #endregion
        
        #region Propriété de variables internes lors de la sauvegarde

        /// <summary>
        /// The establishment paying fees that is currently being processed; CurrentObjetPaie
        /// returns it for the Honoraire source.
        /// </summary>
        internal IDADSUEtablissement DadsuEtablissementVersantHonorairesEnCours { get; private set; }

        /// <summary>
        /// Date de debut de calcul du salarié pour l'export DADS-U en date Fiscale
        /// </summary>
        public UbiDate DateDebutSalarieFiscal { get; private set; }
        /// <summary>
        /// Date de fin de calcul du salarié pour l'export DADS-U en date Fiscale
        /// </summary>
        public UbiDate DateFinSalarieFiscal { get; private set; }

        /// <summary>
        /// Date de debut de calcul du salarié pour l'export DADS-U en date Sociale
        /// </summary>
        public UbiDate DateDebutSalarieSocial { get; private set; }
        /// <summary>
        /// Date de fin de calcul du salarié pour l'export DADS-U en date Sociale
        /// </summary>
        public UbiDate DateFinSalarieSocial { get; private set; }
        
        /// <summary>
        ///  On utilise la date maximale en cas de maintien du décalage, sinon le 1er janvier de l'année d'arrêt du décalage
        /// </summary>
        /// <returns></returns>
        public UbiDate DateArretDecalageSocial(bool salarieAvecMaintienDecalage)
        {
            // With the shift maintained, the stop date is the maximum date, so it never stops.
            // Otherwise it is 1 January of the year read from the Paie.ArretDecalage setting,
            // using the shown default year when the setting is absent.
            return salarieAvecMaintienDecalage ? new UbiDate(DateTime.MaxValue) :
                new UbiDate(SctConfiguration.GetIntValue("Paie.ArretDecalage", 2018), 1, 1);
        }

        public bool SalarieMaintienDecalageSocial { get; set; }

        /// <summary>
        /// In Actualisation mode the base lookup is used with the given id and dates. In any other
        /// mode, the object currently held for that source by the processing loop is returned, and
        /// the id and dates are ignored.
        /// </summary>
        internal override IPaieTransactable CurrentObjetPaie(SourceDADSU_Cahier source, Guid? idObjetPaie = null, UbiDate debut = null, UbiDate fin = null)
        {
            if (Mode == DADSUMode.Actualisation)
            {                
                return base.CurrentObjetPaie(source, idObjetPaie, debut, fin);
            }
            switch (source)
            {
                case SourceDADSU_Cahier.Emetteur:
                    return _emetteurEnCours;
                case SourceDADSU_Cahier.Declaration:
                    return _etablissementDeclarantEnCours;
                case SourceDADSU_Cahier.Salarie:
                    return _salarieEnCours;
                case SourceDADSU_Cahier.SalariePeriodeActivite:
                    return _salariePeriodeActiviteEnCours;
                case SourceDADSU_Cahier.SalarieContrat:
                // Contract and contract period both resolve to the same current contract block.
                case SourceDADSU_Cahier.SalarieContratPeriode:
                    return _salarieBlocContratEnCours;
                case SourceDADSU_Cahier.SalarieContratEvenement:
                    return _salarieBlocContratEvenementEnCours;
                case SourceDADSU_Cahier.SalariePeriodeInactivite:
                    return _salariePeriodeInactiviteEnCours;
                case SourceDADSU_Cahier.Honoraire:
                    return DadsuEtablissementVersantHonorairesEnCours;
                case SourceDADSU_Cahier.Beneficiaire:
                    return _beneficiaireEnCours;
                case SourceDADSU_Cahier.Etablissement:
                    return _etablissementEnCours;
            }
            // Sources without a case get null.
            return null; // On ne doit jamais rentrer ici...
        }

        /// <summary>
        /// The checks run in a fixed order, and the first hit wins. An employee always gets the
        /// employee address, whatever the number. An activity period gets the workplace address
        /// only for that prefix. The declarant-result and emitter prefixes are then tested for any
        /// object. Only after that is the type of the object used.
        /// </summary>
        internal IAdresse GetAdresse(IPaieTransactable objetPaie, string numero)
        {
            if (objetPaie is ISalarie)
            {
                return _salarieAdresseEnCours;
            }
            if (objetPaie is IDADSUSalariePeriodeActivite && numero.StartsWith(CstAdresseLieuTravail))
            {
                return _salarieLieuTravailAdresseEnCours;
            }
            if (numero.StartsWith(CstAdresseDeclarantResultat))
            {
                if (_etablissementDeclarantResultatEnCours != null)
                {
                    return _etablissementDeclarantResultatEnCours.Adresse;
                }
                return null;
            }
            if (numero.StartsWith(CstAdresseEmetteur))
            {
                // An emitter that is an establishment is preferred over a third-party declarant;
                // if it is neither, the result is null.
                IEtablissement etablissement = _emetteurEnCours as IEtablissement;
                if (etablissement != null)
                {
                    return (etablissement).Adresse;
                }
                ITiersDeclarant tiersDeclarant = (_emetteurEnCours as ITiersDeclarant);
                if (tiersDeclarant != null)
                {
                    return tiersDeclarant.Adresse;
                }
                return null;
            }
            IEtablissement enCours = objetPaie as IEtablissement;
            if (enCours != null)
            {
                return GetEtablissementAdresse(enCours);
            }
            IBeneficiaireDADSU bene = objetPaie as IBeneficiaireDADSU;
            if (bene != null)
            {
                return bene.GetBeneficiaireDADSUAdresse(MainManager);
            }
            IDADSUHonoraire honor = objetPaie as IDADSUHonoraire;
            // A fee entry takes the address of its beneficiary, or null when it has none.
            if (honor != null)
            {
                IBeneficiaireDADSU beneHonoraire = honor.BeneficiaireDADSU;
                return beneHonoraire != null ? beneHonoraire.GetBeneficiaireDADSUAdresse(MainManager) : null;
            }
            return null;
        }

        internal ITiersDeclarant GetEmetteurTiers()
        {
            return _emetteurEnCours as ITiersDeclarant;
        }

        internal IEtablissement GetEmetteurEtablissement()
        {
            return _emetteurEnCours as IEtablissement;
        }

        internal IContactDeclaration GetContact()
        {
            // An establishment emitter gives its DADSU contact, or null when it has no
            // declarations. It does not fall back to the third-party contact, since an
            // establishment emitter is not a third party here.
            IEtablissement etab = GetEmetteurEtablissement();
            if (etab != null)
            {
                var declarations = etab.EtablissementDeclarations;
                if (declarations != null)
                {
                    return declarations.GetContact(TypeDeclarationEnum.DADSU);
                }
            }
            // A third-party declarant emitter gives its declaration contact.
            ITiersDeclarant tiers = GetEmetteurTiers();
            if (tiers != null)
            {
                return tiers.ContactDeclarations;
            }
            return null;
        }

        internal IAdresse GetAdresseContact()
        {
            // Null when no contact is found through GetContact.
            IContactDeclaration contact = GetContact();
            if (contact != null)
            {
                return contact.Adresse;
            }
            return null;
        }

        internal IEtablissement GetEntrepriseDeclaree()
        {
            // Returns the current declaring establishment, the same object CurrentObjetPaie gives
            // for the Declaration source.
            return _etablissementDeclarantEnCours;
        }
        internal IEtablissement GetEtablissementDeclarantResultat()
        {
            return _etablissementDeclarantResultatEnCours;
        }
        #endregion
    }
}
