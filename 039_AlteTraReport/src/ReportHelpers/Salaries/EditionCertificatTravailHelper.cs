/*
 * Produces the work certificate PDF for an employee and caches it on the job record in
 * CertificatDeTravailPdf. It regenerates the PDF only when nothing is cached or forceEdition is
 * true. Both public methods share that single field, so a PDF cached by one variant is returned by
 * the other unless forceEdition is set.
 */
using AlteTra.Model.Salaries;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    public static class EditionCertificatTravailHelper
    {
        private static byte[] GetEditionPdf(ISalarie salarie, bool avecPortabilite)
        {
            EditionCertificatTravail edition = new EditionCertificatTravail(salarie, avecPortabilite);

            return edition.PrintToPdf(salarie);
        }

        public static byte[] Edition(ISalarie salarie, bool forceEdition)
        {
            if (salarie.SalariePoste.CertificatDeTravailPdf == null || forceEdition)
            {
                // The new PDF is assigned inside a transaction on the employee's MainManager. If
                // generation throws, Commit is never reached.
                using (UbiTransactionScope scope = new UbiTransactionScope(salarie.MainManager))
                {
                    salarie.SalariePoste.CertificatDeTravailPdf = GetEditionPdf(salarie, false);
                    scope.Commit();
                }
            }

            return salarie.SalariePoste.CertificatDeTravailPdf;
        }

        public static byte[] EditionAvecPortabilite(ISalarie salarie, bool forceEdition)
        {
            if (salarie.SalariePoste.CertificatDeTravailPdf == null || forceEdition)
            {
                using (UbiTransactionScope scope = new UbiTransactionScope(salarie.MainManager))
                {
                    salarie.SalariePoste.CertificatDeTravailPdf = GetEditionPdf(salarie, true);
                    scope.Commit();
                }
            }

            return salarie.SalariePoste.CertificatDeTravailPdf;
        }
    }
}
