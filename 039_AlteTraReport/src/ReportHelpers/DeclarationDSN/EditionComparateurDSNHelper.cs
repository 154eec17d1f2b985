/*
 * Exposes one static entry point that builds the DSN comparator edition from a report, a progress
 * slot, the selected declaration ids and the comparison parameters, passing every argument through
 * unchanged.
 */
using System;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public class EditionComparateurDSNHelper
    {
        /// <summary>
        /// Each call constructs a new edition and hands it to the caller, which then owns it.
        /// </summary>
        public static EditionComparateurDsn SetLocalReport(byte asyncProgress, LocalReport localReport, bool dejaBloque,
            string titre, InfosLogicielPaie infosLogicielPaie, 
            DSNPaieManager dsnPaieManager, IPaieMainManager paieMainManager, List<Guid> listeDSNs,
            ComparateurDSNParametres parametres, EditionDADSUHelper.TypeExport typeExport)
        {
            return new EditionComparateurDsn(asyncProgress, localReport, dejaBloque, 
                titre, infosLogicielPaie, dsnPaieManager, paieMainManager,
                listeDSNs, parametres, typeExport);
        }

    }
}
