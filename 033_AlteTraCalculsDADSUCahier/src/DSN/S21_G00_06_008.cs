/*
 * Declares rubrique S21.G00.06.008, taking all of its behaviour from
 * SxxDonneeAdresseDSNServiceDistribution unchanged.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S21_G00_06_008 : SxxDonneeAdresseDSNServiceDistribution
	{
		public S21_G00_06_008(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
		}
	}
}
