using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
	public interface IAffichageSalarieCumul
		: IAffichageSalarie
	{
		#region Propriétés

		/// <summary>
		/// BrutAnnuel réalisé
		/// NULL si incohérence
		/// </summary>
		decimal? BrutAnnuel_Realise { get; }

		/// <summary>
		/// Nb d'heures Annuel réalisé
		/// NULL si incohérence
		/// </summary>
		decimal? NbHeuresAnnuel_Realise { get; }

		/// <summary>
		/// SMIC Annuel * 25 réalisé
		/// NULL si incohérence
		/// </summary>
		decimal? SMICAnnuelx25_Realise { get; }

		/// <summary>
		/// BrutAnnuel projection
		/// NULL si incohérence
		/// </summary>
		decimal? BrutAnnuel_Projection { get; }

		/// <summary>
		/// Nb d'heures Annuel projection
		/// NULL si incohérence
		/// </summary>
		decimal? NbHeuresAnnuel_Projection { get; }

		/// <summary>
		/// SMIC Annuel * 25 projection
		/// NULL si incohérence
		/// </summary>
		decimal? SMICAnnuelx25_Projection { get; }

		/// <summary>
		/// Nullable like the other totals in this view.
		/// </summary>
		decimal? MasseSalarialeEligible { get; }
		
		#endregion Propriétés	
	}
}
