/*
 * Declares the three data items of group S48.G47.06 as plain SxxDonnee subclasses. Each only
 * forwards its parent group and XML element to the base constructor and adds no control.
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
	public class S48_G47_06_001 : SxxDonnee
	{
		public S48_G47_06_001(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S48_G47_06_002_001 : SxxDonnee
	{
		public S48_G47_06_002_001(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S48_G47_06_003_001 : SxxDonnee
	{
		public S48_G47_06_003_001(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}
}
