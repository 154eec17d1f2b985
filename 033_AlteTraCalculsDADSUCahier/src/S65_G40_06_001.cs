/*
 * Wraps this data item's XML element under its parent group, with no extra checks.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S65_G40_06_001 : SxxDonnee
    {
        public S65_G40_06_001( SxxGroupe parent, XmlElement element ) : base( parent, element ) { }
    }
}
