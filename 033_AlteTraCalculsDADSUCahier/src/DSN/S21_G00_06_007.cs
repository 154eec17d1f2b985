/*
 * Declares rubrique S21.G00.06.007, taking all of its behaviour from SxxDonneeAdresseDSNComplement
 * unchanged.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S21_G00_06_007 : SxxDonneeAdresseDSNComplement
	{
		public S21_G00_06_007(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
		}
	}
}
