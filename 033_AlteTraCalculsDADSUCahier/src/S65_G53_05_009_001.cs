namespace AlteTra.CalculsDADSU.Cahier
{
    using Main;

    /// <summary>
    /// Amount item; the sign check on item 010 reads it as its sibling.
    /// </summary>
    [System.Serializable]
    public class S65_G53_05_009_001 : SxxDonnee
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S65_G53_05_009_001(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }
        #endregion
    }
}
