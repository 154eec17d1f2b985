using AlteTra.Model.Main;

namespace AlteTra.Model.Salaries
{
	/// <summary>
	/// Classe de base des Constantes du paquetage Salarie.
	/// </summary>
	public class CstSalaries : CstClasse
	{
		#region Propri√©t√©s Statiques

		/// <summary>
		/// Retourne l'objet <see cref="SalariesManagerModel"/> ou null.
		/// </summary>
		protected static SalariesManagerModel PaquetModel
		{
			get
			{
				try
				{
					// Any exception while reaching the model, including a null PaieModel.Instance,
					// is swallowed here.
					return PaieModel.Instance.SalariesModel;
				}
				catch
				{
					// Callers see null instead, and the derived name properties then return null
					// through their ?. chains.
					return null;
				}
			}
		}
		#endregion // Propri√©t√©s Statiques
	}
}
