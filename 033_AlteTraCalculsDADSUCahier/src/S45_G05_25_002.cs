using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique S45.G05.25.002 : Nombre d'heures de la période postérieure.
    /// </summary>
    [Serializable]
    public class S45_G05_25_002 : SxxDonnee
    {
        #region Construction

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="parent">Objet parent.</param>
        /// <param name="element">XmlElement contenant la déclaration de l'objet.</param>
        public S45_G05_25_002(SxxGroupe parent, XmlElement element) : base(parent, element) { }
        #endregion
    }
}
