/*
 * Address item whose behaviour comes wholly from SxxDonneeAdresseInseeCommune; its constructor
 * only passes parent group and element.
 */
using AlteTra.CalculsDADSU.Main;
using System;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G05_00_012_007 : SxxDonneeAdresseInseeCommune
    {
        #region creation

        public S20_G05_00_012_007(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }

        #endregion
    }

}
