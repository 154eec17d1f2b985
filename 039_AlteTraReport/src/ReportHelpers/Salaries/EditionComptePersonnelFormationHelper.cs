/*
 * Public entry points for the ComptePersonnelFormation report. Each call builds a new edition and
 * renders it, either to PDF with the header visible or to Excel with enTeteNonVisible set to true.
 * Nothing is cached.
 */
using System;
using AlteTra.Model.Main;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    public static class EditionComptePersonnelFormationHelper
    {
        private static byte[] GetEditionPdf(IPaieMainManager mainManager, DateTime dateDebut, DateTime dateFin, string titre)
        {
            EditionComptePersonnelFormation edition = new EditionComptePersonnelFormation(mainManager, dateDebut, dateFin, false, titre);
            // Casting null to IPaieMainManager gives the argument a type, so the compiler chooses
            // the PrintToPdf overload that takes a manager.
            return edition.PrintToPdf((IPaieMainManager)null);
        }

        private static byte[] GetEditionExcel(IPaieMainManager mainManager ,DateTime dateDebut, DateTime dateFin, string titre)
        {
            EditionComptePersonnelFormation edition = new EditionComptePersonnelFormation(mainManager, dateDebut, dateFin, true, titre);
            return edition.PrintToExcel();
        }

        public static byte[] Edition(IPaieMainManager mainManager, DateTime dateDebut, DateTime dateFin,string titre)
        {
            return GetEditionPdf(mainManager, dateDebut, dateFin, titre);
        }

        public static byte[] EditionExcel(IPaieMainManager mainManager, DateTime dateDebut, DateTime dateFin, string titre)
        {
            return GetEditionExcel(mainManager, dateDebut, dateFin, titre);
        }
    }
}
