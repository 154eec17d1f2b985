/*
 * Plain holder for the code and amount text of one base component.
 */
namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    internal class Edition_ComposantBaseAssujettie
    {
        public string Code { get; set; }

        public string Montant { get; set; }
    }
}
