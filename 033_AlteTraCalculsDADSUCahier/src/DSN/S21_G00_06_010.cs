/*
 * Declares rubrique S21.G00.06.010, taking all of its behaviour from SxxDonneeAdresseDSNCodePays
 * unchanged.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S21_G00_06_010 : SxxDonneeAdresseDSNCodePays
	{
		public S21_G00_06_010(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
		}
	}
}
