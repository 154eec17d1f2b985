using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique S47.G20.10.001.001 : Nombre de jours de congés attribués dans l'année.
    /// </summary>
    [Serializable]
    public class S47_G20_10_001_001 : SxxDonnee
    {
        #region Construction

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="parent">Objet parent.</param>
        /// <param name="element">XmlElement contenant la déclaration de l'objet.</param>
        public S47_G20_10_001_001(SxxGroupe parent, XmlElement element) : base(parent, element) { }
        #endregion
    }
}
