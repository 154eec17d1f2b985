/*
 * Declares data item S65.G43.07.004 as a plain SxxDonnee with no controls or conditions of its
 * own.
 */
using System;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S65_G43_07_004 : SxxDonnee
    {
        public S65_G43_07_004(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
