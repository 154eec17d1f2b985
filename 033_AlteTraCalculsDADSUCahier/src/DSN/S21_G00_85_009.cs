/*
 * Declares the data item S21_G00_85_009, which takes all its behavior from
 * SxxDonneeAdresseDSNServiceDistribution; the constructor only forwards the parent group and XML
 * element.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_85_009
        :
            SxxDonneeAdresseDSNServiceDistribution
    {
        #region "Constructeurs"

        public S21_G00_85_009(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
        #endregion
    }
}
