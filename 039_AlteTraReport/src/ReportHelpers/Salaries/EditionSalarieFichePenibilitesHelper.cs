/*
 * Renders one departed salarie's pénibilité sheet to PDF by building EditionSalarieFichePenibilite
 * and calling PrintToPdf without a main manager. A null salarie still reaches PrintToPdf, with no
 * data source attached.
 */
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    public static class EditionSalarieFichePenibilitesHelper
    {
        private static byte[] GetEditionPdf(ISalarie salarieSorti, UbiHashtable variableDADSUPenibilites)
        {
            var editionObj = new EditionSalarieFichePenibilite(salarieSorti, variableDADSUPenibilites);

            return editionObj.PrintToPdf();
        }
        
        public static byte[] Edition(ISalarie salariSorti, UbiHashtable variableDADSUPenibilites)
        {
            return GetEditionPdf(salariSorti, variableDADSUPenibilites);
        }
    }
}
