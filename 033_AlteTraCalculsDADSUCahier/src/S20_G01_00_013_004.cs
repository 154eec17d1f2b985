/*
 * Data item built from a parent group and XML element, adding no controls or overrides.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S20_G01_00_013_004 : SxxDonnee
	{
        public S20_G01_00_013_004(SxxGroupe parent, XmlElement element) : base(parent,element)
        {
        }
	}
}
