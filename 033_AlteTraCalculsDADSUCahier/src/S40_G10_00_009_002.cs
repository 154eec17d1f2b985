using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Plain data item with no controls of its own. Validation and change handling come from the
    /// base class.
    /// </summary>
    [Serializable()]
    public class S40_G10_00_009_002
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
        public S40_G10_00_009_002( SxxGroupe parent, XmlElement element )
            : base( parent, element )
        {
        }

        #endregion
    }
}
