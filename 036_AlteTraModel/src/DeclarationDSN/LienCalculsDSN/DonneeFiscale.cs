/*
 * Holds one tax figure as a code and amount, with optional employee and period fields.
 */
using Valdera.Kernel.DateTime;

//Pas d'attribuit serializable dans ubiCSAPCore
namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    public class DonneeFiscale
    {
        public DonneeFiscale()
        {
        }

        /// <summary>
        /// Salarie and both period dates stay null here.
        /// </summary>
        public DonneeFiscale(string code, decimal montant)
        {
            this.Code = code;
            this.Montant = montant;
        }

        public string Code { get; set; }
        public decimal Montant { get; set; }
        public string Salarie { get; set; }
        public UbiDate DebutPeriode { get; set; }
        public UbiDate FinPeriode { get; set; }
    }
}
