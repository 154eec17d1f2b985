/*
 * Computes a payslip cumulative variable as the signed sum of its linked variables and
 * sub-cumulatives on the same payslip, rounded according to the cumulative's type. DebutDuCalcul
 * sets a flag. While the flag is set, each GetValeur call recomputes and stores the value before
 * the getter delegate reads it. FinDuCalcul recomputes one last time and clears the flag. After
 * that, reads return the stored value as it is.
 */
using System;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Bulletins
{
    public sealed class BulletinCumulVariableHelperObject: PaieHelperObject
    {
        public BulletinCumulVariableHelperObject(IBulletinCumulVariable bulletinCumulVariable)
            : base(bulletinCumulVariable) { }

        /// <summary>
        /// Sub-cumulatives absent from this payslip are skipped, so they count as zero. For
        /// example, associations +A (A = 10) and −B (B = 4) give 6.
        /// </summary>
        private decimal _cumuleSousCumuls()
        {
            var retour = 0m;
            // Only the sub-cumulative's stored Valeur is read. It is not recomputed here, so it
            // reflects that object's own last calculation.
            foreach (var association in BulletinCumulVariable.CumulVariable.GetAssociationsCumulVariableSousCumulVariable(true))
            {
                var bulletinCumulVariable = BulletinCumulVariable.Bulletin.GetBulletinCumulVariableByCumulVariable(association.IdSousCumulVariable);
                if (bulletinCumulVariable == null) continue;
                if (association.Sens == AjoutEnum.Addition)
                    retour += bulletinCumulVariable.Valeur;
                else
                    retour -= bulletinCumulVariable.Valeur;
            }
            return retour;
        }

        private decimal _cumuleVariables()
        {
            var retour = 0m;
            var bulletin = BulletinCumulVariable.Bulletin;
            foreach (var association in BulletinCumulVariable.CumulVariable.GetAssociationsCumulVariable(true))
            {
                var bulletinVariable = bulletin.GetBulletinVariableByVariable(association.IdVariable);
                if (bulletinVariable == null) continue;
                // Variable values are variants and must be converted to a number before they are
                // added or subtracted.
                var valeur = PaieVariantHelper.ValeurNumerique(bulletinVariable.Valeur);
                if (association.Sens == AjoutEnum.Addition)
                    retour += valeur;
                else
                    retour -= valeur;
            }
            return retour;
        }

        private void _calculeValeurEnCours()
        {
            // Direct variables and sub-cumulatives are summed first and rounded once. For example,
            // 10.004 + 2.003 gives 12.007, which is then rounded according to TypeCumul.
            var newValue = _cumuleVariables() + _cumuleSousCumuls();
            BulletinCumulVariable.Valeur = PaieOutils.ArrondiDecimales(BulletinCumulVariable.MainManager, BulletinCumulVariable.CumulVariable.TypeCumul, newValue);
        }

        public void DebutDuCalcul()
        {
            _enCoursDeCalcul = true;
        }

        public void FinDuCalcul()
        {
            _calculeValeurEnCours();
            _enCoursDeCalcul = false;
        }

        #region Proprietes

        private bool _enCoursDeCalcul;

        /// <summary>
        /// Returns null when no cumulative variable is linked (empty id), which avoids the
        /// CumulVariable lookup.
        /// </summary>
        public string CodeCumulVariable => BulletinCumulVariable.IdCumulVariable == Guid.Empty ? null : ((IBulletinCumulVariable)Transactable).CumulVariable.Code;

        public decimal GetValeur(DecimalGetterDelegate getterDelegate)
        {
            // The value is refreshed on every read during the calculation phase, so readers see
            // the latest inputs at the cost of recomputing each time.
            if (_enCoursDeCalcul)
                _calculeValeurEnCours();
            return getterDelegate.Invoke();
        }

        public void SetValeur(DecimalSetterDelegate setterDelegate, decimal valueToSet)
        {
            setterDelegate.Invoke(valueToSet);
        }

        public IBulletinCumulVariable BulletinCumulVariable => (IBulletinCumulVariable)Transactable;
        #endregion
    }
}
