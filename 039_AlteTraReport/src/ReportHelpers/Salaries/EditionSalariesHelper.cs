/*
 * Public entry points for the employee list report: Edition renders it to PDF bytes and
 * EditionExcel to Excel bytes, and each call builds a fresh EditionListeSalaries from the manager.
 * Unlike the other list helpers, no header flag is passed, so both formats use the same report
 * setup.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Microsoft.Reporting.WinForms;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Meta;
using AlteTra.Report.ReportDesign;
using AlteTra.Model.Outils;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    public static class EditionSalariesHelper
    {
        #region Edition

        private static byte[] GetEditionPdf(IPaieMainManager mainManager)
        {
            Edition edition = new EditionListeSalaries(mainManager);

            return edition.PrintToPdf();
        }

        private static byte[] GetEditionExcel(IPaieMainManager mainManager)
        {
            EditionListeSalaries edition = new EditionListeSalaries(mainManager);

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
