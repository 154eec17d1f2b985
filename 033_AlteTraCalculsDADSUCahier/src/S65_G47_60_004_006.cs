namespace AlteTra.CalculsDADSU.Cahier
{
    using Fiches;
    using Main;

    /// <summary>
    /// Street item; its behaviour comes entirely from the shared address base class.
    /// </summary>
    [System.Serializable]
    public class S65_G47_60_004_006 : SxxDonneeAdresseVoie
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S65_G47_60_004_006(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }
        #endregion
    }
}
