/*
 * A name-type data item derived from SxxDonneeIdentiteNom. It passes two false flags to the base
 * constructor, and the meaning of those flags is set by that base.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S10_G01_01_001_002 : SxxDonneeIdentiteNom
    {
        public S10_G01_01_001_002(SxxGroupe parent, XmlElement element)
            : base(parent, element, false, false)
        {
        }
    }
}
