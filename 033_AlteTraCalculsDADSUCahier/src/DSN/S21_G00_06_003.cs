/*
 * Declares rubrique S21.G00.06.003, which copies each new value into its enclosing S21.G00.06
 * group.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S21_G00_06_003 : SxxDonnee
	{
		public S21_G00_06_003(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
		}

		#region OnValeurChanged
		/// <summary>
		/// Without an S21.G00.06 ancestor, the change is dropped silently.
		/// </summary>
		public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
		{
			RubriqueGroupe groupe = rubrique.FindAncetre("S21.G00.06");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
		#endregion
	}
}
