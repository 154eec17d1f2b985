/*
 * Address item whose calculation and checks all come from SxxDonneeAdresseLocalite; the
 * constructor only forwards parent and element.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G05_00_012_012 : SxxDonneeAdresseLocalite
    {
        #region creation

        public S20_G05_00_012_012(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }

        #endregion
    }

}
