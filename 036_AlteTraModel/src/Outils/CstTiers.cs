using AlteTra.Model.Outils;

namespace AlteTra.Model.Outils
{
	/// <summary>
	/// Gives the names of third-party fields; only Siret is exposed here.
	/// </summary>
	public sealed class CstTiers : CstOutils
	{
		/// <summary>
		/// Returns null when the model is not loaded.
		/// </summary>
		public static string Siret { get {return EntiteModel == null ? null : EntiteModel.SiretProperty.Name;}}

		/// <summary>
		/// Retourne le model Tiers du paquet outils manager
		/// </summary>
		private static TiersModel EntiteModel { get { return PaquetModel == null ? null : PaquetModel.TiersModel; } }
	}
}
