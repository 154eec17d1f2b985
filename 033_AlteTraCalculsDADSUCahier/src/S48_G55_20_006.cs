/*
 * Builds this data item from its parent group and XML element; it adds no controls or conditional
 * rules.
 */
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable()]
	public class S48_G55_20_006
		: SxxDonnee
	{
		public S48_G55_20_006(SxxGroupe parent
			, XmlElement element
		)
			: base(parent, element)
		{
		}
	}
}
