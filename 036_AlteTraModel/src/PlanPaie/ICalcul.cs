namespace AlteTra.Model.PlanPaie
{
	using System.ComponentModel;
	using AlteTra.Model.Main;








	/// <summary>
	/// Interface ICalcul.
	/// </summary>
	public interface ICalcul : IPaieTransactable
	{
		#region Getter

		#region L'identifiant de l'instance de l'objet "ICalcul"

		/// <summary>
		/// Code du Calcul.
		/// </summary>
		string Code { get; set; }

		/// <summary>
		/// Description du Calcul.
		/// </summary>
		string Libelle { get; set; }

		/// <summary>
		/// Mois à partir duquel les compteurs du salarié sont initialisés en allouant la durée acquise par le salarié déterminé pendant le traitement.
		/// </summary>
		MoisEnum MoisInitialisation { get; set; }

		/// <summary>
		/// Ce calcul doit-il être activé lors du traitement de sortie d'un salarié ?
		/// </summary>
		bool ReinitialisationSortieDuSalarie { get; set; }

		/// <summary>
		/// Libellé court du calcul. Utilisé lors de l'affichage dans les bulletins.
		/// </summary>
		string LibelleCourt { get; set; }
		#endregion

		#endregion
	}
}
