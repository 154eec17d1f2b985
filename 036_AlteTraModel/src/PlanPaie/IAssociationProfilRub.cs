namespace AlteTra.Model.PlanPaie
{
	using System;
	using System.ComponentModel;
	using AlteTra.Model.Main;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.DateTime;








	/// <summary>
	/// Interface IAssociationProfilRub.
	/// </summary>
	public interface IAssociationProfilRub : IPaieTransactable, IEntitePeriodeVersions
	{
		#region Getter

		#region L'identifiant de l'instance de l'objet "IAssociationProfilRub"

		/// <summary>
		/// Code du profil
		/// </summary>
		string CodeProfil { get; }

		/// <summary>
		/// Code de la rubrique
		/// </summary>
		string CodeRubrique { get; }

		#region Les objets externes qui composent l'objet (dans le but d'un chargement différé)

		/// <summary>
		/// Profil associé
		/// </summary>
		[Browsable(false)]
		IProfil Profil { get; }

		/// <summary>
		/// Rubrique associée
		/// </summary>
		[Browsable(false)]
		IRubrique Rubrique { get; }

		/// <summary>
		/// La liste des instances de l'objet "AssociationProfilRubVersion" de cet objet "AssociationProfilRub".
		/// </summary>
		[Browsable(false)]
		UbiList<IAssociationProfilRubVersion> Versions { get; }

		/// <summary>
		/// Retourne l'élément de la liste des versions correspondant à l'idMiseAJourPlanPaieDebut passé en paramètre.
		/// L'id de la mise à jour est son point de départ dans le temps.
		/// Note : Les versions n'étant pas chargées quand elles ne sont pas explicitement demandées par le ORM,
		/// la liste sera toujours vide à moins d'appeler préalablement l'une des méthodes suivantes :
		/// - AssociationProfilRubService.CreateNewVersion(IAssociationProfilRub entite)
		/// - AssociationProfilRubService.GetAvecVersionsToutes(IAssociationProfilRub entite)
		/// - AssociationProfilRubService.GetVersionEnCours(IAssociationProfilRub entite)
		/// </summary>
		/// <param name="idMiseAJourPlanPaieDebut">The unique identifier of the element to locate within the versions.</param>
		/// <param name="dateDebut">The date of the first element to match within the versions.</param>
		/// <returns>Returns AssociationProfilRubVersion.</returns>
		IAssociationProfilRubVersion GetFromVersions(System.Nullable<System.Guid> idMiseAJourPlanPaieDebut, UbiDate dateDebut);

		#endregion

		#endregion

		#region Les propriétés métiers

		/// <summary>
		/// Id du profil associé
		/// </summary>
		System.Guid IdProfil { get; set; }

		/// <summary>
		/// Id de la rubrique associée
		/// </summary>
		System.Guid IdRubrique { get; set; }

		/// <summary>
		/// Type de profil associé
		/// </summary>
		TypeProfilEnum TypeProfil { get; set; }

		#region Destroy

		#region Version en cours
		/// <summary>
		/// Version en cours correspondant à la mise à jour en cours
		/// </summary>
		IAssociationProfilRubVersion VersionEnCours { get; set; }
		#endregion

		#endregion

		#endregion

		#endregion
	}
}
