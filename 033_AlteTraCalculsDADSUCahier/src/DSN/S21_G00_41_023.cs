/*
 * Declares S21.G00.41.023 as a plain SxxDonnee with no checks, forwarding parent group and XML
 * element.
 */
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_41_023 : SxxDonnee
    {
        public S21_G00_41_023(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
