namespace AlteTra.Model.PlanPaie
{
	using System;
	using System.ComponentModel;
	using AlteTra.Model.Main;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.DateTime;








	/// <summary>
	/// Interface IAssociationProfilVariable.
	/// </summary>
	public interface IAssociationProfilVariable : IPaieTransactable, IEntitePeriodeVersions
	{
		#region Getter

		#region L'identifiant de l'instance de l'objet "IAssociationProfilVariable"

		/// <summary>
		/// Code du profil
		/// </summary>
		string CodeProfil { get; }

		/// <summary>
		/// Type de profil
		/// </summary>
		TypeProfilEnum TypeProfil { get; set; }

		/// <summary>
		/// Code de la variable
		/// </summary>
		string CodeVariable { get; }

		#region Les objets externes qui composent l'objet (dans le but d'un chargement différé)

		/// <summary>
		/// Profil associé
		/// </summary>
		[Browsable(false)]
		IProfil Profil { get; }

		/// <summary>
		/// Variable associée
		/// </summary>
		[Browsable(false)]
		IVariable Variable { get; }

		/// <summary>
		/// La liste des instances de l'objet "AssociationProfilVariableVersion" de cet objet "AssociationProfilVariable".
		/// </summary>
		[Browsable(false)]
		UbiList<IAssociationProfilVariableVersion> Versions { get; }

		/// <summary>
		/// Retourne l'élément de la liste des versions correspondant à l'idMiseAJourPlanPaieDebut passé en paramètre.
		/// L'id de la mise à jour est son point de départ dans le temps.
		/// Note : Les versions n'étant pas chargées quand elles ne sont pas explicitement demandées par le ORM,
		/// la liste sera toujours vide à moins d'appeler préalablement l'une des méthodes suivantes :
		/// - AssociationProfilVariableService.CreateNewVersion(IAssociationProfilVariable entite)
		/// - AssociationProfilVariableService.GetAvecVersionsToutes(IAssociationProfilVariable entite)
		/// - AssociationProfilVariableService.GetVersionEnCours(IAssociationProfilVariable entite)
		/// </summary>
		/// <param name="idMiseAJourPlanPaieDebut">The unique identifier of the element to locate within the versions.</param>
		/// <param name="dateDebut">The date of the first element to match within the versions.</param>
		/// <returns>Returns AssociationProfilVariableVersion.</returns>
		IAssociationProfilVariableVersion GetFromVersions(System.Nullable<System.Guid> idMiseAJourPlanPaieDebut, UbiDate dateDebut);

		#endregion

		#endregion

		#region Les propriétés métiers

		/// <summary>
		/// Id du profil associé
		/// </summary>
		System.Guid IdProfil { get; set; }

		/// <summary>
		/// Id de la variable associée
		/// </summary>
		System.Guid IdVariable { get; set; }

		#region Destroy

		#region Version en cours
		/// <summary>
		/// Version en cours correspondant à la mise à jour en cours
		/// </summary>
		IAssociationProfilVariableVersion VersionEnCours { get; set; }
		#endregion

		#endregion

		#endregion

		#endregion
	}
}
