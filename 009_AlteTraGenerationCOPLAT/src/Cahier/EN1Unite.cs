/*
 * Represents the EN1 record as an Intervenant1 record built with the CodeEnrUnite1 record code. It
 * differs from DT1Entreprise only in the qualifier constant it writes into the intervenant
 * qualifier entry once the base constructor has run.
 */
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    /// <summary>
    /// Classe permettant de représenter un enregistrement EN1 
    /// </summary>
    public class EN1Unite : Intervenant1
    {
        #region Propriétés
        #endregion

        #region Methodes
        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="contexte"></param>
        public EN1Unite(DUCSContexte contexte) :
            base(contexte, DUCSCst.CodeEnrUnite1)
        {
            ListeProprietes[(byte)EnregDUCSCst.Intervenant1_QualifiantIntervenant].Valeur = DUCSCst.EN1_QualifiantIntervenant;
        }
        #endregion
    }
}
