/*
 * Declares rubrique S21.G00.06.011 on the SxxDonneeAdresseDSNCodeDistributionEtranger base,
 * pointing it at sibling rubrique S21.G00.06.010.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S21_G00_06_011 : SxxDonneeAdresseDSNCodeDistributionEtranger
	{
		public S21_G00_06_011(SxxGroupe parent, XmlElement element)
        : base(parent, element, "S21.G00.06.010")
		{
		}
	}
}
