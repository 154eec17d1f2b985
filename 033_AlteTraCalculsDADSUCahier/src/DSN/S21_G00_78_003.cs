using System.Xml;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Date de fin de la période de base assujettie couverte
	/// </summary>
	[System.Serializable()]
	public class S21_G00_78_003 : SxxDonnee
	{
		#region Constructeur
		public S21_G00_78_003(SxxGroupe parent, XmlElement element) : base(parent, element) { }
		#endregion

		#region Surcharges
		/// <summary>
		/// Each change is pushed to the enclosing S21.G00.78 group so the group keeps the current
		/// end date.
		/// </summary>
		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			RubriqueGroupe groupe = rubrique.FindAncetre("S21.G00.78");
			if (groupe != null)
			{
				groupe.MemoriseValeur(rubrique);
			}
		}
		#endregion
	}
}
