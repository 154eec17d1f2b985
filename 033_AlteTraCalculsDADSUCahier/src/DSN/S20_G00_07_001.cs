/*
 * Declares rubrique S20.G00.07.001, taking all of its checks from SxxDonneeIdentite and adding
 * none.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S20_G00_07_001 : SxxDonneeIdentite
	{
		public S20_G00_07_001(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
		}
	}
}
