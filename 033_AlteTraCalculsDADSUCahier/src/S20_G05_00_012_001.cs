/*
 * Address item whose calculation and checks come entirely from SxxDonneeAdresseComplement; the
 * constructor only forwards parent and element.
 */
using AlteTra.CalculsDADSU.Main;
using System;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G05_00_012_001 : SxxDonneeAdresseComplement
    {
        #region creation

        public S20_G05_00_012_001(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }

        #endregion
    }

}
