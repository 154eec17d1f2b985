/*
 * Data item S85.G91.00.004 that relies wholly on the base class, with no controls or overrides.
 */
#region Using directives
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;
#endregion

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S85_G91_00_004 : SxxDonnee
	{
		public S85_G91_00_004(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
	}
}
