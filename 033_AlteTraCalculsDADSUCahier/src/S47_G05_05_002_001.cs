using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique S47.G05.05.002.001 : Nombre de jours de la période postérieure.
    /// </summary>
    [Serializable]
    public class S47_G05_05_002_001 : SxxDonnee
    {
        #region Construction

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="parent">Objet parent.</param>
        /// <param name="element">XmlElement contenant la déclaration de l'objet.</param>
        public S47_G05_05_002_001(SxxGroupe parent, XmlElement element) : base(parent, element) { }
        #endregion
    }
}
