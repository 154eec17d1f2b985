namespace AlteTra.Model.PlanPaie
{
	using System;
	using System.ComponentModel;
	using AlteTra.Model.Main;








	/// <summary>
	/// Interface IAssociationThemeGroupe.
	/// </summary>
	public interface IAssociationThemeGroupe : IPaieTransactable
	{
		#region Getter

		#region L'identifiant de l'instance de l'objet "IAssociationThemeGroupe"

		/// <summary>
		/// Code du thème
		/// </summary>
		string CodeTheme { get; }

		/// <summary>
		/// Code du groupe
		/// </summary>
		string CodeGroupe { get; }

		#region Les objets externes qui composent l'objet (dans le but d'un chargement différé)

		/// <summary>
		/// Theme associé
		/// </summary>
		[Browsable(false)]
		IThemeVariable Theme { get; }

		/// <summary>
		/// Groupe associé
		/// </summary>
		[Browsable(false)]
		IGroupeVariable Groupe { get; }

		#endregion

		#endregion

		#region Les propriétés métiers

		/// <summary>
		/// Id du theme de variables associé
		/// </summary>
		System.Guid IdThemeVariable { get; set; }

		/// <summary>
		/// Id du groupe de variables associé
		/// </summary>
		System.Guid IdGroupeVariable { get; set; }

		/// <summary>
		/// Priorité de l'association.
		/// </summary>
		int Priorite { get; set; }

		#region Destroy

		#endregion

		#endregion

		#endregion
	}
}
