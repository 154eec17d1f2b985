namespace AlteTra.Model.PlanPaie
{
	using System;
	using System.ComponentModel;
	using AlteTra.Model.Main;








	/// <summary>
	/// Interface IAssociationProfilSousProfilVersion.
	/// </summary>
	public interface IAssociationProfilSousProfilVersion : IPaieTransactable, IPeriodeVersion
	{
		#region Getter

		#region L'identifiant de l'instance de l'objet "IAssociationProfilSousProfilVersion"

		#region Les objets externes qui composent l'objet (dans le but d'un chargement différé)

		/// <summary>
		/// La partie parente représentant l'association Profil-Sous-Profil
		/// </summary>
		[Browsable(false)]
		IAssociationProfilSousProfil AssociationProfilSousProfil { get; set; }

		#endregion

		#endregion

		#region Les propriétés métiers

		/// <summary>
		/// Id de l'association Profil-Sous-profil
		/// </summary>
		System.Guid IdAssociationProfilSousProfil { get; set; }

		/// <summary>
		/// Id de la version de mise à jour du plan de paie décrivant le début de cette version
		/// </summary>
		System.Nullable<System.Guid> IdMiseAJourPlanPaieDebut { get; set; }

		/// <summary>
		/// Id de la version de mise à jour du plan de paie décrivant la fin de cette version. La valeur est null s'il n'y a pas de borne de fin.
		/// </summary>
		System.Nullable<System.Guid> IdMiseAJourPlanPaieFin { get; set; }

		#region Destroy

		#endregion
		#endregion

		#endregion
	}
}
