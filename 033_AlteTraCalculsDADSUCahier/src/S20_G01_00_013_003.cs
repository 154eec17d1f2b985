/*
 * Plain data item built from a parent group and XML element, adding no controls.
 */
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S20_G01_00_013_003 : SxxDonnee
	{
        public S20_G01_00_013_003(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
	}
}
