namespace AlteTra.Model.PlanPaie
{
	using System;
	using System.ComponentModel;
	using AlteTra.Model.Main;
	using Valdera.Kernel.Collections;








	/// <summary>
	/// Interface IAssociationCumulRub.
	/// </summary>
	public interface IAssociationCumulRub : IPaieTransactable, IEntitePeriodeVersions
	{
		#region Getter

		#region L'identifiant de l'instance de l'objet "IAssociationCumulRub"

		/// <summary>
		/// Code du cumul
		/// </summary>
		string CodeCumul { get; }

		/// <summary>
		/// Code de la rubrique
		/// </summary>
		string CodeRubrique { get; }

		#region Les objets externes qui composent l'objet (dans le but d'un chargement différé)

		/// <summary>
		/// Cumul associé
		/// </summary>
		[Browsable(false)]
		ICumul Cumul { get; }

		/// <summary>
		/// Rubrique associée
		/// </summary>
		[Browsable(false)]
		IRubrique Rubrique { get; }

		/// <summary>
		/// La liste des instances de l'objet "AssociationCumulRubVersion" de cet objet "AssociationCumulRub".
		/// </summary>
		[Browsable(false)]
		UbiList<IAssociationCumulRubVersion> Versions { get; }

		/// <summary>
		/// Retourne l'élément de la liste des versions correspondant à l'idMiseAJourPlanPaieDebut passé en paramètre.
		/// L'id de la mise à jour est son point de départ dans le temps.
		/// Note : Les versions n'étant pas chargées quand elles ne sont pas explicitement demandées par le ORM,
		/// la liste sera toujours vide à moins d'appeler préalablement l'une des méthodes suivantes :
		/// - AssociationCumulRubService.CreateNewVersion(IAssociationCumulRub entite)
		/// - AssociationCumulRubService.GetAvecVersionsToutes(IAssociationCumulRub entite)
		/// - AssociationCumulRubService.GetVersionEnCours(IAssociationCumulRub entite)
		/// </summary>
		/// <param name="idMiseAJourPlanPaieDebut">The unique identifier of the element to locate within the versions.</param>
		/// <returns>Returns AssociationCumulRubVersion.</returns>
		IAssociationCumulRubVersion GetFromVersions(System.Guid idMiseAJourPlanPaieDebut);

		#endregion

		#endregion

		#region Les propriétés métiers

		/// <summary>
		/// Id du cumul associé
		/// </summary>
		System.Guid IdCumul { get; set; }

		/// <summary>
		/// Id de la rubrique associée
		/// </summary>
		System.Guid IdRubrique { get; set; }

		/// <summary>
		/// Type d'élément rubrique dans lequel on prend la valeur
		/// </summary>
		ElementEnum Element { get; set; }

		/// <summary>
		/// Sens de l'ajout à prendre en compte dans le cumul.
		/// </summary>
		AjoutEnum Sens { get; set; }

		#region Destroy

		#region Version en cours
		/// <summary>
		/// Version en cours correspondant à la mise à jour en cours
		/// </summary>
		IAssociationCumulRubVersion VersionEnCours { get; set; }
		#endregion

		#endregion

		#endregion

		#endregion
	}
}
