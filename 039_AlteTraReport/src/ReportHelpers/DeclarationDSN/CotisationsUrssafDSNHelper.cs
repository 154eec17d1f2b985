/*
 * Builds an EditionCotisationsURSSAF from the payroll managers, a list of DSN identifiers and the
 * display flags. SetLocalReport passes the caller's LocalReport and progress value to the
 * constructor and returns the edition object to the caller. ImprimeEditionCotisationsURSSAF wraps
 * one identifier in a one-element list, passes no report and a progress of zero, and returns the
 * bytes produced by PrintToPdf.
 */
using Microsoft.Reporting.WinForms;

using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;

using System;
using System.Collections.Generic;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class CotisationsUrssafDSNHelper
    {
        #region Public methods

        /// <summary>
        /// Every argument, including the fixed false, goes to the constructor unchanged, and the
        /// caller keeps the returned edition.
        /// </summary>
        public static EditionCotisationsURSSAF SetLocalReport(
            byte asyncProgress,
            LocalReport localReport,
            string titre,
            DSNPaieManager dsnPaieManager,
            IPaieMainManager paieMainManager,
            List<Guid> listeDSNs,
            bool bordereaux,
            bool versementsURSSAF,
            bool totalMultiDeclarations,
            bool basesAssujetties,
            EditionDADSUHelper.TypeExport typeExport,
            PaieOutils.InfosLogicielPaie infosLogicielPaie)
        {
            return new EditionCotisationsURSSAF(asyncProgress, localReport, false, titre, dsnPaieManager, paieMainManager, listeDSNs, bordereaux, versementsURSSAF, totalMultiDeclarations, basesAssujetties, typeExport, infosLogicielPaie);
        }

        public static byte[] ImprimeEditionCotisationsURSSAF(
            string titre,
            DSNPaieManager dsnPaieManager,
            IPaieMainManager paieMainManager,
            Guid idDSN,
            bool bordereaux,
            bool versementsURSSAF,
            bool totalMultiDeclarations,
            bool basesAssujetties,
            EditionDADSUHelper.TypeExport typeExport,
            PaieOutils.InfosLogicielPaie infosLogicielPaie)
        {
            // The constructor takes a list, so a single declaration is printed as a one-item list.
            var listeDSNs = new List<Guid> { idDSN };
            // Passes a null LocalReport and a progress of 0, because the output here comes only
            // from PrintToPdf below.
            var edition = new EditionCotisationsURSSAF(0, null, false, titre, dsnPaieManager, paieMainManager, listeDSNs, bordereaux, versementsURSSAF, totalMultiDeclarations, basesAssujetties, typeExport, infosLogicielPaie);
            return edition.PrintToPdf(paieMainManager);
        }

        #endregion
    }
}
