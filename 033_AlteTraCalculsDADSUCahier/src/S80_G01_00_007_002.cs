/*
 * Declares a data item whose only member forwards the parent group and XML element to the base
 * class.
 */
using System;

using SxxAction = AlteTra.CalculsDADSU.Cahier.SxxBase.Action;


namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S80_G01_00_007_002 : SxxDonnee
	{
		public S80_G01_00_007_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) { }
	}
}
