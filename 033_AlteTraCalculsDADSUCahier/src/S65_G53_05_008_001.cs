namespace AlteTra.CalculsDADSU.Cahier
{
    using Main;

    /// <summary>
    /// Gross income item with no specific rule.
    /// </summary>
    [System.Serializable]
    public class S65_G53_05_008_001 : SxxDonnee
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S65_G53_05_008_001(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }
        #endregion
    }
}
