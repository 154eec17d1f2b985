/*
 * Address item whose calculation and checks come wholly from
 * SxxDonneeAdresseCodeDistributionEtranger; the constructor only forwards the parent group and
 * element.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G05_00_012_016 : SxxDonneeAdresseCodeDistributionEtranger
    {
        #region creation

        public S20_G05_00_012_016(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }

        #endregion
    }

}
