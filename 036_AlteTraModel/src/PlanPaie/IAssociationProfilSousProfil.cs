namespace AlteTra.Model.PlanPaie
{
	using System;
	using System.ComponentModel;
	using AlteTra.Model.Main;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.DateTime;








	/// <summary>
	/// Interface IAssociationProfilSousProfil.
	/// </summary>
	public interface IAssociationProfilSousProfil : IPaieTransactable, IEntitePeriodeVersions
	{
		#region Getter

		#region L'identifiant de l'instance de l'objet "IAssociationProfilSousProfil"

		/// <summary>
		/// Code du Profil
		/// </summary>
		string CodeProfil { get; }

		/// <summary>
		/// Code du Sous-profil
		/// </summary>
		string CodeSousProfil { get; }

		#region Les objets externes qui composent l'objet (dans le but d'un chargement différé)

		/// <summary>
		/// Le profil
		/// </summary>
		[Browsable(false)]
		IProfil Profil { get; }

		/// <summary>
		/// Le sous-profil
		/// </summary>
		[Browsable(false)]
		IProfilModele SousProfil { get; }

		/// <summary>
		/// La liste des instances de l'objet "AssociationProfilSousProfilVersion" de cet objet "AssociationProfilSousProfil".
		/// </summary>
		[Browsable(false)]
		UbiList<IAssociationProfilSousProfilVersion> Versions { get; }

		/// <summary>
		/// Retourne l'élément de la liste des versions correspondant à l'idMiseAJourPlanPaieDebut passé en paramètre.
		/// L'id de la mise à jour est son point de départ dans le temps.
		/// Note : Les versions n'étant pas chargées quand elles ne sont pas explicitement demandées par le ORM,
		/// la liste sera toujours vide à moins d'appeler préalablement l'une des méthodes suivantes :
		/// - AssociationProfilSousProfilService.CreateNewVersion(IAssociationProfilSousProfil entite)
		/// - AssociationProfilSousProfilService.GetAvecVersionsToutes(IAssociationProfilSousProfil entite)
		/// - AssociationProfilSousProfilService.GetVersionEnCours(IAssociationProfilSousProfil entite)
		/// </summary>
		/// <param name="idMiseAJourPlanPaieDebut">The unique identifier of the element to locate within the versions.</param>
		/// <param name="dateDebut">The date of the first element to match within the versions.</param>
		/// <returns>Returns AssociationProfilSousProfilVersion.</returns>
		IAssociationProfilSousProfilVersion GetFromVersions(System.Nullable<System.Guid> idMiseAJourPlanPaieDebut, UbiDate dateDebut);

		#endregion

		#endregion

		#region Les propriétés métiers

		/// <summary>
		/// Id du profil
		/// </summary>
		System.Guid IdProfil { get; set; }

		/// <summary>
		/// Id du sous-profil
		/// </summary>
		System.Guid IdSousProfil { get; set; }

		/// <summary>
		/// Priorité du modèle de rubrique.
		/// </summary>
		int Priorite { get; set; }

		/// <summary>
		/// Type de profil associé
		/// </summary>
		TypeProfilEnum TypeProfil { get; set; }

		/// <summary>
		/// Type du sous-profil associé
		/// </summary>
		TypeProfilEnum TypeSousProfil { get; set; }

		#region Destroy

		#region Version en cours
		/// <summary>
		/// Version en cours correspondant à la mise à jour en cours
		/// </summary>
		IAssociationProfilSousProfilVersion VersionEnCours { get; set; }
		#endregion

		#endregion

		#endregion

		#endregion
	}
}
