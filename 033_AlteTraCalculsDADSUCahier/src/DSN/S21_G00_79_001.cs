/*
 * When this component code changes, its value is stored on the nearest S21.G00.79 ancestor via
 * MemoriseValeur. Nothing happens if the item has no such ancestor.
 */
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Code composant base assujettie
	/// </summary>
	[System.Serializable()]
	public class S21_G00_79_001 : SxxDonnee
	{
		#region Constructeur
		public S21_G00_79_001(SxxGroupe parent, XmlElement element) : base(parent, element) { }
		#endregion

		#region Surcharges
		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupe = rubrique.FindAncetre("S21.G00.79");
			if (groupe != null)
			{
				groupe.MemoriseValeur(rubrique);
			}
		}
		#endregion
	}
}
