/*
 * Declares one employee row of that statement: identity fields followed by decimal counts paired
 * with amounts.
 */
namespace AlteTra.Model.EtatsDePaie
{
    public interface IEtatFillonTepaSalarie
    {
        string Code { get; set; }

        string Nom { get; set; }

        string Prenom { get; set; }

        /// <summary>
        /// Each Nb* count pairs with the Montant* amount of the same suffix, for example NbHS110
        /// with MontantHS110 further down.
        /// </summary>
        decimal NbHS { get; set; }

        decimal MontantHS { get; set; }

        decimal NbHSMensualisees { get; set; }

        decimal MontantHSMensualisees { get; set; }

        decimal NbHSPonctuelles { get; set; }

        decimal MontantHSPonctuelles { get; set; }

        decimal NbHC { get; set; }

        decimal MontantHC { get; set; }

        /// <summary>
        /// The coefficient and the resulting amount are stored side by side as separate decimals.
        /// </summary>
        decimal CoefficientFillon { get; set; }

        decimal MontantFillon { get; set; }
        
        decimal Remuneration { get; set; }
        
        decimal NbHS110 { get; set; }

        decimal NbHS115 { get; set; }

        decimal NbHS125 { get; set; }

        decimal NbHS150 { get; set; }

        decimal NbHS200 { get; set; }

        decimal NbHSAutre { get; set; }

        decimal NbHC100 { get; set; }

        decimal NbHCMajorees { get; set; }
        
        /// <summary>
        /// This count is in days rather than hours; MontantJoursAuDelaForfait is its amount.
        /// </summary>
        decimal NbJoursAuDelaForfait { get; set; }


        /// <summary>
        /// Amounts below repeat the suffixes of the counts above, one for one.
        /// </summary>
        decimal MontantHS110 { get; set; }

        decimal MontantHS115 { get; set; }

        decimal MontantHS125 { get; set; }

        decimal MontantHS150 { get; set; }

        decimal MontantHS200 { get; set; }

        decimal MontantHSAutre { get; set; }

        decimal MontantHC100 { get; set; }

        decimal MontantHCMajorees { get; set; }

        decimal MontantJoursAuDelaForfait { get; set; }
    }
}
