/*
 * Entry points for the external migration report. Each builder sets the static
 * EditionMigrationExterne.mainManager before constructing, since the report reads that field while
 * building rows. The PDF route also stores its bytes on the company record inside a transaction,
 * while the Excel route only returns bytes.
 */
using System.Windows.Forms;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Model.Main;

namespace AlteTra.Report.ReportHelpers.Dossier
{
    // export/importation migration Helper
    public static class EditionMigrationHelper
    {
        private static byte[] GetEditionExternePdf(IPaieMainManager mainManager)
        {
            // Must come before construction: the constructor's alias lookups use this static
            // field.
            EditionMigrationExterne.mainManager = mainManager;
            return new EditionMigrationExterne(mainManager).PrintToPdf();
        }

        private static byte[] GetEditionExterneExcel(IPaieMainManager mainManager)
        {
            EditionMigrationExterne.mainManager = mainManager;
            return new EditionMigrationExterne(mainManager).PrintToExcel();
        }

        public static byte[] EditionExterne(IPaieMainManager mainManager)
        {
            // The PDF is generated and assigned to the company inside the scope, then committed.
            // The method returns the company property rather than the local result.
            using (Valdera.Kernel.Meta.UbiTransactionScope uts = new Valdera.Kernel.Meta.UbiTransactionScope(mainManager))
            {
                mainManager.DossierManager.Societe.RapportMigrationExterne = GetEditionExternePdf(mainManager);
                uts.Commit();
            }

            return mainManager.DossierManager.Societe.RapportMigrationExterne;
        }

        /// <summary>
        /// Excel output is built fresh each call and is not stored on the company.
        /// </summary>
        public static byte[] EditionExterneExcel(IPaieMainManager mainManager)
        {
            return GetEditionExterneExcel(mainManager);
        }

    }
}
