namespace AlteTra.Model.PlanPaie
{
	using AlteTra.Model.Bulletins;
	using Sage.Common.Tools.Services;
	using Valdera.Kernel.Core;







	/// <summary>
	/// Interface ICalcEngineV2 Service.
	/// </summary>
	public interface ICalcEngineV2Service : ISctService
	{
		#region Services

		/// <summary>
		/// La grille passée en paramètre est-elle calculable avec le moteur de calcul v2 ?
		/// </summary>
		/// <param name="grille">La grille à calculer.</param>
		/// <param name="bulletin">Le bulletin qui décrit les paramètres à utiliser pour le calcul (expressions condition, montant, calcul sur période, tri...).</param>
		bool CanFulfill(IGrille grille, IBulletin bulletin);

		/// <summary>
		/// La grille passée en paramètre évalue-t-elle à TRUE pour le bulletin passé en paramètre ?
		/// </summary>
		/// <param name="grille">La grille à calculer.</param>
		/// <param name="bulletin">Le bulletin qui décrit les paramètres à utiliser pour le calcul (expressions condition, montant, calcul sur période, tri...).</param>
		/// <returns>Returns UbiVariant.</returns>
		UbiVariant Evaluate(IGrille grille, IBulletin bulletin);

		#endregion
	}
}
