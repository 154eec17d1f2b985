/*
 * Each change of this net base amount is stored on the closest S21.G00.58 ancestor group via
 * MemoriseValeur. The update is skipped when the item has no such ancestor.
 */
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Montant de l'assiette nette de la cotisation (après écrêtement)
	/// </summary>
	[System.Serializable()]
	public class S21_G00_58_004 : SxxDonnee
	{
		#region Constructeur
		public S21_G00_58_004(SxxGroupe parent, XmlElement element) : base(parent, element) { }
		#endregion

		#region Surcharges
		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupe = rubrique.FindAncetre("S21.G00.58");
			if (groupe != null)
			{
				groupe.MemoriseValeur(rubrique);
			}
		}
		#endregion
	}
}
