using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
	/// <summary>
	/// nln9 Date de versement de la cotisation L.10    v20-2 (S40.G01.10 nln9) 
	/// </summary>
	[Serializable]
	public class S40_G10_15_005_001 : SxxDonnee
	{
		#region Constructeur

		public S40_G10_15_005_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		#endregion
	}
}
