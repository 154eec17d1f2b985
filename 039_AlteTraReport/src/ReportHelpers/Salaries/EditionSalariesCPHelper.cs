using AlteTra.Model.Main;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    /// <summary>
    /// Classe statique permettante d'avoir acces à l'edition dans tous les contextes.
    /// </summary>
    public static class EditionSalariesCPHelper
    {
        /// <summary>
        /// Lance l'edition de l'etat des soldes des compteurs pour chaque salarie présent.
        /// </summary>
        /// <param name="mainManager">le mainManager.</param>
        private static byte[] GetEditionPdf(IPaieMainManager mainManager)
        {
            // The boolean passed is false for PDF and true for Excel, the same pattern the absence
            // report uses for its header-hiding flag.
            var editionObj = new EditionListeSalariesCP(mainManager, false);

            return editionObj.PrintToPdf();
        }

        /// <summary>
        /// Lance l'edition au format Excel.
        /// </summary>
        /// <param name="mainManager">le mainManager.</param>
        private static byte[] GetEditionExcel(IPaieMainManager mainManager)
        {
            var editionObj = new EditionListeSalariesCP(mainManager, true);

            return editionObj.PrintToExcel();
        }
        /// <summary>
        /// Lancement de l'edition des documents par salaries.
        /// </summary>
        /// <param name="mainManager">le mainManager.</param>
        public static byte[] Edition(IPaieMainManager mainManager)
        {
            // The public entry point always produces PDF; Excel output goes through EditionExcel.
            return GetEditionPdf(mainManager);
        }

        public static byte[] EditionExcel(IPaieMainManager mainManager)
        {
            return GetEditionExcel(mainManager);
        }
    }
}
