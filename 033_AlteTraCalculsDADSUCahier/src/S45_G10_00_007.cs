using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique S45.G10.00.007 : Montant, à prendre en compte par la CAV, de l'ancienneté des services accomplis chez l'ancien employeur.
    /// </summary>
    [Serializable]
    public class S45_G10_00_007 : SxxDonnee
    {
        #region Construction

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="parent">Objet parent.</param>
        /// <param name="element">XmlElement contenant la déclaration de l'objet.</param>
        public S45_G10_00_007(SxxGroupe parent, XmlElement element) : base(parent, element) { }
        #endregion
    }
}
