/*
 * Data item bound to its parent group and XML element, with no controls or conditions of its own.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S44_G03_00_001 : SxxDonnee
	{
		public S44_G03_00_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
		}
	}
}
