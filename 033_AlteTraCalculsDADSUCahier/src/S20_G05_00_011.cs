/*
 * Plain data item: the constructor only forwards the parent group and XML element to SxxDonnee,
 * which provides every behaviour.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G05_00_011 : SxxDonnee
    {
        #region creation

        public S20_G05_00_011(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion
    }

}
