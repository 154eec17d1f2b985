/*
 * Data item definition built from its parent group and XML element, adding no controls.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S45_G01_00_006 : SxxDonnee
	{
		public S45_G01_00_006(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
		}
	}
}
