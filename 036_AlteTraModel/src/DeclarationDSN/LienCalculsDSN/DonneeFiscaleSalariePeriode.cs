/*
 * Holds one tax figure tied to an employee and a period, all settable at construction.
 */
using Valdera.Kernel.DateTime;

//Pas d'attribuit serializable dans ubiCSAPCore
namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    public class DonneeFiscaleSalariePeriode
    {
        /// <summary>
        /// Leaves every field at its default, with a zero amount and null strings and dates, for
        /// callers that fill the properties afterwards.
        /// </summary>
        public DonneeFiscaleSalariePeriode()
        {
        }

        public DonneeFiscaleSalariePeriode(string code, decimal montant, string salarie, UbiDate debutPeriode, UbiDate finPeriode)
        {
            this.Code = code;
            this.Montant = montant;
            this.Salarie = salarie;
            this.DebutPeriode = debutPeriode;
            this.FinPeriode = finPeriode;
        }

        public string Code { get; set; }
        public decimal Montant { get; set; }
        public string Salarie { get; set; }
        public UbiDate DebutPeriode { get; set; }
        public UbiDate FinPeriode { get; set; }
    }
}
