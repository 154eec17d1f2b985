namespace AlteTra.Model.PlanPaie
{
	using System;
	using System.ComponentModel;
	using AlteTra.Model.Main;
	using Valdera.Kernel.Collections;








	/// <summary>
	/// Interface IAssociationCumulVariable.
	/// </summary>
	public interface IAssociationCumulVariable : IPaieTransactable, IEntitePeriodeVersions
	{
		#region Getter

		#region L'identifiant de l'instance de l'objet "IAssociationCumulVariable"

		/// <summary>
		/// Code du cumul
		/// </summary>
		string CodeCumulVariable { get; }

		/// <summary>
		/// Code de la variable
		/// </summary>
		string CodeVariable { get; }

		#region Les objets externes qui composent l'objet (dans le but d'un chargement différé)

		/// <summary>
		/// Le cumul variable
		/// </summary>
		[Browsable(false)]
		ICumulVariable CumulVariable { get; }

		/// <summary>
		/// Variable associée
		/// </summary>
		[Browsable(false)]
		IVariable Variable { get; }

		/// <summary>
		/// La liste des instances de l'objet "AssociationCumulVariableVersion" de cet objet "AssociationCumulVariable".
		/// </summary>
		[Browsable(false)]
		UbiList<IAssociationCumulVariableVersion> Versions { get; }

		/// <summary>
		/// Retourne l'élément de la liste des versions correspondant à l'idMiseAJourPlanPaieDebut passé en paramètre.
		/// L'id de la mise à jour est son point de départ dans le temps.
		/// Note : Les versions n'étant pas chargées quand elles ne sont pas explicitement demandées par le ORM,
		/// la liste sera toujours vide à moins d'appeler préalablement l'une des méthodes suivantes :
		/// - AssociationCumulVariableService.CreateNewVersion(IAssociationCumulVariable entite)
		/// - AssociationCumulVariableService.GetAvecVersionsToutes(IAssociationCumulVariable entite)
		/// - AssociationCumulVariableService.GetVersionEnCours(IAssociationCumulVariable entite)
		/// </summary>
		/// <param name="idMiseAJourPlanPaieDebut">The unique identifier of the element to locate within the versions.</param>
		/// <returns>Returns AssociationCumulVariableVersion.</returns>
		IAssociationCumulVariableVersion GetFromVersions(System.Guid idMiseAJourPlanPaieDebut);

		#endregion

		#endregion

		#region Les propriétés métiers

		/// <summary>
		/// Id du cumul associé
		/// </summary>
		System.Guid IdCumulVariable { get; set; }

		/// <summary>
		/// Id de la variable associée
		/// </summary>
		System.Guid IdVariable { get; set; }

		/// <summary>
		/// Sens de l'ajout à prendre en compte dans le cumul.
		/// </summary>
		AjoutEnum Sens { get; set; }

		#region Destroy

		#region Version en cours
		/// <summary>
		/// Version en cours correspondant à la mise à jour en cours
		/// </summary>
		IAssociationCumulVariableVersion VersionEnCours { get; set; }
		#endregion

		#endregion

		#endregion

		#endregion
	}
}
