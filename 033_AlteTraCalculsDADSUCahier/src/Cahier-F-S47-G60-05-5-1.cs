/*
 * Declares the two data items of group S47.G65.05 as plain SxxDonnee subclasses that only forward
 * their parent group and XML element to the base constructor.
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
	public class S47_G65_05_001 : SxxDonnee
	{
		public S47_G65_05_001(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G65_05_002 : SxxDonnee
	{
		public S47_G65_05_002(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}
}
