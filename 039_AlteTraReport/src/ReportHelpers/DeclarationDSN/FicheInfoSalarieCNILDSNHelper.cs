/*
 * Produces the employee information sheet for DSN declarations, limited to a range of employee
 * codes, either as an edition object for a report on screen or as PDF bytes. GetReport builds the
 * edition through SetLocalReport and returns null whenever the work is cancelled.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class FicheInfoSalarieCNILDSNHelper
    {
        /// <summary>
        /// Utilisé pour le rapport papier
        /// </summary>
        public static EditionFicheInfoSalarieCNIL SetLocalReport(
            byte asyncProgress, LocalReport localReport, bool dejaBloque,
            DSNPaieManager DSNPaieManager, IPaieMainManager mainManager, 
            List<Guid> listeDSNs, InfosLogicielPaie infosLogicielPaie, string codeSalarieInf, string codeSalarieSup)
        {
            return new EditionFicheInfoSalarieCNIL(
                asyncProgress, localReport, dejaBloque,
                DSNPaieManager, mainManager, listeDSNs, infosLogicielPaie, codeSalarieInf, codeSalarieSup);
            
        }

        /// <summary>
        /// Utilisé pour le rapport PDF
        /// </summary>
        public static byte[] GetReport(
            byte asyncProgress, LocalReport localReport, bool dejaBloque,
            string titre,
            DSNPaieManager DSNPaieManager, IPaieMainManager mainManager,
            List<Guid> listeDSNs, InfosLogicielPaie infosLogicielPaie, string codeSalarieInf, string codeSalarieSup)
        {
            // The using block disposes the edition on every return path, including both null
            // returns.
            using (var edition = SetLocalReport(asyncProgress, localReport, dejaBloque,
                DSNPaieManager, mainManager, listeDSNs, infosLogicielPaie, codeSalarieInf, codeSalarieSup))
            {
                // Cancelled while the edition was built, so nothing is rendered.
                if (edition.Cancelled)
                {
                    return null;
                }

                var resultat = edition.PrintToPdf();
                // Cancellation is checked again through the progress slot after rendering, so a
                // cancel during PDF output discards the bytes already produced.
                if (!AffichageProgression.Progression_GetCancelled(asyncProgress))
                    return resultat;
                return null;
            }
        }
    }
}
