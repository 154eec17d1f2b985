/*
 * Holds one row of withholding-tax amounts for a DSN month, or a total row, and works out its
 * month label once, at construction.
 */
using AlteTra.CalculsDADSU.Cahier;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    internal class MontantsPAS
    {
        public UbiDate DateDSN { get; set; }
        public decimal MontantRNF { get; set; }
        public decimal MontantPAS { get; set; }
        public string LibelleMois { get; set; }
        public decimal RegularisationMontantRNF { get; set; }
        public decimal HeuresSupplementairesExo { get; set; }
        public decimal CumulPrimes { get; set; }
        public decimal CumulPrimes904 { get; set; }
        public decimal CumulPrimes905 { get; set; }

        /// <summary>
        /// The parameter order differs from the property order; for example montantHSExo feeds
        /// HeuresSupplementairesExo.
        /// </summary>
        public MontantsPAS(UbiDate dateDSN, decimal montantRNF, decimal montantPAS, decimal regularisationMontantRNF, decimal montantHSExo, decimal cumulPrimes, decimal cumulPrimes904, decimal cumulPrimes905)
        {
            this.DateDSN = dateDSN;
            this.MontantRNF = montantRNF;
            this.MontantPAS = montantPAS;

            this.RegularisationMontantRNF = regularisationMontantRNF;
            this.HeuresSupplementairesExo = montantHSExo;

            this.CumulPrimes = cumulPrimes;
            this.CumulPrimes904 = cumulPrimes904;
            this.CumulPrimes905 = cumulPrimes905;
            // A null DSN date marks the total row, which is labelled Total. Otherwise the month
            // number, say 3, is turned into its name by DADSUDateHelper.GetMoisEnLettre.
            // LibelleMois is not recomputed if DateDSN is changed later through its setter.
            if (this.DateDSN == null)
            {
                this.LibelleMois = "Total";
            }
            else
            {
                this.LibelleMois = DADSUDateHelper.GetMoisEnLettre(this.DateDSN.Month);
            }
        }
    }
}
