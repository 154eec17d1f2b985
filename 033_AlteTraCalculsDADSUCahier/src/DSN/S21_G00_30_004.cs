/*
 * Declares rubrique S21.G00.30.004 on SxxDonneeIdentitePrenom, which copies each new value into
 * its enclosing S21.G00.30 group.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S21_G00_30_004 : SxxDonneeIdentitePrenom
	{
		public S21_G00_30_004(SxxGroupe parent, XmlElement element)
		: base(parent, element)
        {
        }

		#region OnValeurChanged
		/// <summary>
		/// Without an S21.G00.30 ancestor, the change is dropped silently.
		/// </summary>
		public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
		{
			RubriqueGroupe groupe = rubrique.FindAncetre("S21.G00.30");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
		#endregion
	}
}
