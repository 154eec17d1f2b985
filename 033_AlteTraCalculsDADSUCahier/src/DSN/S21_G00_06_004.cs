/*
 * Declares rubrique S21.G00.06.004, taking all of its behaviour from SxxDonneeAdresseDSNVoie
 * unchanged.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S21_G00_06_004 : SxxDonneeAdresseDSNVoie
	{
		public S21_G00_06_004(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
		}
	}
}
