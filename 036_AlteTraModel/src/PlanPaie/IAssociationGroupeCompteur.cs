namespace AlteTra.Model.PlanPaie
{
	using System;
	using System.ComponentModel;
	using AlteTra.Model.Main;








	/// <summary>
	/// Interface IAssociationGroupeCompteur.
	/// </summary>
	public interface IAssociationGroupeCompteur : IPaieTransactable
	{
		#region Getter

		#region L'identifiant de l'instance de l'objet "IAssociationGroupeCompteur"

		#region Les objets externes qui composent l'objet (dans le but d'un chargement différé)

		/// <summary>
		/// Compteur associé
		/// </summary>
		[Browsable(false)]
		ICompteur Compteur { get; }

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
		/// Id du compteur associé
		/// </summary>
		System.Guid IdCompteur { get; set; }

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
