/*
 * Wraps the XML element for this data item under its parent group and adds no control or condition
 * of its own.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S60_G05_15_001_003 : SxxDonnee
    {
        public S60_G05_15_001_003( SxxGroupe parent, XmlElement element ) : base( parent, element ) { }
    }
}
