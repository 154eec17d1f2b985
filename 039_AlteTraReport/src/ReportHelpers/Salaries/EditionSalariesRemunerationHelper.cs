/*
 * PDF and Excel entry points for the employee remuneration report over a period. dateDebut,
 * dateFin and ficheDetaillee pass straight through to a new EditionListeSalariesRemuneration. The
 * only difference between the two formats is the fourth constructor argument: false for PDF and
 * true for Excel.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Meta;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Outils;
using System;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    public static class EditionSalariesRemunerationHelper
    {
        #region Edition

        private static byte[] GetEditionPdf(IPaieMainManager mainManager, DateTime dateDebut, DateTime dateFin, bool ficheDetaillee)
        {
            // The period bounds are not checked here, so any ordering or range rule is left to
            // EditionListeSalariesRemuneration.
            Edition edition = new EditionListeSalariesRemuneration(mainManager, dateDebut, dateFin, false, ficheDetaillee);

            return edition.PrintToPdf();
        }

        private static byte[] GetEditionExcel(IPaieMainManager mainManager, DateTime dateDebut, DateTime dateFin, bool ficheDetaillee)
        {
            EditionListeSalariesRemuneration edition = new EditionListeSalariesRemuneration(mainManager, dateDebut, dateFin, true, ficheDetaillee);

            return edition.PrintToExcel();
        }

        public static byte[] Edition(IPaieMainManager mainManager, DateTime dateDebut, DateTime dateFin, bool ficheDetaillee)
        {
            return GetEditionPdf(mainManager, dateDebut, dateFin, ficheDetaillee);
        }

        public static byte[] EditionExcel(IPaieMainManager mainManager, DateTime dateDebut, DateTime dateFin, bool ficheDetaillee)
        {
            return GetEditionExcel(mainManager, dateDebut, dateFin, ficheDetaillee);
        }
        #endregion
    }
}
