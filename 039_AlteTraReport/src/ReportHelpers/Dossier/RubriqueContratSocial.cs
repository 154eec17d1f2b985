/*
 * Holds a rubrique's code and label as two settable strings.
 */
namespace AlteTra.Report.ReportHelpers.Dossier
{
    public class RubriqueContratSocial
    {
        public string Code { get; set; }
        public string Libelle { get; set; }
    }
}
