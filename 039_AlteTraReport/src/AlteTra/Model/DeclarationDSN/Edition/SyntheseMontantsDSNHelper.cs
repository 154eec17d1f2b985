/*
 * SetLocalReport is a static factory. It passes every argument unchanged to the
 * EditionSyntheseMontantsDSN constructor and returns the new instance. The helper keeps no state,
 * so its empty constructor is never needed for this call.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportFromPdf;

namespace AlteTra.Model.DeclarationDSN.Edition
{
    /// <summary>
    /// classe helper permettant de générer derapport pdf ou Excel sur la syntthèse des variables DSN.
    /// </summary>
    public class SyntheseMontantsDSNHelper
    {
        public SyntheseMontantsDSNHelper()
        {
        }

        public static EditionSyntheseMontantsDSN SetLocalReport(byte asyncProgress, LocalReport localReport, bool dejaBloque, string titre,
            InfosLogicielPaie infosLogicielPaie, DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager, List<Guid> listeDSNs,
            SyntheseAnalyseMontantsDSNParametre parametres, EditionDADSUHelper.TypeExport typeExport, string fileName)

        {
            // The argument order must match the constructor's parameter order. byte progress,
            // report, flags, managers, DSN identifiers, parameters, export type and file name are
            // forwarded as given.
            EditionSyntheseMontantsDSN editionSyntheseMontantsDSN = new EditionSyntheseMontantsDSN(asyncProgress, localReport, dejaBloque, titre, infosLogicielPaie,
                dsnPaieManager, paieMainManager, listeDSNs, parametres, typeExport, fileName);

            return editionSyntheseMontantsDSN;
        }
    }
}
