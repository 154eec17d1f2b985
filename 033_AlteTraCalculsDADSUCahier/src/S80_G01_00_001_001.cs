#region Using directives
using AlteTra.CalculsDADSU.Donnees;
using System;
using System.Xml;
#endregion

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S80_G01_00_001_001 : SxxDonnee
	{
		public S80_G01_00_001_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupe = rubrique.FindAncetre("S80.G01.00");
			// When no ancestor with that name is found, the change is not memorised anywhere.
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
	}
}
