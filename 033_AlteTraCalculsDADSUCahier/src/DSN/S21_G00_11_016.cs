/*
 * Declares rubrique S21.G00.11.016 as a plain SxxDonnee with no behaviour beyond its base.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S21_G00_11_016 : SxxDonnee
	{
		public S21_G00_11_016(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
		}		
	}
}
