namespace AlteTra.Model.PlanPaie
{
	using System;
	using System.ComponentModel;
	using AlteTra.Model.Main;
	using Valdera.Kernel.Collections;








	/// <summary>
	/// Interface IAssociationCumulSousCumul.
	/// </summary>
	public interface IAssociationCumulSousCumul : IPaieTransactable, IEntitePeriodeVersions
	{
		#region Getter

		#region L'identifiant de l'instance de l'objet "IAssociationCumulSousCumul"

		/// <summary>
		/// Code du Cumul
		/// </summary>
		string CodeCumul { get; }

		/// <summary>
		/// Code du Sous-Cumul
		/// </summary>
		string CodeSousCumul { get; }

		#region Les objets externes qui composent l'objet (dans le but d'un chargement différé)

		/// <summary>
		/// Le cumul
		/// </summary>
		[Browsable(false)]
		ICumul Cumul { get; }

		/// <summary>
		/// Le souscumul
		/// </summary>
		[Browsable(false)]
		ICumul SousCumul { get; }

		/// <summary>
		/// La liste des instances de l'objet "AssociationCumulSousCumulVersion" de cet objet "AssociationCumulSousCumul".
		/// </summary>
		[Browsable(false)]
		UbiList<IAssociationCumulSousCumulVersion> Versions { get; }

		/// <summary>
		/// Retourne l'élément de la liste des versions correspondant à l'idMiseAJourPlanPaieDebut passé en paramètre.
		/// L'id de la mise à jour est son point de départ dans le temps.
		/// Note : Les versions n'étant pas chargées quand elles ne sont pas explicitement demandées par le ORM,
		/// la liste sera toujours vide à moins d'appeler préalablement l'une des méthodes suivantes :
		/// - AssociationCumulSousCumulService.CreateNewVersion(IAssociationCumulSousCumul entite)
		/// - AssociationCumulSousCumulService.GetAvecVersionsToutes(IAssociationCumulSousCumul entite)
		/// - AssociationCumulSousCumulService.GetVersionEnCours(IAssociationCumulSousCumul entite)
		/// </summary>
		/// <param name="idMiseAJourPlanPaieDebut">The unique identifier of the element to locate within the versions.</param>
		/// <returns>Returns AssociationCumulSousCumulVersion.</returns>
		IAssociationCumulSousCumulVersion GetFromVersions(System.Guid idMiseAJourPlanPaieDebut);

		#endregion

		#endregion

		#region Les propriétés métiers

		/// <summary>
		/// Id du cumul
		/// </summary>
		System.Guid IdCumul { get; set; }

		/// <summary>
		/// Id du sous-cumul
		/// </summary>
		System.Guid IdSousCumul { get; set; }

		/// <summary>
		/// Sens de l'ajout à prendre en compte dans le cumul.
		/// </summary>
		AjoutEnum Sens { get; set; }

		#region Destroy

		#region Version en cours
		/// <summary>
		/// Version en cours correspondant à la mise à jour en cours
		/// </summary>
		IAssociationCumulSousCumulVersion VersionEnCours { get; set; }
		#endregion

		#endregion

		#endregion

		#endregion
	}
}
