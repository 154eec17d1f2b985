/*
 * Returns the DIF letter as PDF bytes. For a single salarie the report is always rendered. For all
 * salaries (null), the no-data PDF from EditionPdfNoDataHelper is returned instead when no salarie
 * had non-zero rights.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    public static class EditionSalarieDIFHelper
    {
        private static byte[] GetEditionPdf(IPaieMainManager mainManager, ISalarie salarie)
        {
            bool auMoinsUn = false;
            var editionObj = new EditionSalarieDIF(mainManager, salarie, ref auMoinsUn);
            if (salarie == null && !auMoinsUn)
            {
                return EditionPdfNoDataHelper.Edition();
            }
            return editionObj.PrintToPdf(mainManager);
        }

        public static byte[] Edition(IPaieMainManager mainManager, ISalarie salarie)
        {
            return GetEditionPdf(mainManager, salarie);
        }
    }
}
