using AlteTra.Model.Outils;

namespace AlteTra.Model.Outils
{
	/// <summary>
	/// Gives the field names of person addresses. Like the other constant classes, each getter
	/// returns null while no model is loaded.
	/// </summary>
	public sealed class CstPersonneAdresse : CstOutils
	{
		/// <summary>
        /// Retourne le model PersonneAdresse du paquet outils manager
        /// </summary>
        private static PersonneAdresseModel EntiteModel { get {return PaquetModel
        == null ? null : PaquetModel.PersonneAdresseModel;}}
        /// <summary>
        /// Retourne le nom de l'UbiDomain de l'entité
        /// </summary>
        public static string InstanceName { get {return EntiteModel == null ?
        null : EntiteModel.Name;}}
		/// <summary>
		/// Name of the field that links an address to its person; it is null when the model is
		/// unavailable.
		/// </summary>
		public static string IdPersonne { get {return EntiteModel == null ? null : EntiteModel.IdPersonneProperty.Name;}}
	}
}
