using AlteTra.Model.Main;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.PlanPaie
{
    /// <summary>
    /// Entry points for the pay item lists. Each call builds a new report, so every export reflects
    /// the chart at the time of the call.
    /// </summary>
    public static class EditionRubriqueHelper
    {
        #region private_method

        /// <summary>
        /// specifiques false lists every pay item; true leaves out those flagged IsFlagSage.
        /// </summary>
        private static byte[] GetEditionPdf(IPaieMainManager mainManager, bool specifiques)
        {
            var editionPdf = new EditionListeRubrique(mainManager, specifiques);

            return editionPdf.PrintToPdf();
        }

        #endregion

        #region presentationtier

        /// <summary>
        /// Edition pdf
        /// </summary>
        /// <param name="mainManager">permet de récupérer les fichiers de langue</param>
        /// <returns></returns>
        public static byte[] Edition(IPaieMainManager mainManager)
        {
            return GetEditionPdf(mainManager, false);
        }


        /// <summary>
        /// Edition PDF des rubriques spécifiques
        /// </summary>
        /// <param name="mainManager">permet de récupérer les fichiers de langue</param>
        /// <returns></returns>
        public static byte[] EditionSpecifiques(IPaieMainManager mainManager)
        {
            return GetEditionPdf(mainManager, true);
        }


        /// <summary>
        /// The spreadsheet export always uses the unrestricted list.
        /// </summary>
        private static byte[] GetEditionExcel(IPaieMainManager mainManager)
        {
            var editionExcel = new EditionListeRubrique(mainManager, false);

            return editionExcel.PrintToExcel();
        }

        /// <summary>
        /// Edition excel
        /// </summary>
        /// <param name="mainManager">permet de récupérer les fichiers de langue</param>
        /// <returns></returns>
        public static byte[] EditionExcel(IPaieMainManager mainManager)
        {

            return GetEditionExcel(mainManager);
        }


        /// <summary>
        /// The false passed here has no effect: the declaration list does not read specifiques.
        /// </summary>
        private static byte[] GetEditionExcelDucs(IPaieMainManager mainManager)
        {
            var editionExcel = new EditionListeRubriqueDucs(mainManager, false);

            return editionExcel.PrintToExcel();
        }

        /// <summary>
        /// Edition excel
        /// </summary>
        /// <param name="mainManager">permet de récupérer les fichiers de langue</param>
        /// <returns></returns>
        public static byte[] EditionExcelDucs(IPaieMainManager mainManager)
        {

            return GetEditionExcelDucs(mainManager);
        }



        /// <summary>
        /// The false passed here has no effect: the retirement list selects rows by qualifier and
        /// organisation type only.
        /// </summary>
        private static byte[] GetEditionExcelDucsRetraite(IPaieMainManager mainManager)
        {
            var editionExcel = new EditionListeRubriqueDucsRetraite(mainManager, false);

            return editionExcel.PrintToExcel();
        }

        /// <summary>
        /// Edition excel
        /// </summary>
        /// <param name="mainManager">permet de récupérer les fichiers de langue</param>
        /// <returns></returns>
        public static byte[] EditionExcelDucsRetraite(IPaieMainManager mainManager)
        {

            return GetEditionExcelDucsRetraite(mainManager);
        }
        #endregion
    }
}
