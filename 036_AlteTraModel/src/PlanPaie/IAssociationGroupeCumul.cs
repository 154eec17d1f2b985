namespace AlteTra.Model.PlanPaie
{
	using System;
	using System.ComponentModel;
	using AlteTra.Model.Main;








	/// <summary>
	/// Interface IAssociationGroupeCumul.
	/// </summary>
	public interface IAssociationGroupeCumul : IPaieTransactable
	{
		#region Getter

		#region L'identifiant de l'instance de l'objet "IAssociationGroupeCumul"

		#region Les objets externes qui composent l'objet (dans le but d'un chargement différé)

		/// <summary>
		/// Cumul associé
		/// </summary>
		[Browsable(false)]
		ICumul Cumul { get; }

		/// <summary>
		/// Groupe associé
		/// </summary>
		[Browsable(false)]
		IGroupeVariable Groupe { get; }

		#endregion

		#endregion

		#region Les propriétés métiers

		/// <summary>
		/// Id du groupe de variables associé
		/// </summary>
		System.Guid IdGroupeVariable { get; set; }

		/// <summary>
		/// Id du cumul associé
		/// </summary>
		System.Guid IdCumul { get; set; }

		/// <summary>
		/// Ordre d'affichage des éléments.
		/// </summary>
		int Ordre { get; set; }

		#region Destroy

		#endregion

		#endregion

		#endregion
	}
}
