namespace AlteTra.Model.PlanPaie
{
	using System;
	using System.ComponentModel;
	using AlteTra.Model.Main;








	/// <summary>
	/// Interface IAssociationGroupeRubrique.
	/// </summary>
	public interface IAssociationGroupeRubrique : IPaieTransactable
	{
		#region Getter

		#region L'identifiant de l'instance de l'objet "IAssociationGroupeRubrique"

		#region Les objets externes qui composent l'objet (dans le but d'un chargement différé)

		/// <summary>
		/// Groupe associé
		/// </summary>
		[Browsable(false)]
		IGroupeVariable Groupe { get; }

		/// <summary>
		/// Rubrique associée
		/// </summary>
		[Browsable(false)]
		IRubrique Rubrique { get; }

		#endregion

		#endregion

		#region Les propriétés métiers

		/// <summary>
		/// Id du groupe de variables associé
		/// </summary>
		System.Guid IdGroupeVariable { get; set; }

		/// <summary>
		/// Id de la rubrique associée
		/// </summary>
		System.Guid IdRubrique { get; set; }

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
