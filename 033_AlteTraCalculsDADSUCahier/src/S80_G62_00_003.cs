/*
 * Declares a data item that hands itself to MemoriseValeur of its S80.G01.00 ancestor group on
 * each value change, and does nothing when no such ancestor is found.
 */
using System;

using SxxAction = AlteTra.CalculsDADSU.Cahier.SxxBase.Action;


namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S80_G62_00_003 : SxxDonnee
	{
		public S80_G62_00_003(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element) { }

		public override void OnValeurChanged(Donnees.RubriqueDonnee rubrique, String oldValeur, String newValeur)
		{
			Donnees.RubriqueGroupe groupe = rubrique.FindAncetre("S80.G01.00");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
	}
}
