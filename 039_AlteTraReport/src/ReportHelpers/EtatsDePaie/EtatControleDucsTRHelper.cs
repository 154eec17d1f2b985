/*
 * Produces the DUCS TR control report as PDF bytes. Edition passes the period bounds and the list
 * of regularisation establishments to GetEditionPdf, which builds an EditionControleDucsTR and
 * prints it with the same payroll manager.
 */
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using static AlteTra.Model.DeclarationDUCS.DUCSHelper;

namespace AlteTra.Report.ReportHelpers.EtatsDePaie
{
    /// <summary>
    /// Helper créant l'état de contrôle de la préparation déclaration DUCS
    /// </summary>
    /// <remarks>Création d'un helper > EtatControleDucsTRHelper - EditionControleDucsTR</remarks>
    public class EtatControleDucsTRHelper
    {
        private static byte[] GetEditionPdf(IPaieMainManager paieManager, UbiDate dateDebut, UbiDate dateFin,
                                            ListeEtablissementsRegularisationsTR listeEtabRegularisations)
        {
            // The edition fetches its header list from the manager's DUCS declaration manager
            // inside its constructor, so the data is loaded before PrintToPdf runs.
            return new EditionControleDucsTR(paieManager,dateDebut,dateFin,listeEtabRegularisations).PrintToPdf(paieManager);
        }

        public static byte[] Edition(IPaieMainManager paieManager, UbiDate dateDebut, UbiDate dateFin,
                                     ListeEtablissementsRegularisationsTR listeEtabRegularisations)
        {
            byte[] resultat = GetEditionPdf(paieManager, dateDebut, dateFin, listeEtabRegularisations);
            return resultat;
        }
    }
}
