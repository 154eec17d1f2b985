/*
 * Static entry points that build an EditionCourrierNetImposable from a manager, declaration and
 * two employee codes. Each either hands the edition back or turns it into PDF bytes. No state is
 * kept between calls.
 */
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    public class CourrierNetImposableDADSUHelper
    {
        /// <summary>
        /// Returns the edition without disposing it, so the caller owns it and is responsible for
        /// disposing it.
        /// </summary>
        public static EditionCourrierNetImposable SetLocalReport(byte asyncProgress, LocalReport localReport, bool dejaBloque, DADSUPaieManager dadsuPaieManager, IDADSU dadsu, InfosLogicielPaie infosLogicielPaie, string codeSalarieInf, string codeSalarieSup)
        {
            return new EditionCourrierNetImposable(
                asyncProgress,
                localReport,
                dejaBloque,
                dadsuPaieManager,
                dadsu,
                infosLogicielPaie,
                codeSalarieInf,
                codeSalarieSup);
        }

        /// <summary>
        /// Returns null when the edition is already Cancelled after construction, or when the
        /// progress slot asyncProgress reports cancellation after PrintToPdf ran. The edition is
        /// disposed in every case.
        /// </summary>
        public static byte[] GetReport(byte asyncProgress, LocalReport localReport, bool dejaBloque, string titre, DADSUPaieManager dadsuPaieManager, IDADSU dadsu, InfosLogicielPaie infosLogicielPaie, string codeSalarieInf, string codeSalarieSup)
        {
            using (var edition = new EditionCourrierNetImposable(asyncProgress, localReport, dejaBloque, dadsuPaieManager, dadsu, infosLogicielPaie, codeSalarieInf, codeSalarieSup))
            {
                if (!edition.Cancelled)
                {
                    var returnValue = edition.PrintToPdf();
                    return AffichageProgression.Progression_GetCancelled(asyncProgress) ? null : returnValue;
                }
            }

            return null;
        }

        /// <summary>
        /// Imprimer les courriers des salariés avec NetImposable.
        /// </summary>
        public static byte[] ImprimeCourrierNetImposable(InfosLogicielPaie infosLogicielPaie, IPaieMainManager paieMainManager, DADSUPaieManager dadsuPaieManager, IDADSU dadsu)
        {
            // The first and last elements of the full employee list give the two codes. The
            // edition is built with progress slot 0, no LocalReport and dejaBloque false, and the
            // PrintToPdf overload taking paieMainManager produces the bytes.
            var salaries = paieMainManager.SalariesManager.GetAllSalaries();
            using (var edition = new EditionCourrierNetImposable(0, null, false, dadsuPaieManager, dadsu, infosLogicielPaie, salaries.FirstElement.Code, salaries.LastElement.Code))
            {
                return edition.PrintToPdf(paieMainManager);
            }
        }
    }

}
