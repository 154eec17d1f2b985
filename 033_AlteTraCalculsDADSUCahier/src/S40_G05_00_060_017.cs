namespace AlteTra.CalculsDADSU.Cahier
{
    using System;
    using System.Xml;
    using AlteTra.CalculsDADSU.Donnees;

    /// <summary>
    /// Classe représentant la rubrique S40_G05_00_060_017
    /// </summary>
    [Serializable]
    public class S40_G05_00_060_017 : SxxDonneeAdresseIdentiteDestinataire
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="element"></param>
        public S40_G05_00_060_017(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        { }
    }
}
