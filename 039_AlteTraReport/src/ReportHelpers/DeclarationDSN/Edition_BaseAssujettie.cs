/*
 * Plain holder for the code and amount text of one subject base.
 */
namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    internal class Edition_BaseAssujettie
    {
        public string CodeBase { get; set; }

        public string Montant { get; set; }
    }
}
