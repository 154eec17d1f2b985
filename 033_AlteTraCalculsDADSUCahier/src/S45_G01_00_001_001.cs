/*
 * Data item definition with no controls, built from its parent group and XML element.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S45_G01_00_001_001 : SxxDonnee
	{
		public S45_G01_00_001_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
		}
	}
}
