/*
 * Address item inheriting every calculation and check from SxxDonneeAdresseServiceDistribution;
 * the constructor only forwards the parent group and element.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G05_00_012_009 : SxxDonneeAdresseServiceDistribution
    {
        #region creation

        public S20_G05_00_012_009(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }

        #endregion
    }

}
