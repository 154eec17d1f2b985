namespace AlteTra.Model.PlanPaie
{
	using System;
	using System.ComponentModel;
	using AlteTra.Model.Main;
	using Valdera.Kernel.Collections;








	/// <summary>
	/// Interface IAssociationCumulVariableSousCumulVariable.
	/// </summary>
	public interface IAssociationCumulVariableSousCumulVariable : IPaieTransactable, IEntitePeriodeVersions
	{
		#region Getter

		#region L'identifiant de l'instance de l'objet "IAssociationCumulVariableSousCumulVariable"

		/// <summary>
		/// Code du Cumul
		/// </summary>
		string CodeCumulVariable { get; }

		/// <summary>
		/// Code du Sous-Cumul
		/// </summary>
		string CodeSousCumulVariable { get; }

		#region Les objets externes qui composent l'objet (dans le but d'un chargement différé)

		/// <summary>
		/// Le cumul variable
		/// </summary>
		[Browsable(false)]
		ICumulVariable SousCumulVariable { get; }

		/// <summary>
		/// Le cumul variable
		/// </summary>
		[Browsable(false)]
		ICumulVariable CumulVariable { get; }

		/// <summary>
		/// La liste des instances de l'objet "AssociationCumulVariableSousCumulVariableVersion" de cet objet "AssociationCumulVariableSousCumulVariable".
		/// </summary>
		[Browsable(false)]
		UbiList<IAssociationCumulVariableSousCumulVariableVersion> Versions { get; }

		/// <summary>
		/// Retourne l'élément de la liste des versions correspondant à l'idMiseAJourPlanPaieDebut passé en paramètre.
		/// L'id de la mise à jour est son point de départ dans le temps.
		/// Note : Les versions n'étant pas chargées quand elles ne sont pas explicitement demandées par le ORM,
		/// la liste sera toujours vide à moins d'appeler préalablement l'une des méthodes suivantes :
		/// - AssociationCumulVariableSousCumulVariableService.CreateNewVersion(IAssociationCumulVariableSousCumulVariable entite)
		/// - AssociationCumulVariableSousCumulVariableService.GetAvecVersionsToutes(IAssociationCumulVariableSousCumulVariable entite)
		/// - AssociationCumulVariableSousCumulVariableService.GetVersionEnCours(IAssociationCumulVariableSousCumulVariable entite)
		/// </summary>
		/// <param name="idMiseAJourPlanPaieDebut">The unique identifier of the element to locate within the versions.</param>
		/// <returns>Returns AssociationCumulVariableSousCumulVariableVersion.</returns>
		IAssociationCumulVariableSousCumulVariableVersion GetFromVersions(System.Guid idMiseAJourPlanPaieDebut);

		#endregion

		#endregion

		#region Les propriétés métiers

		/// <summary>
		/// Id du cumul
		/// </summary>
		System.Guid IdCumulVariable { get; set; }

		/// <summary>
		/// Id du sous-cumul
		/// </summary>
		System.Guid IdSousCumulVariable { get; set; }

		/// <summary>
		/// Sens de l'ajout à prendre en compte dans le cumul.
		/// </summary>
		AjoutEnum Sens { get; set; }

		#region Destroy

		#region Version en cours
		/// <summary>
		/// Version en cours correspondant à la mise à jour en cours
		/// </summary>
		IAssociationCumulVariableSousCumulVariableVersion VersionEnCours { get; set; }
		#endregion

		#endregion

		#endregion

		#endregion
	}
}
