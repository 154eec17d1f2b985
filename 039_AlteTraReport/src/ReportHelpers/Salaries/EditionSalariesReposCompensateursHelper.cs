/*
 * PDF and Excel entry points for the compensatory-rest employee list. Each call constructs a new
 * EditionListeSalariesReposCompensateurs, with false as the second argument for the PDF and true
 * for the Excel export, then returns the rendered bytes.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Meta;
using Microsoft.Reporting.WinForms;


namespace AlteTra.Report.ReportHelpers.Salaries
{
    public static class EditionSalariesReposCompensateursHelper
    {
        #region Edition

        private static byte[] GetEditionPdf(IPaieMainManager mainManager)
        {
            Edition edition = new EditionListeSalariesReposCompensateurs(mainManager, false);

            return edition.PrintToPdf();
        }

        private static byte[] GetEditionExcel(IPaieMainManager mainManager)
        {
            // This Excel variant differs from the PDF one only by that flag.
            EditionListeSalariesReposCompensateurs edition = new EditionListeSalariesReposCompensateurs(mainManager, true);

            return edition.PrintToExcel();
        }

        public static byte[] Edition(IPaieMainManager mainManager)
        {
            return GetEditionPdf(mainManager);
        }

        public static byte[] EditionExcel(IPaieMainManager mainManager)
        {
            return GetEditionExcel(mainManager);
        }
        #endregion
    }
}
