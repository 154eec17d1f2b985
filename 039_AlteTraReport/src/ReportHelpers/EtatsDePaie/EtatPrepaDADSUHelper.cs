/*
 * Produces the DADS-U preparation report, as PDF through Edition or as Excel through EditionExcel.
 * Each public method only delegates to a private builder that constructs an EditionPrepaDADSU from
 * the same input.
 */
using AlteTra.Model.EtatsDePaie;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using Microsoft.Reporting.WinForms;
using static AlteTra.Model.DeclarationDUCS.DUCSHelper;

namespace AlteTra.Report.ReportHelpers.EtatsDePaie
{
    /// <summary>
    /// Helper de l'Etat Prépa DADS-U
    /// </summary>
    public class EtatPrepaDADSUHelper
    {
        #region Méthodes publiques

        private static byte[] GetEditionPdf(IEtatPrepaDADSU prepaDadsu)
        {
            // The boolean picks the output kind: false here for PDF, true in GetEditionXls for
            // Excel; only PDF printing takes the input's main manager.
            return new EditionPrepaDADSU(prepaDadsu, false).PrintToPdf(prepaDadsu.MainManager);
        }

        public static byte[] Edition(IEtatPrepaDADSU prepaDadsu)
        {
            return GetEditionPdf(prepaDadsu);
        }

        private static byte[] GetEditionXls(IEtatPrepaDADSU prepaDadsu)
        {
            return new EditionPrepaDADSU(prepaDadsu, true).PrintToExcel();
        }

        public static byte[] EditionExcel(IEtatPrepaDADSU prepaDadsu)
        {
            return GetEditionXls(prepaDadsu);
        }
        #endregion        
    }
}
