/*
 * Returns the employee's settlement PDF, which is stored on the position. It is regenerated only
 * when none is stored or when forceEdition is set, inside a transaction that is committed after
 * the new bytes are assigned. Otherwise the stored bytes are returned unchanged.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    public static class EditionSoldeDeToutCompteHelper
    {
        #region Edition

        private static byte[] GetEditionPdf(ISalarie salarie)
        {
            // This must be set before the report is built, because its lines subreport reads the
            // static manager.
            EditionSoldeDeToutCompte.mainManager = salarie.MainManager;
            Edition edition = new EditionSoldeDeToutCompte(salarie);

            return edition.PrintToPdf(salarie);
        }

        public static byte[] Edition(ISalarie salarie, bool forceEdition)
        {
            if ((salarie.SalariePoste.SoldeDeToutComptePdf == null) | forceEdition)
            {
                using (var transac = new UbiTransactionScope(salarie.MainManager))
                {
                    salarie.SalariePoste.SoldeDeToutComptePdf = GetEditionPdf(salarie);
                    transac.Commit();
                }
            }
            return salarie.SalariePoste.SoldeDeToutComptePdf;

        }

        #endregion
    }
}
