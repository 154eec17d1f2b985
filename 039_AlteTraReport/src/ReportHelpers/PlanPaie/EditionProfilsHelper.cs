using AlteTra.Model.Main;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.PlanPaie
{
    /// <summary>
    /// Entry points for the profile list; each call builds a new report from the current chart.
    /// </summary>
    public static class EditionProfilsHelper
    {
        #region private_method

        /// <summary>
        /// specifiques false lists every profile; true leaves out those flagged IsFlagSage.
        /// </summary>
        private static byte[] GetEditionPdf(IPaieMainManager mainManager, bool specifiques)
        {
            var editionPdf = new ReportHelpers.PlanPaie.EditionProfilHelper(mainManager, specifiques);
            return editionPdf.PrintToPdf();
        }

        #endregion

        #region publicstatic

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
        /// Edition PDF des profils spécifiques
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
            var editionExcel = new ReportHelpers.PlanPaie.EditionProfilHelper(mainManager, false);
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

        #endregion
    }
}
