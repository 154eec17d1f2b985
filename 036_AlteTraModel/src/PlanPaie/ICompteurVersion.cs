namespace AlteTra.Model.PlanPaie
{
	using System;
	using System.ComponentModel;
	using AlteTra.Model.Main;








	/// <summary>
	/// Interface ICompteurVersion.
	/// </summary>
	public interface ICompteurVersion : IPaieTransactable, IVersion
	{
		#region Getter

		#region L'identifiant de l'instance de l'objet "ICompteurVersion"

		#region Les objets externes qui composent l'objet (dans le but d'un chargement différé)

		/// <summary>
		/// Compteur de la version
		/// </summary>
		[Browsable(false)]
		ICompteur Compteur { get; set; }

		/// <summary>
		/// Mise à jour de plan de paie correspondant à cette version
		/// </summary>
		[Browsable(false)]
		IMiseAJourPlanPaie MiseAJourPlanPaie { get; set; }

		#endregion

		#endregion

		#region Les propriétés métiers

		/// <summary>
		/// Id mise à jour associée
		/// </summary>
		System.Guid IdMiseAJourPlanPaie { get; set; }

		/// <summary>
		/// Calcul d'une valeur acquise sur le compteur.
		/// EXPRESSION : Variable
		/// RESULTAT : NUMBER
		/// DEFAUT : -
		/// </summary>
		string ValeurAcquise { get; set; }

		/// <summary>
		/// Calcul d'une valeur supplémentaire acquise sur le compteur.
		/// EXPRESSION : Variable
		/// RESULTAT : NUMBER
		/// DEFAUT : -
		/// </summary>
		string ValeurAcquiseSupplementaire { get; set; }

		/// <summary>
		/// Calcul d'une valeur prise sur le compteur.
		/// EXPRESSION : Variable
		/// RESULTAT : NUMBER
		/// DEFAUT : -
		/// </summary>
		string ValeurPrise { get; set; }

		/// <summary>
		/// Calcul d'une valeur supplémentaire prise sur le compteur.
		/// EXPRESSION : Variable
		/// RESULTAT : NUMBER
		/// DEFAUT : -
		/// </summary>
		string ValeurPriseSupplementaire { get; set; }

		/// <summary>
		/// Id du compteur de la version
		/// </summary>
		System.Guid IdCompteur { get; set; }

		#region Destroy

		#endregion
		#endregion

		#endregion
	}
}
