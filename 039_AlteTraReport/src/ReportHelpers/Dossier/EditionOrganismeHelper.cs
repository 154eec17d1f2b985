/*
 * PDF and Excel exports of the organisme list. Each public method builds a new
 * EditionListeOrganismes from the manager and prints it. Unlike the other helpers, no static field
 * is set first.
 */
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Model.Main;

namespace AlteTra.Report.ReportHelpers.Dossier
{
    public static class EditionOrganismeHelper
    {
        private static byte[] GetEditionPdf(IPaieMainManager mainManager)
        {
            return new EditionListeOrganismes(mainManager).PrintToPdf();
        }

        public static byte[] Edition(IPaieMainManager mainManager)
        {
            return GetEditionPdf(mainManager);
        }

        private static byte[] GetEditionExcel(IPaieMainManager mainManager)
        {
            return new EditionListeOrganismes(mainManager).PrintToExcel();
        }

        public static byte[] EditionExcel(IPaieMainManager mainManager)
        {
            return GetEditionExcel(mainManager);
        }
    }
}
