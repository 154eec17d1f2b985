/*
 * Returns the detailed or the summary folder report as PDF bytes, or null when the company or its
 * main establishment is missing, so callers must handle null.
 */
using AlteTra.Model.Main;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Report.ReportHelpers.Dossier
{
    public class ResumeDossierHelper
    {
        public static byte[] EditionDetaillee(IPaieMainManager mainManager)
        {
            if (mainManager.DossierManager.Societe == null || mainManager.DossierManager.Societe.EtablissementPrincipal == null)
                return null;

            return new EditionDossierDetaillee(mainManager).PrintToPdf();
        }

        public static byte[] EditionResumee(IPaieMainManager mainManager)
        {
            if (mainManager.DossierManager.Societe == null || mainManager.DossierManager.Societe.EtablissementPrincipal == null)
                return null;

            return new EditionDossierResume(mainManager).PrintToPdf();
        }
    }
}
