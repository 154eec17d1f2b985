/*
 * Loads the header rows of the monthly DSN synthesis for one declaration, filtered by the user's
 * parameters, through a fresh SyntheseDsnMensuelleChargement.
 */
using System.Collections.Generic;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    public static class SyntheseDsnMensuelleHelper
    {

        /// <summary>
        /// Recupere les données pour la synthese de DSN
        /// </summary>
        /// <param name="paieMainManager">Le manager</param>
        /// <param name="param">les parametres utilisateur</param>
        /// <returns>la liste des données</returns>
        public static List<EditionSyntheseDSNMensuelle> GetDonneesAnalyseDSN(IPaieMainManager paieMainManager, InfosLogicielPaie infosLogicielPaie,
            SyntheseDsnMensuelleParametreFiltre param, ref bool isCancelled)
        {
            SyntheseDsnMensuelleChargement chargement = new SyntheseDsnMensuelleChargement();

            List<EditionSyntheseDSNMensuelle> listeSyntheseSortie = new List<EditionSyntheseDSNMensuelle>();

            // isCancelled is passed by reference, so a cancellation set by the loader reaches the
            // caller through the same variable.
            List<EditionSyntheseDSNMensuelle> listeEntete = chargement.GetDonneesEnteteSyntheseDSNMensuelleUneDeclaration(paieMainManager, infosLogicielPaie, param, ref isCancelled);

            if (listeEntete != null && listeEntete.Count > 0)          
                listeSyntheseSortie.AddRange(listeEntete);

            // The loader's list is returned as it came, so the caller may get null or an empty
            // list and must check both.
            return listeEntete;
        }
    }    
}
