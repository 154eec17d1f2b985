/*
 * Declares the data item S21_G00_85_008, which takes all its behavior from
 * SxxDonneeAdresseDSNComplement; the constructor only forwards the parent group and XML element.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_85_008
        :
            SxxDonneeAdresseDSNComplement
    {
        #region "Constructeurs"

        public S21_G00_85_008(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion
    }
}
