/*
 * Thin factory that creates an EditionAEDControle, passing every argument through unchanged and in
 * the same order. The caller receives the new edition and the helper keeps no reference to it.
 */
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using System.Collections.Generic;
using AlteTra.Model.Outils;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    public static class EditionAEDControleHelper
    {
        public static EditionAEDControle SetLocalReport(byte asyncProgress, LocalReport localReport, bool dejaBloque, string titre, IPaieMainManager mainManager, List<AEDForEditionAEDControle> listeAEDs, InfosLogicielPaie infosLogicielPaie)
        {
            return new EditionAEDControle(asyncProgress, localReport, dejaBloque, titre, mainManager, listeAEDs, infosLogicielPaie);
        }
    }
}
