/*
 * Thin factory that builds an EditionComparateurDadsu, passing all arguments through unchanged,
 * including the comparison parameters and the export type defined in EditionDADSUHelper. It keeps
 * no state and no reference to the edition it returns.
 */
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using static AlteTra.Model.Main.PaieOutils;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    public static class EditionComparateurDadsuHelper
    {
        public static EditionComparateurDadsu SetLocalReport(byte asyncProgress, LocalReport localReport, bool dejaBloque, string titre, InfosLogicielPaie infosLogicielPaie, DADSUPaieManager dadsuPaieManager, IDADSU dadsu, ComparateurDadsuParametres parametres, EditionDADSUHelper.TypeExport typeExport)
        {
            return new EditionComparateurDadsu(asyncProgress, localReport, dejaBloque, titre, infosLogicielPaie, dadsuPaieManager, dadsu, parametres, typeExport);
        }
    }
}
