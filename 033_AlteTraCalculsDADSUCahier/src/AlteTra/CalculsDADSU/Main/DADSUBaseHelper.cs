using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Main
{
    /// <summary>
    /// Classe d'aide pour la classe abstraite DADSUBase
    /// </summary>
    public static class DADSUBaseHelper
    {
        public const string EncodingName = "ISO-8859-1";

        /// <summary>
        /// Renvoie la liste de toutes les rubriques de paie au format A plat qui peuvent être ignorées ou affichées pour le message donné
        /// </summary>
        /// <param name="dadsu"></param>
        /// <param name="message">Message concerné</param>
        /// <param name="erreursSeules">true si seules les rubriques en erreur sont à afficher, false pour toutes les afficher</param>
        /// <returns>Renvoie la liste de toutes les rubriques de paie au format A plat qui peuvent être ignorées ou affichées pour le message donné</returns>
        public static ListeRubriquesBases GetListeRubriquesPourAffichageAPlat(DADSUBase dadsu, MessageDADSU_Cahier? message, bool erreursSeules)
        {
            // Every lookup is bracketed by BeginRecherche and EndRecherche; the finally block
            // closes the search even when the query throws.
            dadsu.BeginRecherche();
            try
            {
                return dadsu.GetListeRubriques_PourMessageEtAffichage_APlat(message, erreursSeules);
            }
            finally
            {
                dadsu.EndRecherche();
            }
        }

        /// <summary>
        /// Same bracketing as the flat list, but returns only the root items of the tree display.
        /// </summary>
        public static ListeRubriquesBases GetListeRubriques_PourAffichage_Arbre(DADSUBase dadsu, MessageDADSU_Cahier? message, bool erreursSeules)
        {
            dadsu.BeginRecherche();
            try
            {
                return dadsu.GetListeRacines_PourMessageEtAffichage_Arbre(message, erreursSeules);
            }
            finally
            {
                // EndRecherche runs even if building the tree fails, so a failed call leaves no
                // search open.
                dadsu.EndRecherche();
            }
        }
        
        /// <summary>
        /// Each Existe helper tests one fixed group code; the code string must match the group
        /// identifier exactly.
        /// </summary>
        internal static bool ExisteGroupeSalarie_S30(DADSUBase dadsu, MessageDADSU_Cahier message, Cahier.SxxBase.Action action)
        {
            return dadsu.ExisteGroupe("S30.G01.00", message, action);
        }

        /// <summary>
        /// Same check for the AGIRC-ARRCO group of S44.
        /// </summary>
        internal static bool ExisteGroupeAGIRCARCCO_S44(DADSUBase dadsu, MessageDADSU_Cahier message, Cahier.SxxBase.Action action)
        {
            return dadsu.ExisteGroupe("S44.G03.00", message, action);
        }

        /// <summary>
        /// Same check for the provident scheme group of S45.
        /// </summary>
        internal static bool ExisteGroupePrevoyance_S45(DADSUBase dadsu, MessageDADSU_Cahier message, Cahier.SxxBase.Action action)
        {
            return dadsu.ExisteGroupe("S45.G01.00", message, action);
        }

        /// <summary>
        /// Same check for the fees group of S70.
        /// </summary>
        internal static bool ExisteGroupeHonoraires_S70(DADSUBase dadsu, MessageDADSU_Cahier message, Cahier.SxxBase.Action action)
        {
            return dadsu.ExisteGroupe("S70.G05.00", message, action);
        }
    }
}
