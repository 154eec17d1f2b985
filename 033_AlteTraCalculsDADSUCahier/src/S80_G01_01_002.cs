/*
 * Declares a data item that adds nothing beyond the base class constructor.
 */
using System;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S80_G01_01_002 : SxxDonnee
	{
		public S80_G01_01_002(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) { }
	}
}
