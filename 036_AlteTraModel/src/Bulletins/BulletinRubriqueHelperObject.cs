/*
 * Computes one payslip line (rubrique) and exposes its signed and annual amounts. Calcule
 * evaluates the label, base, rates and amounts from the real rubrique's scripts. For some
 * contributions it swaps the scripted base for a bracket-based base, then applies the automatic
 * calculation mode. It may then zero the amounts for subrogation, setting a ref flag that the
 * caller carries from line to line. MiseAJourCumuls then passes the line to each linked payslip
 * cumulative. The properties turn the stored salarial and employer values into signs according to
 * whether the line is a gain or a deduction.
 */
using System;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Script;

namespace AlteTra.Model.Bulletins
{
    public sealed class BulletinRubriqueHelperObject: PaieHelperObject
    {
        public BulletinRubriqueHelperObject(IBulletinRubrique bulletinRubrique)
            : base(bulletinRubrique) { }

        /// <summary>
        /// A Gain keeps its sign and any other direction is negated. A deduction of 50 becomes −50.
        /// </summary>
        private decimal _getPartFromValeur(decimal valeur)
        {
            if (BulletinRubrique.Sens == SensEnum.Gain)
                return valeur;
            return valeur * -1;
        }

        /// <summary>
        /// Sums the requested element for this rubrique code over the cumulative period through the
        /// employee position.
        /// </summary>
        private decimal _getValeurAnnuelle(ElementEnum element, bool avecSigne)
        {
            return BulletinRubrique.Bulletin.SalariePoste.SommeAnnuelleRubrique(RechercheDate.PeriodeCumul, BulletinRubrique.Bulletin, element, avecSigne, BulletinRubrique.CodeRubrique, false, 0);
        }

        public decimal MontantPatronal
        {
            get
            {
                // The sign rule is the reverse of _getPartFromValeur: a deduction is returned as
                // stored and a gain is negated.
                if (BulletinRubrique.Sens == SensEnum.Retenue)
                    return BulletinRubrique.ValeurPatronale;
                return BulletinRubrique.ValeurPatronale * -1;
            }
        }

        public decimal MontantGain
        {
            get
            {
                // MontantGain and MontantRetenue return the salarial value only in their own
                // direction and 0 otherwise, so at most one of them is non-zero.
                if (BulletinRubrique.Sens == SensEnum.Gain)
                    return BulletinRubrique.ValeurSalariale;
                return 0;
            }
        }

        public decimal MontantRetenue
        {
            get
            {
                if (BulletinRubrique.Sens == SensEnum.Retenue)
                    return BulletinRubrique.ValeurSalariale;
                return 0;
            }
        }

        public decimal MontantSalarial
        {
            get
            {
                // Non-contribution lines are positive when they are gains. Contribution lines are
                // positive when they are deductions.
                if (BulletinRubrique.Rubrique.TypeRubrique != TypeRubriqueEnum.Cotisation)
                {
                    if (BulletinRubrique.Sens == SensEnum.Gain)
                        return BulletinRubrique.ValeurSalariale;
                    return BulletinRubrique.ValeurSalariale * -1;
                }

                if (BulletinRubrique.Sens == SensEnum.Retenue)
                    return BulletinRubrique.ValeurSalariale;
                return BulletinRubrique.ValeurSalariale * -1;
            }
        }

        public decimal PartSalariale
        {
            get { return _getPartFromValeur(BulletinRubrique.ValeurSalariale); }
        }

        public decimal PartPatronale
        {
            get { return _getPartFromValeur(BulletinRubrique.ValeurPatronale); }
        }

        /// <summary>
        /// Retourne la base de calcul annuelle de la rubrique
        /// </summary>
        public decimal BaseAnnuelle
        {
            get { return _getValeurAnnuelle(ElementEnum.Base, false); }
        }

        public decimal PartSalarialeAnnuelle
        {
            get { return _getPartFromValeur(_getValeurAnnuelle(ElementEnum.MontantSalarial, false)); }
        }

        public decimal PartPatronaleAnnuelle
        {
            get { return _getPartFromValeur(_getValeurAnnuelle(ElementEnum.MontantPatronal, false)); }
        }

        /// <summary>
        /// Returns the part of the assiette that falls between the floor and the ceiling, minus the
        /// base already counted. For example, assiette 4000, floor 1000, ceiling 3000 and
        /// baseAnnuelle 500 give 3000 − 1000 − 500 = 1500. When the assiette is at or below the
        /// floor, the result is −baseAnnuelle, which takes back what was counted before.
        /// </summary>
        private decimal _calculeTranche(decimal plafond, decimal plancher
                                        , decimal assiette, decimal baseAnnuelle)
        {
            if (assiette <= plancher)
                return -baseAnnuelle;
            if (assiette <= plafond)
                return assiette - plancher - baseAnnuelle;
            return plafond - plancher - baseAnnuelle;
        }

