using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique S45.G05.15.007.001 : Montant brut de la période postérieure.
    /// </summary>
    [Serializable]
    public class S45_G05_15_007_001 : SxxDonnee
    {
        #region Construction

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="parent">Objet parent.</param>
        /// <param name="element">XmlElement contenant la déclaration de l'objet.</param>
        public S45_G05_15_007_001(SxxGroupe parent, XmlElement element) : base(parent, element) { }
        #endregion
    }
}
