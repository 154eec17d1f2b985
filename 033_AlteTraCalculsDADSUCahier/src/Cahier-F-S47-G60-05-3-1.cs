/*
 * Declares the name, first-name and address data items of group S47.G60.05. Each class only
 * forwards its parent group and XML element to a specialised base such as SxxDonneeIdentiteNom or
 * SxxDonneeAdresseCodePostal. Any validation or formatting these items get therefore comes from
 * those bases, not from code here. Adding another address item means picking the matching base
 * class and forwarding the same two arguments.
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
	public class S47_G60_05_002_001 : SxxDonneeIdentiteNom
	{
		/// <summary>
		/// This is the only constructor here that passes extra arguments to its base. Both flags
		/// are false and are handed on unchanged.
		/// </summary>
		public S47_G60_05_002_001(SxxGroupe parent, XmlElement element) : base(parent, element, false, false){ } 
	}

	[Serializable()]
	public class S47_G60_05_002_002 : SxxDonneeIdentitePrenom
	{
		public S47_G60_05_002_002(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	/// <summary>
	/// Address items exist as classes only for the numbers declared below.
	/// </summary>
	[Serializable()]
	public class S47_G60_05_003_001 : SxxDonneeAdresseComplement
	{
		public S47_G60_05_003_001(SxxGroupe parent, XmlElement element) : base(parent, element){ } 
	}

	[Serializable()]
	public class S47_G60_05_003_006 : SxxDonneeAdresseVoie
	{
		public S47_G60_05_003_006(SxxGroupe parent, XmlElement element) : base(parent, element){ } 
	}

	[Serializable()]
	public class S47_G60_05_003_007 : SxxDonneeAdresseInseeCommune
	{
		public S47_G60_05_003_007(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G60_05_003_009 : SxxDonneeAdresseServiceDistribution
	{
		public S47_G60_05_003_009(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G60_05_003_010 : SxxDonneeAdresseCodePostal
	{
		public S47_G60_05_003_010(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G60_05_003_012 : SxxDonneeAdresseLocalite
	{
		public S47_G60_05_003_012(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G60_05_003_013 : SxxDonneeAdresseCodePays
	{
		public S47_G60_05_003_013(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G60_05_003_016 : SxxDonneeAdresseCodeDistributionEtranger
	{
		public S47_G60_05_003_016(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}

	[Serializable()]
	public class S47_G60_05_003_017 : SxxDonneeAdresseIdentiteDestinataire
	{
		public S47_G60_05_003_017(SxxGroupe parent, XmlElement element) : base(parent, element) { } 
	}
}
