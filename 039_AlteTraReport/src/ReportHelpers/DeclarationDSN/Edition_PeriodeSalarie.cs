/*
 * Represents one employee period, identified by start and end date strings that are fixed at
 * construction. It holds the lists of subject bases, base components and individual contributions
 * recorded for that period. DeclarationCotisationsURSSAF walks these three lists in that order to
 * build the report rows.
 */
using AlteTra.Model.Main;
using System.Collections.Generic;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    internal class Edition_PeriodeSalarie
    {
        #region Internal interface.

        public string DateDebutPeriode{ get; }

        public string DateFinPeriode { get; }

        public List<Edition_BaseAssujettie> BasesAssujetties { get; } = new List<Edition_BaseAssujettie>();

        public List<Edition_ComposantBaseAssujettie> ComposantsBasesAssujetties { get; } = new List<Edition_ComposantBaseAssujettie>();

        public List<Edition_CotisationIndividuelle> CotisationsIndividuelles { get; } = new List<Edition_CotisationIndividuelle>();

        public Edition_PeriodeSalarie(string debut, string fin)
        {
            DateDebutPeriode = debut;
            DateFinPeriode = fin;
        }
        #endregion
    }
}
