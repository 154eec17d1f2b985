/*
 * Declares a data item with no controls or overrides of its own; all behaviour comes from
 * SxxDonnee.
 */
using System;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G10_10_004_003 : SxxDonnee
    {
        public S40_G10_10_004_003(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }
    }
}
