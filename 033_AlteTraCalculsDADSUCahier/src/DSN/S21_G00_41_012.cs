/*
 * Declares S21.G00.41.012 on SxxDonneeSiretDSN, forwarding the parent group and XML element
 * unchanged.
 */
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_41_012 : SxxDonneeSiretDSN
    {
        public S21_G00_41_012(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
