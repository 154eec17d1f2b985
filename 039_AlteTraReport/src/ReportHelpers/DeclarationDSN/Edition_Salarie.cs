using AlteTra.Model.Main;
using System.Collections.Generic;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    internal class Edition_Salarie
    {
        public string NomSalarie { get; set; }

        public string PrenomSalarie { get; set; }

        public string CodeSalarie { get; set; }

        /// <summary>
        /// Permet d'obtenir la période salarié définit par le début et le fin.
        /// </summary>
        /// <param name="debut">Date de début.</param>
        /// <param name="fin">Date de fin.</param>
        /// <returns>Période salarié.</returns>
        public Edition_PeriodeSalarie GetPeriodeSalarie(string debut, string fin)
        {
            // Finds the period or creates it, so repeated dates share one period. Comparison goes
            // through CompareNullableProperty, so null dates also match each other.
            var periode = Periodes.Find(item => item.DateDebutPeriode.CompareNullableProperty(debut) == 0 && item.DateFinPeriode.CompareNullableProperty(fin) == 0);
            if (periode == null)
            {
                periode = new Edition_PeriodeSalarie(debut, fin);
                Periodes.Add(periode);
            }
            return periode;
        }

        #region Internal interface.

        public List<Edition_PeriodeSalarie> Periodes { get; } = new List<Edition_PeriodeSalarie>();

        #endregion
    }
}
