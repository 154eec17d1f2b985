using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique S45.G10.00.006 : Date d'entrée.
    /// </summary>
    [Serializable]
    public class S45_G10_00_006 : SxxDonnee
    {
        #region Construction

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="parent">Objet parent.</param>
        /// <param name="element">XmlElement contenant la déclaration de l'objet.</param>
        public S45_G10_00_006(SxxGroupe parent, XmlElement element) : base(parent, element) { }
        #endregion
    }
}
