/*
 * Declares a settable record that pairs the declarant's identification strings with decimal
 * totals. It contains no logic, so each total holds only what was last assigned to it.
 */
namespace AlteTra.Model.EtatsDePaie
{
    public interface IEtatPrepaDADSUTotalisation
    {
        #region Properties

        /// <summary>
        /// Kept as a string rather than a number, so leading zeros in the identifier are preserved.
        /// </summary>
        string SiretDeclarant { get; set; }

        string Adresse1Declarant { get; set; }

        string Adresse2Declarant { get; set; }

        string CodePostalDeclarant { get; set; }

        string VilleDeclarant { get; set; }

        /// <summary>
        /// Hours are decimal rather than integer, so fractional hours add up without rounding.
        /// </summary>
        decimal NbHeuresTravailleesTotal { get; set; }

        /// <summary>
        /// All amount totals use decimal, which avoids binary floating-point drift when many lines
        /// are summed.
        /// </summary>
        decimal MontantCSGTotal { get; set; }

        decimal MontantTotaliteTotal { get; set; }

        decimal MontantPlafondTotal { get; set; }

        decimal MontantExoCasPartTotal { get; set; }

        decimal MontantBaseBrutFiscaleTotal { get; set; }

        decimal MontantRemunerationNetteTotal { get; set; }

        decimal MontantAvantagesEnNatureTotal { get; set; }

        decimal MontantFraisProfessionnelsTotal { get; set; }

        decimal MontantExo1Total { get; set; }

        decimal MontantExo2Total { get; set; }

        decimal MontantTauxAT1Total { get; set; }

        decimal MontantTauxAT2Total { get; set; }

        decimal MontantTotalImposableTotal { get; set; }

        decimal MontantTauxMajore1Total { get; set; }

        decimal MontantTauxMajore2Total { get; set; }

        string NomEtablissementDeclarant { get; set; }

        #endregion Properties
    }
}
