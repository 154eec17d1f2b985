/*
 * Plain row object for a provision report. It holds an employee's name and matricule, two
 * remaining balances, the provision, its social and tax charges and the total cost, all as
 * decimals.
 */
namespace AlteTra.Report.ReportHelpers.Salaries
{
    public class ProvisionCP
    {
        public string NomPrenom { get; set; }

        public string Matricule { get; set; }

        public decimal CPrestantNmoins1 { get; set; }
        public decimal CPrestantN { get; set; }
        public decimal Provision { get; set; }
        public decimal ChargesSoc { get; set; }
        public decimal ChargesFisc { get; set; }
        public decimal CoutTotal { get; set; }
    }
}
