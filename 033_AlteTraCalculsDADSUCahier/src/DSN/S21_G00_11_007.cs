/*
 * Declares rubrique S21.G00.11.007, taking all of its behaviour from
 * SxxDonneeAdresseDSNServiceDistribution unchanged.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S21_G00_11_007 : SxxDonneeAdresseDSNServiceDistribution
	{
		public S21_G00_11_007(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
		}
	}
}
