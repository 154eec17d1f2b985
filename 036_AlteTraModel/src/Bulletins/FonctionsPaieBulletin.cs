/*
 * Static payroll functions evaluated against one payslip. The first group reads values held on the
 * payslip itself. The counter, average, sum and event groups hand the work to the employment
 * contract returned by Poste, passing the code, and often the payslip, through. Every delegating
 * function tests Poste before dereferencing bulletin.SalariePoste, so a missing payslip or
 * contract gives zero instead of an exception. The direct readers return zero or null from their
 * null-conditional lookups. The cumul pairs pass true for the plain form and false for the _BO
 * form in the same argument slot, and the contract does the real work.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;

namespace AlteTra.Model.Bulletins
{
    /// <summary>
    /// Regroupement des fonctions propres au bulletin : valeurs du bulletin, et sommes, moyennes et
    /// compteurs du contrat de travail du bulletin vus depuis ce bulletin.
    /// </summary>
    internal static class FonctionsPaieBulletin
    {
        #region Valeurs du bulletin

        /// <summary>
        /// Returns zero for a null payslip or when no line carries the code. For example, two lines
        /// with MontantSalarial 120.50 and 30 give 150.50. An element outside the five handled
        /// cases reads nothing from any line and so also gives zero.
        /// </summary>
        internal static decimal ValeurRubrique(IBulletin bulletin, ElementEnum element, string code)
        {
            // The lines of the rubric on the payslip are added up, so a rubric used several times
            // gives the sum of its lines.
            decimal valeur = decimal.Zero;
            if (bulletin != null)
            {
                foreach (IBulletinRubrique bulletinRubrique in bulletin.GetBulletinRubriquesByCodeRubrique(code))
                {
                    switch (element)
                    {
                        case ElementEnum.Base: valeur += bulletinRubrique.Base; break;
                        case ElementEnum.TauxSalarial: valeur += bulletinRubrique.TauxSalarial; break;
                        case ElementEnum.MontantSalarial: valeur += bulletinRubrique.MontantSalarial; break;
                        case ElementEnum.TauxPatronal: valeur += bulletinRubrique.TauxPatronal; break;
                        case ElementEnum.MontantPatronal: valeur += bulletinRubrique.MontantPatronal; break;
                    }
                }
            }
            return valeur;
        }

        /// <summary>
        /// Unlike the decimal readers, this one returns a null variant, not zero, for a null
        /// payslip or an alias with no variable on the payslip, so callers see null.
        /// </summary>
        internal static UbiVariant ValeurVariable(IBulletin bulletin, string aliasUnique)
        {
            IBulletinVariable bulletinVariable = bulletin?.GetBulletinVariableByAliasUnique(aliasUnique);
            return bulletinVariable?.Valeur;
        }

        /// <summary>
        /// Valeur du cumul selon son sens ; les fonctions _BO rendent la valeur brute.
        /// </summary>
        internal static decimal ValeurCumul(IBulletin bulletin, string code)
        {
            IBulletinCumul bulletinCumul = bulletin?.GetBulletinCumulByCodeCumul(code);
            // A missing cumul and a cumul worth zero both give zero, so callers cannot tell the
            // two cases apart from the result.
            return bulletinCumul == null ? decimal.Zero : bulletinCumul.Valeur_SelonSens;
        }

        internal static decimal ValeurCumul_BO(IBulletin bulletin, string code)
        {
            IBulletinCumul bulletinCumul = bulletin?.GetBulletinCumulByCodeCumul(code);
            // Same lookup as ValeurCumul. Only the property read differs: Valeur instead of
            // Valeur_SelonSens.
            return bulletinCumul == null ? decimal.Zero : bulletinCumul.Valeur;
        }

        internal static decimal ValeurCumulVariable(IBulletin bulletin, string code)
        {
            IBulletinCumulVariable bulletinCumulVariable = bulletin?.GetBulletinCumulVariableByCodeCumulVariable(code);
            // Cumul variables are read through their single Valeur property, so there is no _BO
            // form. A missing one gives zero.
            return bulletinCumulVariable == null ? decimal.Zero : bulletinCumulVariable.Valeur;
        }

        internal static UbiVariant ValeurGrille(IBulletin bulletin, string code)
        {
            // The grid is evaluated by the payslip itself. A null payslip gives a null variant
            // rather than zero.
            return bulletin?.EvalueGrille(code);
        }

        internal static string AfficheEvenements(IBulletin bulletin, string code, TypeCommentaireBulletinEnum modele)
        {
            // The text is built by the payslip for the code in the chosen comment model. A null
            // payslip gives a null string.
            return bulletin?.AfficheEvenements(code, modele);
        }

        internal static IBulletinCompteur ChercheCompteur(IBulletin bulletin, string code)
        {
            // Returns the counter object itself rather than a number, so callers read its fields.
            // It is null when the payslip is null.
            return bulletin?.GetBulletinCompteurByCodeCompteur(code);
        }

        internal static UbiList<IBulletinRubrique> ChercheRubrique(IBulletin bulletin, string code)
        {
            // This is the same list that ValeurRubrique adds up, returned unsummed so each line
            // can be read. It is null, not an empty list, for a null payslip.
            return bulletin?.GetBulletinRubriquesByCodeRubrique(code);
        }

        #endregion

        #region Compteurs

        /// <summary>
        /// The payslip is passed on with the code and period, so the contract evaluates the counter
        /// relative to this payslip. A missing payslip or contract gives zero.
        /// </summary>
        internal static decimal CompteurAcquisEnCours(IBulletin bulletin, string code, int periode)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.CompteurAcquisEnCours(bulletin, code, periode);
        }

        internal static decimal CompteurPrisEnCours(IBulletin bulletin, string code, int periode)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.CompteurPrisEnCours(bulletin, code, periode);
        }

        /// <summary>
        /// The Total functions forward uniquementValide as well as the period, which the EnCours
        /// functions do not take.
        /// </summary>
        internal static decimal CompteurAcquisTotal(IBulletin bulletin, string code, bool uniquementValide, int periode)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.CompteurAcquisTotal(bulletin, code, uniquementValide, periode);
        }

        internal static decimal CompteurPrisTotal(IBulletin bulletin, string code, bool uniquementValide, int periode)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.CompteurPrisTotal(bulletin, code, uniquementValide, periode);
        }

        /// <summary>
        /// ResteAPrendre and ResteAPrendreDisponible call separate contract methods with identical
        /// arguments. No subtraction of taken from acquired amounts happens in this class.
        /// </summary>
        internal static decimal CompteurResteAPrendre(IBulletin bulletin, string code, bool uniquementValide, int periode)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.CompteurResteAPrendre(bulletin, code, uniquementValide, periode);
        }

        internal static decimal CompteurResteAPrendreDisponible(IBulletin bulletin, string code, bool uniquementValide, int periode)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.CompteurResteAPrendreDisponible(bulletin, code, uniquementValide, periode);
        }

        #endregion

        #region Moyennes

        /// <summary>
        /// The averages reuse the contract's period-sum methods and choose the averaging mode
        /// through TypeMoyenneEnum, where the Somme functions pass TypeMoyenneEnum.Aucune. The
        /// false after the code sits where the Somme functions forward uniquementValide, so
        /// averages offer no such choice.
        /// </summary>
        internal static decimal MoyenneVariableJoursCalendaires(IBulletin bulletin, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommePeriodeVariable(RechercheDate.PeriodeCumul, code, false, dateDebut, dateFin, TypeMoyenneEnum.JoursCalendaires);
        }

        /// <summary>
        /// Same call as MoyenneVariableJoursCalendaires, with TypeMoyenneEnum.Mois as the only
        /// change.
        /// </summary>
        internal static decimal MoyenneVariableMois(IBulletin bulletin, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommePeriodeVariable(RechercheDate.PeriodeCumul, code, false, dateDebut, dateFin, TypeMoyenneEnum.Mois);
        }

        internal static decimal MoyenneCumulJoursCalendaires(IBulletin bulletin, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            // The true before the code is the flag that the _BO twin sets to false. Both search
            // with RechercheDate.PeriodeCumul.
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommePeriodeCumul(RechercheDate.PeriodeCumul, true, code, false, dateDebut, dateFin, TypeMoyenneEnum.JoursCalendaires);
        }

        internal static decimal MoyenneCumulJoursCalendaires_BO(IBulletin bulletin, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            // Identical to MoyenneCumulJoursCalendaires except for false in the flag slot.
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommePeriodeCumul(RechercheDate.PeriodeCumul, false, code, false, dateDebut, dateFin, TypeMoyenneEnum.JoursCalendaires);
        }

        internal static decimal MoyenneCumulMois(IBulletin bulletin, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            // Monthly averaging of a cumul. It passes the same arguments as the calendar-day form
            // except TypeMoyenneEnum.Mois.
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommePeriodeCumul(RechercheDate.PeriodeCumul, true, code, false, dateDebut, dateFin, TypeMoyenneEnum.Mois);
        }

        internal static decimal MoyenneCumulMois_BO(IBulletin bulletin, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            // Same as MoyenneCumulMois but with false in the flag slot.
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommePeriodeCumul(RechercheDate.PeriodeCumul, false, code, false, dateDebut, dateFin, TypeMoyenneEnum.Mois);
        }

        internal static decimal MoyenneRubriqueJoursCalendaires(IBulletin bulletin, ElementEnum element, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            // Rubric averages have no _BO form and always pass true. The element is forwarded so
            // the contract knows which amount of the rubric lines to average.
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommePeriodeRubrique(RechercheDate.PeriodeCumul, element, true, code, false, dateDebut, dateFin, TypeMoyenneEnum.JoursCalendaires);
        }

        internal static decimal MoyenneRubriqueMois(IBulletin bulletin, ElementEnum element, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommePeriodeRubrique(RechercheDate.PeriodeCumul, element, true, code, false, dateDebut, dateFin, TypeMoyenneEnum.Mois);
        }

        #endregion

        #region Sommes

        /// <summary>
        /// Returns an int, so the missing-contract case gives 0 rather than decimal.Zero. The
        /// payslip is passed along with the month and year.
        /// </summary>
        internal static int NbBulletinsMensuel(IBulletin bulletin, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            return Poste(bulletin) == null ? 0 : bulletin.SalariePoste.NbBulletinsMensuel(RechercheDate.PeriodeCumul, bulletin, uniquementValide, numeroMois, numeroAnnee);
        }

        /// <summary>
        /// Monthly, quarterly and annual sums forward the payslip itself, while the period and
        /// month-count sums do not. Rubric sums always pass true in the flag slot, as there is no
        /// rubric _BO form.
        /// </summary>
        internal static decimal SommeMensuelleRubrique(IBulletin bulletin, ElementEnum element, string code, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeMensuelleRubrique(RechercheDate.PeriodeCumul, bulletin, element, true, code, uniquementValide, numeroMois, numeroAnnee);
        }

        /// <summary>
        /// numeroTrimestre and numeroAnnee are forwarded as given, with no range check in this
        /// class.
        /// </summary>
        internal static decimal SommeTrimestrielleRubrique(IBulletin bulletin, ElementEnum element, string code, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeTrimestrielleRubrique(RechercheDate.PeriodeCumul, bulletin, element, true, code, uniquementValide, numeroTrimestre, numeroAnnee);
        }

        internal static decimal SommeAnnuelleRubrique(IBulletin bulletin, ElementEnum element, string code, bool uniquementValide, int numeroAnnee)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeAnnuelleRubrique(RechercheDate.PeriodeCumul, bulletin, element, true, code, uniquementValide, numeroAnnee);
        }

        /// <summary>
        /// Same contract method as the rubric averages, with TypeMoyenneEnum.Aucune in place of the
        /// averaging mode and the caller's uniquementValide in place of false.
        /// </summary>
        internal static decimal SommePeriodeRubrique(IBulletin bulletin, ElementEnum element, string code, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommePeriodeRubrique(RechercheDate.PeriodeCumul, element, true, code, uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        /// <summary>
        /// Month-count sums take a reference date and a number of months. Unlike the other sums,
        /// they pass neither RechercheDate.PeriodeCumul nor the payslip.
        /// </summary>
        internal static decimal SommeParNombreDeMoisRubrique(IBulletin bulletin, ElementEnum element, string code, bool uniquementValide, UbiDate dateReference, int nbMois)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeParNombreDeMoisRubrique(element, true, code, uniquementValide, dateReference, nbMois);
        }

        /// <summary>
        /// Tranche sums take an ElementTrancheEnum instead of an ElementEnum and carry no true or
        /// false flag before the code.
        /// </summary>
        internal static decimal SommeMensuelleTranche(IBulletin bulletin, ElementTrancheEnum element, string code, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeMensuelleTranche(RechercheDate.PeriodeCumul, bulletin, element, code, uniquementValide, numeroMois, numeroAnnee);
        }

        internal static decimal SommeTrimestrielleTranche(IBulletin bulletin, ElementTrancheEnum element, string code, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeTrimestrielleTranche(RechercheDate.PeriodeCumul, bulletin, element, code, uniquementValide, numeroTrimestre, numeroAnnee);
        }

        internal static decimal SommeAnnuelleTranche(IBulletin bulletin, ElementTrancheEnum element, string code, bool uniquementValide, int numeroAnnee)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeAnnuelleTranche(RechercheDate.PeriodeCumul, bulletin, element, code, uniquementValide, numeroAnnee);
        }

        /// <summary>
        /// The period form of the tranche sums passes TypeMoyenneEnum.Aucune and does not pass the
        /// payslip.
        /// </summary>
        internal static decimal SommePeriodeTranche(IBulletin bulletin, ElementTrancheEnum element, string code, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommePeriodeTranche(RechercheDate.PeriodeCumul, element, code, uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        internal static decimal SommeMensuelleCumul(IBulletin bulletin, string code, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            // SommeMensuelleCumul and its _BO form share one contract method and differ only by
            // true or false before the code.
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeMensuelleCumul(RechercheDate.PeriodeCumul, bulletin, true, code, uniquementValide, numeroMois, numeroAnnee);
        }

        internal static decimal SommeMensuelleCumul_BO(IBulletin bulletin, string code, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeMensuelleCumul(RechercheDate.PeriodeCumul, bulletin, false, code, uniquementValide, numeroMois, numeroAnnee);
        }

        internal static decimal SommeTrimestrielleCumul(IBulletin bulletin, string code, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            // The quarterly cumul pair follows the same rule: true here, false in
            // SommeTrimestrielleCumul_BO.
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeTrimestrielleCumul(RechercheDate.PeriodeCumul, bulletin, true, code, uniquementValide, numeroTrimestre, numeroAnnee);
        }

        internal static decimal SommeTrimestrielleCumul_BO(IBulletin bulletin, string code, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeTrimestrielleCumul(RechercheDate.PeriodeCumul, bulletin, false, code, uniquementValide, numeroTrimestre, numeroAnnee);
        }

        internal static decimal SommeAnnuelleCumul(IBulletin bulletin, string code, bool uniquementValide, int numeroAnnee, bool uniquementStocke)
        {
            // uniquementStocke is forwarded here. SommeAnnuelleCumul_BO has no such parameter and
            // calls the contract method without it.
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeAnnuelleCumul(RechercheDate.PeriodeCumul, bulletin, true, code, uniquementValide, numeroAnnee, uniquementStocke);
        }

        internal static decimal SommeAnnuelleCumul_BO(IBulletin bulletin, string code, bool uniquementValide, int numeroAnnee)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeAnnuelleCumul(RechercheDate.PeriodeCumul, bulletin, false, code, uniquementValide, numeroAnnee);
        }

        internal static decimal SommePeriodeCumul(IBulletin bulletin, string code, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, bool uniquementStocke)
        {
            // The period cumul sum puts TypeMoyenneEnum.Aucune before uniquementStocke. Its _BO
            // form omits uniquementStocke.
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommePeriodeCumul(RechercheDate.PeriodeCumul, true, code, uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune, uniquementStocke);
        }

        internal static decimal SommePeriodeCumul_BO(IBulletin bulletin, string code, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommePeriodeCumul(RechercheDate.PeriodeCumul, false, code, uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        internal static decimal SommeParNombreDeMoisCumul(IBulletin bulletin, string code, bool uniquementValide, UbiDate dateReference, int nbMois)
        {
            // Like the other month-count sums, this pair passes neither RechercheDate.PeriodeCumul
            // nor the payslip. Only the leading flag differs from the _BO form.
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeParNombreDeMoisCumul(true, code, uniquementValide, dateReference, nbMois);
        }

        internal static decimal SommeParNombreDeMoisCumul_BO(IBulletin bulletin, string code, bool uniquementValide, UbiDate dateReference, int nbMois)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeParNombreDeMoisCumul(false, code, uniquementValide, dateReference, nbMois);
        }

        internal static decimal SommeMensuelleCumulVariable(IBulletin bulletin, string code, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            // Cumul-variable sums have no _BO form and no flag before the code. The monthly,
            // quarterly and annual ones still forward the payslip.
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeMensuelleCumulVariable(RechercheDate.PeriodeCumul, bulletin, code, uniquementValide, numeroMois, numeroAnnee);
        }

        internal static decimal SommeTrimestrielleCumulVariable(IBulletin bulletin, string code, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeTrimestrielleCumulVariable(RechercheDate.PeriodeCumul, bulletin, code, uniquementValide, numeroTrimestre, numeroAnnee);
        }

        internal static decimal SommeAnnuelleCumulVariable(IBulletin bulletin, string code, bool uniquementValide, int numeroAnnee, bool uniquementStocke)
        {
            // Only the annual and period cumul-variable sums take uniquementStocke.
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeAnnuelleCumulVariable(RechercheDate.PeriodeCumul, bulletin, code, uniquementValide, numeroAnnee, uniquementStocke);
        }

        internal static decimal SommePeriodeCumulVariable(IBulletin bulletin, string code, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, bool uniquementStocke)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommePeriodeCumulVariable(RechercheDate.PeriodeCumul, code, uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune, uniquementStocke);
        }

        internal static decimal SommeMensuelleVariable(IBulletin bulletin, string code, bool uniquementValide, int numeroMois, int numeroAnnee)
        {
            // Variable sums mirror the cumul-variable ones but call the contract's variable
            // methods, and none of them take uniquementStocke.
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeMensuelleVariable(RechercheDate.PeriodeCumul, bulletin, code, uniquementValide, numeroMois, numeroAnnee);
        }

        internal static decimal SommeTrimestrielleVariable(IBulletin bulletin, string code, bool uniquementValide, int numeroTrimestre, int numeroAnnee)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeTrimestrielleVariable(RechercheDate.PeriodeCumul, bulletin, code, uniquementValide, numeroTrimestre, numeroAnnee);
        }

        internal static decimal SommeAnnuelleVariable(IBulletin bulletin, string code, bool uniquementValide, int numeroAnnee)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeAnnuelleVariable(RechercheDate.PeriodeCumul, bulletin, code, uniquementValide, numeroAnnee);
        }

        internal static decimal SommePeriodeVariable(IBulletin bulletin, string code, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin)
        {
            // Same contract method as the variable averages, here with the caller's
            // uniquementValide and TypeMoyenneEnum.Aucune.
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommePeriodeVariable(RechercheDate.PeriodeCumul, code, uniquementValide, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        internal static decimal SommeParNombreDeMoisVariable(IBulletin bulletin, string code, bool uniquementValide, UbiDate dateReference, int nbMois)
        {
            // The month-count variable sum forwards only the code, the flag, the reference date
            // and the month count.
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommeParNombreDeMoisVariable(code, uniquementValide, dateReference, nbMois);
        }

        #endregion

        #region Evénements

        internal static decimal SommePeriodeEvenement(IBulletin bulletin, TypeValeurEvenementEnum valeur, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            // valeur chooses which value of the event is summed. Events take no uniquementValide
            // flag, and the averaging mode is fixed to TypeMoyenneEnum.Aucune.
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommePeriodeEvenement(valeur, code, dateDebut, dateFin, TypeMoyenneEnum.Aucune);
        }

        internal static decimal SommePeriodeEvenementJourOuvres(IBulletin bulletin, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            // The working-day and calendar-day forms share one contract method: JourOuvres passes
            // true and JourCalendaires passes false.
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommePeriodeEvenementJourOuvresOuCalendaires(code, dateDebut, dateFin, true);
        }

        internal static decimal SommePeriodeEvenementJourCalendaires(IBulletin bulletin, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            return Poste(bulletin) == null ? decimal.Zero : bulletin.SalariePoste.SommePeriodeEvenementJourOuvresOuCalendaires(code, dateDebut, dateFin, false);
        }

        internal static int NombreDemiJourneesMatin(IBulletin bulletin, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            // Half-day counts come back as int, so the missing-contract case gives 0. Matin passes
            // true and ApresMidi passes false to the same contract method.
            return Poste(bulletin) == null ? 0 : bulletin.SalariePoste.NombreDemiJourneesMatinOuApresMidi(code, dateDebut, dateFin, true);
        }

        internal static int NombreDemiJourneesApresMidi(IBulletin bulletin, string code, UbiDate dateDebut, UbiDate dateFin)
        {
            return Poste(bulletin) == null ? 0 : bulletin.SalariePoste.NombreDemiJourneesMatinOuApresMidi(code, dateDebut, dateFin, false);
        }

        #endregion

        /// <summary>
        /// Contrat de travail du bulletin ; sans bulletin ou sans contrat, les fonctions rendent zéro.
        /// </summary>
        private static ISalariePoste Poste(IBulletin bulletin)
        {
            return bulletin?.SalariePoste;
        }
    }
}
