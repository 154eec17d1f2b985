/*
 * Plain row of three settable strings; nothing here fills, formats or checks them.
 */
using System;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    public class LigneCertificatTravailDIF
    {
        public String CertificatTrav_Valeur1 { get; set; }
        public String CertificatTrav_Valeur2 { get; set; }
        public String OrganismeDIF { get; set; }
    }
}
