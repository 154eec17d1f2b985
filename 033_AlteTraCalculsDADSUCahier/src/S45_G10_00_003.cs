using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Rubrique S45.G10.00.003 : NIR de l'ancien employeur au delà du rétablissement.
    /// </summary>
    [Serializable]
    public class S45_G10_00_003 : SxxDonnee
    {
        #region Construction

        /// <summary>
        /// Constructeur.
        /// <br /><br />
        /// Controles :
        /// <br />1 - CSL1.1
        /// </summary>
        /// <param name="parent">Objet parent.</param>
        /// <param name="element">XmlElement contenant la déclaration de l'objet.</param>
        public S45_G10_00_003(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
            // Controles :
            Controles.Add(new CSL11(this));
        }
        #endregion

        #region Controles

        /// <summary>
        /// Controle portant sur la rubrique <see cref="S45_G10_00_003"/> pour l'indice 1.
        /// </summary>
        [Serializable]
        private class CSL11 : SxxControleNir
        {
            /// <summary>
            /// The check itself is inherited from SxxControleNir; only type, severity and index are
            /// set here.
            /// </summary>
            internal CSL11(SxxDonnee rubrique) : base(rubrique) { }

            #region Propriétés

            internal override ControleGenerique TypeControle { get { return ControleGenerique.CSL; } }
            internal override int Gravite { get { return 1; } }
            protected override int Indice { get { return 1; } }
            #endregion
        }
        #endregion
    }
}
