namespace AlteTra.CalculsDADSU.Cahier
{
    using Main;
    using Donnees;

    /// <summary>
    /// Beneficiary item whose changes are stored on its S70.G10.00 group.
    /// </summary>
    [System.Serializable]
    public class S70_G10_00_001 : SxxDonnee
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S70_G10_00_001(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }
        #endregion

        #region Traitement des valeurs
        /// <summary>
        /// Appelé quand la valeur de la rubrique a changée
        /// </summary>
        /// <param name="rubrique">Rubrique</param>
        /// <param name="oldValeur">Ancienne valeur</param>
        /// <param name="newValeur">Nouvelle valeur</param>
        public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
        {
            // Stores the value on the enclosing beneficiary group; without that ancestor nothing
            // is stored.
            RubriqueGroupe groupe = rubrique.FindAncetre("S70.G10.00");
            if (groupe != null)
            {
                groupe.MemoriseValeur(rubrique);
            }
        }
        #endregion
    }
}
