/*
 * Produces the Fillon and TEPA relief report of a DUCS preparation, as PDF through Edition or as
 * Excel through EditionExcel. Each private builder first copies the input's report type into the
 * static EditionFillonTepa.typeEtatFillonTepa field and only then constructs the edition, so that
 * shared static value always holds the type of the latest call.
 */
using AlteTra.Model.EtatsDePaie;
using static AlteTra.Model.DeclarationDUCS.DUCSHelper;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Model.Main;
using Microsoft.Reporting.WinForms;

namespace AlteTra.Report.ReportHelpers.EtatsDePaie
{
    /// <summary>
    /// Helper de l'état Fillon et Allègement TEPA de la "préparation déclaration DUCS"
    /// </summary>
    public class EtatFillonTepaHelper
    {
        #region Méthodes publiques

        private static byte[] GetEditionPdf(IEtatFillonTepa fillonTepa)
        {
            // Set ponctuel
            EditionFillonTepa.typeEtatFillonTepa = fillonTepa.TypeEtatFillonTepa;
            // False selects the PDF edition, as opposed to true in GetEditionXls; PDF printing
            // uses the manager carried by the input.
            return new EditionFillonTepa(fillonTepa, false).PrintToPdf(fillonTepa.MainManager);
        }

        public static byte[] Edition(IEtatFillonTepa fillonTepa)
        {
            return GetEditionPdf(fillonTepa);
        }

        private static byte[] GetEditionXls(IEtatFillonTepa fillonTepa)
        {
            // Set ponctuel
            EditionFillonTepa.typeEtatFillonTepa = fillonTepa.TypeEtatFillonTepa;
            // The Excel export passes true and, unlike the PDF path, needs no manager to print.
            return new EditionFillonTepa(fillonTepa, true).PrintToExcel();
        }

        public static byte[] EditionExcel(IEtatFillonTepa fillonTepa)
        {
            return GetEditionXls(fillonTepa);
        }
        #endregion        
    }
}
