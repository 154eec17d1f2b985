/*
 * PDF and Excel entry points for the RTT employee list. Each call builds a new
 * EditionListeSalariesRTT, passing false as the second argument for the PDF and true for Excel,
 * the same false/true split the other list helpers use, and returns the rendered bytes.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    public static class EditionSalariesRTTHelper
    {
        #region Edition

        private static byte[] GetEditionPdf(IPaieMainManager mainManager)
        {
            Edition edition = new EditionListeSalariesRTT(mainManager, false);

            return edition.PrintToPdf();
        }

        private static byte[] GetEditionExcel(IPaieMainManager mainManager)
        {
            EditionListeSalariesRTT edition = new EditionListeSalariesRTT(mainManager, true);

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
