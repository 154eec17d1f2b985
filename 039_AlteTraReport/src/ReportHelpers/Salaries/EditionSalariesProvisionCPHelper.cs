/*
 * PDF and Excel entry points for the provision report. The PDF build passes false for
 * enTeteNonVisible so the header shows, and the Excel build passes true to hide it. Each call
 * builds a new report object, so its parameters reflect the manager's state at call time.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    public static class EditionSalariesProvisionCPHelper
    {
        #region Edition

        private static byte[] GetEditionPdf(IPaieMainManager mainManager)
        {
            Edition edition = new EditionSalariesProvisionCP(mainManager, false);

            return edition.PrintToPdf();
        }

        private static byte[] GetEditionExcel(IPaieMainManager mainManager)
        {
            EditionSalariesProvisionCP edition = new EditionSalariesProvisionCP(mainManager, true);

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
