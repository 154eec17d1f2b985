/*
 * Plain data item: the constructor only hands the parent group and XML element to SxxDonnee, which
 * supplies all behaviour.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G01_05_016_001 : SxxDonnee
    {
        #region creation

        public S20_G01_05_016_001(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion
    }

}
