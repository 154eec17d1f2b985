/*
 * Declares rubrique S20.G00.07.002 as a plain SxxDonnee with no behaviour beyond its base.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S20_G00_07_002 : SxxDonnee
	{
		public S20_G00_07_002(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
		}
	}
}
