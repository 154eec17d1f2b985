/*
 * Declares a prime block data that relies entirely on SxxDonnee, adding no control, change handler
 * or mandatory rule.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_52_005 : SxxDonnee
    {
        public S21_G00_52_005(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
