using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Salaries
{
	/// <summary>
	/// Classe des Constantes de l'entit√© SalariePosteProfil.
	/// </summary>
	public sealed class CstSalariePosteProfil : CstSalaries
	{
		#region Propri√©t√©s Statiques

		/// <summary>
		/// Retourne l'objet <see cref="SalariePosteProfilModel"/> ou null.
		/// </summary>
		private static SalariePosteProfilModel EntiteModel => PaquetModel?.SalariePosteProfilModel;

		/// <summary>
		/// Retourne le nom de l'Instance dans la base.
		/// </summary>
		public static string InstanceName => EntiteModel?.Name;

		/// <summary>
		/// Retourne le nom de la propri√©t√© IdSalariePoste.
		/// </summary>
		public static string IdSalariePoste => EntiteModel?.IdSalariePosteProperty.Name;
		#endregion // Propri√©t√©s Statiques
	}
}
