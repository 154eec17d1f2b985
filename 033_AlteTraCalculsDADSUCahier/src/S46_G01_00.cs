using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique S46.G01.00 : Portion de contrat.
    /// </summary>
    [Serializable]
    public class S46_G01_00 : SxxGroupe
    {
        #region Construction

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="parent">Objet parent.</param>
        /// <param name="element">XmlElement contenant la déclaration de l'objet.</param>
        public S46_G01_00(SxxGroupe parent, XmlElement element) : base(parent, element) { }
        #endregion

        #region Méthodes

        /// <summary>
        /// Called for each S46.G01.00 group so the inactivity period is registered with the
        /// declaration.
        /// </summary>
        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            // Si sous-bloc de période d'inactivité, création d'une instance de la fiche individu 46.
            dadsu.AddSalariePeriodeInactivite(groupe);
        }
        #endregion
    }
}
