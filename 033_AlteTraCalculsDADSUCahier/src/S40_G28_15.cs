/*
 * Declares group S40.G28.15, adding nothing to SxxGroupe beyond passing on its parent and XML
 * element.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G28_15 : SxxGroupe
    {
        public S40_G28_15(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        { }
    }
}
