/*
 * Makes inclusion of this amount item depend on the sibling S21.G00.56.002 value. The item is
 * mandatory only when that value is "02". While controlling or sending, sibling codes "01", "03"
 * and "04" remove it. A null or zero amount survives only if the item is mandatory, and non-zero
 * amounts always stay.
 */
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// REMUNERATION ASSUJETTIE - MONTANT DE LA CSG
	/// </summary>
	[System.Serializable()]
	public class S21_G00_56_015 : SxxDonnee
	{
		#region Constructeur
		public S21_G00_56_015(SxxGroupe parent, XmlElement element) : base(parent, element) { }
		#endregion

		#region Fonctions statiques
		private string GetTypeRegularisation(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
		{
			// The sibling is resolved through the filtered rubric list and the current action, so
			// the result can differ between actions.
			return rubrique.FindValeurDonneeSoeur_AsString("S21.G00.56.002", message, rubriquesFiltrees, action);
		}
		#endregion

		#region Implémentation de SxxDonnee
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
		{
			return this.GetTypeRegularisation(rubrique, message, rubriquesFiltrees, action) == "02";
		}
		private bool RubriqueInterdite(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
		{
			string typeRegularisation = this.GetTypeRegularisation(rubrique, message, rubriquesFiltrees, action);
			return typeRegularisation == "01" || typeRegularisation == "03" || typeRegularisation == "04";
		}
		protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
		{
			// uniquement dans les cas controle et envoi
			if (action == Action.Controle || action == Action.Envoi)
			{
				// On ne déclare pas à nulle si la FPH est déclenchée (valeur Zéro)
				if (this.RubriqueInterdite(rubrique, message, rubriquesFiltrees, action)) { return false; }
				decimal? valeur = DADSUDecimalHelper.StringToNullableDecimal((rubrique as RubriqueDonnee).Valeur);
				// Empty or unparsable text and "0" both take the mandatory branch. Example:
				// sibling "02" keeps "0", and sibling "" drops it.
				return (valeur == null || valeur == 0) ? EstObligatoireConditionnel(rubrique, message, rubriquesFiltrees, action, pourEclatement) : true;
			}
			return true;
		}

		#endregion
	}
}
