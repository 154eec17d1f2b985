/*
 * Declares a data item that only forwards its parent group and XML element to the base
 * constructor.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G10_05_017 : SxxDonnee
    {
        #region Constructeurs

        public S40_G10_05_017(SxxGroupe parent, XmlElement element) :
                   base(parent, element)
        {
        }

        #endregion
    }
}
