using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// REMUNERATION ASSUJETTIE - MONTANT DE LA REGULARISATION FISCALE
	/// </summary>
	[System.Serializable()]
	public class S21_G00_56_010 : SxxDonnee
	{
		#region Constructeur
		public S21_G00_56_010(SxxGroupe parent, XmlElement element) : base(parent, element) { }
		#endregion

		#region Implémentation de SxxDonnee
		/// <summary>
		/// Outside Controle and Envoi, or with a non-zero value, the item is always kept.
		/// </summary>
		protected override bool EstDansMessageConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
		{
			// uniquement dans les cas controle et envoi
			if (action == Action.Controle || action == Action.Envoi)
			{
				// On ne déclare pas à nulle si la FPH est déclenchée (valeur Zéro)
				decimal? valeur = DADSUDecimalHelper.StringToNullableDecimal((rubrique as RubriqueDonnee).Valeur);
				if (valeur == null || valeur == 0)
				{
					// An empty or zero amount is dropped only when the parent group's nature code
					// is "02"; otherwise it is kept.
					if (rubrique.Parent.CodeNature == "02") return false;
				}
			}
			return true;
		}
		#endregion
	}
}
