/*
 * Holds an employee's last name, first name and matricule as settable strings.
 */
namespace AlteTra.Report.ReportHelpers.Dossier
{
    public class SalarieContratSocial
    {
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Matricule { get; set; }
    }
}
