using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// REMUNERATION ASSUJETTIE - DATE FIN PLAFOND
	/// </summary>
	[System.Serializable()]
	public class S21_G00_56_006 : SxxDonnee
	{
		#region Constructeur
		public S21_G00_56_006(SxxGroupe parent, XmlElement element) : base(parent, element) { }
		#endregion

		#region Implémentation de SxxDonnee

		/// <summary>
		/// Unlike the start date, this end date is mandatory for types "01" and "03", not "02".
		/// </summary>
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
		{
			//Obligatoire si «Type de régularisation» =‘01’ ou ‘03’
			string typeRegularisation = rubrique.FindValeurDonneeSoeur_AsString("S21.G00.56.002", message, rubriquesFiltrees, action);
			return typeRegularisation == "01" || typeRegularisation == "03";
		}

		protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
		{
			// uniquement dans les cas controle et envoi
			if (action == Action.Controle || action == Action.Envoi)
			{
				// On ne déclare pas à nulle si la FPH est déclenchée (valeur Zéro)
				decimal? valeur = DADSUDecimalHelper.StringToNullableDecimal((rubrique as RubriqueDonnee).Valeur);
				// Non-zero values, and any value outside Controle and Envoi, are always kept.
				if (valeur == null || valeur == 0)
				{
					// An empty or zero value is dropped when the parent group's nature code is
					// "02", even if the type would make it mandatory.
					if (rubrique.Parent.CodeNature == "02") return false;
					return EstObligatoireConditionnel(rubrique, message, rubriquesFiltrees, action, pourEclatement);
				}
			}
			return true;
		}

		#endregion
	}
}
