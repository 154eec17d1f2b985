namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
    using Microsoft.Reporting.WinForms;
    using AlteTra.Model.DeclarationDADSU;
    using AlteTra.Model.Main;
    using static AlteTra.Model.Main.PaieOutils;

    /// <summary>
    /// Cette classe permet de regrouper les méthodes d'édition des états de la fiche des dadsu
    /// </summary>
    public class EditionFicheDADSUHelper
    {
        /// <summary>
        /// Renvoyer le résultat de l'édition des bulletins
        /// </summary>
        /// <param name="mainManager">Le manager principal</param>
        /// <param name="dadsu">La DADSU utilisée</param>
        /// <param name="messageDadsu">le message de la DADSU</param>
        /// <param name="infosLogicielPaie">les informations logicielles de la paie</param>
        /// <returns>L'edition des bulletins</returns>
        public static byte[] Edition(IPaieMainManager mainManager, IDADSU dadsu, MessageDADSU messageDadsu, InfosLogicielPaie infosLogicielPaie)
        {
            // All sections are requested with null bounds and no report, progress bar or
            // calculation manager, and the declaration's own label is the title; the
            // already-blocked flag is set to true.
            EditionFicheDADSU m_Fiche = new EditionFicheDADSU(0, null, true, dadsu.Libelle, null, dadsu, infosLogicielPaie, messageDadsu, true, true, true, null, null, true, null, null, true, null, null);
            // The edition is not disposed here, unlike GetReport and WriteFile, and no
            // cancellation check is made, so the returned PDF is used as produced.
            return m_Fiche.PrintToPdf(mainManager);
        }
    }
}
