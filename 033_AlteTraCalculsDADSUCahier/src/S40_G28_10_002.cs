/*
 * Declares item S40.G28.10.002 with no checks or conditional rules beyond what SxxDonnee provides.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G28_10_002 : SxxDonnee
    {
        public S40_G28_10_002(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        { }
    }
}
