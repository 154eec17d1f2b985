/*
 * Declares rubrique S21.G00.30.006 on SxxDonneeDateNaissanceDSN, linked to sibling rubrique
 * S21.G00.30.001. It copies each new value into its S21.G00.30 group.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S21_G00_30_006 : SxxDonneeDateNaissanceDSN
	{
		public S21_G00_30_006(SxxGroupe parent, XmlElement element)
        : base(parent, element, "S21.G00.30.001")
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
