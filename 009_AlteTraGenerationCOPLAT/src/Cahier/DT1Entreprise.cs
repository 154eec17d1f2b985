/*
 * Represents the DT1 record as an Intervenant1 record built with the CodeEnrEntreprise1 record
 * code. After the base constructor has run, it stamps the intervenant qualifier entry with the DT1
 * constant, so the entry must already exist by then.
 */
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Cahier
{
    /// <summary>
    /// Classe permettant de représenter un enregistrement DT1 
    /// </summary>
    public class DT1Entreprise : Intervenant1
    {
        #region Propriétés
        #endregion

        #region Methodes
        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="contexte"></param>
        public DT1Entreprise(DUCSContexte contexte) :
            base(contexte, DUCSCst.CodeEnrEntreprise1)
        {
            // This overwrites the qualifier entry directly instead of going through a property,
            // and it runs only after the base constructor.
            ListeProprietes[(byte)EnregDUCSCst.Intervenant1_QualifiantIntervenant].Valeur = DUCSCst.DT1_QualifiantIntervenant;
        }
        #endregion
    }
}
