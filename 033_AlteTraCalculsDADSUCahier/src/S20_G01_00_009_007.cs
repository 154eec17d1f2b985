/*
 * Data item built from a parent group and XML element, behaving entirely as
 * SxxDonneeAdresseInseeCommune.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;


namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S20_G01_00_009_007 : SxxDonneeAdresseInseeCommune
	{
        public S20_G01_00_009_007(SxxGroupe parent, XmlElement element) : base(parent, element) { }
	}
}
