namespace AlteTra.CalculsDADSU.Cahier
{
    using Fiches;
    using Main;

    /// <summary>
    /// Distribution service item; its rules come entirely from the shared address base class.
    /// </summary>
    [System.Serializable]
    public class S65_G47_60_004_009 : SxxDonneeAdresseServiceDistribution
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S65_G47_60_004_009(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }
        #endregion
    }
}
