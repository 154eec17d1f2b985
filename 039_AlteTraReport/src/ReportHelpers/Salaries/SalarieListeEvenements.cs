/*
 * Row object for an employee event list report. Every value, including dates, the morning and
 * afternoon fields and the day and hour counts, is held as preformatted text.
 */
namespace AlteTra.Report.ReportHelpers.Salaries
{
    public class SalarieListeEvenements
    {
        public string NomPrenom { get; set; }
        public string Matricule { get; set; }
        public string Nature { get; set; }
        public string Libelle { get; set; }
        public string DateDebut { get; set; }
        public string DateFin { get; set; }
        public string DateFinValidite { get; set; }
        public string ApresMidi { get; set; }
        public string Matin { get; set; }
        public string NbJours { get; set; }
        public string NbHeures { get; set; }
    }
}
