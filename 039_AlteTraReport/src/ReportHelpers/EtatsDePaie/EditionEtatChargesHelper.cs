/*
 * Public entry points that render a charges report as PDF or Excel bytes. Each path writes the
 * report's static type and manager from the charges state, builds an EditionEtatCharges, and
 * prints it. The DUCS generation control type goes through the constructor that takes the list of
 * organisations and establishments and reports back through a ref flag whether any data was found.
 * Timing for DUCS control and charges state printing is wrapped in enter and leave calls inside
 * try/finally.
 */
using static AlteTra.Model.DeclarationDUCS.DUCSHelper;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;

namespace AlteTra.Report.ReportHelpers.EtatsDePaie
{
    public static class EditionEtatChargesHelper
    {
        /// <summary>
        /// PDF with the header visible, using the constructor without the organisations list.
        /// </summary>
        private static byte[] GetEditionPdf(IEtatCharges etatCharge, bool filtreUtilisateurActif)
        {
            // Must happen before construction, because the constructor and the subreport loading
            // read these static fields.
            EditionEtatCharges.typeEtatCharge = etatCharge.TypeEtatCharges;
            EditionEtatCharges.mainManager = etatCharge.MainManager;

            return new EditionEtatCharges(etatCharge, filtreUtilisateurActif, false).PrintToPdf(etatCharge.MainManager);
        }

        private static byte[] GetEditionPdf(IEtatCharges etatCharge, ListeOrganismesEtEtablissements listeOrganismesEtEtablissements, bool filtreUtilisateurActif, ref bool donneesAEditer)
        {
            EditionEtatCharges.typeEtatCharge = etatCharge.TypeEtatCharges;
            EditionEtatCharges.mainManager = etatCharge.MainManager;

            // Defaults to true; only the DUCS control branch replaces it with the edition's
            // DonneesAEditer.
            donneesAEditer = true;
            byte[] resultat;
            if (etatCharge.TypeEtatCharges == TypeEtatCharges.EtatControleGenerationDUCS)
            {
                // Leave is in a finally block so it runs even when building or printing throws.
                PaiePerfMonitor.EnterProcessEtatControleGenerationDUCSImpression();
                try {
                    EditionEtatCharges edition = new EditionEtatCharges(etatCharge, listeOrganismesEtEtablissements, filtreUtilisateurActif, false);
                    donneesAEditer = edition.DonneesAEditer;
                    resultat = edition.PrintToPdf(etatCharge.MainManager);
                } finally {
                    PaiePerfMonitor.LeaveProcessEtatControleGenerationDUCSImpression();
                }
            }
            else
            {
                // Only the charges state type is timed; the preparatory DUCS and other types go
                // through the same path without timing.
                if (etatCharge.TypeEtatCharges == TypeEtatCharges.EtatCharges)
                {
                    PaiePerfMonitor.EnterProcessEtatDesChargesImpression();
                }
                try {
                    resultat = new EditionEtatCharges(etatCharge, filtreUtilisateurActif, false).PrintToPdf(etatCharge.MainManager);
                } finally {
                    if (etatCharge.TypeEtatCharges == TypeEtatCharges.EtatCharges)
                    {
                        PaiePerfMonitor.LeaveProcessEtatDesChargesImpression();
                    }
                }
            }
            return resultat;
        }        
        
        /// <summary>
        /// A null charges state returns null and leaves donneesAEditer unchanged; the filter flag
        /// is always false here.
        /// </summary>
        public static byte[] EditionControleGenerationDUCS(
            IEtatCharges etatCharge,
            ListeOrganismesEtEtablissements listeOrganismesEtEtablissements,
            ref bool donneesAEditer)
        {
            byte[] result = null;

            if (etatCharge == null)
            {
                return result;
            }

            return GetEditionPdf(etatCharge, listeOrganismesEtEtablissements, false, ref donneesAEditer);
        }

        /// <summary>
        /// A null charges state returns null; the organisations list is null and the data flag is
        /// discarded.
        /// </summary>
        public static byte[] Edition(IEtatCharges etatCharge, bool filtreUtilisateurActif)
        {
            byte[] result = null;
            bool adonnee = true;

            if (etatCharge == null)
            {
                return result;
            }

            return GetEditionPdf(etatCharge, null, filtreUtilisateurActif, ref adonnee);
        }

        /// <summary>
        /// Same as the PDF variant but with the header hidden and Excel output.
        /// </summary>
        private static byte[] GetEditionXls(IEtatCharges etatCharge, bool filtreUtilisateurActif)
        {
            EditionEtatCharges.typeEtatCharge = etatCharge.TypeEtatCharges;
            EditionEtatCharges.mainManager = etatCharge.MainManager;

            return new EditionEtatCharges(etatCharge, filtreUtilisateurActif, true).PrintToExcel();
        }

        /// <summary>
        /// Mirrors the PDF overload, passing true so the header is hidden, and printing to Excel.
        /// </summary>
        private static byte[] GetEditionXls(IEtatCharges etatCharge, ListeOrganismesEtEtablissements listeOrganismesEtEtablissements, bool filtreUtilisateurActif, ref bool donneesAEditer)
        {
            EditionEtatCharges.typeEtatCharge = etatCharge.TypeEtatCharges;
            EditionEtatCharges.mainManager = etatCharge.MainManager;

            donneesAEditer = true;
            byte[] resultat;
            if (etatCharge.TypeEtatCharges == TypeEtatCharges.EtatControleGenerationDUCS)
            {
                PaiePerfMonitor.EnterProcessEtatControleGenerationDUCSImpression();
                try {
                    EditionEtatCharges edition = new EditionEtatCharges(etatCharge, listeOrganismesEtEtablissements, filtreUtilisateurActif, true);
                    donneesAEditer = edition.DonneesAEditer;
                    resultat = edition.PrintToExcel();
                } finally {
                    PaiePerfMonitor.LeaveProcessEtatControleGenerationDUCSImpression();
                }
            }
            else
            {
                if (etatCharge.TypeEtatCharges == TypeEtatCharges.EtatCharges)
                {
                    PaiePerfMonitor.EnterProcessEtatDesChargesImpression();
                }
                try {
                    resultat = new EditionEtatCharges(etatCharge, filtreUtilisateurActif, true).PrintToExcel();
                } finally {
                    if (etatCharge.TypeEtatCharges == TypeEtatCharges.EtatCharges)
                    {
                        PaiePerfMonitor.LeaveProcessEtatDesChargesImpression();
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Unlike the PDF version there is no null check; the filter flag is false.
        /// </summary>
        public static byte[] EditionControleGenerationDUCSExcel(
            IEtatCharges etatCharge,
            ListeOrganismesEtEtablissements listeOrganismesEtEtablissements,
            ref bool donneesAEditer)
        {
            return GetEditionXls(etatCharge, listeOrganismesEtEtablissements, false, ref donneesAEditer);
        }

        /// <summary>
        /// Passes a null organisations list and discards the data flag.
        /// </summary>
        public static byte[] EditionExcel(IEtatCharges etatCharge, bool filtreUtilisateurActif)
        {
            bool adonnee = true;
            return GetEditionXls(etatCharge, null, filtreUtilisateurActif, ref adonnee);
        }
    }
}
