namespace AlteTra.CalculsDADSU.Cahier
{
    using Fiches;
    using Main;

    /// <summary>
    /// Postal code item; its validation is inherited whole from the address base class.
    /// </summary>
    [System.Serializable]
    public class S65_G47_60_004_010 : SxxDonneeAdresseCodePostal
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S65_G47_60_004_010(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }
        #endregion
    }
}
