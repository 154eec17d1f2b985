/*
 * Declares rubrique S21.G00.30.007, which memorises each change in its S21.G00.30 group and
 * normalises the value written to the file.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S21_G00_30_007 : SxxDonnee
	{
        public S21_G00_30_007(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
		}

		#region OnValeurChanged
		/// <summary>
		/// Without an S21.G00.30 ancestor, the change is not memorised.
		/// </summary>
		public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
		{
			RubriqueGroupe groupe = rubrique.FindAncetre("S21.G00.30");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
		#endregion
        
		#region ValeurPourFichierSpecifique
		/// <summary>
		/// Null stays null; any other value goes through PaieOutils.MajusculesSansAccents before it
		/// is written.
		/// </summary>
		protected override String ValeurPourFichierSpecifique(String valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
		{
			return (valeur != null) ? PaieOutils.MajusculesSansAccents(valeur) : null;
		}
		#endregion
	}
}
