/*
 * Data item with no controls or conditions beyond those of its SxxDonnee base.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S44_G03_05_002 : SxxDonnee
	{
		public S44_G03_05_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
		}
	}
}
