/*
 * Data item built from a parent group and XML element, behaving entirely as
 * SxxDonneeAdresseCodeDistributionEtranger.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S20_G01_00_009_016 : SxxDonneeAdresseCodeDistributionEtranger
	{
        public S20_G01_00_009_016(SxxGroupe parent, XmlElement element) : base(parent, element) { }
	}
}