        /// <summary>
        /// This path is reached only for contributions that have both a bracket and an assiette. It
        /// starts from the current payslip's bracket bounds and assiette variable value.
        /// </summary>
        private decimal _calculeBaseParTranche(IRubriqueReelleDto rubriqueReelle)
        {
            var rubrique = BulletinRubrique.Rubrique;
            var bulletin = BulletinRubrique.Bulletin;
            var salariePoste = bulletin.SalariePoste;
            var variable = rubrique.Assiette;
            var tranche = rubrique.Tranche;
            var bulletinTranche = tranche == null ? null : bulletin.GetBulletinTrancheByTranche(tranche.InstanceId);
            var base_ = variable == null ? 0 : PaieVariantHelper.ValeurNumerique(bulletin.GetBulletinVariableByVariable(variable.InstanceId).Valeur);
            var plancher = bulletinTranche.Plancher;
            var plafond = bulletinTranche.Plafond;
            var moisRegularisation = rubrique.MoisRegularisation;
            // Par défaut, on est dans la régul
            if (moisRegularisation == MoisEnum.Tous || bulletin.DateLegaleCalcul.Month == (int)rubrique.MoisRegularisation)
            {
                // The period start is derived from the initialisation month. When
                // ReinitialisationSortieDuSalarie is set, the employee's entry date is passed to
                // it as well.
                var dateInitialisation = PaieOutils.DateInitialisation(bulletin.BulletinParametres, bulletin.DateLegaleCalcul, rubrique.MoisInitialisation, rubrique.ReinitialisationSortieDuSalarie ? bulletin.SalariePoste.DateEntree : null);
                // Takes the later of the real rubrique's regularisation date and the
                // initialisation date. The period ends at the end of the calculation month.
                var dateDebutRegularisation = rubriqueReelle.DateRegularisation != null && rubriqueReelle.DateRegularisation > dateInitialisation ? rubriqueReelle.DateRegularisation : dateInitialisation;
                var dateFinRegularisation = bulletin.DateLegaleCalcul.EndOfMonth;
                IRubrique rubriqueRef = null;
                // rubriqueRef stays null when the real rubrique has its own regularisation date,
                // so the rubrique's date search settings are not passed to the period sums.
                if (rubriqueReelle.DateRegularisation == null )
                    rubriqueRef = rubrique;  // On est sur la rubrique annualisée, on peut prendre en compte le RechercheDate spécifié sur la rubrique
                if (variable != null)
                    base_ += salariePoste.Helper.SommePeriodeVariable(RechercheDate.PeriodeCumul, variable.AliasUnique, true, dateDebutRegularisation, dateFinRegularisation, TypeMoyenneEnum.Aucune, rubriqueRef);
                // The assiette, floor and ceiling each grow by their sums over the period. The
                // base already recorded for this rubrique over that period is then subtracted,
                // which makes the month's base the cumulative bracket amount not yet taken by
                // earlier payslips.
                plancher += salariePoste.Helper.SommePeriodePlancher(RechercheDate.PeriodeCumul, tranche.Code, true, dateDebutRegularisation, dateFinRegularisation, rubriqueRef);
                plafond += salariePoste.Helper.SommePeriodePlafond(RechercheDate.PeriodeCumul, tranche.Code, true, dateDebutRegularisation, dateFinRegularisation, rubriqueRef);
                var baseAnnuelle = salariePoste.SommePeriodeRubrique(RechercheDate.PeriodeCumul, ElementEnum.Base, false, rubrique.Code, true, dateDebutRegularisation, dateFinRegularisation, TypeMoyenneEnum.Aucune);
                return _calculeTranche(plafond, plancher, base_, baseAnnuelle);
            }
            // Sinon c'est pour les acomptes, il faut calculer la tranche sur le prorata temporis
            var prorataTranche = _calculeTranche(plafond, plancher, base_, 0);
            if (prorataTranche > 0)
                return prorataTranche;
            return 0;
        }

