using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    /// <summary>
    /// Périodes civiles d'une périodicité de versement : mois, bimestre, trimestre, semestre ou
    /// année, alignés sur l'année civile (un trimestre va de janvier à mars, d'avril à juin...).
    /// </summary>
    public static class DSNPeriodeCivileHelper
    {
        /// <summary>
        /// Nombre de mois d'une période ; un mois sans périodicité.
        /// </summary>
        public static int NombreMois(PeriodiciteEnum periodicite)
        {
            switch (periodicite)
            {
                case PeriodiciteEnum.Bimestrielle: return 2;
                case PeriodiciteEnum.Trimestrielle: return 3;
                case PeriodiciteEnum.Semestrielle: return 6;
                case PeriodiciteEnum.Annuelle: return 12;
                default: return 1;
            }
        }

        /// <summary>
        /// Dernier jour de la période civile contenant la date. En décalage de paie, la période
        /// est celle du mois de paie, qui précède d'un mois la date.
        /// Exemple : 15/05 en trimestriel donne 30/06.
        /// </summary>
        public static UbiDate GetDateFinPeriodeCivile(this UbiDate date, PeriodiciteEnum periodicite, bool decalagePaie = false)
        {
            UbiDate reference = decalagePaie ? date.AddMonths(-1) : date;
            int nbMois = NombreMois(periodicite);
            int premierMois = (reference.Month - 1) / nbMois * nbMois + 1;
            return new UbiDate(reference.Year, premierMois, 1).AddMonths(nbMois - 1).EndOfMonth;
        }

        /// <summary>
        /// Premier jour de la période civile contenant la date.
        /// Exemple : 30/06 en trimestriel donne 01/04.
        /// </summary>
        public static UbiDate GetDateDebutPeriodeCivile(this UbiDate date, PeriodiciteEnum periodicite)
        {
            return date.GetDateFinPeriodeCivile(periodicite).AddMonths(1 - NombreMois(periodicite)).BegOfMonth;
        }
    }
}
