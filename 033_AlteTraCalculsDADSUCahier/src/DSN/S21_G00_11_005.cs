/*
 * Declares rubrique S21.G00.11.005 on the DSN locality base, tied to postal code S21.G00.11.004.
 * It memorises changes in the S21.G00.11 group and normalises the written value.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
    public class S21_G00_11_005 : SxxDonneeAdresseDSNLocalite
	{
        public S21_G00_11_005(SxxGroupe parent, XmlElement element)
        : base(parent, element, "S21.G00.11.004", null)
		{
		}

		#region OnValeurChanged
		/// <summary>
		/// Without an S21.G00.11 ancestor, the change is not memorised.
		/// </summary>
		public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
		{
			RubriqueGroupe groupe = rubrique.FindAncetre("S21.G00.11");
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
