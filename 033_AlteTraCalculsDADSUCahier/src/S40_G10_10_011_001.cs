/*
 * Declares a data item with no controls or overrides; the control in S40_G10_10_011_002 reads its
 * value as a sibling.
 */
using System;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G10_10_011_001 : SxxDonnee
    {
        public S40_G10_10_011_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }
    }
}
