/*
 * Data item definition: constructor only, with no controls attached.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S45_G01_00_003 : SxxDonnee
	{
		public S45_G01_00_003(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
		}
	}
}
