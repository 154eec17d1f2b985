/*
 * Declares the data item S21_G00_85_007 on SxxDonneeAdresseDSNCodeDistributionEtranger, passing
 * the base the item number S21.G00.85.006 along with the parent group and XML element; nothing is
 * overridden.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_85_007
        :
            SxxDonneeAdresseDSNCodeDistributionEtranger
    {
        #region "Constructeurs"

        public S21_G00_85_007(SxxGroupe parent, XmlElement element)
            : base(parent, element, "S21.G00.85.006")
        {
        }
        #endregion
    }
}
