namespace AlteTra.Model.PlanPaie
{
	using System;
	using System.ComponentModel;
	using AlteTra.Model.Main;








	/// <summary>
	/// Interface IAssociationCumulSousCumulVersion.
	/// </summary>
	public interface IAssociationCumulSousCumulVersion : IPaieTransactable, IPeriodeVersion
	{
		#region Getter

		#region L'identifiant de l'instance de l'objet "IAssociationCumulSousCumulVersion"

		#region Les objets externes qui composent l'objet (dans le but d'un chargement différé)

		/// <summary>
		/// Association produisant cette version
		/// </summary>
		[Browsable(false)]
		IAssociationCumulSousCumul AssociationCumulSousCumul { get; set; }

		#endregion

		#endregion

		#region Les propriétés métiers

		/// <summary>
		/// Id de l'association parent
		/// </summary>
		System.Guid IdAssociationCumulSousCumul { get; set; }

		/// <summary>
		/// Id de la version du plan de paie décrivant le début de cette période de validité
		/// </summary>
		System.Guid IdMiseAJourPlanPaieDebut { get; set; }

		/// <summary>
		/// Id de la version du plan de paie décrivant la fin de cette période de validité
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
