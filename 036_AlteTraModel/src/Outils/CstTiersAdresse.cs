using AlteTra.Model.Outils;

namespace AlteTra.Model.Outils
{
	/// <summary>
	/// Gives the field names of third-party addresses. Each getter returns null while no model is
	/// loaded.
	/// </summary>
	public sealed class CstTiersAdresse : CstOutils
	{
		/// <summary>
        /// Retourne le model TiersAdresse du paquet outils manager
        /// </summary>
        private static TiersAdresseModel EntiteModel { get {return PaquetModel ==
        null ? null : PaquetModel.TiersAdresseModel;}}
        /// <summary>
        /// Retourne le nom de l'UbiDomain de l'entité
        /// </summary>
        public static string InstanceName { get {return EntiteModel == null ?
        null : EntiteModel.Name;}}
		/// <summary>
		/// Name of the field that links an address to its third party; it is null when the model is
		/// unavailable.
		/// </summary>
		public static string IdTiers { get {return EntiteModel == null ? null : EntiteModel.IdTiersProperty.Name;}}
	}
}
