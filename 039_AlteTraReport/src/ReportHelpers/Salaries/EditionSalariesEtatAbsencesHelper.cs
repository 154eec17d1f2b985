using System;
using AlteTra.Model.Main;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    /// <summary>
    /// Classe statique permettante d'avoir acces à l'edition dans tous les contextes.
    /// </summary>
    public static class EditionSalariesEtatAbsencesHelper
    {
        /// <summary>
        /// Lancement de l'edition des documents par salaries.
        /// </summary>
        /// <param name="mainManager">le mainManager.</param>
        private static byte[] GetEditionPdf(IPaieMainManager mainManager, DateTime dateDebut, DateTime dateFin)
        {
            // The PDF is printed with the header visible, since the header-hiding flag is false.
            var editionObj = new EditionSalariesEtatAbsences(mainManager, dateDebut, dateFin, false);

            return editionObj.PrintToPdf();
        }

        /// <summary>
        /// Lance l'edition au format Excel.
        /// </summary>
        /// <param name="mainManager">le mainManager.</param>
        private static byte[] GetEditionExcel(IPaieMainManager mainManager, DateTime dateDebut, DateTime dateFin)
        {
            // The Excel export is printed with the header hidden, since the header-hiding flag is
            // true.
            var editionObj = new EditionSalariesEtatAbsences(mainManager, dateDebut, dateFin, true);

            return editionObj.PrintToExcel();
        }
        /// <summary>
        /// Lancement de l'edition des documents par salaries.
        /// </summary>
        /// <param name="mainManager">le mainManager.</param>
        public static byte[] Edition(IPaieMainManager mainManager, DateTime dateDebut, DateTime dateFin)
        {
            // Both dates are passed through unchecked. If they are reversed, no event can match,
            // and the report has no rows.
            return GetEditionPdf(mainManager, dateDebut, dateFin);
        }

        public static byte[] EditionExcel(IPaieMainManager mainManager, DateTime dateDebut, DateTime dateFin)
        {
            return GetEditionExcel(mainManager, dateDebut, dateFin);
        }
    }
}
