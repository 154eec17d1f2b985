using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable()]
    public class S40_G28_05_029_004 : SxxDonnee
    {
        public S40_G28_05_029_004(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        { }
    }
}
