/*
 * Wraps this data item's XML element under its parent group, adding no control or condition.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S65_G40_10_023_004 : SxxDonnee
    {
        public S65_G40_10_023_004( SxxGroupe parent, XmlElement element ) : base( parent, element ) { }
    }
}
