/*
 * Declares rubrique S20.G00.07.003, taking all of its handling from SxxDonneeEmail unchanged.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S20_G00_07_003 : SxxDonneeEmail
	{
		public S20_G00_07_003(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
		}
	}
}
