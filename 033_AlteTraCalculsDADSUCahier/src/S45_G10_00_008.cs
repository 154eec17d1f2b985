using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique S45.G10.00.008 : Montant, à prendre en compte par la CAV, de l'ancienneté des services accomplis chez l'ancien employeur par des salariés dont le contrat est un CDD à objet défini.
    /// </summary>
    [Serializable]
    public class S45_G10_00_008 : SxxDonnee
    {
        #region Construction

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="parent">Objet parent.</param>
        /// <param name="element">XmlElement contenant la déclaration de l'objet.</param>
        public S45_G10_00_008(SxxGroupe parent, XmlElement element) : base(parent, element) { }
        #endregion
    }
}
