namespace AlteTra.CalculsDADSU.Cahier
{
    using Fiches;
    using Main;

    /// <summary>
    /// Address complement item; all validation comes from the shared address base class.
    /// </summary>
    [System.Serializable]
    public class S65_G47_60_004_001 : SxxDonneeAdresseComplement
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">Groupe parent</param>
        /// <param name="element">Noeud correspondant au groupe dans le fichier du cahier technique</param>
        public S65_G47_60_004_001(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }
        #endregion
    }
}
