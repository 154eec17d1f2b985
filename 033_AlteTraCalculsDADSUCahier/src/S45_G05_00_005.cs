/*
 * On every value change, this item is handed to MemoriseValeur of its S45.G05.00 ancestor. With no
 * such ancestor, the change goes unrecorded, and no controls are attached.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using SxxBase = AlteTra.CalculsDADSU.Cahier.SxxBase;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S45_G05_00_005 : SxxDonnee
	{
		public S45_G05_00_005(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
		}

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe contrat = rubrique.FindAncetre("S45.G05.00");
			if (contrat != null)
			{
				contrat.MemoriseValeur(rubrique);
			}

		}
	}
}
