using System;
using System.Collections;
using System.Collections.Generic;

using Microsoft.Reporting.WinForms;

using AlteTra.Model.Main;
using AlteTra.Report.Properties;

using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.EtatsDePaie
{
    /// <summary>
    /// Entry points for the individual pay record. The last FicheIndividuelle constructor argument
    /// is false for PDF output and true for the spreadsheet and raw-data paths.
    /// </summary>
    public static class FicheIndividuelleHelper
    {
        private static byte[] GetEditionPdf(IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin)
        {
            // The false flag selects the PDF build, which PrintToPdf then renders through the same
            // manager.
            FicheIndividuelle t = new FicheIndividuelle(mainManager, dateDebut, dateFin, false);
            return t.PrintToPdf(mainManager);
        }

        private static byte[] GetEditionXls(IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin)
        {
            // The true flag must go with PrintToExcel. The PDF path passes false for the same
            // range.
            FicheIndividuelle t = new FicheIndividuelle(mainManager, dateDebut, dateFin, true);
            return t.PrintToExcel();
        }

        /// <summary>
        /// Edition d'une fiche individuelle au format Pdf
        /// </summary>
        /// <param name="mainManager">mainManager.</param>
        /// <param name="dateDebut">Date de debut.</param>
        /// <param name="dateFin">Date de fin.</param>
        public static byte[] Edition(IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin)
        {
            // Edition has the same result as GetEditionPdf. It covers the range without naming an
            // employee.
            return GetEditionPdf(mainManager, dateDebut, dateFin);
        }

        /// <summary>
        /// Edition d'une fiche individuelle au format Excel
        /// </summary>
        /// <param name="mainManager">mainManager.</param>
        /// <param name="dateDebut">Date de debut.</param>
        /// <param name="dateFin">Date de fin.</param>
        public static byte[] EditionExcel(IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin)
        {
            return GetEditionXls(mainManager, dateDebut, dateFin);
        }

        /// <summary>
        /// Edition d'une fiche individuelle au format Pdf
        /// </summary>
        /// <param name="mainManager">mainManager.</param>
        public static byte[] EditionPdf(IPaieMainManager mainManager, Guid employeeId, UbiDate startDate, UbiDate endDate)
        {
            // This overload takes an explicit employee id, unlike Edition, which passes only the
            // manager and the dates.
            var ficheIndividuelle = new FicheIndividuelle(mainManager, startDate, endDate, employeeId, false);
            return ficheIndividuelle.PrintToPdf(mainManager);
        }

        /// <summary>
        /// Récupération des datas de FicheIndividuelleHelper au format Excel
        /// </summary>
        /// <param name="mainManager">mainManager.</param>
        /// <param name="dateDebut">Date de debut.</param>
        /// <param name="dateFin">Date de fin.</param>
        public static IList<FicheIndividuelle.EnTeteFicheIndividuelle> GetDataSourceFicheIndividuelle(IPaieMainManager mainManager, UbiDate dateDebut, UbiDate dateFin)
        {
            // This uses the same true flag as the spreadsheet path, so the returned headers are
            // built the way the Excel edition builds them.
            FicheIndividuelle t = new FicheIndividuelle(mainManager, dateDebut, dateFin, true);
            return t.GetDataSourceFicheIndividuelle();
        }
    }

    /// <summary>
    /// Class pour l'interfarce des salariés de l'edition du CICE
    /// </summary>
    public class SalarieCICEEdition
    {
        /// <summary>
        /// Code salarié
        /// </summary>
        public string Matricule { get; set; }
        /// <summary>
        /// Nom
        /// </summary>
        public string Nom { get; set; }
        /// <summary>
        /// Prénom
        /// </summary>
        public string Prenom { get; set; }
        /// <summary>
        /// Base URSSAF
        /// </summary>
        public decimal Base { get; set; }
        /// <summary>
        /// Code établissement
        /// </summary>
        public string CodeEtablissement { get; set; }
    }
}
