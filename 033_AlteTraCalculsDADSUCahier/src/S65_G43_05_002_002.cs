/*
 * Builds this data item from its parent group and XML element; it declares no control or
 * condition.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S65_G43_05_002_002 : SxxDonnee
    {
        public S65_G43_05_002_002( SxxGroupe parent, XmlElement element ) : base( parent, element ) { }
    }
}
