namespace AlteTra.CalculsDADSU.Cahier
{
    using Fiches;
    using Main;

    /// <summary>
    /// Foreign distribution code item; it uses the same base class as S65_G47_60_004_016.
    /// </summary>
    [System.Serializable]
    public class S65_G47_60_004_017 : SxxDonneeAdresseCodeDistributionEtranger
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S65_G47_60_004_017(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }
        #endregion
    }
}
