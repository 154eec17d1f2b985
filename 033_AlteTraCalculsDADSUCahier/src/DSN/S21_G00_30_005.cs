/*
 * Declares rubrique S21.G00.30.005, which memorises changes in its S21.G00.30 group. When checking
 * or sending, it leaves its value out of the message when that value is "0" followed by the first
 * character of S21.G00.30.001.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
	public class S21_G00_30_005 : SxxDonnee
	{
        public S21_G00_30_005(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
		}
        
		#region OnValeurChanged
		public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
		{
			RubriqueGroupe groupe = rubrique.FindAncetre("S21.G00.30");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
		#endregion

		#region EstDansMessageConditionnel
        /// <summary>
        /// Example: if S21.G00.30.001 starts with 2, the value "02" returns false and is left out,
        /// while "01", "2" or "002" return true and stay. For other actions, or when S21.G00.30.001
        /// is empty, the rubrique is always kept.
        /// </summary>
        protected override Boolean EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			if (action == SxxBase.Action.Controle || action == SxxBase.Action.Envoi)
			{
				string s_21_g00_30_01_00 = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.30.001", message, rubriquesFiltrees, action);
				if (!string.IsNullOrEmpty(s_21_g00_30_01_00))
				{
					char numero = s_21_g00_30_01_00[0];
					string valeur = rubrique.FindValeurDonneeSoeur_AsString(rubrique.Numero, message, rubriquesFiltrees, action);
					return valeur.Length != 2 || valeur[0] != '0' || valeur[1] != numero;
				}
			}
			return true;
		}
		#endregion
	}
}
