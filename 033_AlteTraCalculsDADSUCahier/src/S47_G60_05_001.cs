/*
 * Declares S47_G60_05_001 as a plain SxxDonnee that only forwards its parent group and XML
 * element.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable()]
	public class S47_G60_05_001 : SxxDonnee
	{
		public S47_G60_05_001(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}
}
