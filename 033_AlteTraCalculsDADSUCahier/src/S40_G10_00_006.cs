namespace AlteTra.CalculsDADSU.Cahier
{
    using System;
    using System.Xml;
    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Fiches;
    using AlteTra.CalculsDADSU.Main;

    /// <summary>
    /// Classe représentant la rubrique S40.G10.00.006
    /// </summary>
    [Serializable]
    public class S40_G10_00_006 : SxxDonnee
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="element"></param>
        public S40_G10_00_006(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
