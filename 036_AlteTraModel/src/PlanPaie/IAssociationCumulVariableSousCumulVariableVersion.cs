namespace AlteTra.Model.PlanPaie
{
	using System;
	using System.ComponentModel;
	using AlteTra.Model.Main;








	/// <summary>
	/// Interface IAssociationCumulVariableSousCumulVariableVersion.
	/// </summary>
	public interface IAssociationCumulVariableSousCumulVariableVersion : IPaieTransactable, IPeriodeVersion
	{
		#region Getter

		#region L'identifiant de l'instance de l'objet "IAssociationCumulVariableSousCumulVariableVersion"

		#region Les objets externes qui composent l'objet (dans le but d'un chargement différé)

		/// <summary>
		/// La partie parente représentant l'association Cumul-SousCumul Variable
		/// </summary>
		[Browsable(false)]
		IAssociationCumulVariableSousCumulVariable AssociationCumulVariableSousCumulVariable { get; set; }

		#endregion

		#endregion

		#region Les propriétés métiers

		/// <summary>
		/// Id de l'association Cumul-Sous-Cumul Variable
		/// </summary>
		System.Guid IdAssociationCumulVariableSousCumulVariable { get; set; }

		/// <summary>
		/// Id de la version de mise à jour du plan de paie décrivant le début de cette version
		/// </summary>
		System.Guid IdMiseAJourPlanPaieDebut { get; set; }

		/// <summary>
		/// Id de la version de mise à jour du plan de paie décrivant la fin de cette version. La valeur est null s'il n'y a pas de borne de fin.
		/// </summary>
		System.Nullable<System.Guid> IdMiseAJourPlanPaieFin { get; set; }

		/// <summary>
		/// Sens de l'ajout à prendre en compte dans le cumul.
		/// </summary>
		AjoutEnum Sens { get; set; }

		#region Destroy

		#endregion
		#endregion

		#endregion
	}
}