        /// <summary>
        ///     Calcule la rubrique de l'employé
        /// </summary>
        /// <param name="bulletin">Bulletin à calculer</param>
        /// <param name="rubriqueReelle">Objet helper contenant les formules de calcul</param>
        /// <param name="modeSubrogation">Permet de désactiver temporairement la subrogation en cours de calcul</param>
        /// <param name="subrogationActive">Indique si la subrogation est activée pour le bulletin en cours de calcul</param>
        public void Calcule(IBulletin bulletin, IRubriqueReelleDto rubriqueReelle,
                              ref bool modeSubrogation, bool subrogationActive)
        {
            var rubrique = rubriqueReelle.Rubrique;
            // The label is evaluated from its script before any amount, with the same script type,
            // rubrique code and payslip as the other evaluations.
            BulletinRubrique.Libelle = ScriptEngineHelper.EvalueScriptAsString(rubriqueReelle.Libelle, ScriptEngineHelper.TypeScriptEnum.Bulletin, rubrique.Code, bulletin);

            // Cas spécial pour les cotisations
            if (rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation 
                && string.IsNullOrEmpty(rubriqueReelle.Base) 
                && rubrique.Tranche != null 
                && rubrique.Assiette != null
                && rubrique.ModeCalcul != ModeCalculEnum.BaseEtMontant)
            {
                BulletinRubrique.Base = _calculeBaseParTranche(rubriqueReelle);
            }
            else
            {
                BulletinRubrique.Base = ScriptEngineHelper.EvalueScriptAsDecimal(rubriqueReelle.Base, ScriptEngineHelper.TypeScriptEnum.Bulletin, rubrique.Code, bulletin);
            }
            BulletinRubrique.TauxSalarial = ScriptEngineHelper.EvalueScriptAsDecimal(rubriqueReelle.TauxSalarial, ScriptEngineHelper.TypeScriptEnum.Bulletin, rubrique.Code, bulletin);
            BulletinRubrique.ValeurSalariale = ScriptEngineHelper.EvalueScriptAsDecimal(rubriqueReelle.MontantSalarial, ScriptEngineHelper.TypeScriptEnum.Bulletin, rubrique.Code, bulletin);
            // The employer rate and value are evaluated only for contributions. Other lines keep
            // their previous employer values.
            if (rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation)
            {
                BulletinRubrique.TauxPatronal = ScriptEngineHelper.EvalueScriptAsDecimal(rubriqueReelle.TauxPatronal, ScriptEngineHelper.TypeScriptEnum.Bulletin, rubrique.Code, bulletin);
                BulletinRubrique.ValeurPatronale = ScriptEngineHelper.EvalueScriptAsDecimal(rubriqueReelle.MontantPatronal, ScriptEngineHelper.TypeScriptEnum.Bulletin, rubrique.Code, bulletin);
            }
            // Calcul automatisé selon le mode de calcul renseigné
            if (rubrique.ModeCalcul == ModeCalculEnum.BaseDivTaux)
            {
                BulletinRubrique.ValeurSalariale = BulletinRubrique.Base / BulletinRubrique.TauxSalarial;
                if (rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation)
                    BulletinRubrique.ValeurPatronale = BulletinRubrique.Base / BulletinRubrique.TauxPatronal;
            }
            if (rubrique.ModeCalcul == ModeCalculEnum.BaseFoisTaux)
            {
                BulletinRubrique.ValeurSalariale = BulletinRubrique.Base * BulletinRubrique.TauxSalarial;
                if (rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation)
                    BulletinRubrique.ValeurPatronale = BulletinRubrique.Base * BulletinRubrique.TauxPatronal;
            }
            if (rubrique.ModeCalcul == ModeCalculEnum.BaseFoisPourcentage)
            {
                // Rates here are percentages. For example, base 2000 at rate 7.5 gives 150.
                BulletinRubrique.ValeurSalariale = BulletinRubrique.Base * BulletinRubrique.TauxSalarial / 100;
                if (rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation)
                    BulletinRubrique.ValeurPatronale = BulletinRubrique.Base * BulletinRubrique.TauxPatronal / 100;
            }

            // Subrogation en cours de calcul
            if (!modeSubrogation)
            {
                if (subrogationActive
                    // Si la rubrique est exclue de la subrogation
                    && rubriqueReelle.Rubrique.ExclueGarantieNetAPayer)
                {
                    if (BulletinRubrique.ValeurSalariale != 0 || BulletinRubrique.ValeurPatronale != 0)
                    {
                        modeSubrogation = true;
                        BulletinRubrique.ValeurSalariale = 0;
                        BulletinRubrique.ValeurPatronale = 0;
                    }
                }
            }
        }

        public void MiseAJourCumuls(IBulletin bulletin, IRubrique rubrique)
        {
            // Cumulatives missing from this payslip are skipped. Each one that is present receives
            // this line together with its association, which carries the association's settings.
            foreach (var association in rubrique.GetAssociationsCumulRub(true))
            {
                var bulletinCumul = bulletin.GetBulletinCumulByCumul(association.IdCumul);
                if (bulletinCumul == null) continue;
                bulletinCumul.Helper.AjouteRubrique(BulletinRubrique, association);
            }
        }

        #region Proprietes

        /// <summary>
        /// Returns null when no rubrique is linked (empty id).
        /// </summary>
        public string CodeRubrique => BulletinRubrique.IdRubrique == Guid.Empty ? null : BulletinRubrique.Rubrique.Code;

        public IBulletinRubrique BulletinRubrique => (IBulletinRubrique)Transactable;

        #endregion
    }
}
