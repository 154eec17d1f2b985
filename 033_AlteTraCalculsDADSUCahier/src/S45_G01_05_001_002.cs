/*
 * Data item definition with no controls, built from parent group and element.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S45_G01_05_001_002 : SxxDonnee
	{
		public S45_G01_05_001_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
		}
	}
}
