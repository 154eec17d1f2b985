/*
 * Exposes the property names of the address model as static strings, each read from the
 * AdresseModel held by the outils package. When that package model or its AdresseModel is null,
 * every getter returns null and nothing throws.
 */
using AlteTra.Model.Outils;

namespace AlteTra.Model.Outils
{
	/// <summary>
	/// The names come from the live model, so a property renamed in AdresseModel changes the value
	/// returned here. Nine address properties are exposed, plus InstanceName.
	/// </summary>
	public sealed class CstAdresse : CstOutils
	{
		/// <summary>
        /// Retourne le model Adresse du paquet outils manager
        /// </summary>
        private static AdresseModel EntiteModel { get {return PaquetModel ==
        null ? null : PaquetModel.AdresseModel;}}
        /// <summary>
        /// Retourne le nom de l'UbiDomain de l'entité
        /// </summary>
        public static string InstanceName { get {return EntiteModel == null ?
        null : EntiteModel.Name;}}
		/// <summary>
		/// Callers must handle null, which is returned while the package model is not yet
		/// available.
		/// </summary>
		public static string IdPays { get {return EntiteModel == null ? null : EntiteModel.IdPaysProperty.Name;}}
		public static string CodePays { get {return EntiteModel == null ? null : EntiteModel.CodePaysProperty.Name;}}
		public static string NumeroVoie { get {return EntiteModel == null ? null : EntiteModel.NumeroVoieProperty.Name;}}
		public static string CodePostal { get {return EntiteModel == null ? null : EntiteModel.CodePostalProperty.Name;}}
		public static string Ville { get {return EntiteModel == null ? null : EntiteModel.VilleProperty.Name;}}
		public static string Complement { get {return EntiteModel == null ? null : EntiteModel.ComplementProperty.Name;}}
		public static string BureauDistributeur { get {return EntiteModel == null ? null : EntiteModel.BureauDistributeurProperty.Name;}}
		public static string CodeDistributionEtranger { get {return EntiteModel == null ? null : EntiteModel.CodeDistributionEtrangerProperty.Name;}}
		public static string Email { get {return EntiteModel == null ? null : EntiteModel.EmailProperty.Name;}}
	}
}
