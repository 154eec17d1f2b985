#region Using directives
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;
#endregion

namespace AlteTra.CalculsDADSU.Cahier
{
	/// <summary>
	/// Nature code read by sibling records to decide whether they are mandatory.
	/// </summary>
	[Serializable]
	public class S85_G91_00_002_001 : SxxDonnee
	{
		public S85_G91_00_002_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
	}
}
