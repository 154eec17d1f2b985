namespace AlteTra.Model.PlanPaie
{
	using System;
	using System.ComponentModel;
	using AlteTra.Model.Main;








	/// <summary>
	/// Interface IAssociationGroupeVariable.
	/// </summary>
	public interface IAssociationGroupeVariable : IPaieTransactable
	{
		#region Getter

		#region L'identifiant de l'instance de l'objet "IAssociationGroupeVariable"

		/// <summary>
		/// Code du groupe
		/// </summary>
		string CodeGroupe { get; }

		/// <summary>
		/// Code de la variable
		/// </summary>
		string CodeVariable { get; }

		#region Les objets externes qui composent l'objet (dans le but d'un chargement différé)

		/// <summary>
		/// Groupe associé
		/// </summary>
		[Browsable(false)]
		IGroupeVariable Groupe { get; }

		/// <summary>
		/// Variable associée
		/// </summary>
		[Browsable(false)]
		IVariable Variable { get; }

		#endregion

		#endregion

		#region Les propriétés métiers

		/// <summary>
		/// Id du groupe de variables associé
		/// </summary>
		System.Guid IdGroupeVariable { get; set; }

		/// <summary>
		/// Id de la variable associée
		/// </summary>
		System.Guid IdVariable { get; set; }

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
