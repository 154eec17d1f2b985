/*
 * Plain holder for the code, assessment base, reduction and INSEE code of one individual
 * contribution, all as text.
 */
namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    internal class Edition_CotisationIndividuelle
    {
        public string Code { get; set; }

        public string Assiette { get; set; }

        public string Reduction { get; set; }

        public string CodeInsee { get; set; }
    }
}
