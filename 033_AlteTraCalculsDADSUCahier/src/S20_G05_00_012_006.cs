/*
 * Address item inheriting all calculation and checks from SxxDonneeAdresseVoie; the constructor
 * just forwards parent and element.
 */
using AlteTra.CalculsDADSU.Main;
using System;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S20_G05_00_012_006 : SxxDonneeAdresseVoie
    {
        #region creation

        public S20_G05_00_012_006(SxxGroupe parent, System.Xml.XmlElement element)
            : base(parent, element)
        {
        }

        #endregion
    }
}
