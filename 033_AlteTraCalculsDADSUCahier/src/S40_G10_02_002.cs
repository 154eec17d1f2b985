/*
 * Declares the rubrique S40.G10.02.002 as a plain SxxDonnee built from its parent group and XML
 * element, without any control or event override.
 */
using AlteTra.CalculsDADSU.Donnees;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_02_002
        : SxxDonnee
    {
        #region Constructeurs

        ///
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="element"></param>
        ///
        public S40_G10_02_002( SxxGroupe parent, XmlElement element )
            : base( parent, element )
        {

        }

        #endregion
    }
}
